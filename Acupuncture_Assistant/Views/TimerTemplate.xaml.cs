/*
 * Code-behind for a single timer card that counts down, shows the remaining time and schedules a
 * platform notification for when it ends. When bound to a TimerModel, it looks for a pending
 * notification with the timer's id and resumes the countdown from the stored value, which
 * startTimer treats as milliseconds. Start and Stop share the timerIsRunning and timeToFinish
 * fields with a once-per-second tick callback. Stop and natural expiry both go through resetTimer,
 * which restores the buttons and the full-duration clock text.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acupuncture_Assistant.Models;
using System.Collections.Generic;
using Acupuncture_Assistant.Interfaces;
using Acupuncture_Assistant.PageModels;

namespace Acupuncture_Assistant.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimerTemplate
    {

        public TimerModel timer;
        private string _clock;
        /// <summary>
        /// Raises the change notification and updates clockLabel only when the value actually
        /// differs.
        /// </summary>
        public string clock
        {
            get { return _clock; }
            set
            {
                if (_clock != value)
                {
                    _clock = value;
                    OnPropertyChanged("clock");
                    clockLabel.Text = value;
                }
            }
        }

        bool timerIsRunning;
        DateTime timeToFinish;
		TimersPageModel myModel;

        public TimerTemplate ()
        {
			InitializeComponent ();

            EditBtn.Text = AppResources.Edit;
            StartBtn.Text = AppResources.Start;
            StopBtn.Text = AppResources.Stop;

            // The same template may receive a TimerModel or the TimersPageModel as its context,
            // and each one is handled differently.
            this.BindingContextChanged += (object o, EventArgs s) =>
            {
                if (this.BindingContext != null && this.BindingContext is TimerModel)
                {
					timer = this.BindingContext as TimerModel;

                    var notificationsList = DependencyService.Get<INotificationsHelper>().getNotificationsList();
                    // The first notification whose key matches the timer id resumes the countdown,
                    // and return ends the scan.
                    foreach (KeyValuePair<int, double> pair in notificationsList)
                    {
                        if (pair.Key.Equals(timer.id))
                        {
                            startTimer(pair.Value);
                            return;
                        }
                    }

                }
                else if(this.BindingContext is TimersPageModel)
                {
					myModel = this.BindingContext as TimersPageModel;
			   }
			};
		}
        void EditBtn_Clicked(object sender, System.EventArgs e)
		{
			// On UWP the page model saved from the binding context is used, and other platforms
			// read it from the parent's BindingContext.
			if (Device.RuntimePlatform == "UWP") {
				myModel.CoreMethods.PushPageModel<TimerEditionPageModel> (timer);
			} else {
				var parentList = this.Parent.BindingContext as TimersPageModel;
				parentList.CoreMethods.PushPageModel<TimerEditionPageModel> (timer);
			}
		}
        void StartBtn_Clicked(object sender, System.EventArgs e)
        {
            // Converts minutes to milliseconds, so for example 5 minutes becomes 300000.
            startTimer(timer.durationInMinutes * 60 * 1000);
        }
        void StopBtn_Clicked(object sender, System.EventArgs e)
        {
            stopTimer(timer.id + "");
        }

        private void startTimer(double millisecondsToAdd)
        {
            try
            {
                timeToFinish = DateTime.Now.AddMilliseconds(millisecondsToAdd);

                StartBtn.IsVisible = false;
                StopBtn.IsVisible = true;

                // A notification is scheduled only when the amount equals the full duration, which
                // is the case for a fresh start; a resumed timer with a different stored value
                // skips this.
                if (millisecondsToAdd.Equals(timer.durationInMinutes * 60 * 1000))
                    DependencyService.Get<INotificationsHelper>().setNotification(timer.durationInMinutes, AppResources.AppName, timer.timerName + " " + AppResources.Finished, timer.id + "");
                clockLabel.TextColor = Color.Red;
                timerIsRunning = true;
                // The callback runs every second; returning true keeps it scheduled and returning
                // false ends it. For example, 90 seconds left is shown as 01:30.
                Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                {
                    long remainingTime = timeToFinish.Ticks - DateTime.Now.Ticks;
                    // When Stop has cleared timerIsRunning, or the finish time has passed, the
                    // next tick falls through to resetTimer and stops repeating.
                    if (timerIsRunning && remainingTime > 0)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            clockLabel.Text = TimeSpan.FromTicks(remainingTime).ToString(@"mm\:ss");
                        });
                        return true;
                    }
                    resetTimer();
                    return false;
                });
            }
            catch (Exception)
            {

            }
        }
        private void stopTimer(string id)
        {
            resetTimer();
            DependencyService.Get<INotificationsHelper>().cancelNotification(id);
        }

        private void resetTimer()
        {
            // Marshalled to the main thread because resetTimer is also called from the timer
            // callback. For a 5-minute timer the label goes back to 05:00.
            Device.BeginInvokeOnMainThread(() =>
            {
                StopBtn.IsVisible = false;
                StartBtn.IsVisible = true;
                timerIsRunning = false;
                clockLabel.TextColor = Color.Black;
                clockLabel.Text = TimeSpan.FromMinutes(timer.durationInMinutes).ToString(@"mm\:ss");
            });
        }
	}
}
