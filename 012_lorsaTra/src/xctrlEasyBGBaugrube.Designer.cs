namespace lorsaTra
{
	partial class xctrlEasyBGBaugrube
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.TextEdit textEditHoeheNN;
		private DevExpress.XtraEditors.TextEdit textEditPolygonname;
		private DevExpress.XtraEditors.TextEdit textEditZielhorizont;
		private DevExpress.XtraEditors.TextEdit textEditBaugrubenname;
		private DevExpress.XtraEditors.TextEdit textEditBaugrubeID;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupBaugrube;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBaugrubeName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBaugrubeID;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemZielhorizont;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPolygon;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPolygonName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHoeheNN;
		private DevExpress.XtraEditors.LabelControl labelControlBoeschungshoehe;
		private DevExpress.XtraEditors.TextEdit textEditBoeschungshoehe;
		private DevExpress.XtraEditors.TextEdit textEditStandardneigung;
		private DevExpress.XtraEditors.LabelControl labelControlBreiteABUnit;
		private DevExpress.XtraEditors.TextEdit textEditBreiteAB;
		private DevExpress.XtraEditors.LabelControl labelControlHoehenversatzUnit;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditUnit;
		private DevExpress.XtraEditors.TextEdit textEditHoehenversatz;
		private DevExpress.XtraEditors.LabelControl labelControlHoeheNNUnit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHoehenversatz;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBreiteAB;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStandardneigung;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBoeschungshoehe;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPickPolygon;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraEditors.TextEdit textEditPointCount;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPointCount;
		private DevExpress.XtraBars.BarLargeButtonItem barButtonItemCreateBaugrube;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDGMHorizon;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDGMHorizon;
		private DevExpress.XtraEditors.ColorPickEdit colorPickEditPolygon;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraEditors.TextEdit textEditNeigungAuftrag;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNeigungAuftrag;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNeigungAuftrag;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraEditors.CheckEdit checkEditSlopeHeightRelativ;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraEditors.CheckEdit checkEditSlopeHeightAbsolut;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraEditors.RadioGroup radioGroupPick;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraEditors.TextEdit textEditIndentations;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) { 
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlEasyBGBaugrube));
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.barButtonItemCreateBaugrube = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.radioGroupPick = new DevExpress.XtraEditors.RadioGroup();
			this.checkEditSlopeHeightAbsolut = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditSlopeHeightRelativ = new DevExpress.XtraEditors.CheckEdit();
			this.textEditNeigungAuftrag = new DevExpress.XtraEditors.TextEdit();
			this.colorPickEditPolygon = new DevExpress.XtraEditors.ColorPickEdit();
			this.comboBoxEditDGMHorizon = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditPointCount = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEditNeigungAuftrag = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlBoeschungshoehe = new DevExpress.XtraEditors.LabelControl();
			this.textEditBoeschungshoehe = new DevExpress.XtraEditors.TextEdit();
			this.textEditStandardneigung = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonPickPolygon = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlBreiteABUnit = new DevExpress.XtraEditors.LabelControl();
			this.textEditBreiteAB = new DevExpress.XtraEditors.TextEdit();
			this.labelControlHoehenversatzUnit = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditUnit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditHoehenversatz = new DevExpress.XtraEditors.TextEdit();
			this.labelControlHoeheNNUnit = new DevExpress.XtraEditors.LabelControl();
			this.textEditHoeheNN = new DevExpress.XtraEditors.TextEdit();
			this.textEditPolygonname = new DevExpress.XtraEditors.TextEdit();
			this.textEditZielhorizont = new DevExpress.XtraEditors.TextEdit();
			this.textEditBaugrubenname = new DevExpress.XtraEditors.TextEdit();
			this.textEditBaugrubeID = new DevExpress.XtraEditors.TextEdit();
			this.textEditIndentations = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroupBaugrube = new DevExpress.XtraLayout.LayoutControlGroup();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItemBaugrubeName = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemBaugrubeID = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemZielhorizont = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDGMHorizon = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemNeigungAuftrag = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupPolygon = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemPolygonName = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemHoeheNN = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemHoehenversatz = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemBreiteAB = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStandardneigung = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemBoeschungshoehe = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemPointCount = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupPick.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSlopeHeightAbsolut.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSlopeHeightRelativ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNeigungAuftrag.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorPickEditPolygon.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDGMHorizon.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPointCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNeigungAuftrag.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBoeschungshoehe.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditStandardneigung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBreiteAB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditUnit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHoehenversatz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHoeheNN.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPolygonname.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditZielhorizont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBaugrubenname.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBaugrubeID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditIndentations.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBaugrube)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBaugrubeName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBaugrubeID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZielhorizont)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDGMHorizon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNeigungAuftrag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPolygon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPolygonName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHoeheNN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHoehenversatz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBreiteAB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStandardneigung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBoeschungshoehe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPointCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemCreateBaugrube});
			this.barManager1.MainMenu = this.bar2;
			this.barManager1.MaxItemId = 2;
			// 
			// bar2
			// 
			this.bar2.BarName = "Hauptmenü";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateBaugrube)});
			this.bar2.OptionsBar.MultiLine = true;
			this.bar2.OptionsBar.UseWholeRow = true;
			this.bar2.Text = "Hauptmenü";
			// 
			// barButtonItemCreateBaugrube
			// 
			this.barButtonItemCreateBaugrube.Border = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.barButtonItemCreateBaugrube.Caption = "Baugruben anlegen";
			this.barButtonItemCreateBaugrube.Id = 1;
			this.barButtonItemCreateBaugrube.Name = "barButtonItemCreateBaugrube";
			this.barButtonItemCreateBaugrube.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateBaugrube_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(309, 22);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 546);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(309, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 524);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(309, 22);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 524);
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.radioGroupPick);
			this.layoutControl1.Controls.Add(this.checkEditSlopeHeightAbsolut);
			this.layoutControl1.Controls.Add(this.checkEditSlopeHeightRelativ);
			this.layoutControl1.Controls.Add(this.textEditNeigungAuftrag);
			this.layoutControl1.Controls.Add(this.colorPickEditPolygon);
			this.layoutControl1.Controls.Add(this.comboBoxEditDGMHorizon);
			this.layoutControl1.Controls.Add(this.textEditPointCount);
			this.layoutControl1.Controls.Add(this.comboBoxEditNeigungAuftrag);
			this.layoutControl1.Controls.Add(this.labelControlBoeschungshoehe);
			this.layoutControl1.Controls.Add(this.textEditBoeschungshoehe);
			this.layoutControl1.Controls.Add(this.textEditStandardneigung);
			this.layoutControl1.Controls.Add(this.simpleButtonPickPolygon);
			this.layoutControl1.Controls.Add(this.labelControlBreiteABUnit);
			this.layoutControl1.Controls.Add(this.textEditBreiteAB);
			this.layoutControl1.Controls.Add(this.labelControlHoehenversatzUnit);
			this.layoutControl1.Controls.Add(this.comboBoxEditUnit);
			this.layoutControl1.Controls.Add(this.textEditHoehenversatz);
			this.layoutControl1.Controls.Add(this.labelControlHoeheNNUnit);
			this.layoutControl1.Controls.Add(this.textEditHoeheNN);
			this.layoutControl1.Controls.Add(this.textEditPolygonname);
			this.layoutControl1.Controls.Add(this.textEditZielhorizont);
			this.layoutControl1.Controls.Add(this.textEditBaugrubenname);
			this.layoutControl1.Controls.Add(this.textEditBaugrubeID);
			this.layoutControl1.Controls.Add(this.textEditIndentations);
			this.layoutControl1.Controls.Add(this.labelControl1);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 22);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(866, -810, 250, 350);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(309, 524);
			this.layoutControl1.TabIndex = 4;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// radioGroupPick
			// 
			this.radioGroupPick.Location = new System.Drawing.Point(24, 268);
			this.radioGroupPick.MenuManager = this.barManager1;
			this.radioGroupPick.Name = "radioGroupPick";
			this.radioGroupPick.Properties.Columns = 2;
			this.radioGroupPick.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Punkte abgreifen"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Hintergrundebene")});
			this.radioGroupPick.Size = new System.Drawing.Size(261, 25);
			this.radioGroupPick.StyleController = this.layoutControl1;
			toolTipTitleItem8.Text = "Punkte/Hintergrundebene";
			toolTipItem8.LeftIndent = 6;
			toolTipItem8.Text = resources.GetString("toolTipItem8.Text");
			superToolTip8.Items.Add(toolTipTitleItem8);
			superToolTip8.Items.Add(toolTipItem8);
			this.radioGroupPick.SuperTip = superToolTip8;
			this.radioGroupPick.TabIndex = 28;
			// 
			// checkEditSlopeHeightAbsolut
			// 
			this.checkEditSlopeHeightAbsolut.Location = new System.Drawing.Point(156, 467);
			this.checkEditSlopeHeightAbsolut.MenuManager = this.barManager1;
			this.checkEditSlopeHeightAbsolut.Name = "checkEditSlopeHeightAbsolut";
			this.checkEditSlopeHeightAbsolut.Properties.Caption = "absolute Höhe";
			this.checkEditSlopeHeightAbsolut.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.CircleRadio;
			this.checkEditSlopeHeightAbsolut.Size = new System.Drawing.Size(129, 20);
			this.checkEditSlopeHeightAbsolut.StyleController = this.layoutControl1;
			this.checkEditSlopeHeightAbsolut.TabIndex = 27;
			this.checkEditSlopeHeightAbsolut.CheckedChanged += new System.EventHandler(this.checkEditSlopeHeightAbsolut_CheckedChanged);
			// 
			// checkEditSlopeHeightRelativ
			// 
			this.checkEditSlopeHeightRelativ.EditValue = true;
			this.checkEditSlopeHeightRelativ.Location = new System.Drawing.Point(24, 467);
			this.checkEditSlopeHeightRelativ.MenuManager = this.barManager1;
			this.checkEditSlopeHeightRelativ.Name = "checkEditSlopeHeightRelativ";
			this.checkEditSlopeHeightRelativ.Properties.Caption = "relative Höhe";
			this.checkEditSlopeHeightRelativ.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.CircleRadio;
			this.checkEditSlopeHeightRelativ.Size = new System.Drawing.Size(128, 20);
			this.checkEditSlopeHeightRelativ.StyleController = this.layoutControl1;
			this.checkEditSlopeHeightRelativ.TabIndex = 26;
			this.checkEditSlopeHeightRelativ.CheckedChanged += new System.EventHandler(this.checkEditSlopeHeightRelativ_CheckedChanged);
			// 
			// textEditNeigungAuftrag
			// 
			this.textEditNeigungAuftrag.EditValue = "1";
			this.textEditNeigungAuftrag.Location = new System.Drawing.Point(155, 141);
			this.textEditNeigungAuftrag.MenuManager = this.barManager1;
			this.textEditNeigungAuftrag.Name = "textEditNeigungAuftrag";
			this.textEditNeigungAuftrag.Size = new System.Drawing.Size(72, 20);
			this.textEditNeigungAuftrag.StyleController = this.layoutControl1;
			this.textEditNeigungAuftrag.TabIndex = 25;
			// 
			// colorPickEditPolygon
			// 
			this.colorPickEditPolygon.EditValue = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.colorPickEditPolygon.Location = new System.Drawing.Point(155, 244);
			this.colorPickEditPolygon.MenuManager = this.barManager1;
			this.colorPickEditPolygon.Name = "colorPickEditPolygon";
			this.colorPickEditPolygon.Properties.AutomaticColor = System.Drawing.Color.Black;
			this.colorPickEditPolygon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorPickEditPolygon.Size = new System.Drawing.Size(130, 20);
			this.colorPickEditPolygon.StyleController = this.layoutControl1;
			this.colorPickEditPolygon.TabIndex = 24;
			// 
			// comboBoxEditDGMHorizon
			// 
			this.comboBoxEditDGMHorizon.Location = new System.Drawing.Point(155, 93);
			this.comboBoxEditDGMHorizon.MenuManager = this.barManager1;
			this.comboBoxEditDGMHorizon.Name = "comboBoxEditDGMHorizon";
			this.comboBoxEditDGMHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditDGMHorizon.Size = new System.Drawing.Size(130, 20);
			this.comboBoxEditDGMHorizon.StyleController = this.layoutControl1;
			this.comboBoxEditDGMHorizon.TabIndex = 23;
			this.comboBoxEditDGMHorizon.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDGMHorizon_SelectedIndexChanged);
			// 
			// textEditPointCount
			// 
			this.textEditPointCount.EditValue = "0";
			this.textEditPointCount.Enabled = false;
			this.textEditPointCount.Location = new System.Drawing.Point(155, 297);
			this.textEditPointCount.MenuManager = this.barManager1;
			this.textEditPointCount.Name = "textEditPointCount";
			this.textEditPointCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.textEditPointCount.Size = new System.Drawing.Size(100, 20);
			this.textEditPointCount.StyleController = this.layoutControl1;
			this.textEditPointCount.TabIndex = 22;
			// 
			// comboBoxEditNeigungAuftrag
			// 
			this.comboBoxEditNeigungAuftrag.EditValue = "1";
			this.comboBoxEditNeigungAuftrag.Enabled = false;
			this.comboBoxEditNeigungAuftrag.Location = new System.Drawing.Point(231, 141);
			this.comboBoxEditNeigungAuftrag.MenuManager = this.barManager1;
			this.comboBoxEditNeigungAuftrag.Name = "comboBoxEditNeigungAuftrag";
			this.comboBoxEditNeigungAuftrag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditNeigungAuftrag.Properties.Items.AddRange(new object[] {
            "1",
            "0,5",
            "0.25",
            "0.2"});
			this.comboBoxEditNeigungAuftrag.Size = new System.Drawing.Size(54, 20);
			this.comboBoxEditNeigungAuftrag.StyleController = this.layoutControl1;
			this.comboBoxEditNeigungAuftrag.TabIndex = 17;
			// 
			// labelControlBoeschungshoehe
			// 
			this.labelControlBoeschungshoehe.Location = new System.Drawing.Point(257, 443);
			this.labelControlBoeschungshoehe.Name = "labelControlBoeschungshoehe";
			this.labelControlBoeschungshoehe.Size = new System.Drawing.Size(28, 20);
			this.labelControlBoeschungshoehe.StyleController = this.layoutControl1;
			this.labelControlBoeschungshoehe.TabIndex = 18;
			this.labelControlBoeschungshoehe.Text = "in m";
			// 
			// textEditBoeschungshoehe
			// 
			this.textEditBoeschungshoehe.EditValue = "0";
			this.textEditBoeschungshoehe.Location = new System.Drawing.Point(155, 443);
			this.textEditBoeschungshoehe.MenuManager = this.barManager1;
			this.textEditBoeschungshoehe.Name = "textEditBoeschungshoehe";
			this.textEditBoeschungshoehe.Size = new System.Drawing.Size(98, 20);
			this.textEditBoeschungshoehe.StyleController = this.layoutControl1;
			this.textEditBoeschungshoehe.TabIndex = 17;
			// 
			// textEditStandardneigung
			// 
			this.textEditStandardneigung.EditValue = "1,5";
			this.textEditStandardneigung.Enabled = false;
			this.textEditStandardneigung.Location = new System.Drawing.Point(155, 419);
			this.textEditStandardneigung.MenuManager = this.barManager1;
			this.textEditStandardneigung.Name = "textEditStandardneigung";
			this.textEditStandardneigung.Size = new System.Drawing.Size(71, 20);
			this.textEditStandardneigung.StyleController = this.layoutControl1;
			this.textEditStandardneigung.TabIndex = 15;
			this.textEditStandardneigung.Leave += new System.EventHandler(this.textEditStandardneigung_Leave);
			// 
			// simpleButtonPickPolygon
			// 
			this.simpleButtonPickPolygon.Enabled = false;
			this.simpleButtonPickPolygon.Location = new System.Drawing.Point(259, 297);
			this.simpleButtonPickPolygon.Name = "simpleButtonPickPolygon";
			this.simpleButtonPickPolygon.Size = new System.Drawing.Size(26, 22);
			this.simpleButtonPickPolygon.StyleController = this.layoutControl1;
			this.simpleButtonPickPolygon.TabIndex = 21;
			this.simpleButtonPickPolygon.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// labelControlBreiteABUnit
			// 
			this.labelControlBreiteABUnit.Location = new System.Drawing.Point(257, 371);
			this.labelControlBreiteABUnit.Name = "labelControlBreiteABUnit";
			this.labelControlBreiteABUnit.Size = new System.Drawing.Size(28, 20);
			this.labelControlBreiteABUnit.StyleController = this.layoutControl1;
			this.labelControlBreiteABUnit.TabIndex = 14;
			this.labelControlBreiteABUnit.Text = "in m";
			// 
			// textEditBreiteAB
			// 
			this.textEditBreiteAB.EditValue = "150";
			this.textEditBreiteAB.Enabled = false;
			this.textEditBreiteAB.Location = new System.Drawing.Point(155, 371);
			this.textEditBreiteAB.MenuManager = this.barManager1;
			this.textEditBreiteAB.Name = "textEditBreiteAB";
			this.textEditBreiteAB.Size = new System.Drawing.Size(98, 20);
			this.textEditBreiteAB.StyleController = this.layoutControl1;
			this.textEditBreiteAB.TabIndex = 13;
			// 
			// labelControlHoehenversatzUnit
			// 
			this.labelControlHoehenversatzUnit.Location = new System.Drawing.Point(257, 347);
			this.labelControlHoehenversatzUnit.Name = "labelControlHoehenversatzUnit";
			this.labelControlHoehenversatzUnit.Size = new System.Drawing.Size(28, 20);
			this.labelControlHoehenversatzUnit.StyleController = this.layoutControl1;
			this.labelControlHoehenversatzUnit.TabIndex = 12;
			this.labelControlHoehenversatzUnit.Text = "in m";
			// 
			// comboBoxEditUnit
			// 
			this.comboBoxEditUnit.EditValue = "0,5";
			this.comboBoxEditUnit.Enabled = false;
			this.comboBoxEditUnit.Location = new System.Drawing.Point(230, 419);
			this.comboBoxEditUnit.MenuManager = this.barManager1;
			this.comboBoxEditUnit.Name = "comboBoxEditUnit";
			this.comboBoxEditUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditUnit.Properties.Items.AddRange(new object[] {
            "1",
            "0,5",
            "0.25",
            "0.2"});
			this.comboBoxEditUnit.Size = new System.Drawing.Size(55, 20);
			this.comboBoxEditUnit.StyleController = this.layoutControl1;
			this.comboBoxEditUnit.TabIndex = 16;
			this.comboBoxEditUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditUnit_SelectedIndexChanged);
			// 
			// textEditHoehenversatz
			// 
			this.textEditHoehenversatz.EditValue = "0";
			this.textEditHoehenversatz.Enabled = false;
			this.textEditHoehenversatz.Location = new System.Drawing.Point(155, 347);
			this.textEditHoehenversatz.MenuManager = this.barManager1;
			this.textEditHoehenversatz.Name = "textEditHoehenversatz";
			this.textEditHoehenversatz.Size = new System.Drawing.Size(98, 20);
			this.textEditHoehenversatz.StyleController = this.layoutControl1;
			this.textEditHoehenversatz.TabIndex = 11;
			this.textEditHoehenversatz.EditValueChanged += new System.EventHandler(this.textEditHoehenversatz_EditValueChanged);
			// 
			// labelControlHoeheNNUnit
			// 
			this.labelControlHoeheNNUnit.Location = new System.Drawing.Point(257, 323);
			this.labelControlHoeheNNUnit.Name = "labelControlHoeheNNUnit";
			this.labelControlHoeheNNUnit.Size = new System.Drawing.Size(28, 20);
			this.labelControlHoeheNNUnit.StyleController = this.layoutControl1;
			this.labelControlHoeheNNUnit.TabIndex = 10;
			this.labelControlHoeheNNUnit.Text = "in m";
			// 
			// textEditHoeheNN
			// 
			this.textEditHoeheNN.EditValue = "0";
			this.textEditHoeheNN.Enabled = false;
			this.textEditHoeheNN.Location = new System.Drawing.Point(155, 323);
			this.textEditHoeheNN.MenuManager = this.barManager1;
			this.textEditHoeheNN.Name = "textEditHoeheNN";
			this.textEditHoeheNN.Size = new System.Drawing.Size(98, 20);
			this.textEditHoeheNN.StyleController = this.layoutControl1;
			this.textEditHoeheNN.TabIndex = 9;
			this.textEditHoeheNN.EditValueChanged += new System.EventHandler(this.textEditHoeheNN_EditValueChanged);
			// 
			// textEditPolygonname
			// 
			this.textEditPolygonname.Location = new System.Drawing.Point(155, 220);
			this.textEditPolygonname.MenuManager = this.barManager1;
			this.textEditPolygonname.Name = "textEditPolygonname";
			this.textEditPolygonname.Size = new System.Drawing.Size(130, 20);
			this.textEditPolygonname.StyleController = this.layoutControl1;
			this.textEditPolygonname.TabIndex = 8;
			this.textEditPolygonname.EditValueChanged += new System.EventHandler(this.textEditPolygonname_EditValueChanged);
			// 
			// textEditZielhorizont
			// 
			this.textEditZielhorizont.Location = new System.Drawing.Point(155, 117);
			this.textEditZielhorizont.MenuManager = this.barManager1;
			this.textEditZielhorizont.Name = "textEditZielhorizont";
			this.textEditZielhorizont.Size = new System.Drawing.Size(130, 20);
			this.textEditZielhorizont.StyleController = this.layoutControl1;
			this.textEditZielhorizont.TabIndex = 7;
			// 
			// textEditBaugrubenname
			// 
			this.textEditBaugrubenname.Location = new System.Drawing.Point(155, 69);
			this.textEditBaugrubenname.MenuManager = this.barManager1;
			this.textEditBaugrubenname.Name = "textEditBaugrubenname";
			this.textEditBaugrubenname.Size = new System.Drawing.Size(130, 20);
			this.textEditBaugrubenname.StyleController = this.layoutControl1;
			this.textEditBaugrubenname.TabIndex = 5;
			// 
			// textEditBaugrubeID
			// 
			this.textEditBaugrubeID.Enabled = false;
			this.textEditBaugrubeID.Location = new System.Drawing.Point(155, 45);
			this.textEditBaugrubeID.MenuManager = this.barManager1;
			this.textEditBaugrubeID.Name = "textEditBaugrubeID";
			this.textEditBaugrubeID.Size = new System.Drawing.Size(130, 20);
			this.textEditBaugrubeID.StyleController = this.layoutControl1;
			this.textEditBaugrubeID.TabIndex = 4;
			// 
			// textEditIndentations
			// 
			this.textEditIndentations.EditValue = "40";
			this.textEditIndentations.Location = new System.Drawing.Point(155, 395);
			this.textEditIndentations.Name = "textEditIndentations";
			this.textEditIndentations.Size = new System.Drawing.Size(98, 20);
			this.textEditIndentations.StyleController = this.layoutControl1;
			this.textEditIndentations.TabIndex = 22;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(257, 395);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(28, 20);
			this.labelControl1.StyleController = this.layoutControl1;
			this.labelControl1.TabIndex = 14;
			this.labelControl1.Text = "in m";
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "Baugruben";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupBaugrube,
            this.layoutControlGroupPolygon,
            this.emptySpaceItem3});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(309, 524);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlGroupBaugrube
			// 
			this.layoutControlGroupBaugrube.CustomizationFormText = "Parameter";
			this.layoutControlGroupBaugrube.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItemBaugrubeName,
            this.layoutControlItemBaugrubeID,
            this.layoutControlItemZielhorizont,
            this.layoutControlItemDGMHorizon,
            this.layoutControlItemNeigungAuftrag,
            this.layoutControlItem8});
			this.layoutControlGroupBaugrube.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupBaugrube.Name = "layoutControlGroupBaugrube";
			this.layoutControlGroupBaugrube.Size = new System.Drawing.Size(289, 175);
			this.layoutControlGroupBaugrube.Text = "Parameter";
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
			this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
			this.emptySpaceItem1.MinSize = new System.Drawing.Size(140, 10);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(265, 10);
			this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItemBaugrubeName
			// 
			this.layoutControlItemBaugrubeName.Control = this.textEditBaugrubenname;
			this.layoutControlItemBaugrubeName.CustomizationFormText = "Baugrubenname:";
			this.layoutControlItemBaugrubeName.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemBaugrubeName.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemBaugrubeName.MinSize = new System.Drawing.Size(140, 24);
			this.layoutControlItemBaugrubeName.Name = "layoutControlItemBaugrubeName";
			this.layoutControlItemBaugrubeName.Size = new System.Drawing.Size(265, 24);
			this.layoutControlItemBaugrubeName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemBaugrubeName.Text = "Baugrubenname:";
			this.layoutControlItemBaugrubeName.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItemBaugrubeID
			// 
			this.layoutControlItemBaugrubeID.Control = this.textEditBaugrubeID;
			this.layoutControlItemBaugrubeID.CustomizationFormText = "Baugruben ID:";
			this.layoutControlItemBaugrubeID.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemBaugrubeID.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemBaugrubeID.MinSize = new System.Drawing.Size(140, 24);
			this.layoutControlItemBaugrubeID.Name = "layoutControlItemBaugrubeID";
			this.layoutControlItemBaugrubeID.Size = new System.Drawing.Size(265, 24);
			this.layoutControlItemBaugrubeID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemBaugrubeID.Text = "Baugruben ID:";
			this.layoutControlItemBaugrubeID.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItemZielhorizont
			// 
			this.layoutControlItemZielhorizont.Control = this.textEditZielhorizont;
			this.layoutControlItemZielhorizont.CustomizationFormText = "Koordinatenzeichenschlüssel:";
			this.layoutControlItemZielhorizont.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItemZielhorizont.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemZielhorizont.MinSize = new System.Drawing.Size(140, 24);
			this.layoutControlItemZielhorizont.Name = "layoutControlItemZielhorizont";
			this.layoutControlItemZielhorizont.Size = new System.Drawing.Size(265, 24);
			this.layoutControlItemZielhorizont.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemZielhorizont.Text = "Koordinatenzeichenschlüssel:";
			this.layoutControlItemZielhorizont.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItemDGMHorizon
			// 
			this.layoutControlItemDGMHorizon.Control = this.comboBoxEditDGMHorizon;
			this.layoutControlItemDGMHorizon.CustomizationFormText = "DGM-Referenz:";
			this.layoutControlItemDGMHorizon.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItemDGMHorizon.Name = "layoutControlItemDGMHorizon";
			this.layoutControlItemDGMHorizon.Size = new System.Drawing.Size(265, 24);
			this.layoutControlItemDGMHorizon.Text = "DGM-Referenz:";
			this.layoutControlItemDGMHorizon.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItemNeigungAuftrag
			// 
			this.layoutControlItemNeigungAuftrag.Control = this.textEditNeigungAuftrag;
			this.layoutControlItemNeigungAuftrag.CustomizationFormText = "Neigungsauftrag:";
			this.layoutControlItemNeigungAuftrag.Location = new System.Drawing.Point(0, 96);
			this.layoutControlItemNeigungAuftrag.Name = "layoutControlItemNeigungAuftrag";
			this.layoutControlItemNeigungAuftrag.Size = new System.Drawing.Size(207, 24);
			this.layoutControlItemNeigungAuftrag.Text = "Neigungsauftrag:";
			this.layoutControlItemNeigungAuftrag.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.comboBoxEditNeigungAuftrag;
			this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
			this.layoutControlItem8.Location = new System.Drawing.Point(207, 96);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(58, 24);
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// layoutControlGroupPolygon
			// 
			this.layoutControlGroupPolygon.CustomizationFormText = "Polygon";
			this.layoutControlGroupPolygon.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPolygonName,
            this.layoutControlItemHoeheNN,
            this.layoutControlItem1,
            this.layoutControlItemHoehenversatz,
            this.layoutControlItem3,
            this.layoutControlItemBreiteAB,
            this.layoutControlItem2,
            this.layoutControlItemStandardneigung,
            this.layoutControlItem4,
            this.layoutControlItemBoeschungshoehe,
            this.layoutControlItem5,
            this.layoutControlItemPointCount,
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem18,
            this.layoutControlItem12});
			this.layoutControlGroupPolygon.Location = new System.Drawing.Point(0, 175);
			this.layoutControlGroupPolygon.Name = "layoutControlGroupPolygon";
			this.layoutControlGroupPolygon.Size = new System.Drawing.Size(289, 316);
			this.layoutControlGroupPolygon.Text = "Polygon";
			// 
			// layoutControlItemPolygonName
			// 
			this.layoutControlItemPolygonName.Control = this.textEditPolygonname;
			this.layoutControlItemPolygonName.CustomizationFormText = "Polygonname:";
			this.layoutControlItemPolygonName.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemPolygonName.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemPolygonName.MinSize = new System.Drawing.Size(140, 24);
			this.layoutControlItemPolygonName.Name = "layoutControlItemPolygonName";
			this.layoutControlItemPolygonName.Size = new System.Drawing.Size(265, 24);
			this.layoutControlItemPolygonName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemPolygonName.Text = "Polygonname:";
			this.layoutControlItemPolygonName.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItemHoeheNN
			// 
			this.layoutControlItemHoeheNN.Control = this.textEditHoeheNN;
			this.layoutControlItemHoeheNN.CustomizationFormText = "Höhe NN:";
			this.layoutControlItemHoeheNN.Location = new System.Drawing.Point(0, 103);
			this.layoutControlItemHoeheNN.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemHoeheNN.MinSize = new System.Drawing.Size(110, 24);
			this.layoutControlItemHoeheNN.Name = "layoutControlItemHoeheNN";
			this.layoutControlItemHoeheNN.Size = new System.Drawing.Size(233, 24);
			this.layoutControlItemHoeheNN.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemHoeheNN.Text = "Höhe NN:";
			this.layoutControlItemHoeheNN.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.labelControlHoeheNNUnit;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(233, 103);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(30, 24);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(32, 24);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItemHoehenversatz
			// 
			this.layoutControlItemHoehenversatz.Control = this.textEditHoehenversatz;
			this.layoutControlItemHoehenversatz.CustomizationFormText = "Höhenversatz:";
			this.layoutControlItemHoehenversatz.Location = new System.Drawing.Point(0, 127);
			this.layoutControlItemHoehenversatz.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemHoehenversatz.MinSize = new System.Drawing.Size(110, 24);
			this.layoutControlItemHoehenversatz.Name = "layoutControlItemHoehenversatz";
			this.layoutControlItemHoehenversatz.Size = new System.Drawing.Size(233, 24);
			this.layoutControlItemHoehenversatz.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemHoehenversatz.Text = "Höhenversatz:";
			this.layoutControlItemHoehenversatz.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.labelControlHoehenversatzUnit;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new System.Drawing.Point(233, 127);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(30, 24);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(32, 24);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItemBreiteAB
			// 
			this.layoutControlItemBreiteAB.Control = this.textEditBreiteAB;
			this.layoutControlItemBreiteAB.CustomizationFormText = "Breite (AB):";
			this.layoutControlItemBreiteAB.Location = new System.Drawing.Point(0, 151);
			this.layoutControlItemBreiteAB.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemBreiteAB.MinSize = new System.Drawing.Size(110, 24);
			this.layoutControlItemBreiteAB.Name = "layoutControlItemBreiteAB";
			this.layoutControlItemBreiteAB.Size = new System.Drawing.Size(233, 24);
			this.layoutControlItemBreiteAB.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemBreiteAB.Text = "Breite (AB):";
			this.layoutControlItemBreiteAB.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.labelControlBreiteABUnit;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(233, 151);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(30, 24);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(32, 24);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItemStandardneigung
			// 
			this.layoutControlItemStandardneigung.Control = this.textEditStandardneigung;
			this.layoutControlItemStandardneigung.CustomizationFormText = "Standardneigung:";
			this.layoutControlItemStandardneigung.Location = new System.Drawing.Point(0, 199);
			this.layoutControlItemStandardneigung.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemStandardneigung.MinSize = new System.Drawing.Size(90, 24);
			this.layoutControlItemStandardneigung.Name = "layoutControlItemStandardneigung";
			this.layoutControlItemStandardneigung.Size = new System.Drawing.Size(206, 24);
			this.layoutControlItemStandardneigung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemStandardneigung.Text = "Standardneigung:";
			this.layoutControlItemStandardneigung.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.comboBoxEditUnit;
			this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItem4.Location = new System.Drawing.Point(206, 199);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(55, 24);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(59, 24);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItemBoeschungshoehe
			// 
			this.layoutControlItemBoeschungshoehe.Control = this.textEditBoeschungshoehe;
			this.layoutControlItemBoeschungshoehe.CustomizationFormText = "Böschungshöhe:";
			this.layoutControlItemBoeschungshoehe.Location = new System.Drawing.Point(0, 223);
			this.layoutControlItemBoeschungshoehe.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemBoeschungshoehe.MinSize = new System.Drawing.Size(162, 24);
			this.layoutControlItemBoeschungshoehe.Name = "layoutControlItemBoeschungshoehe";
			this.layoutControlItemBoeschungshoehe.Size = new System.Drawing.Size(233, 24);
			this.layoutControlItemBoeschungshoehe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemBoeschungshoehe.Text = "Böschungshöhe:";
			this.layoutControlItemBoeschungshoehe.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.labelControlBoeschungshoehe;
			this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
			this.layoutControlItem5.Location = new System.Drawing.Point(233, 223);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(30, 24);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(32, 24);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItemPointCount
			// 
			this.layoutControlItemPointCount.Control = this.textEditPointCount;
			this.layoutControlItemPointCount.CustomizationFormText = "Punktanzahl:";
			this.layoutControlItemPointCount.Location = new System.Drawing.Point(0, 77);
			this.layoutControlItemPointCount.MinSize = new System.Drawing.Size(162, 24);
			this.layoutControlItemPointCount.Name = "layoutControlItemPointCount";
			this.layoutControlItemPointCount.Size = new System.Drawing.Size(235, 26);
			this.layoutControlItemPointCount.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemPointCount.Text = "Punktanzahl:";
			this.layoutControlItemPointCount.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.simpleButtonPickPolygon;
			this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
			this.layoutControlItem7.Location = new System.Drawing.Point(235, 77);
			this.layoutControlItem7.MaxSize = new System.Drawing.Size(30, 26);
			this.layoutControlItem7.MinSize = new System.Drawing.Size(30, 26);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(30, 26);
			this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.colorPickEditPolygon;
			this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(265, 24);
			this.layoutControlItem6.Text = "Polygonfarbe:";
			this.layoutControlItem6.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.checkEditSlopeHeightRelativ;
			this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
			this.layoutControlItem9.Location = new System.Drawing.Point(0, 247);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(132, 24);
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.checkEditSlopeHeightAbsolut;
			this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
			this.layoutControlItem10.Location = new System.Drawing.Point(132, 247);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Size = new System.Drawing.Size(133, 24);
			this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem10.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.radioGroupPick;
			this.layoutControlItem11.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 29);
			this.layoutControlItem11.MinSize = new System.Drawing.Size(54, 29);
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new System.Drawing.Size(265, 29);
			this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem11.TextVisible = false;
			// 
			// layoutControlItem18
			// 
			this.layoutControlItem18.Control = this.textEditIndentations;
			this.layoutControlItem18.CustomizationFormText = "Einrückung max.:";
			this.layoutControlItem18.Location = new System.Drawing.Point(0, 175);
			this.layoutControlItem18.Name = "layoutControlItem18";
			this.layoutControlItem18.Size = new System.Drawing.Size(233, 24);
			this.layoutControlItem18.Text = "Einrückung max.:";
			this.layoutControlItem18.TextSize = new System.Drawing.Size(119, 13);
			// 
			// layoutControlItem12
			// 
			this.layoutControlItem12.Control = this.labelControl1;
			this.layoutControlItem12.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem12.Location = new System.Drawing.Point(233, 175);
			this.layoutControlItem12.MinSize = new System.Drawing.Size(30, 24);
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Size = new System.Drawing.Size(32, 24);
			this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem12.Text = "layoutControlItem2";
			this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem12.TextVisible = false;
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
			this.emptySpaceItem3.Location = new System.Drawing.Point(0, 491);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(289, 13);
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// xctrlEasyBGBaugrube
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "xctrlEasyBGBaugrube";
			this.Size = new System.Drawing.Size(309, 546);
			this.Load += new System.EventHandler(this.xctrlEasyBGBaugrube_Load);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radioGroupPick.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSlopeHeightAbsolut.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSlopeHeightRelativ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNeigungAuftrag.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorPickEditPolygon.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDGMHorizon.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPointCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNeigungAuftrag.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBoeschungshoehe.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditStandardneigung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBreiteAB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditUnit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHoehenversatz.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHoeheNN.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPolygonname.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditZielhorizont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBaugrubenname.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBaugrubeID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditIndentations.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBaugrube)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBaugrubeName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBaugrubeID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZielhorizont)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDGMHorizon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNeigungAuftrag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPolygon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPolygonName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHoeheNN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHoehenversatz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBreiteAB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStandardneigung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBoeschungshoehe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPointCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
