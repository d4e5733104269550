namespace lorsaTra
{
    partial class xCtrlCoordSysAssistent
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboCoordinateStripe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textOffsetNorth = new DevExpress.XtraEditors.TextEdit();
            this.spinEditNorth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditEast = new DevExpress.XtraEditors.SpinEdit();
            this.textEditEPSG = new DevExpress.XtraEditors.TextEdit();
            this.butViewMap = new DevExpress.XtraEditors.SimpleButton();
            this.textAnalyzeReason = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditCoordinateSystem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            this.textOffsetEast = new DevExpress.XtraEditors.TextEdit();
            this.textAnalyze = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroupSite = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboCoordinateStripe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffsetNorth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNorth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEPSG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalyzeReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCoordinateSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffsetEast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalyze.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboCoordinateStripe);
            this.layoutControl1.Controls.Add(this.textOffsetNorth);
            this.layoutControl1.Controls.Add(this.spinEditNorth);
            this.layoutControl1.Controls.Add(this.spinEditEast);
            this.layoutControl1.Controls.Add(this.textEditEPSG);
            this.layoutControl1.Controls.Add(this.butViewMap);
            this.layoutControl1.Controls.Add(this.textAnalyzeReason);
            this.layoutControl1.Controls.Add(this.comboBoxEditCoordinateSystem);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.butOK);
            this.layoutControl1.Controls.Add(this.textOffsetEast);
            this.layoutControl1.Controls.Add(this.textAnalyze);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(753, 333);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboCoordinateStripe
            // 
            this.comboCoordinateStripe.Location = new System.Drawing.Point(411, 138);
            this.comboCoordinateStripe.Name = "comboCoordinateStripe";
            this.comboCoordinateStripe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboCoordinateStripe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboCoordinateStripe.Size = new System.Drawing.Size(109, 20);
            this.comboCoordinateStripe.StyleController = this.layoutControl1;
            this.comboCoordinateStripe.TabIndex = 19;
            this.comboCoordinateStripe.SelectedIndexChanged += new System.EventHandler(this.comboCoordinateStripe_SelectedIndexChanged);
            // 
            // textOffsetNorth
            // 
            this.textOffsetNorth.EditValue = "0";
            this.textOffsetNorth.Location = new System.Drawing.Point(411, 186);
            this.textOffsetNorth.Name = "textOffsetNorth";
            this.textOffsetNorth.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textOffsetNorth.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textOffsetNorth.Properties.MaskSettings.Set("Culture", "0");
            this.textOffsetNorth.Properties.MaskSettings.Set("Mask", typeof(int));
            this.textOffsetNorth.Properties.ReadOnly = true;
            this.textOffsetNorth.Size = new System.Drawing.Size(332, 20);
            this.textOffsetNorth.StyleController = this.layoutControl1;
            this.textOffsetNorth.TabIndex = 18;
            // 
            // spinEditNorth
            // 
            this.spinEditNorth.EditValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spinEditNorth.Location = new System.Drawing.Point(120, 186);
            this.spinEditNorth.Name = "spinEditNorth";
            this.spinEditNorth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditNorth.Properties.MaxValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spinEditNorth.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.spinEditNorth.Size = new System.Drawing.Size(177, 20);
            this.spinEditNorth.StyleController = this.layoutControl1;
            this.spinEditNorth.TabIndex = 17;
            this.spinEditNorth.EditValueChanged += new System.EventHandler(this.spinEditNoth_EditValueChanged);
            // 
            // spinEditEast
            // 
            this.spinEditEast.EditValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.spinEditEast.Location = new System.Drawing.Point(120, 162);
            this.spinEditEast.Name = "spinEditEast";
            this.spinEditEast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditEast.Properties.MaxValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.spinEditEast.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.spinEditEast.Size = new System.Drawing.Size(177, 20);
            this.spinEditEast.StyleController = this.layoutControl1;
            this.spinEditEast.TabIndex = 16;
            this.spinEditEast.EditValueChanged += new System.EventHandler(this.spinEditEast_EditValueChanged);
            // 
            // textEditEPSG
            // 
            this.textEditEPSG.Location = new System.Drawing.Point(634, 138);
            this.textEditEPSG.Name = "textEditEPSG";
            this.textEditEPSG.Properties.ReadOnly = true;
            this.textEditEPSG.Size = new System.Drawing.Size(109, 20);
            this.textEditEPSG.StyleController = this.layoutControl1;
            toolTipItem1.Text = "EPSG (European Petroleum Survey Group) is a set of coordinate reference systems a" +
    "nd coordinate transformations used widely around the world.EPSG/OGP the established" +
    " professional association of the petroleum exploration and production (E&P) indu" +
    "stry.  &quot;http://www.epsg.org/GuidanceNotes.html &quot;";
            superToolTip1.Items.Add(toolTipItem1);
            this.textEditEPSG.SuperTip = superToolTip1;
            this.textEditEPSG.TabIndex = 15;
            // 
            // butViewMap
            // 
            this.butViewMap.Location = new System.Drawing.Point(11, 80);
            this.butViewMap.Name = "butViewMap";
            this.butViewMap.Size = new System.Drawing.Size(731, 22);
            this.butViewMap.StyleController = this.layoutControl1;
            this.butViewMap.TabIndex = 14;
            this.butViewMap.Text = "map-view of zones";
            this.butViewMap.Click += new System.EventHandler(this.butViewMap_Click);
            // 
            // textAnalyzeReason
            // 
            this.textAnalyzeReason.Location = new System.Drawing.Point(115, 29);
            this.textAnalyzeReason.Name = "textAnalyzeReason";
            this.textAnalyzeReason.Properties.ReadOnly = true;
            this.textAnalyzeReason.Size = new System.Drawing.Size(633, 20);
            this.textAnalyzeReason.StyleController = this.layoutControl1;
            this.textAnalyzeReason.TabIndex = 13;
            // 
            // comboBoxEditCoordinateSystem
            // 
            this.comboBoxEditCoordinateSystem.Location = new System.Drawing.Point(120, 138);
            this.comboBoxEditCoordinateSystem.Name = "comboBoxEditCoordinateSystem";
            this.comboBoxEditCoordinateSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditCoordinateSystem.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditCoordinateSystem.StyleController = this.layoutControl1;
            this.comboBoxEditCoordinateSystem.TabIndex = 11;
            this.comboBoxEditCoordinateSystem.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditCoordinateSystem_SelectedIndexChanged);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(376, 299);
            this.butCancel.MinimumSize = new System.Drawing.Size(0, 29);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(372, 29);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 9;
            this.butCancel.Text = "cancel";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(5, 299);
            this.butOK.MinimumSize = new System.Drawing.Size(0, 29);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(367, 29);
            this.butOK.StyleController = this.layoutControl1;
            this.butOK.TabIndex = 8;
            this.butOK.Text = "ok";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // textOffsetEast
            // 
            this.textOffsetEast.EditValue = "0";
            this.textOffsetEast.Location = new System.Drawing.Point(411, 162);
            this.textOffsetEast.Name = "textOffsetEast";
            this.textOffsetEast.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textOffsetEast.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textOffsetEast.Properties.MaskSettings.Set("Mask", typeof(int));
            this.textOffsetEast.Properties.MaskSettings.Set("Culture", "0");
            this.textOffsetEast.Properties.ReadOnly = true;
            this.textOffsetEast.Size = new System.Drawing.Size(332, 20);
            this.textOffsetEast.StyleController = this.layoutControl1;
            this.textOffsetEast.TabIndex = 5;
            // 
            // textAnalyze
            // 
            this.textAnalyze.Location = new System.Drawing.Point(115, 5);
            this.textAnalyze.Name = "textAnalyze";
            this.textAnalyze.Properties.ReadOnly = true;
            this.textAnalyze.Size = new System.Drawing.Size(633, 20);
            this.textAnalyze.StyleController = this.layoutControl1;
            this.textAnalyze.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutGroupSite,
            this.emptySpaceItem1,
            this.layoutControlItem10,
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(753, 333);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textAnalyze;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(747, 24);
            this.layoutControlItem1.Text = "analyze result";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.butOK;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 294);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(371, 33);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.butCancel;
            this.layoutControlItem6.Location = new System.Drawing.Point(371, 294);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(376, 33);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutGroupSite
            // 
            this.layoutGroupSite.CustomizationFormText = "layoutControlGroup1";
            this.layoutGroupSite.Enabled = false;
            this.layoutGroupSite.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11});
            this.layoutGroupSite.Location = new System.Drawing.Point(0, 48);
            this.layoutGroupSite.Name = "layoutGroupSite";
            this.layoutGroupSite.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutGroupSite.Size = new System.Drawing.Size(747, 59);
            this.layoutGroupSite.Text = "Site";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.butViewMap;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(735, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 210);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(747, 84);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textAnalyzeReason;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(747, 24);
            this.layoutControlItem10.Text = "reason";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem2,
            this.layoutControlItem12,
            this.layoutControlItem3,
            this.layoutControlItem9});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 107);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(747, 103);
            this.layoutControlGroup1.Text = "coord System";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.comboBoxEditCoordinateSystem;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(291, 24);
            this.layoutControlItem8.Text = "coordinate System";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.spinEditEast;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(291, 24);
            this.layoutControlItem4.Text = "offsetEast";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.spinEditNorth;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(291, 24);
            this.layoutControlItem7.Text = "offsetNorth";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textOffsetEast;
            this.layoutControlItem2.Location = new System.Drawing.Point(291, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(446, 24);
            this.layoutControlItem2.Text = "offset East";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textOffsetNorth;
            this.layoutControlItem12.Location = new System.Drawing.Point(291, 48);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(446, 24);
            this.layoutControlItem12.Text = "offset North";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditEPSG;
            this.layoutControlItem3.Location = new System.Drawing.Point(514, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(223, 24);
            this.layoutControlItem3.Text = "EPSG";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboCoordinateStripe;
            this.layoutControlItem9.Location = new System.Drawing.Point(291, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(223, 24);
            this.layoutControlItem9.Text = "Zone";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(98, 13);
            // 
            // xCtrlCoordSysAssistent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlCoordSysAssistent";
            this.Size = new System.Drawing.Size(753, 333);
            this.Load += new System.EventHandler(this.xCtrlCoordSysAssistent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboCoordinateStripe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffsetNorth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNorth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEPSG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalyzeReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCoordinateSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOffsetEast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAnalyze.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraEditors.SimpleButton butOK;
        private DevExpress.XtraEditors.TextEdit textOffsetEast;
        private DevExpress.XtraEditors.TextEdit textAnalyze;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupSite;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCoordinateSystem;
        private DevExpress.XtraEditors.TextEdit textAnalyzeReason;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SimpleButton butViewMap;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.TextEdit textOffsetNorth;
        private DevExpress.XtraEditors.SpinEdit spinEditNorth;
        private DevExpress.XtraEditors.SpinEdit spinEditEast;
        private DevExpress.XtraEditors.TextEdit textEditEPSG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboCoordinateStripe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
