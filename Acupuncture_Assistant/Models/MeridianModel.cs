using System.Collections.Generic;

namespace Acupuncture_Assistant.Models
{
	/// <summary>
	/// One meridian, read from one row of the meridians table: name, element, time, then the uids
	/// of its points in order, separated by commas.
	/// </summary>
	public class MeridianModel
	{
		public string name { get; set; }
		public string element { get; set; }
		public string time { get; set; }
		public List<string> points { get; set; }

		public MeridianModel(string[] fields)
		{
			name = fields[0];
			element = fields[1];
			time = fields[2];
			points = new List<string>(fields[3].Split(','));
		}
	}
}
