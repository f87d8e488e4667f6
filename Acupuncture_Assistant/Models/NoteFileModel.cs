using System;

namespace Acupuncture_Assistant.Models
{
	/// <summary>
	/// A point's notes as kept in a file named by the point uid. The version is the time the notes
	/// were written, so that of two copies the newer wins.
	/// </summary>
	public class NoteFileModel
	{
		public string name { get; set; }
		public string content { get; set; }
		public long version { get; set; }

		public NoteFileModel(string name, string content) : this(name, content, DateTime.UtcNow.Ticks)
		{
		}

		public NoteFileModel(string name, string content, long version)
		{
			this.name = name;
			this.content = content;
			this.version = version;
		}
	}
}
