namespace BELVOLIO.Visualisierung
{
    partial class ExportSelection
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
            this.buttonStartExport = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBoxControlPositions = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPositions)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonStartExport
            // 
            this.buttonStartExport.Location = new System.Drawing.Point(144, 239);
            this.buttonStartExport.Name = "buttonStartExport";
            this.buttonStartExport.Size = new System.Drawing.Size(117, 23);
            this.buttonStartExport.TabIndex = 3;
            this.buttonStartExport.Text = "Export starten";
            this.buttonStartExport.UseVisualStyleBackColor = true;
            this.buttonStartExport.Click += new System.EventHandler(this.buttonStartExport_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(285, 239);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(117, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Positionen:";
            // 
            // checkedListBoxControlPositions
            // 
            this.checkedListBoxControlPositions.Location = new System.Drawing.Point(16, 43);
            this.checkedListBoxControlPositions.Name = "checkedListBoxControlPositions";
            this.checkedListBoxControlPositions.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxControlPositions.Size = new System.Drawing.Size(522, 178);
            this.checkedListBoxControlPositions.TabIndex = 6;
            this.checkedListBoxControlPositions.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlPositions_SelectedIndexChanged);
            // 
            // ExportSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 280);
            this.Controls.Add(this.checkedListBoxControlPositions);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonStartExport);
            this.Name = "ExportSelection";
            this.Text = "Export";
            this.Load += new System.EventHandler(this.ExportSelection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPositions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonStartExport;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlPositions;
    }
}
