/*
 * Schedules, cancels and lists Android alarms for timers, each keyed by a numeric id passed as a
 * string. setNotification sends a broadcast PendingIntent to AlarmReceiver at an exact time, using
 * the id as the request code. It then records the id with its absolute fire time in a settings
 * list. cancelNotification rebuilds a matching PendingIntent to cancel the alarm and drops that
 * entry. getNotificationsList turns the stored fire times into remaining milliseconds, and every
 * id must parse as Int32.
 */
using Acr.Settings;
using Acupuncture_Assistant.Droid.Helpers;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;
using Acupuncture_Assistant.Models;

using Android.App;
using Android.Content;
using Acupuncture_Assistant.Interfaces;
using Java.Lang;

[assembly: Xamarin.Forms.Dependency(typeof(Acupuncture_Assistant.Droid.NotificationsHelper))]
namespace Acupuncture_Assistant.Droid
{
    public class NotificationsHelper : INotificationsHelper
    {
        /// <summary>
        /// Extra keys put on the alarm intent; RUNNING_ALARMS_LIST is the settings key for the list
        /// of (id, fire time in epoch milliseconds) pairs.
        /// </summary>
        static string ALARM_ID = "alarmID";
        static string ALARM_MESSAGE = "message";
        static string RUNNING_ALARMS_LIST = "RUNNING_ALARMS_LIST";
        public void cancelNotification(string id)
        {
            // The saved timers are read only to find the timer's name for the intent extra; if no
            // id matches, toRemove stays a fresh TimerModel, and if several match, the last one
            // wins.
            List<TimerModel> list = Settings.Current.Get("SAVED_TIMERS_LIST", new List<TimerModel>());
            TimerModel toRemove = new TimerModel();
            //remove the timer
            foreach (var item in list)
            {
                if (item.id == Convert.ToInt32(id))
                {
                    toRemove = item;
                }
            }

            // Only Java exceptions from the intent and alarm calls are caught, and they are
            // ignored, so a failed cancel leaves the running list unchanged.
            try
            {
                Intent alarmIntent = new Intent(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, typeof(AlarmReceiver));
                alarmIntent.PutExtra(ALARM_MESSAGE, toRemove.timerName);
                alarmIntent.PutExtra(ALARM_ID, id);

                // The same request code and receiver as in setNotification let AlarmManager.Cancel
                // match the scheduled alarm, since extras take no part in that match.
                PendingIntent pendingIntent = PendingIntent.GetBroadcast(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, Convert.ToInt32(id), alarmIntent, PendingIntentFlags.OneShot);
                AlarmManager alarmManager = (AlarmManager)Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.GetSystemService(Context.AlarmService);
                alarmManager.Cancel(pendingIntent);

                List<KeyValuePair<int, double>> runningAlarms = Settings.Current.Get(RUNNING_ALARMS_LIST, new List<KeyValuePair<int, double>>());
                KeyValuePair<int, double> toRemoveAlarm = new KeyValuePair<int, double>(0, 0.0);
                foreach (KeyValuePair<int, double> alarm in runningAlarms)
                {
                    if (alarm.Key == Convert.ToInt32(id))
                    {
                        toRemoveAlarm = alarm;
                        break;
                    }
                }
                // Key 0 marks "not found", so an entry whose id is 0 is never removed here.
                if (toRemoveAlarm.Key != 0)
                {
                    runningAlarms.Remove(toRemoveAlarm);
                    Settings.Current.Set(RUNNING_ALARMS_LIST, runningAlarms);
                }

            }
            catch (Java.Lang.Exception e)
            {

            }

        }

        public List<KeyValuePair<int, double>> getNotificationsList()
        {
            List<KeyValuePair<int, double>> runningAlarms = Settings.Current.Get(RUNNING_ALARMS_LIST, new List<KeyValuePair<int, double>>());
            List<KeyValuePair<int, double>> remainingTimes = new List<KeyValuePair<int, double>>();
            foreach (KeyValuePair<int, double> alarm in runningAlarms)
            {
                // The stored value is an absolute time, so the result is what is left: a fire time
                // of 1,000,000 with now at 940,000 gives 60,000 ms, and a time already past gives
                // a negative value.
                double remainingTime = alarm.Value - JavaSystem.CurrentTimeMillis();
                remainingTimes.Add(new KeyValuePair<int, double>(alarm.Key, remainingTime));
            }
            return remainingTimes;
        }

        public bool localNotificationsEnabled()
        {
            // Always reports enabled; there is no check with the system.
            return true;
        }

        public void setNotification(double durationInMinutes, string alertAction, string alertBody, string id)
        {
            Intent alarmIntent = new Intent(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, typeof(AlarmReceiver));
            alarmIntent.PutExtra(ALARM_MESSAGE, alertBody);
            alarmIntent.PutExtra(ALARM_ID, id);


            // The id is the request code, which keeps each timer's PendingIntent distinct from the
            // others.
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, Convert.ToInt32(id), alarmIntent, PendingIntentFlags.OneShot);
            AlarmManager alarmManager = (AlarmManager)Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.GetSystemService(Context.AlarmService);

            //calculate time
            long alarmTime = JavaSystem.CurrentTimeMillis() + Convert.ToInt64(durationInMinutes) * 60 * 1000;// milliseconds
            //send the notification after the time
            alarmManager.SetExact(AlarmType.RtcWakeup, alarmTime, pendingIntent);


            //save timers list with the final time until its going to ring
            List<KeyValuePair<int, double>> runningAlarms = Settings.Current.Get(RUNNING_ALARMS_LIST, new List<KeyValuePair<int, double>>());
            // The new alarm replaced any earlier one with this id, and so does its entry.
            runningAlarms.RemoveAll(alarm => alarm.Key == Convert.ToInt32(id));
            // alarmTime is stored as a double. Convert.ToInt64 rounds the minutes to a whole
            // number first, so 2.5 minutes becomes 2, giving 120,000 ms.
            runningAlarms.Add(new KeyValuePair<int, double>(Convert.ToInt32(id), alarmTime));
            Settings.Current.Set(RUNNING_ALARMS_LIST, runningAlarms);
        }
    }
}
