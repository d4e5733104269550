namespace lorsaTra.easyDGM
{
    partial class xctrlEasyDGMAusschnittAusHorizont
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butLineSelect = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Umring = new DevExpress.XtraEditors.CheckEdit();
            this.but_Abort = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_DGM = new DevExpress.XtraEditors.TextEdit();
            this.but_PickLine = new DevExpress.XtraEditors.SimpleButton();
            this.but_Okay = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Parallel = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DeltaZ = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_butOkay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_butAbort = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcg_DGM = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_DGM = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_DeltaZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Linie = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_Parallel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_butPickLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Result = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Umring.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DGM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parallel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DeltaZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butOkay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butAbort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_DGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_DGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_DeltaZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Linie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Parallel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butPickLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.butLineSelect);
            this.layoutControl1.Controls.Add(this.checkEdit_Umring);
            this.layoutControl1.Controls.Add(this.but_Abort);
            this.layoutControl1.Controls.Add(this.textEdit_DGM);
            this.layoutControl1.Controls.Add(this.but_PickLine);
            this.layoutControl1.Controls.Add(this.but_Okay);
            this.layoutControl1.Controls.Add(this.textEdit_Parallel);
            this.layoutControl1.Controls.Add(this.textEdit_DeltaZ);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(663, 207, 632, 541);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(558, 563);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butLineSelect
            // 
            this.butLineSelect.Location = new System.Drawing.Point(281, 199);
            this.butLineSelect.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.butLineSelect.Name = "butLineSelect";
            this.butLineSelect.Size = new System.Drawing.Size(257, 38);
            this.butLineSelect.StyleController = this.layoutControl1;
            this.butLineSelect.TabIndex = 14;
            this.butLineSelect.Text = "";
            this.butLineSelect.Click += new System.EventHandler(this.butLineSelect_Click);
            // 
            // checkEdit_Umring
            // 
            this.checkEdit_Umring.Location = new System.Drawing.Point(14, 351);
            this.checkEdit_Umring.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.checkEdit_Umring.Name = "checkEdit_Umring";
            this.checkEdit_Umring.Properties.Caption = "";
            this.checkEdit_Umring.Size = new System.Drawing.Size(530, 29);
            this.checkEdit_Umring.StyleController = this.layoutControl1;
            this.checkEdit_Umring.TabIndex = 13;
            // 
            // but_Abort
            // 
            this.but_Abort.Location = new System.Drawing.Point(284, 408);
            this.but_Abort.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_Abort.Name = "but_Abort";
            this.but_Abort.Size = new System.Drawing.Size(269, 38);
            this.but_Abort.StyleController = this.layoutControl1;
            this.but_Abort.TabIndex = 12;
            this.but_Abort.Text = "";
            this.but_Abort.Click += new System.EventHandler(this.but_Abort_Click);
            // 
            // textEdit_DGM
            // 
            this.textEdit_DGM.Enabled = false;
            this.textEdit_DGM.Location = new System.Drawing.Point(212, 51);
            this.textEdit_DGM.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEdit_DGM.Name = "textEdit_DGM";
            this.textEdit_DGM.Properties.AutoHeight = false;
            this.textEdit_DGM.Size = new System.Drawing.Size(332, 36);
            this.textEdit_DGM.StyleController = this.layoutControl1;
            this.textEdit_DGM.TabIndex = 10;
            // 
            // but_PickLine
            // 
            this.but_PickLine.Location = new System.Drawing.Point(14, 199);
            this.but_PickLine.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_PickLine.Name = "but_PickLine";
            this.but_PickLine.Size = new System.Drawing.Size(257, 38);
            this.but_PickLine.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.but_PickLine.SuperTip = superToolTip1;
            this.but_PickLine.TabIndex = 7;
            this.but_PickLine.Text = "";
            this.but_PickLine.Click += new System.EventHandler(this.but_PickLine_Click);
            // 
            // but_Okay
            // 
            this.but_Okay.Location = new System.Drawing.Point(5, 408);
            this.but_Okay.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_Okay.Name = "but_Okay";
            this.but_Okay.Size = new System.Drawing.Size(269, 38);
            this.but_Okay.StyleController = this.layoutControl1;
            this.but_Okay.TabIndex = 6;
            this.but_Okay.Text = "";
            this.but_Okay.Click += new System.EventHandler(this.but_Okay_Click);
            // 
            // textEdit_Parallel
            // 
            this.textEdit_Parallel.Location = new System.Drawing.Point(212, 249);
            this.textEdit_Parallel.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEdit_Parallel.Name = "textEdit_Parallel";
            this.textEdit_Parallel.Properties.Mask.EditMask = "";
            this.textEdit_Parallel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_Parallel.Size = new System.Drawing.Size(332, 44);
            this.textEdit_Parallel.StyleController = this.layoutControl1;
            this.textEdit_Parallel.TabIndex = 5;
            // 
            // textEdit_DeltaZ
            // 
            this.textEdit_DeltaZ.Location = new System.Drawing.Point(212, 99);
            this.textEdit_DeltaZ.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEdit_DeltaZ.Name = "textEdit_DeltaZ";
            this.textEdit_DeltaZ.Properties.Mask.EditMask = "";
            this.textEdit_DeltaZ.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_DeltaZ.Size = new System.Drawing.Size(332, 44);
            this.textEdit_DeltaZ.StyleController = this.layoutControl1;
            this.textEdit_DeltaZ.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_butOkay,
            this.lci_butAbort,
            this.emptySpaceItem1,
            this.lcg_DGM,
            this.lcg_Linie,
            this.lcg_Result});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(558, 563);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_butOkay
            // 
            this.lci_butOkay.Control = this.but_Okay;
            this.lci_butOkay.Location = new System.Drawing.Point(0, 402);
            this.lci_butOkay.MaxSize = new System.Drawing.Size(0, 50);
            this.lci_butOkay.MinSize = new System.Drawing.Size(103, 50);
            this.lci_butOkay.Name = "lci_butOkay";
            this.lci_butOkay.Size = new System.Drawing.Size(279, 50);
            this.lci_butOkay.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_butOkay.TextSize = new System.Drawing.Size(0, 0);
            this.lci_butOkay.TextVisible = false;
            // 
            // lci_butAbort
            // 
            this.lci_butAbort.Control = this.but_Abort;
            this.lci_butAbort.Location = new System.Drawing.Point(279, 402);
            this.lci_butAbort.MaxSize = new System.Drawing.Size(0, 50);
            this.lci_butAbort.MinSize = new System.Drawing.Size(105, 50);
            this.lci_butAbort.Name = "lci_butAbort";
            this.lci_butAbort.Size = new System.Drawing.Size(279, 50);
            this.lci_butAbort.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_butAbort.TextSize = new System.Drawing.Size(0, 0);
            this.lci_butAbort.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 452);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(558, 111);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcg_DGM
            // 
            this.lcg_DGM.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_DGM,
            this.lci_DeltaZ});
            this.lcg_DGM.Location = new System.Drawing.Point(0, 0);
            this.lcg_DGM.Name = "lcg_DGM";
            this.lcg_DGM.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.lcg_DGM.Size = new System.Drawing.Size(558, 148);
            this.lcg_DGM.Text = "";
            // 
            // lci_DGM
            // 
            this.lci_DGM.Control = this.textEdit_DGM;
            this.lci_DGM.Enabled = false;
            this.lci_DGM.Location = new System.Drawing.Point(0, 0);
            this.lci_DGM.MaxSize = new System.Drawing.Size(0, 48);
            this.lci_DGM.MinSize = new System.Drawing.Size(2, 48);
            this.lci_DGM.Name = "lci_DGM";
            this.lci_DGM.Size = new System.Drawing.Size(540, 48);
            this.lci_DGM.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_DGM.Text = "";
            this.lci_DGM.TextSize = new System.Drawing.Size(171, 25);
            // 
            // lci_DeltaZ
            // 
            this.lci_DeltaZ.Control = this.textEdit_DeltaZ;
            this.lci_DeltaZ.Location = new System.Drawing.Point(0, 48);
            this.lci_DeltaZ.MaxSize = new System.Drawing.Size(0, 44);
            this.lci_DeltaZ.MinSize = new System.Drawing.Size(2, 44);
            this.lci_DeltaZ.Name = "lci_DeltaZ";
            this.lci_DeltaZ.Size = new System.Drawing.Size(540, 44);
            this.lci_DeltaZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_DeltaZ.Text = "";
            this.lci_DeltaZ.TextSize = new System.Drawing.Size(171, 25);
            // 
            // lcg_Linie
            // 
            this.lcg_Linie.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_Parallel,
            this.lci_butPickLine,
            this.layoutControlItem1});
            this.lcg_Linie.Location = new System.Drawing.Point(0, 148);
            this.lcg_Linie.Name = "lcg_Linie";
            this.lcg_Linie.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.lcg_Linie.Size = new System.Drawing.Size(558, 152);
            this.lcg_Linie.Text = "";
            // 
            // lci_Parallel
            // 
            this.lci_Parallel.Control = this.textEdit_Parallel;
            this.lci_Parallel.Location = new System.Drawing.Point(0, 50);
            this.lci_Parallel.MaxSize = new System.Drawing.Size(0, 46);
            this.lci_Parallel.MinSize = new System.Drawing.Size(283, 46);
            this.lci_Parallel.Name = "lci_Parallel";
            this.lci_Parallel.Size = new System.Drawing.Size(540, 46);
            this.lci_Parallel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_Parallel.Text = "";
            this.lci_Parallel.TextSize = new System.Drawing.Size(171, 25);
            // 
            // lci_butPickLine
            // 
            this.lci_butPickLine.Control = this.but_PickLine;
            this.lci_butPickLine.Location = new System.Drawing.Point(0, 0);
            this.lci_butPickLine.MaxSize = new System.Drawing.Size(267, 50);
            this.lci_butPickLine.MinSize = new System.Drawing.Size(267, 50);
            this.lci_butPickLine.Name = "lci_butPickLine";
            this.lci_butPickLine.Size = new System.Drawing.Size(267, 50);
            this.lci_butPickLine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_butPickLine.TextSize = new System.Drawing.Size(0, 0);
            this.lci_butPickLine.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.butLineSelect;
            this.layoutControlItem1.Location = new System.Drawing.Point(267, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(267, 50);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(267, 50);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(273, 50);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lcg_Result
            // 
            this.lcg_Result.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.lcg_Result.Location = new System.Drawing.Point(0, 300);
            this.lcg_Result.Name = "lcg_Result";
            this.lcg_Result.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.lcg_Result.Size = new System.Drawing.Size(558, 102);
            this.lcg_Result.Text = "";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEdit_Umring;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(300, 46);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(540, 46);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // xctrlEasyDGMAusschnittAusHorizont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlEasyDGMAusschnittAusHorizont";
            this.Size = new System.Drawing.Size(558, 563);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Umring.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DGM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parallel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DeltaZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butOkay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butAbort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_DGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_DGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_DeltaZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Linie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Parallel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butPickLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEdit_Parallel;
        private DevExpress.XtraEditors.TextEdit textEdit_DeltaZ;
        private DevExpress.XtraLayout.LayoutControlItem lci_DeltaZ;
        private DevExpress.XtraLayout.LayoutControlItem lci_Parallel;
        private DevExpress.XtraEditors.SimpleButton but_Okay;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lci_butOkay;
        private DevExpress.XtraEditors.SimpleButton but_PickLine;
        private DevExpress.XtraLayout.LayoutControlItem lci_butPickLine;
        private DevExpress.XtraEditors.TextEdit textEdit_DGM;
        private DevExpress.XtraLayout.LayoutControlItem lci_DGM;
        private DevExpress.XtraEditors.SimpleButton but_Abort;
        private DevExpress.XtraLayout.LayoutControlItem lci_butAbort;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Umring;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_DGM;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Linie;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Result;
        private DevExpress.XtraEditors.SimpleButton butLineSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
