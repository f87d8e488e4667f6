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
    public class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Acupuncture_Assistant.AppResources", typeof(AppResources).GetTypeInfo().Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AboutTheApp {
            get {
                return ResourceManager.GetString("AboutTheApp", resourceCulture);
            }
        }
        
        public static string Actions {
            get {
                return ResourceManager.GetString("Actions", resourceCulture);
            }
        }
        
        public static string AcupuncturePoints {
            get {
                return ResourceManager.GetString("AcupuncturePoints", resourceCulture);
            }
        }
        
        public static string AllRightsReserved {
            get {
                return ResourceManager.GetString("AllRightsReserved", resourceCulture);
            }
        }
        
        public static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        public static string AppVersion {
            get {
                return ResourceManager.GetString("AppVersion", resourceCulture);
            }
        }
        
        public static string AuthenticationFailed {
            get {
                return ResourceManager.GetString("AuthenticationFailed", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string Categories {
            get {
                return ResourceManager.GetString("Categories", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string Finished {
            get {
                return ResourceManager.GetString("Finished", resourceCulture);
            }
        }
        
        public static string greetings {
            get {
                return ResourceManager.GetString("greetings", resourceCulture);
            }
        }
        
        public static string Indications {
            get {
                return ResourceManager.GetString("Indications", resourceCulture);
            }
        }
        
        public static string Localization {
            get {
                return ResourceManager.GetString("Localization", resourceCulture);
            }
        }
        
        public static string Meridians {
            get {
                return ResourceManager.GetString("Meridians", resourceCulture);
            }
        }
        
        public static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        public static string NewTimer {
            get {
                return ResourceManager.GetString("NewTimer", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NotesPlaceHolder {
            get {
                return ResourceManager.GetString("NotesPlaceHolder", resourceCulture);
            }
        }
        
        public static string NotificationsAreDisabled {
            get {
                return ResourceManager.GetString("NotificationsAreDisabled", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string Patient {
            get {
                return ResourceManager.GetString("Patient", resourceCulture);
            }
        }
        
        public static string popupGDriveInfoDescription {
            get {
                return ResourceManager.GetString("popupGDriveInfoDescription", resourceCulture);
            }
        }
        
        public static string popupiCloudInfoDescription {
            get {
                return ResourceManager.GetString("popupiCloudInfoDescription", resourceCulture);
            }
        }
        
        public static string popupOneDriveInfoDescription {
            get {
                return ResourceManager.GetString("popupOneDriveInfoDescription", resourceCulture);
            }
        }
        
        public static string popupShouldUseCloutSyncTitle {
            get {
                return ResourceManager.GetString("popupShouldUseCloutSyncTitle", resourceCulture);
            }
        }
        
        public static string popupShouldUseICloudDescription {
            get {
                return ResourceManager.GetString("popupShouldUseICloudDescription", resourceCulture);
            }
        }
        
        public static string popupShouldUseICloudTitle {
            get {
                return ResourceManager.GetString("popupShouldUseICloudTitle", resourceCulture);
            }
        }
        
        public static string popupShouldUseOneDriveDescription {
            get {
                return ResourceManager.GetString("popupShouldUseOneDriveDescription", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string searchPlaceHolder {
            get {
                return ResourceManager.GetString("searchPlaceHolder", resourceCulture);
            }
        }
        
        public static string SearchResult {
            get {
                return ResourceManager.GetString("SearchResult", resourceCulture);
            }
        }
        
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        public static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        public static string SupportEmail {
            get {
                return ResourceManager.GetString("SupportEmail", resourceCulture);
            }
        }
        
        public static string TargetArea {
            get {
                return ResourceManager.GetString("TargetArea", resourceCulture);
            }
        }
        
        public static string Timer {
            get {
                return ResourceManager.GetString("Timer", resourceCulture);
            }
        }
        
        public static string Timers {
            get {
                return ResourceManager.GetString("Timers", resourceCulture);
            }
        }
        
        public static string UnitaryChannel {
            get {
                return ResourceManager.GetString("UnitaryChannel", resourceCulture);
            }
        }
        
        public static string Wait {
            get {
                return ResourceManager.GetString("Wait", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string Website {
            get {
                return ResourceManager.GetString("Website", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string WelcomePopupText {
            get {
                return ResourceManager.GetString("WelcomePopupText", resourceCulture);
            }
        }
        
        public static string WelcomePopupTitle {
            get {
                return ResourceManager.GetString("WelcomePopupTitle", resourceCulture);
            }
        }
        
        public static string Keywords {
            get {
                return ResourceManager.GetString("Keywords", resourceCulture);
            }
        }
        
        public static string WindowsVersionPopupText {
            get {
                return ResourceManager.GetString("WindowsVersionPopupText", resourceCulture);
            }
        }
        
        public static string NoResults {
            get {
                return ResourceManager.GetString("NoResults", resourceCulture);
            }
        }
        
        public static string popupShouldUseGDriveDescription {
            get {
                return ResourceManager.GetString("popupShouldUseGDriveDescription", resourceCulture);
            }
        }
        
        public static string SyncFinished {
            get {
                return ResourceManager.GetString("SyncFinished", resourceCulture);
            }
        }
        
        public static string SyncStarted {
            get {
                return ResourceManager.GetString("SyncStarted", resourceCulture);
            }
        }
        
        public static string GooglePlayStore {
            get {
                return ResourceManager.GetString("GooglePlayStore", resourceCulture);
            }
        }
        
        public static string NeedLicencingMessage {
            get {
                return ResourceManager.GetString("NeedLicencingMessage", resourceCulture);
            }
        }
        
        public static string NotAllowedMessage {
            get {
                return ResourceManager.GetString("NotAllowedMessage", resourceCulture);
            }
        }
        
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        public static string LangEnglish {
            get {
                return ResourceManager.GetString("LangEnglish", resourceCulture);
            }
        }
        
        public static string LangFrench {
            get {
                return ResourceManager.GetString("LangFrench", resourceCulture);
            }
        }
        
        public static string LangGerman {
            get {
                return ResourceManager.GetString("LangGerman", resourceCulture);
            }
        }
        
        public static string LangItalian {
            get {
                return ResourceManager.GetString("LangItalian", resourceCulture);
            }
        }
        
        public static string LangPortuguese {
            get {
                return ResourceManager.GetString("LangPortuguese", resourceCulture);
            }
        }
        
        public static string LangRussian {
            get {
                return ResourceManager.GetString("LangRussian", resourceCulture);
            }
        }
        
        public static string LangSpanish {
            get {
                return ResourceManager.GetString("LangSpanish", resourceCulture);
            }
        }
        
        public static string LangDefault {
            get {
                return ResourceManager.GetString("LangDefault", resourceCulture);
            }
        }
        
        public static string CloudSync {
            get {
                return ResourceManager.GetString("CloudSync", resourceCulture);
            }
        }
    }
}
