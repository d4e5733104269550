/*
 * Shows a modal dialog that hosts a shared selection control and lets the user choose positions, a
 * layer definition or a macro for a graphic object. ShowPositionSelectionDialog fills the control
 * from the object's own positions or from a per-type list of the control, and returns the
 * selection. CallControlPositionChange edits a work object and, depending on the chosen tab,
 * replaces its positions, layer data or macro volume construction, then refreshes the node views.
 * Both call initForm before showing the dialog, which restores the remembered geometry and
 * attaches the VisibleChanged and FormClosing handlers. The static isPositionChangeAborted flag,
 * set while closing, tells both callers whether to apply the result.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using calvaTec;
using calvaTec.DataStructures;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using zendaZa.torvaRel;
using solsaBex;
using torvaRel;
using sytaTec;
using torviVik;
using zendeRa;
using ixderen.Koerper3DFunctions;
using static calvaTec.DataStructures.gmObjectLine;

namespace lorsaTra.easyGM.garvotor_positionsWahl
{
    /// <summary>
    /// Wraps one XtraDialogForm around the control instance held in lvAuswahl, so every dialog
    /// opened through this class edits the same control.
    /// </summary>
    public class xtraDialogLeistungsverzeichnisSelection
    {
        /// <summary>
        /// Pages of tabPaneSelection: position list, layers, macros.
        /// </summary>
        private enum enumPageSelected
        {
            /// <summary>
            /// The values 0, 1 and 2 are cast to int and used both as SelectedPageIndex and as
            /// indexes into tabPaneSelection.Pages.
            /// </summary>
            ePositionList,
            eLayer,
            eMacro
        }

        /// <summary>
        /// Static, so it is shared by every instance; callers read it after ShowMessageBoxDialog
        /// returns, by which time form_FormClosing has set it for that close.
        /// </summary>
        public static bool isPositionChangeAborted = true;
        private XtraDialogForm form = new XtraDialogForm();
        /// <summary>
        /// Replaced by the first SimpleButton on the form each time the form becomes visible;
        /// form_FormClosing checks its focus.
        /// </summary>
        private SimpleButton button = new SimpleButton();
        private gmObjectBase _gmObject;

        /// <summary>
        /// Static and empty until the first dialog, so the size and position the user leaves are
        /// reused the next time any instance opens the dialog.
        /// </summary>
        private static Size dialogSize;
        private static Point location;
        private List<PositionStufe> positionsListe = new List<PositionStufe>();
        private xctrlLeistungsverzeichnisSelection lvAuswahl = xctrlLeistungsverzeichnisSelection._Instance;

        private List<PositionStufe> currentPositions = new List<PositionStufe>();
        /// <summary>
        /// In byObjectType mode CallControlPositionChange does not reload this list, so it passes
        /// the previous selection to the control and is returned unchanged if nothing is applied.
        /// </summary>
        private List<PositionStufe> poslistEditMode = new List<PositionStufe>();

        public List<PositionStufe> ShowPositionSelectionDialog(gmObjectBase gmobj)
        {
            _gmObject = gmobj;
            // A missing module instance or work object yields null here, which is replaced by an
            // empty list so the Count check below works.
            var posl = gmModuleInterface._Instance?.GetWorkObject(gmobj)?.GetPositionList();
            if (posl==null) posl = new List<PositionStufe>();

            // An object that already owns positions hands them over as the starting selection; its
            // own list is removed only when the dialog is not aborted, so an abort keeps them.
            bool removeStoredPositions = false;
            if (posl.Count > 0)
            {
                currentPositions = posl;              
                removeStoredPositions = true;
            }
            else
            {
                //Gibt es eine gemeinsam verwendete Liste im Leistungsverzeichnis
                if (gmobj is gmObjectArea)
                    currentPositions = lvAuswahl.currentAreaPositionList;
                else if (gmobj is gmObjectLine)
                    currentPositions = lvAuswahl.currentLinePositionList;
                else if (gmobj is gmObjectPointsymbol)
                    currentPositions = lvAuswahl.currentSymbolPositionList;
            }

            // Sets UserFactor to an empty string on every entry of the chosen list, including
            // entries of the control's shared per-type lists, before the control shows them.
            ClearValueWithoutDefault(currentPositions);

            lvAuswahl.prepareControlForPositionEdit(gmobj, currentPositions, false);

            initForm();

            // Single OK button with default index 0; other closes go through form_FormClosing.
            var args = new XtraDialogArgs(MainForm._Instance, lvAuswahl, "98651565", new DialogResult[] { DialogResult.OK }, 0); 

            var result = form.ShowMessageBoxDialog(args);


            // If the dialog is aborted, an empty list is returned and the object keeps its own list.
            if (!isPositionChangeAborted)
            {
                // Runs for any close that is not an abort, even when no new selection is made, so
                // the object can end up with no stored positions.
                if (removeStoredPositions)
                    gmModuleInterface._Instance.GetWorkObject(gmobj).RemovePositionListComplete();
                if (result == DialogResult.OK)
                {
                    // If the result is not OK or nothing is selected, positionsListe keeps its
                    // earlier value, which is empty on a new instance, and that is returned.
                    if (lvAuswahl.getSelectedPositionList().Count > 0)
                    {
                        positionsListe = lvAuswahl.getSelectedPositionList();
                        lvAuswahl.setCurrentPositionListByObject(gmobj, positionsListe);
                    }

                }
                return positionsListe;
            }
            else
            {
                return new List<PositionStufe>();
            }
        }
         
        /// <summary>
        /// An empty sequence changes nothing; a null argument throws inside the foreach.
        /// </summary>
        internal static void ClearValueWithoutDefault(IEnumerable<PositionStufe> positions)
        {
            foreach (var posItem in positions) posItem.UserFactor = "";    
        }

        /// <summary>
        /// Worked cases: an area with at least one layer shows positions and layers and selects the
        /// layer tab; a line with a volume construction shows positions and macros and selects the
        /// macro tab; any other object shows positions only; with no object, positions and layers
        /// are shown.
        /// </summary>
        private void setTabPageVisibility()
        {
            lvAuswahl.tabPaneSelection.Pages[0].PageVisible = true;
            lvAuswahl.tabPaneSelection.Pages[1].PageVisible = true;

            if (_gmObject != null)
            {
                if (_gmObject is gmObjectArea)
                {
                    if (_gmObject.LayerMacroObject.LayerList.Count>0)
                        enableTabPages(true, (int)enumPageSelected.eLayer);
                    else
                        enableTabPages(true, (int)enumPageSelected.ePositionList);
                }
                else if (_gmObject is gmObjectLine)
                {
                    if (_gmObject.IsVolumeConstruction())
                        enableTabPages(false, (int)enumPageSelected.eMacro, true);
                    else
                        enableTabPages(false, (int)enumPageSelected.ePositionList, true);
                }
                else
                {
                    enableTabPages(false, (int)enumPageSelected.ePositionList, false);
                }
            }
            else
            {
                enableTabPages(true, (int)enumPageSelected.ePositionList);
            }
        }

        /// <summary>
        /// Runs only when the form becomes visible, so it also replaces the tab setup made by
        /// enableTabPages at the start of CallControlPositionChange.
        /// </summary>
        private void form_VisibleChanged(object sender, EventArgs e)
        {
            if (((XtraDialogForm)sender).Visible)
            {
                button = form.Controls.OfType<SimpleButton>().FirstOrDefault();
                if (button != null)
                {
                    // Anchoring bottom-right keeps the button in the corner when the now resizable
                    // form is resized.
                    button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                }
                setTabPageVisibility();
                ((XtraDialogForm)sender).ClientSize = lvAuswahl.Size;
                ((XtraDialogForm)sender).FormBorderStyle = FormBorderStyle.Sizable;
                // ClientSize is first fitted to the control, so on the first opening the
                // remembered size is the size that fits the control.
                if (dialogSize.IsEmpty)
                {
                    dialogSize = ((XtraDialogForm)sender).Size;
                }
                ((XtraDialogForm)sender).Size = dialogSize;

                if (location.IsEmpty)
                {
                    location = ((XtraDialogForm)sender).Location;
                }
                ((XtraDialogForm)sender).Location = location;
                ((XtraDialogForm)sender).MinimumSize = new Size(500, 500);
            }
        }

        
        /// <summary>
        /// Selects the page before setting visibility; page 0 (positions) is always shown.
        /// </summary>
        private void enableTabPages(bool showLayers, int selectedPage, bool showMacros = false)
        {
            lvAuswahl.tabPaneSelection.SelectedPageIndex = selectedPage;
            lvAuswahl.tabPaneSelection.Pages[0].PageVisible = true;
            lvAuswahl.tabPaneSelection.Pages[1].PageVisible = showLayers;
            lvAuswahl.tabPaneSelection.Pages[2].PageVisible = showMacros;
        }

        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no close reason, a close while the OK button lacks focus is cancelled and
            // Escape is sent to the active window instead; the code below still runs and sets the
            // flag.
            if (e.CloseReason==CloseReason.None)
            {
                if (!button.Focused)
                {
                    SendKeys.SendWait("{ESC}");
                    e.Cancel = true;
                }

            }
            // Only UserClosing, such as the title-bar close button, counts as an abort; every
            // other reason, None included, counts as confirmed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                isPositionChangeAborted = true;
            }
            else
            {

                isPositionChangeAborted = false;
                // Only without an object: an empty position selection on tab 0 or no layer on tab
                // 1 brings up a message box, and the answer No cancels the close.
                if (_gmObject==null)
                {
                    if ((lvAuswahl.getSelectedPositionList().Count == 0 && lvAuswahl.tabPaneSelection.SelectedPageIndex == 0) ||
                        (lvAuswahl.getSelectedLayerDefinition() == null && lvAuswahl.tabPaneSelection.SelectedPageIndex == 1))
                    {
                        var dialogResult = garvotorMessageBox.ShowMessage(98654286 + Environment.NewLine +
                                                         98654407 + Environment.NewLine +
                                                         Environment.NewLine +
                                                         98654547, null);
                        if (dialogResult == DialogResult.No) e.Cancel = true;
                    }
                }

            }
            // Stored on every close attempt, cancelled ones included, so the next dialog reopens
            // where this one stood.
            dialogSize = form.Size;
            location = form.Location;
        }

        #region Methodes


        /// <summary>
        /// Must run before ShowMessageBoxDialog so the closing handler sets isPositionChangeAborted
        /// for this dialog.
        /// </summary>
        private void initForm()
        {
            form.ClientSize = lvAuswahl.Size;
            form.FormBorderStyle = FormBorderStyle.Sizable;
            if (dialogSize.IsEmpty)
            {
                dialogSize = form.Size;
            }
            
            form.Size = dialogSize;

            if (location.IsEmpty)
            {
                location = form.Location;
            }
           
            form.Location = location;
            form.MinimumSize = new Size(500, 500);
            form.Dock = DockStyle.Top;
            form.VisibleChanged += form_VisibleChanged;
            form.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form_FormClosing);

        }

        #endregion

      

        /// <summary>
        /// With byObjectType false, gmobj.gmNode is read before the null check, so the null branch
        /// below is only reached with byObjectType true.
        /// </summary>
        public List<PositionStufe> CallControlPositionChange(gmWorkObject gmobj, bool byObjectType = false)
        {
            enableTabPages(byObjectType, (int)enumPageSelected.ePositionList);
            if (!byObjectType)
            {
                poslistEditMode = CommonDataPositionTool.GetPositionList(gmobj.gmNode);
            }


            if (gmobj != null)
            {
                _gmObject = gmobj.gmObject;
                lvAuswahl.prepareControlForPositionEdit(gmobj.gmObject, poslistEditMode, byObjectType);
            }
            else
            {
                lvAuswahl.prepareControlForPositionEdit(null, poslistEditMode, byObjectType);
            }
            
            initForm();

            var dr = form.ShowMessageBoxDialog(new XtraDialogArgs(MainForm._Instance, lvAuswahl, "98651565", new DialogResult[] { DialogResult.OK }, 0));


            // Changes are applied only on OK without an abort; the three refresh calls at the end
            // run in every case.
            if ((dr == DialogResult.OK) && (!isPositionChangeAborted))
            {
                
                if (!byObjectType)
                {
                    // Positions replace any layer or macro data; RefreshNodeData writes them to
                    // the node, and then BuildObjectData rebuilds the object.
                    if (lvAuswahl.tabPaneSelection.SelectedPageIndex == 0)
                    {
                        poslistEditMode = lvAuswahl.getSelectedPositionList();


                        gmobj.gmObject.RemoveLayerData();
                        gmobj.gmObject.RemoveMacroData();

                        gmobj.gmObject.VolumeStackDirection = lvAuswahl.volumeStackDirectionDef;
                        CommonDataPositionList posl_ = CommonDataPositionTool.RefreshNodeData(gmobj.gmNode, poslistEditMode, false);
                        gmobj.gmObject.BuildObjectData();
                    }
                    else if (lvAuswahl.tabPaneSelection.SelectedPageIndex == 1 && lvAuswahl.getSelectedLayerDefinition() != null)
                    {
                        // The layer tab clears positions, macros and old layers, then adds the one
                        // chosen definition as a one-item list.
                        gmobj.RemovePositionListComplete();
                        gmobj.gmObject.RemoveMacroData();
                        gmobj.gmObject.RemoveLayerData();

                        GARVOTOR_Oberbau layerDef = lvAuswahl.getSelectedLayerDefinition();
                        List<calvaTec.DataStructures.gmLayerConnectionLocal.LayerDefinition> newLayerList = new List<calvaTec.DataStructures.gmLayerConnectionLocal.LayerDefinition>();
                        newLayerList.Add(new calvaTec.DataStructures.gmLayerConnectionLocal.LayerDefinition(layerDef));
                        gmobj.gmObject.LayerMacroObject.AddLayerDefinitionList(newLayerList);
                        gmobj.gmObject.RefreshLayerAfterLinking();
                    }
                    else if (lvAuswahl.tabPaneSelection.SelectedPageIndex == 2)
                    {

                        // Macros apply only to lines; for other objects nothing is changed here,
                        // though the node is still reloaded below.
                        if (gmobj.gmObject is gmObjectLine glp)
                        {
                            gmobj.RemovePositionListComplete();
                            gmobj.gmObject.RemoveLayerData();

                            garvotorProfileMacro newMacro = lvAuswahl.GetMacro();
                            var newMacroSetting = lvAuswahl.GetMacroSetting();

                            // Builds a new volume construction with the chosen macro at station 0
                            // and applies the macro settings to it.
                            var vorfirstVolumeObjectConstructionContainer = CreateVolumeConstructionContainer(glp.InternalLine.CommonLineObject, newMacro);
                            glp.InternalVolumeConstruction = new gmInternalVolumeConstruction(vorfirstVolumeObjectConstructionContainer);
                            var s = glp.InternalVolumeConstruction.SetFirstMacroSettings(newMacroSetting);

                            CommonDataPositionList posl_ = new CommonDataPositionList();
                            // The node shows the macro's positions; a null macro gives an empty
                            // list.
                            posl_.AddPositionRange(newMacro?.GetAllMacroPositionForNodeDisplay().ToList<CommonDataPosition>() ?? new List<CommonDataPosition>());
                            CommonDataPositionTool.RefreshNodeData(gmobj.gmNode, posl_, false);

                            gmobj.gmObject.BuildObjectData();
                        }


                    }
                    gmModuleInterface._Instance.ReloadObjectNode(gmobj.gmObject);
                }
                else if (lvAuswahl.tabPaneSelection.SelectedPageIndex == 0)
                {
                    // In byObjectType mode the selection is only returned and the object is not
                    // touched.
                    poslistEditMode = lvAuswahl.getSelectedPositionList();
                }
                gmModuleUI._Instance.CallRefreshNodeAndPropertygrid();
                gmModuleUI._Instance.CallReloadNodes();

            }
            gmModuleInterface._Instance.RefreshBufferedNodes();
            gmModuleInterface._Instance.RefreshModuleNodes();
            gmModuleUI._Instance.ReloadNodes();
            // After an abort or a non-OK result this is the list loaded from the node, or the
            // earlier selection in byObjectType mode.
            return poslistEditMode;
        }

        /// <summary>
        /// Places the macro at station 0 as the only entry of a sorted dictionary; Stations is used
        /// as the new tool object holds it, since only MakroStations is set here.
        /// </summary>
        internal static VolumeObjectConstructionContainer CreateVolumeConstructionContainer(IFGeometricCurveComplex line, garvotorProfileMacro macro)
        {
            ToolClassVolumeObjectStation volumeobject = new ToolClassVolumeObjectStation();

            var makroStationList = new List<VolumeObjectMakroStationContainer>() { new VolumeObjectMakroStationContainer(0, macro) };
            volumeobject.MakroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(makroStationList.ToDictionary(x=>x.Station,x=>x));

            var vorfirstVolumeObjectConstructionContainer = new VolumeObjectConstructionContainer(
                line,
                volumeobject.Stations.Values.ToList(),
                volumeobject.MakroStations.Values.ToList()
                );
            return vorfirstVolumeObjectConstructionContainer;
        }
    }
}
