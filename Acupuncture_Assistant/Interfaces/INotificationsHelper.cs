using System.Collections.Generic;

namespace Acupuncture_Assistant.Interfaces
{
	/// <summary>
	/// Schedules the timers' alarms on each platform.
	/// </summary>
	public interface INotificationsHelper
	{
		/// <summary>
		/// The running alarms: each timer id with the milliseconds left until it rings.
		/// </summary>
		List<KeyValuePair<int, double>> getNotificationsList();

		void setNotification(double durationInMinutes, string alertAction, string alertBody, string id);

		void cancelNotification(string id);

		bool localNotificationsEnabled();
	}
}
