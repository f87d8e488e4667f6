/*
 * A timer the user sets up: a name, an id and a duration in minutes. Each property raises
 * PropertyChanged only when its value actually changes, so bound views are not told about writes
 * that change nothing.
 */
using System;
using System.ComponentModel;

namespace Acupuncture_Assistant.Models
{
	public class TimerModel : INotifyPropertyChanged
	{
		string _timerName;
		public string timerName
		{
			get { return _timerName; }
			set
			{
				// The comparison is ordinal, so a change of case alone, such as "Back" to "back",
				// still notifies.
				if (String.Equals(_timerName, value, StringComparison.Ordinal))
					return;
				_timerName = value;
				OnPropertyChanged(nameof(timerName));
			}
		}

		int _id;
		public int id
		{
			get { return _id; }
			set
			{
				if (_id == value)
					return;
				_id = value;
				OnPropertyChanged(nameof(id));
			}
		}

		int _durationInMinutes;
		public int durationInMinutes
		{
			get { return _durationInMinutes; }
			set
			{
				if (_durationInMinutes == value)
					return;
				_durationInMinutes = value;
				OnPropertyChanged(nameof(durationInMinutes));
			}
		}

		/// <summary>
		/// For the settings, which rebuild saved timers from their properties.
		/// </summary>
		public TimerModel()
		{
		}

		/// <summary>
		/// Goes through the setters, but nothing can be subscribed yet, so these notifications
		/// reach no one.
		/// </summary>
		public TimerModel(string timerName, int id, int durationInMinutes)
		{
			this.timerName = timerName;
			this.id = id;
			this.durationInMinutes = durationInMinutes;
		}

		/// <summary>
		/// Marks the event's backing delegate field, so serializing a timer leaves its subscribers
		/// out.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
