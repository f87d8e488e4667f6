// Stand-in for the Acr.UserDialogs package (not served here): own code written from this project's
// calls. Dialogs, the loading state and toasts are written to standard output, the stand-in
// screen; an alert or a confirm stays in Open until the user answers it, and the caller gets the
// answer given.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
	public interface IUserDialogs
	{
		void Alert(AlertConfig config);

		void Alert(string message, string title, string okText);

		Task AlertAsync(string message, string title, string okText);

		Task<bool> ConfirmAsync(string message, string title, string okText, string cancelText);

		void ShowLoading(string title);

		void HideLoading();

		void Toast(string title, TimeSpan dismissTimer);
	}

	public class AlertConfig
	{
		public string Title { get; set; }
		public string Message { get; set; }
		public string OkText { get; set; }
		public Action OnAction { get; set; }

		public AlertConfig SetTitle(string title)
		{
			Title = title;
			return this;
		}

		public AlertConfig SetMessage(string message)
		{
			Message = message;
			return this;
		}

		public AlertConfig SetOkText(string okText)
		{
			OkText = okText;
			return this;
		}

		public AlertConfig SetAction(Action action)
		{
			OnAction = action;
			return this;
		}
	}

	/// <summary>
	/// An alert or a confirm on the screen, waiting for the user.
	/// </summary>
	public class Dialog
	{
		readonly TaskCompletionSource<bool> answer = new TaskCompletionSource<bool>();

		internal Dialog(string title, string message)
		{
			Title = title;
			Message = message;
		}

		public string Title { get; }
		public string Message { get; }

		internal Task<bool> Answered
		{
			get { return answer.Task; }
		}

		/// <summary>
		/// The user taps OK (or Yes) with true; false is Cancel (or No), or an alert dismissed
		/// without OK. The dialog closes.
		/// </summary>
		public void Answer(bool ok)
		{
			lock (UserDialogs.Open)
				UserDialogs.Open.Remove(this);
			Console.WriteLine("[" + Title + "] answered " + (ok ? "OK" : "Cancel"));
			answer.SetResult(ok);
		}
	}

	public class UserDialogs : IUserDialogs
	{
		public static IUserDialogs Instance { get; } = new UserDialogs();

		/// <summary>
		/// The dialogs waiting for an answer, the newest last.
		/// </summary>
		public static readonly List<Dialog> Open = new List<Dialog>();

		/// <summary>
		/// The real package shows its dialogs over the top activity; these go to standard output.
		/// </summary>
		public static void Init(Func<object> topActivityFactory)
		{
		}

		static Task<bool> Show(string title, string message, params string[] buttons)
		{
			var dialog = new Dialog(title, message);
			lock (Open)
				Open.Add(dialog);
			Console.WriteLine("[" + title + "] " + message + " (" + string.Join(" / ", buttons.Where(b => b != null)) + ")");
			return dialog.Answered;
		}

		public void Alert(AlertConfig config)
		{
			Show(config.Title, config.Message, config.OkText).ContinueWith(answer =>
			{
				if (answer.Result)
					config.OnAction?.Invoke();
			}, TaskContinuationOptions.ExecuteSynchronously);
		}

		public void Alert(string message, string title, string okText)
		{
			Show(title, message, okText);
		}

		public Task AlertAsync(string message, string title, string okText)
		{
			return Show(title, message, okText);
		}

		public Task<bool> ConfirmAsync(string message, string title, string okText, string cancelText)
		{
			return Show(title, message, okText, cancelText);
		}

		public void ShowLoading(string title)
		{
			Console.WriteLine("(loading: " + title + ")");
		}

		public void HideLoading()
		{
			Console.WriteLine("(loaded)");
		}

		public void Toast(string title, TimeSpan dismissTimer)
		{
			Console.WriteLine("(toast: " + title + ")");
		}
	}
}
