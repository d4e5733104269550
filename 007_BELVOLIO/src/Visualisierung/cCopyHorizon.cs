/*
 * Dialog that copies one horizon, given by its name and point list, onto stations the user picks
 * in a grid. The constructor stores the name, points and station table. Load binds the table and
 * shows only the name column. OK creates a new horizon through easyQP.Get().TabV for each selected
 * station and then fills it with the same points. Callers read IsCancelled after the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using SurfaceTool;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    public class CCopyHorizon : Form
    {
        private DataTable currentStationTable;
        private List<namedGeopoint> horizonPoints;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBoxCCopyStationHorizonte;
        private DataGridView dataGridViewSelectedStations;
        private Button buttonCCopyHorizontBeenden;
        private Button buttonCCopyHorizontOK;
        private TextBox textBoxCCopyHorizontname;
        private Label labelCCopyStationActStation;
        /// <summary>
        /// Starts true so that any close other than OK, including the Beenden button or the
        /// window's close box, reports a cancel.
        /// </summary>
        private bool isCancelled = true;

        
        public CCopyHorizon(string horizonName, List<namedGeopoint> horizonPoints, DataTable stationsTable)
        {
            InitializeComponent();
            textBoxCCopyHorizontname.Text = horizonName;
            this.horizonPoints = horizonPoints;
            this.currentStationTable = stationsTable;

        }

        public bool IsCancelled
        {
            get { return isCancelled; }
            set { isCancelled = value; }
        }

        private void CCopyHorizon_Load(object sender, EventArgs e)
        {
            dataGridViewSelectedStations.DataSource = currentStationTable;
            dataGridViewSelectedStations.Columns[Defs.C_NAME].DefaultCellStyle.Format = "F02";
            for (int i = 0; i < dataGridViewSelectedStations.Columns.Count; i++)
            {
                dataGridViewSelectedStations.Columns[i].Visible = false;
            }
            dataGridViewSelectedStations.Columns[Defs.C_NAME].Visible = true;

            // Expects the table to have at least one row; the first row starts selected, so OK has
            // a target without further clicks.
            dataGridViewSelectedStations.Rows[0].Cells[0].Selected = true;
            dataGridViewSelectedStations.CurrentCell = dataGridViewSelectedStations[0, 0];
        }

        private void buttonCCopyHorizontBeenden_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonCCopyHorizontOK_Click(object sender, EventArgs e)
        {
            isCancelled = false;

            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < dataGridViewSelectedStations.SelectedCells.Count; i++)
            {
                // Only cells in the name column count, and it is the only visible column, so each
                // selected row yields one copy; selecting three stations creates three horizons.
                if (dataGridViewSelectedStations.SelectedCells[i].OwningColumn.Name == Defs.C_NAME)
                {
                    // The station key comes from the hidden full-name column of the selected
                    // cell's row; the returned id ties the points inserted next to this new
                    // horizon.
                    String newHorizonId = easyQP.Get().TabV.insertHorizonToDataSet(textBoxCCopyHorizontname.Text,
                        this.dataGridViewSelectedStations[Defs.QP_FULLNAME_STATION, dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString());
                    easyQP.Get().TabV.insertPointsToNewHorizonDataset(newHorizonId, horizonPoints);
                }
            }

            this.Cursor = Cursors.Default;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The name box is disabled here, so every copy keeps the name passed to the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBoxCCopyStationHorizonte = new GroupBox();
            this.dataGridViewSelectedStations = new DataGridView();
            this.buttonCCopyHorizontBeenden = new Button();
            this.buttonCCopyHorizontOK = new Button();
            this.textBoxCCopyHorizontname = new TextBox();
            this.labelCCopyStationActStation = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxCCopyStationHorizonte.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewSelectedStations)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCCopyStationHorizonte, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonCCopyHorizontBeenden, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.buttonCCopyHorizontOK, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCCopyHorizontname, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCCopyStationActStation, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(398, 281);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // groupBoxCCopyStationHorizonte
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCCopyStationHorizonte, 5);
            this.groupBoxCCopyStationHorizonte.Controls.Add(this.dataGridViewSelectedStations);
            this.groupBoxCCopyStationHorizonte.Dock = DockStyle.Fill;
            this.groupBoxCCopyStationHorizonte.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCCopyStationHorizonte.Location = new Point(11, 38);
            this.groupBoxCCopyStationHorizonte.Name = "groupBoxCCopyStationHorizonte";
            this.tableLayoutPanel1.SetRowSpan(this.groupBoxCCopyStationHorizonte, 3);
            this.groupBoxCCopyStationHorizonte.Size = new Size(374, 197);
            this.groupBoxCCopyStationHorizonte.TabIndex = 4;
            this.groupBoxCCopyStationHorizonte.TabStop = false;
            this.groupBoxCCopyStationHorizonte.Text = "Stationen";
            // 
            // dataGridViewSelectedStations
            // 
            this.dataGridViewSelectedStations.AllowUserToAddRows = false;
            this.dataGridViewSelectedStations.AllowUserToDeleteRows = false;
            this.dataGridViewSelectedStations.AllowUserToResizeColumns = false;
            this.dataGridViewSelectedStations.AllowUserToResizeRows = false;
            this.dataGridViewSelectedStations.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSelectedStations.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSelectedStations.Dock = DockStyle.Fill;
            this.dataGridViewSelectedStations.Location = new Point(3, 18);
            this.dataGridViewSelectedStations.Name = "dataGridViewSelectedStations";
            this.dataGridViewSelectedStations.Size = new Size(368, 176);
            this.dataGridViewSelectedStations.TabIndex = 0;
            // 
            // buttonCCopyHorizontBeenden
            // 
            this.buttonCCopyHorizontBeenden.Dock = DockStyle.Fill;
            this.buttonCCopyHorizontBeenden.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonCCopyHorizontBeenden.Location = new Point(205, 246);
            this.buttonCCopyHorizontBeenden.Margin = new Padding(0);
            this.buttonCCopyHorizontBeenden.Name = "buttonCCopyHorizontBeenden";
            this.buttonCCopyHorizontBeenden.Size = new Size(70, 27);
            this.buttonCCopyHorizontBeenden.TabIndex = 16;
            this.buttonCCopyHorizontBeenden.Text = "Beenden";
            this.buttonCCopyHorizontBeenden.UseVisualStyleBackColor = true;
            this.buttonCCopyHorizontBeenden.Click += new EventHandler(this.buttonCCopyHorizontBeenden_Click);
            // 
            // buttonCCopyHorizontOK
            // 
            this.buttonCCopyHorizontOK.Dock = DockStyle.Fill;
            this.buttonCCopyHorizontOK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonCCopyHorizontOK.Location = new Point(121, 246);
            this.buttonCCopyHorizontOK.Margin = new Padding(0);
            this.buttonCCopyHorizontOK.Name = "buttonCCopyHorizontOK";
            this.buttonCCopyHorizontOK.Size = new Size(70, 27);
            this.buttonCCopyHorizontOK.TabIndex = 15;
            this.buttonCCopyHorizontOK.Text = "OK";
            this.buttonCCopyHorizontOK.UseVisualStyleBackColor = true;
            this.buttonCCopyHorizontOK.Click += new EventHandler(this.buttonCCopyHorizontOK_Click);
            // 
            // textBoxCCopyHorizontname
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCCopyHorizontname, 3);
            this.textBoxCCopyHorizontname.Dock = DockStyle.Fill;
            this.textBoxCCopyHorizontname.Enabled = false;
            this.textBoxCCopyHorizontname.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCCopyHorizontname.Location = new Point(194, 11);
            this.textBoxCCopyHorizontname.Name = "textBoxCCopyHorizontname";
            this.textBoxCCopyHorizontname.Size = new Size(191, 22);
            this.textBoxCCopyHorizontname.TabIndex = 1;
            // 
            // labelCCopyStationActStation
            // 
            this.labelCCopyStationActStation.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelCCopyStationActStation, 2);
            this.labelCCopyStationActStation.Dock = DockStyle.Fill;
            this.labelCCopyStationActStation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCCopyStationActStation.Location = new Point(8, 8);
            this.labelCCopyStationActStation.Margin = new Padding(0);
            this.labelCCopyStationActStation.Name = "labelCCopyStationActStation";
            this.labelCCopyStationActStation.Size = new Size(183, 27);
            this.labelCCopyStationActStation.TabIndex = 0;
            this.labelCCopyStationActStation.Text = "Horizontname:";
            this.labelCCopyStationActStation.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CCopyHorizon
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(398, 281);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CCopyHorizon";
            this.Text = "Horizont kopieren";
            this.Load += new EventHandler(this.CCopyHorizon_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxCCopyStationHorizonte.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewSelectedStations)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
