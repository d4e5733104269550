namespace syviLix
{
    partial class DataEdit_Line : System.Windows.Forms.UserControl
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
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_LineCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Abort = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Apply = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Name = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcg_ApplyDeny = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_Aplly = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Abort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_LineCode = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LineCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_ApplyDeny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Aplly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Abort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_LineCode)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_LineCode);
            this.layoutControl1.Controls.Add(this.simpleButton_Abort);
            this.layoutControl1.Controls.Add(this.simpleButton_Apply);
            this.layoutControl1.Controls.Add(this.textEdit_Name);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(287, 109);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_LineCode
            // 
            this.comboBoxEdit_LineCode.Location = new System.Drawing.Point(72, 29);
            this.comboBoxEdit_LineCode.Name = "comboBoxEdit_LineCode";
            this.comboBoxEdit_LineCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_LineCode.Size = new System.Drawing.Size(210, 20);
            this.comboBoxEdit_LineCode.StyleController = this.layoutControl1;
            this.comboBoxEdit_LineCode.TabIndex = 7;
            // 
            // simpleButton_Abort
            // 
            this.simpleButton_Abort.Location = new System.Drawing.Point(155, 67);
            this.simpleButton_Abort.Name = "simpleButton_Abort";
            this.simpleButton_Abort.Size = new System.Drawing.Size(127, 22);
            this.simpleButton_Abort.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Verwerfen";
            toolTipItem1.Text = "Die Änderungen werden verworfen. Die Eingabefelder werden auf den gespeicherten Stand zurückgesetzt.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButton_Abort.SuperTip = superToolTip1;
            this.simpleButton_Abort.TabIndex = 6;
            this.simpleButton_Abort.Text = "Verwerfen";
            this.simpleButton_Abort.Click += new System.EventHandler(this.simpleButton_Abort_Click);
            // 
            // simpleButton_Apply
            // 
            this.simpleButton_Apply.Location = new System.Drawing.Point(5, 67);
            this.simpleButton_Apply.Name = "simpleButton_Apply";
            this.simpleButton_Apply.Size = new System.Drawing.Size(146, 22);
            this.simpleButton_Apply.StyleController = this.layoutControl1;
            toolTipTitleItem2.Text = "Übernehmen";
            toolTipItem2.Text = "Die Änderungen werden übernommen. Die Eingabefelder werden ins ausgewählte Element gespeichert.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.simpleButton_Apply.SuperTip = superToolTip2;
            this.simpleButton_Apply.TabIndex = 5;
            this.simpleButton_Apply.Text = "Übernehmen";
            this.simpleButton_Apply.Click += new System.EventHandler(this.simpleButton_Apply_Click);
            // 
            // textEdit_Name
            // 
            this.textEdit_Name.Location = new System.Drawing.Point(72, 5);
            this.textEdit_Name.Name = "textEdit_Name";
            this.textEdit_Name.Size = new System.Drawing.Size(210, 20);
            this.textEdit_Name.StyleController = this.layoutControl1;
            this.textEdit_Name.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_Name,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.lcg_ApplyDeny,
            this.lci_LineCode});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(287, 109);
            this.Root.TextVisible = false;
            // 
            // lci_Name
            // 
            this.lci_Name.Control = this.textEdit_Name;
            this.lci_Name.Location = new System.Drawing.Point(0, 0);
            this.lci_Name.Name = "lci_Name";
            this.lci_Name.Size = new System.Drawing.Size(281, 24);
            this.lci_Name.Text = "Bezeichnung:";
            this.lci_Name.TextSize = new System.Drawing.Size(64, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 14);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 14);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(281, 14);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 88);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(281, 15);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcg_ApplyDeny
            // 
            this.lcg_ApplyDeny.GroupBordersVisible = false;
            this.lcg_ApplyDeny.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_Aplly,
            this.lci_Abort});
            this.lcg_ApplyDeny.Location = new System.Drawing.Point(0, 62);
            this.lcg_ApplyDeny.Name = "lcg_ApplyDeny";
            this.lcg_ApplyDeny.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_ApplyDeny.Size = new System.Drawing.Size(281, 26);
            this.lcg_ApplyDeny.TextVisible = false;
            this.lcg_ApplyDeny.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_Aplly
            // 
            this.lci_Aplly.Control = this.simpleButton_Apply;
            this.lci_Aplly.Location = new System.Drawing.Point(0, 0);
            this.lci_Aplly.Name = "lci_Aplly";
            this.lci_Aplly.Size = new System.Drawing.Size(150, 26);
            this.lci_Aplly.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Aplly.TextVisible = false;
            // 
            // lci_Abort
            // 
            this.lci_Abort.Control = this.simpleButton_Abort;
            this.lci_Abort.Location = new System.Drawing.Point(150, 0);
            this.lci_Abort.Name = "lci_Abort";
            this.lci_Abort.Size = new System.Drawing.Size(131, 26);
            this.lci_Abort.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Abort.TextVisible = false;
            // 
            // lci_LineCode
            // 
            this.lci_LineCode.Control = this.comboBoxEdit_LineCode;
            this.lci_LineCode.Location = new System.Drawing.Point(0, 24);
            this.lci_LineCode.Name = "lci_LineCode";
            this.lci_LineCode.Size = new System.Drawing.Size(281, 24);
            this.lci_LineCode.Text = "Liniencode:";
            this.lci_LineCode.TextSize = new System.Drawing.Size(64, 13);
            // 
            // DataEdit_Line
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "DataEdit_Line";
            this.Size = new System.Drawing.Size(287, 109);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LineCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_ApplyDeny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Aplly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Abort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_LineCode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Name;
        private DevExpress.XtraLayout.LayoutControlItem lci_Name;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Abort;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Apply;
        private DevExpress.XtraLayout.LayoutControlItem lci_Aplly;
        private DevExpress.XtraLayout.LayoutControlItem lci_Abort;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        internal DevExpress.XtraLayout.LayoutControlGroup lcg_ApplyDeny;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LineCode;
        private DevExpress.XtraLayout.LayoutControlItem lci_LineCode;
    }
}
