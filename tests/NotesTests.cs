using System.Linq;
using Acupuncture_Assistant.Interfaces;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.Pages;
using Acupuncture_Assistant.Views;
using Android.Gms.Drive;
using Xamarin.Forms;
using Xunit;

namespace Acupuncture_Assistant.Tests
{
    public class NotesTests
    {
        static BorderedEditor Notes(PointPage page)
        {
            return page.FindByName<BorderedEditor>("NotesEditor");
        }

        /// <summary>
        /// Opens the first Lung point, types, and closes the modal pages so that the page's leave
        /// handling runs.
        /// </summary>
        static void EditAndClose(string text)
        {
            Phone.Type(Notes(Phone.OpenPoint(0, 0)), text);
            Application.Current.MainPage.Navigation.PopModalAsync();
        }

        [Fact]
        public void TypedNotesAreSavedWhenThePageGoesAndTheSyncQuestionComesBackEveryThirdUse()
        {
            Phone.Reset();
            Phone.Start();
            var page = Phone.OpenPoint(0, 0);
            Phone.Dialog("Hello").Answer(true);
            Phone.Dialog("Turn on sync?").Answer(false);
            // Type only appends keys, so the exact "Needle obliquely" read back later relies on
            // this text being cleared when the editor gets focus.
            Assert.Equal("Notes on the technique", Notes(page).Text);

            Phone.Type(Notes(page), "Needle obliquely");
            Application.Current.MainPage.Navigation.PopModalAsync();
            Phone.Start();

            Assert.Equal("Needle obliquely", Notes(Phone.OpenPoint(0, 0)).Text);
            // The greeting is answered once and must not come back after a restart.
            Assert.False(Phone.IsOpen("Hello"));
            Application.Current.MainPage.Navigation.PopModalAsync();
            EditAndClose(", never deeply");
            // After the first refusal, the sync question must stay closed after this edit and must
            // be open again after the next one.
            Assert.False(Phone.IsOpen("Turn on sync?"));
            EditAndClose(".");
            Phone.Dialog("Turn on sync?").Answer(true);

            // Saying yes uploads the note. Only the text after the newline is checked, and the
            // three edits are expected to have added up.
            var cloud = DriveClient.SignInAsync(null).Result.GetFilesAsync().Result;
            Assert.EndsWith("\nNeedle obliquely, never deeply.", Assert.Single(cloud).Contents);
        }

        [Fact]
        public void TurningSyncOnMergesLocalAndCloudNotesByVersion()
        {
            Phone.Reset();
            Phone.Start();
            var notes = DependencyService.Get<INotesHelper>();
            // Phone versions 100, 300 and 100. The cloud files below are written as version,
            // newline, text, each with version 200.
            notes.saveNote(new NoteFileModel("LU1", "Older here", 100));
            notes.saveNote(new NoteFileModel("LU5", "Newer here", 300));
            notes.saveNote(new NoteFileModel("ST36", "A point these tables lack", 100));
            var drive = DriveClient.SignInAsync(null).Result;
            drive.SaveFileAsync("LU1", "200\nNewer in the cloud");
            drive.SaveFileAsync("LU5", "200\nOlder in the cloud");
            drive.SaveFileAsync("LU7", "200\nOnly in the cloud");
            drive.SaveFileAsync("ST36", "200\nA point these tables lack, newer");
            Phone.Start();

            // For LU1 the cloud has 200 against 100 on the phone, so the phone takes the cloud
            // text. For LU5 the phone has 300 against 200, so the cloud gets "300\nNewer here".
            // LU7 exists only in the cloud, so it is copied down.
            Phone.Find<Switch>(Phone.Tab<AboutPage>()).Single().IsToggled = true;

            var local = notes.getLocalNotesFiles().Result.ToDictionary(note => note.name, note => note.content);
            var cloud = drive.GetFilesAsync().Result.ToDictionary(file => file.Title, file => file.Contents);
            Assert.Equal("Newer in the cloud", local["LU1"]);
            Assert.Equal("Only in the cloud", local["LU7"]);
            Assert.Equal("300\nNewer here", cloud["LU5"]);
            // Points 0 to 2 of Lung are LU1, LU5 and LU7, so their editors should show the merged
            // texts in that order.
            Assert.Equal(new[] { "Newer in the cloud", "Newer here", "Only in the cloud" }, Enumerable.Range(0, 3).Select(point =>
            {
                var text = Notes(Phone.OpenPoint(0, point)).Text;
                Application.Current.MainPage.Navigation.PopModalAsync();
                return text;
            }));
        }
    }
}
