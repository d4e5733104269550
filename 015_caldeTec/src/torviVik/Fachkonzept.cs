/*
 * Keeps the editor's current selection, from folder down to a single position, in one shared
 * instance. The create and delete methods change the GARVOTOR_Oberbauten data and usually end in
 * setCurrentObjects, which picks the property-grid object and calls refreshAll. Loading reads a
 * folder tree of .L3D files into Data and reads a second copy into LastData. Saving compares Data
 * with LastData, writes or deletes the affected files and then rereads LastData. Template import
 * merges name and Guid clashes and then checks links. Dialog and view hooks are virtual methods
 * with empty or default bodies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using zendaZa;
using talneRa;
using solsaBex;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using solvino;
using solvino.zalroRia;
using lorlaZa;
using sytaTec;
using gardeZo;
using veltaNia;
using caldero;
using zalroRia;
using fenreNo;
using selneVo;
using callator;
using ObreDex;
using MelreRen;
using caltaBex;

namespace torviVik
{
    /// <summary>
    /// Most members that would show a dialog or touch a view are virtual and do nothing here, or
    /// return a neutral default. The data handling below calls them at fixed points, so a derived
    /// class can add the user interface without changing the order of the data steps.
    /// </summary>
    public class Fachkonzept
    {
        // Statische Felder
        private static Fachkonzept instance;

        // Private Felder
        private OberbauDirectory actOrdner;
        /// <summary>
        /// Together with actOrdner, these fields form the selection path from folder to position.
        /// setCurrentObjects assigns them together, and the create and delete methods read them to
        /// decide where to add or remove. Each method needs the levels above its own to be set, or
        /// it throws a NullReferenceException.
        /// </summary>
        private GARVOTOR_Oberbau actOberbau;
        private GARVOTOR_Schicht actSchicht;
        private GARVOTOR_PositionListGroup actPositionListGroup;
        private GARVOTOR_PositionList actPositionList;
        private GARVOTOR_Position actPosition;

        /// <summary>
        /// Used in three roles: as the folder name under the project path, as the first segment of
        /// every virtual path such as "3DMakros\A\B", and as the name given to an imported
        /// template's root. getDirectoryInFolderStructure resolves a path only when that first
        /// segment equals the root's Name.
        /// </summary>
        public const string LOCAL_DIRECTORY_NAME = "3DMakros";
        /// <summary>
        /// Compared with FileInfo.Extension through string.Equals, which is ordinal and
        /// case-sensitive, so a file ending in ".l3d" is not loaded as an Oberbau.
        /// </summary>
        public const string FILE_EXTENSION = ".L3D";
        public const string STRUCTURE_EXTENSION = ".OLS";
        /// <summary>
        /// backupData and deleteData skip the subfolder of this name directly under _LocalPath, so
        /// existing backups survive a recursive move or delete of the local tree.
        /// </summary>
        public const string BACKUP_DIRECTORY_NAME = "bau_obml3D_Backup";

        /// <summary>
        /// Read once, when the instance is created. LoadDefaultOberbauten reads .L3D files from
        /// here, and LoadData moves them into a Backup subfolder of this path.
        /// </summary>
        private string configPath = WelvaNix.Pfade._Instance._KonfigurationspfadSchichtenmakros;
        /// <summary>
        /// An empty string means "use the project default". See _LocalPath.
        /// </summary>
        private string localPath = "";

        /// <summary>
        /// Passed to ShowLocalUserDefinedFormulaDialog to say whether a formula is being added,
        /// deleted or edited.
        /// </summary>
        public enum EditMode
        {
            add,
            delete,
            edit
        }

        public Fachkonzept()
        {
        }

        /// <summary>
        /// The instance is created lazily. Assigning null makes the next read create a fresh base
        /// instance with an empty selection.
        /// </summary>
        public static Fachkonzept _Instance
        {
            get
            {
                // This check has no lock, so two threads reading at once can each create an
                // instance.
                if (instance == null)
                {
                    instance = new Fachkonzept();
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Setting this or the other selection properties below bypasses setCurrentObjects: no
        /// property grid update and no refreshAll happen, and the lower selection levels keep their
        /// old values.
        /// </summary>
        public OberbauDirectory _ActOrdner
        {
            get
            {
                return actOrdner;
            }
            set
            {
                actOrdner = value;
            }
        }

        public GARVOTOR_Oberbau _CurrentOberbau
        {
            get
            {
                return actOberbau;
            }
            set
            {
                actOberbau = value;
            }
        }

        public GARVOTOR_Schicht _ActSchicht
        {
            get
            {
                return actSchicht;
            }
            set
            {
                actSchicht = value;
            }
        }

        public GARVOTOR_PositionListGroup _ActPositionListGroup
        {
            get
            {
                return actPositionListGroup;
            }
            set
            {
                actPositionListGroup = value;
            }
        }

        public GARVOTOR_PositionList _ActPositionList
        {
            get
            {
                return actPositionList;
            }
            set
            {
                actPositionList = value;
            }
        }

        public GARVOTOR_Position _ActPosition
        {
            get
            {
                return actPosition;
            }
            set
            {
                actPosition = value;
            }
        }

        public string _ConfigPath
        {
            get
            {
                return configPath;
            }
            set
            {
                configPath = value;
            }
        }

        /// <summary>
        /// The default is computed on every read from the current master project, so it follows a
        /// project switch. A project at &lt;project&gt; gives &lt;project&gt;\3DMakros.
        /// SaveChangesRecursively relies on the last segment being LOCAL_DIRECTORY_NAME.
        /// </summary>
        public string _LocalPath
        {
            get
            {
                if (localPath == "")
                {
                    return Path.Combine(projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, LOCAL_DIRECTORY_NAME);
                }
                else
                {
                    return localPath;
                }
            }
            // Assigning an empty string switches back to the project-based default.
            set
            {
                localPath = value;
            }
        }

        /// <summary>
        /// Called at the end of every setCurrentObjects. The base version does nothing.
        /// </summary>
        public virtual void refreshAll()
        {

        }

        /// <summary>
        /// Receives the single object that setCurrentObjects chose for the selection depth: a
        /// folder, an Oberbau, a Schicht, a position list or an internal position.
        /// </summary>
        public virtual void setPropertyGrid(object actObject)
        {

        }

        /// <summary>
        /// CreateSchicht calls this with the new Schicht after the selection has been set and
        /// refreshAll has run.
        /// </summary>
        public virtual void ExpandNode(object expandObject)
        {

        }

        /// <summary>
        /// ImportVorlage calls this after selecting the root folder of the imported data.
        /// </summary>
        public virtual void ExpandDirectoryNodes()
        {

        }

        public virtual void removeControlFromDockPanel()
        {
        }

        public virtual void ShowObjektdaten()
        {
        }

        public virtual void ShowOrdnerAnlegen()
        {
        }

        public virtual void ShowDeckenmakroAnlegen()
        {
        }

        public virtual void ShowSchichtHinzufuegen()
        {
        }

        public virtual void ShowSchichtPositionAendern()
        {
        }

        public virtual void ShowEingabeSpezGewicht(PositionStufe position)
        {
        }

        /// <summary>
        /// The base returns an empty string, meaning no name was entered.
        /// </summary>
        public virtual string ShowEingabeVorlageName()
        {
            return "";
        }

        /// <summary>
        /// ImportVorlage treats an empty string as a cancelled dialog, so with this base body an
        /// import does nothing.
        /// </summary>
        public virtual string ShowImportDialog()
        {
            return "";
        }

        /// <summary>
        /// ExportVorlage treats an empty string as a cancelled dialog, so with this base body an
        /// export does nothing.
        /// </summary>
        public virtual string ShowExportDialog()
        {
            return "";
        }

        /// <summary>
        /// Collects every value of HB_ObjectType through Enum.GetValues and forwards the full list
        /// to the overload below, so the parameterless call offers all object types.
        /// </summary>
        public virtual void ShowLVZuordnung()
        {
            List<HB_ObjectType> typeList = new List<HB_ObjectType>();

            foreach (HB_ObjectType type in Enum.GetValues(typeof(HB_ObjectType)))
            {
                typeList.Add(type);
            }
            ShowLVZuordnung(typeList);
        }

        /// <summary>
        /// Receives the object types to offer. The base version does nothing.
        /// </summary>
        public virtual void ShowLVZuordnung(List<HB_ObjectType> typeList)
        {

        }

        /// <summary>
        /// Receives, from CheckAndRestorePositions, links pairing a position list with a position
        /// whose internal position no longer resolves.
        /// </summary>
        public virtual void ShowLVVerification(List<GARVOTOR_PositionListLink> positionDeleteList)
        {

        }

        /// <summary>
        /// Used by CheckPositionType for m2 positions. The base answers Oberflaeche and true
        /// without asking, and an override can return false to reject the assignment.
        /// </summary>
        public virtual bool ShowFlaechenpositionszuordnung(string oz, Sparte sparte, IWin32Window owner, out GARVOTOR_PositionList.Typ positionTyp)
        {
            positionTyp = GARVOTOR_PositionList.Typ.Oberflaeche;
            return true;
        }

        /// <summary>
        /// Used by CheckPositionType for t positions. The base answers Volumen and true without
        /// asking.
        /// </summary>
        public virtual bool ShowTonnenpositionszuordnung(PositionStufe position, IWin32Window owner, out GARVOTOR_PositionList.Typ positionTyp)
        {
            positionTyp = GARVOTOR_PositionList.Typ.Volumen;
            return true;
        }

        /// <summary>
        /// Called by the template import and export with a fixed message text. The base version
        /// does nothing.
        /// </summary>
        public virtual void ShowError(string messg)
        {

        }

        public virtual void ShowUserDefinedFormulaDialog(selneVo.PropertyDataManager propertyManager, callator.UserDefinedFormulaContainer userDefinedFormulaContainer)
        {

        }

        public virtual void ShowLocalUserDefinedFormulaDialog(selneVo.PropertyDataManager propertyManager, callator.UserDefinedFormulaContainer userDefinedFormulaContainer, EditMode mode, string formula = null, string positionOZ = null)
        {

        }

        /// <summary>
        /// The base has no selection to report and returns null.
        /// </summary>
        public virtual object GetSelectedObject()
        {
            return null;
        }

        /// <summary>
        /// Strips the leading run of ASCII letters from each name and parses the rest as an int.
        /// The result is one more than the largest number found, or "1" when none parses. Example:
        /// "ABC12", "ABC7" and "X" give 12, 7 and a failed parse of "", so the result is "13".
        /// </summary>
        public string GetNextNameNumber(IEnumerable<GARVOTOR_Oberbau> oberbauList)
        {
            int number = 0;

            foreach (GARVOTOR_Oberbau value in oberbauList)
            {
                int tmpNumber;
                // A name such as "A1b" leaves "1b", which does not parse and is ignored. A name of
                // digits only, such as "5", has no letters to strip and counts as 5.
                if (int.TryParse(Regex.Replace(value.Name, @"^[a-zA-Z]+", string.Empty), out tmpNumber))
                {
                    // Zahl gefunden --> Vergleich
                    number = Math.Max(tmpNumber, number);
                }
            }
            // Starting at 0 means negative numbers never lower the result below "1".
            number++;

            return number.ToString();
        }

        /// <summary>
        /// Maps each extra construction type to its HB_ObjectType with GetObjectType and then
        /// filters with the overload below.
        /// </summary>
        public IEnumerable<GARVOTOR_Oberbau> GetOberbautenByType(IEnumerable<GARVOTOR_Oberbau> oberbauList, List<GARVOTOR_Oberbau.ExtraRohbauTypDef> extraTypeList)
        {
            List<HB_ObjectType> typeList = new List<HB_ObjectType>();
            foreach (GARVOTOR_Oberbau.ExtraRohbauTypDef def in extraTypeList)
            {
                typeList.Add(GARVOTOR_Oberbau.GetObjectType(def));
            }

            return GetOberbautenByType(oberbauList, typeList);
        }

        /// <summary>
        /// The Where query is deferred: typeList is read only when the result is enumerated, so
        /// later changes to the list affect it. Null Oberbauten are skipped, and an empty typeList
        /// yields nothing.
        /// </summary>
        public IEnumerable<GARVOTOR_Oberbau> GetOberbautenByType(IEnumerable<GARVOTOR_Oberbau> oberbauList, List<HB_ObjectType> typeList)
        {
            // InternalType is the field matched, so an Oberbau counts only if its own type is in
            // the list.
            return oberbauList.Where(o =>
            o != null && typeList.Any(t => t == o.InternalType));
        }

        /// <summary>
        /// Clears the drawing before anything else, so with no Oberbau selected an empty view is
        /// redrawn and zoomed. Otherwise every layer is handed to a fresh VolumeLayerTool in list
        /// order, a sample station is computed for the Oberbau's Breite and drawn with the text
        /// size 0.001.
        /// </summary>
        public void drawAll(graphicDataSourceModule GI)
        {
            GI.GL.Clear();
            if (actOberbau != null)
            {
                int selectedLayerIdx = -1;
                if (actSchicht != null)
                {
                    // IndexOf gives -1 when actSchicht is not in this Oberbau's list, so the
                    // drawing then highlights no layer, just as when no layer is selected.
                    selectedLayerIdx = actOberbau.SchichtenList.IndexOf(actSchicht);
                }

                // Schichten ans Tool übergeben
                VolumeLayerTool layerTool = new VolumeLayerTool();
                foreach (GARVOTOR_Schicht schicht in actOberbau.SchichtenList)
                {
                    // PerformPropertyDefinition runs on each layer before it is added, so the tool
                    // gets layers with their properties already evaluated. CalculateSampleStation
                    // must follow the whole loop because it needs every layer.
                    bool performed = schicht.PerformPropertyDefinition();
                    VolumeLayerTool.VolumeLayerToolData.LayerSource.Layer layTool = layerTool.AddLayer(schicht);
                }

                // Sample Station berechnen
                layerTool.CalculateSampleStation(actOberbau.Breite);

                // Sample Station zeichnen. Auf die gewünschte Schriftgröße achten!
                layerTool.DrawSampleStation(GI.GL, 0.001, selectedLayerIdx);
            }
            // These calls run whether or not an Oberbau was drawn.
            GI.RedrawNew();
            GI.ZoomOut();
        }

        /// <summary>
        /// True only for positions in m2. The next three checks likewise accept m3 or t, m, and
        /// Stck.
        /// </summary>
        public bool CheckSurfacePosition(PositionStufe position)
        {
            if (position.Einheit._GARVOTOR_Einheit != Einheiten.Einheit.m2)
            {
                return false;
            }
            return true;
        }

        public bool CheckVolumePosition(PositionStufe position)
        {
            if (position.Einheit._GARVOTOR_Einheit != Einheiten.Einheit.m3 && position.Einheit._GARVOTOR_Einheit != Einheiten.Einheit.t)
            {
                return false;
            }
            return true;
        }

        public bool CheckLengthPosition(PositionStufe position)
        {
            if (position.Einheit._GARVOTOR_Einheit != Einheiten.Einheit.m)
            {
                return false;
            }
            return true;
        }

        public bool CheckPiecePosition(PositionStufe position)
        {
            if (position.Einheit._GARVOTOR_Einheit != Einheiten.Einheit.Stck)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// An external layer is classified by its own construction and type. Any other layer is
        /// classified by the Oberbau it belongs to.
        /// </summary>
        public bool CheckPositionType(GARVOTOR_Schicht schicht, PositionStufe position, IWin32Window owner, out GARVOTOR_PositionList.Typ positionTyp)
        {
            GARVOTOR_ExternalSchicht externalLayer = schicht as GARVOTOR_ExternalSchicht;

            if (externalLayer != null)
            {
                return CheckPositionType(externalLayer, position, owner, out positionTyp);
            }
            // GetParentOberbau must find the owning Oberbau, because the overload reads its Sparte
            // and InternalType.
            return CheckPositionType(schicht.GetParentOberbau(), position, owner, out positionTyp);
        }

        /// <summary>
        /// Maps the position's unit to a list type. m3 is Volumen with no dialog. t and m2 ask the
        /// dialog hooks. m and Stck give Laenge or Stueck only for Rinne_HB or Rohr_HB Oberbauten,
        /// otherwise Formel. Any other unit is Formel. The result is false only when a dialog hook
        /// returns false.
        /// </summary>
        public bool CheckPositionType(GARVOTOR_Oberbau oberbau, PositionStufe position, IWin32Window owner, out GARVOTOR_PositionList.Typ positionTyp)
        {
            if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.m3)
            {
                positionTyp = GARVOTOR_PositionList.Typ.Volumen;
            }
            else if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.t)
            {
                // The hook decides the type and the result. The base gives Volumen and true.
                return ShowTonnenpositionszuordnung(position, owner, out positionTyp);
            }
            else if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.m2)
            {
                // The position's OZ and the Oberbau's Sparte go to the dialog. The base gives
                // Oberflaeche and true.
                return ShowFlaechenpositionszuordnung(position.ValueOZ, oberbau.Sparte, owner, out positionTyp);
            }
            else if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.m)
            {
                // Example: a position in m on a Rohr_HB Oberbau lands in the Laenge list, while
                // the same position on any other type becomes a formula position.
                if (oberbau.InternalType == HB_ObjectType.Rinne_HB || oberbau.InternalType == HB_ObjectType.Rohr_HB)
                {
                    positionTyp = GARVOTOR_PositionList.Typ.Laenge;
                }
                else
                {
                    positionTyp = GARVOTOR_PositionList.Typ.Formel;
                }
            }
            else if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.Stck)
            {
                if (oberbau.InternalType == HB_ObjectType.Rinne_HB || oberbau.InternalType == HB_ObjectType.Rohr_HB)
                {
                    positionTyp = GARVOTOR_PositionList.Typ.Stueck;
                }
                else
                {
                    positionTyp = GARVOTOR_PositionList.Typ.Formel;
                }
            }
            else
            {
                // Any unit not handled above, for example one that is neither area, volume,
                // weight, length nor piece, becomes Formel.
                positionTyp = GARVOTOR_PositionList.Typ.Formel;
            }

            // Only the dialog branches can return false, and they return above.
            return true;
        }

        /// <summary>
        /// The checks run in order and the first one that matches returns. A layer whose
        /// _Construction is Variabel skips the m3, t and fixed m2 branches, so, for example, an m3
        /// position on a variable layer falls through to Formel.
        /// </summary>
        public bool CheckPositionType(GARVOTOR_ExternalSchicht externalSchicht, PositionStufe position, IWin32Window owner, out GARVOTOR_PositionList.Typ positionTyp)
        {
            // m3 on a non-variable layer is Volumen without a dialog.
            if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.m3)
            {
                if (externalSchicht._Construction != SchichtConstruction.Variabel)
                {
                    positionTyp = GARVOTOR_PositionList.Typ.Volumen;
                    return true;
                }
            }

            // t on a non-variable layer asks the tonnage hook. On a variable layer it continues
            // and ends as Formel.
            if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.t)
            {
                if (externalSchicht._Construction != SchichtConstruction.Variabel)
                {
                    return ShowTonnenpositionszuordnung(position, owner, out positionTyp);
                }
            }

            // The Sparte is Strasse only for layers whose internal type is Oberflaeche. Any other
            // layer sends Keine to the area dialog.
            if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.m2
                && externalSchicht._Construction != SchichtConstruction.Variabel)
            {
                Sparte sparte = Sparte.Keine;
                if (externalSchicht._InternalTyp == SchichtTyp.Oberflaeche)
                {
                    sparte = Sparte.Strasse;
                }
                return ShowFlaechenpositionszuordnung(position.ValueOZ, sparte, owner, out positionTyp);
            }

            // m2 on a variable layer is Oberflaeche directly, with no dialog.
            if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.m2)
            {
                if (externalSchicht._Construction == SchichtConstruction.Variabel)
                {
                    positionTyp = GARVOTOR_PositionList.Typ.Oberflaeche;;
                    return true;
                }
            }

            // m gives Laenge only when the external layer's own object type is Rinne_HB or
            // Rohr_HB. Otherwise it reaches Formel below.
            if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.m)
            {
                if (externalSchicht._ObjectType == HB_ObjectType.Rinne_HB
                    || externalSchicht._ObjectType == HB_ObjectType.Rohr_HB)
                {
                    positionTyp = GARVOTOR_PositionList.Typ.Laenge;
                    return true;
                }
            }

            // Stck gives Stueck for Rinne_HB or Rohr_HB and also for any variable layer. Example:
            // a Stck position on a variable layer of another object type is still Stueck.
            if (position.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.Stck)
            {
                if (externalSchicht._ObjectType == HB_ObjectType.Rinne_HB
                    || externalSchicht._ObjectType == HB_ObjectType.Rohr_HB
                    || externalSchicht._Construction == SchichtConstruction.Variabel)
                {
                    positionTyp = GARVOTOR_PositionList.Typ.Stueck;
                    return true;
                }
            }
            // The fallback for every unit and layer combination not matched above.
            positionTyp = GARVOTOR_PositionList.Typ.Formel;
            return true;
        }

        /// <summary>
        /// Does nothing when the Leistungsverzeichnis has no positions at all. Otherwise it
        /// collects the positions that no longer resolve, over the whole folder tree. It calls
        /// ShowLVVerification only when at least one was found.
        /// </summary>
        public void CheckAndRestorePositions(OberbauDirectory ordner)
        {
            if (Leistungsverzeichnis.Instance.GetAllPositions().Count > 0)
            {
                List<GARVOTOR_PositionListLink> positionDeleteList = new List<GARVOTOR_PositionListLink>();
                if (!CheckAndRestorePositions(ordner, positionDeleteList))
                {
                    // The inner call returns false exactly when it added entries, so this count
                    // check repeats that condition.
                    if (positionDeleteList.Count > 0)
                    {
                        ShowLVVerification(positionDeleteList);
                    }
                }
            }
        }

        /// <summary>
        /// Subfolders are searched first, then the Oberbauten of this folder. The result is false
        /// if any level added an entry, and all broken positions of the tree are gathered into the
        /// same list.
        /// </summary>
        private bool CheckAndRestorePositions(OberbauDirectory ordner, List<GARVOTOR_PositionListLink> positionDeleteList)
        {
            bool returnValue = true;
            // erst Unterordner
            foreach (OberbauDirectory unterOrdner in ordner.SubDirectories)
            {
                if (!CheckAndRestorePositions(unterOrdner, positionDeleteList))
                {
                    returnValue = false;
                }
            }

            // dan Oberbauten
            foreach (GARVOTOR_Guid oberbauGuid in ordner.OberbauIdList._InternalList)
            {
                // Guids with no registered Oberbau are passed over silently.
                GARVOTOR_Oberbau oberbau = GARVOTOR_Oberbauten._Instance.getOberbauByGuid(oberbauGuid._InternalGuid);
                if (oberbau != null)
                {
                    // Schichten
                    foreach (GARVOTOR_Schicht schicht in oberbau.SchichtenList)
                    {
                        // Volumenpositionsliste
                        foreach (GARVOTOR_Position position in schicht._PositionListGroup._PositionList_Volumen._InternalPositionList)
                        {
                            // A null from GetInternalPosition means the stored position has no
                            // counterpart in the current Leistungsverzeichnis. It is recorded with
                            // the list that holds it, and the same test repeats for the Volumen,
                            // Oberflaeche, Unterseite, Laenge and Stueck lists.
                            if (position.GetInternalPosition() == null)
                            {
                                positionDeleteList.Add(new GARVOTOR_PositionListLink(schicht._PositionListGroup._PositionList_Volumen, position));
                                returnValue = false;
                            }
                        }
                        // Flächenpositionsliste Oberfläche
                        foreach (GARVOTOR_Position position in schicht._PositionListGroup._PositionList_Oberflaeche._InternalPositionList)
                        {
                            if (position.GetInternalPosition() == null)
                            {
                                positionDeleteList.Add(new GARVOTOR_PositionListLink(schicht._PositionListGroup._PositionList_Oberflaeche, position));
                                returnValue = false;
                            }
                        }
                        // Flächenpositionsliste Unterseite
                        foreach (GARVOTOR_Position position in schicht._PositionListGroup._PositionList_Unterseite._InternalPositionList)
                        {
                            if (position.GetInternalPosition() == null)
                            {
                                positionDeleteList.Add(new GARVOTOR_PositionListLink(schicht._PositionListGroup._PositionList_Unterseite, position));
                                returnValue = false;
                            }
                        }
                        // Längenpositionsliste
                        foreach (GARVOTOR_Position position in schicht._PositionListGroup._PositionList_Laenge._InternalPositionList)
                        {
                            if (position.GetInternalPosition() == null)
                            {
                                positionDeleteList.Add(new GARVOTOR_PositionListLink(schicht._PositionListGroup._PositionList_Laenge, position));
                                returnValue = false;
                            }
                        }
                        // Stückpositionsliste
                        foreach (GARVOTOR_Position position in schicht._PositionListGroup._PositionList_Stueck._InternalPositionList)
                        {
                            if (position.GetInternalPosition() == null)
                            {
                                positionDeleteList.Add(new GARVOTOR_PositionListLink(schicht._PositionListGroup._PositionList_Stueck, position));
                                returnValue = false;
                            }
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns false only in one case: links are broken and, after the optional update, there
        /// are still no component types. Broken links are removed on every path where they remain.
        /// ImportVorlage checks material links only after a false result.
        /// </summary>
        public bool CheckAndRestoreBauteiltypLinks(OberbauDirectory ordner)
        {
            // Only the Oberbauten listed directly in the given folder are checked, not those in
            // its subfolders.
            if (!InternalCheckAndRestoreBauteiltypLinks(ordner))
            {
                // With component types present, the broken links are treated as outdated. The user
                // is warned, the links are dropped and true is returned.
                if (garvotor_ComponentTypes._Instance.Hasdata())
                {
                    DialogResult res = garvotorMessageBox.ShowMessage("Bauteiltypen wurden geändert. Verlinkungen von vorhandenen Bauteiltypen auf Schichten wurden entfernt."
                    + Environment.NewLine + "Es sollten noch einmal alle Schichten mit den gewünschten Bauteiltypen verknüpft werden.", "Warnung");
                    InternalRemoveBrokenBauteiltypLinks(ordner);
                }
                else
                {
                    // Without component types, the user may start the component-type management
                    // before the links are checked again.
                    if (garvotorMessageBox.ShowMessage("Die Bauteiltypverknüpfungen sind nicht in Ordnung weil die Bauteiltypen nicht in der Datenbank vorhanden sind. Sollen die Bauteiltypen nun aktualisiert werden?", "Frage", new[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, IconTypes.Frage) == System.Windows.Forms.DialogResult.Yes)
                    {
                        InterfaceProjectManagement.Instance.IF_ManageComponentTypes();
                    }

                    // Checked again because the management dialog may have loaded data.
                    if (garvotor_ComponentTypes._Instance.Hasdata())
                    {
                        if (!InternalCheckAndRestoreBauteiltypLinks(ordner))
                        {
                            DialogResult res = garvotorMessageBox.ShowMessage("Bauteiltypen wurden nicht aktualisiert. Verlinkungen von vorhandenen Bauteiltypen auf Schichten wurden entfernt."
                            + Environment.NewLine + "Es sollten noch einmal alle Schichten mit den gewünschten Bauteiltypen verknüpft werden.", "Warnung", new[] { System.Windows.Forms.DialogResult.OK });
                            InternalRemoveBrokenBauteiltypLinks(ordner);
                        }
                    }
                    else
                    {
                        // Still no component types, so the links cannot be repaired. They are
                        // removed, and false tells the caller about this state.
                        InternalRemoveBrokenBauteiltypLinks(ordner);
                        return false;
                    }
                }
            }
            // Reached when all links were valid, or after broken links were handled while
            // component types exist.
            return true;
        }

        /// <summary>
        /// Scans the Oberbauten listed directly in the folder without stopping at the first
        /// failure, so CheckDataAndLinks runs for every one. A message is collected in messg but
        /// not returned.
        /// </summary>
        private bool InternalCheckAndRestoreBauteiltypLinks(OberbauDirectory ordner)
        {
            bool returnValue = true;
            string messg = "";

            foreach (GARVOTOR_Guid oberbauGuid in ordner.OberbauIdList._InternalList)
            {
                GARVOTOR_Oberbau oberbau = GARVOTOR_Oberbauten._Instance.getOberbauByGuid(oberbauGuid._InternalGuid);

                if (oberbau != null)
                {
                    // The result is false if at least one Oberbau reports bad data or links.
                    if (!oberbau.CheckDataAndLinks(ref messg))
                    {
                        returnValue = false;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Same scope as the check above: only the folder's own Oberbauten, each asked to drop its
        /// broken component-type links.
        /// </summary>
        private void InternalRemoveBrokenBauteiltypLinks(OberbauDirectory ordner)
        {
            foreach (GARVOTOR_Guid oTmpGuid in ordner.OberbauIdList._InternalList)
            {
                GARVOTOR_Guid oberbauGuid = oTmpGuid;
                GARVOTOR_Oberbau oberbau = GARVOTOR_Oberbauten._Instance.getOberbauByGuid(oberbauGuid._InternalGuid);

                if (oberbau != null)
                {
                    oberbau.RemoveBrokenCompnenttypeLinks();
                }
            }
        }

        /// <summary>
        /// Gathers the material links that could not be restored over the whole tree. With
        /// component type data present it shows a notice; without it, it offers a material import.
        /// </summary>
        public void CheckAndRestoreMaterialLinks(OberbauDirectory ordner)
        {
            List<GARVOTORMaterialLink> materialLinkList = new List<GARVOTORMaterialLink>();
            if (!CheckAndRestoreMaterialLinks(ordner, materialLinkList))
            {
                if (materialLinkList.Count > 0)
                {
                    // This branch depends on component type data, not on material data.
                    if (garvotor_ComponentTypes._Instance.Hasdata())
                    {
                        garvotorMessageBox.ShowMessage("Material wurden geändert. Verlinkungen von vorhandenen Materials auf Schichten wurden aktualisiert."
                        + Environment.NewLine + "Es wird empfohlen alle Schichtmakros erneut zu prüfen!");

                    }
                    else
                    {
                        // Answering Yes runs the material import. The links are not checked again
                        // afterwards.
                        if (garvotorMessageBox.ShowMessage("Die Materialverknüpfungen sind nicht in Ordnung weil die Materials nicht in der Datenbank vorhanden sind. Sollen die Materialien nun importiert werden?", "Frage", new[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, IconTypes.Frage) == System.Windows.Forms.DialogResult.Yes)
                        {
                            ImExportTool_Material importMaterials = new ImExportTool_Material();
                            bool result = importMaterials.LoadData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subfolders first, then this folder's Oberbauten. A layer counts only when
        /// RestoreMaterial returns null and it still has a material link, so a layer that never had
        /// a material is not reported.
        /// </summary>
        public bool CheckAndRestoreMaterialLinks(OberbauDirectory ordner, List<GARVOTORMaterialLink> materialLinkList)
        {
            bool returnValue = true;

            // erst Unterordner
            foreach (OberbauDirectory unterOrdner in ordner.SubDirectories)
            {
                if (!CheckAndRestoreMaterialLinks(unterOrdner, materialLinkList))
                {
                    returnValue = false;
                }
            }

            // dann Oberbauten
            foreach (GARVOTOR_Guid oberbauGuid in ordner.OberbauIdList._InternalList)
            {
                GARVOTOR_Oberbau oberbau = GARVOTOR_Oberbauten._Instance.getOberbauByGuid(oberbauGuid._InternalGuid);

                if (oberbau != null)
                {
                    // SchichtenList
                    foreach (GARVOTOR_Schicht schicht in oberbau.SchichtenList)
                    {
                        // RestoreMaterial is called on every layer, including layers whose
                        // material resolves.
                        if (schicht.RestoreMaterial() == null)
                        {
                            GARVOTORMaterialLink materialLink = schicht.GetMaterialLink();
                            if (materialLink != null)
                            {
                                materialLinkList.Add(materialLink);
                                returnValue = false;
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Adds the new folder under the current folder and selects it. Names are not checked for
        /// uniqueness. Because lookups by path take the first folder with a matching name, a second
        /// folder with the same name cannot be reached through getDirectoryInFolderStructure.
        /// </summary>
        public void CreateOrdner(string name)
        {
            OberbauDirectory tempOrdner = new OberbauDirectory(name);
            actOrdner.SubDirectories.Add(tempOrdner);
            setCurrentObjects(tempOrdner, null, null, null, null, null);
        }

        /// <summary>
        /// An Oberbau must be registered in two places: its Guid in the folder's list and the
        /// object in the global dictionary. Every lookup goes from folder Guid to dictionary.
        /// </summary>
        public void CreateOberbau(string name, solsaBex.garvotor_interface_oberbauten3D_Definition.Sparte sparte, solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType typ)
        {
            GARVOTOR_Oberbau tempOberbau = new GARVOTOR_Oberbau(name, sparte, typ);
            actOrdner.OberbauIdList.AddGuid(tempOberbau.ID);
            // Dictionary.Add throws if the ID is already a key.
            GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Add(tempOberbau.ID, tempOberbau);
            setCurrentObjects(actOrdner, tempOberbau, null, null, null, null);
        }

        /// <summary>
        /// Passes null for the further positions, so only a volume position is assigned.
        /// </summary>
        public void CreateSchicht(string name, string kz, double dicke, solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp typ, solsaBex.garvotor_interface_oberbauten3D_Definition.GewerkTyp gewerk, sytaTec.PositionStufe positionVolume, bool isVariable = false)
        {
            CreateSchicht(name, kz, dicke, typ, gewerk, positionVolume, null, isVariable);
        }

        public void CreateSchicht(string name, string kz, double dicke, solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp typ, solsaBex.garvotor_interface_oberbauten3D_Definition.GewerkTyp gewerk, sytaTec.PositionStufe positionVolume, List<sytaTec.PositionStufe> positionlistOther, bool isVariable = false)
        {
            // Passes null for both material and component type.
            CreateSchicht(name, kz, dicke, typ, gewerk, positionVolume, positionlistOther, null, isVariable, null);
        }

        /// <summary>
        /// Builds the layer, appends it to the current Oberbau's layer list and assigns positions.
        /// It then selects the new layer with no position list chosen, so the property grid shows
        /// the layer.
        /// </summary>
        public void CreateSchicht(string name, string kz, double dicke, solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp typ, solsaBex.garvotor_interface_oberbauten3D_Definition.GewerkTyp gewerk, sytaTec.PositionStufe positionVolume, List<sytaTec.PositionStufe> positionlistOther, ObreDex.GARVOTORMaterial material, bool isVariable = false, solvino.zalroRia.garvotor_ComponentType componentType = null)
        {
            GARVOTOR_Schicht tempSchicht = new GARVOTOR_Schicht(name, kz, dicke, isVariable, typ, gewerk, "");
            // Cable-band layers get fixed start geometry: angle height 1 and width 1.5 on both
            // sides, and an overhang of 0.15 on both sides.
            if (tempSchicht.IF_GetInternalTyp() == SchichtTyp.Kabelband)
            {
                tempSchicht.AngleLeft.Hoehe = 1d;
                tempSchicht.AngleRight.Hoehe = 1d;
                tempSchicht.AngleLeft.Breite = 1.5;
                tempSchicht.AngleRight.Breite = 1.5;
                tempSchicht._UeberstandLinks = 0.15;
                tempSchicht._UeberstandRechts = 0.15;
            }
            tempSchicht._Material = material;
            // Added before the positions, so the layer is already part of the Oberbau when
            // AddPosition runs.
            actOberbau.SchichtenList.Add(tempSchicht);
            if (positionVolume != null)
            {
                // The volume position goes into the Volumen list as a list of one.
                GARVOTOR_PositionList list = tempSchicht.AddPosition(GARVOTOR_PositionList.Typ.Volumen, new List<PositionStufe>() { positionVolume });
            }
            // Example: further positions [A, V, B] with volume position V put [A, B] into the
            // Oberflaeche list. An empty list still calls AddPosition with no entries.
            if (positionlistOther != null)
            {
                // alle Positionen entfernen welche sich bereits in der Volumenliste befinden
                var positionListCleanedUp = positionlistOther.Where(p => !p.Equals(positionVolume)).ToList();

                tempSchicht.AddPosition(GARVOTOR_PositionList.Typ.Oberflaeche, positionListCleanedUp);
            }

            // Assigned after the positions, just before the selection changes.
            tempSchicht.ComponentType = componentType;
            setCurrentObjects(actOrdner, actOberbau, tempSchicht, null, null, null);
            ExpandNode(tempSchicht);
        }

        /// <summary>
        /// Assigns all six selection levels at once, so leaving a lower level out always clears it.
        /// The if-guards on folder and Oberbau have the same effect as plain assignments.
        /// </summary>
        public void setCurrentObjects(OberbauDirectory tempOrdner, GARVOTOR_Oberbau tempOberbau, GARVOTOR_Schicht tempSchicht, GARVOTOR_PositionListGroup tempPositionListGroup, GARVOTOR_PositionList tempPositionList, GARVOTOR_Position tempPosition)
        {
            if (tempOrdner != actOrdner)
            {
                actOrdner = tempOrdner;
            }
            if (tempOberbau != actOberbau)
            {
                actOberbau = tempOberbau;
            }
            // Layer and lower levels are always overwritten, including with null.
            actSchicht = tempSchicht;
            actPositionListGroup = tempPositionListGroup;
            actPositionList = tempPositionList;
            actPosition = tempPosition;

            // entsprechende Objektdaten zeichen
            if (tempOberbau == null)
            {
                // The deepest level given decides what the grid shows. Example: (folder, Oberbau,
                // layer, null, list, null) shows the layer, because a missing group or missing
                // list both stop at the layer level. The selection is stored first, so the hooks
                // see the new state.
                setPropertyGrid(actOrdner);
            }
            else if (tempSchicht == null)
            {
                setPropertyGrid(actOberbau);
            }
            else if (tempPositionListGroup == null || tempPositionList == null)
            {
                setPropertyGrid(actSchicht);
            }
            else if (tempPosition == null)
            {
                setPropertyGrid(actPositionList);
            }
            else
            {
                setPropertyGrid(actPosition.GetInternal_GARVOTOR_Position());
            }

            // Makrobaum neu zeichen
            refreshAll();
        }

        /// <summary>
        /// Selects a neighbouring folder and removes the given one from its parent.
        /// </summary>
        public void deleteOrdner(OberbauDirectory ordner)
        {
            // Vorgängerordner auf curr setzen
            OberbauDirectory parentOrdner = GARVOTOR_Oberbauten._Instance.getParentFolder(ordner);
            // A folder with no parent found is left untouched, and the selection does not change.
            if (parentOrdner != null)
            {
                // The neighbour is found before the removal, while the folder is still in the
                // parent's list.
                OberbauDirectory nextOrdner = parentOrdner.getNextFolder(ordner);
                // Only the folder entry is removed from the tree. Oberbauten that the removed
                // folders listed are not taken out of the global dictionary here.
                bool removed = parentOrdner.SubDirectories.Remove(ordner);
                setCurrentObjects(nextOrdner, null, null, null, null, null);
            }
        }

        public void deleteOberbau(GARVOTOR_Oberbau oberbau)
        {
            // Vorgängeroberbau auf curr setzen
            GARVOTOR_Oberbau nextOberbau = actOrdner.getNextOberbau(oberbau);

            // The Oberbau must belong to the current folder. Its Guid leaves the folder list and
            // its object leaves the global dictionary, and the neighbour chosen above becomes the
            // selection.
            bool removed1 = actOrdner.OberbauIdList.RemoveGuid(oberbau.ID);
            bool removed2 = GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Remove(oberbau.ID);
            setCurrentObjects(actOrdner, nextOberbau, null, null, null, null);
        }

        /// <summary>
        /// Same pattern for a layer of the current Oberbau: the neighbour is chosen first, then the
        /// layer is removed and the neighbour is selected.
        /// </summary>
        public void deleteSchicht(GARVOTOR_Schicht schicht)
        {
            // Vorgängerschicht auf curr setzen
            GARVOTOR_Schicht nextSchicht = actOberbau.getNextSchicht(schicht);
            bool removed = actOberbau.SchichtenList.Remove(schicht);
            setCurrentObjects(actOrdner, actOberbau, nextSchicht, null, null, null);
        }

        /// <summary>
        /// Empties all five position lists without refreshing after each one. The group's list
        /// objects stay in place; only their entries are removed.
        /// </summary>
        public void deletePositionListGroup(GARVOTOR_PositionListGroup positionListGroup)
        {
            deletePositionList(positionListGroup._PositionList_Volumen, false);
            deletePositionList(positionListGroup._PositionList_Oberflaeche, false);
            deletePositionList(positionListGroup._PositionList_Unterseite, false);
            deletePositionList(positionListGroup._PositionList_Laenge, false);
            deletePositionList(positionListGroup._PositionList_Stueck, false);
            // The group is selected with no list, so setCurrentObjects shows the layer in the
            // grid.
            setCurrentObjects(actOrdner, actOberbau, actSchicht, positionListGroup, null, null);
        }

        /// <summary>
        /// The public form always refreshes and selects the emptied list.
        /// </summary>
        public void deletePositionList(GARVOTOR_PositionList positionList)
        {
            deletePositionList(positionList, true);
        }

        /// <remarks>
        /// <paramref name="refresh"/> soll nur <code>false</code> sein wenn die Methode von deletePositionListGroup aufgerufen wird.
        /// </remarks>
        private void deletePositionList(GARVOTOR_PositionList positionList, bool refresh)
        {
            // Positions are copied into a separate list first, because deletePosition removes them
            // from positionList, and removing from the collection being enumerated would break the
            // loop.
            GARVOTOR_PositionList temp = new GARVOTOR_PositionList();
            foreach (GARVOTOR_Position position in positionList._InternalPositionList)
            {
                temp._InternalPositionList.Add(position);
            }
            foreach (GARVOTOR_Position position in temp._InternalPositionList)
            {
                deletePosition(positionList, position, false);
            }
            if (refresh)
            {
                setCurrentObjects(actOrdner, actOberbau, actSchicht, actPositionListGroup, positionList, null);
            }
        }

        /// <summary>
        /// The owning list is taken from the current selection, so the position must be in
        /// actPositionList.
        /// </summary>
        public void deletePosition(GARVOTOR_Position position)
        {
            deletePosition(actPositionList, position, true);
        }

        /// <remarks>
        /// <paramref name="refresh"/> soll nur <code>false</code> sein wenn die Methode von deletePositionList aufgerufen wird.
        /// </remarks>
        public void deletePosition(GARVOTOR_PositionList positionList, GARVOTOR_Position position, bool refresh)
        {
            // The neighbour is computed only when refreshing, and before the removal so the
            // position can still be found in the list.
            GARVOTOR_Position nextPosition = null;

            if (refresh)
            {
                nextPosition = positionList.getNextPosition(position);
            }
            // Removes the position from its list only.
            bool removed = positionList._InternalPositionList.Remove(position);
            if (refresh)
            {
                // Selects the neighbouring position in the same list.
                setCurrentObjects(actOrdner, actOberbau, actSchicht, actPositionListGroup, positionList, nextPosition);
            }
        }

        /// <summary>
        /// An empty path from the dialog cancels.
        /// </summary>
        public void ExportVorlage()
        {
            string filePath = ShowExportDialog();

            if (filePath.Equals(string.Empty))
            {
                return;
            }

            string fileName = Path.GetFileName(filePath);

            // Asks before overwriting only when Directory.Exists reports the chosen path.
            // Answering No cancels, and any other answer exports.
            if (Directory.Exists(filePath))
            {
                if (garvotorMessageBox.ShowMessageYesNo("Die Datei " + fileName + " ist bereits vorhanden.\n Soll sie überschrieben werden?", "Achtung") == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                else
                {
                    ExportVorlage(filePath);
                }
            }
            else
            {
                ExportVorlage(filePath);
            }
        }

        /// <summary>
        /// Builds a template from a copy of the folder tree and from every Oberbau except Rinne_HB
        /// and Rohr_HB. It writes the template to filePath and reports a failed write through
        /// ShowError.
        /// </summary>
        private void ExportVorlage(string filePath)
        {
            DirectoryStructure tempVorlage = new DirectoryStructure();
            // The folder tree is copied with CreateCopy, so removing Guids below changes only the
            // template's tree.
            tempVorlage.MainDirectory = GARVOTOR_Oberbauten._Instance.Data.MainDirectory.CreateCopy();
            foreach (GARVOTOR_Oberbau oberbau in GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values)
            {
                // Oberbauten of the kept types are added as the same objects, not rebuilt.
                if (oberbau.InternalType != HB_ObjectType.Rinne_HB && oberbau.InternalType != HB_ObjectType.Rohr_HB)
                {
                    tempVorlage.OberbauDictionary.Add(oberbau.ID, oberbau);
                }
                else
                {
                    // RemoveGuid is applied to the copied root folder's list.
                    tempVorlage.MainDirectory.OberbauIdList.RemoveGuid(oberbau.ID);
                }
            }
            string messgText = "";
            if (!tempVorlage.SaveData(filePath, out messgText))
            {
                ShowError("Fehler beim Schreiben der Daten.");
            }
        }

        /// <summary>
        /// The chosen path is loaded as a folder tree, so it must name an existing directory;
        /// otherwise LoadStructure returns null and an error is shown.
        /// </summary>
        public void ImportVorlage()
        {
            string filePath = ShowImportDialog();

            if (filePath.Equals(string.Empty))
            {
                return;
            }

            DirectoryStructure tempVorlage = LoadStructure(filePath);
            if (tempVorlage == null)
            {
                ShowError("Fehler beim Importieren der Vorlage. Vorlage konnte nicht geladen werden.");
            }
            else
            {
                // With no subfolders and no Oberbauten, the template simply replaces the data
                // without a question.
                if (GARVOTOR_Oberbauten._Instance.Data.MainDirectory.SubDirectories.Count > 0 || GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Count > 0)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage("Es wurden bereits 3D-Makros angelegt bzw. sind schon Vorlagen vorhanden."
                    + "\n\nSollen die bereits angelegten Vorlagen überschrieben werden?"
                    + "\n\nBei 'Ja'    vorhandene Daten werden überschrieben."
                    + "\nBeim 'Nein'   vorhandene Daten werden nicht überschrieben."
                    + "\nBei 'Abbrechen' wird der Import abgebrochen",
                    "Warnung", new[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No, System.Windows.Forms.DialogResult.Cancel }, IconTypes.Frage);

                    // Yes replaces the data, No merges it in, and Cancel or any other result
                    // leaves everything unchanged.
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        ImportVorlage(tempVorlage, true);
                    }
                    else if (result == System.Windows.Forms.DialogResult.No)
                    {
                        ImportVorlage(tempVorlage, false);
                    }
                }
                else
                {
                    ImportVorlage(tempVorlage, true);
                }
            }
        }

        /// <summary>
        /// Takes over a loaded template, either by replacing Data or by merging it. It then runs
        /// the link checks on the whole result, selects the root and saves to disk.
        /// </summary>
        private void ImportVorlage(DirectoryStructure vorlage, bool overrideData)
        {
            // The template's root keeps its own name in HiddenName and is renamed, because every
            // virtual path starts with LOCAL_DIRECTORY_NAME. Without this,
            // getDirectoryInFolderStructure could not find the template root during the merge.
            vorlage.MainDirectory.HiddenName = vorlage.MainDirectory.Name;
            vorlage.MainDirectory.Name = LOCAL_DIRECTORY_NAME;
            if (overrideData)
            {
                GARVOTOR_Oberbauten._Instance.Data = vorlage;
            }
            else
            {
                // The merge walks both trees from the root path.
                ImportVorlageRecursively(vorlage, LOCAL_DIRECTORY_NAME);
            }
            // The link checks run on the merged or replaced data, so imported Oberbauten are
            // checked against the current Leistungsverzeichnis and databases.
            CheckAndRestorePositions(GARVOTOR_Oberbauten._Instance.Data.MainDirectory);
            // Material links are checked only when the component-type check returned false.
            if (!CheckAndRestoreBauteiltypLinks(GARVOTOR_Oberbauten._Instance.Data.MainDirectory))
            {
                CheckAndRestoreMaterialLinks(GARVOTOR_Oberbauten._Instance.Data.MainDirectory);
            }
            // The root is selected before saving, so the view shows the imported tree.
            setCurrentObjects(GARVOTOR_Oberbauten._Instance.Data.MainDirectory, null, null, null, null, null);
            ExpandDirectoryNodes();
            string messgText = "";
            // saveAlways is true so that changes from the link checks are written to disk.
            bool saveStatus = SaveData(out messgText, true);
        }

        /// <summary>
        /// Depth-first merge: for each template subfolder, a main subfolder with the same name is
        /// created if missing, and the merge descends with the extended path. The folder's own
        /// Oberbauten are merged after all its subfolders.
        /// </summary>
        private void ImportVorlageRecursively(DirectoryStructure vorlage, string virtualPath)
        {
            string path = virtualPath;
            // Both roots must carry the first segment of virtualPath as their Name for these
            // lookups to succeed.
            OberbauDirectory folderVorlage = getDirectoryInFolderStructure(vorlage.MainDirectory, virtualPath);
            OberbauDirectory folderMain = getDirectoryInFolderStructure(GARVOTOR_Oberbauten._Instance.Data.MainDirectory, virtualPath);

            foreach (OberbauDirectory subFolderVorlage in folderVorlage.SubDirectories)
            {
                bool exists = false;
                foreach (OberbauDirectory subFolderMain in folderMain.SubDirectories)
                {
                    // Names are compared exactly and case-sensitively. A match means the existing
                    // main folder is reused.
                    if (subFolderVorlage.Name == subFolderMain.Name)
                    {
                        exists = true;
                    }
                }
                // The new main folder starts empty; the recursive call below fills it.
                if (!exists)
                {
                    OberbauDirectory newSubFolderMain = new OberbauDirectory(subFolderVorlage.Name);
                    folderMain.SubDirectories.Add(newSubFolderMain);
                }
                // Example: virtualPath "3DMakros\A" and subfolder "B" give "3DMakros\A\B".
                path = virtualPath + "\\" + subFolderVorlage.Name;
                ImportVorlageRecursively(vorlage, path);
            }

            // The Oberbauten of this level are merged last.
            complementOberbau(vorlage, ref folderVorlage, ref folderMain);
        }

        /// <summary>
        /// Finds one name clash, either between two template Oberbauten in this folder or between a
        /// template Oberbau and one in the main folder. It gives the clashing template Oberbau a
        /// new Guid and a new name, then calls itself again until no clash is left. Only then does
        /// it add all template Oberbauten to the main folder and dictionary.
        /// </summary>
        private void complementOberbau(DirectoryStructure vorlage, ref OberbauDirectory parentFolderVorlage, ref OberbauDirectory parentFolderMain)
        {
            // tempGuid stays Guid.Empty until a clash is found. number holds the last bracket
            // number plus one, or 0 when none parsed.
            Guid tempGuid = new Guid();
            int number = 0;

            foreach (GARVOTOR_Guid guid1 in parentFolderVorlage.OberbauIdList._InternalList)
            {
                GARVOTOR_Oberbau o1 = vorlage.GetOberbauByGuid(guid1._InternalGuid);
                // The first pass looks for a duplicate name inside the template folder itself.
                foreach (GARVOTOR_Guid guid2 in parentFolderVorlage.OberbauIdList._InternalList)
                {
                    GARVOTOR_Oberbau o2 = vorlage.GetOberbauByGuid(guid2._InternalGuid);
                    if (o1 != o2)
                    {
                        if (o1.Name == o2.Name)
                        {
                            // For a name ending in "(n)", the text after the last "(" with ")"
                            // removed is parsed. Example: "Decke(2)" gives 2 and number 3. A
                            // failed parse sets number to 0.
                            if (o2.Name.Contains('('))
                            {
                                if (o2.Name.Contains(')'))
                                {
                                    string[] parts = o2.Name.Split('(');
                                    if (int.TryParse(parts[parts.Length - 1].Replace(")", ""), out number))
                                    {
                                        number++;
                                    }
                                }
                            }
                            // The Guid of o1, the outer Oberbau, is recorded, so o1 is the one
                            // that gets renamed.
                            tempGuid = o1.ID;
                            break;
                        }
                    }
                }
                // Stops at the first clash; the recursive call handles any further ones.
                if (tempGuid != Guid.Empty)
                {
                    break;
                }
                // The second pass compares o1 with the Oberbauten already in the main folder.
                foreach (GARVOTOR_Guid guid in parentFolderMain.OberbauIdList._InternalList)
                {
                    GARVOTOR_Oberbau oberbau = GARVOTOR_Oberbauten._Instance.getOberbauByGuid(guid._InternalGuid);
                    if (o1.Name == oberbau.Name)
                    {
                        if (oberbau.Name.Contains('('))
                        {
                            if (oberbau.Name.Contains(')'))
                            {
                                string[] parts = oberbau.Name.Split('(');
                                if (int.TryParse(parts[parts.Length - 1].Replace(")", ""), out number))
                                {
                                    number++;
                                }
                            }
                        }
                        tempGuid = o1.ID;
                        break;
                    }
                }
                if (tempGuid != Guid.Empty)
                {
                    break;
                }
            }

            // kopie vorhanden wird Guid geändert und umbenannt
            if (tempGuid != Guid.Empty)
            {
                // The renamed copy gets a fresh Guid so that it does not collide with the other
                // Oberbau in the dictionary.
                Guid newGuid = Guid.NewGuid();
                foreach (GARVOTOR_Guid guid in parentFolderVorlage.OberbauIdList._InternalList)
                {
                    if (guid._InternalGuid == tempGuid)
                    {
                        GARVOTOR_Oberbau o = vorlage.GetOberbauByGuid(guid._InternalGuid);
                        o.ID = newGuid;
                        // With a bracket number, everything up to the last "(" is kept and the new
                        // number is added. Example: "A(b)(2)" becomes "A(b)(3)".
                        if (number > 0)
                        {
                            string[] parts = o.Name.Split('(');;
                            string tempName = "";
                            for (int n = 0; n < parts.Length - 1; n++)
                            {
                                tempName = tempName + parts[n] + '(';
                            }
                            o.Name = tempName + number.ToString() + ")";
                        }
                        else
                        {
                            // Without a usable number, "_Kopie" is appended. Example: "Decke"
                            // clashing with "Decke" becomes "Decke_Kopie", and another clash gives
                            // "Decke_Kopie_Kopie".
                            o.Name += "_Kopie";
                        }
                    }
                }
                // The folder list gets the new Guid in place of the old one, so the next pass
                // compares the renamed Oberbau.
                bool removed = parentFolderVorlage.OberbauIdList.RemoveGuid(tempGuid);
                // The recursion ends when a pass finds no equal names, because every pass renames
                // one clashing Oberbau.
                parentFolderVorlage.OberbauIdList.AddGuid(newGuid);
                // es könnten noch gleiche Namen enthalten sein also noch einmal prüfen
                complementOberbau(vorlage, ref parentFolderVorlage, ref parentFolderMain);
            }
            // irreguläre Guids werden in parentFolderMain kopiert
            else
            {
                // With no clashes left, every template Oberbau of this folder is linked into the
                // main folder and registered globally.
                foreach (GARVOTOR_Guid guid in parentFolderVorlage.OberbauIdList._InternalList)
                {
                    GARVOTOR_Oberbau o = vorlage.GetOberbauByGuid(guid._InternalGuid);
                    parentFolderMain.OberbauIdList.AddGuid(o.ID);
                    GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Add(o.ID, o);
                }
            }
        }

        /// <summary>
        /// Resolves a backslash-separated path against a tree. The first segment must equal the
        /// root's Name, and each later segment picks the first subfolder with that exact name.
        /// Example: "3DMakros\A\B" on a root named "3DMakros" returns B. A missing segment or a
        /// different root name gives null.
        /// </summary>
        public OberbauDirectory getDirectoryInFolderStructure(OberbauDirectory folderStructure, string virtualPath)
        {
            OberbauDirectory returnValue = null;
            string[] path = virtualPath.Split('\\');
            if (path[0] == folderStructure.Name)
            {
                returnValue = folderStructure;
                for (int n = 1; n < path.Length; n++)
                {
                    // Once a segment is missing, returnValue stays null for the remaining
                    // segments, because getDirectoryInFolder returns null for a null parent.
                    returnValue = getDirectoryInFolder(returnValue, path[n]);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// With duplicate folder names, the first one in SubDirectories wins.
        /// </summary>
        private OberbauDirectory getDirectoryInFolder(OberbauDirectory parentFolder, string nextFolderName)
        {
            if (parentFolder != null)
            {
                foreach (OberbauDirectory actFolder in parentFolder.SubDirectories)
                {
                    if (actFolder.Name == nextFolderName)
                    {
                        return actFolder;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Rereads the local folder from disk, so LastData is a separate set of objects that
        /// reflects the files as they are now. A missing folder leaves LastData unchanged.
        /// </summary>
        private void LoadLastStructure()
        {
            DirectoryStructure structureData = LoadStructure(_LocalPath);
            if (structureData == null)
            {
                return;
            }
            // LastData is the reference that SaveChangesRecursively and dataChanges compare Data
            // against.
            GARVOTOR_Oberbauten._Instance.LastData = structureData;
        }

        /// <summary>
        /// Recursively builds a folder tree and a Guid dictionary from a disk folder. Subfolders
        /// are loaded before the folder's own files. A Guid already seen under this folder is
        /// replaced with a new one, so the returned dictionary has unique keys.
        /// </summary>
        public DirectoryStructure LoadStructure(string path)
        {
            DirectoryStructure returnValue = new DirectoryStructure(path);

            // A missing directory returns null; callers treat that as "nothing to load".
            if (!Directory.Exists(path))
            {
                return null;
            }

            // Subfolders are visited in the order Directory.GetDirectories returns them, and that
            // order decides which duplicate keeps its Guid.
            foreach (string directory in Directory.GetDirectories(path))
            {
                DirectoryStructure subDir = LoadStructure(directory);
                if (subDir != null)
                {
                    foreach (GARVOTOR_Oberbau oberbau in subDir.OberbauDictionary.Values)
                    {
                        // A Guid already loaded from an earlier sibling folder (a file copied on
                        // disk) is renewed in the folder, at any depth, whose list holds it.
                        if (returnValue.OberbauDictionary.ContainsKey(oberbau.ID))
                        {
                            // The Oberbau may sit anywhere below subDir, so its folder is searched
                            // for before the Guid is replaced there. The Oberbau is then recorded
                            // in that folder's replace-copy dictionary under its name.
                            OberbauDirectory folder = getFolderOfOberbau(subDir.MainDirectory, oberbau.ID);
                            folder.OberbauIdList.RemoveGuid(oberbau.ID);
                            oberbau.ID = Guid.NewGuid();
                            folder.OberbauIdList.AddGuid(oberbau.ID);
                            folder.AddToReplaceCopyDict(oberbau.Name, oberbau);
                        }
                        // Added after any renewal, so the key is unique at this point.
                        returnValue.OberbauDictionary.Add(oberbau.ID, oberbau);
                    }
                    // The loaded subtree is attached under this folder's root.
                    returnValue.MainDirectory.SubDirectories.Add(subDir.MainDirectory);
                }
            }

            // Files directly in this folder come after all subfolders. Example: if Sub\B.L3D and
            // A.L3D share a Guid, B keeps it and A gets a new one.
            foreach (GARVOTOR_Oberbau oberbau in LoadOberbauten(path))
            {
                // A clash here is renewed on the root, which is the folder these files belong to.
                if (returnValue.OberbauDictionary.ContainsKey(oberbau.ID))
                {
                    oberbau.ID = Guid.NewGuid();
                    returnValue.MainDirectory.AddToReplaceCopyDict(oberbau.Name, oberbau);
                }
                returnValue.MainDirectory.OberbauIdList.AddGuid(oberbau.ID);
                returnValue.OberbauDictionary.Add(oberbau.ID, oberbau);
            }

            return returnValue;
        }

        /// <summary>
        /// The folder in or below parentFolder whose own list holds the Guid; null when none does.
        /// </summary>
        private OberbauDirectory getFolderOfOberbau(OberbauDirectory parentFolder, Guid id)
        {
            // Checks the folder's own list before any subfolder, so the shallowest match is
            // returned. The search is depth-first in SubDirectories order.
            if (parentFolder.OberbauIdList._InternalList.Any(g => g._InternalGuid == id))
            {
                return parentFolder;
            }
            foreach (OberbauDirectory subFolder in parentFolder.SubDirectories)
            {
                OberbauDirectory found = getFolderOfOberbau(subFolder, id);
                if (found != null) { return found; }
            }
            return null;
        }

        /// <summary>
        /// Reads every .L3D file in one folder, without subfolders. Each loaded Oberbau takes its
        /// name from the file name, and files that fail the version check or fail to read are
        /// counted. The result holds only the Oberbauten that loaded.
        /// </summary>
        private IEnumerable<GARVOTOR_Oberbau> LoadOberbauten(string path)
        {
            if (!Directory.Exists(path))
            {
                return new List<GARVOTOR_Oberbau>();
            }
            List<GARVOTOR_Oberbau> returnValue = new List<GARVOTOR_Oberbau>();
            SerializationTool serTool = new SerializationTool();

            DirectoryInfo dir = new DirectoryInfo(path);
            int counter = 0;
            string oldVersion = null;
            foreach (FileInfo fileMl in dir.GetFiles())
            {
                if (fileMl.Extension.Equals(FILE_EXTENSION))
                {
                    string filePath = Path.Combine(path, fileMl.Name);
                    // The static flag is reset before each file, so its value after ReadFromFile
                    // belongs to this file only.
                    GARVOTOR_Schicht.FlagHasConversionData = false;
                    // A file whose version check fails is counted as corrupt and not read.
                    if (SerializationTool.CheckFileVersionValid(filePath, out oldVersion))
                    {
                        GARVOTOR_Oberbau temp = new GARVOTOR_Oberbau();
                        if (serTool.ReadFromFile(temp, filePath, false, false))
                        {
                            // The file name without extension overrides whatever name the file
                            // holds, so renaming the file renames the Oberbau.
                            temp.Name = Path.GetFileNameWithoutExtension(filePath);
                            returnValue.Add(temp);
                            // When reading set the conversion flag, the file is rewritten at once.
                            // A failed rewrite shows a message, but the Oberbau is still returned.
                            if (GARVOTOR_Schicht.FlagHasConversionData == true)
                            {
                                // automatically do conversion
                                try
                                {
                                    bool conversionStatus = serTool.WriteToFile(temp, filePath);
                                }
                                catch (Exception exc)
                                {
                                    garvotorMessageBox.ShowMessage("Fehler beim automatischen Anpassen der L3D-Datei " + fileMl.Name + ": " + exc.Message);
                                }
                            }

                        }
                        else
                        {
                            // Read failures and version failures both count towards the
                            // corrupt-file warning.
                            counter++;
                        }
                    }
                    else
                    {
                        counter++;
                    }
                }
            }
            // One warning covers the whole folder. Example: three bad files show "3 L3D-Dateien
            // sind korrupt."
            if (counter > 0)
            {
                string messg = "";
                if (counter == 1)
                {
                    messg = "Eine L3D-Datei ist korrupt.";
                }
                else
                {
                    messg = counter.ToString() + " L3D-Dateien sind korrupt.";
                }
                garvotorMessageBox.ShowMessage(messg, "Warnung", new[] { System.Windows.Forms.DialogResult.OK }, IconTypes.Frage);
            }
            return returnValue;
        }

        /// <summary>
        /// Reads the .L3D files in configPath with ReadFromFile flags that differ from
        /// LoadOberbauten. Files that fail to read are skipped without a message, and names are
        /// kept as stored.
        /// </summary>
        private List<GARVOTOR_Oberbau> LoadDefaultOberbauten()
        {
            if (!Directory.Exists(configPath))
            {
                return new List<GARVOTOR_Oberbau>();
            }

            List<GARVOTOR_Oberbau> returnValue = new List<GARVOTOR_Oberbau>();
            SerializationTool serTool = new SerializationTool();

            DirectoryInfo dir = new DirectoryInfo(configPath);
            foreach (FileInfo fileMl in dir.GetFiles())
            {
                if (fileMl.Extension.Equals(FILE_EXTENSION))
                {
                    GARVOTOR_Oberbau temp = new GARVOTOR_Oberbau();
                    // A missing configPath has already returned an empty list above.
                    if (serTool.ReadFromFile(temp, Path.Combine(configPath, fileMl.Name), true, false))
                    {
                        returnValue.Add(temp);
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns false with the exception message if any step throws. Data may then already be
        /// replaced, because the steps are not undone.
        /// </summary>
        public bool LoadData(out string messgText)
        {
            messgText = "";
            try
            {
                // A missing local folder leaves both Data and LastData as they were.
                DirectoryStructure structureData = LoadStructure(_LocalPath);
                if (structureData != null)
                {
                    GARVOTOR_Oberbauten._Instance.Data = structureData;
                    // ReplaceCopies runs on Data only. LastData is read afterwards as its own
                    // object set.
                    GARVOTOR_Oberbauten._Instance.Data.ReplaceCopies();
                    LoadLastStructure();
                }

                // Oberbauten in configPath are written into its Backup subfolder, which is created
                // if needed. File.Delete is then called on the configPath file named by the
                // Oberbau's Name.
                List<GARVOTOR_Oberbau> tempOberbauList = LoadDefaultOberbauten();
                if (tempOberbauList.Count > 0)
                {
                    string tempPath = Path.Combine(configPath, "Backup");
                    if (!Directory.Exists(tempPath))
                    {
                        DirectoryInfo directory = Directory.CreateDirectory(tempPath);
                    }
                    SerializationTool serTool = new SerializationTool();
                    foreach (GARVOTOR_Oberbau oberbau in tempOberbauList)
                    {
                        // The Backup file name is the cleaned Oberbau name plus the extension.
                        serTool.WriteToFile(oberbau, Path.Combine(tempPath, dataFunctions.CleanFileName(oberbau.Name) + FILE_EXTENSION));
                        File.Delete(Path.Combine(configPath, oberbau.Name + FILE_EXTENSION));
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                // The exception text is handed to the caller instead of being shown.
                messgText = exc.Message;
                return false;
            }
        }

        /// <summary>
        /// Creates the local folder if needed, writes the differences between LastData and Data to
        /// disk and rereads LastData. It always returns true with an empty message; exceptions from
        /// file operations are not caught here.
        /// </summary>
        public bool SaveData(out string messgText, bool saveAlways = false)
        {
            messgText = "";
            if (!Directory.Exists(_LocalPath))
            {
                DirectoryInfo directory = Directory.CreateDirectory(_LocalPath);
            }
            // saveAlways applies only to the root folder, because the recursion passes false.
            // Oberbauten in subfolders are written only when they changed or are new.
            SaveChangesRecursively(GARVOTOR_Oberbauten._Instance.LastData, LOCAL_DIRECTORY_NAME, saveAlways);
            // Rereading makes the next save compare against what is now on disk.
            LoadLastStructure();
            return true;
        }

        /// <summary>
        /// Brings one folder on disk in line with Data, using LastData as the record of what is on
        /// disk. Files of removed Oberbauten are deleted, changed or renamed ones are rewritten,
        /// and new ones are written. Folders are removed or created by name, and the method then
        /// descends into every Data subfolder.
        /// </summary>
        private void SaveChangesRecursively(DirectoryStructure vorlage, string virtualPath, bool saveAlways = false)
        {
            SerializationTool serTool = new SerializationTool();
            // virtualPath already starts with LOCAL_DIRECTORY_NAME, so it is combined with the
            // parent of _LocalPath. Example: _LocalPath "<project>\3DMakros" and virtualPath
            // "3DMakros\A" give "<project>\3DMakros\A". This holds only while _LocalPath ends in
            // that folder name.
            DirectoryInfo parentDirInfo = Directory.GetParent(_LocalPath);
            string path = Path.Combine(parentDirInfo?.ToString(), virtualPath);
            string tempPath = virtualPath;
            // folderVorlage is null for a folder that is new in Data. The removal steps are then
            // skipped, and every Oberbau of the folder counts as new.
            OberbauDirectory folderVorlage = getDirectoryInFolderStructure(vorlage.MainDirectory, virtualPath);
            OberbauDirectory folderMain = getDirectoryInFolderStructure(GARVOTOR_Oberbauten._Instance.Data.MainDirectory, virtualPath);

            // entfernen fehlender Objekte. Stammdaten und .OLS enthalten die richtige Konfiguration
            if (folderVorlage != null)
            {
                // The Guid is looked up in Data across all folders, so only an Oberbau removed
                // from Data as a whole has its file deleted here.
                foreach (GARVOTOR_Guid guid in folderVorlage.OberbauIdList._InternalList)
                {
                    GARVOTOR_Oberbau vorlageOberbau = vorlage.GetOberbauByGuid(guid._InternalGuid);
                    GARVOTOR_Oberbau mainOberbau = GARVOTOR_Oberbauten._Instance.getOberbauByGuid(guid._InternalGuid);
                    // The file to delete is named after the Oberbau's name in LastData, which is
                    // the name on disk.
                    if (mainOberbau == null)
                    {
                        File.Delete(Path.Combine(path, dataFunctions.CleanFileName(vorlageOberbau.Name) + FILE_EXTENSION));
                    }
                    else if (saveAlways || hasOberbauChanged(vorlageOberbau, mainOberbau))
                    {
                        // After a rename, the file with the old name is deleted before the file
                        // with the new name is written.
                        if (vorlageOberbau.Name != mainOberbau.Name)
                        {
                            File.Delete(Path.Combine(path, dataFunctions.CleanFileName(vorlageOberbau.Name) + FILE_EXTENSION));
                        }
                        serTool.WriteToFile(mainOberbau, Path.Combine(path, dataFunctions.CleanFileName(mainOberbau.Name) + FILE_EXTENSION));
                    }
                }
            }

            // hinzufügen noch nicht vorhandener Objekte. Stammdaten müssen wieder eingetragen werden
            foreach (GARVOTOR_Guid mainGuid in folderMain.OberbauIdList._InternalList)
            {
                // An Oberbau absent from LastData has no file yet, so it is written
                // unconditionally.
                if (vorlage.GetOberbauByGuid(mainGuid._InternalGuid) == null)
                {
                    GARVOTOR_Oberbau mainOberbau = GARVOTOR_Oberbauten._Instance.getOberbauByGuid(mainGuid._InternalGuid);
                    serTool.WriteToFile(mainOberbau, Path.Combine(path, dataFunctions.CleanFileName(mainOberbau.Name) + FILE_EXTENSION));
                }
            }

            // vorlagenordner werden entfernt falls löschen im Hauptordner
            if (folderVorlage != null)
            {
                // Directory.Delete with recursive true also removes every file and subfolder of a
                // folder that is no longer in Data.
                foreach (OberbauDirectory folder in folderVorlage.SubDirectories)
                {
                    if (!folderMain.SubDirectories.Any(d => d.Name.Equals(folder.Name)))
                    {
                        Directory.Delete(Path.Combine(path, folder.Name), true);
                    }
                }
            }

            // neue Hauptordner hinzufügen
            foreach (OberbauDirectory folder in folderMain.SubDirectories)
            {
                // The directory is created only for folders missing from LastData. The recursion
                // below visits every Data subfolder either way.
                if (folderVorlage == null || !folderVorlage.SubDirectories.Any(d => d.Name.Equals(folder.Name)))
                {
                    DirectoryInfo directory = Directory.CreateDirectory(Path.Combine(path, folder.Name));
                }
                tempPath = Path.Combine(virtualPath, folder.Name);
                // Recursive calls always pass false for saveAlways.
                SaveChangesRecursively(vorlage, tempPath, false);
            }
        }

        /// <summary>
        /// Writes every Oberbau of a folder and creates a subfolder with a cleaned name for each
        /// child folder, recursively, without comparing against LastData.
        /// </summary>
        private void SaveDataRecursively(string path, OberbauDirectory parentFolder)
        {
            SerializationTool serTool = new SerializationTool();
            foreach (GARVOTOR_Guid guid in parentFolder.OberbauIdList._InternalList)
            {
                GARVOTOR_Oberbau oberbau = GARVOTOR_Oberbauten._Instance.getOberbauByGuid(guid._InternalGuid);
                bool result = serTool.WriteToFile(oberbau, Path.Combine(path, dataFunctions.CleanFileName(oberbau.Name) + FILE_EXTENSION));
            }
            foreach (OberbauDirectory folder in parentFolder.SubDirectories)
            {
                string targetPath = Path.Combine(path, dataFunctions.CleanFileName(folder.Name));
                Directory.CreateDirectory(targetPath);
                SaveDataRecursively(targetPath, folder);
            }
        }

        /// <summary>
        /// Compares two versions of an Oberbau field by field. Header data first, then each layer
        /// at the same index, including its position lists by count and PosNr in order, and its
        /// formula list. Returns true at the first difference found.
        /// </summary>
        public bool hasOberbauChanged(GARVOTOR_Oberbau oberbauVorlage, GARVOTOR_Oberbau oberbauMain)
        {
            // allgemeine Daten
            if (oberbauVorlage.Name != oberbauMain.Name
                || oberbauVorlage.Breite != oberbauMain.Breite
                || oberbauVorlage.Sparte != oberbauMain.Sparte
                || oberbauVorlage.InternalType != oberbauMain.InternalType)
            {
                return true;
            }
            // Schichten
            if (oberbauVorlage.SchichtenList.Count == oberbauMain.SchichtenList.Count)
            {
                // Layers are paired by index, so reordering layers counts as a change from the
                // first index that differs.
                for (int n = 0; n < oberbauVorlage.SchichtenList.Count; n++)
                {
                    // A null layer on either side shows a message and returns false, so the
                    // Oberbau counts as unchanged and the following layers are not compared.
                    if (oberbauVorlage.SchichtenList[n] == null)
                    {
                        garvotorMessageBox.ShowMessage("Schicht " + oberbauVorlage.Name + " in " + LOCAL_DIRECTORY_NAME + " kaputt.", "Schicht defekt!");
                        return false;
                    }
                    if (oberbauMain.SchichtenList[n] == null)
                    {
                        DialogResult res = garvotorMessageBox.ShowMessage("Schicht " + oberbauMain.Name + " in " + LOCAL_DIRECTORY_NAME + " kaputt.", "Schicht defekt!");
                        return false;
                    }
                    // The layer fields are compared one after another, and any single difference
                    // returns true.
                    if (oberbauVorlage.SchichtenList[n]._Name != oberbauMain.SchichtenList[n]._Name)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n]._Kennziffer != oberbauMain.SchichtenList[n]._Kennziffer)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n]._Dicke != oberbauMain.SchichtenList[n]._Dicke)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n].FixeBreite != oberbauMain.SchichtenList[n].FixeBreite)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n]._UeberstandLinks != oberbauMain.SchichtenList[n]._UeberstandLinks)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n]._UeberstandRechts != oberbauMain.SchichtenList[n]._UeberstandRechts)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n]._InternalTyp != oberbauMain.SchichtenList[n]._InternalTyp)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n]._Gewerk != oberbauMain.SchichtenList[n]._Gewerk)
                    {
                        return true;
                    }
                    // _Material and ComponentType are compared with !=, not through Equals.
                    if (oberbauVorlage.SchichtenList[n]._Material != oberbauMain.SchichtenList[n]._Material)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n]._IsDickeVariable != oberbauMain.SchichtenList[n]._IsDickeVariable)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n]._WinkelLinks != oberbauMain.SchichtenList[n]._WinkelLinks)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n]._WinkelRechts != oberbauMain.SchichtenList[n]._WinkelRechts)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n]._Farbe != oberbauMain.SchichtenList[n]._Farbe)
                    {
                        return true;
                    }
                    if (oberbauVorlage.SchichtenList[n].ComponentType != oberbauMain.SchichtenList[n].ComponentType)
                    {
                        return true;
                    }

                    // Positionen
                    if (oberbauVorlage.SchichtenList[n]._PositionListGroup != null || oberbauMain.SchichtenList[n]._PositionListGroup != null)
                    {
                        // If only one side has a position group, the layer has changed. If both
                        // have one, all six lists are compared.
                        if (oberbauVorlage.SchichtenList[n]._PositionListGroup != null)
                        {
                            if (oberbauMain.SchichtenList[n]._PositionListGroup != null)
                            {
                                // Lists are compared by count and then by PosNr at each index, so
                                // the same positions in a different order count as a change.
                                // Example: PosNr [1, 2] against [2, 1] is a change.
                                if (oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Oberflaeche._PositionCount == oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_Oberflaeche._PositionCount)
                                {
                                    for (int i = 0; i < oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Oberflaeche._PositionCount; i++)
                                    {
                                        if (oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Oberflaeche._InternalPositionList[i]._PosNr != oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_Oberflaeche._InternalPositionList[i]._PosNr)
                                        {
                                            return true;
                                        }
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                                if (oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Volumen._PositionCount == oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_Volumen._PositionCount)
                                {
                                    for (int i = 0; i < oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Volumen._PositionCount; i++)
                                    {
                                        if (oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Volumen._InternalPositionList[i]._PosNr != oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_Volumen._InternalPositionList[i]._PosNr)
                                        {
                                            return true;
                                        }
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                                if (oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Unterseite._PositionCount == oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_Unterseite._PositionCount)
                                {
                                    for (int i = 0; i < oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Unterseite._PositionCount; i++)
                                    {
                                        if (oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Unterseite._InternalPositionList[i]._PosNr != oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_Unterseite._InternalPositionList[i]._PosNr)
                                        {
                                            return true;
                                        }
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                                // The middle-area list uses the shared helper, which applies the
                                // same count and order rule.
                                if (PositionListDifference(oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_MittlereFlaeche, oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_MittlereFlaeche))
                                {
                                    return true;
                                }
                                if (oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Laenge._PositionCount == oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_Laenge._PositionCount)
                                {
                                    for (int i = 0; i < oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Laenge._PositionCount; i++)
                                    {
                                        if (oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Laenge._InternalPositionList[i]._PosNr != oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_Laenge._InternalPositionList[i]._PosNr)
                                        {
                                            return true;
                                        }
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                                if (oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Stueck._PositionCount == oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_Stueck._PositionCount)
                                {
                                    for (int i = 0; i < oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Stueck._PositionCount; i++)
                                    {
                                        if (oberbauVorlage.SchichtenList[n]._PositionListGroup._PositionList_Stueck._InternalPositionList[i]._PosNr != oberbauMain.SchichtenList[n]._PositionListGroup._PositionList_Stueck._InternalPositionList[i]._PosNr)
                                        {
                                            return true;
                                        }
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }

                    // Formel-Liste
                    if (oberbauVorlage.SchichtenList[n].GetFormulaList() == null && oberbauMain.SchichtenList[n].GetFormulaList() == null)
                    {
                        // nothing to do
                        continue;
                    }

                    // Both formula lists null skips to the next layer above. Exactly one null
                    // means a change. Both present must match in count, and each entry of the
                    // older version must be found in the newer list with the same FormulaStr and
                    // OZValue.
                    if (oberbauVorlage.SchichtenList[n].GetFormulaList() != null && oberbauMain.SchichtenList[n].GetFormulaList() != null)
                    {
                        // Equal counts plus a successful lookup for every older entry means
                        // neither list has entries the other lacks.
                        if (oberbauVorlage.SchichtenList[n].GetFormulaList().Count == oberbauMain.SchichtenList[n].GetFormulaList().Count)
                        {
                            foreach (PropertyBase property in oberbauVorlage.SchichtenList[n].GetFormulaList())
                            {
                                PropertyBase propertyBase;
                                // The lookup is by the property used as key, so an entry whose key
                                // is missing in the newer list counts as a change.
                                if (!oberbauMain.SchichtenList[n].GetFormulaList().TryGetValue(property, out propertyBase))
                                {
                                    // contains no corresponding entry in reference formula list
                                    return true;
                                }

                                // Both entries are cast to SingleFormula before the formula text
                                // and OZ are compared.
                                UserDefinedFormulaContainer.SingleFormula formula = property as UserDefinedFormulaContainer.SingleFormula;
                                UserDefinedFormulaContainer.SingleFormula referenceFormula = propertyBase as UserDefinedFormulaContainer.SingleFormula;

                                // FormulaStr hat sich geändert
                                if (formula.FormulaStr != referenceFormula.FormulaStr)
                                {
                                    return true;
                                }

                                // OZValue hat sich geändert
                                if (formula.OZValue != referenceFormula.OZValue)
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                return true;
            }
            // Reached only when all layers matched, or after a layer comparison finished with
            // continue for both formula lists being null.
            return false;
        }

        /// <summary>
        /// Moves files named "&lt;Guid&gt;.L3D" from "&lt;_LocalPath&gt;\3DMakros.bak" back under
        /// the cleaned names of the matching LastData Oberbauten, and recreates the folder tree
        /// below sDir. Each Guid triggers a full scan of the .bak folder.
        /// </summary>
        private void saveBackupDataRecursively(string sDir, OberbauDirectory parentFolder)
        {
            foreach (GARVOTOR_Guid guid in parentFolder.OberbauIdList._InternalList)
            {
                // The name comes from LastData, so the Guid must be present there.
                GARVOTOR_Oberbau oberbau = GARVOTOR_Oberbauten._Instance.LastData.GetOberbauByGuid(guid._InternalGuid);
                DirectoryInfo d = new DirectoryInfo(Path.Combine(_LocalPath, LOCAL_DIRECTORY_NAME + ".bak"));
                foreach (FileInfo file in d.GetFiles())
                {
                    if (file.Extension == FILE_EXTENSION)
                    {
                        // Guid.ToString gives the same form that backupData uses when naming the
                        // files, so the names can be matched.
                        if (file.Name.Replace(FILE_EXTENSION, "") == guid._InternalGuid.ToString())
                        {
                            // Only the first matching file is moved. File.Move throws if the
                            // target already exists.
                            File.Move(Path.Combine(_LocalPath, LOCAL_DIRECTORY_NAME + ".bak", file.Name), Path.Combine(sDir, dataFunctions.CleanFileName(oberbau.Name) + FILE_EXTENSION));
                            break;
                        }
                    }
                }
            }
            foreach (OberbauDirectory folder in parentFolder.SubDirectories)
            {
                string targetPath = Path.Combine(sDir, dataFunctions.CleanFileName(folder.Name));
                DirectoryInfo directory = Directory.CreateDirectory(targetPath);
                saveBackupDataRecursively(targetPath, folder);
            }
        }

        /// <summary>
        /// Renames every readable .L3D file in sDir and its subfolders to "&lt;Guid&gt;.L3D" and
        /// moves it into backupPath, so files with equal names from different folders do not
        /// collide. A file that fails to read stays where it is.
        /// </summary>
        public void backupData(string sDir, string backupPath)
        {
            SerializationTool serTool = new SerializationTool();
            DirectoryInfo d = new DirectoryInfo(sDir);
            foreach (FileInfo file in d.GetFiles())
            {
                if (file.Extension == FILE_EXTENSION)
                {
                    GARVOTOR_Oberbau tempOberbau = new GARVOTOR_Oberbau();
                    if (serTool.ReadFromFile(tempOberbau, sDir + "\\" + file.Name, true, false))
                    {
                        // File.Move throws if backupPath already has a file with this Guid, for
                        // example when two files carry the same ID.
                        File.Move(sDir + "\\" + file.Name, backupPath + "\\" + tempOberbau.ID.ToString() + FILE_EXTENSION);
                    }
                }
            }
            // The recursion reaches every level below sDir, not only direct subfolders.
            foreach (string directory in Directory.GetDirectories(sDir))
            {
                // The backup folder is skipped while recursing, so backups are not moved into
                // themselves. The path is compared as a combined path.
                if (directory != Path.Combine(_LocalPath, BACKUP_DIRECTORY_NAME))
                {
                    backupData(directory, backupPath);
                }
            }
        }

        /// <summary>
        /// Deletes every file directly in sDir and every subfolder with all its contents, except
        /// the backup folder directly under _LocalPath.
        /// </summary>
        public void deleteData(string sDir)
        {
            foreach (string file in Directory.GetFiles(sDir))
            {
                File.Delete(file);
            }
            foreach (string directory in Directory.GetDirectories(sDir))
            {
                // The skip works only when sDir is written the same way as _LocalPath, because the
                // paths are compared as strings.
                if (directory != Path.Combine(_LocalPath, BACKUP_DIRECTORY_NAME))
                {
                    Directory.Delete(directory, true);
                }
            }
        }

        /// <summary>
        /// Reports unsaved changes: a different Oberbau count, a Guid missing from LastData, a
        /// changed Oberbau, or a folder added or removed at any depth.
        /// </summary>
        public bool dataChanges()
        {
            // With equal counts, every Data key having a match in LastData means both dictionaries
            // hold the same Guids.
            if (GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Count == GARVOTOR_Oberbauten._Instance.LastData.OberbauDictionary.Count)
            {
                foreach (Guid id in GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Keys)
                {
                    if (!GARVOTOR_Oberbauten._Instance.LastData.OberbauDictionary.ContainsKey(id))
                    {
                        return true;
                    }
                    // LastData is passed as the older version and Data as the newer one.
                    if (hasOberbauChanged(GARVOTOR_Oberbauten._Instance.LastData.OberbauDictionary[id], GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary[id]))
                    {
                        return true;
                    }
                }
                // Both directions are checked: the first finds folders that disappeared from Data,
                // the second finds folders added to it.
                if (checkStructureChangesRecursivelyFromVorlage(LOCAL_DIRECTORY_NAME))
                {
                    return true;
                }
                if (checkStructureChangesRecursivelyFromMain(LOCAL_DIRECTORY_NAME))
                {
                    return true;
                }
                return false;
            }
            // A different Oberbau count is a change without further checks.
            return true;
        }

        /// <summary>
        /// Walks the LastData tree and reports true when Data lacks a folder at the same path,
        /// comparing folder names at each level.
        /// </summary>
        private bool checkStructureChangesRecursivelyFromVorlage(string virtualPath)
        {
            string path = virtualPath;
            OberbauDirectory folderVorlage = getDirectoryInFolderStructure(GARVOTOR_Oberbauten._Instance.LastData.MainDirectory, virtualPath);
            OberbauDirectory folderMain = getDirectoryInFolderStructure(GARVOTOR_Oberbauten._Instance.Data.MainDirectory, virtualPath);

            // The corresponding Data folder is gone, which is a structural change.
            if (folderMain == null)
            {
                return true;
            }
            foreach (OberbauDirectory subFolderVorlage in folderVorlage.SubDirectories)
            {
                bool exists = false;
                foreach (OberbauDirectory subFolderMain in folderMain.SubDirectories)
                {
                    if (subFolderVorlage.Name == subFolderMain.Name)
                    {
                        exists = true;
                    }
                }
                // Stops at the first missing subfolder. Existing ones are checked deeper by the
                // recursive call below.
                if (!exists)
                {
                    return true;
                }
                path = virtualPath + "\\" + subFolderVorlage.Name;
                if (checkStructureChangesRecursivelyFromVorlage(path))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The mirror of the walk above. It follows the Data tree and reports folders that LastData
        /// does not have.
        /// </summary>
        private bool checkStructureChangesRecursivelyFromMain(string virtualPath)
        {
            string path = virtualPath;
            OberbauDirectory folderMain = getDirectoryInFolderStructure(GARVOTOR_Oberbauten._Instance.Data.MainDirectory, virtualPath);
            OberbauDirectory folderVorlage = getDirectoryInFolderStructure(GARVOTOR_Oberbauten._Instance.LastData.MainDirectory, virtualPath);

            // The folder is new in Data.
            if (folderVorlage == null)
            {
                return true;
            }
            foreach (OberbauDirectory subFolderMain in folderMain.SubDirectories)
            {
                bool exists = false;
                foreach (OberbauDirectory subFolderVorlage in folderVorlage.SubDirectories)
                {
                    if (subFolderMain.Name == subFolderVorlage.Name)
                    {
                        exists = true;
                    }
                }
                if (!exists)
                {
                    return true;
                }
                path = virtualPath + "\\" + subFolderMain.Name;
                if (checkStructureChangesRecursivelyFromMain(path))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the counts differ or any index holds a different PosNr. Example: [1,
        /// 2] against [1, 3] is true, and two empty lists are false.
        /// </summary>
        internal static bool PositionListDifference(GARVOTOR_PositionList vorlage, GARVOTOR_PositionList main)
        {
            if (vorlage._PositionCount == main._PositionCount)
            {
                for (int i = 0; i < vorlage._PositionCount; i++)
                {
                    // Compared by position, so the same numbers in a different order also count as
                    // a difference.
                    if (vorlage._InternalPositionList[i]._PosNr != main._InternalPositionList[i]._PosNr)
                    {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }
    }
}
