/*
 * Manages stamp configurations: it lists the stamp files in the configuration folder, loads one of
 * them, and moves variable field data between a DataTable and the stamp field module. It is a
 * lazily created singleton. Its folder is read from WelvaNix.Pfade when the instance is created
 * and can be replaced through _ConfigPath. solsaBex.InterfaceModuleStempelfeld._Instance does the
 * actual loading and saving.
 */
using System.Collections.Generic;
using System.IO;
using System.Data;

namespace teldeLin
{
    public class Fachkonzept
    {
        private DataTable varDT;
        /// <summary>
        /// Read once, when the singleton is constructed; a later change in the path source is not
        /// picked up unless _ConfigPath is set.
        /// </summary>
        private string configPath = WelvaNix.Pfade._Instance._KonfigurationspfadStempel;
        #region singleton pattern
        private static Fachkonzept instance = null;
        private Fachkonzept() { }
        #endregion
        #region Fields & Properties
        public static string FileExtension = ".imsd";

        public static Fachkonzept _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Fachkonzept();
                }
                return instance;
            }
        }

        public string _ConfigPath
        {
            get
            {
                return this.configPath;
            }
            set
            {
                this.configPath = value;
            }
        }

        public DataTable _VarDT
        {
            get
            {
                return this.varDT;
            }
            set
            {
                this.varDT = value;
            }
        }
        #endregion

        #region Public Functions
        public List<string> _ConfigStempelNameList
        {
            get
            {
                // The folder is rescanned on every read, so the list reflects files added or
                // removed since the last access.
                return LoadStempelNameList(this._ConfigPath);
            }
        }

        private List<string> LoadStempelNameList(string sDir)
        {
            List<string> stempelList = new List<string>();
            if (Directory.Exists(sDir))
            {
                DirectoryInfo d = new DirectoryInfo(sDir);
                foreach (FileInfo file in d.GetFiles())
                {
                    // The extension must equal ".imsd" exactly. The returned names include the
                    // extension, so LoadStempelFromFile can append them directly to the folder
                    // path. A missing folder gives an empty list.
                    if (file.Extension == FileExtension)
                    {
                        stempelList.Add(file.Name);
                    }
                }
            }
            return stempelList;
        }

        public void LoadStempelFromFile(string stempelName)
        {
            // An empty name, or a file that does not exist, loads nothing and reports nothing to
            // the caller.
            if (stempelName != "")
            {
                string currentFile = this.configPath + "\\" + stempelName;
                if (File.Exists(currentFile))
                {
                    solsaBex.InterfaceModuleStempelfeld._Instance.IF_ProjectDataLoad(currentFile);
                }
            }
        }

        public void LoadVarData()
        {
            // The stamp field module creates the table only once; later calls reuse it.
            if (this.varDT == null)
            {
                this.varDT = solsaBex.InterfaceModuleStempelfeld._Instance.IF_CreateDatafieldTable();
            }

            // Rows are removed but the columns stay, so the table is refilled in the same shape.
            this.varDT.Rows.Clear();

            solsaBex.InterfaceModuleStempelfeld._Instance.IF_LoadVariableDataToTable(this.varDT);
        }
        public void SaveVarData()
        {
            // Writes back whatever table _VarDT holds; LoadVarData or the _VarDT setter must have
            // supplied one first.
            solsaBex.InterfaceModuleStempelfeld._Instance.IF_SaveVariableDataFromTable(this.varDT);
        }
        #endregion
    }
}
