using System;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;

namespace quaveNia
{
    public class xctrlRQObjekte : DevExpress.XtraEditors.XtraUserControl
    {
        public object focusedObject;
        private TallaZo.GARVOTOR_ProfilePoint point;
        private TallaZo.GARVOTOR_ProfileObject currentObject;
        private TallaZo.GARVOTOR_ProfileMacro macro;
        private TallaZo.GARVOTOR_ProfilePoint macropoint;
        private bool tauschenClicked;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;

        private DevExpress.XtraBars.BarButtonItem barButtonItemMoveUp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMoveDown;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStationDefinition;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectHorizons;
        private DevExpress.XtraBars.BarButtonItem barButtonItemResetHorizons;
        public DevExpress.XtraBars.BarButtonItem barButtonTauschen;
        private DevExpress.XtraBars.BarButtonItem barButtonAllesAufklappen;
        private DevExpress.XtraBars.BarButtonItem barButtonAllesZuklappen;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;


        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlRQObjekte));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStationDefinition = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonTauschen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAllesAufklappen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAllesZuklappen = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemSelectHorizons = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemResetHorizons = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlState = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditHorizonte = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControlInfo = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.treeListObjekte = new DevExpress.XtraTreeList.TreeList();
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupObjekte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizonte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListObjekte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupObjekte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemMoveUp,
            this.barButtonItemMoveDown,
            this.barButtonItemStationDefinition,
            this.barButtonItemSelectHorizons,
            this.barButtonItemResetHorizons,
            this.barButtonTauschen,
            this.barButtonAllesAufklappen,
            this.barButtonAllesZuklappen});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 12;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(280, -908);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStationDefinition),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonTauschen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAllesAufklappen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAllesZuklappen)});
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barButtonItemMoveUp
            // 
            this.barButtonItemMoveUp.Hint = "nach oben";
            this.barButtonItemMoveUp.Id = 0;
            this.barButtonItemMoveUp.Name = "barButtonItemMoveUp";
            this.barButtonItemMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMoveUp_ItemClick);
            // 
            // barButtonItemMoveDown
            // 
            this.barButtonItemMoveDown.Hint = "nach unten";
            this.barButtonItemMoveDown.Id = 1;
            this.barButtonItemMoveDown.Name = "barButtonItemMoveDown";
            this.barButtonItemMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMoveDown_ItemClick);
            // 
            // barButtonItemStationDefinition
            // 
            this.barButtonItemStationDefinition.Hint = "Zuweisung ASR";
            this.barButtonItemStationDefinition.Id = 3;
            this.barButtonItemStationDefinition.Name = "barButtonItemStationDefinition";
            this.barButtonItemStationDefinition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStationDefinition_ItemClick);
            // 
            // barButtonTauschen
            // 
            this.barButtonTauschen.Id = 7;
            this.barButtonTauschen.Name = "barButtonTauschen";
            toolTipTitleItem1.Text = "Tauschen";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.barButtonTauschen.SuperTip = superToolTip1;
            this.barButtonTauschen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonTauschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTauschen_ItemClick);
            // 
            // barButtonAllesAufklappen
            // 
            this.barButtonAllesAufklappen.Id = 10;
            this.barButtonAllesAufklappen.Name = "barButtonAllesAufklappen";
            toolTipTitleItem2.Text = "Alles aufklappen";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.barButtonAllesAufklappen.SuperTip = superToolTip2;
            this.barButtonAllesAufklappen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAllesAufklappen_ItemClick);
            // 
            // barButtonAllesZuklappen
            // 
            this.barButtonAllesZuklappen.Id = 11;
            this.barButtonAllesZuklappen.Name = "barButtonAllesZuklappen";
            toolTipTitleItem3.Text = "Alles zuklappen";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.barButtonAllesZuklappen.SuperTip = superToolTip3;
            this.barButtonAllesZuklappen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAllesZuklappen_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1073, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 206);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1073, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(20, 206);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1073, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 206);
            // 
            // barButtonItemSelectHorizons
            // 
            this.barButtonItemSelectHorizons.Id = 8;
            this.barButtonItemSelectHorizons.Name = "barButtonItemSelectHorizons";
            // 
            // barButtonItemResetHorizons
            // 
            this.barButtonItemResetHorizons.Id = 9;
            this.barButtonItemResetHorizons.Name = "barButtonItemResetHorizons";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.labelControlState);
            this.layoutControl2.Controls.Add(this.comboBoxEditHorizonte);
            this.layoutControl2.Controls.Add(this.gridControlInfo);
            this.layoutControl2.Controls.Add(this.treeListObjekte);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(20, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1346, -870, 812, 500);
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(1053, 206);
            this.layoutControl2.TabIndex = 9;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // labelControlState
            // 
            this.labelControlState.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.labelControlState.Appearance.Options.UseBackColor = true;
            this.labelControlState.Appearance.Options.UseTextOptions = true;
            this.labelControlState.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlState.Location = new System.Drawing.Point(429, 2);
            this.labelControlState.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlState.Name = "labelControlState";
            this.labelControlState.Size = new System.Drawing.Size(105, 20);
            this.labelControlState.StyleController = this.layoutControl2;
            this.labelControlState.TabIndex = 7;
            this.labelControlState.Text = "Objektstatus";
            // 
            // comboBoxEditHorizonte
            // 
            this.comboBoxEditHorizonte.Location = new System.Drawing.Point(95, 2);
            this.comboBoxEditHorizonte.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxEditHorizonte.MenuManager = this.barManager1;
            this.comboBoxEditHorizonte.Name = "comboBoxEditHorizonte";
            this.comboBoxEditHorizonte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditHorizonte.Properties.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditHorizonte_SelectedIndexChanged);
            this.comboBoxEditHorizonte.Size = new System.Drawing.Size(330, 20);
            this.comboBoxEditHorizonte.StyleController = this.layoutControl2;
            this.comboBoxEditHorizonte.TabIndex = 6;
            // 
            // gridControlInfo
            // 
            this.gridControlInfo.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlInfo.Location = new System.Drawing.Point(538, 26);
            this.gridControlInfo.MainView = this.gridView1;
            this.gridControlInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlInfo.MenuManager = this.barManager1;
            this.gridControlInfo.Name = "gridControlInfo";
            this.gridControlInfo.Size = new System.Drawing.Size(513, 178);
            this.gridControlInfo.TabIndex = 9;
            this.gridControlInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.DetailHeight = 284;
            this.gridView1.GridControl = this.gridControlInfo;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // treeListObjekte
            // 
            this.treeListObjekte.Appearance.FocusedCell.BackColor = System.Drawing.Color.Gray;
            this.treeListObjekte.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListObjekte.Appearance.FocusedRow.BackColor = System.Drawing.Color.Gray;
            this.treeListObjekte.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListObjekte.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Gray;
            this.treeListObjekte.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeListObjekte.Location = new System.Drawing.Point(2, 26);
            this.treeListObjekte.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeListObjekte.MenuManager = this.barManager1;
            this.treeListObjekte.MinWidth = 17;
            this.treeListObjekte.Name = "treeListObjekte";
            this.treeListObjekte.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.treeListObjekte.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeListObjekte.OptionsNavigation.AutoFocusNewNode = true;
            this.treeListObjekte.OptionsNavigation.AutoMoveRowFocus = true;
            this.treeListObjekte.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListObjekte.OptionsView.AutoWidth = false;
            this.treeListObjekte.OptionsView.ShowVertLines = false;
            this.treeListObjekte.Size = new System.Drawing.Size(532, 178);
            this.treeListObjekte.StateImageList = this.svgImageCollection1;
            this.treeListObjekte.TabIndex = 4;
            this.treeListObjekte.TreeLevelWidth = 15;
            this.treeListObjekte.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeListObjekte_GetSelectImage);
            this.treeListObjekte.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListObjekte_NodeCellStyle);
            this.treeListObjekte.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListObjekte_FocusedNodeChanged);
            this.treeListObjekte.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.treeListObjekte_CalcNodeDragImageIndex);
            this.treeListObjekte.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListObjekte_DragDrop);
            this.treeListObjekte.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeListObjekte_MouseDoubleClick);
            this.treeListObjekte.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListObjekte_MouseDown);
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("point_16x16", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.b1"))));
            this.svgImageCollection1.Add("macro2_16x16", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.b1_1"))));
            this.svgImageCollection1.Add("groundLine_16x16", "Images/Civil/groundLine.svg");
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupObjekte});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1053, 206);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroupObjekte
            // 
            this.layoutControlGroupObjekte.GroupBordersVisible = false;
            this.layoutControlGroupObjekte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItemInfo,
            this.layoutControlItem7});
            this.layoutControlGroupObjekte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupObjekte.Name = "layoutControlGroupObjekte";
            this.layoutControlGroupObjekte.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupObjekte.Size = new System.Drawing.Size(1053, 206);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEditHorizonte;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(427, 24);
            this.layoutControlItem6.Text = "Horizont:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(81, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(536, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(517, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.treeListObjekte;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(536, 182);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItemInfo
            // 
            this.layoutControlItemInfo.Control = this.gridControlInfo;
            this.layoutControlItemInfo.Location = new System.Drawing.Point(536, 24);
            this.layoutControlItemInfo.Name = "layoutControlItemInfo";
            this.layoutControlItemInfo.Size = new System.Drawing.Size(517, 182);
            this.layoutControlItemInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemInfo.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.labelControlState;
            this.layoutControlItem7.Location = new System.Drawing.Point(427, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(68, 16);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(109, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // xctrlRQObjekte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlRQObjekte";
            this.Size = new System.Drawing.Size(1073, 206);
            this.Load += new System.EventHandler(this.xctrl_TreeListObjects_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizonte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListObjekte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupObjekte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControlState;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHorizonte;
        private DevExpress.XtraGrid.GridControl gridControlInfo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupObjekte;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public DevExpress.XtraTreeList.TreeList treeListObjekte;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        private string currentSelectedNode = "";
        private System.Data.DataTable infoTable = new System.Data.DataTable();
        public xctrlRQObjekte()
        {
            InitializeComponent();

            System.Data.DataColumn parameterColumn = infoTable.Columns.Add("Parameter", typeof(string));
            System.Data.DataColumn valueColumn = infoTable.Columns.Add("Wert", typeof(string));

        }

        public TallaZo.GARVOTOR_ProfileObject CurrentObject
        {
            get
            {
                return currentObject;
            }
            set
            {
                currentObject = value;
            }
        }

        public TallaZo.GARVOTOR_ProfilePoint CurrentPoint
        {
            get
            {
                return point;
            }
            set
            {
                point = value;
            }
        }

        public TallaZo.GARVOTOR_ProfilePoint CurrentMacroPoint
        {
            get
            {
                return macropoint;
            }
            set
            {
                macropoint = value;
            }
        }

        public TallaZo.GARVOTOR_ProfileMacro CurrentMacro
        {
            get
            {
                return macro;
            }
            set
            {
                macro = value;
            }
        }

        public bool TauschenClicked 
        {
            get
            {
                return tauschenClicked;
            }
            set
            {
                tauschenClicked = value;
            }
        }

        private void setTreelist()
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colName.Caption = "Name";
            colName.FieldName = "Name";
            colName.Name = "treeListColumnName";
            colName.Visible = true;
            colName.VisibleIndex = 0;
            colName.Width = 480;
            colName.OptionsColumn.ReadOnly = true;
            colName.OptionsColumn.AllowSort = false;

            DevExpress.XtraTreeList.Columns.TreeListColumn colH = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colH.Caption = "Horizont";
            colH.FieldName = "Horizont";
            colH.Name = "treeListColumnH";
            colH.Visible = true;
            colH.VisibleIndex = 1;
            colH.Width = 80;
            colH.OptionsColumn.ReadOnly = true;
            colH.OptionsColumn.AllowSort = false;

            DevExpress.XtraTreeList.Columns.TreeListColumn colConstr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colConstr.Caption = "Konstruktionen";
            colConstr.FieldName = "Konstruktionen";
            colConstr.Name = "treeListColumnConstr";
            colConstr.Visible = true;
            colConstr.VisibleIndex = 2;
            colConstr.Width = 45;
            colConstr.OptionsColumn.ReadOnly = true;
            colConstr.OptionsColumn.AllowSort = false;

            DevExpress.XtraTreeList.Columns.TreeListColumn colAktiv = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colAktiv.Caption = "Aktiv";
            colAktiv.FieldName = "Aktiv";
            colAktiv.Name = "treeListColumnAktiv";
            colAktiv.Visible = true;
            colAktiv.VisibleIndex = 3;
            colAktiv.Width = 40;
            colAktiv.OptionsColumn.ReadOnly = true;
            colAktiv.OptionsColumn.AllowSort = false;

            DevExpress.XtraTreeList.Columns.TreeListColumn colZ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colZ.Caption = "Z";
            colZ.FieldName = "Z";
            colZ.Name = "treeListColumnZ";
            colZ.Visible = true;
            colZ.VisibleIndex = 4;
            colZ.Width = 55;
            colZ.OptionsColumn.ReadOnly = true;
            colZ.OptionsColumn.AllowSort = false;

            DevExpress.XtraTreeList.Columns.TreeListColumn colY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colY.Caption = "Y";
            colY.FieldName = "Y";
            colY.Name = "treeListColumnY";
            colY.Visible = true;
            colY.VisibleIndex = 5;
            colY.Width = 55;
            colY.OptionsColumn.ReadOnly = true;
            colY.OptionsColumn.AllowSort = false;

            this.treeListObjekte.Nodes.Clear();
            this.treeListObjekte.OptionsView.ShowRoot = true;
            this.treeListObjekte.Columns.Clear();
            this.treeListObjekte.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colName,colH,colConstr,colAktiv,colZ,colY});

        }
        public void setDataSource()
        {
            
            try
            {
                int m_selectedHorizon = -1;
                if (comboBoxEditHorizonte.Text != "")
                {
                    m_selectedHorizon = int.Parse(comboBoxEditHorizonte.Text.Substring(0, Math.Min(2, comboBoxEditHorizonte.Text.Length)));
                }
                //aktuell fokussierten Knoten merken, um ihn nach dem Refresh wieder zu fokussieren
                DevExpress.XtraTreeList.Nodes.TreeListNode currentFocusNode = null;

                comboBoxEditHorizonte.Properties.Items.Clear();
                comboBoxEditHorizonte.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons);
               
                    treeListObjekte.FocusedNodeChanged -= treeListObjekte_FocusedNodeChanged;

                    Functions._Instance.saveNodeStates(treeListObjekte.Nodes, "Name", true);

                   setTreelist();
                   foreach (TallaZo.GARVOTOR_ProfileObject obj in TallaZo.dynamicCrossProfile._Instance._ListConstructionObjects.Values)
                   {
                        TallaZo.GARVOTOR_ProfileObject currentObj = obj;
                        point = null;
                        macro = null;
                        if (currentObj is TallaZo.GARVOTOR_ProfilePoint)
                        {
                            point = currentObj as TallaZo.GARVOTOR_ProfilePoint;
                        }
                        else if (currentObj is TallaZo.GARVOTOR_ProfileMacro)
                        {
                            macro = currentObj as TallaZo.GARVOTOR_ProfileMacro;
                        }
                        //treeList einbauen
                        if (point != null)
                        {
                            if ((m_selectedHorizon != -1 && point._HorizonKZ == m_selectedHorizon) || m_selectedHorizon == -1)
                            {
                                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeListObjekte.AppendNode(new object[] { point._Name, "", "", point._HorizonKZ, string.Format("{0:0.000}", point._Y), string.Format("{0:0.000}", point._Z) }, null);
                                node.Tag = point;
                                if (this.focusedObject != null)
                                {
                                    if (this.focusedObject.Equals(point))
                                    {
                                        //setzen des fokusierten Knoten
                                        currentFocusNode = node;
                                    }
                                }
                            }
                        }
                        else if (macro != null)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode treeListMacro = this.treeListObjekte.AppendNode(new object[] { macro._Name }, null);
                            treeListMacro.Tag = macro;
                            if (this.focusedObject != null)
                            {
                                if (this.focusedObject.Equals(macro))
                                {
                                    //setzen des fokusierten Knoten
                                    currentFocusNode = treeListMacro;
                                }
                            }
                            int errors = 0;
                            foreach (TallaZo.GARVOTOR_ProfilePoint macropoint in macro._DictPoints.Values)
                            {
                                if (macropoint._PointHasError)
                                {
                                    errors++;
                                }
                                if ((m_selectedHorizon != -1 && macropoint._HorizonKZ == m_selectedHorizon) || m_selectedHorizon == -1)
                                {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode macroPointNode = treeListMacro.Nodes.Add(new object[] { macropoint._Name, "", "", macropoint._HorizonKZ, string.Format("{0:0.000}", macropoint._Y), string.Format("{0:0.000}", macropoint._Z) });
                                    macroPointNode.Tag = macropoint;
                                    if (this.focusedObject != null)
                                    {
                                        if (this.focusedObject.Equals(macropoint))
                                        {
                                            //setzen des fokusierten Knoten
                                            currentFocusNode = macroPointNode;
                                        }
                                    }
                                }
                            }
                            treeListMacro["Horizont"] = macro._DictPoints.Count.ToString();
                            treeListMacro["Konstruktionen"] = errors.ToString();
                            treeListMacro.Expanded = false;
                        }
                   }
                Functions._Instance.loadNodeStates(treeListObjekte.Nodes, "Name");
                //wenn vorher ein Knoten gewählt war, dann diesen wieder fokussieren
                if (currentFocusNode != null)
                {
                    int index = treeListObjekte.SetFocusedNode(currentFocusNode);
                }
                else
                {
                    int index = treeListObjekte.SetFocusedNode(treeListObjekte.Nodes[treeListObjekte.Nodes.Count - 1]);
                }
                updateNodeState(treeListObjekte.FocusedNode);

                treeListObjekte.EndUpdate();
                treeListObjekte.FocusedNodeChanged += treeListObjekte_FocusedNodeChanged;
            }
            catch
            {
            }
        }

        public void reloadTreeList()
        {
            this.treeListObjekte.ForceInitialize();
            this.treeListObjekte.LayoutChanged();
        }
        private void xctrl_TreeListObjects_Load(object sender, EventArgs e)
        {
            this.treeListObjekte.ForceInitialize();
            setDataSource();
            setImages();
        }

        public void setImages()
        {
            barButtonItemMoveUp.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("up_Pfeil", true, 24, 24);
            barButtonItemMoveDown.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("unten_Pfeil", true, 24, 24);
            barButtonItemStationDefinition.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("sortleistelle_Dynamisch3Dquerprofile", true, 24, 24);
            barButtonTauschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("last_Seite", true, 24, 24);
            barButtonAllesAufklappen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("treeListKlapperOpen", true, 24, 24);
            barButtonAllesZuklappen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("treeListKlapperZu", true, 24, 24);
        }
        private void treeListObjekte_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            updateNodeState(e.Node);
        }
        private void updateNodeState(DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode)
        {
            this.focusedObject = selectedNode.Tag;
            if (selectedNode.PrevNode == null)
            {
                currentSelectedNode = "first";
            }
            else if (selectedNode.NextNode == null)
            {
                currentSelectedNode = "last";
            }
            else
            {
                currentSelectedNode = "middle";
            }
            if (selectedNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfilePoint))
            {
                Graphic.Components._Instance.GI.TGL.Clear();
                Graphic.Components._Instance.GI.TGL.AddAdaptiveModes(false, false);
                if (selectedNode.ParentNode != null && selectedNode.ParentNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
                {
                    this.macropoint = (TallaZo.GARVOTOR_ProfilePoint)selectedNode.Tag;
                    this.macro = (TallaZo.GARVOTOR_ProfileMacro)selectedNode.ParentNode.Tag;
                    point = null;
                    layoutControlGroupObjekte.Text = "Punkt im Makro " + ((TallaZo.GARVOTOR_ProfileMacro)selectedNode.ParentNode.Tag)._Name + " (" + macropoint._Name;
                    TallaZo.dynamicCrossProfile._Instance.highLightActivePoint(this.macropoint._Name.Trim(), Graphic.Components._Instance.GI.TGL, 0.075, false);
                }
                else
                {
                    this.point = (TallaZo.GARVOTOR_ProfilePoint)selectedNode.Tag;
                    this.macropoint = null;
                    this.macro = null;
                    layoutControlGroupObjekte.Text = "Punkt (" + point._Name;
                    TallaZo.dynamicCrossProfile._Instance.highLightActivePoint(this.point._Name.Trim(), Graphic.Components._Instance.GI.TGL, 0.075, false);
                }
                Graphic.Components._Instance.GI.RedrawTemp();
            }
            else if (selectedNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
            {
                this.macro = (TallaZo.GARVOTOR_ProfileMacro)selectedNode.Tag;
                this.labelControlState.Appearance.BackColor = System.Drawing.Color.LightGray;
                this.point = null;
                this.macropoint = null;
                layoutControlGroupObjekte.Text = "Makro " + macro._Name;
            }
            else
            {
                layoutControlGroupObjekte.Text = "Objekte in Achse 1";
            }
            currentObject = (TallaZo.GARVOTOR_ProfileObject)selectedNode.Tag;
            updateInfoField();
            if (this.point != null || this.macropoint != null)
            {
                MainForm._Instance.setRibbonBarButtons(1);
            }
            else
            {
                MainForm._Instance.setRibbonBarButtons(0);
            }
        }


        private void getConstructionInfo(TallaZo.GARVOTOR_ProfileConstruction currentConstruction, System.Data.DataTable infoTable)
        {
            TallaZo.GARVOTOR_profilePointConstrType type = currentConstruction._ConstructionType;
            TallaZo.GARVOTOR_profileUnit m_Unit;
            
            switch (type)
            {
                case TallaZo.GARVOTOR_profilePointConstrType.Absolut:
                    string bezug = "";
                    string wert = "";
                    bool bl_absolut = currentConstruction.getAbsolutConstruction(out bezug, out wert);
                    System.Data.DataRow row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = bezug;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Wert";
                    row["Wert"] = wert;
                    infoTable.Rows.Add(row);                 
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Bankett:
                    string wertH = "";
                    string wertV = "";
                    string wertZ = "";
                    string parameterIndex = "";
                    string p1Kz = "";
                    string p2Kz = "";
                    string italic = "";
                    string zusatz = "";
                    TallaZo.GARVOTOR_profileSide m_sideB;
                    bool rundungB = false;
                    bool bl_bankett = currentConstruction.getBankettConstruction(out m_sideB,
                                                                                out wertH,
                                                                                out wertV,
                                                                                out wertZ,
                                                                                out parameterIndex,
                                                                                out p1Kz,
                                                                                out p2Kz,
                                                                                out italic,
                                                                                out zusatz,
                                                                                out m_Unit,
                                                                                out rundungB);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = wertH;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "H";
                    row["Wert"] = wertV;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "V";
                    row["Wert"] = wertZ;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Seite";
                    row["Wert"] = parameterIndex;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "ZP1";
                    row["Wert"] = p1Kz;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "ZP2";
                    row["Wert"] = p2Kz;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Kursiv";
                    row["Wert"] = italic;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Böschung:
                case TallaZo.GARVOTOR_profilePointConstrType.BöschungRASQ:
                    int numberDecimals = 0;
                    string wert1 = "";
                    string wert2 = "";
                    string refPoint = "";
                    bool shoulderConstr = false;
                    bool bl_slope = currentConstruction.getSlopeConstruction(out m_sideB,
                                                                                out type,
                                                                                out wert1,
                                                                                out numberDecimals,
                                                                                out wert2,
                                                                                out m_Unit,
                                                                                out refPoint,
                                                                                out shoulderConstr);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = wert1;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Neigung";
                    row["Wert"] = wert2;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Art";
                    row["Wert"] = m_Unit.ToString();
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Seite";
                    row["Wert"] = numberDecimals;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Offset";
                    row["Wert"] = refPoint;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Rasenkante";
                    if (shoulderConstr)
                    {
                        row["Wert"] = "ja";
                    }
                    else
                    {
                        row["Wert"] = "nein";
                    }
                    infoTable.Rows.Add(row);                    
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Graben:
                    string tiefe = "";
                    string neigung1 = "";
                    string neigung2 = "";
                    string breite1 = "";
                    string breite2 = "";
                    currentConstruction.getPitConstruction(out m_sideB,
                                                                out tiefe,
                                                                out neigung1,
                                                                out neigung2,
                                                                out breite1,
                                                                out breite2);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = tiefe;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Neigung 1";
                    row["Wert"] = neigung1;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Neigung 2";
                    row["Wert"] = neigung2;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Breite 1";
                    row["Wert"] = breite1;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Linie3D:
                    string wert3D1 = "";
                    string wert3D2 = "";
                    bool bl_3Dline = currentConstruction.get3DLlineConstruction(out wert3D1,
                                                                                out wert3D2);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Punkt 1";
                    row["Wert"] = wert3D1;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Punkt 2";
                    row["Wert"] = wert3D2;
                    infoTable.Rows.Add(row);                    
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Lot_auf_Horizont:
                    int numberDecimalsHZ = 2;
                    string wert1HZ = "";
                    bool bl_LHZ = currentConstruction.getPerpendicularToHorizonConstruction(out m_sideB,
                                                                                out wert1HZ,
                                                                                out numberDecimalsHZ);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = wert1HZ;
                    infoTable.Rows.Add(row);                  
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Mulde:
                    string wertHM = "";
                    string wertVM = "";
                    string wertZM = "";
                    string p2KzZM = "";
                    bool bl_rundung = currentConstruction.getRoundedPitConstruction(out m_sideB,
                                                                                out wertHM,
                                                                                out wertVM,
                                                                                out wertZM,
                                                                                out p2KzZM);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = wertHM;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "H";
                    row["Wert"] = wertVM;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "V";
                    row["Wert"] = wertZM;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "ZP2";
                    row["Wert"] = p2KzZM;
                    infoTable.Rows.Add(row);                   
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.ParalleleDicke:
                case TallaZo.GARVOTOR_profilePointConstrType.ParalleleDZ:                    
                    string m_value1 = "";
                    string m_value2 = "";
                    string m_value3 = "";
                    string m_rcp1 = "";
                    string m_rcp2 = "";
                    string m_rcpOffset = "";
                    bool hasParallelObject = currentConstruction.getParallelConstruction(out type,
                                                                                        out m_value1,
                                                                                        out m_rcp1,
                                                                                        out m_rcp2,
                                                                                        out m_value2,
                                                                                        out m_value3,
                                                                                        out m_rcpOffset);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezugspunkt";
                    row["Wert"] = m_value1;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "refPoint 1";
                    row["Wert"] = m_rcp1;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Offset";
                    row["Wert"] = m_value3;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Abstand";
                    row["Wert"] = m_value2;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "refPoint 2";
                    row["Wert"] = m_rcp2;
                    infoTable.Rows.Add(row);                    
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Planumsknick:
                    string wertHP = "";
                    string wertVP = "";
                    string wertZP = "";
                    string p2KzZP = "";
                    string p3KzZP = "";
                    string p4StZP = "";
                    bool bl_plsk = currentConstruction.getPlanumWithKink(out wertHP,
                                                                                out wertVP,
                                                                                out wertZP,
                                                                                out p2KzZP,
                                                                                out p3KzZP,
                                                                                out p4StZP);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = wertHP;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "H";
                    row["Wert"] = wertVP;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "V";
                    row["Wert"] = wertZP;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "ZP2";
                    row["Wert"] = p2KzZP;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Station";
                    row["Wert"] = p4StZP;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "ZP3";
                    row["Wert"] = p3KzZP;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.PolarAchsabstand:
                case TallaZo.GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut:
                case TallaZo.GARVOTOR_profilePointConstrType.Polar:
                    string refAngle = "";
                    string distance = "";
                    string value = "";
                    bool bl_polDist = currentConstruction.getPolarDistanceConstruction(out type,
                                                                                out m_sideB,
                                                                                out refAngle,
                                                                                out distance,
                                                                                out value,
                                                                                out m_Unit);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = refAngle;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Distanz";
                    row["Wert"] = distance;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Seite";
                    row["Wert"] = value;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Neigung";
                    row["Wert"] = m_Unit;
                    infoTable.Rows.Add(row);                   
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.PolarAbsoluthöhe:
                case TallaZo.GARVOTOR_profilePointConstrType.PolarRelativhöhe:
                    string distanceH = "";
                    string valueH = "";
                    string wertH1 = "";
                    bool bl_polHt = currentConstruction.getPolarHightConstruction(out type,
                                                                                out distanceH,
                                                                                out valueH,
                                                                                out wertH1,
                                                                                out m_Unit);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = distanceH;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Distanz";
                    row["Wert"] = valueH;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Seite";
                    row["Wert"] = wertH1;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Neigung";
                    row["Wert"] = m_Unit;
                    infoTable.Rows.Add(row);                   
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Polar3D:
                    string refPoint3D = "";
                    string wertP1_3D = "";
                    string wertP2_3D = "";
                    string wertP3_3D = "";
                    bool bl_pol3D = currentConstruction.getPolar3DConstruction(out refPoint3D,
                                                                                out wertP1_3D,
                                                                                out wertP2_3D,
                                                                                out wertP3_3D,
                                                                                out m_Unit);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = refPoint3D;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Linie";
                    row["Wert"] = wertP2_3D;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Skalierung";
                    row["Wert"] = wertP3_3D;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Neigung";
                    row["Wert"] = m_Unit;
                    infoTable.Rows.Add(row);                    
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.PolarHorizontschnitt:
                    int integerValue = 0;
                    string refPointHZ = "";
                    string wertP2 = "";
                    bool bl_polHZ = currentConstruction.getPolarHorizonCutConstruction(out m_sideB,
                                                                                        out refPointHZ,
                                                                                        out integerValue,
                                                                                        out wertP2,
                                                                                        out m_Unit);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = refPointHZ;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Horizontnummer";
                    row["Wert"] = integerValue;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Neigung";
                    row["Wert"] = wertP2;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Seite";
                    row["Wert"] = m_Unit;
                    infoTable.Rows.Add(row);                   
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.PolarLinienschnitt:
                    string wertP1PLS = "";
                    string wertP2PLS = "";
                    string wertP3PLS = "";
                    string wertP4PLS = "";
                    string wertP5PLS = "";

                    currentConstruction.getPolarLineCutConstruction(out m_sideB,
                                                                        out wertP1PLS,
                                                                        out wertP3PLS,
                                                                        out wertP4PLS,
                                                                        out wertP5PLS,
                                                                        out wertP2PLS,
                                                                        out m_Unit);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = wertP1PLS;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Schnittlinie";
                    row["Wert"] = wertP3PLS;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Mess-P1";
                    row["Wert"] = wertP4PLS;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Mess-P2";
                    row["Wert"] = wertP5PLS;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Neigung";
                    row["Wert"] = wertP2PLS;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Seite";
                    row["Wert"] = m_Unit;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Rechtwinklig:
                    string refP = "";
                    string dist = "";
                    string offset = "";
                    bool bl_rct = currentConstruction.getRectangularConstruction(out refP,
                                                                                out dist,
                                                                                out offset);
                    row = infoTable.NewRow();
                    row["Parameter"] = "refPoint 1";
                    row["Wert"] = refP;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "refPoint 2";
                    row["Wert"] = dist;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Offset";
                    row["Wert"] = offset;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Referenz:
                    string refP1 = "";
                    bool bl_ref = currentConstruction.getReferenceConstruction(out refP1);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Referenzobjekt";
                    row["Wert"] = refP1;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Relativ:
                    string wert1Rel = "";
                    string wert2Rel = "";
                    string wert3Rel = "";
                    bool bl_rel = currentConstruction.getRelativConstruction(out m_sideB,
                                                                                out wert1Rel,
                                                                                out wert2Rel,
                                                                                out wert3Rel);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug";
                    row["Wert"] = wert1Rel;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Distanz";
                    row["Wert"] = wert2Rel;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Höhe";
                    row["Wert"] = wert3Rel;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.SP_2_Neigungen:
                    bool isFlatSurface = false;
                    string wertH2N = "";
                    string wertV2N = "";
                    string wert2Z = "";
                    string wertI2 = "";
                    string wertI21 = "";
                    string wertKm = "";
                    bool bl_2N = currentConstruction.getCutTwoLinesConstruction(out wertH2N,
                                                                                out wertV2N,
                                                                                out wert2Z,
                                                                                out wertI2,
                                                                                out wertI21,
                                                                                out wertKm,
                                                                                out isFlatSurface);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug 1";
                    row["Wert"] = wertH2N;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug 2";
                    row["Wert"] = wertV2N;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Neigung 1";
                    row["Wert"] = wertI21;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Seite";
                    row["Wert"] = wert2Z;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Neigung 2";
                    row["Wert"] = wertI2;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Kilometer";
                    row["Wert"] = wertKm;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "konstante Fläche";
                    if (isFlatSurface)
                    {
                        row["Wert"] = "Ja";
                    }
                    else
                    {
                        row["Wert"] = "Nein";
                    }
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.SP_2_Neigungen_Punkte:
                    string wertH2Np = "";
                    string wertV2Np = "";
                    string wert2Zp = "";
                    string wertI2p = "";
                    TallaZo.GARVOTOR_profileUnit unit1p;
                    TallaZo.GARVOTOR_profileUnit unit2p;
                    bool bl_2Np = currentConstruction.getCutTwoPointsConstruction(out wertH2Np,
                                                                                out wertV2Np,
                                                                                out wert2Zp,
                                                                                out wertI2p,
                                                                                out unit1p,
                                                                                out unit2p);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug 1";
                    row["Wert"] = wertH2Np;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bezug 2";
                    row["Wert"] = wertV2Np;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "KZ Bezug 1";
                    row["Wert"] = wert2Zp;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Höhe Bezug 1";
                    row["Wert"] = unit1p;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Höhe Bezug 2";
                    row["Wert"] = wertI2p;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Seite";
                    row["Wert"] = unit2p;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Verlängern_Achsabstand:
                case TallaZo.GARVOTOR_profilePointConstrType.Verlängern:
                    string elongation = "";
                    string refPointE1 = "";
                    string distE = "";
                    bool bl_elo = currentConstruction.getElongationConstruction(out type,
                                                                                out elongation,
                                                                                out refPointE1,
                                                                                out distE);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Verlängern";
                    row["Wert"] = elongation;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Referenzpunkt";
                    row["Wert"] = refPointE1;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Distanz";
                    row["Wert"] = distE;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Verlängern_bis_HZ:
                    int numHZ = 0;
                    string refE2 = "";
                    string distE2 = "";
                    TallaZo.GARVOTOR_CutLocation cutLocation;
                    bool bl_eloHZ = currentConstruction.getElongationToHorizonConstruction(out refE2,
                                                                                out distE2,
                                                                                out numHZ,
                                                                                out cutLocation);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Verlängern";
                    row["Wert"] = refE2;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Referenzpunkt";
                    row["Wert"] = distE2;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "HZ";
                    row["Wert"] = numHZ;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Verlängern_bis_Linie:
                    string elongationL = "";
                    string refPointEL1 = "";
                    string refPointEL2 = "";
                    string distEL = "";
                    string wertP3EL = "";
                    bool bl_eloL = currentConstruction.getElongationToLineConstruction(out elongationL,
                                                                                out refPointEL1,
                                                                                out refPointEL2,
                                                                                out distEL,
                                                                                out wertP3EL);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Verlängern";
                    row["Wert"] = elongationL;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "refPoint 1";
                    row["Wert"] = refPointEL1;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "refPoint 2";
                    row["Wert"] = refPointEL2;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Distanz";
                    row["Wert"] = distEL;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Seite";
                    row["Wert"] = wertP3EL;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.Verlängern_bis_Punkt:
                    string elongationM = "";
                    string refPointEM1 = "";
                    string refPointEM2 = "";
                    bool bl_eloM = currentConstruction.getElongationToPointConstruction(out elongationM,
                                                                                out refPointEM1,
                                                                                out refPointEM2);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Verlängern";
                    row["Wert"] = elongationM;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Bis";
                    row["Wert"] = refPointEM1;
                    infoTable.Rows.Add(row);
                    row = infoTable.NewRow();
                    row["Parameter"] = "Distanz";
                    row["Wert"] = refPointEM2;
                    infoTable.Rows.Add(row);
                    break;
                case TallaZo.GARVOTOR_profilePointConstrType.SP_Neigung_polar:
                case TallaZo.GARVOTOR_profilePointConstrType.Planum:
                case TallaZo.GARVOTOR_profilePointConstrType.OK_Frostschutz:
                    break;                
            }
        }

        public void updateInfoField()
        {
            infoTable.Rows.Clear();
            if (currentObject == null)
            {
                this.gridControlInfo.DataSource = infoTable;
                return;
            }
            if (currentObject is TallaZo.GARVOTOR_ProfilePoint)
            {
                this.layoutControlItemInfo.Text = "Infos zu Punkt";
                TallaZo.GARVOTOR_ProfilePoint thisPoint = currentObject as TallaZo.GARVOTOR_ProfilePoint;
                System.Data.DataRow row = infoTable.NewRow();
                row["Parameter"] = "Punkt";
                row["Wert"] = thisPoint._Name;
                infoTable.Rows.Add(row);
                row = infoTable.NewRow();
                row["Parameter"] = "Horizont";
                row["Wert"] = thisPoint._HorizonKZ;
                infoTable.Rows.Add(row);
                row = infoTable.NewRow();
                row["Parameter"] = "Konstruktion";
                row["Wert"] = thisPoint._Constructions[0]._ConstructionType.ToString();
                infoTable.Rows.Add(row);
                row = infoTable.NewRow();
                row["Parameter"] = "Anzahl Bez.";
                row["Wert"] = thisPoint._Constructions.Count.ToString();
                infoTable.Rows.Add(row);
                if (thisPoint._ListOfPointStationRanges.Count == 1)
                {
                    row = infoTable.NewRow();
                    row["Parameter"] = "gültig von-bis";
                    row["Wert"] = thisPoint._ListOfPointStationRanges[0].startStation + " - " + thisPoint._ListOfPointStationRanges[0].endStation;
                    infoTable.Rows.Add(row);
                }
                else
                {
                    row = infoTable.NewRow();
                    row["Parameter"] = "Anzahl Stationsbereiche";
                    row["Wert"] = thisPoint._ListOfPointStationRanges.Count.ToString();
                    infoTable.Rows.Add(row);
                }
                row = infoTable.NewRow();
                row["Parameter"] = "Bedingung";
                if (thisPoint._Condition != null)
                {
                    row["Wert"] = thisPoint._Condition._Name;
                }
                else
                {
                    row["Wert"] = "Keine";
                }
                infoTable.Rows.Add(row);
                getConstructionInfo(thisPoint._Constructions[0],infoTable);
            }
            else //wenn Macro
            {
                this.layoutControlItemInfo.Text = "Infos zum Makro";
                TallaZo.GARVOTOR_ProfileMacro thisMacro = currentObject as TallaZo.GARVOTOR_ProfileMacro;
                System.Data.DataRow row = infoTable.NewRow();
                row["Parameter"] = "Makro";
                row["Wert"] = thisMacro._Name;
                infoTable.Rows.Add(row);
                row = infoTable.NewRow();
                row["Parameter"] = "Punktanzahl";
                row["Wert"] = thisMacro._DictPoints.Count.ToString();
                infoTable.Rows.Add(row);
                if (thisMacro._ListOfPointStationRanges.Count == 1)
                {
                    row = infoTable.NewRow();
                    row["Parameter"] = "gültig von-bis";
                    row["Wert"] = thisMacro._ListOfPointStationRanges[0].startStation + " - " + thisMacro._ListOfPointStationRanges[0].endStation;
                    infoTable.Rows.Add(row);
                }
                else
                {
                    row = infoTable.NewRow();
                    row["Parameter"] = "Anzahl Stationsbereiche";
                    row["Wert"] = thisMacro._ListOfPointStationRanges.Count.ToString();
                    infoTable.Rows.Add(row);
                }                              
                 
            }
            
                
            this.gridControlInfo.DataSource = infoTable;
            
        }

        public void enablePointBarButtons()
        { 
            if(macro != null || macropoint != null)
            {
                this.barButtonItemMoveUp.Enabled = false;
                this.barButtonItemMoveDown.Enabled = false;
                this.barButtonItemStationDefinition.Enabled = false;
                return;

            }
            if(point != null)
            {
                if (currentSelectedNode == "first")
                {
                    this.barButtonItemMoveUp.Enabled = false;
                }
                else
                {
                    this.barButtonItemMoveUp.Enabled = true;
                }
                if (currentSelectedNode == "last")
                {
                    this.barButtonItemMoveDown.Enabled = false;
                }
                else
                {
                    this.barButtonItemMoveDown.Enabled = true;
                }
                this.barButtonItemStationDefinition.Enabled = true;
            }
        }

        public void setGaugeState()
        {
            if (TallaZo.dynamicCrossProfile._Instance.hasError)
            {
                this.labelControlState.Appearance.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                this.labelControlState.Appearance.BackColor = System.Drawing.Color.Green;
            }
        }

        private void barButtonItemMoveUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            
            if (point == null && macropoint == null && macro == null)
            {
                return;
            }
            
                if (point != null)
                {
                    bool test = TallaZo.dynamicCrossProfile._Instance.moveUp(null,point._Name);
                }
                else
                {

                    //wenn macropoint gewählt, dann macro holen
                    if (treeListObjekte.FocusedNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfilePoint))
                    {
                        if (treeListObjekte.FocusedNode.ParentNode.Tag != null)
                        {
                            macro = (TallaZo.GARVOTOR_ProfileMacro)treeListObjekte.FocusedNode.ParentNode.Tag;
                        }
                    }
                    if (macropoint != null)//innerhalb des macros
                    {
                        bool test = TallaZo.dynamicCrossProfile._Instance.moveUp(macro, macropoint._Name);
                    }
                    else //macro
                    {
                        bool test = TallaZo.dynamicCrossProfile._Instance.moveUp(null, macro._Name);
                    }
                }
                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
               
        }

        private void barButtonItemMoveDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (point == null && macropoint == null && macro == null)
            {
                return;
            }
                
                if (point != null)
                {
                    bool test = TallaZo.dynamicCrossProfile._Instance.moveDown(null, point._Name);
                }
                else
                {
                    //wenn macropoint gewählt, dann macro holen
                    if (treeListObjekte.FocusedNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfilePoint))
                    {
                        if (treeListObjekte.FocusedNode.ParentNode.Tag != null)
                        {
                            macro = (TallaZo.GARVOTOR_ProfileMacro)treeListObjekte.FocusedNode.ParentNode.Tag;
                        }
                    }
                    if (macropoint != null)//innerhalb des macros
                    {
                        bool test = TallaZo.dynamicCrossProfile._Instance.moveDown(macro, macropoint._Name);
                    }
                    else //macro
                    {
                        bool test = TallaZo.dynamicCrossProfile._Instance.moveDown(null, macro._Name);
                    }
                }
                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
                
            
        }
        public bool selectCurrentPointInTreeList(TallaZo.GARVOTOR_ProfilePoint pickedPoint)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.treeListObjekte.Nodes)
            {
                if (node.Tag is TallaZo.GARVOTOR_ProfilePoint)
                {
                    if ((node.Tag as TallaZo.GARVOTOR_ProfilePoint).Equals(pickedPoint))
                    {
                        this.treeListObjekte.FocusedNode = node;
                       return true;
                    
                    }

                }
                else if (node.Tag is TallaZo.GARVOTOR_ProfileMacro)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode pointnode in node.Nodes)
                    {
                        if (pointnode.Tag is TallaZo.GARVOTOR_ProfilePoint)
                        {
                            if ((pointnode.Tag as TallaZo.GARVOTOR_ProfilePoint).Equals(pickedPoint))
                            {
                                this.treeListObjekte.FocusedNode = pointnode;
                                return true;
                            }
                        }
                    }
                }
              
            }
            return false;
        }
        private void barButtonItemStationDefinition_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (point == null && macro == null && macropoint == null)
            {
                return;
            }
                xctrlStationRangeAssignment rangeDialog = new xctrlStationRangeAssignment();
                rangeDialog.setDataSource(currentObject);
                rangeDialog.Dock = System.Windows.Forms.DockStyle.Fill;
                string title = "unbekannter Punkt";
                if (point != null)
                {
                    title = "Stationsbereich für Punkt " + point._Name;
                }
                else if (macropoint != null)
                {
                    title = "Stationsbereich für Punkt " + macropoint._Name;
                }
                else if (macro != null)
                {
                    title = "Stationsbereich für Makro " + macro._Name;
                }
                frmDialog dia = new frmDialog(title, false,rangeDialog);
                System.Windows.Forms.DialogResult x = dia.ShowDialog();
        }

        private void barButtonItemPointInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            
        }

        private void treeListObjekte_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {

            TallaZo.GARVOTOR_ProfileMacro macro1 = this.macro;
            TallaZo.GARVOTOR_ProfileMacro macro2 = this.macro;
            
            TreeList tl = sender as TreeList;

            System.Drawing.Point p = tl.PointToClient(new System.Drawing.Point(e.X, e.Y));
            //get the source and the target node
            DevExpress.XtraTreeList.Nodes.TreeListNode nodeSource = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
            DevExpress.XtraTreeList.Nodes.TreeListNode nodeTarget = tl.CalcHitInfo(p).Node;
            if (nodeTarget == null)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }

            #region point drag and drop
            if (nodeSource.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfilePoint))
            {
                //wenn source ein Punkt im Makro und target ein Punkt im Makro
                if (nodeSource.ParentNode != null
                    && nodeSource.ParentNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro)
                    && nodeTarget.ParentNode != null
                    && nodeTarget.ParentNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
                {
                    macro1 = (TallaZo.GARVOTOR_ProfileMacro)nodeSource.ParentNode.Tag;
                    macro2 = (TallaZo.GARVOTOR_ProfileMacro)nodeTarget.ParentNode.Tag;
                    tl.SetNodeIndex(nodeSource, tl.GetNodeIndex(nodeTarget));
                    bool test = TallaZo.dynamicCrossProfile._Instance.moveFromMacroToMacro(macro1, macro2,
                                                                (TallaZo.GARVOTOR_ProfilePoint)nodeSource.Tag,
                                                                (TallaZo.GARVOTOR_ProfilePoint)nodeTarget.Tag);
                }
                //wenn source ein Punkt im Makro und target ein Makro
                else if (nodeSource.ParentNode != null
                    && nodeSource.ParentNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro)
                    && nodeTarget.ParentNode == null
                    && nodeTarget.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
                {
                    macro1 = (TallaZo.GARVOTOR_ProfileMacro)nodeSource.ParentNode.Tag;
                    macro2 = (TallaZo.GARVOTOR_ProfileMacro)nodeTarget.Tag;
                    tl.SetNodeIndex(nodeSource, tl.GetNodeIndex(nodeTarget));
                    bool test = TallaZo.dynamicCrossProfile._Instance.moveFromMacroToMacro(macro1, macro2,
                                                                (TallaZo.GARVOTOR_ProfilePoint)nodeSource.Tag,
                                                                null);
                }
                //wenn source ein Punkt global ist und target ein Punkt im Macro
                else if (nodeSource.ParentNode == null && nodeTarget.ParentNode != null
                    && nodeTarget.ParentNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
                {
                    macro2 = (TallaZo.GARVOTOR_ProfileMacro)nodeTarget.ParentNode.Tag;
                    bool test = TallaZo.dynamicCrossProfile._Instance.moveFromGlobalToMacro(macro2,
                                                                                (TallaZo.GARVOTOR_ProfilePoint)nodeSource.Tag,
                                                                                (TallaZo.GARVOTOR_ProfilePoint)nodeTarget.Tag);
                }
                //source und target sind global, target ist macro
                else if (nodeSource.ParentNode == null && nodeTarget.ParentNode == null
                    && nodeTarget.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
                {
                    macro2 = (TallaZo.GARVOTOR_ProfileMacro)nodeTarget.Tag;
                    TallaZo.dynamicCrossProfile._Instance.moveFromGlobalToMacro(macro2,
                                                                                (TallaZo.GARVOTOR_ProfilePoint)nodeSource.Tag,
                                                                                null);
                }
                //ziel ist kein macro, aber der source liegt in einem macro
                else if (nodeTarget.ParentNode == null && nodeSource.ParentNode != null
                    && nodeSource.ParentNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
                {
                    macro1 = (TallaZo.GARVOTOR_ProfileMacro)nodeSource.ParentNode.Tag;
                    bool test = TallaZo.dynamicCrossProfile._Instance.moveFromMacroToGlobal(macro1,
                                                                                (TallaZo.GARVOTOR_ProfilePoint)nodeSource.Tag,
                                                                                (TallaZo.GARVOTOR_ProfilePoint)nodeTarget.Tag);
                }
                else
                {
                    //target ist Macro also abbrechen
                    if (nodeTarget.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
                    {
                        return;
                    }
                    //ansonsten Verschiebung global
                    tl.SetNodeIndex(nodeSource, tl.GetNodeIndex(nodeTarget));
                    bool succ = TallaZo.dynamicCrossProfile._Instance.moveFromGlobalToGlobal(((TallaZo.GARVOTOR_ProfilePoint)nodeSource.Tag)._Name, ((TallaZo.GARVOTOR_ProfilePoint)nodeTarget.Tag)._Name);
                }
            }
            #endregion
            #region macro drag and drop
            else
            {
                //target ist Makro, verschieben bis Zielmakro
                if (nodeTarget.ParentNode == null && nodeTarget.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
                {
                    tl.SetNodeIndex(nodeSource, tl.GetNodeIndex(nodeTarget));
                    bool succ = TallaZo.dynamicCrossProfile._Instance.moveFromGlobalToGlobal(((TallaZo.GARVOTOR_ProfileMacro)nodeSource.Tag)._Name, ((TallaZo.GARVOTOR_ProfileMacro)nodeTarget.Tag)._Name);
                }
                //target ist Punkt, verschieben bis Zielpunkt
                else if (nodeTarget.ParentNode == null && nodeTarget.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfilePoint))
                {
                    tl.SetNodeIndex(nodeSource, tl.GetNodeIndex(nodeTarget));
                    bool succ = TallaZo.dynamicCrossProfile._Instance.moveFromGlobalToGlobal(((TallaZo.GARVOTOR_ProfileMacro)nodeSource.Tag)._Name, ((TallaZo.GARVOTOR_ProfilePoint)nodeTarget.Tag)._Name);
                }
            }
            #endregion

            Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
            e.Effect = System.Windows.Forms.DragDropEffects.None;
        }


        private System.Windows.Forms.DragDropEffects GetDragDropEffect(TreeList tl, DevExpress.XtraTreeList.Nodes.TreeListNode dragNode)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode nodeTarget;
            //get the mouse position and get the node
            System.Drawing.Point p = tl.PointToClient(System.Windows.Forms.Control.MousePosition);
            nodeTarget = tl.CalcHitInfo(p).Node;
            //if nothing selected the operation is otherwise not defined use: DragDropEffects.None
            //if target is no top-level node the node should not be moved DragDropEffects.None
            //if dragNode and target node are the same it should not be moved DragDropEffects.None
            if (dragNode != null && nodeTarget != null)
                if (dragNode != nodeTarget && (nodeTarget.ParentNode == null))
                    return System.Windows.Forms.DragDropEffects.Move;
                else
                    return System.Windows.Forms.DragDropEffects.None;
            else
                return System.Windows.Forms.DragDropEffects.None;
                
        }
        //This event is used to set the cursor. If there is no node slected, it will notify the user by changing the cursor.
        private void treeListObjekte_CalcNodeDragImageIndex(object sender, DevExpress.XtraTreeList.CalcNodeDragImageIndexEventArgs e)
        {
            
            DevExpress.XtraTreeList.TreeList tl = sender as DevExpress.XtraTreeList.TreeList;
            if(GetDragDropEffect(tl, tl.FocusedNode) == System.Windows.Forms.DragDropEffects.None)
            {
                e.ImageIndex = -1;
            }
            else
            {
                e.ImageIndex = 2;
            }

        }
        
        private void treeListObjekte_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (e.Node.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfilePoint))
                {
                    if (e.Node.ParentNode != null)
                    {
                        if (e.Node.ParentNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
                        {
                            if (!(e.Node.ParentNode.Tag as TallaZo.GARVOTOR_ProfileMacro)._ObjectIsActiv)
                            {
                                e.Appearance.BackColor = System.Drawing.Color.LightGray;
                                return;
                            }
                        }
                    }
                    if (!(e.Node.Tag as TallaZo.GARVOTOR_ProfilePoint)._ObjectIsActiv)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightGray;
                    }
                    if ((e.Node.Tag as TallaZo.GARVOTOR_ProfilePoint)._PointHasError)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Magenta;
                    }
                }
                else
                {
                    if (!(e.Node.Tag as TallaZo.GARVOTOR_ProfileMacro)._ObjectIsActiv)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightGray;
                    }
                }
            }
            
        }
        private void treeListObjekte_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }
            if(e.Node.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
            {
                e.NodeImageIndex = 0;
            }else if(e.Node.Tag.GetType()== typeof(TallaZo.GARVOTOR_Pavement))
            {
                e.NodeImageIndex = 1;
            }
            else
            {
                e.NodeImageIndex = -1;
            }
        }

        private void treeListObjekte_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
        }

        private void comboBoxEditHorizonte_SelectedIndexChanged(object sender, EventArgs e)
        {
            setDataSource();
        }

        private void treeListObjekte_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = treeListObjekte.CalcHitInfo(new System.Drawing.Point(e.X, e.Y)).Node;
                if (node.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfilePoint))
                {
                    this.point = (TallaZo.GARVOTOR_ProfilePoint)node.Tag;
                    if (node.ParentNode != null && node.ParentNode.Tag.GetType() == typeof(TallaZo.GARVOTOR_ProfileMacro))
                    {
                        this.macro = (TallaZo.GARVOTOR_ProfileMacro)node.ParentNode.Tag;
                    }
                    else
                    {
                        this.macro = null;
                    }
                    MainForm._Instance.openPointEditDockControl();
                }
            }
            catch (Exception)
            {

            }
        }

        private void gridViewInfo_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.Column.FieldName == "Wert" || e.Column.FieldName == "Parameter")
            {
                string parameter = view.GetRowCellDisplayText(e.RowHandle, view.Columns["Parameter"]);
                string wert = view.GetRowCellDisplayText(e.RowHandle, view.Columns["Wert"]);
                if(e.Column.FieldName == "Parameter")
                {
                    e.Appearance.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    e.Appearance.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                }
                if (e.Column.FieldName == "Wert")
                {
                    
                    if ((parameter == "Anzahl Bez." && int.Parse(wert) > 1) || (parameter == "Anzahl Stationsbereiche" && int.Parse(wert) > 1))
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                e.Appearance.ForeColor = System.Drawing.Color.Green;
            }
        }
        public void barButtonTauschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.outsourcedForm.splitContainerControlData.SwapPanels();
            int x = MainForm._Instance.outsourcedForm.splitContainerControlData.Panel2.Size.Width;
            MainForm._Instance.outsourcedForm.splitContainerControlData.SplitterPosition = x -50;
            this.TauschenClicked = true;
        }
        private void barButtonAllesAufklappen_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.treeListObjekte.ExpandAll();
        }
        private void barButtonAllesZuklappen_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.treeListObjekte.CollapseAll();
        }
    }

    
}
