/*
 * Runs a shared position-selection control as a modal dialog and turns what the user accepts into
 * position lists or changes on a drawing object. ShowPositionSelectionDialog fills the control
 * with positions stored on the work object, or with the last list remembered for that object kind,
 * then returns and remembers the accepted selection. CallControlPositionChange edits an existing
 * work object and, depending on the tab active at acceptance, writes a position list, one layer
 * definition or a macro-based volume construction into it, then refreshes the module nodes. Both
 * methods pass InitializeForm to ShowForm, and it reads _gmObject, so that field is set before the
 * form is shown.
 */
using DevExpress.XtraEditors;
using solvino.drareTra;
using calvaTec;
using calvaTec.DataStructures;
using static calvaTec.DataStructures.gmLayerConnectionLocal;
using sytaTec;
using zendeRa;
using torvaRel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyGM.garvotor_positionsWahl
{
    // To Load this dialog and handle result
    public class DialogLeistungsverzeichnisSelection
    {
        #region class members

        /// <summary>
        /// Private fields
        /// </summary>
        private gmObjectBase _gmObject;

        private List<PositionStufe> positionsListe = new List<PositionStufe>();
        /// <summary>
        /// The control is the shared _Instance, so its Accepted flag, selections and tab state are
        /// common to every dialog this class opens.
        /// </summary>
        private xctrlLeistungsverzeichnisSelection lvAuswahl = xctrlLeistungsverzeichnisSelection._Instance;
        /// <summary>
        /// May end up referencing one of the control's remembered lists or the work object's list
        /// itself, so changes to its entries reach those lists too.
        /// </summary>
        private List<PositionStufe> currentPositions = new List<PositionStufe>();
        /// <summary>
        /// Reloaded from the node only when byObjectType is false; otherwise it keeps the value the
        /// previous call left, which is an empty list on a new instance.
        /// </summary>
        private List<PositionStufe> poslistEditMode = new List<PositionStufe>();


        #endregion class members

        #region Constructor

        public DialogLeistungsverzeichnisSelection()
        {
        }

        #endregion Constructor

        public List<PositionStufe> ShowPositionSelectionDialog(gmObjectBase gmobj,
            string formCaption = "Position zuordnen", DevExpress.Utils.Svg.SvgImage formIcon = null)
        {
            _gmObject = gmobj;
            // If either the interface instance or the work object is missing, the empty fallback
            // sends control to the remembered-list branch below.
            var posisFromObj = gmModuleInterface._Instance?.GetWorkObject(gmobj)?.GetPositionList() ?? new List<PositionStufe>();

            // Positions already stored on the work object take priority and are removed from it
            // once the dialog is accepted, so a cancelled dialog keeps them. Otherwise the
            // last list remembered for that object kind is offered.
            bool removeStoredPositions = false;
            if (posisFromObj.Count > 0)
            {
                currentPositions = posisFromObj;
                removeStoredPositions = true;
            }
            else
            {
                // For an object that is none of the three kinds, currentPositions keeps its
                // earlier value: an empty list on first use, or whatever an earlier call on this
                // instance left.
                currentPositions = gmobj is gmObjectArea
                    ? lvAuswahl.currentAreaPositionList
                    : gmobj is gmObjectLine
                        ? lvAuswahl.currentLinePositionList
                        : gmobj is gmObjectPointsymbol
                            ? lvAuswahl.currentSymbolPositionList
                            : currentPositions;
            }

            // Blanks UserFactor on every entry before display; because the list may be shared,
            // this also changes the stored or remembered entries.
            ClearValueWithoutDefault(currentPositions);

            lvAuswahl.prepareControlForPositionEdit(gmobj, currentPositions);

            lvAuswahl.ShowForm(formCaption, MainForm._Instance, true,
                formSvgImage: formIcon,
                postInit: InitializeForm);

            // On cancel a new empty list is returned and the positions stored on the work object
            // stay in place.
            if (!lvAuswahl.Accepted)
            {
                return new List<PositionStufe>();
            }

            if (removeStoredPositions)
            {
                // The stored positions are dropped only after acceptance. The same lookup returned
                // a non-empty list above, so the instance and work object exist here.
                gmModuleInterface._Instance.GetWorkObject(gmobj).RemovePositionListComplete();
            }

            // With an empty selection, positionsListe keeps its previous value and the remembered
            // list for the object kind is not overwritten.
            if(lvAuswahl.getSelectedPositionList().Count != 0)
            {
                positionsListe = lvAuswahl.getSelectedPositionList();
                lvAuswahl.setCurrentPositionListByObject(gmobj,positionsListe);
            }

            return positionsListe;
        }

        internal static void ClearValueWithoutDefault(IEnumerable<PositionStufe> positions)
        {
            foreach (var posStufe in positions)
                posStufe.UserFactor = "";
        }

        /// <summary>
        /// Chooses the visible tabs and the start tab from the object kind. An area shows layers
        /// and starts on tab 1 if it already has layers. A line shows macros and starts on tab 2 if
        /// it already has a volume construction. Any other object shows only tab 0. A null object
        /// shows layers and starts on tab 0. Example: a line with a volume construction ends with
        /// tabs 0 and 2 visible and tab 2 selected.
        /// </summary>
        private void setTabPageVisibility()
        {
            lvAuswahl.tabPaneSelection.Pages[0].PageVisible = true;
            lvAuswahl.tabPaneSelection.Pages[1].PageVisible = true;

            bool islays;
            bool imacros;
            int selPage;

            // set visibility 
            if (_gmObject != null)
            {
                if (_gmObject is gmObjectArea)
                {
                    // there is a layerComplete therefore a layer is possible
                    imacros = false;
                    islays = true;
                    selPage = 0;

                    if (_gmObject.LayerMacroObject.LayerList.Count > 0)
                    {
                        // shows layer page if layer is already defined
                        selPage = 1;
                    }
                }
                else if (_gmObject is gmObjectLine)
                {
                    // there is a macroComplete therefore a macro is possible
                    islays = false;
                    imacros = true;
                    selPage = 0;

                    if (_gmObject.IsVolumeConstruction())
                    {
                        // shows macro page if macro is already defined
                        selPage = 2;
                    }
                }
                else
                {
                    // other elements (points, debts) have no layerComplete and no macroComplete therefore a layer and macro are NOT possible
                    // or elements without layer and marco selection output
                    imacros = false;
                    islays = false;
                    selPage = 0;
                }
            }
            else
            {
                imacros = false;
                islays = true;
                selPage = 0;
            }

            enableTabPages(islays, selPage, imacros);
        }

        /// <summary>
        /// The indexes follow the control's layout: 0 positions, 1 layers, 2 macros. Page 0 is
        /// always left visible.
        /// </summary>
        private void enableTabPages(bool showLayers, int selectedPage, bool showMacros = false)
        {
            lvAuswahl.tabPaneSelection.SelectedPageIndex = selectedPage;
            lvAuswahl.tabPaneSelection.Pages[0].PageVisible = true;
            lvAuswahl.tabPaneSelection.Pages[1].PageVisible = showLayers;
            lvAuswahl.tabPaneSelection.Pages[2].PageVisible = showMacros;
        }

        /// <summary>
        /// If the control reports that the current object must not be left yet, the close is
        /// cancelled and nothing is torn down. Otherwise open contexts are closed and the shared
        /// control is detached from the closing form.
        /// </summary>
        private void FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.lvAuswahl.ShouldPreventFormClose(this._gmObject))
            {
                e.Cancel = true;
                return;
            }

            this.lvAuswahl.CloseCurrentContexts();

            this.lvAuswahl.Parent = null;
        }

        private void InitializeForm(Form form)
        {
            this.setTabPageVisibility();

            // Handlers are added to each new form passed in. The view is initialized in Shown,
            // that is, once the form is on screen rather than while it is being built.
            form.FormClosing += this.FormClosing;
            form.Shown += (x, y) =>
            {
                this.lvAuswahl.InitializeView();
            };
        }

        /// <summary>
        /// The out value mirrors the control's Accepted flag. When byObjectType is true, no object
        /// is modified and only a page-0 selection is read back into the returned list.
        /// </summary>
        public List<PositionStufe> CallControlPositionChange(gmWorkObject gmobj, out bool accepted, bool byObjectType = false)
        {
            // hier nur das Positions Tab und ggf. das Layer Tab sichtbar
            enableTabPages(byObjectType, 0, false);

            // vorhandene Positionsliste us dem Objekt holen
            if(!byObjectType)
            poslistEditMode = CommonDataPositionTool.GetPositionList(gmobj.gmNode);
            
            // With a null gmobj, _gmObject keeps the object from an earlier call, and the tab
            // setup in InitializeForm uses that.
            if (gmobj != null)
            {
                _gmObject = gmobj.gmObject;

                // hier die Positionsliste klonen, stripen und übergeben
                lvAuswahl.prepareControlForPositionEdit(gmobj.gmObject, poslistEditMode, byObjectType);
            }
            else
            {
                lvAuswahl.prepareControlForPositionEdit(null, poslistEditMode, byObjectType);
            }

            lvAuswahl.ShowForm(("Position zuordnen"), MainForm._Instance, true,
                postInit: InitializeForm);

            accepted = lvAuswahl.Accepted;

            if (lvAuswahl.Accepted)
            {
                if (!byObjectType)
                {
                    // positionen verändert?
                    if (lvAuswahl.tabPaneSelection.SelectedPageIndex == 0)
                    {
                        // hier die Positionsliste ins Objekt schreiben

                        poslistEditMode = lvAuswahl.getSelectedPositionList();

                        // vorhandene Layer und Macros löschen
                        gmobj.gmObject.RemoveLayerData();
                        // A position choice replaces any layer and macro data already on the
                        // object before the new node data is written and the object data is
                        // rebuilt.
                        gmobj.gmObject.RemoveMacroData();

                        gmobj.gmObject.VolumeStackDirection =
                            lvAuswahl.volumeStackDirectionDef;

                        CommonDataPositionTool.RefreshNodeData(gmobj.gmNode, poslistEditMode);
                        gmobj.gmObject.BuildObjectData();
                    }

                    // Layer verändert
                    else if (lvAuswahl.tabPaneSelection.SelectedPageIndex == 1 && lvAuswahl.getSelectedLayerDefinition() != null)
                    {
                        // vorhandene Positionen löschen
                        gmobj.RemovePositionListComplete();
                        // vorhandene Macros und Layer löschen
                        gmobj.gmObject.RemoveMacroData();
                        // This branch runs only if a layer definition is selected; accepting page
                        // 1 without one leaves the object's data unchanged.
                        gmobj.gmObject.RemoveLayerData();

                        var layerDef = this.lvAuswahl.getSelectedLayerDefinition();
                        var layerDefList = new List<LayerDefinition>();
                        // The selected definition is copied through the LayerDefinition
                        // constructor into a one-element list before it is linked to the object.
                        layerDefList.Add(new LayerDefinition(layerDef));

                        gmobj.gmObject.LayerMacroObject.AddLayerDefinitionList(layerDefList);
                        gmobj.gmObject.RefreshLayerAfterLinking();
                    }
                    // Macro verändert
                    else if (lvAuswahl.tabPaneSelection.SelectedPageIndex == 2)
                    {
                        // hier das Macro ins Objekt schreiben
                        var lineObject = gmobj.gmObject as gmObjectLine;
                        // Only line objects can take a macro; for any other object kind, accepting
                        // page 2 leaves the object unchanged.
                        if (lineObject != null)
                        {
                            // vorhandene Positionen löschen
                            gmobj.RemovePositionListComplete();
                            // vorhandene Layer löschen
                            gmobj.gmObject.RemoveLayerData();

                            // Ermitteln auswaehle Macros 
                            var mymacro = lvAuswahl.GetMacro();
                            var mymacroset = lvAuswahl.GetMacroSetting();

                            // setzen in object
                            var construction =
                               ConvertMacroToVolumeObject(lineObject.InternalLine.CommonLineObject, mymacro);

                            // The new construction replaces any existing one, and the first macro
                            // settings are applied to it.
                            lineObject.InternalVolumeConstruction =
                                new gmObjectLine.gmInternalVolumeConstruction(construction);

                            var erfolg = lineObject.InternalVolumeConstruction
                                                   .SetFirstMacroSettings(mymacroset);

                            // neue PositionsList erstellen
                            var posLstNew = new CommonDataPositionList();
                            // With no macro selected, an empty position list is written to the
                            // node.
                            posLstNew.AddPositionRange(mymacro?.GetAllMacroPositionForNodeDisplay().ToList<CommonDataPosition>()
                                                       ?? new List<CommonDataPosition>());

                            CommonDataPositionTool.RefreshNodeData(gmobj.gmNode, posLstNew);
                            gmobj.gmObject.BuildObjectData();
                        }
                    }

                    // The node is reloaded after every accepted edit that is not by object type,
                    // including cases where no branch changed the object.
                    gmModuleInterface._Instance.ReloadObjectNode(gmobj.gmObject);
                }
                else
                {
                    if (lvAuswahl.tabPaneSelection.SelectedPageIndex == 0)
                    {
                        // hier die Positionsliste ins Objekt schreiben
                        poslistEditMode = lvAuswahl.getSelectedPositionList();
                    }
                }

                gmModuleUI._Instance.CallRefreshNodeAndPropertygrid();
                gmModuleUI._Instance.CallReloadNodes();
            }

            // These refreshes run whether or not the dialog was accepted.
            gmModuleInterface._Instance.RefreshBufferedNodes();
            gmModuleInterface._Instance.RefreshModuleNodes();
            gmModuleUI._Instance.ReloadNodes();

            // If the dialog was not accepted, this is the list loaded from the node, or the list
            // left from the previous call when byObjectType is true.
            return poslistEditMode;
        }

        /// <summary>
        /// Wraps one macro as a single station at station 0 and builds a volume construction along
        /// the given line from the tool's stations and that macro station. Example: macro M gives
        /// MakroStations = {0: container(0, M)}, and the container gets that one-entry list.
        /// </summary>
        internal static zendaZa.torvaRel.VolumeObjectConstructionContainer
            ConvertMacroToVolumeObject(solsaBex.IFGeometricCurveComplex line,
            garvotorProfileMacro macro)
        {
            var toolMacro = new ixderen.Koerper3DFunctions.ToolClassVolumeObjectStation();
            var MacroStationList = new List<zendaZa.torvaRel.VolumeObjectMakroStationContainer>();
            MacroStationList.Add(new zendaZa.torvaRel.VolumeObjectMakroStationContainer(0, macro));

            toolMacro.MakroStations = new System.Collections.Generic.SortedDictionary<double, zendaZa.torvaRel.VolumeObjectMakroStationContainer>(MacroStationList.ToDictionary(x => x.Station, x => x));

            var test = new zendaZa.torvaRel.VolumeObjectConstructionContainer(line, toolMacro.Stations.Values.ToList(), toolMacro.MakroStations.Values.ToList());
            return test;
        }
    }
}
