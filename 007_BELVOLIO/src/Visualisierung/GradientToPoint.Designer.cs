namespace BELVOLIO.Visualisierung
{
    partial class GradientToPoint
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewSelectedStations = new System.Windows.Forms.DataGridView();
            this.comboBoxDestinationHorizon = new System.Windows.Forms.ComboBox();
            this.labelDestinationHorizon = new System.Windows.Forms.Label();
            this.labelStationen = new System.Windows.Forms.Label();
            this.labelPointName = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelControlGradiente = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxGradienten = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectedStations)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewSelectedStations
            // 
            this.dataGridViewSelectedStations.AllowUserToAddRows = false;
            this.dataGridViewSelectedStations.AllowUserToDeleteRows = false;
            this.dataGridViewSelectedStations.AllowUserToResizeColumns = false;
            this.dataGridViewSelectedStations.AllowUserToResizeRows = false;
            this.dataGridViewSelectedStations.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSelectedStations.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewSelectedStations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSelectedStations.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSelectedStations.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSelectedStations.GridColor = System.Drawing.Color.White;
            this.dataGridViewSelectedStations.Location = new System.Drawing.Point(16, 95);
            this.dataGridViewSelectedStations.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridViewSelectedStations.Name = "dataGridViewSelectedStations";
            this.dataGridViewSelectedStations.ReadOnly = true;
            this.dataGridViewSelectedStations.RowHeadersVisible = false;
            this.dataGridViewSelectedStations.RowHeadersWidth = 51;
            this.dataGridViewSelectedStations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSelectedStations.Size = new System.Drawing.Size(416, 156);
            this.dataGridViewSelectedStations.TabIndex = 0;
            // 
            // comboBoxDestinationHorizon
            // 
            this.comboBoxDestinationHorizon.FormattingEnabled = true;
            this.comboBoxDestinationHorizon.Location = new System.Drawing.Point(16, 274);
            this.comboBoxDestinationHorizon.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxDestinationHorizon.Name = "comboBoxDestinationHorizon";
            this.comboBoxDestinationHorizon.Size = new System.Drawing.Size(415, 24);
            this.comboBoxDestinationHorizon.TabIndex = 1;
            // 
            // labelDestinationHorizon
            // 
            this.labelDestinationHorizon.AutoSize = true;
            this.labelDestinationHorizon.Location = new System.Drawing.Point(16, 255);
            this.labelDestinationHorizon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDestinationHorizon.Name = "labelDestinationHorizon";
            this.labelDestinationHorizon.Size = new System.Drawing.Size(78, 16);
            this.labelDestinationHorizon.TabIndex = 2;
            this.labelDestinationHorizon.Text = "Ziel Horizont";
            // 
            // labelStationen
            // 
            this.labelStationen.AutoSize = true;
            this.labelStationen.Location = new System.Drawing.Point(16, 75);
            this.labelStationen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStationen.Name = "labelStationen";
            this.labelStationen.Size = new System.Drawing.Size(63, 16);
            this.labelStationen.TabIndex = 3;
            this.labelStationen.Text = "Stationen";
            // 
            // labelPointName
            // 
            this.labelPointName.AutoSize = true;
            this.labelPointName.Location = new System.Drawing.Point(16, 304);
            this.labelPointName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPointName.Name = "labelPointName";
            this.labelPointName.Size = new System.Drawing.Size(77, 16);
            this.labelPointName.TabIndex = 4;
            this.labelPointName.Text = "Punkt Name";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(16, 324);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(415, 22);
            this.textBox1.TabIndex = 5;
            this.textBox1.Text = "G";
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(80, 364);
            this.buttonImport.Margin = new System.Windows.Forms.Padding(4);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(141, 28);
            this.buttonImport.TabIndex = 6;
            this.buttonImport.Text = "Übernehmen";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(229, 364);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(141, 28);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelControlGradiente
            // 
            this.labelControlGradiente.Location = new System.Drawing.Point(21, 17);
            this.labelControlGradiente.Margin = new System.Windows.Forms.Padding(4);
            this.labelControlGradiente.Name = "labelControlGradiente";
            this.labelControlGradiente.Size = new System.Drawing.Size(80, 25);
            this.labelControlGradiente.TabIndex = 8;
            this.labelControlGradiente.Text = "Gradiente";
            // 
            // comboBoxGradienten
            // 
            this.comboBoxGradienten.FormattingEnabled = true;
            this.comboBoxGradienten.Location = new System.Drawing.Point(16, 42);
            this.comboBoxGradienten.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxGradienten.Name = "comboBoxGradienten";
            this.comboBoxGradienten.Size = new System.Drawing.Size(415, 24);
            this.comboBoxGradienten.TabIndex = 9;
            this.comboBoxGradienten.SelectedIndexChanged += new System.EventHandler(this.comboBoxGradienten_SelectedIndexChanged);
            // 
            // GradientToPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 412);
            this.Controls.Add(this.comboBoxGradienten);
            this.Controls.Add(this.labelControlGradiente);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelPointName);
            this.Controls.Add(this.labelStationen);
            this.Controls.Add(this.labelDestinationHorizon);
            this.Controls.Add(this.comboBoxDestinationHorizon);
            this.Controls.Add(this.dataGridViewSelectedStations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "GradientToPoint";
            this.Text = "Gradient to Point";
            this.Load += new System.EventHandler(this.GradientToPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectedStations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataGridView dataGridViewSelectedStations;
        private System.Windows.Forms.ComboBox comboBoxDestinationHorizon;
        private System.Windows.Forms.Label labelDestinationHorizon;
        private System.Windows.Forms.Label labelStationen;
        private System.Windows.Forms.Label labelPointName;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlGradiente;
        private System.Windows.Forms.ComboBox comboBoxGradienten;
    }
}
