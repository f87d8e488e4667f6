using Android.App;
using Android.Content;

namespace Acupuncture_Assistant.Droid.Helpers
{
    /// <summary>
    /// Receives the timer alarms that NotificationsHelper sets, and opens StopAlarmActivity with
    /// the alarm's id and message.
    /// </summary>
    [BroadcastReceiver(Enabled = true)]
    public class AlarmReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            var stopAlarmIntent = new Intent(context, typeof(StopAlarmActivity));
            stopAlarmIntent.PutExtras(intent.Extras);
            stopAlarmIntent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(stopAlarmIntent);
        }
    }
}
