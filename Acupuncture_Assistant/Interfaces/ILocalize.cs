using System.Globalization;

namespace Acupuncture_Assistant.Interfaces
{
	/// <summary>
	/// The device's language, given by each platform.
	/// </summary>
	public interface ILocalize
	{
		CultureInfo GetCurrentCultureInfo();

		void SetLocale(CultureInfo ci);
	}
}
