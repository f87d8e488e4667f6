using System.Globalization;
using System.Threading;
using Acupuncture_Assistant.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(Acupuncture_Assistant.Droid.Helpers.Localize))]
namespace Acupuncture_Assistant.Droid.Helpers
{
    public class Localize : ILocalize
    {
        /// <summary>
        /// The device locale as a .NET culture: Java writes pt_BR where .NET writes pt-BR. A
        /// locale that .NET doesn't know falls back to its language alone, then to English.
        /// </summary>
        public CultureInfo GetCurrentCultureInfo()
        {
            var name = Java.Util.Locale.Default.ToString().Replace("_", "-");
            try
            {
                return new CultureInfo(name);
            }
            catch (CultureNotFoundException)
            {
                try
                {
                    return new CultureInfo(name.Split('-')[0]);
                }
                catch (CultureNotFoundException)
                {
                    return new CultureInfo("en");
                }
            }
        }

        public void SetLocale(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
