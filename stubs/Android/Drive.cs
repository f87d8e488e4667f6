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
		readonly string folder = Path.Combine(AppContext.BaseDirectory, "cloud", "drive");

		DriveClient()
		{
			Directory.CreateDirectory(folder);
		}

		public static Task<DriveClient> SignInAsync(Context context)
		{
			return Task.FromResult(new DriveClient());
		}

		public Task<List<DriveFile>> GetFilesAsync()
		{
			return Task.FromResult(Directory.GetFiles(folder).Select(path => new DriveFile(Path.GetFileName(path), File.ReadAllText(path))).ToList());
		}

		public Task SaveFileAsync(string title, string contents)
		{
			File.WriteAllText(Path.Combine(folder, title), contents);
			return Task.CompletedTask;
		}
	}
}
