/*
 * Lets the user select the points of the currently selected horizon by picking two corners of a
 * rectangle, lists them in a grid, and then either deletes them or shifts them by typed X and Y
 * offsets. The constructor stores the instance in a static field, and runFunctionPointSelection
 * fills that instance's point list through easyQP's interactive context and binds it with
 * setDataSource. While the second corner is pending, DraggingFunction reads the first corner that
 * runFunctionPointSelection stored on easyQP. The OK handler looks up each grid row again by
 * ORIG_FID, writes the changes through TabV and redraws the horizon.
 */
using lorlaZa;
using SurfaceTool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using GeometrieManager;

namespace BELVOLIO.Visualisierung
{
    public class ShiftPointSelection : Form
    {
        /// <summary>
        /// Holds the most recently constructed form; runFunctionPointSelection reaches the form
        /// only through Get, so calling it before any instance exists fails on a null reference.
        /// </summary>
        private static ShiftPointSelection MyShiftPoint;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBoxCCopyStationHorizonte;
        private System.Windows.Forms.DataGridView dataGridViewSelectedPoints;
        private System.Windows.Forms.Button buttonCCopyHorizontBeenden;
        private System.Windows.Forms.Button buttonCCopyHorizontOK;
        private System.Windows.Forms.TextBox textBoxCCopyHorizontname;
        private System.Windows.Forms.Label labelCCopyStationActStation;
        private System.Windows.Forms.Button buttonStartShiftSelection;
        private System.Windows.Forms.Label labelShiftValue;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxHorDist;
        private System.Windows.Forms.Label labelM;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxVerticalDist;
        private System.Windows.Forms.CheckBox checkBoxDeletePoints;

        /// <summary>
        /// Registers itself before InitializeComponent and starts both offsets at "0", so the OK
        /// handler's non-empty checks pass unless the user clears a box.
        /// </summary>
        public ShiftPointSelection()
        {
            MyShiftPoint = this;
            InitializeComponent();
            horizonName = easyQP.Get().ActSelectedHorizonName;
            textBoxCCopyHorizontname.Text = horizonName;

            this.maskedTextBoxHorDist.ValidatingType = typeof(double);
            this.maskedTextBoxVerticalDist.ValidatingType = typeof(double);

            this.maskedTextBoxHorDist.Text = "0";
            this.maskedTextBoxVerticalDist.Text = "0";
        }

        private string horizonName = "";
        /// <summary>
        /// Cleared at the start of every selection and bound directly as the grid's data source, so
        /// the grid columns come from namedGeopoint's public members.
        /// </summary>
        private List<namedGeopoint> pointNames=new List<namedGeopoint>();
        public List<namedGeopoint> PointNames
        {
            get { return pointNames; }
            set { pointNames = value; }
        }

        public static ShiftPointSelection Get()
        {
            return MyShiftPoint;
        }
        
        private void buttonStartShiftSelection_Click(object sender, EventArgs e)
        {
            runFunctionPointSelection();
        }

        /// <summary>
        /// Setting DataSource to null first makes the grid rebind even when pointNames is the same
        /// list object; X and Y are hidden but are still read from the grid by the OK handler.
        /// </summary>
        public void setDataSource()
        {            
            dataGridViewSelectedPoints.DataSource = null;
            dataGridViewSelectedPoints.DataSource = pointNames;

            dataGridViewSelectedPoints.Columns["HORIZON_NAME"].Visible=false;
            dataGridViewSelectedPoints.Columns["X"].Visible = false;
            dataGridViewSelectedPoints.Columns["Y"].Visible = false;
        }

        /// <summary>
        /// Draws the four sides of the axis-aligned rectangle from the stored first corner to the
        /// cursor; first corner (10,20) and cursor (15,25) give edges to (15,20), (15,25), (10,25)
        /// and back to (10,20). Exceptions are swallowed so a failed draw does not end the pick.
        /// </summary>
        public static void DraggingFunction(lorlaZa.graphicInteractiveContext.DraggingData dragging)
        {
            try
            {
                dragging.DGL.AddColorDef(System.Drawing.Color.LightGray, System.Drawing.Color.LightGray);

                System.Drawing.PointF P1 = easyQP.Get().selectionFirstReferencePoint;

                dragging.DGL.AddLine2D(P1.X, P1.Y, dragging.World.X, P1.Y);
                lorlaZa.displayObjectLine3D line1 = dragging.DGL.AddLine2D(dragging.World.X, P1.Y, dragging.World.X, dragging.World.Y);
                dragging.DGL.AddLine2D(dragging.World.X, dragging.World.Y, P1.X, dragging.World.Y);
                lorlaZa.displayObjectLine3D line2 = dragging.DGL.AddLine2D(P1.X, dragging.World.Y, P1.X, P1.Y);
            }
            catch { };
        }

        /// <summary>
        /// Startet die Punktverschiebung
        /// </summary>
        public static void runFunctionPointSelection()
        {
            namedGeopoint actualPoint;
            ShiftPointSelection pS = ShiftPointSelection.Get();
            pS.pointNames.Clear();

            // The context serves both picks and is closed once the selection has been listed.
            graphicInteractiveContext ic = easyQP.CreateIC();
            double x = 0, y = 0;
            //warten auf 1. Eingabe
            while (true)
            {
                // Both branches return, so the loop body runs once; a failed first pick ends the
                // method with the list left empty.
                y = 0;
                if (ic.PickPoint(out x, out y, false))
                {
                    easyQP.Get().hasCaughtFirstPointSelectionPoint = true;
                    easyQP.Get().hasCaughtSecondPointSelectionPoint = false;

                    easyQP.Get().selectionFirstReferencePoint = new PointF((float)x, (float)y);

                    ic.SetDraggingFunction(ShiftPointSelection.DraggingFunction);
                    // Tries the second pick up to 100 times; if every try fails, the values
                    // written by the last failed call become the second corner.
                    for (int i = 0; i < 100; i++)
                    {
                        if (ic.PickPoint(out x, out y, false))
                        {
                            break;
                        }
                    }

                    PointF savedPoint = easyQP.Get().selectionFirstReferencePoint;

                    // The corners follow the same order as the drag preview, so the tested region
                    // matches what was drawn.
                    GeoObjectPolyline poly = new GeoObjectPolyline();
                    GeoPoint p1 = poly.AddPoint(savedPoint.X, savedPoint.Y);
                    GeoPoint p2 = poly.AddPoint(x, savedPoint.Y);
                    GeoPoint p3 = poly.AddPoint(x, y);
                    GeoPoint p4 = poly.AddPoint(savedPoint.X, y);

                    // Loads every point of the active horizon; the inside test below decides which
                    // ones are kept.
                    DataTable dtFiltered = easyQP.Get().createFilteredSortedDataTable("ALL_POINTS", "HORIZONTID = " + easyQP.Get().ActSelectedHorizonID + "", "", "", null);

                    #region Polygon-Selection

                    // create two tools (for optisation the must be stored and a list
                    GeoTool gt = new GeoTool();
                    GeoToolInside gi = new GeoToolInside();
                    bool res = gi.AddLine(poly);
                
                    foreach (DataRow rowFiltered in dtFiltered.Rows)
                    {
                        // Double.Parse uses the current culture, which matches how ToString
                        // formats the stored values.
                        bool hit = gi.CheckPointInside(Double.Parse(rowFiltered["X"].ToString()), Double.Parse(rowFiltered["Y"].ToString()));
                        if(hit==true)
                        {
                            // ORIG_FID is kept because the OK handler uses it to find each point
                            // again.
                            actualPoint = new namedGeopoint(
                                rowFiltered["HORIZON_NAME"].ToString(), 
                                Double.Parse(rowFiltered["X"].ToString()),
                                Double.Parse(rowFiltered["Y"].ToString()),
                                rowFiltered["ORIG_FID"].ToString());
                            pS.pointNames.Add(actualPoint);
                        }
                    }

                    #endregion
               
                    pS.setDataSource();
                    easyQP.Get().hasCaughtFirstPointSelectionPoint = false;
                    easyQP.Get().hasCaughtSecondPointSelectionPoint = false;

                    ic.CloseContext();

                    return;
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// In delete mode, each grid row is queried again by horizon and ORIG_FID and deleted only
        /// on exactly one match, so missing or duplicate IDs are skipped; the form then stays open
        /// with an empty grid.
        /// </summary>
        private void buttonCCopyHorizontOK_Click(object sender, EventArgs e)
        {
            if (checkBoxDeletePoints.Checked)
            {
                for (int i = 0; i < dataGridViewSelectedPoints.Rows.Count; i++)
                {
                    DataTable dtb = easyQP.Get().createFilteredSortedDataTable("ALL_POINTS", "HORIZONTID = " + easyQP.Get().ActSelectedHorizonID + " and "    + "ORIG_FID = " + dataGridViewSelectedPoints[("ORIG_FID"), i].Value.ToString() + "", "", "", null);

                    if (dtb.Rows.Count == 1)
                    {
                        easyQP.Get().TabV.deletePointFromDataSet(easyQP.Get().ActSelectedHorizonID,dtb.Rows[0]["ORIG_FID"].ToString(), dtb.Rows[0]["X"].ToString(), dtb.Rows[0]["Y"].ToString());
                    }
                }       
                dataGridViewSelectedPoints.DataSource = null;
                easyQP.Get().drawGraphics(easyQP.Get().ActSelectedHorizonID);
                return;
            }

            // Shifting needs both offsets non-empty and at least one row; otherwise nothing
            // happens, and text that is not a number makes double.Parse throw.
            if (maskedTextBoxHorDist.Text.Trim() != "")
            {
                if (maskedTextBoxVerticalDist.Text.Trim()!="")
                { 
                    if (dataGridViewSelectedPoints.Rows.Count>0)
                    {
                        double horDist = double.Parse(maskedTextBoxHorDist.Text.Trim());
                        double verticalDist = double.Parse(maskedTextBoxVerticalDist.Text.Trim());
                        int index = 0;

                        // A positive X offset starts from the last grid row, any other from the
                        // first. With X 100 and offset 5 the strip is 100 < X < 105; with offset
                        // -5 it is 95 < X < 100; with offset 0 it is empty.
                        if (horDist>0)
                        {
                            index = dataGridViewSelectedPoints.Rows.Count - 1;
                        }

                        double newX=0;
                        double newY=0;

                        double startPointX = double.Parse(dataGridViewSelectedPoints["X", index].Value.ToString());
                
                        double targetPointX = startPointX + horDist;

                        DataTable dtb = new DataTable();

                        if (horDist<0)
                        {
                            // Invariant culture keeps a point as the decimal separator in the
                            // filter expression whatever the user's locale.
                            dtb = easyQP.Get().createFilteredSortedDataTable("ALL_POINTS", "HORIZONTID = " + easyQP.Get().ActSelectedHorizonID + " and " + "X > " + targetPointX.ToString(CultureInfo.InvariantCulture) + " and " + "X < " + startPointX.ToString(CultureInfo.InvariantCulture) + "", "", "", null); 
                        }
                        else
                        {
                            dtb = easyQP.Get().createFilteredSortedDataTable("ALL_POINTS", "HORIZONTID = " + easyQP.Get().ActSelectedHorizonID + " and " + "X < " + targetPointX.ToString(CultureInfo.InvariantCulture) + " and " + "X > " + startPointX.ToString(CultureInfo.InvariantCulture) + "", "", "", null);
                        }
                        
                        if (dtb.Rows.Count>0)
                        {
                            // Points already lying in the strip the shifted points will move into
                            // can be deleted first; answering No keeps them.
                            DialogResult result = MessageBox.Show(dtb.Rows.Count + " Punkte im Zielbereich gefunden. Sollen diese Punkte gelöscht werden?", "Meldung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                foreach (DataRow dr in dtb.Rows)
                                {
                                    easyQP.Get().TabV.deletePointFromDataSet(easyQP.Get().ActSelectedHorizonID,dr["ORIG_FID"].ToString(), dr["X"].ToString(), dr["Y"].ToString());
                                }
                            }
                        }

                        for (int i = 0; i < dataGridViewSelectedPoints.Rows.Count; i++)
                        {
                            // Each point is read again so the shift adds to its current stored
                            // coordinates, for example X 100 and Y 50 with offsets 5 and -2 give
                            // 105 and 48. It is written only on exactly one match.
                            dtb = easyQP.Get().createFilteredSortedDataTable("ALL_POINTS", "HORIZONTID = " + easyQP.Get().ActSelectedHorizonID + " and "    + "ORIG_FID = " + dataGridViewSelectedPoints[("ORIG_FID"), i].Value.ToString() + "", "", "", null);
                            if (dtb.Rows.Count == 1)
                            {
                                newX = double.Parse(dtb.Rows[0]["X"].ToString()) + horDist;
                                newY = double.Parse(dtb.Rows[0]["Y"].ToString()) + verticalDist;
                                easyQP.Get().TabV.editPointInDataSet(dtb.Rows[0]["NEW_POINTID"].ToString(), dtb.Rows[0]["HORIZON_NAME"].ToString(), newX.ToString(), newY.ToString(), dtb.Rows[0]["ORIG_FID"].ToString());
                            }
                        }              
                        // The horizon is redrawn before closing, so the moved points show up at
                        // once.
                        easyQP.Get().drawGraphics(easyQP.Get().ActSelectedHorizonID);
                        this.Close();
                    }
                }
            }
        }

        private void buttonCCopyHorizontBeenden_Click(object sender, EventArgs e)
        {            
            Close();
        }

        /// <summary>
        /// Delete mode only disables the offset boxes, and their values are ignored because the
        /// delete branch returns before reading them.
        /// </summary>
        private void checkBoxDeletePoints_CheckedChanged(object sender, EventArgs e)
        {
            maskedTextBoxHorDist.Enabled = !checkBoxDeletePoints.Checked;
            maskedTextBoxVerticalDist.Enabled = !checkBoxDeletePoints.Checked;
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
        /// Builds a 12-row, 9-column table layout and wires the buttons' Click handlers and the
        /// checkbox's CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShiftPointSelection));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxCCopyStationHorizonte = new System.Windows.Forms.GroupBox();
            this.dataGridViewSelectedPoints = new System.Windows.Forms.DataGridView();
            this.buttonCCopyHorizontBeenden = new System.Windows.Forms.Button();
            this.buttonCCopyHorizontOK = new System.Windows.Forms.Button();
            this.textBoxCCopyHorizontname = new System.Windows.Forms.TextBox();
            this.labelCCopyStationActStation = new System.Windows.Forms.Label();
            this.buttonStartShiftSelection = new System.Windows.Forms.Button();
            this.labelShiftValue = new System.Windows.Forms.Label();
            this.maskedTextBoxHorDist = new System.Windows.Forms.MaskedTextBox();
            this.labelM = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.maskedTextBoxVerticalDist = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxDeletePoints = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxCCopyStationHorizonte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectedPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCCopyStationHorizonte, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonCCopyHorizontBeenden, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.buttonCCopyHorizontOK, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCCopyHorizontname, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCCopyStationActStation, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonStartShiftSelection, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelShiftValue, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxHorDist, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelM, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxVerticalDist, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxDeletePoints, 3, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 12;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(366, 359);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(272, 297);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 23);
            this.label2.TabIndex = 23;
            this.label2.Text = "m";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxCCopyStationHorizonte
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCCopyStationHorizonte, 7);
            this.groupBoxCCopyStationHorizonte.Controls.Add(this.dataGridViewSelectedPoints);
            this.groupBoxCCopyStationHorizonte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCCopyStationHorizonte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCCopyStationHorizonte.Location = new System.Drawing.Point(11, 65);
            this.groupBoxCCopyStationHorizonte.Name = "groupBoxCCopyStationHorizonte";
            this.tableLayoutPanel1.SetRowSpan(this.groupBoxCCopyStationHorizonte, 3);
            this.groupBoxCCopyStationHorizonte.Size = new System.Drawing.Size(341, 179);
            this.groupBoxCCopyStationHorizonte.TabIndex = 4;
            this.groupBoxCCopyStationHorizonte.TabStop = false;
            this.groupBoxCCopyStationHorizonte.Text = "Ausgewählte Punkte";
            // 
            // dataGridViewSelectedPoints
            // 
            this.dataGridViewSelectedPoints.AllowUserToAddRows = false;
            this.dataGridViewSelectedPoints.AllowUserToDeleteRows = false;
            this.dataGridViewSelectedPoints.AllowUserToResizeColumns = false;
            this.dataGridViewSelectedPoints.AllowUserToResizeRows = false;
            this.dataGridViewSelectedPoints.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSelectedPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSelectedPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSelectedPoints.Location = new System.Drawing.Point(3, 18);
            this.dataGridViewSelectedPoints.Name = "dataGridViewSelectedPoints";
            this.dataGridViewSelectedPoints.RowHeadersVisible = false;
            this.dataGridViewSelectedPoints.Size = new System.Drawing.Size(335, 158);
            this.dataGridViewSelectedPoints.TabIndex = 0;
            // 
            // buttonCCopyHorizontBeenden
            // 
            this.buttonCCopyHorizontBeenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCCopyHorizontBeenden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCCopyHorizontBeenden.Location = new System.Drawing.Point(187, 328);
            this.buttonCCopyHorizontBeenden.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCCopyHorizontBeenden.Name = "buttonCCopyHorizontBeenden";
            this.buttonCCopyHorizontBeenden.Size = new System.Drawing.Size(82, 23);
            this.buttonCCopyHorizontBeenden.TabIndex = 16;
            this.buttonCCopyHorizontBeenden.Text = "Beenden";
            this.buttonCCopyHorizontBeenden.UseVisualStyleBackColor = true;
            this.buttonCCopyHorizontBeenden.Click += new System.EventHandler(this.buttonCCopyHorizontBeenden_Click);
            // 
            // buttonCCopyHorizontOK
            // 
            this.buttonCCopyHorizontOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCCopyHorizontOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCCopyHorizontOK.Location = new System.Drawing.Point(94, 328);
            this.buttonCCopyHorizontOK.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCCopyHorizontOK.Name = "buttonCCopyHorizontOK";
            this.buttonCCopyHorizontOK.Size = new System.Drawing.Size(84, 23);
            this.buttonCCopyHorizontOK.TabIndex = 15;
            this.buttonCCopyHorizontOK.Text = "OK";
            this.buttonCCopyHorizontOK.UseVisualStyleBackColor = true;
            this.buttonCCopyHorizontOK.Click += new System.EventHandler(this.buttonCCopyHorizontOK_Click);
            // 
            // textBoxCCopyHorizontname
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCCopyHorizontname, 3);
            this.textBoxCCopyHorizontname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCCopyHorizontname.Enabled = false;
            this.textBoxCCopyHorizontname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCCopyHorizontname.Location = new System.Drawing.Point(181, 11);
            this.textBoxCCopyHorizontname.Name = "textBoxCCopyHorizontname";
            this.textBoxCCopyHorizontname.Size = new System.Drawing.Size(147, 22);
            this.textBoxCCopyHorizontname.TabIndex = 1;
            // 
            // labelCCopyStationActStation
            // 
            this.labelCCopyStationActStation.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelCCopyStationActStation, 3);
            this.labelCCopyStationActStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCCopyStationActStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCCopyStationActStation.Location = new System.Drawing.Point(8, 8);
            this.labelCCopyStationActStation.Margin = new System.Windows.Forms.Padding(0);
            this.labelCCopyStationActStation.Name = "labelCCopyStationActStation";
            this.labelCCopyStationActStation.Size = new System.Drawing.Size(170, 27);
            this.labelCCopyStationActStation.TabIndex = 0;
            this.labelCCopyStationActStation.Text = "Horizont:";
            this.labelCCopyStationActStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonStartShiftSelection
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.buttonStartShiftSelection, 3);
            this.buttonStartShiftSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonStartShiftSelection.Image = ((System.Drawing.Image)(resources.GetObject("buttonStartShiftSelection.Image")));
            this.buttonStartShiftSelection.Location = new System.Drawing.Point(178, 35);
            this.buttonStartShiftSelection.Margin = new System.Windows.Forms.Padding(0);
            this.buttonStartShiftSelection.Name = "buttonStartShiftSelection";
            this.buttonStartShiftSelection.Size = new System.Drawing.Size(153, 27);
            this.buttonStartShiftSelection.TabIndex = 17;
            this.buttonStartShiftSelection.Text = "Punkte auswählen";
            this.buttonStartShiftSelection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonStartShiftSelection.UseVisualStyleBackColor = true;
            this.buttonStartShiftSelection.Click += new System.EventHandler(this.buttonStartShiftSelection_Click);
            // 
            // labelShiftValue
            // 
            this.labelShiftValue.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelShiftValue, 2);
            this.labelShiftValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelShiftValue.Location = new System.Drawing.Point(8, 275);
            this.labelShiftValue.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.labelShiftValue.Name = "labelShiftValue";
            this.labelShiftValue.Size = new System.Drawing.Size(86, 19);
            this.labelShiftValue.TabIndex = 18;
            this.labelShiftValue.Text = "Verschiebung X:";
            this.labelShiftValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxHorDist
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.maskedTextBoxHorDist, 3);
            this.maskedTextBoxHorDist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxHorDist.Location = new System.Drawing.Point(97, 275);
            this.maskedTextBoxHorDist.Name = "maskedTextBoxHorDist";
            this.maskedTextBoxHorDist.Size = new System.Drawing.Size(169, 20);
            this.maskedTextBoxHorDist.TabIndex = 19;
            // 
            // labelM
            // 
            this.labelM.AutoSize = true;
            this.labelM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelM.Location = new System.Drawing.Point(272, 272);
            this.labelM.Name = "labelM";
            this.labelM.Size = new System.Drawing.Size(56, 25);
            this.labelM.TabIndex = 20;
            this.labelM.Text = "m";
            this.labelM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(8, 297);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 23);
            this.label1.TabIndex = 21;
            this.label1.Text = "Verschiebung Y:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxVerticalDist
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.maskedTextBoxVerticalDist, 3);
            this.maskedTextBoxVerticalDist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxVerticalDist.Location = new System.Drawing.Point(97, 300);
            this.maskedTextBoxVerticalDist.Name = "maskedTextBoxVerticalDist";
            this.maskedTextBoxVerticalDist.Size = new System.Drawing.Size(169, 20);
            this.maskedTextBoxVerticalDist.TabIndex = 22;
            // 
            // checkBoxDeletePoints
            // 
            this.checkBoxDeletePoints.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxDeletePoints, 3);
            this.checkBoxDeletePoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxDeletePoints.Location = new System.Drawing.Point(97, 250);
            this.checkBoxDeletePoints.Name = "checkBoxDeletePoints";
            this.checkBoxDeletePoints.Size = new System.Drawing.Size(169, 19);
            this.checkBoxDeletePoints.TabIndex = 24;
            this.checkBoxDeletePoints.Text = "Punkte löschen";
            this.checkBoxDeletePoints.UseVisualStyleBackColor = true;
            this.checkBoxDeletePoints.CheckedChanged += new System.EventHandler(this.checkBoxDeletePoints_CheckedChanged);
            // 
            // ShiftPointSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 359);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ShiftPointSelection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Punkte verschieben";
            this.TopMost = true;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxCCopyStationHorizonte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectedPoints)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
