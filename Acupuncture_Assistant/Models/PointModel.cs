using System;
using System.ComponentModel;

namespace Acupuncture_Assistant.Models
{
	/// <summary>
	/// One acupuncture point, read from one row of the points table, whose columns are, in order:
	/// uid, name, meaning, nickname, extra_nickname, meridian, categories, energeticlevel,
	/// localization, actions, indications, targetarea, keywords, backimg, frontimg.
	/// </summary>
	public class PointModel : INotifyPropertyChanged
	{
		public string uid { get; set; }
		public string name { get; set; }
		public string meaning { get; set; }
		public string nickname { get; set; }
		public string extra_nickname { get; set; }
		public string meridian { get; set; }
		public string categories { get; set; }
		public string energeticlevel { get; set; }
		public string localization { get; set; }
		public string actions { get; set; }
		public string indications { get; set; }
		public string targetarea { get; set; }
		public string keywords { get; set; }
		public string backimg { get; set; }
		public string midimg { get; set; }
		public string frontimg { get; set; }

		string _notes;
		/// <summary>
		/// Notifies, so the notes editor shows the notes that a sync brings.
		/// </summary>
		public string notes
		{
			get { return _notes; }
			set
			{
				if (String.Equals(_notes, value, StringComparison.Ordinal))
					return;
				_notes = value;
				OnPropertyChanged(nameof(notes));
			}
		}

		public PointModel(string[] fields)
		{
			uid = fields[0];
			name = fields[1];
			meaning = fields[2];
			nickname = fields[3];
			extra_nickname = fields[4];
			meridian = fields[5];
			categories = fields[6];
			energeticlevel = fields[7];
			localization = fields[8];
			actions = fields[9];
			indications = fields[10];
			targetarea = fields[11];
			keywords = fields[12];
			backimg = fields[13];
			frontimg = fields[14];
		}

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
