/*
 * Defines two Android activities. A launcher splash screen waits two seconds and then opens the
 * main activity. An alarm screen is opened with an alarm id and message; it removes that alarm
 * from the stored running-alarms list, shows the message, and plays the default alarm tone with a
 * short vibration for up to ten seconds. The OK button and the countdown both end in one stop
 * method, which a ringing flag guards.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Acupuncture_Assistant.Droid;
using static System.Threading.Tasks.Task;
using static Acr.Settings.Settings;
using Acr.Settings;
using System.Collections.Generic;

namespace Acupuncture_Assistant.Droid
{
    /// <summary>
    /// NoHistory drops the splash from the back stack once it leaves, so Back from the main screen
    /// does not return here.
    /// </summary>
    [Activity(Theme = "@style/MainTheme.Splash", MainLauncher = true, Icon = "@drawable/icon" , NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

        private bool hasStartedWaiting = false;

        protected override void OnResume()
        {
            base.OnResume();
            // Only the first resume starts the two-second wait, so returning to this screen
            // before it is destroyed launches the main screen once.
            if (hasStartedWaiting) return;
            hasStartedWaiting = true;
            new System.Threading.Tasks.Task(() => waitfor(2)).Start();
        }
        private async void waitfor(int seconds)
        {
            // Seconds are converted to milliseconds: 2 gives a 2000 ms delay.
            await System.Threading.Tasks.Task.Delay(seconds * 1000);
            StartActivity(new Android.Content.Intent(Android.App.Application.Context, typeof(MainActivity)));
        }

    }

    
    /// <summary>
    /// The fixed Java class name lets intents target this activity by that exact string.
    /// </summary>
    [Activity(Name = "br.com.beldenor.aa.StopAlarmActivity")]
    public class StopAlarmActivity : Activity
    {
        private static string RUNNING_ALARMS_LIST = "RUNNING_ALARMS_LIST";
        private static string ALARM_ID = "alarmID";
        private static string ALARM_MESSAGE = "message";

        private bool shouldStopTimer = false;
        private Android.Net.Uri alarmTone;
        private Android.Media.Ringtone ringtoneAlarm;
        private Android.OS.Vibrator vibrator;
        /// <summary>
        /// Guards stopAlarm so the tone and vibrator are stopped and disposed at most once, whether
        /// the button or the countdown gets there first.
        /// </summary>
        private bool alarmIsRinging = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Timer);
            SetFinishOnTouchOutside(false);

            Bundle data = Intent.Extras;

            // A missing id converts to 0. Because key 0 means "not found" below, nothing is
            // removed in that case, and an alarm stored with id 0 is never removed.
            var id = data.GetString(ALARM_ID);

            // The stored list pairs alarm ids with double values. It defaults to empty when
            // nothing is saved.
            List<KeyValuePair<int, double>> list = Current.Get<List<KeyValuePair<int, double>>>(RUNNING_ALARMS_LIST, new List<KeyValuePair<int, double>>());

            KeyValuePair<int, double> pairToRemove = new KeyValuePair<int, double>(0, 0);

            foreach (var pair in list)
            {
                if (pair.Key == Convert.ToInt32(id))
                {
                    pairToRemove = pair;

                    break;
                }
            }

            if (pairToRemove.Key != 0)
            {
                list.Remove(pairToRemove);
                Current.Set<List<KeyValuePair<int, double>>>(RUNNING_ALARMS_LIST, list);
            }

            var message = data.GetString(ALARM_MESSAGE);

            var messageTexView = FindViewById<TextView>(Resource.Id.timerMessageTV);

            messageTexView.Text = message;

            var okButton = FindViewById<Android.Widget.Button>(Resource.Id.timerOKBttn);

            okButton.Text = AppResources.OK;

            okButton.Click += (object sender, EventArgs args) =>
            {
                stopAlarm();
                Finish();
            };

            int duration = 10;

            alarmTone = Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Alarm);

            ringtoneAlarm = Android.Media.RingtoneManager.GetRingtone(ApplicationContext, alarmTone);

            vibrator = (Android.OS.Vibrator)GetSystemService(Context.VibratorService);

            ringtoneAlarm.Play();

            vibrator.Vibrate(Android.OS.VibrationEffect.CreateOneShot(1500, -1));

            startAlarm(duration);
        }

        public override void OnAttachedToWindow()
        {

            // These flags show the alarm over the lock screen, wake the display and keep it on
            // while the alarm is shown.
            Window.AddFlags(Android.Views.WindowManagerFlags.TurnScreenOn | Android.Views.WindowManagerFlags.DismissKeyguard | Android.Views.WindowManagerFlags.ShowWhenLocked | Android.Views.WindowManagerFlags.KeepScreenOn);
        }

        private async void startAlarm(int durationInSeconds)
        {
            alarmIsRinging = true;

            int remainingSeconds = durationInSeconds;

            // Trace for 10: each pass waits one second and decrements, and after the tenth wait
            // the count reaches 0 and stopAlarm runs. If OK was pressed earlier, the next pass
            // sees shouldStopTimer and exits. Its stopAlarm call then does nothing because the
            // ringing flag is already cleared.
            while (remainingSeconds > 0)
            {
                if (shouldStopTimer)
                {
                    stopAlarm();

                    break;
                }

                await Delay(1000);

                remainingSeconds -= 1;

                if (remainingSeconds == 0)
                {
                    stopAlarm();

                    break;
                }
            }
        }

        private void stopAlarm()
        {
            if (alarmIsRinging)
            {
                alarmIsRinging = false;

                shouldStopTimer = true;

                alarmTone.Dispose();
                ringtoneAlarm.Stop();
                ringtoneAlarm.Dispose();
                vibrator.Cancel();
                vibrator.Dispose();
            }
        }
    }
}
