/*
 * Hosts a 2D graphic control under a single toolbar docked on top. The toolbar's buttons forward
 * clicks to editing, measuring, zoom, print and view functions held elsewhere, and its combo boxes
 * select user views, draw orders and snap modes. The constructor builds the controls and stores
 * itself in a static field, so other code reaches the newest window through _Instance. It then
 * switches point snapping on and fills the snap-mode and selection-type lists. Outside code keeps
 * the toolbar in step through LoadAnsichtenData, changedUserView, RefreshDrawOrders,
 * DisplayOnsapState and ObjectSelectionEnable, and a flag stops RefreshDrawOrders from
 * re-triggering its own change handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using lorlaZa;
using DevExpress.XtraEditors;
using mellaTor;
using static mellaTor.OsnapManager;
using DevExpress.XtraEditors.Controls;
using static torvaRel.CommonDataViewManager;
using DevExpress.XtraBars.Docking;
using lanvaRel;
using caltaBex;
using veltaNia.garvotor_commonUI.Editors.Extensions;
using torvaRel;
using ixderen;
using ixderen.LineDataFunctions;
using lorlaVex.FUNCTIONS;
using ixderen.ChangeFunctions;
using DevExpress.Utils.Animation;
using garvotor_Imagemanagement;
using garvotor_icons;
using ixderen.TextFunctions;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using solsaBex;
using DevExpress.LookAndFeel;
using zendaZa;

namespace lorsaTra
{
    public class xctrlGraphicWindow2D : XtraUserControl
    {
        /// <summary>
        /// Newest constructed window; each constructor run overwrites it, so with several windows
        /// only the last one created is reachable through _Instance.
        /// </summary>
        private static xctrlGraphicWindow2D _instance;
        /// <summary>
        /// Raised while RefreshDrawOrders rewrites the draw-order combo box, so
        /// barEditItemDrawOrder_EditValueChanged ignores that change and does not apply an order
        /// the user did not pick.
        /// </summary>
        private bool _disableDrawOrderEditValueChangedEvent = false;
        /// <summary>
        /// Object-type filter added to the delete and grip-selection tools when it is not null;
        /// when null those tools keep only their initial selection types.
        /// </summary>
        private TypeDefinitionSelection CurrentSelectionType;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barGraphic;
        private DevExpress.XtraBars.BarButtonItem but_Vollbild;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem but_Objektauswahl;
        private DevExpress.XtraBars.BarButtonItem but_Verschieben;
        private DevExpress.XtraBars.BarButtonItem but_Loeschen;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        /// <summary>
        /// Public so outside code can reach the drawing surface directly; ZoomIN and ZoomOUT
        /// forward to it.
        /// </summary>
        public lorlaZa.graphicControl2D localGraphicControl2D;
        private DevExpress.XtraBars.BarButtonItem but_Drehen;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem but_Messen;
        private DevExpress.XtraBars.BarButtonItem but_Drucken;
        private DevExpress.XtraBars.BarButtonItem but_DeleteTempGraphics;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_OSNAP;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem but_REDRAWALL;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarEditItem barEditItem_OSNAPMODES;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEditOSNAP;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxSelection;
        private DevExpress.XtraBars.BarButtonItem but_Copy;
        private DevExpress.XtraBars.BarEditItem barEditItem_UserViewSelection;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_UserViewSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonTrim;
        private DevExpress.XtraBars.BarButtonItem but_Trim;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem but_AnsichtZoom;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTexteAusblenden;
        private DevExpress.XtraBars.BarButtonItem barButtonItemZoomAuf2DAusschnitt;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_SELECTION;
        private DevExpress.XtraBars.BarButtonItem but_ControlCut;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.Utils.WorkspaceManager workspaceManager1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItemLeftSpacer;
        private DevExpress.XtraBars.BarStaticItem barStaticItemRightSpacer;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.BarEditItem barEditItemDrawOrder;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxDrawOrder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDrawOrder;

        /// <summary>
        /// Static access to the newest window; the setter lets outside code replace or clear it.
        /// </summary>
        public static xctrlGraphicWindow2D _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        /// <summary>
        /// InitializeComponent must run first, because every later step touches bar items or
        /// repository combo boxes that it creates. Icons and the pressed selection button are
        /// applied only at run time, so the designer never calls the image manager.
        /// </summary>
        public xctrlGraphicWindow2D()
        {
            InitializeComponent();
            _instance = this;
            // Switches point snapping on globally, matching barCheckItem_OSNAP, which
            // InitializeComponent creates checked.
            bool test =
            graphicInteractiveContext.SetPointSelectionOsnapON();
            if (!this.DesignMode)
            {
                this.setIcons();
                this.SetButtonStatus();
            }
            this.SetOsnapModes();
            this.SetSelectionTypes();
        }

        /// <summary>
        /// Hides the first bar item whose Name matches exactly; an unknown name does nothing. The
        /// lookup runs through the bar's manager, so any item registered in barManager1 can be
        /// hidden, even one that is not linked on the bar.
        /// </summary>
        public void setButtonInvisible(string buttonName)
        {
            foreach (BarItem Item in barGraphic.Manager.Items.GetSortedList())
            {
                if (Item.Name == buttonName)
                {
                    Item.Visibility = BarItemVisibility.Never;
                    return;
                }
            }
        }

        /// <summary>
        /// True hides the delete, copy, move, rotate and trim buttons; false leaves visibility as
        /// it is, so this call never shows a button again.
        /// </summary>
        public void SetButtonsThroughLicence(bool hasEasyBCLicence)
        {
            if (hasEasyBCLicence)
            {
                this.but_Loeschen.Visibility = BarItemVisibility.Never;
                this.but_Copy.Visibility = BarItemVisibility.Never;
                this.but_Verschieben.Visibility = BarItemVisibility.Never;
                this.but_Drehen.Visibility = BarItemVisibility.Never;
                this.but_Trim.Visibility = BarItemVisibility.Never;
            }
        }
        /// <summary>
        /// Uses the same lookup as setButtonInvisible but disables the first match instead of
        /// hiding it; unknown names are ignored.
        /// </summary>
        public void disableButton(string buttonName)
        {
            foreach (BarItem Item in barGraphic.Manager.Items.GetSortedList())
            {
                if (Item.Name == buttonName)
                {
                    Item.Enabled = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Loads each toolbar glyph at 24×24 from the shared image manager. Any exception, for
        /// example from a missing image, is swallowed, so items assigned before the failing line
        /// keep their icons and the remaining ones stay without.
        /// </summary>
        private void setIcons()
        {
            try
            {
                this.but_Vollbild.Glyph = Management._Instance.GetImage("IMG_robinson_view_32.png", true, 24, 24);
                this.but_ControlCut.ImageOptions.Image = Management._Instance.GetImage("IMG_robinson_cut_32.png", true, 24, 24);
                this.but_Objektauswahl.Glyph = Management._Instance.GetImage("IMG_robinson_select_32.png", true, 24, 24);
                this.but_Verschieben.Glyph = Management._Instance.GetImage("IMG_robinson_move_32.png", true, 24, 24);
                this.but_Loeschen.Glyph = Management._Instance.GetImage("IMG_robinson_delete_32.png", true, 24, 24);
                this.but_Messen.Glyph = Management._Instance.GetImage("IMG_robinson_measure_32.png", true, 24, 24);
                this.but_Trim.Glyph = Management._Instance.GetImage("robinson_IMG_trim_32.png", true, 24, 24);
                this.but_Drucken.Glyph = Management._Instance.GetImage("IMG_robinson_print_32.png", true, 24, 24);
                this.but_REDRAWALL.Glyph = Management._Instance.GetImage("IMG_robinson_repaint_32.png", true, 24, 24);
                this.but_Copy.Glyph = Management._Instance.GetImage("IMG_robinson_copy_32.png", true, 24, 24);
                this.barCheckItem_OSNAP.Glyph = Management._Instance.GetImage("robinson_IMG_object-snapping_32.png", true, 24, 24);
                this.barCheckItem_SELECTION.Glyph = Management._Instance.GetImage("robinson_IMG_cursor_selection_on_32.png", true, 24, 24);
                this.but_Drehen.Glyph = Management._Instance.GetImage("IMG_robinson_rotate_32.png", true, 24, 24);
                this.barButtonItemTexteAusblenden.Glyph = Management._Instance.GetImage("robinson_IMG_show_hide_texts_32.png", true, 24, 24);
                this.barButtonItemZoomAuf2DAusschnitt.Glyph = Management._Instance.GetImage("robinson_IMG_zoom_view_2d_clip_32.png", true, 24, 24);
                this.but_DeleteTempGraphics.ImageOptions.Image = Management._Instance.GetImage("IMG_Waste-Empty_32.png", true, 24, 24);
                this.but_ControlCut.ImageOptions.Image = Management._Instance.GetImage("IMG_robinson_box_cut_plan_32.png", true, 24, 24);
                this.but_AnsichtZoom.ImageOptions.Image = Management._Instance.GetImage("robinson_IMG_2d_view_zoom_32.png", true, 24, 24);
                this.barButtonItemDrawOrder.ImageOptions.Image = Management._Instance.GetImage("robinson_IMG_draw_order_32.png", true, 24, 24);
            }
            catch { }
        }

        /// <summary>
        /// Starts the window with object selection pressed; ObjectSelectionEnable changes the same
        /// state later.
        /// </summary>
        private void SetButtonStatus()
        {
            barCheckItem_SELECTION.Down = true;
        }

        /// <summary>
        /// Lets outside code show a snap state set elsewhere on the OSNAP check item.
        /// </summary>
        public void DisplayOnsapState(bool isActive)
        {
            this.barCheckItem_OSNAP.Checked = isActive;
        }

        public void ZoomIN()
        {
            this.localGraphicControl2D.ZoomIN();
        }

        public void ZoomOUT()
        {
            this.localGraphicControl2D.ZoomOUT();
        }

        /// <summary>
        /// Sets the project's zoom-all mode to the user-defined view before zooming, so the zoom
        /// uses ViewDefinitionZoomAll, which the view combo box sets.
        /// </summary>
        private void but_Vollbild_ItemClick(object sender, ItemClickEventArgs e)
        {
            projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ModeZoomAll =
                ModeZoomAllDef.zoomUserdefinedView;
            projectManagermentInterface._Instance.CurrentMasterProject.PerformZoomAllWithUsersettings();
        }

        /// <summary>
        /// Move runs as a self-contained CAD function.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            CadModuleFunctionMoveObjects.CallFunction();
        }

        /// <summary>
        /// Tears down any running interaction before deleting. Text creation is cancelled, and a
        /// fresh interactive context cancels the current input, fires its special event, calls
        /// ThrowCancelException and is then closed. An open grip-tool context is closed as well.
        /// Only then does a new removal function start object picking, limited to
        /// CurrentSelectionType when one is set.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            graphicInteractiveContext gc = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            baseModuleTextTool.CancelTextCreation();

            gc.CancelCurrentInput();
            gc.FireSpecialEvent();
            gc.ThrowCancelException();

            gc.CloseContext();

            if (graphicInteractiveGripTool._Instance.GC != null)
            {
                graphicInteractiveGripTool._Instance.GC.CloseContext();
            }

            baseModuleFunctionRemoving myFunction = new baseModuleFunctionRemoving();
            myFunction.InitSelectionTypes();
            if (this.CurrentSelectionType != null)
            {
                myFunction.AddSelectionType(this.CurrentSelectionType.TypeDefinition);
            }

            myFunction.SelectObject();

        }

        /// <summary>
        /// Starts grip-based object selection. The work is wrapped in an action and handed to
        /// CloseContextAndPerform. The action creates its own context, stores it on the grip tool,
        /// applies the type filter, runs the selection and closes that context again.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action function = () =>
            {
                graphicInteractiveGripTool._Instance.GC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
                graphicInteractiveGripTool._Instance.InitSelectionTypes();
                if (this.CurrentSelectionType != null)
                {
                    graphicInteractiveGripTool._Instance.AddSelectionType(this.CurrentSelectionType.TypeDefinition);
                }
                graphicInteractiveGripTool._Instance.PerformComplete(true);
                graphicInteractiveGripTool._Instance.GC.CloseContext();
            };

            baseModuleInterface._Instance.graphicConnection.CloseContextAndPerform(function);
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            CadModuleFunctionRotateObjects.CallFunction();
        }
        
        /// <summary>
        /// Measuring uses a nested interactive context, unlike the plain one in the delete handler,
        /// and hands it to the line-edit module's measure control.
        /// </summary>
        private void barButtonItem_MESSEN_ItemClick(object sender, ItemClickEventArgs e)
        {
            graphicInteractiveContext gc = baseModuleInterface._Instance.graphicConnection.CreateCreateInteractiveContextNested();
            baseModuleLineEdit._Instance.CallMeasureFunctionControl(gc);
            
        }

        /// <summary>
        /// Clears highlights through the interface's context with argument true; the redraw button
        /// clears them on the data source module with false instead.
        /// </summary>
        private void barButtonItem_DELETETEMPGRAPHICS_ItemClick(object sender, ItemClickEventArgs e)
        {
            baseModuleInterface._Instance.GC.UnhightlightAllModules(true);
        }

        private void but_Drucken_ItemClick(object sender, ItemClickEventArgs e)
        {
            projectManagermentInterface._Instance.PerformPrintingStandard();
        }

        /// <summary>
        /// Copies the check item's state onto the global point-snap setting, on or off.
        /// </summary>
        private void barCheckItem_OSNAP_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (barCheckItem_OSNAP.Checked)
            {
                bool activeState =
                graphicInteractiveContext.SetPointSelectionOsnapON();
            }
            else
            {
                bool activeState =
                graphicInteractiveContext.SetPointSelectionOsnapOFF();
            }
        }

        /// <summary>
        /// Highlights are removed before the refresh, so the redrawn graphic shows none of them.
        /// </summary>
        private void but_REDRAWALL_ItemClick(object sender, ItemClickEventArgs e)
        {
            lorlaZa.graphicDataSource.StandardDataSourceModule.UnhightlightAllModules(false);
            projectManagermentInterface.PerformGraphicRefresh();
        }

        private void barListItem_OSNAPMODES_ListItemClick(object sender, ListItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Adds each snap mode of each registered snap module to the checklist, module by module.
        /// The mode object itself becomes the item value, which
        /// barEditItem_OSNAPMODES_EditValueChanged casts back.
        /// </summary>
        void SetOsnapModes()
        {
            foreach(OsnapModuleBase iterModule in(OsnapManager._Instance.OsnapModuleList))
            {
                foreach(OsnapModeBase osnapMode in iterModule.OsnapModeList)
                {
                    int index = this.repositoryItemCheckedComboBoxEditOSNAP.Items.Add(osnapMode);
                }
            }
        }

        /// <summary>
        /// Pushes the whole checklist onto the modes on every change, not just the changed item;
        /// items in the indeterminate state are left untouched.
        /// </summary>
        private void barEditItem_OSNAPMODES_EditValueChanged(object sender, EventArgs e)
        {
            foreach (CheckedListBoxItem item in this.repositoryItemCheckedComboBoxEditOSNAP.Items)
            {
                OsnapModeBase osnapMode = (OsnapModeBase)item.Value;
                if (item.CheckState == CheckState.Checked)
                {
                    osnapMode.SetActiveStateWithCheckAndEvent(true);
                }
                else if (item.CheckState == CheckState.Unchecked)
                {
                    osnapMode.SetActiveStateWithCheckAndEvent(false);
                }
            }
        }

        /// <summary>
        /// Creates two filters, typeof(object) for all objects and InterfacePointBase for points
        /// only. The combo box shows their Name through ToString.
        /// </summary>
        private void SetSelectionTypes()
        {
            TypeDefinitionSelection defTypeAll = new TypeDefinitionSelection();
            defTypeAll.Name = "Alle Objektarten";
            defTypeAll.TypeDefinition = typeof(object);
            int index1 = this.repositoryItemComboBoxSelection.Items.Add(defTypeAll);

            TypeDefinitionSelection defTypePoint = new TypeDefinitionSelection();
            defTypePoint.Name = "Nur Punkte";
            defTypePoint.TypeDefinition = typeof(InterfacePointBase);
            int index2 = this.repositoryItemComboBoxSelection.Items.Add(defTypePoint);

        }

        /// <summary>
        /// Pairs a display name with the type used as a selection filter; ToString supplies the
        /// text a combo box shows.
        /// </summary>
        private class TypeDefinitionSelection
        {
            public Type TypeDefinition;
            public string Name = string.Empty;
            public TypeDefinitionSelection() { }
            public override string ToString()
            {
                return this.Name;
            }
        }

        private void but_Copy_ItemClick(object sender, ItemClickEventArgs e)
        {
            CadModuleFunctionCopyObjects.CallFunction();
        }

        /// <summary>
        /// Only a ViewDataDefinitionBase value triggers a zoom: it becomes the project's zoom-all
        /// view and the zoom runs at once. A null value, as set by LoadAnsichtenData or
        /// changedUserView(-1), changes nothing.
        /// </summary>
        private void barEditItem_UserViewSelection_EditValueChanged(object sender, EventArgs e)
        {
            ViewDataDefinitionBase localView = null;
            if(this.barEditItem_UserViewSelection.EditValue != null)
            {
                if(this.barEditItem_UserViewSelection.EditValue is ViewDataDefinitionBase)
                {
                    localView = (ViewDataDefinitionBase)(this.barEditItem_UserViewSelection.EditValue);
                    projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionZoomAll = localView;
                    projectManagermentInterface._Instance.CurrentMasterProject.PerformZoomAllWithUsersettings();
                }
            }
        }

        /// <summary>
        /// Zooms to the complete graphic; this mode stays set for later zoom-all calls until
        /// but_Vollbild switches back to the user-defined view.
        /// </summary>
        private void but_AnsichtZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ModeZoomAll = ModeZoomAllDef.zoomCompleteGraphic;
            projectManagermentInterface._Instance.CurrentMasterProject.PerformZoomAllWithUsersettings();
        }

        /// <summary>
        /// Aktualisiert die Zeichenreihenfolgen zwischen zwei Selektierungen.
        /// </summary>
        /// <param name="drawOrderSelection"></param>
        public void RefreshDrawOrders(CommonDataDrawOrder? drawOrderSelection = null)
        {
            // The project's default order always heads the list, and it is the last fallback for
            // the selection.
            CommonDataDrawOrder defaultDrawOrder = projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.GetDefaultDrawOrder();

            //Priorisierung drawOrderSelection, Selektierung im barEditItemDrawOrder, DefaultZeichenreihenfolge
            object? selectedDrawOrder = drawOrderSelection ?? this.barEditItemDrawOrder.EditValue ?? defaultDrawOrder;

            // Priority example: with no argument and orders A (default) and B in the source, a
            // combo box still holding B reselects B after the rebuild, while an empty combo box
            // selects A. The flag is raised first, so replacing the items and the value never
            // reaches SetCustomDrawOrder.
            this._disableDrawOrderEditValueChangedEvent = true;

	        // The new list is the default order followed by each order the source returns.
	        repositoryItemComboBoxDrawOrder.ReinitializeItems(
                [defaultDrawOrder, .. projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.GetDrawOrders()]
            );

            // The value can be null only when the argument, the current selection and the default
            // order are all null; the combo box value is then left as it is.
            if (selectedDrawOrder is not null) {
                barEditItemDrawOrder.EditValue = selectedDrawOrder;
            }
            this._disableDrawOrderEditValueChangedEvent = false;
        }

        /// <summary>
        /// Opens the form for editing draw orders; choices made in the combo box are routed to it
        /// while it is open.
        /// </summary>
        private void barButtonItemDrawOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            xfrmZeichenreihenfolgeAendern.ShowForm();
        }

        /// <summary>
        /// Ignores changes made by RefreshDrawOrders and applies only the user's own choice.
        /// </summary>
        private void barEditItemDrawOrder_EditValueChanged(object sender, EventArgs e)
        {
            if(this._disableDrawOrderEditValueChangedEvent) {
                return;
            }

            SetCustomDrawOrder(sender as BarEditItem);
        }

        /// <summary>
        /// Legt eine Zeichenreihenfolge identifiziert durch den EditValue des barEditItems fest.
        /// </summary>
        /// <param name="editor"></param>
        private void SetCustomDrawOrder(BarEditItem editor)
        {
            // A value that is not a CommonDataDrawOrder becomes null through 'as', and that null
            // still reaches SelectDrawOrder before the method returns.
            CommonDataDrawOrder? customDrawOrder = editor.EditValue as CommonDataDrawOrder;

            projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.SelectDrawOrder(customDrawOrder);

            if (customDrawOrder is null) {
                return;
            }

            // With the draw-order form open, the choice goes to the form. Otherwise it is applied
            // directly to the source, and custom mode is on only when the chosen order is not the
            // default order.
            xfrmZeichenreihenfolgeAendern? xfrmZeichenreihenfolgeAendern = xfrmZeichenreihenfolgeAendern.GetActiveInstance();
            if (xfrmZeichenreihenfolgeAendern is null || xfrmZeichenreihenfolgeAendern.IsDisposed)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.SetCustomDrawOrder(customDrawOrder, false);
                projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.SetCustomDrawOrderMode(!customDrawOrder.IsDefaultOrder);
            }
            else
            {
                xfrmZeichenreihenfolgeAendern.SelectDrawOrder(customDrawOrder);
            }
        }


        /// <summary>
        /// With no user views, both view controls are hidden and the selection is cleared.
        /// Otherwise both are shown, the combo items are rebuilt from the project's list, and any
        /// earlier selection is put back, even if that object is no longer in the list.
        /// </summary>
        public void LoadAnsichtenData()
        {
            if (projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList.Count == 0)
            {
                this.but_AnsichtZoom.Visibility = BarItemVisibility.Never;
                this.barEditItem_UserViewSelection.EditValue = null;
                this.barEditItem_UserViewSelection.Visibility = BarItemVisibility.Never;
            }
            else
            {
                this.but_AnsichtZoom.Visibility = BarItemVisibility.Always;
                this.barEditItem_UserViewSelection.Visibility = BarItemVisibility.Always;
                object currentEditValue = this.barEditItem_UserViewSelection.EditValue;
                // BeginInit and EndInit bracket the clear-and-refill, so the repository applies
                // the item changes as one update.
                this.repositoryItemComboBox_UserViewSelection.BeginInit();
                this.repositoryItemComboBox_UserViewSelection.Items.Clear();
                foreach (ViewDataDefinitionBase localViewDef in
                projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList)
                {
                    int index = this.repositoryItemComboBox_UserViewSelection.Items.Add(localViewDef);
                }
                this.repositoryItemComboBox_UserViewSelection.EndInit();
                if(currentEditValue != null)
                {
                    this.barEditItem_UserViewSelection.EditValue = currentEditValue;
                }
            }
        }

        /// <summary>
        /// -1 clears the selection; any other value is used directly as an index into
        /// ViewDefinitionList and must lie in range. Setting EditValue raises
        /// barEditItem_UserViewSelection_EditValueChanged, so a valid index also zooms to that
        /// view.
        /// </summary>
        public void changedUserView(int Index)
        {
            if (Index != -1)
            {
                this.barEditItem_UserViewSelection.EditValue = projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList[Index];
            }
            else
            {
                this.barEditItem_UserViewSelection.EditValue = null;
            }
        }

        private void but_Trim_ItemClick(object sender, ItemClickEventArgs e)
        {
            baseModuleLineEdit._Instance.DisplayCreateControlTrimFunction();
        }

        /// <summary>
        /// Turns clipped mode in the 3D window on or off to follow this toggle. The pressed colour
        /// RGB(101,179,58) matches the hover border colour the bar controller uses.
        /// </summary>
        private void barButtonItemZoomAuf2DAusschnitt_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (this.barButtonItemZoomAuf2DAusschnitt.Down)
            {
                //RGB(101, 179, 58)
                this.barButtonItemZoomAuf2DAusschnitt.ItemAppearance.Pressed.BackColor = System.Drawing.Color.FromArgb(101,179,58);
                LocalGraphicWindowInterface3D._Instance.SetFlagIsClippedMode3DActive(true);
            }
            else
            {
                LocalGraphicWindowInterface3D._Instance.SetFlagIsClippedMode3DActive(false);
            }
        }

        /// <summary>
        /// Sets the pressed state of the object-selection toggle from outside.
        /// </summary>
        public void ObjectSelectionEnable(bool isactive)
        {
            this.barCheckItem_SELECTION.Down = isactive;
        }

        

        /// <summary>
        /// Passes the toggle's pressed state to the project UI; ?. skips the call while no UI
        /// instance exists.
        /// </summary>
        private void barCheckItem_SELECTION_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            projectManagermentUI._Instance?.ObjectSelectionStateChanged(this.barCheckItem_SELECTION.Down);
        }

        private void barEditItemSelection_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void barCheckItemSelection_CheckedChanged(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Opens the cut display held by the cut control's static instance.
        /// </summary>
        private void but_ControlCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlEasyDGMSchnitte._Instance.PerformDisplayControlCut();
        }

        /// <summary>
        /// The component container holds barManager1, barAndDockingController1, toolTipController1
        /// and workspaceManager1, so disposing it releases these before the base control is
        /// disposed.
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
        /// Builds one bar docked at the top of barManager1. Its items sit between two spring
        /// spacers, and user customization of the bar is switched off. Each item gets a caption, an
        /// optional super tooltip and its handler, and the three combo items get their repository
        /// editors. The snap-mode list, text-hide button and view-zoom button start hidden.
        /// Repository items are placed inside BeginInit/EndInit so their settings take effect
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem6 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem10 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.Animation.PushTransition pushTransition1 = new DevExpress.Utils.Animation.PushTransition();
            this.localGraphicControl2D = new lorlaZa.graphicControl2D();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barGraphic = new DevExpress.XtraBars.Bar();
            this.barStaticItemLeftSpacer = new DevExpress.XtraBars.BarStaticItem();
            this.but_Vollbild = new DevExpress.XtraBars.BarButtonItem();
            this.but_REDRAWALL = new DevExpress.XtraBars.BarButtonItem();
            this.but_DeleteTempGraphics = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_OSNAP = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_SELECTION = new DevExpress.XtraBars.BarCheckItem();
            this.but_Objektauswahl = new DevExpress.XtraBars.BarButtonItem();
            this.but_Copy = new DevExpress.XtraBars.BarButtonItem();
            this.but_Loeschen = new DevExpress.XtraBars.BarButtonItem();
            this.but_Verschieben = new DevExpress.XtraBars.BarButtonItem();
            this.but_Drehen = new DevExpress.XtraBars.BarButtonItem();
            this.but_Messen = new DevExpress.XtraBars.BarButtonItem();
            this.but_Trim = new DevExpress.XtraBars.BarButtonItem();
            this.but_Drucken = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_OSNAPMODES = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckedComboBoxEditOSNAP = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.barButtonItemTexteAusblenden = new DevExpress.XtraBars.BarButtonItem();
            this.but_AnsichtZoom = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_UserViewSelection = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox_UserViewSelection = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItemDrawOrder = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemDrawOrder = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxDrawOrder = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItemZoomAuf2DAusschnitt = new DevExpress.XtraBars.BarButtonItem();
            this.but_ControlCut = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemRightSpacer = new DevExpress.XtraBars.BarStaticItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonTrim = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBoxSelection = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.workspaceManager1 = new DevExpress.Utils.WorkspaceManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditOSNAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_UserViewSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxDrawOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSelection)).BeginInit();
            this.SuspendLayout();
            // 
            // localGraphicControl2D
            // 
            this.localGraphicControl2D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localGraphicControl2D.Location = new System.Drawing.Point(0, 24);
            this.localGraphicControl2D.Margin = new System.Windows.Forms.Padding(0);
            this.localGraphicControl2D.Name = "localGraphicControl2D";
            this.localGraphicControl2D.Size = new System.Drawing.Size(2012, 925);
            this.localGraphicControl2D.TabIndex = 1;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barGraphic});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.but_Vollbild,
            this.but_Objektauswahl,
            this.but_Verschieben,
            this.but_Loeschen,
            this.barButtonTrim,
            this.but_Drehen,
            this.but_Messen,
            this.but_Drucken,
            this.barCheckItem_OSNAP,
            this.but_REDRAWALL,
            this.barEditItem_OSNAPMODES,
            this.but_Copy,
            this.barEditItem_UserViewSelection,
            this.barButtonItem1,
            this.but_Trim,
            this.but_AnsichtZoom,
            this.barButtonItemTexteAusblenden,
            this.barButtonItemZoomAuf2DAusschnitt,
            this.but_DeleteTempGraphics,
            this.barCheckItem_SELECTION,
            this.but_ControlCut,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItemRightSpacer,
            this.barStaticItemLeftSpacer,
            this.barEditItemDrawOrder,
            this.barButtonItemDrawOrder});
            this.barManager1.MainMenu = this.barGraphic;
            this.barManager1.MaxItemId = 39;
            this.barManager1.OptionsLayout.AllowAddNewItems = false;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repositoryItemCheckedComboBoxEditOSNAP,
            this.repositoryItemComboBoxSelection,
            this.repositoryItemComboBox_UserViewSelection,
            this.repositoryItemComboBoxDrawOrder});
            this.barManager1.ToolTipController = this.toolTipController1;
            // 
            // barGraphic
            // 
            this.barGraphic.BarAppearance.Hovered.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barGraphic.BarAppearance.Hovered.Options.UseFont = true;
            this.barGraphic.BarAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barGraphic.BarAppearance.Normal.Options.UseFont = true;
            this.barGraphic.BarAppearance.Pressed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barGraphic.BarAppearance.Pressed.Options.UseFont = true;
            this.barGraphic.BarName = "Grafik";
            this.barGraphic.DockCol = 0;
            this.barGraphic.DockRow = 0;
            this.barGraphic.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barGraphic.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemLeftSpacer),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_Vollbild),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_REDRAWALL),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_DeleteTempGraphics),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_OSNAP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_SELECTION),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_Objektauswahl, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_Copy),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_Loeschen),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_Verschieben),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_Drehen),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_Messen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_Trim, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_Drucken, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem_OSNAPMODES, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTexteAusblenden),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_AnsichtZoom),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem_UserViewSelection),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDrawOrder),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItemDrawOrder, "", false, true, true, 98),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemZoomAuf2DAusschnitt, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_ControlCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemRightSpacer)});
            this.barGraphic.OptionsBar.AllowQuickCustomization = false;
            this.barGraphic.OptionsBar.DisableCustomization = true;
            this.barGraphic.OptionsBar.UseWholeRow = true;
            this.barGraphic.Text = "Grafik";
            // 
            // barStaticItemLeftSpacer
            // 
            this.barStaticItemLeftSpacer.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItemLeftSpacer.Id = 36;
            this.barStaticItemLeftSpacer.Name = "barStaticItemLeftSpacer";
            // 
            // but_Vollbild
            // 
            this.but_Vollbild.Caption = "Vollbild";
            this.but_Vollbild.Id = 0;
            this.but_Vollbild.Name = "but_Vollbild";
            toolTipTitleItem1.Text = "Vollbild";
            toolTipItem1.Text = "Zoomt auf die definierte Gesamtansicht.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.but_Vollbild.SuperTip = superToolTip1;
            this.but_Vollbild.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Vollbild_ItemClick);
            // 
            // but_REDRAWALL
            // 
            this.but_REDRAWALL.Caption = "Neu zeichnen";
            this.but_REDRAWALL.Id = 13;
            this.but_REDRAWALL.Name = "but_REDRAWALL";
            toolTipTitleItem2.Text = "Neu zeichnen";
            toolTipItem2.Text = "Entfernt alle Hervorhebungen und zeichnet die Grafik neu.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.but_REDRAWALL.SuperTip = superToolTip2;
            this.but_REDRAWALL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_REDRAWALL_ItemClick);
            // 
            // but_DeleteTempGraphics
            // 
            this.but_DeleteTempGraphics.Caption = "Temporäre Grafik löschen";
            this.but_DeleteTempGraphics.Id = 30;
            this.but_DeleteTempGraphics.Name = "but_DeleteTempGraphics";
            toolTipTitleItem3.Text = "Temporäre Grafik löschen";
            toolTipItem3.Text = "Entfernt alle temporären Hervorhebungen.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.but_DeleteTempGraphics.SuperTip = superToolTip3;
            this.but_DeleteTempGraphics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DELETETEMPGRAPHICS_ItemClick);
            // 
            // barCheckItem_OSNAP
            // 
            this.barCheckItem_OSNAP.BindableChecked = true;
            this.barCheckItem_OSNAP.Caption = "Objektfang";
            this.barCheckItem_OSNAP.Checked = true;
            this.barCheckItem_OSNAP.Id = 11;
            this.barCheckItem_OSNAP.ItemAppearance.Pressed.BackColor = System.Drawing.Color.Silver;
            this.barCheckItem_OSNAP.ItemAppearance.Pressed.Options.UseBackColor = true;
            this.barCheckItem_OSNAP.Name = "barCheckItem_OSNAP";
            toolTipTitleItem4.Text = "Objektfang";
            toolTipItem4.Text = "Schaltet den Objektfang ein oder aus.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barCheckItem_OSNAP.SuperTip = superToolTip4;
            this.barCheckItem_OSNAP.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_OSNAP_CheckedChanged);
            // 
            // barCheckItem_SELECTION
            // 
            this.barCheckItem_SELECTION.Caption = "Objektauswahl";
            this.barCheckItem_SELECTION.Id = 30;
            this.barCheckItem_SELECTION.ItemAppearance.Pressed.BackColor = System.Drawing.Color.Silver;
            this.barCheckItem_SELECTION.ItemAppearance.Pressed.Options.UseBackColor = true;
            this.barCheckItem_SELECTION.Name = "barCheckItem_SELECTION";
            this.barCheckItem_SELECTION.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_SELECTION_CheckedChanged);
            // 
            // but_Objektauswahl
            // 
            this.but_Objektauswahl.Caption = "Objektauswahl";
            this.but_Objektauswahl.Id = 2;
            this.but_Objektauswahl.Name = "but_Objektauswahl";
            toolTipTitleItem5.Text = "Objektauswahl";
            toolTipItem5.Text = "Startet die Auswahl von Objekten in der Grafik.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipSeparatorItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.but_Objektauswahl.SuperTip = superToolTip5;
            this.but_Objektauswahl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // but_Copy
            // 
            this.but_Copy.Caption = "Kopieren";
            this.but_Copy.Id = 20;
            this.but_Copy.Name = "but_Copy";
            this.but_Copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Copy_ItemClick);
            // 
            // but_Loeschen
            // 
            this.but_Loeschen.Caption = "Löschen";
            this.but_Loeschen.Id = 4;
            this.but_Loeschen.Name = "but_Loeschen";
            this.but_Loeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // but_Verschieben
            // 
            this.but_Verschieben.Caption = "Verschieben";
            this.but_Verschieben.Id = 3;
            this.but_Verschieben.Name = "but_Verschieben";
            this.but_Verschieben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // but_Drehen
            // 
            this.but_Drehen.Caption = "Drehen";
            this.but_Drehen.Id = 5;
            this.but_Drehen.Name = "but_Drehen";
            this.but_Drehen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // but_Messen
            // 
            this.but_Messen.Caption = "Messen";
            this.but_Messen.Id = 6;
            this.but_Messen.Name = "but_Messen";
            this.but_Messen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MESSEN_ItemClick);
            // 
            // but_Trim
            // 
            this.but_Trim.Caption = "Stutzen";
            this.but_Trim.Id = 26;
            this.but_Trim.Name = "but_Trim";
            toolTipTitleItem6.Text = "Stutzen";
            toolTipItem6.Text = "Stutzt Linien an Schnittkanten.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipSeparatorItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.but_Trim.SuperTip = superToolTip6;
            this.but_Trim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Trim_ItemClick);
            // 
            // but_Drucken
            // 
            this.but_Drucken.Caption = "Drucken";
            this.but_Drucken.Id = 7;
            this.but_Drucken.Name = "but_Drucken";
            toolTipTitleItem7.Text = "Drucken";
            toolTipItem7.Text = "Druckt die aktuelle Ansicht.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.but_Drucken.SuperTip = superToolTip7;
            this.but_Drucken.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Drucken_ItemClick);
            // 
            // barEditItem_OSNAPMODES
            // 
            this.barEditItem_OSNAPMODES.Caption = "Fangmodi";
            this.barEditItem_OSNAPMODES.Edit = this.repositoryItemCheckedComboBoxEditOSNAP;
            this.barEditItem_OSNAPMODES.EditWidth = 21;
            this.barEditItem_OSNAPMODES.Id = 17;
            this.barEditItem_OSNAPMODES.Name = "barEditItem_OSNAPMODES";
            this.barEditItem_OSNAPMODES.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditItem_OSNAPMODES.EditValueChanged += new System.EventHandler(this.barEditItem_OSNAPMODES_EditValueChanged);
            // 
            // repositoryItemCheckedComboBoxEditOSNAP
            // 
            this.repositoryItemCheckedComboBoxEditOSNAP.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemCheckedComboBoxEditOSNAP.Appearance.Options.UseFont = true;
            this.repositoryItemCheckedComboBoxEditOSNAP.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemCheckedComboBoxEditOSNAP.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemCheckedComboBoxEditOSNAP.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEditOSNAP.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEditOSNAP.Name = "repositoryItemCheckedComboBoxEditOSNAP";
            // 
            // barButtonItemTexteAusblenden
            // 
            this.barButtonItemTexteAusblenden.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemTexteAusblenden.Caption = "Texte ausblenden";
            this.barButtonItemTexteAusblenden.Id = 28;
            this.barButtonItemTexteAusblenden.Name = "barButtonItemTexteAusblenden";
            this.barButtonItemTexteAusblenden.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // but_AnsichtZoom
            // 
            this.but_AnsichtZoom.Caption = "Ansicht zoomen";
            this.but_AnsichtZoom.Id = 27;
            this.but_AnsichtZoom.Name = "but_AnsichtZoom";
            toolTipTitleItem8.Text = "Zoomt auf alle sichtbaren Objekte.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            this.but_AnsichtZoom.SuperTip = superToolTip8;
            this.but_AnsichtZoom.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_AnsichtZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_AnsichtZoom_ItemClick);
            // 
            // barEditItem_UserViewSelection
            // 
            this.barEditItem_UserViewSelection.Caption = "Ansicht";
            this.barEditItem_UserViewSelection.Edit = this.repositoryItemComboBox_UserViewSelection;
            this.barEditItem_UserViewSelection.EditWidth = 105;
            this.barEditItem_UserViewSelection.Id = 22;
            this.barEditItem_UserViewSelection.Name = "barEditItem_UserViewSelection";
            this.barEditItem_UserViewSelection.EditValueChanged += new System.EventHandler(this.barEditItem_UserViewSelection_EditValueChanged);
            // 
            // repositoryItemComboBox_UserViewSelection
            // 
            this.repositoryItemComboBox_UserViewSelection.AutoHeight = false;
            this.repositoryItemComboBox_UserViewSelection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_UserViewSelection.Name = "repositoryItemComboBox_UserViewSelection";
            this.repositoryItemComboBox_UserViewSelection.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barButtonItemDrawOrder
            // 
            this.barButtonItemDrawOrder.Caption = "Zeichenreihenfolge";
            this.barButtonItemDrawOrder.Id = 38;
            this.barButtonItemDrawOrder.Name = "barButtonItemDrawOrder";
            toolTipTitleItem9.Text = "Zeichenreihenfolge";
            toolTipItem9.Text = "Öffnet die Bearbeitung der Zeichenreihenfolge.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonItemDrawOrder.SuperTip = superToolTip9;
            this.barButtonItemDrawOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDrawOrder_ItemClick);
            // 
            // barEditItemDrawOrder
            // 
            this.barEditItemDrawOrder.Caption = "Zeichenreihenfolge auswählen";
            this.barEditItemDrawOrder.Edit = this.repositoryItemComboBoxDrawOrder;
            this.barEditItemDrawOrder.Id = 37;
            this.barEditItemDrawOrder.Name = "barEditItemDrawOrder";
            this.barEditItemDrawOrder.EditValueChanged += new System.EventHandler(this.barEditItemDrawOrder_EditValueChanged);
            // 
            // repositoryItemComboBoxDrawOrder
            // 
            this.repositoryItemComboBoxDrawOrder.AutoHeight = false;
            this.repositoryItemComboBoxDrawOrder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxDrawOrder.Name = "repositoryItemComboBoxDrawOrder";
            this.repositoryItemComboBoxDrawOrder.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barButtonItemZoomAuf2DAusschnitt
            // 
            this.barButtonItemZoomAuf2DAusschnitt.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemZoomAuf2DAusschnitt.Caption = "Zoom auf 2D-Ausschnitt";
            this.barButtonItemZoomAuf2DAusschnitt.Id = 29;
            this.barButtonItemZoomAuf2DAusschnitt.Name = "barButtonItemZoomAuf2DAusschnitt";
            toolTipTitleItem10.Text = "2D-Ausschnitt";
            toolTipItem10.Text = "Beschränkt die 3D-Ansicht auf den 2D-Ausschnitt.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipSeparatorItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.barButtonItemZoomAuf2DAusschnitt.SuperTip = superToolTip10;
            this.barButtonItemZoomAuf2DAusschnitt.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZoomAuf2DAusschnitt_DownChanged);
            // 
            // but_ControlCut
            // 
            this.but_ControlCut.Caption = "Schnitt";
            this.but_ControlCut.Id = 31;
            this.but_ControlCut.Name = "but_ControlCut";
            this.but_ControlCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_ControlCut_ItemClick);
            // 
            // barStaticItemRightSpacer
            // 
            this.barStaticItemRightSpacer.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItemRightSpacer.Id = 35;
            this.barStaticItemRightSpacer.Name = "barStaticItemRightSpacer";
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.AppearancesBar.BarAppearance.Hovered.BorderColor = System.Drawing.Color.FromArgb(101, 179, 58);
            this.barAndDockingController1.AppearancesBar.BarAppearance.Hovered.Options.UseBorderColor = true;
            this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.BackColor = System.Drawing.Color.White;
            this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.BackColor2 = System.Drawing.Color.White;
            this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.Options.UseBackColor = true;
            this.barAndDockingController1.AppearancesBar.BarAppearance.Pressed.BorderColor = System.Drawing.Color.Silver;
            this.barAndDockingController1.AppearancesBar.BarAppearance.Pressed.Options.UseBorderColor = true;
            this.barAndDockingController1.AppearancesBar.Dock.BackColor = System.Drawing.Color.White;
            this.barAndDockingController1.AppearancesBar.Dock.BackColor2 = System.Drawing.Color.White;
            this.barAndDockingController1.AppearancesBar.Dock.Options.UseBackColor = true;
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(24, 24);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(2012, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 949);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(2012, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 925);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(2012, 24);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 925);
            // 
            // barButtonTrim
            // 
            this.barButtonTrim.Caption = "Stutzen";
            this.barButtonTrim.Id = 24;
            this.barButtonTrim.Name = "barButtonTrim";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 25;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 33;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.Size = new System.Drawing.Size(200, 0);
            this.barStaticItem1.Width = 200;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = " ";
            this.barStaticItem2.Id = 34;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.Size = new System.Drawing.Size(200, 0);
            this.barStaticItem2.Width = 200;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // repositoryItemComboBoxSelection
            // 
            this.repositoryItemComboBoxSelection.AutoHeight = false;
            this.repositoryItemComboBoxSelection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxSelection.Name = "repositoryItemComboBoxSelection";
            // 
            // toolTipController1
            // 
            this.toolTipController1.AllowHtmlText = true;
            this.toolTipController1.AppearanceTitle.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTipController1.AppearanceTitle.Options.UseFont = true;
            this.toolTipController1.AutoPopDelay = 50000;
            this.toolTipController1.InitialDelay = 1300;
            this.toolTipController1.KeepWhileHovered = true;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Verschieben";
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // workspaceManager1
            // 
            this.workspaceManager1.TargetControl = this;
            this.workspaceManager1.TransitionType = pushTransition1;
            // 
            // xctrlGraphicWindow2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.localGraphicControl2D);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlGraphicWindow2D";
            this.Size = new System.Drawing.Size(2012, 949);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditOSNAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_UserViewSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxDrawOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSelection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
