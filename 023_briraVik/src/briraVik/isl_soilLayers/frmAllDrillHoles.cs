/*
 * Shows the shared container's drill holes and regions in two list boxes and opens editor forms
 * for them. It also deletes either kind of item, picks the main region border, checks layer types,
 * exports CPI XML and prints a PDF. Each list's selection is kept in a field that the edit, delete
 * and change handlers read. After a change, the affected list is rebound to the container's
 * collection so that it shows the new contents.
 */
using solvino;
using solvino.solsaBex;
using fennoNor;
using veltaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using briraVik.garvotor_soilLayers;
using solsaBex;

namespace briraVik.isl_soilLayers
{
    public class frmAllDrillHoles : Form
    {
        /// <summary>
        /// Set by the drill hole list's selection handler and null until an item is selected;
        /// testActObject stops edit and delete while it is null.
        /// </summary>
        garvotor_drillHole actDrillHole;
        /// <summary>
        /// Set by the region list's selection handler; delete returns early while it is null.
        /// </summary>
        geolocigRegion actregion;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Button buttonNew;
        private Button buttonEdit;
        private Button buttonDelete;
        private Button buttonClose;
        private ListBox listBoxdrillHoles;
        private Label label1;
        private Button buttonPickBorder;
        private Label label2;
        private Button pickOtherBorders;
        private ListBox listBoxOtherBorders;
        private Label label3;
        private Button createLinsen;
        private Button buttonChangeBorder;
        private Button delOtherBorders;
        private Button buttonHomRegion;
        private Button buttonCPI;
        private Button buttonPrint;

        public frmAllDrillHoles()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Binds both lists before calling setDefaultRadius on the same container singleton.
        /// </summary>
        private void frmAllDrillHoles_Load(object sender, EventArgs e)
        {
            refreshDataSourceDrillHoles();
            refreshDataSourceRegions();

            drillHoleContainer._Instance.setDefaultRadius();
        }
        public void refreshDataSourceDrillHoles()
        {
            // Clearing DataSource first makes the list reread the collection, because assigning
            // the same collection object again would not refresh it.
            listBoxdrillHoles.DataSource = null;
            listBoxdrillHoles.DataSource = drillHoleContainer._Instance.DrillHoles;

        }
        public void refreshDataSourceRegions()
        {
            listBoxOtherBorders.DataSource = null;
            listBoxOtherBorders.DataSource = drillHoleContainer._Instance.regionList;

        }
        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Passing null opens the editor for a new drill hole, while the edit handler passes
            // the selected one.
            xFrmDrillHole f = new xFrmDrillHole(this, null);
            f.Show();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (testActObject() == false) return;
            xFrmDrillHole f = new xFrmDrillHole(this, actDrillHole);
            f.Show();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (testActObject() == false) return;
            if (garvotorMessageBox.ShowMessage("Wollen Sie Objekt " + actDrillHole.ToString() + " wirklich löschen?", (IWin32Window)null) == System.Windows.Forms.DialogResult.No)
                return;
            // The drawn buffer is removed and the project's buffered nodes are refreshed before
            // the drill hole leaves the container, and then the list is rebound.
            actDrillHole.GetDrawDataBuffer().Remove();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            drillHoleContainer._Instance.delDrillHole(actDrillHole);
            //refresh
            refreshDataSourceDrillHoles();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void listBoxdrillHoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the list is empty or has just been rebound, so nothing is
            // drawn in that case.
            actDrillHole = (garvotor_drillHole)listBoxdrillHoles.SelectedItem;
            if (actDrillHole != null)
            {
                actDrillHole.drawMeTemp();
            }
        }

        private bool testActObject()
        {
            if (actDrillHole == null)
            {
                System.Windows.Forms.DialogResult err = garvotorMessageBox.ShowMessage("Bitte zuerst eine Sondierung auswählen!", "Fehler", (IWin32Window)null);
                return false;
            }
            return true;
        }

        private void buttonPickBorder_Click(object sender, EventArgs e)
        {
            // reDrawAll runs after the pick so that the view shows the border.
            bool wasOk = drillHoleContainer._Instance.mainRegion.picBorder();
            garvotor_Fachkonzept.reDrawAll();
        }

        private void pickOtherBorders_Click(object sender, EventArgs e)
        {            
            // The new region is only passed to the editor here; this handler does not add it to
            // the container.
            geolocigRegion newRegion = new geolocigRegion();
            frmEditOtherBorders f = new frmEditOtherBorders(this, newRegion);
            f.Show();
        }

        private void buttonChangeBorder_Click(object sender, EventArgs e)
        {            
            frmEditOtherBorders f = new frmEditOtherBorders(this,actregion);
            f.Show();
        }

        private void listBoxOtherBorders_SelectedIndexChanged(object sender, EventArgs e)
        {
            actregion = (geolocigRegion)listBoxOtherBorders.SelectedItem;
        }

        private void delOtherBorders_Click(object sender, EventArgs e)
        {
            // Unlike drill hole deletion, no message is shown when nothing is selected.
            if (actregion == null) return;
            if (garvotorMessageBox.ShowMessage("Wollen Sie Objekt " + actregion.ToString() + " wirklich löschen?", (IWin32Window)null) == System.Windows.Forms.DialogResult.No)
                return;
            drillHoleContainer._Instance.delRegion(actregion);
            refreshDataSourceRegions();
            garvotor_Fachkonzept.reDrawModule();
        }

        private void buttonHomRegion_Click(object sender, EventArgs e)
        {
            frmHomogenRegions f = new frmHomogenRegions();
            f.ShowDialog();
        }

        private void createLinsen_Click(object sender, EventArgs e)
        {
            // Each message goes on its own line, so two problems "A" and "B" give "A", newline,
            // "B", newline. No dialog appears when the list is empty.
            List<string> problems = garvotor_Fachkonzept.testLayerTypes();
            if(problems.Count>0)
            {
                string Output="";
                foreach (string s in problems)
                {
                    Output = Output + s + Environment.NewLine;
                }
                System.Windows.Forms.DialogResult err = garvotorMessageBox.ShowMessage(Output, "Hinweise", (IWin32Window)null);
            }
           

        }

        private void buttonCPI_Click(object sender, EventArgs e)
        {
            // The export tool and its options are both built from the same OZMask.
            prirozo.CpixmlExportTool help = new prirozo.CpixmlExportTool(sytaTec.Leistungsverzeichnis.Instance.OZMask);
            SimpleCPIXMLExportOptions opp = new SimpleCPIXMLExportOptions(sytaTec.Leistungsverzeichnis.Instance.OZMask);
            garvotor_Fachkonzept.cpiExport(help, "Geotechnischer-Bericht", opp);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Today's short date string goes to the print source, and "Sondierungen" is passed as
            // the PDF title.
            System.String outputFile = RalleVia.pdfTools.createPDF(new printDrillHoles(DateTime.Now.ToShortDateString()), "Sondierungen", false, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel has ten rows, and only rows 3 and 8 (the two lists) are sized by percent, 70
        /// and 30. The other rows are fixed at 29 pixels. The form stays TopMost.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.buttonNew = new Button();
            this.buttonEdit = new Button();
            this.buttonDelete = new Button();
            this.buttonClose = new Button();
            this.listBoxdrillHoles = new ListBox();
            this.label1 = new Label();
            this.buttonPickBorder = new Button();
            this.label2 = new Label();
            this.pickOtherBorders = new Button();
            this.listBoxOtherBorders = new ListBox();
            this.label3 = new Label();
            this.createLinsen = new Button();
            this.buttonChangeBorder = new Button();
            this.delOtherBorders = new Button();
            this.buttonHomRegion = new Button();
            this.buttonCPI = new Button();
            this.buttonPrint = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 54.2029F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45.7971F));
            this.tableLayoutPanel1.Controls.Add(this.buttonNew, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonClose, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.listBoxdrillHoles, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonPickBorder, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.pickOtherBorders, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.listBoxOtherBorders, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.createLinsen, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.buttonChangeBorder, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.delOtherBorders, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.buttonHomRegion, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonCPI, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonPrint, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.Size = new Size(345, 551);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonNew
            // 
            this.buttonNew.Dock = DockStyle.Fill;
            this.buttonNew.Location = new Point(3, 3);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new Size(181, 23);
            this.buttonNew.TabIndex = 0;
            this.buttonNew.Text = "";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Dock = DockStyle.Fill;
            this.buttonEdit.Location = new Point(190, 32);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(152, 23);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Dock = DockStyle.Fill;
            this.buttonDelete.Location = new Point(3, 32);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(181, 23);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonClose
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.buttonClose, 2);
            this.buttonClose.Dock = DockStyle.Fill;
            this.buttonClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new Point(3, 524);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(339, 24);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // listBoxdrillHoles
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.listBoxdrillHoles, 2);
            this.listBoxdrillHoles.Dock = DockStyle.Fill;
            this.listBoxdrillHoles.FormattingEnabled = true;
            this.listBoxdrillHoles.Location = new Point(3, 90);
            this.listBoxdrillHoles.Name = "listBoxdrillHoles";
            this.listBoxdrillHoles.Size = new Size(339, 217);
            this.listBoxdrillHoles.TabIndex = 4;
            this.listBoxdrillHoles.SelectedIndexChanged += new EventHandler(this.listBoxdrillHoles_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 318);
            this.label1.Name = "label1";
            this.label1.Size = new Size(174, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "";
            // 
            // buttonPickBorder
            // 
            this.buttonPickBorder.Dock = DockStyle.Fill;
            this.buttonPickBorder.Location = new Point(190, 313);
            this.buttonPickBorder.Name = "buttonPickBorder";
            this.buttonPickBorder.Size = new Size(152, 23);
            this.buttonPickBorder.TabIndex = 6;
            this.buttonPickBorder.Text = "";
            this.buttonPickBorder.UseVisualStyleBackColor = true;
            this.buttonPickBorder.Click += new EventHandler(this.buttonPickBorder_Click);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 376);
            this.label2.Name = "label2";
            this.label2.Size = new Size(115, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "";
            // 
            // pickOtherBorders
            // 
            this.pickOtherBorders.Dock = DockStyle.Fill;
            this.pickOtherBorders.Location = new Point(190, 371);
            this.pickOtherBorders.Name = "pickOtherBorders";
            this.pickOtherBorders.Size = new Size(152, 23);
            this.pickOtherBorders.TabIndex = 8;
            this.pickOtherBorders.Text = "";
            this.pickOtherBorders.UseVisualStyleBackColor = true;
            this.pickOtherBorders.Click += new EventHandler(this.pickOtherBorders_Click);
            // 
            // listBoxOtherBorders
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.listBoxOtherBorders, 2);
            this.listBoxOtherBorders.Dock = DockStyle.Fill;
            this.listBoxOtherBorders.FormattingEnabled = true;
            this.listBoxOtherBorders.Location = new Point(3, 429);
            this.listBoxOtherBorders.Name = "listBoxOtherBorders";
            this.listBoxOtherBorders.Size = new Size(339, 89);
            this.listBoxOtherBorders.TabIndex = 9;
            this.listBoxOtherBorders.SelectedIndexChanged += new EventHandler(this.listBoxOtherBorders_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 347);
            this.label3.Name = "label3";
            this.label3.Size = new Size(38, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "";
            // 
            // createLinsen
            // 
            this.createLinsen.Dock = DockStyle.Fill;
            this.createLinsen.Location = new Point(190, 342);
            this.createLinsen.Name = "createLinsen";
            this.createLinsen.Size = new Size(152, 23);
            this.createLinsen.TabIndex = 11;
            this.createLinsen.Text = "";
            this.createLinsen.UseVisualStyleBackColor = true;
            this.createLinsen.Click += new EventHandler(this.createLinsen_Click);
            // 
            // buttonChangeBorder
            // 
            this.buttonChangeBorder.Dock = DockStyle.Fill;
            this.buttonChangeBorder.Location = new Point(190, 400);
            this.buttonChangeBorder.Name = "buttonChangeBorder";
            this.buttonChangeBorder.Size = new Size(152, 23);
            this.buttonChangeBorder.TabIndex = 12;
            this.buttonChangeBorder.Text = "";
            this.buttonChangeBorder.UseVisualStyleBackColor = true;
            this.buttonChangeBorder.Click += new EventHandler(this.buttonChangeBorder_Click);
            // 
            // delOtherBorders
            // 
            this.delOtherBorders.Dock = DockStyle.Fill;
            this.delOtherBorders.Location = new Point(3, 400);
            this.delOtherBorders.Name = "delOtherBorders";
            this.delOtherBorders.Size = new Size(181, 23);
            this.delOtherBorders.TabIndex = 13;
            this.delOtherBorders.Text = "";
            this.delOtherBorders.UseVisualStyleBackColor = true;
            this.delOtherBorders.Click += new EventHandler(this.delOtherBorders_Click);
            // 
            // buttonHomRegion
            // 
            this.buttonHomRegion.Dock = DockStyle.Fill;
            this.buttonHomRegion.Location = new Point(190, 3);
            this.buttonHomRegion.Name = "buttonHomRegion";
            this.buttonHomRegion.Size = new Size(152, 23);
            this.buttonHomRegion.TabIndex = 14;
            this.buttonHomRegion.Text = "";
            this.buttonHomRegion.UseVisualStyleBackColor = true;
            this.buttonHomRegion.Click += new EventHandler(this.buttonHomRegion_Click);
            // 
            // buttonCPI
            // 
            this.buttonCPI.Dock = DockStyle.Fill;
            this.buttonCPI.Location = new Point(3, 61);
            this.buttonCPI.Name = "buttonCPI";
            this.buttonCPI.Size = new Size(181, 23);
            this.buttonCPI.TabIndex = 15;
            this.buttonCPI.Text = "";
            this.buttonCPI.UseVisualStyleBackColor = true;
            this.buttonCPI.Click += new EventHandler(this.buttonCPI_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Dock = DockStyle.Fill;
            this.buttonPrint.Location = new Point(190, 61);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new Size(152, 23);
            this.buttonPrint.TabIndex = 16;
            this.buttonPrint.Text = "";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
            // 
            // frmAllDrillHoles
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 551);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmAllDrillHoles";
            this.Text = "";
            this.TopMost = true;
            this.Load += new EventHandler(this.frmAllDrillHoles_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
