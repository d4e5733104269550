namespace evsaRia
{
    partial class XctrlProjectExplorer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.treeListMain = new DevExpress.XtraTreeList.TreeList();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            this.buttonEditMainProjectPath = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlGRPVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGröße = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditThumbnail = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlDate = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditFirmenlogo = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlTeilplanname = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_pictureEditFirmenlogo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupTeilplan = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupProjectExplorer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.imageEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageEdit1 = new DevExpress.XtraEditors.ImageEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMainProjectPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditThumbnail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditFirmenlogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditFirmenlogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTeilplan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProjectExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListMain
            // 
            this.treeListMain.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.treeListMain.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.treeListMain.Appearance.Empty.Options.UseBackColor = true;
            this.treeListMain.Appearance.VertLine.BackColor = System.Drawing.Color.Transparent;
            this.treeListMain.Appearance.VertLine.BackColor2 = System.Drawing.Color.Transparent;
            this.treeListMain.Appearance.VertLine.BorderColor = System.Drawing.Color.Transparent;
            this.treeListMain.Appearance.VertLine.Options.UseBackColor = true;
            this.treeListMain.Appearance.VertLine.Options.UseBorderColor = true;
            this.treeListMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.treeListMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListMain.CustomizationFormBounds = new System.Drawing.Rectangle(1081, -643, 250, 200);
            this.treeListMain.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeListMain.HorzScrollStep = 2;
            this.treeListMain.Location = new System.Drawing.Point(14, 187);
            this.treeListMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.treeListMain.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDownFocused;
            this.treeListMain.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
            this.treeListMain.OptionsFilter.DefaultFilterEditorView = DevExpress.XtraEditors.FilterEditorViewMode.VisualAndText;
            this.treeListMain.OptionsFilter.FilterMode = (DevExpress.XtraTreeList.FilterMode)8;
            this.treeListMain.OptionsFilter.ShowAllValuesInFilterPopup = true;
            this.treeListMain.OptionsNavigation.MoveOnEdit = false;
            this.treeListMain.OptionsView.ShowAutoFilterRow = true;
            this.treeListMain.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.treeListMain.OptionsView.ShowIndicator = false;
            this.treeListMain.OptionsView.ShowVertLines = false;
            this.treeListMain.OptionsView.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.treeListMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.treeListMain.Size = new System.Drawing.Size(495, 342);
            this.treeListMain.StateImageList = this.svgImageCollection1;
            this.treeListMain.TabIndex = 0;
            this.treeListMain.TreeLevelWidth = 24;
            this.treeListMain.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.treeListMain_CompareNodeValues);
            this.treeListMain.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeListMain_GetStateImage);
            this.treeListMain.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListMain_NodeCellStyle);
            this.treeListMain.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeListMain_BeforeDragNode);
            this.treeListMain.AfterDragNode += new DevExpress.XtraTreeList.AfterDragNodeEventHandler(this.treeListMain_AfterDragNode);
            this.treeListMain.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListMain_FocusedNodeChanged);
            this.treeListMain.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListMain_CellValueChanged);
            this.treeListMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListMain_DragDrop);
            this.treeListMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeListMain_DragEnter);
            this.treeListMain.DragOver += new System.Windows.Forms.DragEventHandler(this.treeListMain_DragOver);
            this.treeListMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeListMain_MouseDoubleClick);
            this.treeListMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListMain_MouseDown);
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.PictureInterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // buttonEditMainProjectPath
            // 
            this.buttonEditMainProjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditMainProjectPath.Location = new System.Drawing.Point(97, 118);
            this.buttonEditMainProjectPath.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonEditMainProjectPath.Properties.AutoHeight = false;
            editorButtonImageOptions1.SvgImageSize = new System.Drawing.Size(24, 24);
            this.buttonEditMainProjectPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.buttonEditMainProjectPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonEditMainProjectPath.Size = new System.Drawing.Size(918, 37);
            this.buttonEditMainProjectPath.StyleController = this.layoutControl3;
            this.buttonEditMainProjectPath.TabIndex = 2;
            this.buttonEditMainProjectPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMainProjectPath_ButtonClick);
            this.buttonEditMainProjectPath.Click += new System.EventHandler(this.buttonEditMainProjectPath_Click);
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.labelControlGRPVersion);
            this.layoutControl3.Controls.Add(this.labelControlGröße);
            this.layoutControl3.Controls.Add(this.pictureEditThumbnail);
            this.layoutControl3.Controls.Add(this.labelControlDate);
            this.layoutControl3.Controls.Add(this.pictureEditFirmenlogo);
            this.layoutControl3.Controls.Add(this.labelControlTeilplanname);
            this.layoutControl3.Controls.Add(this.buttonEditMainProjectPath);
            this.layoutControl3.Controls.Add(this.treeListMain);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(888, 308, 812, 500);
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(1034, 542);
            this.layoutControl3.TabIndex = 4;
            // 
            // labelControlGRPVersion
            // 
            this.labelControlGRPVersion.AllowHtmlString = true;
            this.labelControlGRPVersion.Location = new System.Drawing.Point(850, 219);
            this.labelControlGRPVersion.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControlGRPVersion.Size = new System.Drawing.Size(170, 30);
            this.labelControlGRPVersion.StyleController = this.layoutControl3;
            this.labelControlGRPVersion.TabIndex = 4;
            // 
            // labelControlGröße
            // 
            this.labelControlGröße.AllowHtmlString = true;
            this.labelControlGröße.Location = new System.Drawing.Point(601, 219);
            this.labelControlGröße.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControlGröße.Size = new System.Drawing.Size(169, 30);
            this.labelControlGröße.StyleController = this.layoutControl3;
            this.labelControlGröße.TabIndex = 2;
            // 
            // pictureEditThumbnail
            // 
            this.pictureEditThumbnail.Location = new System.Drawing.Point(523, 251);
            this.pictureEditThumbnail.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.pictureEditThumbnail.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditThumbnail.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEditThumbnail.Size = new System.Drawing.Size(497, 278);
            this.pictureEditThumbnail.StyleController = this.layoutControl3;
            this.pictureEditThumbnail.TabIndex = 0;
            // 
            // labelControlDate
            // 
            this.labelControlDate.AllowHtmlString = true;
            this.labelControlDate.Location = new System.Drawing.Point(850, 187);
            this.labelControlDate.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControlDate.Size = new System.Drawing.Size(170, 30);
            this.labelControlDate.StyleController = this.layoutControl3;
            this.labelControlDate.TabIndex = 2;
            // 
            // pictureEditFirmenlogo
            // 
            this.pictureEditFirmenlogo.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditFirmenlogo.Location = new System.Drawing.Point(8, 8);
            this.pictureEditFirmenlogo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureEditFirmenlogo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.pictureEditFirmenlogo.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditFirmenlogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditFirmenlogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditFirmenlogo.Size = new System.Drawing.Size(1018, 104);
            this.pictureEditFirmenlogo.StyleController = this.layoutControl3;
            this.pictureEditFirmenlogo.TabIndex = 4;
            this.pictureEditFirmenlogo.Click += new System.EventHandler(this.pictureEditFirmenlogo_Click);
            // 
            // labelControlTeilplanname
            // 
            this.labelControlTeilplanname.AllowHtmlString = true;
            this.labelControlTeilplanname.Location = new System.Drawing.Point(601, 187);
            this.labelControlTeilplanname.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControlTeilplanname.Size = new System.Drawing.Size(169, 30);
            this.labelControlTeilplanname.StyleController = this.layoutControl3;
            this.labelControlTeilplanname.TabIndex = 2;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_pictureEditFirmenlogo,
            this.layoutControlGroupTeilplan,
            this.layoutControlGroupProjectExplorer,
            this.layoutControlGroup4});
            this.layoutControlGroup3.Size = new System.Drawing.Size(1034, 542);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lc_pictureEditFirmenlogo
            // 
            this.lc_pictureEditFirmenlogo.Control = this.pictureEditFirmenlogo;
            this.lc_pictureEditFirmenlogo.Location = new System.Drawing.Point(0, 0);
            this.lc_pictureEditFirmenlogo.MaxSize = new System.Drawing.Size(0, 106);
            this.lc_pictureEditFirmenlogo.MinSize = new System.Drawing.Size(21, 106);
            this.lc_pictureEditFirmenlogo.Size = new System.Drawing.Size(1020, 106);
            this.lc_pictureEditFirmenlogo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_pictureEditFirmenlogo.TextSize = new System.Drawing.Size(0, 0);
            this.lc_pictureEditFirmenlogo.TextVisible = false;
            // 
            // layoutControlGroupTeilplan
            // 
            this.layoutControlGroupTeilplan.AppearanceGroup.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroupTeilplan.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupTeilplan.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem14,
            this.layoutControlItem2,
            this.layoutControlItem15,
            this.layoutControlItem13});
            this.layoutControlGroupTeilplan.Location = new System.Drawing.Point(509, 153);
            this.layoutControlGroupTeilplan.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 3, 3);
            this.layoutControlGroupTeilplan.Size = new System.Drawing.Size(511, 375);
            this.layoutControlGroupTeilplan.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.labelControlTeilplanname;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(166, 32);
            this.layoutControlItem10.Size = new System.Drawing.Size(249, 32);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.labelControlDate;
            this.layoutControlItem13.Location = new System.Drawing.Point(249, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(148, 32);
            this.layoutControlItem13.Size = new System.Drawing.Size(250, 32);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.labelControlGröße;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(130, 32);
            this.layoutControlItem14.Size = new System.Drawing.Size(249, 32);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.labelControlGRPVersion;
            this.layoutControlItem15.Location = new System.Drawing.Point(249, 32);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(120, 32);
            this.layoutControlItem15.Size = new System.Drawing.Size(250, 32);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.pictureEditThumbnail;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(19, 19);
            this.layoutControlItem2.Size = new System.Drawing.Size(499, 280);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroupProjectExplorer
            // 
            this.layoutControlGroupProjectExplorer.AppearanceGroup.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroupProjectExplorer.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupProjectExplorer.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.layoutControlGroupProjectExplorer.AppearanceItemCaption.Options.UseBackColor = true;
            this.layoutControlGroupProjectExplorer.AppearanceTabPage.Header.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroupProjectExplorer.AppearanceTabPage.Header.Options.UseFont = true;
            this.layoutControlGroupProjectExplorer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11});
            this.layoutControlGroupProjectExplorer.Location = new System.Drawing.Point(0, 153);
            this.layoutControlGroupProjectExplorer.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 3, 3);
            this.layoutControlGroupProjectExplorer.ShowInCustomizationForm = false;
            this.layoutControlGroupProjectExplorer.ShowTabPageCloseButton = true;
            this.layoutControlGroupProjectExplorer.Size = new System.Drawing.Size(509, 375);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.treeListMain;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(72, 19);
            this.layoutControlItem11.Size = new System.Drawing.Size(497, 344);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 106);
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 9, 2, 2);
            this.layoutControlGroup4.Size = new System.Drawing.Size(1020, 47);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.buttonEditMainProjectPath;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Size = new System.Drawing.Size(998, 39);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.flyoutPanel1);
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(857, -1090, 949, 763);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(348, 542);
            this.layoutControl1.TabIndex = 3;
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.flyoutPanelControl1);
            this.flyoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.flyoutPanel1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.flyoutPanel1.Options.AnchorType = (DevExpress.Utils.Win.PopupToolWindowAnchor)7;
            this.flyoutPanel1.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Slide;
            this.flyoutPanel1.Options.Location = new System.Drawing.Point(100, 200);
            this.flyoutPanel1.OptionsBeakPanel.BeakLocation = (DevExpress.Utils.BeakPanelBeakLocation)3;
            this.flyoutPanel1.OptionsButtonPanel.ButtonPanelHeight = 19;
            this.flyoutPanel1.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.Utils.PeekFormButton("", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, -1, false)});
            this.flyoutPanel1.OptionsButtonPanel.ShowButtonPanel = true;
            this.flyoutPanel1.OwnerControl = this.treeListMain;
            this.flyoutPanel1.Padding = new System.Windows.Forms.Padding(0, 19, 0, 0);
            this.flyoutPanel1.Size = new System.Drawing.Size(346, 540);
            this.flyoutPanel1.TabIndex = 4;
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.Controls.Add(this.layoutControl2);
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.flyoutPanel1;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 19);
            this.flyoutPanelControl1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.flyoutPanelControl1.Size = new System.Drawing.Size(346, 521);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.labelControl3);
            this.layoutControl2.Controls.Add(this.labelControl2);
            this.layoutControl2.Controls.Add(this.labelControl1);
            this.layoutControl2.Controls.Add(this.imageEdit2);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 2);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(342, 517);
            this.layoutControl2.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.AllowHtmlString = true;
            this.labelControl3.Location = new System.Drawing.Point(56, 496);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl3.Size = new System.Drawing.Size(62, 13);
            this.labelControl3.StyleController = this.layoutControl2;
            this.labelControl3.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.Location = new System.Drawing.Point(56, 481);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl2.Size = new System.Drawing.Size(44, 13);
            this.labelControl2.StyleController = this.layoutControl2;
            this.labelControl2.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Location = new System.Drawing.Point(56, 466);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.StyleController = this.layoutControl2;
            this.labelControl1.TabIndex = 1;
            // 
            // imageEdit2
            // 
            this.imageEdit2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imageEdit2.Location = new System.Drawing.Point(8, 8);
            this.imageEdit2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.imageEdit2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.imageEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.imageEdit2.Size = new System.Drawing.Size(326, 456);
            this.imageEdit2.StyleController = this.layoutControl2;
            this.imageEdit2.TabIndex = 0;
            this.imageEdit2.TabStop = true;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup2.Size = new System.Drawing.Size(342, 517);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.imageEdit2;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Size = new System.Drawing.Size(328, 458);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.labelControl1;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 458);
            this.layoutControlItem6.Size = new System.Drawing.Size(328, 15);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(40, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.AllowHtmlStringInCaption = true;
            this.layoutControlItem7.Control = this.labelControl2;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 473);
            this.layoutControlItem7.Size = new System.Drawing.Size(328, 15);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(40, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.labelControl3;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 488);
            this.layoutControlItem8.Size = new System.Drawing.Size(328, 15);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(40, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowCustomizeChildren = false;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.ShowInCustomizationForm = false;
            this.layoutControlGroup1.Size = new System.Drawing.Size(348, 542);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.flyoutPanel1;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Size = new System.Drawing.Size(348, 542);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // imageEdit1
            // 
            this.imageEdit1.Location = new System.Drawing.Point(12, 44);
            this.imageEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageEdit1.Size = new System.Drawing.Size(854, 20);
            this.imageEdit1.TabIndex = 0;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(67, 12);
            this.textEdit1.Size = new System.Drawing.Size(799, 20);
            this.textEdit1.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem4});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Size = new System.Drawing.Size(858, 135);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.imageEdit1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(66, 32);
            this.layoutControlItem3.Size = new System.Drawing.Size(858, 79);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 111);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem1.Size = new System.Drawing.Size(858, 24);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(858, 32);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(50, 20);
            // 
            // XctrlProjectExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl3);
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Size = new System.Drawing.Size(1034, 542);
            this.Load += new System.EventHandler(this.XctrlProjectExplorer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeListMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMainProjectPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditThumbnail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditFirmenlogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditFirmenlogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTeilplan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProjectExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.ButtonEdit buttonEditMainProjectPath;
        public DevExpress.XtraTreeList.TreeList treeListMain;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        public DevExpress.XtraEditors.PictureEdit pictureEditFirmenlogo;
        private DevExpress.XtraEditors.ImageEdit imageEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraEditors.PictureEdit imageEdit2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        public DevExpress.XtraEditors.LabelControl labelControlDate;
        public DevExpress.XtraEditors.LabelControl labelControlGröße;
        public DevExpress.XtraEditors.PictureEdit pictureEditThumbnail;
        private DevExpress.XtraEditors.LabelControl labelControlGRPVersion;
        private DevExpress.XtraEditors.LabelControl labelControlTeilplanname;
        public DevExpress.XtraLayout.LayoutControlItem lc_pictureEditFirmenlogo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTeilplan;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProjectExplorer;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    }
}
