/*
 * Edits one timer and hands the result back to the page below through FreshMvvm's pop. Init takes
 * the timer to edit or makes a new one. Save returns the timer, delete returns only its id and
 * cancel returns nothing, so the previous page model can tell the cases apart by the type it
 * receives. The button labels and the title come from AppResources.
 */
using FreshMvvm;
using Acupuncture_Assistant.Models;
using System;
using Xamarin.Forms;

namespace Acupuncture_Assistant.PageModels
{
	public class TimerEditionPageModel : FreshBasePageModel
	{
		string _cancelBtnLabel;
		public string cancelBtnLabel
		{
			get
			{
				return _cancelBtnLabel;
			}
			set
			{
				if (string.Equals (_cancelBtnLabel, value))
					return;

				_cancelBtnLabel = value;
				RaisePropertyChanged ();
			}
		}

		string _saveBtnLabel;
		public string saveBtnLabel
		{
			get
			{
				return _saveBtnLabel;
			}
			set
			{
				if (string.Equals (_saveBtnLabel, value))
					return;

				_saveBtnLabel = value;
				RaisePropertyChanged ();
			}
		}

		string _minutesLabel;
		public string minutesLabel
		{
			get
			{
				return _minutesLabel;
			}
			set
			{
				if (string.Equals (_minutesLabel, value))
					return;

				_minutesLabel = value;
				RaisePropertyChanged ();
			}
		}

		string _deleteBtnLabel;
		public string deleteBtnLabel
		{
			get
			{
				return _deleteBtnLabel;
			}
			set
			{
				if (string.Equals (_deleteBtnLabel, value))
					return;

				_deleteBtnLabel = value;
				RaisePropertyChanged ();
			}
		}
			

		string _mtitle;
		public string title
		{
			get{ return _mtitle; }
			set
			{
				if (string.Equals (_mtitle, value))
					return;

				_mtitle = value;
				RaisePropertyChanged ();
			}
		}
			

		TimerModel _timer;
		public TimerModel timer
		{
			get{ return _timer; }
			set
			{
				if (object.Equals (_timer, value))
					return;

				_timer = value;

				// Each command getter builds a new Command, so these notices make bindings fetch
				// the commands again after the timer changes.
				RaisePropertyChanged ("saveCommand");
				RaisePropertyChanged ("deleteCommand");
				RaisePropertyChanged ();
			}
		}

		public TimerEditionPageModel()
		{
			cancelBtnLabel = AppResources.Cancel;
			saveBtnLabel = AppResources.Save;
			minutesLabel = AppResources.Minutes;
			deleteBtnLabel = AppResources.Delete;

			title = AppResources.AppName;
		}

		public override void Init(object initData)
		{
			base.Init(initData);

			// With no initData, a new timer is made with a random id and 20 as its third argument.
			if( initData != null)
				timer = initData as TimerModel;
			else
				timer = new TimerModel(AppResources.Timer, new Random().Next(), 20);
		}

		public Command saveCommand
		{
			get
			{
				return new Command(()=>{
					// An empty name is replaced by the timer word and a random number, so a saved
					// timer never has an empty name.
					if(timer.timerName.Length == 0)
						timer.timerName = AppResources.Timer + " " + new Random().Next().ToString();
					
					CoreMethods.PopPageModel(timer, false, true);
				});           
			}
		}


		public Command cancelCommand
		{
			get
			{
				return new Command(()=>{
					
					// Pops without returning any data.
					CoreMethods.PopPageModel(false, true);
				});           
			}
		}

		public Command deleteCommand
		{
			get
			{
				return new Command(()=>{
					// Only the id is returned, and TimersPageModel's ReverseInit treats an int as
					// a delete.
					CoreMethods.PopPageModel(timer.id, false, true);
				});           
			}
		}

	}
}
