using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Acr.UserDialogs;
using Acupuncture_Assistant.Droid;
using Android.Content;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Acupuncture_Assistant.Tests
{
    /// <summary>
    /// What the user does on the phone: installs the app afresh, starts it as Android does, taps
    /// and types on the stand-in screen, answers dialogs.
    /// </summary>
    static class Phone
    {
        /// <summary>
        /// A fresh install on an English phone: no app data, an empty cloud, no dialog, no alarm.
        /// The test's thread then runs the app as the stand-in's main thread does, with no
        /// synchronization context (xunit's would wait for each dialog left open).
        /// </summary>
        public static void Reset()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            foreach (var folder in new[] { "data", "cloud" })
            {
                var path = Path.Combine(AppContext.BaseDirectory, folder);
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
            }
            Java.Util.Locale.Default = new Java.Util.Locale("en", "US");
            lock (UserDialogs.Open)
                UserDialogs.Open.Clear();
            var alarms = Android.App.AlarmManager.Instance.Alarms;
            lock (alarms)
            {
                foreach (var timer in alarms.Values)
                    timer.Dispose();
                alarms.Clear();
            }
            lock (Android.Media.Ringtone.Playing)
                Android.Media.Ringtone.Playing.Clear();
            // A new install runs in a new process: the notes helper is not signed in.
            DependencyService.Register<Interfaces.INotesHelper, Droid.Helpers.NotesHelper>();
        }

        /// <summary>
        /// Starts MainActivity as Android does, which loads the app.
        /// </summary>
        public static NavigationPage Start()
        {
            var context = Android.App.Application.Context;
            context.StartActivity(new Intent(context, typeof(MainActivity)));
            return (NavigationPage)Xamarin.Forms.Application.Current.MainPage;
        }

        public static TabbedPage Tabs
        {
            get { return (TabbedPage)((NavigationPage)Xamarin.Forms.Application.Current.MainPage).RootPage; }
        }

        /// <summary>
        /// Taps the tab that holds a page of that type.
        /// </summary>
        public static T Tab<T>() where T : Page
        {
            var page = Tabs.Children.OfType<T>().Single();
            Tabs.CurrentPage = page;
            return page;
        }

        public static Page Top
        {
            get
            {
                var application = Xamarin.Forms.Application.Current;
                return application.MainPage.Navigation.ModalStack.LastOrDefault() ?? ((NavigationPage)application.MainPage).CurrentPage;
            }
        }

        public static IEnumerable<T> Find<T>(Element root) where T : Element
        {
            foreach (var child in ((IElementController)root).LogicalChildren)
            {
                if (child is T found)
                    yield return found;
                foreach (var descendant in Find<T>(child))
                    yield return descendant;
            }
        }

        public static Button Button(Element root, string text)
        {
            return Find<Button>(root).Single(button => button.Text == text);
        }

        public static List<Cell> Rows(ListView list)
        {
            var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            return Enumerable.Range(0, rows.Count).Select(i => rows[i]).ToList();
        }

        public static void TapRow(ListView list, int index)
        {
            list.NotifyRowTapped(index, Rows(list)[index]);
        }

        /// <summary>
        /// Opens a meridian's points list from the Meridians tab, then a point's pages.
        /// </summary>
        public static Pages.PointPage OpenPoint(int meridian, int point)
        {
            TapRow(Tab<Pages.MainListPage>().FindByName<ListView>("MyListView"), meridian);
            TapRow(Top.FindByName<ListView>("MyListView"), point);
            return (Pages.PointPage)((TabbedPage)Top).CurrentPage;
        }

        /// <summary>
        /// Focuses the editor, types the text key by key, and leaves it.
        /// </summary>
        public static void Type(InputView input, string text)
        {
            input.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            foreach (var key in text)
                input.Text += key;
            input.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
        }

        /// <summary>
        /// Waits, at most the seconds given, for what the app does on its own.
        /// </summary>
        public static bool Eventually(Func<bool> condition, int seconds)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        public static Dialog Dialog(string title)
        {
            lock (UserDialogs.Open)
                return UserDialogs.Open.Single(dialog => dialog.Title == title);
        }

        public static bool IsOpen(string title)
        {
            lock (UserDialogs.Open)
                return UserDialogs.Open.Any(dialog => dialog.Title == title);
        }
    }

    /// <summary>
    /// What the stand-in screen writes while it is watched.
    /// </summary>
    sealed class Screen : IDisposable
    {
        readonly TextWriter before = Console.Out;
        readonly StringWriter written = new StringWriter();

        public Screen()
        {
            Console.SetOut(TextWriter.Synchronized(written));
        }

        public string Text
        {
            get { return written.ToString(); }
        }

        public void Dispose()
        {
            Console.SetOut(before);
        }
    }
}
