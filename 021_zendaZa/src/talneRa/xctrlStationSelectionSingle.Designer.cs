namespace talneRa
{
    partial class xctrlStationSelectionSingle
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
            this.simpleButtonAddStation = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectStation = new DevExpress.XtraEditors.SimpleButton();
            this.textEditStation = new DevExpress.XtraEditors.TextEdit();
            this.lci_textEditStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonSelectStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonAddStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonAddStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonAddStation);
            this.layoutControl1.Controls.Add(this.simpleButtonSelectStation);
            this.layoutControl1.Controls.Add(this.textEditStation);
            this.layoutControl1.Size = new System.Drawing.Size(366, 82);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_textEditStation,
            this.lci_simpleButtonSelectStation,
            this.lci_simpleButtonAddStation,
            this.emptySpaceItem1});
            this.Root.Size = new System.Drawing.Size(366, 82);
            // 
            // simpleButtonAddStation
            // 
            this.simpleButtonAddStation.Location = new System.Drawing.Point(12, 48);
            this.simpleButtonAddStation.Name = "simpleButtonAddStation";
            this.simpleButtonAddStation.Size = new System.Drawing.Size(342, 22);
            this.simpleButtonAddStation.StyleController = this.layoutControl1;
            this.simpleButtonAddStation.TabIndex = 6;
            this.simpleButtonAddStation.Text = "Station einfügen";
            this.simpleButtonAddStation.Click += new System.EventHandler(this.simpleButtonAddStation_Click);
            // 
            // simpleButtonSelectStation
            // 
            this.simpleButtonSelectStation.Location = new System.Drawing.Point(332, 12);
            this.simpleButtonSelectStation.Name = "simpleButtonSelectStation";
            this.simpleButtonSelectStation.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonSelectStation.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Station auswählen";
            toolTipItem1.Text = "Button ausführen und in den Achsen auf einen Punkt klicken, um die Station wird au" +
    "ch die Station übernommen.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButtonSelectStation.SuperTip = superToolTip1;
            this.simpleButtonSelectStation.TabIndex = 5;
            this.simpleButtonSelectStation.Click += new System.EventHandler(this.simpleButtonSelectStation_Click);
            // 
            // textEditStation
            // 
            this.textEditStation.Location = new System.Drawing.Point(62, 12);
            this.textEditStation.Name = "textEditStation";
            this.textEditStation.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditStation.Properties.MaskSettings.Set("mask", "0.00");
            this.textEditStation.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textEditStation.Size = new System.Drawing.Size(266, 20);
            this.textEditStation.StyleController = this.layoutControl1;
            toolTipTitleItem2.Text = "Station definieren";
            toolTipItem2.Text = "Station manuell eintragen. Übernahme mit Klick auf Enter.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.textEditStation.SuperTip = superToolTip2;
            this.textEditStation.TabIndex = 4;
            this.textEditStation.EditValueChanged += new System.EventHandler(this.editor_EditValueChanged);
            this.textEditStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditStation_KeyDown);
            // 
            // lci_textEditStation
            // 
            this.lci_textEditStation.Control = this.textEditStation;
            this.lci_textEditStation.Location = new System.Drawing.Point(0, 0);
            this.lci_textEditStation.Name = "lci_textEditStation";
            this.lci_textEditStation.Size = new System.Drawing.Size(320, 24);
            this.lci_textEditStation.Text = "Station:";
            this.lci_textEditStation.TextSize = new System.Drawing.Size(38, 13);
            // 
            // lci_simpleButtonSelectStation
            // 
            this.lci_simpleButtonSelectStation.Control = this.simpleButtonSelectStation;
            this.lci_simpleButtonSelectStation.Location = new System.Drawing.Point(320, 0);
            this.lci_simpleButtonSelectStation.Name = "lci_simpleButtonSelectStation";
            this.lci_simpleButtonSelectStation.Size = new System.Drawing.Size(26, 24);
            this.lci_simpleButtonSelectStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSelectStation.TextVisible = false;
            // 
            // lci_simpleButtonAddStation
            // 
            this.lci_simpleButtonAddStation.Control = this.simpleButtonAddStation;
            this.lci_simpleButtonAddStation.Location = new System.Drawing.Point(0, 36);
            this.lci_simpleButtonAddStation.Name = "lci_simpleButtonAddStation";
            this.lci_simpleButtonAddStation.Size = new System.Drawing.Size(346, 26);
            this.lci_simpleButtonAddStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonAddStation.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(346, 12);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlStationSelectionSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "xctrlStationSelectionSingle";
            this.Size = new System.Drawing.Size(366, 82);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonAddStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEditStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_textEditStation;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddStation;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSelectStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonAddStation;
    }
}
