/*
 * Views, creates or extends a station group on the axis selected in xctrlEasyAMAchsen. The item
 * grid is bound directly to the group's StationGroupItems list. Callers set ControlModus and then
 * call enableControls, which picks the group, sets which editors are enabled, rebinds the grid and
 * redraws the group graphics. Items are added by clicking coordinates in the graphics view or by
 * typing a main-axis station. After each addition the list is re-sorted by main-axis station,
 * redrawn and the grid refreshed. The save bar button checks the inputs, appends a new group to
 * the main axis's group list, refreshes the axis tree and clears the dock panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Compression;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data.Helpers;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using lorsaTra.Properties;

namespace lorsaTra
{
    public class xctrlEasyAMStationsGruppierung : DevExpress.XtraEditors.XtraUserControl
    {        
        /// <summary>
        /// enableControls treats every value other than 0 and 1 as the extend case, so an
        /// out-of-range value behaves like 2.
        /// </summary>
        private int controlModus; // 0=display Gruppierung, 1=create new Gruppierung, 2=extend existing Gruppierung
        /// <summary>
        /// The group being shown or edited. The grid is bound to this object's StationGroupItems
        /// list, so after this field is replaced the grid must be rebound, as enableControls does.
        /// </summary>
        private AchsManager.Data.AxisStationGroup currentStationGroup = new AchsManager.Data.AxisStationGroup();
        /// <summary>
        /// Main axis taken from the axis tree by setWorkObjects. Every new item is initialized
        /// against it, and a new group is appended to its axisStationGroups on save.
        /// </summary>
        private AchsManager.Data.AxisObject currentAxisObject = new AchsManager.Data.AxisObject();
        /// <summary>
        /// Side axes cached from the two lookups once both show text. The typed-station path and
        /// the save path use these cached values.
        /// </summary>
        private AchsManager.Data.AxisObject currentSide1AxisObject = new AchsManager.Data.AxisObject();
        private AchsManager.Data.AxisObject currentSide2AxisObject = new AchsManager.Data.AxisObject();

        /// <summary>
        /// Holds the most recently constructed control, because the constructor overwrites it.
        /// </summary>
        private static xctrlEasyAMStationsGruppierung instance;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStationMittelachseUebernehmen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelektiereNebenachse2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelektiereNebenachse1;
        private DevExpress.XtraEditors.TextEdit textEditStation;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSideAxis2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSideAxis1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraGrid.GridControl gridControlStationGroup;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStationGroupItems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEditStationGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStationsGroup;
        private DevExpress.XtraEditors.TextEdit textEditActualAxis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemActualAxis;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStationSelectFree;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonItemStationsgruppierungErzeugen;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        /// <summary>
        /// InitializeComponent must run before setImages, because setImages assigns images to
        /// buttons that are created there.
        /// </summary>
        public xctrlEasyAMStationsGruppierung()
        {
            InitializeComponent();
            instance = this;
            setImages();
        }

        /// <summary>
        /// Values of ControlModus: the group selected in the tree, or a new one.
        /// </summary>
        public static class GruppierungModus
        {
            public const int Verwalten = 0;
            public const int Neu = 1;
        }

        /// <summary>
        /// Setting this value alone changes nothing on screen; enableControls must be called
        /// afterwards to apply the mode.
        /// </summary>
        public int ControlModus
        {
            get { return controlModus; }
            set { controlModus = value; }
        }

        public AchsManager.Data.AxisStationGroup CurrentStationGroup
        {
            get { return currentStationGroup; }
            set { currentStationGroup = value; }
        }

        /// <summary>
        /// Creates a control on first access if none has been constructed. The setter lets callers
        /// replace the stored control or clear it.
        /// </summary>
        public static xctrlEasyAMStationsGruppierung _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xctrlEasyAMStationsGruppierung();
                }

                return instance;
            }

            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Must run before any item is added, because every add path passes currentAxisObject as
        /// the main axis.
        /// </summary>
        public void setWorkObjects()
        {
            currentAxisObject = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
            textEditActualAxis.Text = currentAxisObject.AidName;
        }

        /// <summary>
        /// Lookup data sources are refreshed first, so the EditValue assignments below match axes
        /// in the current axis list.
        /// </summary>
        public void enableControls()
        {
            setLookUpEditcontrols();

            if (controlModus == 0)
            {
                // The comparison uses the exact runtime type, so a subclass of AxisStationGroup
                // takes the else branch.
                if(xctrlEasyAMAchsen._Instance.SelectedObject.GetType() == typeof(AchsManager.Data.AxisStationGroup))
                {
                    currentStationGroup = (AchsManager.Data.AxisStationGroup)xctrlEasyAMAchsen._Instance.SelectedObject;

                    textEditStationGroup.Enabled = false;
                    textEditStationGroup.Text = currentStationGroup.StationGroupName;
                    lookUpEditSideAxis1.Enabled = false;
                    simpleButtonSelektiereNebenachse1.Enabled = false;
                    lookUpEditSideAxis1.EditValue = currentStationGroup.FirstSideAxis;
                    simpleButtonSelektiereNebenachse2.Enabled = false;
                    lookUpEditSideAxis2.Enabled = false;
                    lookUpEditSideAxis2.EditValue = currentStationGroup.SecondSideAxis;
                    textEditStation.Enabled = false;
                    simpleButtonStationSelectFree.Enabled = false;
                    simpleButtonStationMittelachseUebernehmen.Enabled = false;
                }
                else
                {
                    // If the tree selection is not a station group, the panel is cleared instead
                    // of showing an empty editor.
                    MainForm._Instance.clearControlsDockPanel(false);
                }
            }
            else if(controlModus == 1)
            {
                // A fresh group starts with no items. Station input stays disabled until both side
                // axes are chosen and lookUpEditSideAxis_EditValueChanged enables it.
                currentStationGroup = new AchsManager.Data.AxisStationGroup();

                textEditStationGroup.Enabled = true;
                textEditStationGroup.Text = "";
                lookUpEditSideAxis1.Enabled = true;
                simpleButtonSelektiereNebenachse1.Enabled = true;
                lookUpEditSideAxis2.Enabled = true;
                simpleButtonSelektiereNebenachse2.Enabled = true;
                lookUpEditSideAxis1.EditValue = "";
                lookUpEditSideAxis2.EditValue = "";
                textEditStation.Enabled = false;
                simpleButtonStationSelectFree.Enabled = false;
                simpleButtonStationMittelachseUebernehmen.Enabled = false;
            }
            else
            {
                // Unlike display mode, there is no type check here, so the tree selection must
                // already be a station group or the cast throws.
                currentStationGroup = (AchsManager.Data.AxisStationGroup)xctrlEasyAMAchsen._Instance.SelectedObject;

                textEditStationGroup.Enabled = false;
                textEditStationGroup.Text = currentStationGroup.StationGroupName;
                lookUpEditSideAxis1.Enabled = true;
                simpleButtonSelektiereNebenachse1.Enabled = true;
                lookUpEditSideAxis2.Enabled = true;
                simpleButtonSelektiereNebenachse2.Enabled = true;
                lookUpEditSideAxis1.EditValue = currentStationGroup.FirstSideAxis;
                lookUpEditSideAxis2.EditValue = currentStationGroup.SecondSideAxis;
                textEditStation.Enabled = true;
                simpleButtonStationSelectFree.Enabled = true;
                simpleButtonStationMittelachseUebernehmen.Enabled = true;
            }
            
            // Rebinding is needed because each branch above may have replaced currentStationGroup.
            gridControlStationGroup.DataSource = currentStationGroup.StationGroupItems;

            AchsManager.Graphics._Instance.drawStationGroupGraphicsTGL(currentStationGroup);
        }

        private void xctrlEasyAMStationsGruppierung_Load(object sender, EventArgs e)
        {
            setWorkObjects();

            // Items are sorted before binding so the first grid display is already in main-axis
            // station order.
            currentStationGroup.StationGroupItems.Sort(AchsManager.Data.AxisStationGroupItem.CompareByMainAxisStation);

            gridControlStationGroup.DataSource = currentStationGroup.StationGroupItems;
            gridControlStationGroup.ForceInitialize();
            // Columns are generated from the item type here. initializeGridValues then looks them
            // up by name, so the order of these calls matters.
            gridViewStationGroupItems.PopulateColumns(currentStationGroup.StationGroupItems);

            initializeGridValues();
        }

        /// <summary>
        /// Column names must match member names of AxisStationGroupItem created by PopulateColumns.
        /// A missing name yields a null column and the property access throws. The format "n3"
        /// shows three decimals with group separators, for example 1234.5 becomes 1,234.500 under
        /// an English culture.
        /// </summary>
        private void initializeGridValues()
        {
            gridViewStationGroupItems.Columns["m_likeStation"].Caption = "Station";
            gridViewStationGroupItems.Columns["m_likeStation"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridViewStationGroupItems.Columns["m_likeStation"].DisplayFormat.FormatString = "n3";

            gridViewStationGroupItems.Columns["m_stationAxisMain"].Caption = "Station Hauptachse";
            gridViewStationGroupItems.Columns["m_stationAxisMain"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridViewStationGroupItems.Columns["m_stationAxisMain"].DisplayFormat.FormatString = "n3";

            gridViewStationGroupItems.Columns["m_stationSide1Axis"].Caption = "Station Nebenachse 1";
            gridViewStationGroupItems.Columns["m_stationSide1Axis"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridViewStationGroupItems.Columns["m_stationSide1Axis"].DisplayFormat.FormatString = "n3";

            gridViewStationGroupItems.Columns["m_allReleventAxisStations"].Visible = false;  
            gridViewStationGroupItems.Columns["m_mainAxis"].Visible = false;
            gridViewStationGroupItems.Columns["m_side1Axis"].Visible = false;
            gridViewStationGroupItems.Columns["m_side2Axis"].Visible = false;
            gridViewStationGroupItems.Columns["m_geoPointAssigned"].Visible = false;                    
        }

        /// <summary>
        /// Handles both lookups. Station input opens only when both show text, and both selected
        /// axis objects are cached together at that point.
        /// </summary>
        private void lookUpEditSideAxis_EditValueChanged(object sender, EventArgs e)
        {
            if((lookUpEditSideAxis1.Text != "") && (lookUpEditSideAxis2.Text != ""))
            {
                textEditStation.Enabled = true;
                simpleButtonStationSelectFree.Enabled = true;

                currentSide1AxisObject = (AchsManager.Data.AxisObject)lookUpEditSideAxis1.EditValue;
                currentSide2AxisObject = (AchsManager.Data.AxisObject)lookUpEditSideAxis2.EditValue;
            }
            else
            {
                textEditStation.Enabled = false;
                simpleButtonStationSelectFree.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilding the lookups each time the control gains focus picks up axes added to the list
        /// since the last entry.
        /// </summary>
        private void xctrlEasyAMStationsGruppierung_Enter(object sender, EventArgs e)
        {
            setLookUpEditcontrols();
        }

        private void setLookUpEditcontrols()
        {
            // Columns are cleared before they are added, otherwise repeated calls from Enter and
            // enableControls would stack duplicate columns.
            lookUpEditSideAxis1.Properties.Columns.Clear();

            lookUpEditSideAxis1.Properties.DataSource = AchsManager.Data._Instance.listOfAxes;
            lookUpEditSideAxis1.Properties.Columns.Add(new LookUpColumnInfo("name", 20, "Achsname"));
            lookUpEditSideAxis1.Properties.Columns.Add(new LookUpColumnInfo("AidName", 100, "Kanalachse"));
            // AidName is the display member, so the lookup's Text equals an axis's AidName. The
            // graphical side-axis pickers rely on this when they write Text.
            lookUpEditSideAxis1.Properties.DisplayMember = "AidName";

            lookUpEditSideAxis2.Properties.Columns.Clear();
  
            lookUpEditSideAxis2.Properties.DataSource = AchsManager.Data._Instance.listOfAxes;
            lookUpEditSideAxis2.Properties.Columns.Add(new LookUpColumnInfo("name", 20, "Achsname"));
            lookUpEditSideAxis2.Properties.Columns.Add(new LookUpColumnInfo("AidName", 100, "Kanalachse"));
            lookUpEditSideAxis2.Properties.DisplayMember = "AidName";
        }

        /// <summary>
        /// Enables the take-over button only when the trimmed text parses as a double under the
        /// current culture. For example "12.500" enables it and "" disables it.
        /// </summary>
        private void textEditStation_EditValueChanged(object sender, EventArgs e)
        {
            double stationAdd = 0;

            if ((textEditStation.EditValue.ToString().Trim() != "") && double.TryParse(textEditStation.EditValue.ToString().Trim(), out stationAdd))
            {
                simpleButtonStationMittelachseUebernehmen.Enabled = true;
            }
            else
            {
                simpleButtonStationMittelachseUebernehmen.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps accepting clicked coordinates while InputCoord returns InputSpecialEvent, and any
        /// other input kind ends the loop. Each click becomes one item with station argument -9999.
        /// </summary>
        private void simpleButtonStationSelectFree_Click(object sender, EventArgs e)
        {
            GeometrieManager.GeoPoint selectedCoord = null;
            lorlaZa.graphicInteractiveContext gi = AchsManager.amModuleInterface._Instance.GC.CreateInteractiveContext();

            gi.DisplayText("Wählen Sie beliebig viele Punkte der mittleren Achse ... ESC beendet die Eingabe");

            while (gi.InputCoord(false) == lorlaZa.InputKind.InputSpecialEvent)
            {
                try
                {
                    selectedCoord = new GeometrieManager.GeoPoint(gi.SelectedCoordX, gi.SelectedCoordY);
                    AchsManager.Data.AxisStationGroupItem axisStationGroupItem = new AchsManager.Data.AxisStationGroupItem();

                    // Reads the side axes straight from the lookups rather than from the cached
                    // fields.
                    axisStationGroupItem.initializeAxisStationGroupItem(currentAxisObject, (AchsManager.Data.AxisObject)lookUpEditSideAxis1.EditValue, 
                                                                            (AchsManager.Data.AxisObject)lookUpEditSideAxis2.EditValue, selectedCoord, -9999);

                    bool success = currentStationGroup.addStationGroupItem(axisStationGroupItem);                    

                    // Re-sorting after every single add keeps the grid and the drawing in
                    // main-axis station order while the user is still clicking.
                    currentStationGroup.StationGroupItems.Sort(AchsManager.Data.AxisStationGroupItem.CompareByMainAxisStation);

                    AchsManager.Graphics._Instance.drawStationGroupGraphicsTGL(currentStationGroup);

                    gridControlStationGroup.RefreshDataSource();

                }
                catch (Exception ex)
                {
                    // Any failure while building or adding an item is shown and ends the input
                    // loop. break leaves only the loop, so CloseContext below still runs.
                    MessageBox.Show(ex.Message);
                    break;
                }
            }
            gi.CloseContext();
        }

        /// <summary>
        /// Each graphically picked axis overwrites the lookup text, so the last pick before the
        /// loop ends is kept. Cast failures for non-axis picks are ignored and selection continues.
        /// </summary>
        private void simpleButtonSelektiereNebenachse1_Click(object sender, EventArgs e)
        {
            lorlaZa.graphicInteractiveContext gi = AchsManager.amModuleInterface._Instance.GC.CreateInteractiveContext();

            gi.AddSelectionByType(typeof(AchsManager.Data.AxisObject));

            gi.DisplayText("Graphisch Achse selektieren ...");

            while (gi.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                try
                {
                    AchsManager.Data.AxisObject selectedAxis = (AchsManager.Data.AxisObject)gi.SelectedObject;
                    lookUpEditSideAxis1.Text = selectedAxis.AidName;                  
                }
                catch (Exception ex) { }
            }
            gi.CloseContext();
        }

        /// <summary>
        /// Mirrors the first-side-axis picker but writes into the second lookup.
        /// </summary>
        private void simpleButtonSelektiereNebenachse2_Click(object sender, EventArgs e)
        {
            lorlaZa.graphicInteractiveContext gi = AchsManager.amModuleInterface._Instance.GC.CreateInteractiveContext();

            gi.AddSelectionByType(typeof(AchsManager.Data.AxisObject));

            gi.DisplayText("Graphisch Achse selektieren ...");

            while (gi.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                try
                {
                    AchsManager.Data.AxisObject selectedAxis = (AchsManager.Data.AxisObject)gi.SelectedObject;
                    lookUpEditSideAxis2.Text = selectedAxis.AidName;
                }
                catch (Exception ex) { }
            }
            gi.CloseContext();
        }

        /// <summary>
        /// Picks existing point objects instead of free coordinates and uses the cached side axes.
        /// There is no try/catch here, so an exception propagates and skips CloseContext.
        /// </summary>
        private void simpleButtonStationSelect_Click(object sender, EventArgs e)
        {
            GeometrieManager.GeoPoint selectedCoord = null;

            lorlaZa.graphicInteractiveContext gi = AchsManager.amModuleInterface._Instance.GC.CreateInteractiveContext();

            gi.AddSelectionByType(typeof(GeometrieManager.GeoPoint));

            gi.DisplayText("Wählen Sie beliebig viele Punkte der mittleren Achse ... ESC beendet die Eingabe");

            while (gi.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                selectedCoord = (GeometrieManager.GeoPoint)gi.SelectedObject;
                AchsManager.Data.AxisStationGroupItem axisStationGroupItem = new AchsManager.Data.AxisStationGroupItem();

                axisStationGroupItem.initializeAxisStationGroupItem(currentAxisObject, currentSide1AxisObject, currentSide2AxisObject, selectedCoord, -9999);

                currentStationGroup.addStationGroupItem(axisStationGroupItem);

                currentStationGroup.StationGroupItems.Sort(AchsManager.Data.AxisStationGroupItem.CompareByMainAxisStation);

                AchsManager.Graphics._Instance.drawStationGroupGraphicsTGL(currentStationGroup);

                gridControlStationGroup.RefreshDataSource();

            }
            gi.CloseContext();
        }

        /// <summary>
        /// Builds one item from the typed main-axis station with an empty GeoPoint. double.Parse is
        /// reached only after textEditStation_EditValueChanged has enabled the button on a
        /// successful TryParse.
        /// </summary>
        private void simpleButtonStationMittelachseUebernehmen_Click(object sender, EventArgs e)
        {
            AchsManager.Data.AxisStationGroupItem axisStationGroupItem = new AchsManager.Data.AxisStationGroupItem();

            axisStationGroupItem.initializeAxisStationGroupItem(currentAxisObject, currentSide1AxisObject, currentSide2AxisObject, new GeometrieManager.GeoPoint(), double.Parse(textEditStation.Text.Trim()));

            bool success = currentStationGroup.addStationGroupItem(axisStationGroupItem);

            currentStationGroup.StationGroupItems.Sort(AchsManager.Data.AxisStationGroupItem.CompareByMainAxisStation);

            AchsManager.Graphics._Instance.drawStationGroupGraphicsTGL(currentStationGroup);

            gridControlStationGroup.RefreshDataSource();
        }

        private void barButtonItemCreateStationGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Group name and both side axes are required in every mode. A missing value shows a
            // message and nothing is saved.
            if ((textEditStationGroup.Text.Trim() == "") || (lookUpEditSideAxis1.Text.Trim() == "") || (lookUpEditSideAxis2.Text.Trim() == ""))
            {
                DialogResult result = MessageBox.Show(Resources.maskmEasyAMStationsGruppierung_83763);
                return;
            }

            // Only a new group has to be attached to the axis. In the other modes the group came
            // from the tree selection, and items were added to that object directly.
            if (controlModus == 1)
            {
                // An empty new group needs confirmation. Answering No aborts before the name
                // check.
                if (currentStationGroup.StationGroupItems.Count == 0)
                {
                    if (MessageBox.Show(Resources.maskmEasyAMStationsGruppierung_83996 + Environment.NewLine + Environment.NewLine +
                                        Resources.maskmEasyAMStationsGruppierung_84457 + Environment.NewLine + Environment.NewLine +
                                        Resources.maskmEasyAMStationsGruppierung_84676, Resources.maskmEasyAMStationsGruppierung_84769, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                // Name validation is left to the axis. On failure the method returns before the
                // group's properties or the axis list are touched.
                if(!currentAxisObject.checkForValidAxisStationGroup(textEditStationGroup.Text.Trim()))
                {
                    DialogResult result = MessageBox.Show(Resources.maskmEasyAMStationsGruppierung_85255);
                    return;
                }
                // The side axes come from the fields cached by
                // lookUpEditSideAxis_EditValueChanged, not from the lookups directly.
                currentStationGroup.StationGroupName = textEditStationGroup.Text.Trim();
                currentStationGroup.FirstSideAxis = currentSide1AxisObject;
                currentStationGroup.SecondSideAxis = currentSide2AxisObject;
                currentAxisObject.axisStationGroups.Add(currentStationGroup);                
            }            

            // The tree is refreshed with the group before the dock panel is cleared, which closes
            // this editor.
            xctrlEasyAMAchsen._Instance.refreshTreeView(currentStationGroup, true);

            MainForm._Instance.clearControlsDockPanel(false);
        }

        public void setImages()
        {
            // The glyphs are scaled from resources through the shared image manager: 24×24 for the
            // bar button and larger buttons, 16×16 for the side-axis pickers.
            barButtonItemStationsgruppierungErzeugen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(Resources.SAVEimage, true, 24, 24);
            simpleButtonSelektiereNebenachse1.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Resources.HighlightArrayImage, true, 16, 16);
            simpleButtonSelektiereNebenachse2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Resources.HighlightArrayImage, true, 16, 16);
            simpleButtonStationMittelachseUebernehmen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Resources.AddKmImage, true, 24, 24);
            simpleButtonStationSelectFree.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Resources.Add_icon_32x32, true, 24, 24);
        }
 
        /// <summary>
        /// Delete removes the focused row through the view. The grid is read-only, so this and the
        /// add buttons are the only ways the item list changes from here.
        /// </summary>
        private void gridViewStationGroupItems_KeyDown(object sender, KeyEventArgs e)
        {            
            if (e.KeyCode == Keys.Delete)
            {
                // The view's row deletion removes the item from the bound StationGroupItems list
                // itself.
                gridViewStationGroupItems.DeleteRow(gridViewStationGroupItems.FocusedRowHandle);
                gridViewStationGroupItems.RefreshData();
            }
            
        }

        /// <summary>
        /// Disposes the designer container (which holds the bar manager) and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, wires all event handlers, sets a numeric "f3" mask on the station
        /// field and makes the grid non-editable. Load and Enter are hooked at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEditActualAxis = new DevExpress.XtraEditors.TextEdit();
            textEditStationGroup = new DevExpress.XtraEditors.TextEdit();
            gridControlStationGroup = new DevExpress.XtraGrid.GridControl();
            gridViewStationGroupItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            simpleButtonSelektiereNebenachse2 = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSelektiereNebenachse1 = new DevExpress.XtraEditors.SimpleButton();
            textEditStation = new DevExpress.XtraEditors.TextEdit();
            lookUpEditSideAxis2 = new DevExpress.XtraEditors.LookUpEdit();
            lookUpEditSideAxis1 = new DevExpress.XtraEditors.LookUpEdit();
            simpleButtonStationMittelachseUebernehmen = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonStationSelectFree = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemStationsGroup = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemActualAxis = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            barButtonItemStationsgruppierungErzeugen = new DevExpress.XtraBars.BarLargeButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditActualAxis.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditStationGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlStationGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewStationGroupItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditStation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditSideAxis2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditSideAxis1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemStationsGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemActualAxis).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(textEditActualAxis);
            layoutControl1.Controls.Add(textEditStationGroup);
            layoutControl1.Controls.Add(gridControlStationGroup);
            layoutControl1.Controls.Add(simpleButtonSelektiereNebenachse2);
            layoutControl1.Controls.Add(simpleButtonSelektiereNebenachse1);
            layoutControl1.Controls.Add(textEditStation);
            layoutControl1.Controls.Add(lookUpEditSideAxis2);
            layoutControl1.Controls.Add(lookUpEditSideAxis1);
            layoutControl1.Controls.Add(simpleButtonStationMittelachseUebernehmen);
            layoutControl1.Controls.Add(simpleButtonStationSelectFree);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 28);
            layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(964, -752, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(388, 719);
            layoutControl1.TabIndex = 4;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEditActualAxis
            // 
            textEditActualAxis.Enabled = false;
            textEditActualAxis.Location = new System.Drawing.Point(130, 14);
            textEditActualAxis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEditActualAxis.Name = "textEditActualAxis";
            textEditActualAxis.Properties.AutoHeight = false;
            textEditActualAxis.Size = new System.Drawing.Size(209, 22);
            textEditActualAxis.StyleController = layoutControl1;
            textEditActualAxis.TabIndex = 20;
            // 
            // textEditStationGroup
            // 
            textEditStationGroup.Location = new System.Drawing.Point(130, 44);
            textEditStationGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEditStationGroup.Name = "textEditStationGroup";
            textEditStationGroup.Properties.AutoHeight = false;
            textEditStationGroup.Size = new System.Drawing.Size(209, 22);
            textEditStationGroup.StyleController = layoutControl1;
            textEditStationGroup.TabIndex = 19;
            // 
            // gridControlStationGroup
            // 
            gridControlStationGroup.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            gridControlStationGroup.Location = new System.Drawing.Point(14, 183);
            gridControlStationGroup.MainView = gridViewStationGroupItems;
            gridControlStationGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            gridControlStationGroup.Name = "gridControlStationGroup";
            gridControlStationGroup.Size = new System.Drawing.Size(360, 522);
            gridControlStationGroup.TabIndex = 17;
            gridControlStationGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridViewStationGroupItems});
            // 
            // gridViewStationGroupItems
            // 
            gridViewStationGroupItems.DetailHeight = 431;
            gridViewStationGroupItems.GridControl = gridControlStationGroup;
            gridViewStationGroupItems.Name = "gridViewStationGroupItems";
            gridViewStationGroupItems.OptionsBehavior.Editable = false;
            gridViewStationGroupItems.OptionsView.ShowGroupPanel = false;
            gridViewStationGroupItems.KeyDown += new System.Windows.Forms.KeyEventHandler(gridViewStationGroupItems_KeyDown);
            // 
            // simpleButtonSelektiereNebenachse2
            // 
            simpleButtonSelektiereNebenachse2.Location = new System.Drawing.Point(343, 107);
            simpleButtonSelektiereNebenachse2.Margin = new System.Windows.Forms.Padding(1);
            simpleButtonSelektiereNebenachse2.Name = "simpleButtonSelektiereNebenachse2";
            simpleButtonSelektiereNebenachse2.Size = new System.Drawing.Size(31, 28);
            simpleButtonSelektiereNebenachse2.StyleController = layoutControl1;
            toolTipTitleItem1.Text = "Nebenachse 2 graphisch selektieren";
            superToolTip1.Items.Add(toolTipTitleItem1);
            simpleButtonSelektiereNebenachse2.SuperTip = superToolTip1;
            simpleButtonSelektiereNebenachse2.TabIndex = 12;
            simpleButtonSelektiereNebenachse2.Click += new System.EventHandler(simpleButtonSelektiereNebenachse2_Click);
            // 
            // simpleButtonSelektiereNebenachse1
            // 
            simpleButtonSelektiereNebenachse1.Location = new System.Drawing.Point(343, 75);
            simpleButtonSelektiereNebenachse1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            simpleButtonSelektiereNebenachse1.Name = "simpleButtonSelektiereNebenachse1";
            simpleButtonSelektiereNebenachse1.Size = new System.Drawing.Size(31, 28);
            simpleButtonSelektiereNebenachse1.StyleController = layoutControl1;
            toolTipTitleItem2.Text = "Nebenachse 1 graphisch selektieren";
            superToolTip2.Items.Add(toolTipTitleItem2);
            simpleButtonSelektiereNebenachse1.SuperTip = superToolTip2;
            simpleButtonSelektiereNebenachse1.TabIndex = 11;
            simpleButtonSelektiereNebenachse1.Click += new System.EventHandler(simpleButtonSelektiereNebenachse1_Click);
            // 
            // textEditStation
            // 
            textEditStation.Enabled = false;
            textEditStation.Location = new System.Drawing.Point(130, 139);
            textEditStation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEditStation.Name = "textEditStation";
            textEditStation.Properties.AutoHeight = false;
            textEditStation.Properties.DisplayFormat.FormatString = "n3";
            textEditStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            textEditStation.Properties.Mask.EditMask = "f3";
            textEditStation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditStation.Size = new System.Drawing.Size(174, 22);
            textEditStation.StyleController = layoutControl1;
            textEditStation.TabIndex = 8;
            textEditStation.EditValueChanged += new System.EventHandler(textEditStation_EditValueChanged);
            // 
            // lookUpEditSideAxis2
            // 
            lookUpEditSideAxis2.Location = new System.Drawing.Point(130, 107);
            lookUpEditSideAxis2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            lookUpEditSideAxis2.Name = "lookUpEditSideAxis2";
            lookUpEditSideAxis2.Properties.AutoHeight = false;
            lookUpEditSideAxis2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lookUpEditSideAxis2.Properties.NullText = "";
            lookUpEditSideAxis2.Size = new System.Drawing.Size(209, 22);
            lookUpEditSideAxis2.StyleController = layoutControl1;
            lookUpEditSideAxis2.TabIndex = 7;
            lookUpEditSideAxis2.EditValueChanged += new System.EventHandler(lookUpEditSideAxis_EditValueChanged);
            // 
            // lookUpEditSideAxis1
            // 
            lookUpEditSideAxis1.Location = new System.Drawing.Point(130, 75);
            lookUpEditSideAxis1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            lookUpEditSideAxis1.Name = "lookUpEditSideAxis1";
            lookUpEditSideAxis1.Properties.AutoHeight = false;
            lookUpEditSideAxis1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lookUpEditSideAxis1.Properties.NullText = "";
            lookUpEditSideAxis1.Size = new System.Drawing.Size(209, 22);
            lookUpEditSideAxis1.StyleController = layoutControl1;
            lookUpEditSideAxis1.TabIndex = 6;
            lookUpEditSideAxis1.EditValueChanged += new System.EventHandler(lookUpEditSideAxis_EditValueChanged);
            // 
            // simpleButtonStationMittelachseUebernehmen
            // 
            simpleButtonStationMittelachseUebernehmen.Enabled = false;
            simpleButtonStationMittelachseUebernehmen.Location = new System.Drawing.Point(308, 139);
            simpleButtonStationMittelachseUebernehmen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            simpleButtonStationMittelachseUebernehmen.Name = "simpleButtonStationMittelachseUebernehmen";
            simpleButtonStationMittelachseUebernehmen.Size = new System.Drawing.Size(31, 28);
            simpleButtonStationMittelachseUebernehmen.StyleController = layoutControl1;
            toolTipTitleItem3.Text = "Station der Mittelachse übernehmen";
            superToolTip3.Items.Add(toolTipTitleItem3);
            simpleButtonStationMittelachseUebernehmen.SuperTip = superToolTip3;
            simpleButtonStationMittelachseUebernehmen.TabIndex = 15;
            simpleButtonStationMittelachseUebernehmen.Click += new System.EventHandler(simpleButtonStationMittelachseUebernehmen_Click);
            // 
            // simpleButtonStationSelectFree
            // 
            simpleButtonStationSelectFree.Enabled = false;
            simpleButtonStationSelectFree.Location = new System.Drawing.Point(343, 139);
            simpleButtonStationSelectFree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            simpleButtonStationSelectFree.Name = "simpleButtonStationSelectFree";
            simpleButtonStationSelectFree.Size = new System.Drawing.Size(31, 28);
            simpleButtonStationSelectFree.StyleController = layoutControl1;
            toolTipTitleItem4.Text = "Punkte der Mittelachse frei wählen";
            superToolTip4.Items.Add(toolTipTitleItem4);
            simpleButtonStationSelectFree.SuperTip = superToolTip4;
            simpleButtonStationSelectFree.TabIndex = 21;
            simpleButtonStationSelectFree.Click += new System.EventHandler(simpleButtonStationSelectFree_Click);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "Root";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem3,
            layoutControlItem4,
            layoutControlItem5,
            layoutControlItem8,
            layoutControlItem9,
            layoutControlItem6,
            emptySpaceItem2,
            layoutControlItemStationsGroup,
            layoutControlItemActualAxis,
            emptySpaceItem3,
            layoutControlItem12,
            layoutControlItem1});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(388, 719);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = lookUpEditSideAxis1;
            layoutControlItem3.CustomizationFormText = "Erste Nebenachse";
            layoutControlItem3.Location = new System.Drawing.Point(0, 61);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 32);
            layoutControlItem3.MinSize = new System.Drawing.Size(128, 32);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(329, 32);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Nebenachse 1";
            layoutControlItem3.TextSize = new System.Drawing.Size(113, 16);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = lookUpEditSideAxis2;
            layoutControlItem4.CustomizationFormText = "Nebenachse 2";
            layoutControlItem4.Location = new System.Drawing.Point(0, 93);
            layoutControlItem4.MaxSize = new System.Drawing.Size(0, 32);
            layoutControlItem4.MinSize = new System.Drawing.Size(128, 32);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(329, 32);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "Nebenachse 2";
            layoutControlItem4.TextSize = new System.Drawing.Size(113, 16);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEditStation;
            layoutControlItem5.CustomizationFormText = "Station Mittelachse";
            layoutControlItem5.Location = new System.Drawing.Point(0, 125);
            layoutControlItem5.MaxSize = new System.Drawing.Size(0, 32);
            layoutControlItem5.MinSize = new System.Drawing.Size(58, 32);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(294, 32);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "Station Mittelachse";
            layoutControlItem5.TextSize = new System.Drawing.Size(113, 16);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = simpleButtonSelektiereNebenachse1;
            layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            layoutControlItem8.Location = new System.Drawing.Point(329, 61);
            layoutControlItem8.MaxSize = new System.Drawing.Size(0, 32);
            layoutControlItem8.MinSize = new System.Drawing.Size(35, 32);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(35, 32);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = simpleButtonSelektiereNebenachse2;
            layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            layoutControlItem9.Location = new System.Drawing.Point(329, 93);
            layoutControlItem9.MaxSize = new System.Drawing.Size(35, 32);
            layoutControlItem9.MinSize = new System.Drawing.Size(35, 32);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(35, 32);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = gridControlStationGroup;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new System.Drawing.Point(0, 169);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(364, 526);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new System.Drawing.Point(329, 0);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 60);
            emptySpaceItem2.MinSize = new System.Drawing.Size(35, 60);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(35, 61);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemStationsGroup
            // 
            layoutControlItemStationsGroup.Control = textEditStationGroup;
            layoutControlItemStationsGroup.CustomizationFormText = "Stationsgruppierung";
            layoutControlItemStationsGroup.Location = new System.Drawing.Point(0, 30);
            layoutControlItemStationsGroup.MaxSize = new System.Drawing.Size(0, 31);
            layoutControlItemStationsGroup.MinSize = new System.Drawing.Size(128, 31);
            layoutControlItemStationsGroup.Name = "layoutControlItemStationsGroup";
            layoutControlItemStationsGroup.Size = new System.Drawing.Size(329, 31);
            layoutControlItemStationsGroup.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemStationsGroup.Text = "Stationsgruppierung";
            layoutControlItemStationsGroup.TextSize = new System.Drawing.Size(113, 16);
            // 
            // layoutControlItemActualAxis
            // 
            layoutControlItemActualAxis.Control = textEditActualAxis;
            layoutControlItemActualAxis.CustomizationFormText = "Aktuelle Achse";
            layoutControlItemActualAxis.Location = new System.Drawing.Point(0, 0);
            layoutControlItemActualAxis.MaxSize = new System.Drawing.Size(0, 30);
            layoutControlItemActualAxis.MinSize = new System.Drawing.Size(128, 30);
            layoutControlItemActualAxis.Name = "layoutControlItemActualAxis";
            layoutControlItemActualAxis.Size = new System.Drawing.Size(329, 30);
            layoutControlItemActualAxis.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemActualAxis.Text = "Aktuelle Achse";
            layoutControlItemActualAxis.TextSize = new System.Drawing.Size(113, 16);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            emptySpaceItem3.Location = new System.Drawing.Point(0, 157);
            emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 12);
            emptySpaceItem3.MinSize = new System.Drawing.Size(163, 12);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(364, 12);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = simpleButtonStationMittelachseUebernehmen;
            layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            layoutControlItem12.Location = new System.Drawing.Point(294, 125);
            layoutControlItem12.MaxSize = new System.Drawing.Size(35, 32);
            layoutControlItem12.MinSize = new System.Drawing.Size(35, 32);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(35, 32);
            layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = simpleButtonStationSelectFree;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(329, 125);
            layoutControlItem1.MaxSize = new System.Drawing.Size(35, 32);
            layoutControlItem1.MinSize = new System.Drawing.Size(35, 32);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(35, 32);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bar2});
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            barButtonItemStationsgruppierungErzeugen});
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 7;
            barManager1.SharedImageCollectionImageSizeMode = DevExpress.Utils.SharedImageCollectionImageSizeMode.UseImageSize;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItemStationsgruppierungErzeugen)});
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            // 
            // barButtonItemStationsgruppierungErzeugen
            // 
            barButtonItemStationsgruppierungErzeugen.Caption = "Stationsgruppierung erzeugen";
            barButtonItemStationsgruppierungErzeugen.Id = 3;
            barButtonItemStationsgruppierungErzeugen.Name = "barButtonItemStationsgruppierungErzeugen";
            barButtonItemStationsgruppierungErzeugen.ShowCaptionOnBar = false;
            barButtonItemStationsgruppierungErzeugen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemCreateStationGroup_ItemClick);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlTop.Size = new System.Drawing.Size(388, 28);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 747);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlBottom.Size = new System.Drawing.Size(388, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 28);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlLeft.Size = new System.Drawing.Size(0, 719);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(388, 28);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlRight.Size = new System.Drawing.Size(0, 719);
            // 
            // xctrlEasyAMStationsGruppierung
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "xctrlEasyAMStationsGruppierung";
            Size = new System.Drawing.Size(388, 747);
            Load += new System.EventHandler(xctrlEasyAMStationsGruppierung_Load);
            Enter += new System.EventHandler(xctrlEasyAMStationsGruppierung_Enter);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEditActualAxis.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditStationGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlStationGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewStationGroupItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditStation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditSideAxis2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditSideAxis1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemStationsGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemActualAxis).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
