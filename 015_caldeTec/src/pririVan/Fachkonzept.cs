/*
 * Keeps the project's point code allocations behind a singleton that is created on first use and
 * forwards storage to GARVOTOR_CodeZuordnungen._Instance. An import first reduces a survey
 * container to one code per PointCode and adds any codes the project lacks. It then merges LV
 * positions and Guid targets into the project allocations that have the same PointCode. Saving
 * writes either a per-project file below the project path or a named file in the config folder.
 * Loading prefers the project file and otherwise falls back to template files in the config
 * folder, asking the user to choose when several exist.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using caldero;
using fennoNor.garvotor_customComparer;
using zendeRa;
using bridaVo;
using zendaZa;
using solsaBex;
using sytaTec;
using torvaRel;

namespace pririVan
{
    public partial class Fachkonzept
    {
        // Singleton
        private static Fachkonzept instance;


        // Aktuelle Selektierte Zuordnung
        GARVOTOR_PointcodeLVPosAllocation actAllocation;

        // Allgemeine Einstellungen
        internal string configPath = WelvaNix.Pfade._Instance._KonfigurationspfadMisc;


        /***************************************************/


        // Constructor
        protected Fachkonzept()
        {
            // Starts with an empty allocation, so _ActAllocation is not null before anything has
            // been selected.
            actAllocation = new GARVOTOR_PointcodeLVPosAllocation();  
        }

        /// <summary>
        /// Subfolder under the current project's path; projectPathGet inserts it between the
        /// project path and the file name.
        /// </summary>
        public static string AllocationDirectory = @"05_Positionscodes";  


 
        /// <summary>
        /// The steps run in a fixed order: deduplicate by PointCode, add the missing codes, then
        /// snapshot the project allocations keyed by PointCode and merge into each match.
        /// ToDictionary throws if two project allocations share a PointCode.
        /// </summary>
        public virtual void AddContainerData(ISurveyContainer container)
        {
            // Behandelt doppelte PointCodes
            Dictionary<string, ISurveyCode> importCodes = GetImportCodes(container);

            // Als ersten neue Codes importieren, die im Projekt noch nicht auftauchen
            AddNewCodes(importCodes);

            // Jetzt die Codes im Projekt um die Layer und LV Positionen ergänzen, die auch in den Importeigenschaften enthalten sind
            Dictionary<string, GARVOTOR_PointcodeLVPosAllocation> projectAllocations = GARVOTOR_CodeZuordnungen._Instance.AllocationListInternal.ToDictionary(x => x.Code.PointCode);

            // Only import codes that are surveyCode instances get merged. An import code with no
            // project allocation of the same PointCode is skipped.
            foreach (var surveyCode in importCodes.Values.OfType<surveyCode>())
            {
                if (projectAllocations.TryGetValue(surveyCode.PointCode, out GARVOTOR_PointcodeLVPosAllocation allocation))
                {
                    // Neue Odnungszahlen zu der Auswahl hinzufügen
                    allocation.AddAdditionalPositions(surveyCode._LvPosList.Where(lv => !string.IsNullOrEmpty(lv.ValueOZ)));

                    // One Guid set spans layers, macros and explicit allocations, so each Guid is
                    // passed on once. The first source wins its type: a Guid seen as a layer stays
                    // Layer even if _Allocation lists it again as Bauteilmakros.
                    List<(Guid TargetGuid, AllocationType TargetAllocationType)> idsToAdd = new List<(Guid TargetGuid, AllocationType TargetAllocationType)>();
                    // HashSet.Add returns false for a Guid that is already present, which is how
                    // later sources lose their duplicates.
                    HashSet<Guid> idsHasBeenAdded = new HashSet<Guid>();

                    foreach (garvotor_interface_oberbauten3D_oberbau layer in surveyCode._Layers)
                    {
                        // An empty layer ID carries no target, so it is not passed on.
                        if (layer.ID == Guid.Empty)
                            continue;

                        if (idsHasBeenAdded.Add(layer.ID))
                        {
                            idsToAdd.Add((layer.ID, AllocationType.Layerdefinition));
                        }
                    }

                    foreach (garvotorProfileMacro profileMacro in surveyCode._ProfileMacros)
                    {
                        // A macro contributes the InternalReferenceID of its ID, not the macro
                        // object itself.
                        Guid profileMacroGuid = profileMacro.GetID().InternalReferenceID;

                        if (profileMacroGuid == Guid.Empty)
                            continue;

                        if (idsHasBeenAdded.Add(profileMacroGuid))
                        {
                            idsToAdd.Add((profileMacroGuid, AllocationType.Bauteilmakros));
                        }
                    }

                    // The tuple element named Guid hides the type name, but Guid.Empty still
                    // resolves to the static field because the local's type is Guid.
                    foreach ((Guid Guid, AllocationType TargetAllocationType) in surveyCode._Allocation)
                    {
                        if (Guid == Guid.Empty)
                            continue;

                        if (idsHasBeenAdded.Add(Guid))
                        {
                            idsToAdd.Add((Guid, TargetAllocationType));
                        }
                    }

                    // The list keeps source order: layers first, then macros, then explicit
                    // allocations. Each Guid appears at most once.
                    allocation.AddAdditionalIds(idsToAdd);
                }
            }
        }

        /// <summary>
        /// The first code wins for each PointCode. For example, if index 0 and index 3 both have
        /// PointCode "A", only index 0 is kept. A container with no codes gives an empty
        /// dictionary.
        /// </summary>
        protected static Dictionary<string, ISurveyCode> GetImportCodes(ISurveyContainer container)
        {
            Dictionary<string, ISurveyCode> importCodes = new Dictionary<string, ISurveyCode>();

            for (int i = 0; i < container.IF_CodeQuantity; i++)
            {
                ISurveyCode importCode = container.IF_GetCodeAtIndex(i);

                // Checking the key before assigning keeps the earlier code, because the indexer
                // alone would overwrite it.
                if (!importCodes.ContainsKey(importCode.PointCode))
                {
                    importCodes[importCode.PointCode] = importCode;
                }
            }

            return importCodes;
        }

        /// <summary>
        /// Builds a fresh GARVOTOR_Code for each import code, carrying only its PointCode. Any
        /// other data of the import code is not copied here.
        /// </summary>
        protected static void AddNewCodes(Dictionary<string, ISurveyCode> importCodes)
        {
            // Hinzufügen der Codes zum Modul
            List<GARVOTOR_Code> newCodes = importCodes.Values
                                        .Select(v => new GARVOTOR_Code { PointCode = v.PointCode })
                                        .ToList();

            IEnumerable<GARVOTOR_Code> existingCodes = _Instance.GetPointCodes();
            // Keeps the new codes whose PointCode matches no existing code, compared with
            // String.Equals. For example, importing A and B into a project that holds A adds only
            // B.
            List<GARVOTOR_Code> codesToAdd  = newCodes.Except(existingCodes,
                                                         new SelectorEqualityComparer<GARVOTOR_Code, string>(
                                                             sE => sE.PointCode,
                                                             (a, b) => String.Equals(a, b),
                                                             iV => iV.GetHashCode())).ToList();

            _Instance.AddRangePointCode(codesToAdd);
        }


        // PointCodes
        public IEnumerable<GARVOTOR_Code> GetPointCodes() => GARVOTOR_CodeZuordnungen._Instance.Get_AllocationList.Select(x => x.Code);
        public void AddRangePointCode(IList<GARVOTOR_Code> newPointCodes, bool validation = false)
        {
            if(validation)
            {
                throw new NotImplementedException("Funktion nicht mehr vorhanden bzw. validation = false");
            }

            bool addResult = GARVOTOR_CodeZuordnungen._Instance.AddRangePointCode(newPointCodes);
        }

        public void AddPointCode(GARVOTOR_Code newPointcode) => GARVOTOR_CodeZuordnungen._Instance.AddPointCode(newPointcode);
        public void DeletePunktCode(GARVOTOR_PointcodeLVPosAllocation tempCodezuordnung) => GARVOTOR_CodeZuordnungen._Instance.AllocationListInternal.Remove(tempCodezuordnung);

        // im Gegensatz zu "actAllocation" kann der jeweilige Aufrufer "Codezuordnung" auch beliebig setzen
        public bool DeleteLvPos(CommonDataPosition tempLVPos, GARVOTOR_PointcodeLVPosAllocation tempCodezuordnung)
                  => tempCodezuordnung?.DeletePosition(tempLVPos) ?? false;

        // im Gegensatz zu "actAllocation" kann der jeweilige Aufrufer "Codezuordnung" auch beliebig setzen
        public bool DeleteAllocationByGuid(Guid id, GARVOTOR_PointcodeLVPosAllocation tempCodezuordnung) 
                  => tempCodezuordnung?.DeleteGuidEntry(id) ?? false;

        // im Gegensatz zu "actAllocation" kann der jeweilige Aufrufer "Codezuordnung" auch beliebig setzen
        public bool DeleteAllocation(PositionAllocationGuidLink link, GARVOTOR_PointcodeLVPosAllocation tempCodezuordnung) 
                  => tempCodezuordnung?.DeleteGuidLink(link) ?? false ;

        // Speichern
        public void PerformSaveProject()
        {
            // The path has the form ProjectPath, then 05_Positionscodes, then the project file
            // name without extension followed by FileExtension.
            string path = projectPathGet();

            // Sicher stellen, dass User Ordner existiert
            DirectoryInfo directory = Directory.CreateDirectory(Path.GetDirectoryName(path));

            // Directory.CreateDirectory does nothing if the folder already exists, so the save
            // runs safely on both the first and later calls.
            bool saveResult = GARVOTOR_CodeZuordnungen._Instance.SaveData(path);
        }

        public void PerformSaveGlobal(string name)
        {
            // The plain name is tried first. If that file exists, the numbered names _1 to _999
            // are tried and the first free one is used. If all of them exist, SaveData receives
            // the _999 path.
            string path = configPath + @"\\" + name + FileExtension;

            // Falls die Datei bereits vorhanden ist, wird der Dateiname durchnummeriert
            if (File.Exists(path))
            {
                for (int i = 1; i < 1000; i++)
                {
                    path = configPath + @"\\" + name + @"_" + i.ToString() + @"." + FileExtension;

                    if (!File.Exists(path))
                    {
                        break;
                    }
                }
            }

            bool saveResult = GARVOTOR_CodeZuordnungen._Instance.SaveData(path);
        }

        public void LoadData(bool startPhase = false)
        {
            try
            {
                // The project file takes precedence. With startPhase true and no project file,
                // nothing is loaded and no template prompt appears.
                if (File.Exists(projectPathGet()))  // Als Projektbezug kann keine davon abweichende Position hergestellt werden
                {
                    GARVOTOR_CodeZuordnungen._Instance.LoadData(projectPathGet());
                }
                else if (!startPhase)   // Beim ersten Aufruf soll keine Frage erscheinen
                {
                    string[] files = Directory.GetFiles(configPath, "*" + FileExtension);

                    // Exactly one template is loaded without asking and is not copied to the
                    // project location. Zero templates load nothing.
                    if (files.Count() == 1)
                    {
                        GARVOTOR_CodeZuordnungen._Instance.LoadData(files[0]);
                    }
                    else if (files.Count() >= 1)
                    {
                        // This branch is reached only with two or more templates, because a single
                        // template was handled above.
                        string selectedFilepath = string.Empty;
                       
                        // ShowVorlageWahl returns the user's choice through selectedFilepath. An
                        // empty path is treated as no choice, and nothing is loaded.
                        if (ShowVorlageWahl(files, out selectedFilepath))
                        {
                            if (selectedFilepath != string.Empty)
                            {
                                bool loadresult = GARVOTOR_CodeZuordnungen._Instance.LoadData(selectedFilepath);
                                // Copies the chosen template to the project file, so the next
                                // LoadData finds it there and does not prompt again.
                                PerformSaveProject();    // Speichert in die Projektstelle
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private string projectPathGet()
        {
            // The current master project is read on every call, so the path follows whichever
            // project is current at the time.
            return Path.Combine(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath,
                        AllocationDirectory,
                  caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension + FileExtension);
        }

        // Singleton Instance;
        public static Fachkonzept _Instance
        {
            // Created on first read. The constructor is protected and the setter is public, so a
            // derived instance can be installed in its place.
            get
            {
                if (instance == null)
                {
                    instance = new Fachkonzept();
                }
                return instance;
            }
            set { instance = value; }
        }

        // Properties
        public static string FileExtension => @"S3DPCA";
        /// <summary>
        /// The currently selected allocation, which callers may replace freely.
        /// </summary>
        public GARVOTOR_PointcodeLVPosAllocation _ActAllocation { get => actAllocation; set => actAllocation = value; }
        public string ConfigPath => configPath;
    }
}
