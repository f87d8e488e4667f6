namespace Acupuncture_Assistant
{
    using System;
    using System.Reflection;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResources_de {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources_de() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Acupuncture_Assistant.AppResources.de", typeof(AppResources_de).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AboutTheApp {
            get {
                return ResourceManager.GetString("AboutTheApp", resourceCulture);
            }
        }
        
        internal static string Actions {
            get {
                return ResourceManager.GetString("Actions", resourceCulture);
            }
        }
        
        internal static string AcupuncturePoints {
            get {
                return ResourceManager.GetString("AcupuncturePoints", resourceCulture);
            }
        }
        
        internal static string AllRightsReserved {
            get {
                return ResourceManager.GetString("AllRightsReserved", resourceCulture);
            }
        }
        
        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        internal static string AppVersion {
            get {
                return ResourceManager.GetString("AppVersion", resourceCulture);
            }
        }
        
        internal static string AuthenticationFailed {
            get {
                return ResourceManager.GetString("AuthenticationFailed", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string Categories {
            get {
                return ResourceManager.GetString("Categories", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string Finished {
            get {
                return ResourceManager.GetString("Finished", resourceCulture);
            }
        }
        
        internal static string greetings {
            get {
                return ResourceManager.GetString("greetings", resourceCulture);
            }
        }
        
        internal static string Indications {
            get {
                return ResourceManager.GetString("Indications", resourceCulture);
            }
        }
        
        internal static string Localization {
            get {
                return ResourceManager.GetString("Localization", resourceCulture);
            }
        }
        
        internal static string Meridians {
            get {
                return ResourceManager.GetString("Meridians", resourceCulture);
            }
        }
        
        internal static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        internal static string NewTimer {
            get {
                return ResourceManager.GetString("NewTimer", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string NotesPlaceHolder {
            get {
                return ResourceManager.GetString("NotesPlaceHolder", resourceCulture);
            }
        }
        
        internal static string NotificationsAreDisabled {
            get {
                return ResourceManager.GetString("NotificationsAreDisabled", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string Patient {
            get {
                return ResourceManager.GetString("Patient", resourceCulture);
            }
        }
        
        internal static string popupGDriveInfoDescription {
            get {
                return ResourceManager.GetString("popupGDriveInfoDescription", resourceCulture);
            }
        }
        
        internal static string popupiCloudInfoDescription {
            get {
                return ResourceManager.GetString("popupiCloudInfoDescription", resourceCulture);
            }
        }
        
        internal static string popupOneDriveInfoDescription {
            get {
                return ResourceManager.GetString("popupOneDriveInfoDescription", resourceCulture);
            }
        }
        
        internal static string popupShouldUseCloutSyncTitle {
            get {
                return ResourceManager.GetString("popupShouldUseCloutSyncTitle", resourceCulture);
            }
        }
        
        internal static string popupShouldUseICloudDescription {
            get {
                return ResourceManager.GetString("popupShouldUseICloudDescription", resourceCulture);
            }
        }
        
        internal static string popupShouldUseICloudTitle {
            get {
                return ResourceManager.GetString("popupShouldUseICloudTitle", resourceCulture);
            }
        }
        
        internal static string popupShouldUseOneDriveDescription {
            get {
                return ResourceManager.GetString("popupShouldUseOneDriveDescription", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string searchPlaceHolder {
            get {
                return ResourceManager.GetString("searchPlaceHolder", resourceCulture);
            }
        }
        
        internal static string SearchResult {
            get {
                return ResourceManager.GetString("SearchResult", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        internal static string SupportEmail {
            get {
                return ResourceManager.GetString("SupportEmail", resourceCulture);
            }
        }
        
        internal static string TargetArea {
            get {
                return ResourceManager.GetString("TargetArea", resourceCulture);
            }
        }
        
        internal static string Timer {
            get {
                return ResourceManager.GetString("Timer", resourceCulture);
            }
        }
        
        internal static string Timers {
            get {
                return ResourceManager.GetString("Timers", resourceCulture);
            }
        }
        
        internal static string UnitaryChannel {
            get {
                return ResourceManager.GetString("UnitaryChannel", resourceCulture);
            }
        }
        
        internal static string Wait {
            get {
                return ResourceManager.GetString("Wait", resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        internal static string Website {
            get {
                return ResourceManager.GetString("Website", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        internal static string WelcomePopupText {
            get {
                return ResourceManager.GetString("WelcomePopupText", resourceCulture);
            }
        }
        
        internal static string WelcomePopupTitle {
            get {
                return ResourceManager.GetString("WelcomePopupTitle", resourceCulture);
            }
        }
        
        internal static string Keywords {
            get {
                return ResourceManager.GetString("Keywords", resourceCulture);
            }
        }
        
        internal static string WindowsVersionPopupText {
            get {
                return ResourceManager.GetString("WindowsVersionPopupText", resourceCulture);
            }
        }
        
        internal static string NoResults {
            get {
                return ResourceManager.GetString("NoResults", resourceCulture);
            }
        }
        
        internal static string popupShouldUseGDriveDescription {
            get {
                return ResourceManager.GetString("popupShouldUseGDriveDescription", resourceCulture);
            }
        }
        
        internal static string SyncFinished {
            get {
                return ResourceManager.GetString("SyncFinished", resourceCulture);
            }
        }
        
        internal static string SyncStarted {
            get {
                return ResourceManager.GetString("SyncStarted", resourceCulture);
            }
        }
        
        internal static string GooglePlayStore {
            get {
                return ResourceManager.GetString("GooglePlayStore", resourceCulture);
            }
        }
        
        internal static string NeedLicencingMessage {
            get {
                return ResourceManager.GetString("NeedLicencingMessage", resourceCulture);
            }
        }
        
        internal static string NotAllowedMessage {
            get {
                return ResourceManager.GetString("NotAllowedMessage", resourceCulture);
            }
        }
        
        internal static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        internal static string LangEnglish {
            get {
                return ResourceManager.GetString("LangEnglish", resourceCulture);
            }
        }
        
        internal static string LangFrench {
            get {
                return ResourceManager.GetString("LangFrench", resourceCulture);
            }
        }
        
        internal static string LangGerman {
            get {
                return ResourceManager.GetString("LangGerman", resourceCulture);
            }
        }
        
        internal static string LangItalian {
            get {
                return ResourceManager.GetString("LangItalian", resourceCulture);
            }
        }
        
        internal static string LangPortuguese {
            get {
                return ResourceManager.GetString("LangPortuguese", resourceCulture);
            }
        }
        
        internal static string LangRussian {
            get {
                return ResourceManager.GetString("LangRussian", resourceCulture);
            }
        }
        
        internal static string LangSpanish {
            get {
                return ResourceManager.GetString("LangSpanish", resourceCulture);
            }
        }
        
        internal static string LangDefault {
            get {
                return ResourceManager.GetString("LangDefault", resourceCulture);
            }
        }
        
        internal static string CloudSync {
            get {
                return ResourceManager.GetString("CloudSync", resourceCulture);
            }
        }
    }
}
