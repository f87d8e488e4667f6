/*
 * Exercises the timers tab through a few helpers: one reads the row views of the timers list, one
 * flattens the model's timers into "id name minutes" strings, and one scans the alarm manager for
 * a timer's request code. The tests cover adding, editing and deleting timers and their return
 * after a restart. They also cover starting, resuming and stopping a timer with its alarm, and a
 * one-minute timer that rings in StopAlarmActivity until OK is pressed.
 */
using System.Collections.Generic;
using System.Linq;
using Acupuncture_Assistant.Droid;
using Acupuncture_Assistant.Interfaces;
using Acupuncture_Assistant.PageModels;
using Acupuncture_Assistant.Pages;
using Acupuncture_Assistant.Views;
using Xamarin.Forms;
using Xunit;

namespace Acupuncture_Assistant.Tests
{
    public class TimerTests
    {
        static TimerTemplate Row(int index)
        {
            // This is the row view at that index of the timers ListView, cast to its
            // TimerTemplate.
            return (TimerTemplate)Phone.Rows(Phone.Tab<TimersPage>().FindByName<ListView>("listView"))[index];
        }

        static string[] Timers()
        {
            // Each string has the form "1 Timer 1 20": id, name and duration in minutes. Comparing
            // whole arrays therefore checks the order and all three fields at once.
            return ((TimersPageModel)Phone.Tab<TimersPage>().BindingContext).timers.Select(timer => timer.id + " " + timer.timerName + " " + timer.durationInMinutes).ToArray();
        }

        static void Click(Element root, string name)
        {
            root.FindByName<Button>(name).SendClicked();
        }

        static bool IsRunning(TimerTemplate row)
        {
            var clock = row.FindByName<Label>("clockLabel");
            // A running clock has red text, a visible stop button and a time that sorts before the
            // full "20:00". For example, "19:58" sorts first because '1' < '2' in an ordinal
            // comparison, which relies on two-digit mm:ss text.
            return clock.TextColor == Color.Red && string.CompareOrdinal(clock.Text, "20:00") < 0 && row.FindByName<Button>("StopBtn").IsVisible;
        }

        static bool AlarmIsSet(int id)
        {
            // The dictionary is scanned under a lock on itself, so code that changes it under the
            // same lock cannot disturb the scan.
            var alarms = Android.App.AlarmManager.Instance.Alarms;
            lock (alarms)
                return alarms.Keys.Any(alarm => alarm.RequestCode == id);
        }

        [Fact]
        public void TimersAreAddedEditedAndDeletedAndComeBackAfterARestart()
        {
            Phone.Reset();
            var navigation = Phone.Start();
            // A fresh start is expected to seed three timers, each set to 20 minutes.
            Assert.Equal(new[] { "1 Timer 1 20", "2 Timer 2 20", "3 Timer 3 20" }, Timers());

            Phone.Button(Phone.Tab<TimersPage>(), "New timer").SendClicked();
            var edition = Assert.IsType<TimerEditionPage>(navigation.CurrentPage);
            // The new timer's proposed name follows the count, so "Timer 4" is proposed after
            // three timers.
            Assert.Equal("Timer 4", edition.FindByName<Entry>("nameEntry").Text);
            Click(edition, "cancelBtn");
            Assert.Equal(3, Timers().Length);

            Phone.Button(Phone.Tab<TimersPage>(), "New timer").SendClicked();
            edition = (TimerEditionPage)navigation.CurrentPage;
            edition.FindByName<Stepper>("durationStepper").Value = 5;
            Click(edition, "saveBtn");
            Assert.Equal(4, Timers().Length);
            // Only the tail is checked, because the test does not fix the new timer's id.
            Assert.EndsWith(" Timer 4 5", Timers()[3]);

            Click(Row(1), "EditBtn");
            edition = (TimerEditionPage)navigation.CurrentPage;
            // Saving with an empty name must produce a generated "Timer N" name while keeping id 2
            // and 20 minutes.
            edition.FindByName<Entry>("nameEntry").Text = "";
            Click(edition, "saveBtn");
            Assert.Matches(@"^2 Timer \d+ 20$", Timers()[1]);

            Click(Row(0), "EditBtn");
            Click(navigation.CurrentPage, "deleteBtn");
            var kept = Timers();
            Assert.Equal(3, kept.Length);
            Assert.DoesNotContain(kept, timer => timer.StartsWith("1 "));

            // A restart must load the saved timers back in the same order.
            Phone.Start();
            Assert.Equal(kept, Timers());
        }

        [Fact]
        public void AStartedTimerCountsDownResumesWhenShownAgainAndStopsWithItsAlarm()
        {
            Phone.Reset();
            // A timer left running when the phone restarted: its alarm went with the restart.
            Acr.Settings.Settings.Current.Set("RUNNING_ALARMS_LIST", new List<KeyValuePair<int, double>> { new KeyValuePair<int, double>(1, Java.Lang.JavaSystem.CurrentTimeMillis() - 60000) });
            // Start must cope with the stale entry for timer 1 before the start below sets that
            // alarm again.
            Phone.Start();
            Click(Row(0), "StartBtn");

            Assert.True(AlarmIsSet(1));
            // Eventually polls the condition until it holds or its limit of 10 runs out.
            Assert.True(Phone.Eventually(() => IsRunning(Row(0)), 10));

            Phone.Start();
            // The row is fetched once after the restart, so the same view is watched while it
            // resumes counting.
            var row = Row(0);
            Assert.True(Phone.Eventually(() => IsRunning(row), 10));

            Click(row, "StopBtn");
            // Stopping must reset the clock to the full 20:00, show Start again, cancel the alarm
            // and leave no notifications.
            Assert.True(Phone.Eventually(() => row.FindByName<Label>("clockLabel").Text == "20:00", 3));
            Assert.True(row.FindByName<Button>("StartBtn").IsVisible);
            Assert.False(AlarmIsSet(1));
            Assert.Empty(DependencyService.Get<INotificationsHelper>().getNotificationsList());
        }

        [Fact]
        public void TheAlarmOpensStopAlarmActivityWhichRingsUntilOk()
        {
            Phone.Reset();
            var navigation = Phone.Start();
            Click(Row(0), "EditBtn");
            // A one-minute duration lets the alarm fire within the 90 limit of the wait below.
            navigation.CurrentPage.FindByName<Stepper>("durationStepper").Value = 1;
            Click(navigation.CurrentPage, "saveBtn");
            Click(Row(0), "StartBtn");

            StopAlarmActivity alarm = null;
            Assert.True(Phone.Eventually(() =>
            {
                lock (Android.App.Application.Activities)
                    alarm = Android.App.Application.Activities.OfType<StopAlarmActivity>().SingleOrDefault();
                return alarm != null;
            }, 90));
            Assert.Equal("Timer 1 Finished", alarm.FindViewById<Android.Widget.TextView>(Resource.Id.timerMessageTV).Text);
            Assert.NotEmpty(Android.Media.Ringtone.Playing);
            Assert.True(Android.OS.Vibrator.Instance.IsVibrating);
            // While the alarm activity shows, it is ringing and vibrating, and no notification is
            // listed.
            Assert.Empty(DependencyService.Get<INotificationsHelper>().getNotificationsList());
            var ok = alarm.FindViewById<Android.Widget.Button>(Resource.Id.timerOKBttn);
            Assert.Equal("OK", ok.Text);

            // Pressing OK must stop both the ringtone and the vibration and finish the activity.
            ok.PerformClick();

            Assert.Empty(Android.Media.Ringtone.Playing);
            Assert.False(Android.OS.Vibrator.Instance.IsVibrating);
            Assert.True(alarm.IsFinishing);
        }
    }
}
