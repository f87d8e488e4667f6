/*
 * Looks up strings in the app's main resource set, always in the culture that the platform's
 * ILocalize service reported when this class was first used.
 */
using System.Resources;
using System.Reflection;
using System.Globalization;
using Xamarin.Forms;
using Acupuncture_Assistant.Interfaces;

namespace Acupuncture_Assistant {

    public static class Localize
    {
        /// <summary>
        /// Resolved once when the type initializes, so later device culture changes are not picked
        /// up here.
        /// </summary>
        private static readonly CultureInfo ci = Xamarin.Forms.DependencyService.Get<Acupuncture_Assistant.Interfaces.ILocalize> ().GetCurrentCultureInfo ();

        static Localize ()
        {
        }

        public static string GetString (string key, string comment) {

            var resourcemanager = new ResourceManager ("Acupuncture_Assistant.AppResources", typeof(Localize).GetTypeInfo().Assembly);
            var translation = resourcemanager.GetString (key, ci);
            return translation;
        }

        public static CultureInfo GetCI () {
            return ci;
        }
    }
}
