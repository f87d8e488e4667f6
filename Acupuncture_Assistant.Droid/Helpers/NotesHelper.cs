using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Acupuncture_Assistant.Interfaces;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.Services;
using Android.Gms.Drive;
using Plugin.CurrentActivity;
using Xamarin.Forms;

[assembly: Dependency(typeof(Acupuncture_Assistant.Droid.Helpers.NotesHelper))]
namespace Acupuncture_Assistant.Droid.Helpers
{
    /// <summary>
    /// Each point's notes are a file named by the point uid, holding the version on its first
    /// line and the notes after it, in the app's files and, once signed in, in Google Drive.
    /// </summary>
    public class NotesHelper : INotesHelper
    {
        readonly string notesFolder = Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, "notes");
        DriveClient drive;

        public Task<List<NoteFileModel>> getLocalNotesFiles()
        {
            Directory.CreateDirectory(notesFolder);
            return Task.FromResult(Directory.GetFiles(notesFolder).Select(path => toNote(Path.GetFileName(path), File.ReadAllText(path))).ToList());
        }

        /// <summary>
        /// Brings the Drive's notes down and tells DatabaseService that they are there.
        /// </summary>
        public async Task<List<NoteFileModel>> getCloudNotesFileList()
        {
            var files = (await drive.GetFilesAsync()).Select(file => toNote(file.Title, file.Contents)).ToList();
            MessagingCenter.Send<INotesHelper, List<NoteFileModel>>(this, DatabaseService.HAS_FINISHED_SYNCINC_NOTES, files);
            return files;
        }

        public void saveNote(NoteFileModel noteFile)
        {
            var text = noteFile.version + "\n" + noteFile.content;
            Directory.CreateDirectory(notesFolder);
            File.WriteAllText(Path.Combine(notesFolder, noteFile.name), text);
            drive?.SaveFileAsync(noteFile.name, text);
        }

        public async Task<bool> logginToCloudService()
        {
            drive = await DriveClient.SignInAsync(CrossCurrentActivity.Current.Activity);
            return drive != null;
        }

        static NoteFileModel toNote(string name, string text)
        {
            var parts = text.Split(new[] { '\n' }, 2);
            return new NoteFileModel(name, parts.Length > 1 ? parts[1] : "", long.Parse(parts[0]));
        }
    }
}
