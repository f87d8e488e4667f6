using System;

namespace Acupuncture_Assistant.Models
{
	/// <summary>
	/// One of the indications of the points; two symptoms of the same name are equal.
	/// </summary>
	public class Symptom
	{
		public string name { get; set; }

		public Symptom(string name)
		{
			this.name = name;
		}

		public override bool Equals(object obj)
		{
			var other = obj as Symptom;
			return other != null && String.Equals(name, other.name, StringComparison.Ordinal);
		}

		public override int GetHashCode()
		{
			return name == null ? 0 : name.GetHashCode();
		}
	}
}
