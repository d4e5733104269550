namespace BELVOLIO.Visualisierung
{
    partial class PointRenameSelectDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.radioButtonEmptyAutomaticRename = new System.Windows.Forms.RadioButton();
            this.radioButtonAllRename = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbbruch = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonActualHorizon = new System.Windows.Forms.RadioButton();
            this.radioButtonStationHorizons = new System.Windows.Forms.RadioButton();
            this.radioButtonAllHorizons = new System.Windows.Forms.RadioButton();
            this.radioButtonActualHorizonRange = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonEmptyAutomaticRename
            // 
            this.radioButtonEmptyAutomaticRename.AutoSize = true;
            this.radioButtonEmptyAutomaticRename.Checked = true;
            this.radioButtonEmptyAutomaticRename.Location = new System.Drawing.Point(21, 12);
            this.radioButtonEmptyAutomaticRename.Name = "";
            this.radioButtonEmptyAutomaticRename.Size = new System.Drawing.Size(357, 17);
            this.radioButtonEmptyAutomaticRename.TabIndex = 0;
            this.radioButtonEmptyAutomaticRename.TabStop = true;
            this.radioButtonEmptyAutomaticRename.Text = "";
            this.radioButtonEmptyAutomaticRename.UseVisualStyleBackColor = true;
            // 
            // radioButtonAllRename
            // 
            this.radioButtonAllRename.AutoSize = true;
            this.radioButtonAllRename.Location = new System.Drawing.Point(21, 35);
            this.radioButtonAllRename.Name = "";
            this.radioButtonAllRename.Size = new System.Drawing.Size(204, 17);
            this.radioButtonAllRename.TabIndex = 1;
            this.radioButtonAllRename.Text = "";
            this.radioButtonAllRename.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(108, 228);
            this.buttonOK.Name = "";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAbbruch
            // 
            this.buttonAbbruch.Location = new System.Drawing.Point(221, 228);
            this.buttonAbbruch.Name = "";
            this.buttonAbbruch.Size = new System.Drawing.Size(75, 23);
            this.buttonAbbruch.TabIndex = 3;
            this.buttonAbbruch.Text = "";
            this.buttonAbbruch.UseVisualStyleBackColor = true;
            this.buttonAbbruch.Click += new System.EventHandler(this.buttonAbbruch_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonActualHorizonRange);
            this.groupBox1.Controls.Add(this.radioButtonActualHorizon);
            this.groupBox1.Controls.Add(this.radioButtonStationHorizons);
            this.groupBox1.Controls.Add(this.radioButtonAllHorizons);
            this.groupBox1.Location = new System.Drawing.Point(21, 79);
            this.groupBox1.Name = "";
            this.groupBox1.Size = new System.Drawing.Size(357, 132);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // 
            // radioButtonActualHorizon
            // 
            this.radioButtonActualHorizon.AutoSize = true;
            this.radioButtonActualHorizon.Location = new System.Drawing.Point(24, 74);
            this.radioButtonActualHorizon.Name = "";
            this.radioButtonActualHorizon.Size = new System.Drawing.Size(136, 17);
            this.radioButtonActualHorizon.TabIndex = 2;
            this.radioButtonActualHorizon.Text = "";
            this.radioButtonActualHorizon.UseVisualStyleBackColor = true;
            // 
            // radioButtonStationHorizons
            // 
            this.radioButtonStationHorizons.AutoSize = true;
            this.radioButtonStationHorizons.Location = new System.Drawing.Point(24, 50);
            this.radioButtonStationHorizons.Name = "";
            this.radioButtonStationHorizons.Size = new System.Drawing.Size(235, 17);
            this.radioButtonStationHorizons.TabIndex = 1;
            this.radioButtonStationHorizons.Text = "";
            this.radioButtonStationHorizons.UseVisualStyleBackColor = true;
            // 
            // radioButtonAllHorizons
            // 
            this.radioButtonAllHorizons.AutoSize = true;
            this.radioButtonAllHorizons.Checked = true;
            this.radioButtonAllHorizons.Location = new System.Drawing.Point(24, 26);
            this.radioButtonAllHorizons.Name = "";
            this.radioButtonAllHorizons.Size = new System.Drawing.Size(124, 17);
            this.radioButtonAllHorizons.TabIndex = 0;
            this.radioButtonAllHorizons.TabStop = true;
            this.radioButtonAllHorizons.Text = "";
            this.radioButtonAllHorizons.UseVisualStyleBackColor = true;
            // 
            // radioButtonActualHorizonRange
            // 
            this.radioButtonActualHorizonRange.AutoSize = true;
            this.radioButtonActualHorizonRange.Location = new System.Drawing.Point(24, 97);
            this.radioButtonActualHorizonRange.Name = "";
            this.radioButtonActualHorizonRange.Size = new System.Drawing.Size(251, 17);
            this.radioButtonActualHorizonRange.TabIndex = 3;
            this.radioButtonActualHorizonRange.TabStop = true;
            this.radioButtonActualHorizonRange.Text = "";
            this.radioButtonActualHorizonRange.UseVisualStyleBackColor = true;
            // 
            // PointRenameSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 269);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonAbbruch);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.radioButtonAllRename);
            this.Controls.Add(this.radioButtonEmptyAutomaticRename);
            this.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "";
            this.Text = "";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonEmptyAutomaticRename;
        private System.Windows.Forms.RadioButton radioButtonAllRename;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAbbruch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonActualHorizon;
        private System.Windows.Forms.RadioButton radioButtonStationHorizons;
        private System.Windows.Forms.RadioButton radioButtonAllHorizons;
        private System.Windows.Forms.RadioButton radioButtonActualHorizonRange;
    }
}
