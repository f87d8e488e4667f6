// Stand-in for Mono.Android's Java types (Android can't be had here): only the members this
// project calls.
using System;
using System.Globalization;

namespace Android.Runtime
{
	/// <summary>
	/// What each bound Java object is.
	/// </summary>
	public interface IJavaObject : IDisposable
	{
	}
}

namespace Java.Lang
{
	public class Object : Android.Runtime.IJavaObject
	{
		/// <summary>
		/// Releases the Java peer; a stand-in object has none.
		/// </summary>
		public void Dispose()
		{
		}
	}

	public class Exception : System.Exception
	{
	}

	public static class JavaSystem
	{
		public static long CurrentTimeMillis()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		static Locale defaultLocale;
		readonly string name;

		public Locale(string language, string country = "", string variant = "")
		{
			name = (language + "_" + country + "_" + variant).TrimEnd('_');
		}

		/// <summary>
		/// The device language: the process culture, until the user sets another.
		/// </summary>
		public static Locale Default
		{
			get { return defaultLocale ?? new Locale(CultureInfo.CurrentCulture.Name.Replace('-', '_')); }
			set { defaultLocale = value; }
		}

		/// <summary>
		/// As Java writes a locale: language, country and variant joined by underscores.
		/// </summary>
		public override string ToString()
		{
			return name;
		}
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string path)
		{
			AbsolutePath = System.IO.Path.GetFullPath(path);
		}

		public string AbsolutePath { get; }
	}
}
