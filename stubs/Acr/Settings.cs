// Stand-in for the Acr.Settings package (not served here): own code written from this project's
// calls. The real package keeps the values in the phone's preferences; this one keeps them in
// data/settings.json beside the program, so a later start reads them back.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Acr.Settings
{
	public interface ISettings
	{
		T Get<T>(string key, T defaultValue = default(T));

		void Set<T>(string key, T value);
	}

	public static class Settings
	{
		public static ISettings Current { get; } = new JsonFileSettings(Path.Combine(AppContext.BaseDirectory, "data", "settings.json"));
	}

	class JsonFileSettings : ISettings
	{
		readonly string path;

		public JsonFileSettings(string path)
		{
			this.path = path;
		}

		public T Get<T>(string key, T defaultValue = default(T))
		{
			lock (this)
			{
				JToken value;
				return Read().TryGetValue(key, out value) ? value.ToObject<T>() : defaultValue;
			}
		}

		public void Set<T>(string key, T value)
		{
			lock (this)
			{
				var values = Read();
				values[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, values.ToString());
			}
		}

		JObject Read()
		{
			return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
		}
	}
}
