namespace syviLix
{
    partial class DataEdit_Point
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

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTipApply = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemApply = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemApply = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipAbort = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemAbort = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemAbort = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_ZC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_YC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_XC = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Apply = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Abort = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Name = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_PointCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_PointCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_xc = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_yc = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_zc = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcg_ApplyDeny = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_Apply = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Abort = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ZC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PointCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PointCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_yc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_zc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_ApplyDeny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Apply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Abort)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_ZC);
            this.layoutControl1.Controls.Add(this.textEdit_YC);
            this.layoutControl1.Controls.Add(this.textEdit_XC);
            this.layoutControl1.Controls.Add(this.simpleButton_Apply);
            this.layoutControl1.Controls.Add(this.simpleButton_Abort);
            this.layoutControl1.Controls.Add(this.textEdit_Name);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_PointCode);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(371, 0, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(324, 175);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_ZC
            // 
            this.textEdit_ZC.Enabled = false;
            this.textEdit_ZC.Location = new System.Drawing.Point(72, 101);
            this.textEdit_ZC.Name = "textEdit_ZC";
            this.textEdit_ZC.Size = new System.Drawing.Size(247, 20);
            this.textEdit_ZC.StyleController = this.layoutControl1;
            this.textEdit_ZC.TabIndex = 10;
            // 
            // textEdit_YC
            // 
            this.textEdit_YC.Enabled = false;
            this.textEdit_YC.Location = new System.Drawing.Point(72, 77);
            this.textEdit_YC.Name = "textEdit_YC";
            this.textEdit_YC.Size = new System.Drawing.Size(247, 20);
            this.textEdit_YC.StyleController = this.layoutControl1;
            this.textEdit_YC.TabIndex = 9;
            // 
            // textEdit_XC
            // 
            this.textEdit_XC.Location = new System.Drawing.Point(72, 53);
            this.textEdit_XC.Name = "textEdit_XC";
            this.textEdit_XC.Size = new System.Drawing.Size(247, 20);
            this.textEdit_XC.StyleController = this.layoutControl1;
            this.textEdit_XC.TabIndex = 8;
            // 
            // simpleButton_Apply
            // 
            this.simpleButton_Apply.Location = new System.Drawing.Point(5, 135);
            this.simpleButton_Apply.Name = "simpleButton_Apply";
            this.simpleButton_Apply.Size = new System.Drawing.Size(166, 22);
            this.simpleButton_Apply.StyleController = this.layoutControl1;
            toolTipTitleItemApply.Text = "Übernehmen";
            toolTipItemApply.Text = "Die Änderungen werden übernommen. Die Eingabefelder werden ins ausgewählte Element gespeichert.";
            superToolTipApply.Items.Add(toolTipTitleItemApply);
            superToolTipApply.Items.Add(toolTipItemApply);
            this.simpleButton_Apply.SuperTip = superToolTipApply;
            this.simpleButton_Apply.TabIndex = 7;
            this.simpleButton_Apply.Text = "Übernehmen";
            this.simpleButton_Apply.Click += new System.EventHandler(this.simpleButton_Apply_Click);
            // 
            // simpleButton_Abort
            // 
            this.simpleButton_Abort.Location = new System.Drawing.Point(175, 135);
            this.simpleButton_Abort.Name = "simpleButton_Abort";
            this.simpleButton_Abort.Size = new System.Drawing.Size(144, 22);
            this.simpleButton_Abort.StyleController = this.layoutControl1;
            toolTipTitleItemAbort.Text = "Verwerfen";
            toolTipItemAbort.Text = "Die Änderungen werden verworfen. Die Eingabefelder werden auf den gespeicherten Stand zurückgesetzt.";
            superToolTipAbort.Items.Add(toolTipTitleItemAbort);
            superToolTipAbort.Items.Add(toolTipItemAbort);
            this.simpleButton_Abort.SuperTip = superToolTipAbort;
            this.simpleButton_Abort.TabIndex = 6;
            this.simpleButton_Abort.Text = "Verwerfen";
            this.simpleButton_Abort.Click += new System.EventHandler(this.simpleButton_Abort_Click);
            // 
            // textEdit_Name
            // 
            this.textEdit_Name.Location = new System.Drawing.Point(72, 5);
            this.textEdit_Name.Name = "textEdit_Name";
            this.textEdit_Name.Size = new System.Drawing.Size(247, 20);
            this.textEdit_Name.StyleController = this.layoutControl1;
            this.textEdit_Name.TabIndex = 5;
            // 
            // comboBoxEdit_PointCode
            // 
            this.comboBoxEdit_PointCode.Location = new System.Drawing.Point(72, 29);
            this.comboBoxEdit_PointCode.Name = "comboBoxEdit_PointCode";
            this.comboBoxEdit_PointCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_PointCode.Size = new System.Drawing.Size(247, 20);
            this.comboBoxEdit_PointCode.StyleController = this.layoutControl1;
            this.comboBoxEdit_PointCode.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_PointCode,
            this.emptySpaceItem1,
            this.lci_Name,
            this.lci_xc,
            this.lci_yc,
            this.lci_zc,
            this.emptySpaceItem2,
            this.lcg_ApplyDeny});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(324, 175);
            this.Root.TextVisible = false;
            // 
            // lci_PointCode
            // 
            this.lci_PointCode.Control = this.comboBoxEdit_PointCode;
            this.lci_PointCode.Location = new System.Drawing.Point(0, 24);
            this.lci_PointCode.Name = "lci_PointCode";
            this.lci_PointCode.Size = new System.Drawing.Size(318, 24);
            this.lci_PointCode.Text = "Punktcode:";
            this.lci_PointCode.TextSize = new System.Drawing.Size(64, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(318, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_Name
            // 
            this.lci_Name.Control = this.textEdit_Name;
            this.lci_Name.Location = new System.Drawing.Point(0, 0);
            this.lci_Name.Name = "lci_Name";
            this.lci_Name.Size = new System.Drawing.Size(318, 24);
            this.lci_Name.Text = "Bezeichnung:";
            this.lci_Name.TextSize = new System.Drawing.Size(64, 13);
            // 
            // lci_xc
            // 
            this.lci_xc.Control = this.textEdit_XC;
            this.lci_xc.Enabled = false;
            this.lci_xc.Location = new System.Drawing.Point(0, 48);
            this.lci_xc.Name = "lci_xc";
            this.lci_xc.Size = new System.Drawing.Size(318, 24);
            this.lci_xc.Text = "X:";
            this.lci_xc.TextSize = new System.Drawing.Size(64, 13);
            // 
            // lci_yc
            // 
            this.lci_yc.Control = this.textEdit_YC;
            this.lci_yc.Enabled = false;
            this.lci_yc.Location = new System.Drawing.Point(0, 72);
            this.lci_yc.Name = "lci_yc";
            this.lci_yc.Size = new System.Drawing.Size(318, 24);
            this.lci_yc.Text = "Y:";
            this.lci_yc.TextSize = new System.Drawing.Size(64, 13);
            // 
            // lci_zc
            // 
            this.lci_zc.Control = this.textEdit_ZC;
            this.lci_zc.Enabled = false;
            this.lci_zc.Location = new System.Drawing.Point(0, 96);
            this.lci_zc.Name = "lci_zc";
            this.lci_zc.Size = new System.Drawing.Size(318, 24);
            this.lci_zc.Text = "Z:";
            this.lci_zc.TextSize = new System.Drawing.Size(64, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 156);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(318, 13);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcg_ApplyDeny
            // 
            this.lcg_ApplyDeny.GroupBordersVisible = false;
            this.lcg_ApplyDeny.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_Apply,
            this.lci_Abort});
            this.lcg_ApplyDeny.Location = new System.Drawing.Point(0, 130);
            this.lcg_ApplyDeny.Name = "lcg_ApplyDeny";
            this.lcg_ApplyDeny.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_ApplyDeny.Size = new System.Drawing.Size(318, 26);
            this.lcg_ApplyDeny.TextVisible = false;
            this.lcg_ApplyDeny.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_Apply
            // 
            this.lci_Apply.Control = this.simpleButton_Apply;
            this.lci_Apply.Location = new System.Drawing.Point(0, 0);
            this.lci_Apply.Name = "lci_Apply";
            this.lci_Apply.Size = new System.Drawing.Size(170, 26);
            this.lci_Apply.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Apply.TextVisible = false;
            // 
            // lci_Abort
            // 
            this.lci_Abort.Control = this.simpleButton_Abort;
            this.lci_Abort.Location = new System.Drawing.Point(170, 0);
            this.lci_Abort.Name = "lci_Abort";
            this.lci_Abort.Size = new System.Drawing.Size(148, 26);
            this.lci_Abort.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Abort.TextVisible = false;
            // 
            // DataEdit_Point
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "DataEdit_Point";
            this.Size = new System.Drawing.Size(324, 175);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ZC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PointCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PointCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_yc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_zc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_ApplyDeny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Apply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Abort)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem lci_PointCode;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_PointCode;
        private DevExpress.XtraEditors.TextEdit textEdit_Name;
        private DevExpress.XtraLayout.LayoutControlItem lci_Name;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Apply;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Abort;
        private DevExpress.XtraLayout.LayoutControlItem lci_Abort;
        private DevExpress.XtraLayout.LayoutControlItem lci_Apply;
        private DevExpress.XtraEditors.TextEdit textEdit_ZC;
        private DevExpress.XtraEditors.TextEdit textEdit_YC;
        private DevExpress.XtraEditors.TextEdit textEdit_XC;
        private DevExpress.XtraLayout.LayoutControlItem lci_xc;
        private DevExpress.XtraLayout.LayoutControlItem lci_yc;
        private DevExpress.XtraLayout.LayoutControlItem lci_zc;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        internal DevExpress.XtraLayout.LayoutControlGroup lcg_ApplyDeny;
    }
}
