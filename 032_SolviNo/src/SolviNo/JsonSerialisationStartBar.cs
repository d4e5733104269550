/*
 * Stores two settings objects as JSON text files. Per-user project settings go under the user
 * configuration folder, and global backup settings go under a misc configuration folder. Both
 * paths are fixed once, when the class is first used. Each read first checks for its file; if it
 * is missing, defaults are built, written out and returned, so a file exists after the first read.
 * Each write overwrites the whole file.
 */
using Newtonsoft.Json;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace solvino
{
    public static class JsonSerialisationStartBar
    {
        /// <summary>
        /// Static initialisers run once, so a path change in `Pfade` after first use is not seen
        /// here.
        /// </summary>
        private static readonly string _projectSettingsFilePath = Path.Combine(WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad, "_projectSettings_.txt");
        private static readonly string _globalProjectSettingsFilePath = Path.Combine(WelvaNix.Pfade._Instance._KonfigurationspfadMisc, "_globalProjectSettings_.txt");

        #region SerializeProjectSettings
        /// <summary>
        /// Overwrites the whole file each time; File.CreateText truncates an existing file or
        /// creates a new one. The user's folder is made first, as on a first start nothing has made it.
        /// </summary>
        public static void SerializeProjectSettings(projectSettings settings)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_projectSettingsFilePath));
            using (StreamWriter file = File.CreateText(_projectSettingsFilePath))
            {
                JsonSerializer serializer = new JsonSerializer();
                serializer.Serialize(file, settings);
            }
        }
        #endregion
        #region DeserializeProjectSettings
        public static projectSettings DeserializeProjectSettings()
        {
            // A missing file is created with defaults rather than reported. Later saves then
            // overwrite that file.
            if (!File.Exists(_projectSettingsFilePath))
            {
                projectSettings ps = new projectSettings();
                SerializeProjectSettings(ps);
                return ps;
            }
            using (StreamReader sr = new StreamReader(_projectSettingsFilePath))
            {
                string json = sr.ReadToEnd();
                projectSettings settings = new projectSettings();
                // Json.NET builds the object through its constructor, so a field that is absent
                // from the file keeps its initialiser value. For example, an old file without
                // `_hardwareAcceleration` still gives true.
                return JsonConvert.DeserializeObject<projectSettings>(json);
            }
        }
        #endregion
        #region SerializeGlobalProjectSettings
        public static void SerializeGlobalProjectSettings(GlobalProjectSettings settings)
        {
            // Unlike the project settings, no folder is created first; writing relies on the misc
            // configuration folder already existing.
            using (StreamWriter file = File.CreateText(_globalProjectSettingsFilePath))
            {
                JsonSerializer serializer = new JsonSerializer();
                serializer.Serialize(file, settings);
            }
        }
        #endregion
        #region DeserializeGlobalProjectSettings
        public static GlobalProjectSettings DeserializeGlobalProjectSettings()
        {
            if (!File.Exists(_globalProjectSettingsFilePath))
            {
                GlobalProjectSettings ps = new GlobalProjectSettings();
                SerializeGlobalProjectSettings(ps);
                return ps;
            }
            using (StreamReader sr = new StreamReader(_globalProjectSettingsFilePath))
            {
                string json = sr.ReadToEnd();
                GlobalProjectSettings settings = new GlobalProjectSettings();
                return JsonConvert.DeserializeObject<GlobalProjectSettings>(json);
            }
        }
        #endregion

        #region classGlobalProjectSettings
        /// <summary>
        /// With `[DataContract]`, Json.NET writes and reads only the members marked `[DataMember]`.
        /// </summary>
        [DataContract]
        public class GlobalProjectSettings
        {
            [DataMember]  public bool _backupCheck;
            [DataMember]  public bool _backupCheckDirSize;
            /// <summary>
            /// The initialisers are the defaults used for a new file and for fields missing from an
            /// existing file.
            /// </summary>
            [DataMember]  public bool _backupCheckFileCount = true;
            [DataMember]  public int _backupCheckFileCountValue = 5;
            [DataMember]  public int _backupCheckDirSizeValue = 50;

            public GlobalProjectSettings() {

            }

            /// <summary>
            /// Copies all five values unchanged; the caller then saves them with
            /// `SerializeGlobalProjectSettings`.
            /// </summary>
            public void SetSettings(bool backupCheck, bool backupCheckFileCount, bool backupCheckDirSize, int backupCheckFileCountValue, int backupCheckDirSizeValue)
            {
                _backupCheck = backupCheck;
                _backupCheckFileCount = backupCheckFileCount;
                _backupCheckDirSize = backupCheckDirSize;
                _backupCheckFileCountValue = backupCheckFileCountValue;
                _backupCheckDirSizeValue = backupCheckDirSizeValue;
            }
        }
        #endregion
        #region ClassProjektSettings
        [DataContract]
        public class projectSettings
        {
            [DataMember]  public bool _fileWatcher;
            [DataMember]  public bool _zipProjectFolders;
            [DataMember]  public bool _NetworkAsNormalDrive = true;
            [DataMember]  public bool _firstStart = true;
            [DataMember]  public bool _startCoordAssistant = true;
            [DataMember]  public bool _hardwareAcceleration = true;

            public projectSettings()
            {

            }

            /// <summary>
            /// `_NetworkAsNormalDrive` is set to true and `_zipProjectFolders` to false whatever
            /// the caller wants. `_hardwareAcceleration` is true when its argument is left out, and
            /// `_firstStart` is left as it is.
            /// </summary>
            public void SetSettings(bool fileWatcher, bool startCoordAssistant, bool hardwareAcceleration = true)
            {
                _fileWatcher = fileWatcher;
                _NetworkAsNormalDrive = true;
                _zipProjectFolders = false;
                _startCoordAssistant = startCoordAssistant;
                _hardwareAcceleration = hardwareAcceleration;
            }
        }
        #endregion
    }
}
