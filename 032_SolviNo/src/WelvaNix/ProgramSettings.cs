/*
 * Reads program-level settings for the running application and tracks which installation variant
 * of a related site manager program is on the machine. A registry key name comes from the first
 * quoted value in program.ini beside the executable, with the startup folder's name as fallback.
 * ISBRZInstallation probes four software registry keys and stores the chosen variant through
 * _BRZSTATUS, which persists it as a text file under the log configuration path.
 * getBRZConnectionString reads that file back to decide whether to return a connection string. A
 * shared instance is created lazily through _Instance.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using fennoNor;
using ralvelin;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace WelvaNix
{
    public class ProgramSettings
    {
        private BRZStatus brzStatus;
        /// <summary>
        /// The leading backslash lets the name be appended directly to Application.StartupPath to
        /// form a full path.
        /// </summary>
        public const string _iniFileName = "\\program.ini";
        private FileManager.EncryptionFileManagerINI configFile = new FileManager.EncryptionFileManagerINI();

        /// <summary>
        /// Set when the object is created; assigning s_ProgramSettingsIniFilePath afterwards
        /// changes which file readProgramsSettings opens.
        /// </summary>
        private string s_programSettingsIniFilePath = Application.StartupPath + _iniFileName;

        private string registryKeyName = string.Empty;

        /// <summary>
        /// Built on first access of _Instance; the public constructor still allows separate
        /// instances with their own path and key name.
        /// </summary>
        private static ProgramSettings instance;

        public ProgramSettings()
        {
            ;
        }
        /// <summary>
        /// Returns the in-memory field, which is separate from the file-backed _BRZSTATUS value.
        /// </summary>
        public BRZStatus BrzStatus
        {
            get { return brzStatus; }
        }
        public static ProgramSettings _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProgramSettings();
                }
                return instance;
            }
        }
        public string s_ProgramSettingsIniFilePath
        {
            get
            {
                return s_programSettingsIniFilePath;
            }
            set
            {
                s_programSettingsIniFilePath = value;
            }
        }
        public string _RegistryKeyName
        {
            get
            {
                // The fallback fills the field, so the file is normally read only on first access;
                // for a startup folder C:\Apps\Tool the fallback yields Tool.
                if (string.IsNullOrEmpty(registryKeyName))
                {
                    readProgramsSettings();

                    if (string.IsNullOrEmpty(registryKeyName))
                    {
                        registryKeyName = Path.GetFileName(Application.StartupPath);
                    }
                }
                return registryKeyName;
            }
        }
        public void readProgramsSettings()
        {
            // A missing file leaves registryKeyName unchanged.
            if (File.Exists(this.s_programSettingsIniFilePath))
            {
                StreamReader settingsSR = new StreamReader(this.s_programSettingsIniFilePath);
                string sReadLine = "";
                int iReadCounter = 0;
                // Only non-empty lines are counted, so blank lines before the first entry are
                // skipped. Each counted line is cut to the text between its first and last double
                // quote, or to empty without such a pair; Name="Tool A" gives Tool A.
                while ((sReadLine = settingsSR.ReadLine()) != null)
                {
                    if (sReadLine != "")
                    {
                        iReadCounter++;
                        sReadLine = sReadLine.IndexOf("\"") < sReadLine.LastIndexOf("\"") ? sReadLine.Substring(sReadLine.IndexOf("\"") + 1, sReadLine.LastIndexOf("\"") - sReadLine.IndexOf("\"") - 1) : "";
                    }
                    // Only the first non-empty line can set the key name; later lines raise the
                    // counter past one and are ignored, and a blank line right after it keeps the
                    // counter at one but is empty, so it changes nothing.
                    if (iReadCounter == 1)
                    {
                        if (!String.IsNullOrEmpty(sReadLine))
                        {
                            this.registryKeyName = sReadLine;
                        }
                    }
                }

                settingsSR.Dispose();
                settingsSR = null;
            }
        }
        public bool ISBRZInstallation()
        {
            talteVik.RegistryTool tool = new talteVik.RegistryTool();
            RegistryKey keyBRZSingle = tool.OpenSoftwareKeyForRead("baustellenmanager");
            RegistryKey keyBRZNewSingle = tool.OpenSoftwareKeyForRead("BRZM");
            RegistryKey keyBRZMulti = tool.OpenSoftwareKeyForRead(@"Datenbankverwaltung\baustellenmanager");
            RegistryKey keyBRZNewMulti = tool.OpenSoftwareKeyForRead(@"Datenbankverwaltung\BRZM");


            // Leaves with false when none of the four keys opens.
            if (keyBRZSingle == null)
                if (keyBRZNewSingle == null && keyBRZMulti == null && keyBRZNewMulti == null)
                    return false;

            // The assignments run in order and each later match overwrites earlier ones, so the
            // second pair of keys decides when present; with only keyBRZSingle and keyBRZNewMulti
            // open, SingleDB is written first and MultiDB last.
            if (keyBRZMulti != null)
                _BRZSTATUS = BRZStatus.BRZMultiDB;

            if (keyBRZSingle != null)
                _BRZSTATUS = BRZStatus.BRZSingleDB;

            if (keyBRZSingle != null && keyBRZMulti != null)
                _BRZSTATUS = BRZStatus.BRZSingleAndMultiDB;

            if (keyBRZNewMulti != null)
                _BRZSTATUS = BRZStatus.BRZMultiDB;

            if (keyBRZNewSingle != null)
                _BRZSTATUS = BRZStatus.BRZSingleDB;

            if (keyBRZNewSingle != null && keyBRZNewMulti != null)
                _BRZSTATUS = BRZStatus.BRZSingleAndMultiDB;

            // This reads back the file just written, so if the write failed silently the getter
            // yields None and the method returns false although a key exists.
            if (_BRZSTATUS != BRZStatus.None)
                return true;

            return false;
        }
        public BRZStatus _BRZSTATUS
        {
            get
            {
                // Any failure, such as a missing file, an empty file or text that is not an enum
                // member name, falls to the catch and yields None.
                try
                {
                    StreamReader sr = new StreamReader(Pfade._Instance._KonfigurationspfadLog + "\\BRZStatus.txt");
                    // Only the first line counts, trimmed before Enum.Parse, which expects a
                    // member name such as BRZSingleDB.
                    string sBRZStatus = sr.ReadLine().Trim();
                    sr.Close();
                    return (BRZStatus)Enum.Parse(typeof(BRZStatus), sBRZStatus);
                }
                catch
                {
                    return BRZStatus.None;
                }
            }
            set
            {
                try
                {
                    // The old file is removed before a new one is written; any error is swallowed,
                    // so the caller gets no sign of a failed write.
                    if (File.Exists(Pfade._Instance._KonfigurationspfadLog + "\\BRZStatus.txt"))
                        File.Delete(Pfade._Instance._KonfigurationspfadLog + "\\BRZStatus.txt");
                    StreamWriter sw = new StreamWriter(Pfade._Instance._KonfigurationspfadLog + "\\BRZStatus.txt");
                    sw.WriteLine(value.ToString());
                    sw.Flush();
                    sw.Close();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Returns an empty string for None, for SingleAndMulti and for the multi edition, whose
        /// server name only the main window of the site manager program knows; only the single
        /// edition yields a connection string.
        /// </summary>
        public string getBRZConnectionString()
        {
            string sConnectionsString = "";
            // Each call reads BRZStatus.txt again through the _BRZSTATUS getter.
            if (_BRZSTATUS == BRZStatus.BRZSingleDB)
            {
                sConnectionsString =
                @"SERVER=localhost;Integrated Security=SSPI;Database=baustellenmanager_data;Port=1521;Pooling=False;";
            }

            return sConnectionsString;
        }

    }



}
