/*
 * Loads acupuncture points and meridians from pipe-separated CSV files embedded in the assembly,
 * choosing the file set by language, and keeps them as in-memory lists that callers read. Note
 * text on each point comes from note files, matched by file name to point uid. The constructor
 * registers message handlers, resolves the notes helper and builds the lists. generateDB then
 * calls syncNotes, which reads local note files and, once signed in to the cloud, merges local and
 * cloud files by version. The shared state is the two lists and the cloud sign-in flag, and a
 * language change rebuilds both lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Acupuncture_Assistant.Helpers;
using Acupuncture_Assistant.Interfaces;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.PageModels;
using Xamarin.Forms;

namespace Acupuncture_Assistant.Services
{
    public class DatabaseService : IDatabaseService
    {
        #region SETTINGS CONSTANTS

        /// <summary>
        /// The first two keys are settings read in syncNotes, and the last three are
        /// MessagingCenter message names.
        /// </summary>
        public const string SHOULD_SYNC_NOTES = "ShouldSyncNotes";
        public const string HAS_SHOWN_NOTES_POPUP = "HAS_SHOWN_NOTES_POPUP";
        public const string HAS_FINISHED_SYNCINC_NOTES = "HAS_FINISHED_SYNCINC_NOTES";
        public const string LANGUAGE_CHANGED_EVENT = "LANGUAGE_CHANGED_EVENT";
        public const string SYNC_ENABLED_DISABLED_EVENT = "SYNC_ENABLED_DISABLED_EVENT";

        #endregion

        /// <summary>
        /// Set to true only after a successful sign-in and never reset here, so syncNotes takes the
        /// cloud branch from then on.
        /// </summary>
        private bool isLoggedInToCloud = false;
        private Acr.Settings.ISettings _settings = null;
        private List<MeridianModel> _meridians { get; set; }
        private List<PointModel> _points { get; set; }
        private INotesHelper notesHelper;
        /// <summary>
        /// Keeps overlapping calls from reading local note files at the same time; a call made
        /// while a read is pending does nothing.
        /// </summary>
        private bool isUpdatingNotesFromFiles = false;

        public DatabaseService(Acr.Settings.ISettings settings)
        {
            this._settings = settings;
            // Only Android subscribes to the helper's finished-files message; other platforms get
            // notes through updateNotesFromFiles and syncNotes.
            if (Device.RuntimePlatform == Device.Android)
            {
                MessagingCenter.Subscribe<INotesHelper, List<NoteFileModel>>(this, HAS_FINISHED_SYNCINC_NOTES, (notesHelper, files) =>
                {
                    foreach (var file in files)
                    {
                        // Runs when the helper publishes finished note files on Android; a file
                        // whose name matches no point uid is skipped.
                        var point = _points.Find(o => o.uid.Equals(file.name));
                        if (point != null) point.notes = file.content;
                    }
                });
            }
            // A language change rebuilds both lists from scratch, in new lists.
            MessagingCenter.Subscribe<AboutPageModel, string>(this, LANGUAGE_CHANGED_EVENT, (aboutPageModel, langCode) =>
            {
                _meridians = new List<MeridianModel>();
                _points = new List<PointModel>();
                this.generateDB();
            });
            // Turning sync on in the About page signs in, which syncs the notes.
            MessagingCenter.Subscribe<AboutPageModel, bool>(this, SYNC_ENABLED_DISABLED_EVENT, (aboutPageModel, isEnabled) =>
            {
                if (isEnabled)
                    this.logginToCloudService();
            });
            // Resolved before generateDB runs, because generateDB ends in syncNotes, which uses
            // the helper.
            this.notesHelper = DependencyService.Get<INotesHelper>();
            _points = new List<PointModel>();
            _meridians = new List<MeridianModel>();
            // generateDB has no await inside, so the lists are filled before the constructor
            // returns; only the note loading it starts finishes later.
            this.generateDB();
        }

        /// <summary>
        /// Returns false if any step throws, such as a missing resource or a malformed row; rows
        /// added before the failure stay in the lists.
        /// </summary>
        async Task<bool> generateDB()
        {
            try
            {
                // A rebuild starts from empty lists, so no row is added twice.
                this._points.Clear();
                this._meridians.Clear();
                // A code with no matching branch below falls back to the English files.
                var lang = getLanguage();
                var assembly = typeof(App).GetTypeInfo().Assembly;

                string pointsFile = "";
                string meridiansFile = "";
                if (lang == "pt")
                {
                    pointsFile = "Acupuncture_Assistant.MyAssets.DBFiles.points-pt.csv";
                    meridiansFile = "Acupuncture_Assistant.MyAssets.DBFiles.meridians-pt.csv";
                }
                else if (lang == "de")
                {
                    pointsFile = "Acupuncture_Assistant.MyAssets.DBFiles.points-de.csv";
                    meridiansFile = "Acupuncture_Assistant.MyAssets.DBFiles.meridians-de.csv";
                }
                else if (lang == "es")
                {
                    pointsFile = "Acupuncture_Assistant.MyAssets.DBFiles.points-es.csv";
                    meridiansFile = "Acupuncture_Assistant.MyAssets.DBFiles.meridians-es.csv";
                }
                else if (lang == "fr")
                {
                    pointsFile = "Acupuncture_Assistant.MyAssets.DBFiles.points-fr.csv";
                    meridiansFile = "Acupuncture_Assistant.MyAssets.DBFiles.meridians-fr.csv";
                }
                else if (lang == "ru")
                {
                    pointsFile = "Acupuncture_Assistant.MyAssets.DBFiles.points-ru.csv";
                    meridiansFile = "Acupuncture_Assistant.MyAssets.DBFiles.meridians-ru.csv";
                }
                else if (lang == "it")
                {
                    pointsFile = "Acupuncture_Assistant.MyAssets.DBFiles.points-it.csv";
                    meridiansFile = "Acupuncture_Assistant.MyAssets.DBFiles.meridians-it.csv";
                }
                else
                {
                    pointsFile = "Acupuncture_Assistant.MyAssets.DBFiles.points-en.csv";
                    meridiansFile = "Acupuncture_Assistant.MyAssets.DBFiles.meridians-en.csv";
                }

                var pointsCsv = assembly.GetManifestResourceStream(pointsFile);
                StreamReader pointsReader = new StreamReader(pointsCsv);
                pointsReader.ReadLine(); //Read header of file
                while (!pointsReader.EndOfStream)
                {
                    var pointLine = pointsReader.ReadLine();
                    // Each row is split on '|' and handed to the model constructor, which takes
                    // the fields in the order they appear.
                    PointModel point = new PointModel(pointLine.Split('|'));
                    // The back and front image columns already hold a file name, so only the
                    // resource prefix is added. The middle image is built from the uid instead, so
                    // uid "LU1" gives "…midimg.lu1.png".
                    point.backimg = "Acupuncture_Assistant.MyAssets.DBFiles.backimg." + point.backimg;
                    point.midimg = "Acupuncture_Assistant.MyAssets.DBFiles.midimg." + point.uid.ToLower() + ".png";
                    point.frontimg = "Acupuncture_Assistant.MyAssets.DBFiles.frontimg." + point.frontimg;
                    // Notes start empty and are filled from note files by syncNotes.
                    point.notes = "";
                    this._points.Add(point);
                }
                pointsCsv.Dispose();
                pointsReader.Dispose();

                var meridiansCsv = assembly.GetManifestResourceStream(meridiansFile);
                var meridiansReader = new StreamReader(meridiansCsv);
                meridiansReader.ReadLine(); //Read header of file
                while (!meridiansReader.EndOfStream)
                {
                    var meridianLine = meridiansReader.ReadLine();
                    MeridianModel meridian = new MeridianModel(meridianLine.Split('|'));
                    this._meridians.Add(meridian);
                }
                meridiansCsv.Dispose();
                meridiansReader.Dispose();

                // Not awaited, so generateDB returns before note files are read or synced.
                this.syncNotes();
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        async void updateNotesFromFiles()
        {
            if (!isUpdatingNotesFromFiles)
            {
                // The flag is cleared right after the read, before the contents are applied, so it
                // only guards the read itself.
                isUpdatingNotesFromFiles = true;
                var files = await notesHelper.getLocalNotesFiles();
                isUpdatingNotesFromFiles = false;
                foreach (var file in files)
                {
                    // A file whose name equals no point uid is skipped.
                    var point = _points.Find(o => o.uid.Equals(file.name));
                    if (point != null) point.notes = file.content;
                }
            }

        }

        /// <summary>
        /// With no saved choice, the device culture is cut to its first two letters, so "pt-BR"
        /// becomes "pt". A saved code is returned as stored.
        /// </summary>
        private string getLanguage()
        {
            string lang = "";
            var settingsLang = _settings.Get<string>(LanguageDictionary.SELECTED_LANGUAGE_CODE, "default");
            if (settingsLang.Equals("default"))
            {
                lang = Localize.GetCI().ToString();
                if (lang.Length > 2)
                {
                    lang = lang.Remove(2);
                }
            }
            else
            {
                lang = settingsLang;
            }
            return lang;
        }

        public async Task<List<MeridianModel>> getMeridians()
        {
            bool hasGeneratedDb = true;
            // The lists are built lazily when empty. A failed build gives the caller an empty list
            // rather than a partial one.
            if (this._meridians == null || this._meridians.Count.Equals(0))
            {
                hasGeneratedDb = await this.generateDB();
            }
            return hasGeneratedDb ? _meridians : new List<MeridianModel>();
        }

        public async Task<List<PointModel>> getPoints(MeridianModel meridian)
        {
            bool hasGeneratedDb = true;
            if (this._points == null || this._points.Count.Equals(0))
            {
                hasGeneratedDb = await this.generateDB();
            }
            if (!hasGeneratedDb) return new List<PointModel>();
            var points = new List<PointModel>();
            // The result keeps the order of the meridian's uid list. A uid with no matching point
            // makes Find return null, which is added as is.
            foreach (var uid in meridian.points)
            {
                points.Add(this._points.Find(x => x.uid == uid));
            }
            return points;
        }

        public List<PointModel> getAllPoints()
        {
            // Returns the field itself, not a copy. After a language change the field points to a
            // new list, so a reference taken earlier keeps the old points.
            return this._points;
        }

        public void saveNote(NoteFileModel noteFile)
        {
            notesHelper.saveNote(noteFile);
        }

        public async Task<bool> logginToCloudService()
        {
            // The flag and the sync happen only on success. A failed sign-in just returns false.
            var isLoggedIn = await notesHelper.logginToCloudService();
            if (isLoggedIn)
            {
                isLoggedInToCloud = true;
                // Not awaited, so this returns before the merge has finished.
                syncNotes();
            }
            return isLoggedIn;
        }

        async void syncNotes()
        {
            updateNotesFromFiles();
            // On iOS only the local note files are read, and no cloud merge or sign-in happens
            // here.
            if (Device.RuntimePlatform != Device.iOS)
            {
                if (isLoggedInToCloud)
                {
                    // Download all Cloud files
                    var cloudFiles = await notesHelper.getCloudNotesFileList();
                    var localFiles = await notesHelper.getLocalNotesFiles();

                    List<NoteFileModel> filesUpdated = new List<NoteFileModel>();
                    // First pass, driven by the cloud list. The copy with the higher version is
                    // written through saveNote, so cloud 3 against local 2 writes the cloud copy.
                    // Equal versions write nothing. A cloud file with no local namesake is written
                    // as new. Only cloud copies that win are recorded for the point update.
                    foreach (var cloudFile in cloudFiles)
                    {
                        var fileExists = false;
                        foreach (var localFile in localFiles)
                        {
                            if (cloudFile.name.Equals(localFile.name))
                            {
                                fileExists = true;
                                if (cloudFile.version > localFile.version)
                                {
                                    this.saveNote(cloudFile);
                                    filesUpdated.Add(cloudFile);
                                }
                                else if (cloudFile.version < localFile.version)
                                {
                                    this.saveNote(localFile);
                                }
                            }
                        }
                        if (!fileExists)
                        {
                            this.saveNote(cloudFile);
                            filesUpdated.Add(cloudFile);
                        }
                    }
                    // Second pass, driven by the local list. Local copies that win or that have no
                    // cloud namesake are written and recorded. A losing local copy causes the
                    // cloud copy to be written again.
                    foreach (var localFile in localFiles)
                    {
                        var fileExists = false;
                        foreach (var cloudFile in cloudFiles)
                        {
                            if (localFile.name.Equals(cloudFile.name))
                            {
                                fileExists = true;
                                if (localFile.version > cloudFile.version)
                                {
                                    this.saveNote(localFile);
                                    filesUpdated.Add(localFile);
                                }
                                else if (localFile.version < cloudFile.version)
                                {
                                    this.saveNote(cloudFile);
                                }
                            }
                        }
                        if (!fileExists)
                        {
                            this.saveNote(localFile);
                            filesUpdated.Add(localFile);
                        }
                    }

                    // Applies the winning content to the matching point so the in-memory notes
                    // match what was saved. Names that match no uid are skipped.
                    foreach (var file in filesUpdated)
                    {
                        var point = _points.Find(o => o.uid.Equals(file.name));
                        if (point != null) point.notes = file.content;
                    }
                }
                else
                {
                    // Check if user wants to sync with cloudservice
                    if (_settings.Get(HAS_SHOWN_NOTES_POPUP, false) && _settings.Get(SHOULD_SYNC_NOTES, false))
                    {
                        this.logginToCloudService();
                    }
                }
            }
        }
    }
}
