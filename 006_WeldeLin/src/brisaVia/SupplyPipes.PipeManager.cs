/*
 * Central singleton for supply pipes. It gives access to the current project's pipe data, moves
 * pipes between groups, builds filtered pipe sets for the quantity calculation, draws pipes into
 * selection layers and exports them as CPIXML. It also drives the interactive picking of pipes,
 * stations and installation parts, and moves version-1 saved data into the project after loading.
 * FilterPipes must run before CalcMasses, since the calculation works only on the stored filter
 * result. CalculateData(true) arms a one-shot visibility refresh that the next
 * DrawVersorgungsleitungen call consumes. The picking methods share the dragging fields and the
 * current selection rules with their graphic callbacks while a context is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using lorlaZa;
using fenreNo;
using talneRa;

using GeometrieManager;
using torvaRel;
using dalnoRix;
using solsaBex;
using prirozo;
using dradaLin;

using sytaTec;
using caldero;
using solvino;
using fennoNor;

namespace brisaVia
{
    /// <summary>
    /// Simply manage the pipes
    /// </summary>
    public class SupplyPipes : SerializationInterface
    {
        #region Test
        /// <summary>
        /// Fallback data returned by Data whenever no module interface, root node or
        /// SupplyPipeProject is available, so reads and writes in that state go here instead of to
        /// a project.
        /// </summary>
        private SupplyPipeProject.SaveData _data = new SupplyPipeProject.SaveData();
        #endregion Test

        /// <summary>
        /// Same text as the "&lt;Keine&gt;" literal used by the group methods, where it is mapped
        /// to an empty group name.
        /// </summary>
        public const string NONE_BRANCH_NAME = "<Keine>";

        public isl_interface_VL_Definition.MeasureType myMeasureType = isl_interface_VL_Definition.MeasureType.standard;

        public bool createAllwaysVolumes = true;

        /// <summary>
        /// Emptied at the start of every CalcMasses run by ClearAllQuantityVolumes.
        /// </summary>
        public SupplyQuantityCollection mengenCollection = new SupplyQuantityCollection();

        #region Singleton
        private static SupplyPipes instance;

        /// <summary>
        /// Private so that _Instance, which creates the single object lazily on first access, is
        /// the only way to obtain one.
        /// </summary>
        private SupplyPipes()
        {
        }

        public static SupplyPipes _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SupplyPipes();
                }
                return instance;
            }
        }
        #endregion Singleton

        #region SupplyData
        /// <summary>
        /// Resolved on every access, so callers always see the data of whatever project root is
        /// current at that moment.
        /// </summary>
        public SupplyPipeProject.SaveData Data
        {
            get
            {
                if(null == SupplyPipeModuleInterface._Instance)
                {
                    return _data;
                }
                CommonDataObjectNode curRoot = SupplyPipeModuleInterface._Instance.GetRootNode();
                SupplyPipeProject supplyPipeProject;
                // Assigns and tests in one step; a root whose InternalObject is not a
                // SupplyPipeProject also falls back to _data.
                if ((null == curRoot) || (null == (supplyPipeProject = curRoot.InternalObject as SupplyPipeProject)))
                {
                    return _data;
                }

                return supplyPipeProject.Data;
            }
        }

        /// <summary>
        /// Set by CalculateData to its restore argument and consumed once by
        /// RefreshVisibilityAfterLoading on the next draw.
        /// </summary>
        private bool _doRefreshVisibility = false;

        /// <summary>
        /// These pass-throughs re-read Data on each call, so they follow a change of project root
        /// without caching anything.
        /// </summary>
        public IReadOnlyDictionary<string, SupplyGroupData> DictOfGroups => Data.DictOfGroups;

        public IReadOnlyDictionary<Guid, SupplyPipe> DictOfPipes => Data.DictOfPipes;

        public PipePeriods Periods => Data.Periods;
        #endregion SupplyData

        #region Filter
        /// <summary>
        /// Each member carries a Description attribute whose text equals the member name.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        public enum Sparte
        {
            [Description("Gas")]
            Gas,
            [Description("Wasser")]
            Wasser,
            [Description("Strom")]
            Strom,
            [Description("Telefon")]
            Telefon,
            [Description("Breitbandkabel")]
            Breitbandkabel,
            [Description("Fernwärme")]
            Fernwärme,
            [Description("Pipeline")]
            Pipeline,
            [Description("Schmutzwasserkanal")]
            Schmutzwasserkanal,
            [Description("Regenwasserkanal")]
            Regenwasserkanal,
            [Description("Mischwasserkanal")]
            Mischwasserkanal,
            [Description("Abwasserdruckleitung")]
            Abwasserdruckleitung,
            [Description("Brunnenleitung")]
            Brunnenleitung,
            [Description("Leerrohr")]
            Leerrohr
        }

        /// <summary>
        /// Null until FilterPipes runs. It often holds a deferred LINQ query (Where or Intersect),
        /// which is re-evaluated against the current pipe state each time it is enumerated.
        /// </summary>
        private IEnumerable<SupplyPipe> _filteredPipes = null;

        /// <summary>
        /// Builds a new snapshot list on each access. While _filteredPipes is still null, ToList
        /// throws, so FilterPipes must have run first.
        /// </summary>
        public IReadOnlyList<SupplyPipe> FilteredPipes => _filteredPipes.ToList().AsReadOnly();

        public bool HasPipes()
        {
            return Data.HasPipes();
        }

        /// <summary>
        /// Repeats until the user picks nothing. The rules are rebuilt on each pass, so pipes
        /// already moved into the group stop being selectable.
        /// </summary>
        public void AddPipesToGroup(string groupName)
        {
            while (MoveSelectedPipeToGroup(groupName, CreatePipeSelectionRules(groupName, false)));
        }

        /// <summary>
        /// Moves each picked pipe out to "&lt;Keine&gt;". Only pipes currently in the group are
        /// selectable (allowGroupPipes true). The loop ends when the pick is cancelled.
        /// </summary>
        public void RemovePipesToGroup(string groupName)
        {
            while (MoveSelectedPipeToGroup("<Keine>", CreatePipeSelectionRules(groupName, true)));
        }

        /// <summary>
        /// ObjectList is a snapshot of the pipes whose GroupName equals the group. With
        /// allowGroupPipes false, CheckObjectSelection accepts only pipes outside that list.
        /// </summary>
        private PipeSelectionRules CreatePipeSelectionRules(string groupName, bool allowGroupPipes)
        {
            // Pipes without a group are matched on an empty GroupName, so the display name
            // "<Keine>" is turned into an empty string before comparing.
            if (groupName == "<Keine>")
            {
                groupName = string.Empty;
            }
            return new PipeSelectionRules()
            {
                ObjectList = DictOfPipes.Values.Where(p => p.GroupName.Equals(groupName)).ToList().AsReadOnly(),
                AllowObjectList = allowGroupPipes
            };
        }

        /// <summary>
        /// Returns false when the pick yields no pipe, which is what ends the loops in
        /// AddPipesToGroup and RemovePipesToGroup.
        /// </summary>
        private bool MoveSelectedPipeToGroup(string groupName, PipeSelectionRules selectionRules)
        {
            SupplyPipe pipe = SelectPipe(selectionRules);

            if(null == pipe)
            {
                return false;
            }

            MovePipeToGroup(groupName, pipe);
            // The refresh after each single move lets the next pick in the loop show the current
            // grouping.
            Fachkonzept._Instance.RefreshData(refreshSeletionRanges: true);
            Fachkonzept._Instance.RefreshGraphics();
            return true;
        }

        public void MovePipeToGroup(string groupName, SupplyPipe pipe)
        {
            // A null pipe or a pipe already in the target group leaves everything unchanged.
            if (null == pipe || pipe.GroupName.Equals(groupName))
            {
                return;
            }
            
            // Removal and addition each happen only if that group is registered in DictOfGroups.
            // Moving into an unknown group therefore only takes the pipe out of its old group.
            if (DictOfGroups.ContainsKey(pipe.GroupName))
            {
                DictOfGroups[pipe.GroupName].RemovePipe(pipe);
            }
            if (DictOfGroups.ContainsKey(groupName))
            {
                DictOfGroups[groupName].AddPipe(pipe);
            }

            // Visibility is recomputed against the current module visibility, since the pipe's
            // group has changed.
            pipe.RefreshVisibility(SupplyPipeModuleInterface._Instance.IsModuleVisible());
        }

        /// <summary>
        /// This is more like a hack to have some basic data in a new project
        /// </summary>
        public void TestBasicData()
        {
            // Basic data is loaded only when the project has neither pipes nor materials.
            // LoadBasicData itself also skips loading when materials exist.
            if ((HasPipes())|| (Fachkonzept._Instance._Materials.hasMaterials()))
            {
                return;
            }
            LoadBasicData();
        }

        /// <summary>
        /// return a list of unique brached names
        /// </summary>
        /// <returns></returns>
        public List<string> GetBranchList()
        {
            // The dictionary acts as a set: the first pipe with a branch adds it, and later pipes
            // with the same branch are skipped.
            Dictionary<string, string> branchDict = new Dictionary<string, string>();
            foreach (SupplyPipe pipe in DictOfPipes.Values)
            {
                if(!branchDict.ContainsKey(pipe.Branch))
                {
                    branchDict.Add(pipe.Branch,pipe.Branch);
                }
            }
            return branchDict.Values.ToList();
        }

        /// <summary>
        /// Returns a list with all the objects of the pipes
        /// with account for the gap ranges and pits
        /// </summary>
        /// <returns></returns>
        public List<ISupplyObject> ListOfAllObjects()
        {
            // The first pass adds each pipe followed by its user gaps and then its pits. The
            // second pass appends all installation parts at the end. With pipes A and B the order
            // is A, A's gaps, A's pits, B, B's gaps, B's pits, A's parts, B's parts.
            List<ISupplyObject>  returnList = new  List<ISupplyObject>();

            foreach (SupplyPipe pipe in  DictOfPipes.Values)
            {
                returnList.Add(pipe);
                foreach (userGapRange range in pipe.UserDefGaps.rangeList)
                {
                    returnList.Add(range);
                }
                foreach (accessPit pit in pipe.PitContainer.PitList)
                {
                    returnList.Add(pit);
                }
            }
            foreach (SupplyPipe pipe in DictOfPipes.Values)
            {
                foreach (InstallationPart iPart in pipe.DictOfInstallationParts.Values)
                {
                    returnList.Add(iPart);
                }
            }
            return returnList;
        }
        #endregion Filter

        #region Graphic
        /// <summary>
        /// Return all pipes
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SupplyPipe> GetAllPipes()
        {
            return DictOfPipes.Values;
        }

        /// <summary>
        /// Return only active pipes
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SupplyPipe> GetActivePipes()
        {
            // Deferred: IsActive is evaluated whenever the result is enumerated, not when this
            // method returns.
            return DictOfPipes.Values.Where(p => p.IsActive);
        }

        /// <summary>
        /// Clears all the data of the pipes
        /// </summary>
        public void ClearAllElementQuatitys()
        {
            // Works on every pipe, not just the filtered ones. The multi-branch buffers are
            // cleared only when a pipe has such definitions.
            foreach (SupplyPipe pipe in DictOfPipes.Values)
            {
                pipe.clearMyElementQuatitys();
                if (pipe.MehrspartenDefinitionen != null)
                {
                    pipe.MehrspartenDefinitionen.clearBufferQuantitys();
                }
            }
        }

        /// <summary>
        /// Here I collect all the layer that I need to display 
        /// or filter out in other displaying ways
        /// </summary>
        private List<object> selectionLayerList = new List<object>();

        /// <summary>
        /// Adds new selectionlayer if needed
        /// </summary>
        /// <param name="keyobject"></param>
        public void AddSelectionLayer(object keyobject)
        {
            // Each key is stored at most once. List.Contains compares with Equals, so string keys
            // such as branch names match by value.
            if(selectionLayerList.Contains(keyobject))
            {
                return;
            }
            selectionLayerList.Add(keyobject);
        }

        /// <summary>
        /// Returns if the key object already is in our system
        /// </summary>
        /// <param name="keyobject"></param>
        /// <returns></returns>
        public bool ContainsSelectionLayer(object keyobject)
        {
            return selectionLayerList.Contains(keyobject);
        }

        /// <summary>
        /// This one draw our pipes into the graph
        /// </summary>
        /// <param name="GL"></param>
        public void DrawVersorgungsleitungen(localDisplayList GL)
        {
            // Runs before the visibility check, so a pending refresh after loading is consumed
            // even when nothing is drawn.
            this.RefreshVisibilityAfterLoading();

            if (!this.HasPipes() || !SupplyPipeModuleInterface._Instance.IsModuleVisible())
            {
                return;
            } 

            // Clears any current layer assignment, creates the "VL" base layer and sends the
            // following objects into it. A final reset after the loop stops later objects from
            // landing in "VL".
            GL.SetNoObjectsToSelectionLayer();
            DrawingLayer baseLayer = GL.AddSelectionLayerByObject("VL", "VL", "uwsLayer.drw", "VL");
            this.AddSelectionLayer("VL");
            GL.SetFollowingObjectsToSelectionLayer("VL");
            // Now add some selection layers
            foreach (SupplyPipe sP in this.DictOfPipes.Values.ToList())
            {
                // For each pipe, two layers are created under "VL": one named after the branch and
                // one with "BaseLayer" appended. For branch "Gas" these are "Gas" and
                // "GasBaseLayer". Pipes sharing a branch request the same names again, while the
                // local list keeps each name only once.
                DrawingLayer secondaryLayer = GL.AddSelectionLayerByObject(sP.Branch, sP.Branch, "pipe.drw", "VL");
                this.AddSelectionLayer(sP.Branch);
                DrawingLayer baseSecondaryLayer = GL.AddSelectionLayerByObject(sP.Branch+"BaseLayer", sP.Branch + "BaseLayer", "pipe.drw", "VL");
                this.AddSelectionLayer(sP.Branch+"BaseLayer");
                // The pipe is buffered after its branch layers have been requested.
                GL.AddBufferedObject(sP);
            }
            GL.SetNoObjectsToSelectionLayer();
        }
        #endregion Graphic

        #region Masses
        /// <summary>
        /// This calculates groundData
        /// If it comes from the loadingprocess there could be 
        /// other items needed to be restored
        /// </summary>
        /// <param name="restore"></param>
        public void CalculateData(bool restore = false)
        {
            // On restore, the stations of the period links are rebuilt before any pipe
            // recalculates.
            if (restore)
            {
                this.RestoreValuesAfterLoading();
            }
            
            // A call without restore clears the flag, which cancels a refresh still pending from
            // an earlier restore.
            this._doRefreshVisibility = restore;
            foreach (SupplyPipe sP in this.DictOfPipes.Values)
            {
                // Each pipe receives the same restore flag.
                sP.CalculateData(restore);
            }
        }

        /// <summary>
        /// After a load we misst some of the station.
        /// We need the autoumatic calculation of the period
        /// but we need this...
        /// </summary>
        public void RestoreValuesAfterLoading() 
        {
            foreach(pipeFinalizationLink link in this.Periods.LinkedPipes)
            {
                link.RestoreStationAfterLoading();
            }
        }
        private void RefreshVisibilityAfterLoading()
        {
            // One-shot: the refresh runs once after a restore.
            if (this._doRefreshVisibility)
            {
                this.Data.RefreshVisibility(SupplyPipeModuleInterface._Instance.IsModuleVisible());
                // The flag is known to be true here, so this negation always resets it to false.
                this._doRefreshVisibility = !this._doRefreshVisibility;
            }
        }

        /// <summary>
        /// Builds an eager list of the active pipes linked to the period.
        /// </summary>
        private IEnumerable<SupplyPipe> GetFilteredPipesByPeriod(buildingPeriod bPeriod)
        {
            List<SupplyPipe> pipes = new List<SupplyPipe>();
            // Each link returned for the period's ID is processed in turn.
            foreach(pipeFinalizationLink link in this.Periods.GetListOfPeriodsByID(bPeriod.myID))
            {
                SupplyPipe pipe = link.pipeLink.GetPipe();
                if (pipe != null)
                {

                    if (pipe.IsActive)
                    {
                        // Side effect: each matching pipe's calculation range is narrowed to the
                        // link's start and end at filter time. A pipe linked twice is added twice
                        // and keeps the range of its last link.
                        pipe.setCalcRange(link.start, link.end);
                        pipes.Add(pipe);
                    }
                } else
                {
                    // A link whose pipe cannot be resolved only produces a message. Processing
                    // continues with the next link.
                    garvotorMessageBox.ShowMessage("Leitung für die Bauperiode: " + bPeriod.ToString()+" nicht gefunden!","");
                }
            }
            return pipes;
        }

        /// <summary>
        /// Joins the texts for display. [] gives "", ["a"] gives "a", and ["a","b","c"] gives "a, b
        /// &amp; c".
        /// </summary>
        private static string ConcatToString<T>(IReadOnlyList<T> list)
        {
            switch (list.Count)
            {
                case 0:
                    return string.Empty;
                case 1:
                    return list[0].ToString();
                default:
                    return string.Format(
                        "{0} & {1}",
                        string.Join(", ", list.Take(list.Count - 1)),
                        list[list.Count - 1]
                    );
            }
        }

        /// <summary>
        /// Shortcut: select all active pipes with no criteria and no description text.
        /// </summary>
        public string FilterPipes()
        {
            return this.FilterPipes(null, "", null, null, quantityFilter.all);
        }

        /// <summary>
        /// Filtert die Rohre nach den unterschiedlichsten Variationen
        /// Returns a String of the selected Filteroptions
        /// </summary>
        /// <param name="bPeriod"></param>
        /// <param name="branch"></param>
        /// <param name="costBearer"></param>
        /// <param name="location"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public string FilterPipes(buildingPeriod bPeriod, string branch, Kostentraeger.Basis costBearer, Garvotor_Location location, quantityFilter filter)
        {
            IEnumerable<SupplyPipe> pipes = GetActivePipes();

            // With the all flag set, every other flag and argument is ignored and the active pipes
            // are used unchanged.
            if (filter.HasFlag(quantityFilter.all))
            {
                _filteredPipes = pipes;
                return string.Empty;
            }

            List<string> filterStrings = new List<string>();
            // Reset to null so that the first criterion applied becomes the base set and each
            // later criterion intersects with it.
            _filteredPipes = null;

            if (filter.HasFlag(quantityFilter.branch))
            {
                // The branch is compared exactly, so an empty branch matches only pipes with an
                // empty Branch. Its text is added even when it is empty.
                FilterPipesByIntersection(pipes.Where(sP => sP.Branch == branch));
                filterStrings.Add(branch);
            }

            if (filter.HasFlag(quantityFilter.costBearer))
            {
                // Cost bearer, location and period criteria are skipped without notice when their
                // argument is null. They then add no description text either.
                if (null != costBearer)
                {
                    FilterPipesByIntersection(pipes.Where(sP => sP.KostentraegerID == costBearer.ID));
                    filterStrings.Add(costBearer.Name);
                }
            }

            if (filter.HasFlag(quantityFilter.location))
            {
                if (null != location)
                {
                    FilterPipesByIntersection(pipes.Where(sP => sP.OrtID == location.ID));
                    filterStrings.Add(location.Name);
                }
            }

            if (filter.HasFlag(quantityFilter.period))
            {
                if (null != bPeriod)
                {
                    // Unlike the other criteria, this one is evaluated immediately and sets
                    // calculation ranges on the matching pipes.
                    FilterPipesByIntersection(this.GetFilteredPipesByPeriod(bPeriod));
                    filterStrings.Add(bPeriod.ToString());
                }
            }

            // If no criterion was applied, because no flags were set or all arguments were null,
            // the result is an empty set rather than all pipes.
            if (null == _filteredPipes)
            {
                _filteredPipes = new List<SupplyPipe>();
            }

            return ConcatToString(filterStrings);
        }

        /// <summary>
        /// The first criterion is stored as it is. Each later one is intersected by pipe ID, for
        /// example {A,B,C} and {B,C,D} give {B,C}. Intersect yields distinct pipes in the order of
        /// the earlier set.
        /// </summary>
        private void FilterPipesByIntersection(IEnumerable<SupplyPipe> pipes)
        {
            if (null == _filteredPipes)
            {
                _filteredPipes = pipes;
                return;
            }

            // Matching by Guid means two sequences are compared on identity, not on references.
            var comparer = fennoNor.garvotor_customComparer.ProxyEqualityComparer.Create<SupplyPipe, Guid>(pipe => pipe.ID);
            _filteredPipes = _filteredPipes.Intersect(pipes, comparer);
            return;
        }

        /// <summary>
        /// Da der vor Ausschachtung die Mengen gefüllt werden, müssen diese vorher gelöscht sein.
        /// Diese Voraussetzung ist erfüllt, da die Methode im Rahmen der Ausschachtung aufgerufen wird.
        /// Diese erfolgt im Rahmen der Mengenermittlung, in der zu Begin aller Mengen gelöscht werden.
        /// </summary>
        private void ClearAllQuantityVolumes()
        {
            // The shared quantity collection is emptied completely, but volumes are cleared only
            // on the pipes in the current filter result.
            mengenCollection.Clear();
            foreach (SupplyPipe pipe in _filteredPipes)
            {
                pipe.clearAllQuantityVolumes();
            }
        }

        /// <summary>
        /// This one calculats all the needed masses
        /// Based on the actual filter!
        /// </summary>
        /// <param name="showErrors"></param>
        /// <returns></returns>
        public bool CalcMasses(bool showErrors = false)
        {
            // Without a previous FilterPipes call there is nothing to calculate, so the method
            // reports failure without changing anything.
            if (null == _filteredPipes)
            {
                return false;
            }

            // The global error list is emptied first, so any errors shown afterwards come from
            // this run only.
            GARVOTOR_errorList._Instance.clearErrors();

            // Order matters: the filtered volumes, the element quantities of all pipes and the
            // block lists of all pipes are reset before anything is recomputed.
            this.ClearAllQuantityVolumes();
            ClearAllElementQuatitys();
            RefrehsBlockLists();

            foreach (SupplyPipe pipe in _filteredPipes)
            {
                // For each pipe: base data, soil horizon and a reset of pit quantities, then both
                // calculation-range initialisations. Pipe quantities are computed while those
                // ranges are set, the range is reset, and the pit quantities are computed for both
                // flag values.
                pipe.CalculateData();
                pipe.createSoilHorizon();
                pipe.PitContainer.ClearAllQuantitys();
                pipe.iniCalcRanges(true);
                pipe.iniCalcRanges(false);
                pipe.calcMyQuantitys();
                pipe.reSetCalcRange();
                pipe.PitContainer.calcMyQuantitys(true);
                bool hasAccesPitError = pipe.PitContainer.calcMyQuantitys(false);
            }

            // The error dialog appears only when asked for and when errors exist. Cancel returns
            // false and skips the graphic refresh, but the computed quantities are kept.
            if (showErrors)
            {
                if (GARVOTOR_errorList._Instance.hasErrors)
                {
                    Form errorForm = new frmErrorMessg("Es Sind Fehler bei der Mengenermittlung aufgetreten!", "globales Ergebnis: ", true);
                    DialogResult result = errorForm.ShowDialog();
                    if (errorForm.DialogResult == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            
            // Reached on success or when the dialog is closed other than with Cancel.
            SupplyPipeModuleInterface._Instance.RefreshModuleGraphic();

            return true;
        }

        public void RefrehsBlockLists()
        {
             // All block lists are emptied in a first pass, so none still holds entries when any
             // pipe rebuilds its own in the second pass.
             foreach (SupplyPipe pipe in this.DictOfPipes.Values)
             {
                 pipe.BlockListContainer.rangeList.Clear();
             }
             foreach (SupplyPipe pipe in this.DictOfPipes.Values)
             {
                pipe.refrehsBlockList();
             }
        }
        #endregion Masses

        #region Serialization
        //Data to save:
        int _serializationVersion = 2; // Version 2 with new design

        //V1
        List<SupplyPipe> _listOfPipes = new List<SupplyPipe>();
        /// <summary>
        /// Receives the periods of a version-1 file. UpdateAfterLoading moves them into Data.
        /// </summary>
        PipePeriods _periods = new PipePeriods();

        /// <summary>
        /// Data for the serilisation.
        /// Special for the moment: add only if it is needed
        /// </summary>
        /// <param name="cb"></param>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 2 as the current version. SerializationVersion then reports the version
            // being handled and is stored for UpdateAfterLoading.
            cb.HandleVersion(2);
            _serializationVersion = cb.SerializationVersion;

            // Only version 1 registers the pipe list and periods here. For version 2 this class
            // registers no data.
            if(cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(_listOfPipes);
                cb.AddObject(_periods);
            }
        }

        public void UpdateAfterLoading()
        {
            // Migration: version-1 pipes and periods are copied into Data and linked. The version
            // is then raised, for example from 1 to 2, so a second call does nothing.
            if (_serializationVersion <= 1)
            {
                // Data may be the local fallback _data at this point if no project root is
                // available.
                Data.SetPipeDictionary(_listOfPipes);
                Data.SetPeriods(_periods);
                LinkAdditionalData(_listOfPipes);
                ++_serializationVersion;
            }
        }

        public void LinkAdditionalData()
        {
            // Returns at once for an empty project, so no basic data is loaded for it.
            if (!DictOfPipes.Any())
                return;

            LinkAdditionalData(DictOfPipes.Values.ToList()); 
        }

        /// <summary>
        /// Sets the basic data
        /// added some error checking
        /// </summary>
        public void LinkAdditionalData(List<SupplyPipe> listOfPipes)
        {
            // An empty list returns before LoadBasicData, so nothing is loaded or checked.
            if (listOfPipes.Count == 0)
            {
                return;
            }

            // Materials and types must be present before the type lookups below can succeed.
            LoadBasicData();
            foreach (SupplyPipe pipe in listOfPipes)
            {
                // Assigns the property to itself so that its setter runs once more with the loaded
                // key.
                pipe.TypeKey = pipe.TypeKey;
                // A pipe with an unknown type is kept and only reported in the global error list.
                // The same applies to installation parts below.
                if(Fachkonzept._Instance.GetSupplyPipeTypeByID(pipe.TypeKey) == null)
                {
                    GARVOTOR_errorList._Instance.addError(pipe.GetDisplayName() + ":  Typ wurde nicht gefunden!!", ISL_ErrorTyp.Fehler);
                }
                foreach (InstallationPart iP in pipe.DictOfInstallationParts.Values)
                {
                    if(Fachkonzept._Instance.getInstallationPartTypeByGuiD(iP._TypID) == null)
                    {
                        GARVOTOR_errorList._Instance.addError(iP.GetDisplayName() + ":  Teilbauwerkstyp wurde nicht gefunden!!", ISL_ErrorTyp.Fehler);
                    }
                }
            }

            // Range links are set in a separate pass, after every pipe in the list has been
            // checked.
            foreach (SupplyPipe pipe in listOfPipes)
            {
                pipe.RangeListContainer.SetLinks();
            }
        }

        public void LoadBasicData()
        {
            // Existing materials stop all loading, including the pipe and installation part types.
            if(Fachkonzept._Instance._Materials.hasMaterials())
            {
                return;
            }
            // The data file is set up first, then materials, pipe types and installation part
            // types are loaded in that order.
            Fachkonzept._Instance.SetupDataFile();
            Fachkonzept._Instance.LoadMaterials();
            Fachkonzept._Instance.LoadSupplyPipeTypes();
            Fachkonzept._Instance.LoadInstallationPartTypes();
        }

        #endregion Serialization

        #region XMLExport
        public bool SaveCPI(string filename)
        {
            // The export tool and the export options are both built from the same OZ mask. The
            // options supply the property prefix used below.
            var cpixml = new CpixmlExportTool(Leistungsverzeichnis.Instance.OZMask);
            ICPIXMLExportOptions exportSettings = new SimpleCPIXMLExportOptions(Leistungsverzeichnis.Instance.OZMask);

            foreach (SupplyPipe sP in this.DictOfPipes.Values)
            {

                // Pipes without 3D data are skipped entirely, including their installation parts
                // and partial volumes.
                if (sP.hasAny3dData())
                {
                    //Leitung anlegen
                    CpixmlExportTool.Part pipeCPIObject = cpixml.NewRoot("Leitung" + sP.ToString());
                    // The root reuses the pipe's ID, so a pipe keeps the same GlobalID across
                    // exports.
                    pipeCPIObject.GlobalID = sP.ID;
                    // Each pipe cylinder becomes its own blue volume with a name and object-type
                    // property plus its triangles.
                    foreach (var pipeCylinder in sP.pipes3D)
                    {
                        //mit Durchmesser verbinden
                        CpixmlExportTool.Volume pipeInternObject = pipeCPIObject.NewVolume("Rohr" + sP.ToString());
                        pipeInternObject.Material = cpixml.AddOrGetTempMaterialByColor(Color.Blue);
                        pipeInternObject.AddPropertyString("Bezeichnung", sP.ToString(), exportSettings.PropertyPrefix, null);
                        pipeInternObject.AddPropertyString("Objektart", "Rohr", exportSettings.PropertyPrefix, null);
                        pipeInternObject.AddTriangles(pipeCylinder.triangelContainer);
                    }
                    foreach (InstallationPart part in sP.DictOfInstallationParts.Values)
                    {
                        // Installation parts without 3D geometry are left out.
                        if (part.my3DParts != null)
                        {
                            CpixmlExportTool.Volume partCPIObject = pipeCPIObject.NewVolume("Teilbauwerk" + part.SupplyName);
                            partCPIObject.Material = cpixml.AddOrGetTempMaterialByColor(Color.Blue);
                            partCPIObject.AddPropertyString("Bezeichnung", part.SupplyName, exportSettings.PropertyPrefix, null);
                            partCPIObject.AddPropertyString("Objektart", "Teilbauwerk", exportSettings.PropertyPrefix, null);
                            partCPIObject.AddTriangles(part.my3DParts.triangelContainer);
                        }
                    }

                    // Excavation and fill partial volumes are written only when their lists are
                    // non-empty, each under its own composite child.
                    if (sP.TeilVoluminaAushub != null && sP.TeilVoluminaAushub.Count > 0)
                    {
                        //Komplett zusammengefasste Teilvolumina des Aushubs hinzufügen
                        CreateVolParts(pipeCPIObject, "TeilVoluina_Aushub", sP.TeilVoluminaAushub, exportSettings);
                    }
                    if (sP.TeilVoluminaEinbau != null && sP.TeilVoluminaEinbau.Count > 0)
                    {
                        //Komelett zusammengefasste Teilvolumina der vermaßung hinzufügen
                        CreateVolParts(pipeCPIObject, "TeilVoluina_Einbau", sP.TeilVoluminaEinbau, exportSettings);
                    }
                }
            }

            // Writes the file under the root "Versorgungsleitungen" / "VL". The method returns
            // true once this call completes.
            cpixml.PerformOutputWithRootnode("Versorgungsleitungen", "VL", filename);
            return true;
        }

        private void CreateVolParts(CpixmlExportTool.Part pipeCPIObject, string type, List<teilVolumen> volList, ICPIXMLExportOptions options)
        {
            // The composite child and every volume inside it get fresh random GUIDs, so these IDs
            // differ on every export.
            CpixmlExportTool.Part partPipeCPIObject = pipeCPIObject.NewChild(type);
            partPipeCPIObject.GlobalID = Guid.NewGuid();
            partPipeCPIObject.Composite = true;
            foreach (teilVolumen vol in volList)
            {
                CpixmlExportTool.Volume partCPIObject = partPipeCPIObject.NewVolume(vol.description);
                partCPIObject.GlobalID = Guid.NewGuid();
                // Each partial volume writes its own properties and triangles into the new CPIXML
                // volume.
                vol.setCPIPropertyAndTriangelsManholeGeo(partCPIObject, options);
            }
        }
        #endregion XMLExport

        #region Pipe Data
        public string GetNextPipeName()
        {
            // An empty project starts numbering at "1".
            if (!this.HasPipes())
            {
                return "1";
            }

            // Each name is parsed as an integer (non-numeric gives 0) and incremented, and the
            // largest value wins. Names "3", "7" and "A" give 4, 8 and 1, so the result is "8".
            int maxValue = this.DictOfPipes.Values.Select(p => { int name = 0; bool test = int.TryParse(p.SupplyName.ToString(), out name); return ++name; }).Max();

            return maxValue.ToString();
        }

        public SupplyPipe GetPipeByName(string pipename)
        {
            // Exact, case-sensitive match. Returns the first pipe found, or null when none
            // matches.
            return DictOfPipes.Values.FirstOrDefault(pipe => { return pipe.SupplyName.Equals(pipename); });
        }

        public SupplyPipe GetPipeByIndex(int i)
        {
            // Indexes the dictionary's key enumeration, so an index outside 0..Count-1 throws.
            return GetPipeByID(DictOfPipes.Keys.ElementAt(i));
        }

        public SupplyPipe GetPipeByID(Guid id)
        {
            // An unknown ID yields null instead of throwing.
            if (!DictOfPipes.ContainsKey(id))
            {
                return null;
            }
            return DictOfPipes[id];
        }
        #endregion Pipe Data

        #region Movementfunctions
        /// <summary>
        /// This is the start point for the movement of a Part of a pipe form the batch
        /// The movement should be done with a dragging function
        /// </summary>
        private InstallationPart draggingPart = new InstallationPart();

        /// <summary>
        /// This is the Pipe, that the InstallationPart ist dragged on...
        /// </summary>
        private SupplyPipe draggingPipe = new SupplyPipe();

        /// <summary>
        /// Dragging callback of PickInstallationPart. Before the position is fixed, it snaps the
        /// part's station and distance to the cursor and draws a preview. Afterwards it keeps the
        /// station point and rotates the preview toward the cursor.
        /// </summary>
        public void CallDraggingMoveSymbol(graphicInteractiveContext.DraggingData dragging)
        {
            GeoPoint3D point3D = new GeoPoint3D(dragging.World.X, dragging.World.Y, 0d);
            if(!setRotation)
            {
                // This updates the dragged part itself, so the last preview position stays on the
                // part even if the pick is later aborted.
                GetStationAndDistance(this.draggingPart, point3D);
                this.draggingPart.drawMe(dragging.DGL, true, this.draggingPipe);
            } else
            {
                GeoPoint3D base3Point;
                point3D = draggingPart.GetCenterPointAndStationPoint(draggingPipe, out base3Point);
                // In the preview, the rotation is measured from the part's center point on the
                // pipe to the cursor.
                this.draggingPart._Rotation = GeoTool.Get().PointDirection(point3D, dragging.World);
                this.draggingPart.drawMe(dragging.DGL, true, this.draggingPipe, point3D.X, point3D.Y);
            }
        }

        /// <summary>
        /// Pick the final position and rotation of a installationpart.
        /// First the position and thasn the rotation
        /// the return value shows, if all the work was done
        /// </summary>
        /// <param name="iP"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="rotation"></param>
        /// <returns></returns>
        public bool PickInstallationPart(InstallationPart iP, out double X, out double Y, out double rotation)
        {
            // draggingPipe is set to the same current pipe that GetStationAndDistance uses, so
            // preview and snapping refer to one pipe.
            this.draggingPipe = Fachkonzept._Instance.CurrentSupplyPipe;
            this.draggingPart = iP;
            X = 0d;
            Y = 0d;
            rotation = 0d;
            bool pickOk = true;
            // Starts in the position phase. The field is shared with the dragging callback.
            setRotation = false;
            graphicInteractiveContext iC = SupplyPipeModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            iC.AddSelectionByType(typeof(GeoPoint3D));
            // The first accepted input, a selected point or a free coordinate, fixes the position.
            // The second fixes the rotation and ends the loop. Any other input aborts with false.
            while (true)
            {
                iC.DisplayText("Bitte eine Stelle in der Zeichenfäche Picken!");
                // The dragging function is installed again before each input request.
                iC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(CallDraggingMoveSymbol));
                InputKind input = iC.InputCoordAndSelect();

                if (input == InputKind.InputSelect)
                {
                    try
                    {
                        // A selected object that is not a GeoPoint3D makes the cast throw, which
                        // aborts the pick with false.
                        GeoPoint3D point3D = (GeoPoint3D)iC.SelectedObject;
                        if(!setRotation)
                        {
                            GetStationAndDistance(iP, point3D);
                            X = point3D.X;
                            Y = point3D.Y;
                            setRotation = true;
                        } else
                        {
                            // The final rotation is the direction from the stored X and Y of the
                            // first pick to the second point.
                            rotation = GeoTool.Get().CoordDirection(X, Y, point3D.X, point3D.Y);
                            break;
                        }
                    }
                    catch
                    {
                        pickOk = false;
                        break;
                    }
                }
                else
                {
                    if (input == InputKind.InputCoord)
                    {
                        GeoPoint point = new GeoPoint();
                        point.X = iC.SelectedCoordX;
                        point.Y = iC.SelectedCoordY;
                        if (setRotation)
                        {
                            rotation = GeoTool.Get().CoordDirection(X, Y, point.X, point.Y);
                            break;
                        }
                        else
                        {
                            GetStationAndDistance(iP, point);
                            X = point.X;
                            Y = point.Y;
                            setRotation = true;
                        }
                    }
                    else
                    {
                        pickOk = false;
                        break;
                    }
                }
            }
            // Runs on every exit, including aborts, so 3D geometry is always rebuilt for the part
            // as it stands.
            iC.CloseContextOnly();
            iP.create3D();
            return pickOk;
        }

        /// <summary>
        /// Selecting a pipe with the possibilty to filter it
        /// </summary>
        /// <returns></returns>
        public SupplyPipe SelectPipe()
        {
            // Default rules with no extra restrictions.
            return SelectPipe(new PipeSelectionRules());
        }

        private SupplyPipe SelectPipe(PipeSelectionRules selectionRules)
        {
            // The as cast turns any selected object that is not a pipe into null.
            SupplyPipe pipe = SelectObject(selectionRules) as SupplyPipe;
            return (null == pipe) ? null : pipe;
        }

        /// <summary>
        /// Set by SelectObject and read by CheckObjectSelection while a pick is active. It keeps
        /// the last rules after the pick ends.
        /// </summary>
        private ISelectionRules _currentSelectionRules = new CustomSelectionRules();

        /// <summary>
        /// Picks an existing object (on the given rules)
        /// You can Filter the objecttype, that is allowed to be choosen
        /// </summary>
        /// <returns></returns>
        public object SelectObject()
        {
            return SelectObject(new CustomSelectionRules());
        }

        /// <summary>
        /// Picksfrom the regarding list. Set the Allowlist to true, if you want to 
        /// search in these objects, else if searches non list objects
        /// </summary>
        /// <param name="selectionRules"></param>
        /// <returns></returns>
        public object SelectObject(ISelectionRules selectionRules)
        {
            object returnObject = null;
            // Stored before the context opens, so the selection delegate sees these rules for the
            // whole pick.
            _currentSelectionRules = selectionRules;
            graphicInteractiveContext iC = SupplyPipeModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            iC.AddSelectionByTypes(selectionRules.Types);
            iC.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(CheckObjectSelection));
            iC.DisplayText(selectionRules.Message);
            // Only a selection yields an object. Any other input, or an exception while reading
            // SelectedObject, returns null.
            switch (iC.SelectObject())
            {
                case InputKind.InputSelect:
                    try
                    {
                        returnObject = iC.SelectedObject;
                    }
                    catch
                    {
                    }
                    break;
            }
            iC.CloseContextOnly();
            return returnObject;
        }

        public bool CheckObjectSelection(object connectedObject)
        {
            if (_currentSelectionRules == null)
            {
                return true;
            }
            // Compares two booleans. With AllowObjectList true, only objects in ObjectList pass.
            // With false, only objects not in it pass. For example, a pipe that is in the list
            // with AllowObjectList false is rejected.
            return _currentSelectionRules.AllowObjectList == _currentSelectionRules.ObjectList.Contains(connectedObject);
        }

        #region Station

        /// <summary>
        /// Summarize the Selection of a station...
        /// </summary>
        /// <param name="pipe"></param>
        /// <returns></returns>
        public SupplyPipe.Station SelectStation(SupplyPipe pipe, string displayText = "Bitte eine Station picken!")
        {
            GeoPoint pickedPoint = null;
            graphicInteractiveContext iC = SupplyPipeModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            // The station preview callback reads this field, and it stays set to this pipe after
            // the method returns.
            this.draggingPipe = pipe;
            iC.InitSelection();
            iC.AddSelectionByType(typeof(InterfacePointBase));
            iC.DisplayText(displayText);
            iC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(CallDraggingMoveStation));

            // A selected interface point and a typed coordinate are both reduced to a plain X/Y
            // point.
            InputKind input = iC.InputCoordAndSelect();
            if (input == InputKind.InputSelect)
            {
                InterfacePointBase point = (InterfacePointBase)iC.SelectedObject;
                pickedPoint = new GeoPoint(point.X, point.Y);
            }
            else if (input == InputKind.InputCoord)
            {
                pickedPoint = new GeoPoint(iC.SelectedCoordX, iC.SelectedCoordY);
            }

            SupplyPipe.Station stationToRetun = null;
            CommonDataBaseStation station = null;
            if (pickedPoint != null)
            {
                // The boolean result is not checked. Only the out station is used, and a cancelled
                // pick leaves it null.
                var test = pipe.GetStationOnAxis(pickedPoint.X, pickedPoint.Y, out station);
            }
            iC.CloseContextOnly();

            // Anything that is not a SupplyPipe.Station, including null, returns null.
            if (station is SupplyPipe.Station)
            {
                stationToRetun = (SupplyPipe.Station)station;
            }
            return stationToRetun;
        }

        public void CallDraggingMoveStation(graphicInteractiveContext.DraggingData dragging)
        {
            GeoPoint3D point3D = new GeoPoint3D(dragging.World.X, dragging.World.Y, 0d);

            if (this.draggingPipe != null)
            {
                // Draws only when the cursor can be projected onto the pipe's axis. A
                // SupplyPipe.Station is marked as originating from the line before it is drawn.
                if (this.draggingPipe.GetStationOnAxis(point3D.X, point3D.Y, out CommonDataBaseStation resultStation))
                {
                    var test = resultStation as SupplyPipe.Station;
                    if (test != null)
                    {
                        test.Origin = IAxisStation.StationOrigins.toLine;
                    }
                    bool ok = resultStation.drawObject(dragging.DGL);
                }
            }
        }
        #endregion Station

        /// <summary>
        /// Checks the closest part and sets the station and distance for the given installation part
        /// </summary>
        /// <param name="iP"></param>
        /// <param name="pointSomewhere"></param>
        public void GetStationAndDistance(InstallationPart iP, GeoPoint pointSomewhere)
        {
            SupplyPipe.Station station = null;
            double dist = 0d;
            // Always measures against the current supply pipe, not against a pipe stored on the
            // part. It relies on receiving a non-null station.
            Fachkonzept._Instance.CurrentSupplyPipe.getStationAndDistance(pointSomewhere, out station, out dist);
            // The station is marked as a station origin before being assigned to the part together
            // with its distance.
            station.Origin = IAxisStation.StationOrigins.station;
            iP._Station = station;
            iP._Abstand = dist;
        }
        #endregion Movementfunctions

        #region stationcutter
        public stationRange GetCorrespondingStations(SupplyPipe mainPipe, SupplyPipe secondaryPipe, double startMain, double endMain)
        {
            stationRange stations = new stationRange();
            EQPAxisTool.EQPTAxisDef mainPipeDef = new EQPAxisTool.EQPTAxisDef();
            EQPAxisTool.EQPTAxisDef secPipeDef = new EQPAxisTool.EQPTAxisDef();

            // Both pipes are turned into axis definitions so that lines on the main axis can be
            // intersected with the secondary axis.
            mainPipe.AddLineDataToAxis(mainPipeDef);
            secondaryPipe.AddLineDataToAxis(secPipeDef);

            GeoLine startLine = new GeoLine();
            GeoPoint cutpoint = new GeoPoint();
            // A line with extents of 5 and 5 is built at startMain on the main axis. The first cut
            // with the secondary axis becomes the start station on the secondary pipe.
            var test = mainPipeDef.CreateLineAtStation(startMain, 5d, 5d, ref startLine, ref cutpoint);
            List<EQPAxisTool.EQPTAxisCutPoint> cutPointList = new List<EQPAxisTool.EQPTAxisCutPoint>();
            if (secPipeDef.GetCutpointsByLine(startLine, ref cutPointList, cutpoint, false))
            {
                stations.start = new SupplyPipe.Station(secondaryPipe, cutPointList[0].Station, IAxisStation.StationOrigins.orgin);
            }

            GeoLine endline = new GeoLine();
            // The same is done at endMain, reusing cutpoint and the cleared cut list.
            mainPipeDef.CreateLineAtStation(endMain, 5d, 5d, ref endline, ref cutpoint);
            cutPointList.Clear();
            if (secPipeDef.GetCutpointsByLine(endline, ref cutPointList, cutpoint, false))
            {
                stations.end = new SupplyPipe.Station(secondaryPipe, cutPointList[0].Station, IAxisStation.StationOrigins.orgin);
            }
            // If a line does not cut the secondary axis, that end keeps the value given by the new
            // stationRange.
            return stations;
        }
        #endregion

        #region Selection

        /// <summary>
        /// Phase flag shared by PickInstallationPart and CallDraggingMoveSymbol: false while
        /// choosing the position, true while choosing the rotation.
        /// </summary>
        private bool setRotation;
        #endregion


    }
}
