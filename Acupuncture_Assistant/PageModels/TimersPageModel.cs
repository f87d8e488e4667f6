/*
 * Keeps the list of timers and persists it in app settings under SAVED_TIMERS_LIST. Init loads the
 * saved list, or seeds and saves three defaults when it is empty. ReverseInit applies what
 * TimerEditionPageModel returns: it adds a returned TimerModel whose id is new, or removes the
 * timer whose id comes back as an int. After either change it writes the whole list back.
 * AddTimerCommand opens the editor on a fresh timer.
 */
using FreshMvvm;
using Acupuncture_Assistant.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Acupuncture_Assistant.Models;
using Xamarin.Forms;
using Acr.Settings;
using System.Linq;

namespace Acupuncture_Assistant.PageModels
{
	public class TimersPageModel : FreshBasePageModel
	{
		private IDatabaseService database;
		public const string SAVED_TIMERS_LIST = "SAVED_TIMERS_LIST";

		private IDatabaseService _database
		{
			get { return database; }
			set
			{
				if (object.Equals(database, value))
					return;

				database = value;
				RaisePropertyChanged();
			}
		}

		ObservableCollection<TimerModel> _timers;
		public ObservableCollection<TimerModel> timers
		{
			get { return _timers; }
			set
			{
				if (object.Equals(_timers, value))
					return;

				_timers = value;

				RaisePropertyChanged ("AddTimerCommand");
				RaisePropertyChanged();
			}
		}

		string _addButtonLabel;
		public string addButtonLabel
		{
			get{ return _addButtonLabel; }
			set
			{
				if (string.Equals (_addButtonLabel, value))
					return;

				_addButtonLabel = value;
				RaisePropertyChanged ();

			}
		}

		string _timerClock;
		public string timerClock
		{
			get{ return _timerClock; }
			set
			{
				if (string.Equals (_timerClock, value))
					return;

				_timerClock = value;
				RaisePropertyChanged ();

			}
		}

		public TimersPageModel(IDatabaseService database)
		{
			_database = database;
			addButtonLabel = AppResources.NewTimer;
		}




		public override void Init(object initData)
		{
			base.Init(initData);
			// A missing key yields the empty default, which triggers the seeding below.
			var configTimers = Settings.Current.Get<List<TimerModel>>(SAVED_TIMERS_LIST, new List<TimerModel>());

			timers = new ObservableCollection<TimerModel>();

			if (configTimers.Count != 0)
			{
				foreach (TimerModel tim in configTimers)
					timers.Add(tim);	
			}
			else
			{
				// Defaults use ids 1, 2 and 3 and are saved at once, so the next start loads them
				// instead of seeding again.
				timers.Add(new TimerModel(AppResources.Timer + " 1", 1, 20));
				timers.Add(new TimerModel(AppResources.Timer + " 2", 2, 20));
				timers.Add(new TimerModel(AppResources.Timer + " 3", 3, 20));

				Settings.Current.Set<List<TimerModel>>(SAVED_TIMERS_LIST, timers.ToList());
			}

		}

		public override void ReverseInit(object returnedData)
		{
			base.ReverseInit(returnedData);

			if (returnedData is TimerModel)
			{
				TimerModel tim = returnedData as TimerModel;

				// A timer whose id is already listed is not added again; the list is saved either
				// way.
				bool exists = false;
				for(int i = 0; i < timers.Count; i++)
				{
					if (timers.ElementAt(i).id.Equals(tim.id))
						exists = true;
				}

				if(!exists)
					timers.Add(tim);

				Settings.Current.Set<List<TimerModel>>(SAVED_TIMERS_LIST, timers.ToList());
			}
			else if(returnedData is int)
			{
				// The int id is compared with Equals against each timer's id.
				int? id = returnedData as int?;

				for (int i = 0; i < timers.Count; i++)
				{
					if (timers.ElementAt(i).id.Equals(id))
						timers.RemoveAt(i);
				}

				Settings.Current.Set<List<TimerModel>>(SAVED_TIMERS_LIST, timers.ToList());
			}
		}

		private Command _addTimerCommand;
		public Command AddTimerCommand
		{
			get
			{
				_addTimerCommand = _addTimerCommand ?? new Command(doAddTimerCommand);
				return _addTimerCommand;
			}
		}

		public void doAddTimerCommand(object o)
		{
			// The name suffix is the count plus one, so with three timers it ends in 4. The id is
			// random, and the third argument is 20.
			CoreMethods.PushPageModel<TimerEditionPageModel>(new TimerModel(AppResources.Timer + " " + (timers.Count + 1).ToString(), new System.Random().Next(), 20), false, true);
		}
	}
}
