// Stand-in for Google Play services' sign-in and Google Drive (they can't be had here): own code
// written from this project's calls. Signing in always succeeds, and the user's Drive is the
// folder cloud/drive beside the program, one file per title.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;

namespace Android.Gms.Drive
{
	public class DriveFile
	{
		public DriveFile(string title, string contents)
		{
			Title = title;
			Contents = contents;
		}

		public string Title { get; }
		public string Contents { get; }
	}

	public class DriveClient
	{
		/// <summary>
		/// The Drive is always there, even when its folder was removed since the sign-in.
		/// </summary>
		static string Folder
		{
			get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "cloud", "drive")).FullName; }
		}

		public static Task<DriveClient> SignInAsync(Context context)
		{
			return Task.FromResult(new DriveClient());
		}

		public Task<List<DriveFile>> GetFilesAsync()
		{
			return Task.FromResult(Directory.GetFiles(Folder).Select(path => new DriveFile(Path.GetFileName(path), File.ReadAllText(path))).ToList());
		}

		public Task SaveFileAsync(string title, string contents)
		{
			File.WriteAllText(Path.Combine(Folder, title), contents);
			return Task.CompletedTask;
		}
	}
}
