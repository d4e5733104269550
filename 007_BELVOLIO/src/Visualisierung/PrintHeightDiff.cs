/*
 * Collects stations of the active axis, a source and a destination horizon and a set of point
 * numbers, then computes per station how far each source point's north value lies from the
 * destination polyline, and passes the result to a PDF print. Loading fills the station grid and
 * preselects the stations checked in the tree view. Each selection change rebuilds the
 * source-horizon list, and choosing a source horizon fills the point list and the destination
 * list. Printing reads all three. Horizons pass between the handlers as combo box text, and the
 * PicketID is taken back out as the text before "(".
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeometrieManager;
using solsaBex;
using RalleVia;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// The grid's selected rows are the shared state read by the selection, horizon and print
    /// handlers.
    /// </summary>
    public class PrintHeightDiff : Form
    {
        private System.ComponentModel.IContainer components;
        private Label labelStations;
        private Label labelHorizontSource;
        private Label labelPoints;
        private Label labelDestinationHorizon;
        private Button button1;
        private Button button2;
        private CheckedListBox checkedListBoxPoints;
        private DataGridView dataGridViewSelectedStations;
        private ComboBox comboBoxSourceHorizon;
        private ComboBox comboBoxDestinationHorizon;
        private CheckBox checkBoxSelectAll;

        private List<string> horizonList = new List<string>();
        /// <summary>
        /// Rebuilt on every grid selection change. Keys and values are both the PicketID, so it
        /// only serves as a distinct set.
        /// </summary>
        private Dictionary<string, string> horizonDictionary = new Dictionary<string, string>();

        public PrintHeightDiff()
        {
            InitializeComponent();
        }

        private void PrintHeightDiff_Load(object sender, EventArgs e)
        {
            // Only stations of the currently selected axis with non-negative Stationierung, sorted
            // ascending. The grid then shows only that column, with two decimals.
            DataTable DT = easyQP.Get().createFilteredSortedDataTable(Tables.Stuetzpunkte, "Stationierung>=0 AND (PRO_ID = " + easyQP.Get().ActSelectedAxisID + ")", Stuetzpunkte.Stationierung, "", null);
            dataGridViewSelectedStations.DataSource = DT;
            dataGridViewSelectedStations.Columns[Stuetzpunkte.Stationierung].DefaultCellStyle.Format = "F2";
            for (int i = 0; i < dataGridViewSelectedStations.Columns.Count; i++) dataGridViewSelectedStations.Columns[i].Visible = false;
            dataGridViewSelectedStations.Columns[Stuetzpunkte.Stationierung].Visible = true;
            // The handler is attached after binding and then called once directly, so the
            // source-horizon list matches the initial selection. Each row selected further below
            // triggers it again.
            dataGridViewSelectedStations.SelectionChanged += new EventHandler(dataGridViewSelectedStations_SelectionChanged);
            dataGridViewSelectedStations_SelectionChanged(dataGridViewSelectedStations, new EventArgs());
            // Indexing [0, 0] needs at least one row, so an empty grid skips it.
            if (dataGridViewSelectedStations.Rows.Count > 0)
                dataGridViewSelectedStations.CurrentCell = dataGridViewSelectedStations[0, 0];
            ArrayList checkedStations = easyQP.Get().getCheckedStationsTreeView();
            if (dataGridViewSelectedStations.Rows.Count > 0)
                dataGridViewSelectedStations.Rows[0].Selected = false;
            // The tree-view list is stepped by two, so only its even-indexed entries are read as
            // station values. Each is compared numerically, so "12.5" matches "12.50", and only
            // the first matching row is selected. Row 0 was deselected first, so it stays selected
            // only if it matches.
            for (int i = 0; i < checkedStations.Count; i += 2)
            {
                for (int j = 0; j < dataGridViewSelectedStations.Rows.Count; j++)
                {
                    if (double.Parse(dataGridViewSelectedStations[Stuetzpunkte.Stationierung, j].Value.ToString()) == double.Parse(checkedStations[i].ToString()))
                    {
                        dataGridViewSelectedStations.Rows[j].Selected = true;
                        break;
                    }
                }
            }
        }

        private void buttonCalculateDependencies_Click(object sender, EventArgs e)
        {
        }

        private void dataGridViewSelectedStations_SelectionChanged(object sender, EventArgs e)
        {
            // The Add inside the try below drops duplicate PicketIDs by swallowing the exception,
            // so each PicketID appears once across all selected stations.
            horizonDictionary = new Dictionary<string, string>();
            DataTable DT = null;
            comboBoxSourceHorizon.Items.Clear();
            checkedListBoxPoints.Items.Clear();
            for (int i = 0; i < dataGridViewSelectedStations.SelectedCells.Count; i++)
            {
                // Only cells of the Stationierung column are used, so each selected row
                // contributes once. The station query has no axis filter, so it reads every
                // Stuetzpunkte row with that station value.
                if (dataGridViewSelectedStations.SelectedCells[i].OwningColumn.Name == Stuetzpunkte.Stationierung)
                {
                    foreach (DataRow DR in easyQP.Get().createFilteredSortedDataTable(Tables.Stuetzpunkte, "(Stationierung=" + dataGridViewSelectedStations[Stuetzpunkte.Stationierung, dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString() + ")", "", "", null).Rows)
                    {
                        try
                        {
                            horizonDictionary.Add(DR[Stuetzpunkte.PicketID].ToString(), DR[Stuetzpunkte.PicketID].ToString());
                        }
                        catch (Exception) { };
                    }
                }
            }
            // Create a list of Key/Value pairs and Sort it by Value
            List<KeyValuePair<string, string>> myList = horizonDictionary.ToList();
            // This is string comparison, not numeric, so PicketID "10" sorts before "9".
            myList.Sort(delegate (KeyValuePair<string, string> firstPair,
                KeyValuePair<string, string> nextPair)
            {
                return firstPair.Value.CompareTo(nextPair.Value);
            }
            );

            for (int i = 0; i < myList.Count; i++)
            {
                // When HorizontInfos has a row for the PicketID, the item reads like "7   (Name".
                // The other handlers cut the text at "(" and trim it to get "7" back, so this
                // separator must stay.
                DT = easyQP.Get().createFilteredSortedDataTable(Tables.HorizontInfos, "(PicketID = " + myList[i].Key.ToString() + ")", "", Horizonts.Name, null);
                if (DT.Rows.Count > 0)
                {
                    comboBoxSourceHorizon.Items.Add(myList[i].Key.ToString() + "   (" + DT.Rows[0][Horizonts.Name].ToString());
                }
                else
                {
                    comboBoxSourceHorizon.Items.Add(myList[i].Key.ToString());
                }
            }
        }

        private void comboBoxSourceHorizon_SelectedIndexChanged(object sender, EventArgs e)
        {
            string horizon = "";
            DataSet mainDataSet = easyQP.Get().MainDataSet;
            DataTable DT1 = null;
            DataTable DT3 = null;
            DataTable DT = new DataTable();
            DataColumn DC1 = DT.Columns.Add(Stuetzpunkte.PointNumber, typeof(String));

            if (comboBoxSourceHorizon.Text.IndexOf("(") != -1)
            {
                horizon = comboBoxSourceHorizon.Text.Substring(0, comboBoxSourceHorizon.Text.IndexOf("(")).Trim();
            }
            else
            {
                horizon = comboBoxSourceHorizon.Text;
            }
            for (int i = 0; i < dataGridViewSelectedStations.SelectedCells.Count; i++)
            {
                if (dataGridViewSelectedStations.SelectedCells[i].OwningColumn.Name == Stuetzpunkte.Stationierung)
                {
                    // The first Stuetzpunkte row matching both station and PicketID gives the
                    // support point. Its Pkte rows, sorted by PunktNr, supply point numbers, which
                    // may repeat across stations.
                    DT1 = easyQP.Get().createFilteredSortedDataTable(Tables.Stuetzpunkte, "(Stationierung=" + dataGridViewSelectedStations[Stuetzpunkte.Stationierung, dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString() + " AND PicketID =" + horizon + ")", "", "", null);
                    if (DT1.Rows.Count > 0)
                    {
                        DT3 = easyQP.Get().createFilteredSortedDataTable(Tables.Pkte, "(StPkt_ID=" + DT1.Rows[0][Stuetzpunkte.StPkt_ID].ToString() + ")", Pkte.PunktNr, "", null);

                        for (int j = 0; j < DT3.Rows.Count; j++)
                        {
                            DataRow DR = DT.NewRow();
                            DR[Stuetzpunkte.PointNumber] = DT3.Rows[j][Stuetzpunkte.PointNumber].ToString();
                            DT.Rows.Add(DR);
                        }
                    }
                }
            }
            // A Points table left from an earlier selection is removed before the distinct helper
            // runs. The list is then filled from mainDataSet.Tables["Points"], the data set handed
            // to the helper by reference, and not from the returned pkte.
            if (mainDataSet.Tables.Contains("Points"))
            {
                mainDataSet.Tables.Remove("Points");
            }
            AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref mainDataSet);
            DataTable pkte = dh.SelectDistinct("Points", DT, Stuetzpunkte.PointNumber);
            checkedListBoxPoints.Items.Clear();
            for (int i = 0; i < mainDataSet.Tables["Points"].Rows.Count; i++)
            {
                // Every distinct point number starts out checked.
                checkedListBoxPoints.Items.Add(mainDataSet.Tables["Points"].Rows[i][Stuetzpunkte.PointNumber].ToString(), true);
            }
            comboBoxDestinationHorizon.Items.Clear();
            // Destination choices are all source items except the selected one, so the two
            // horizons always differ by text.
            for (int i = 0; i < comboBoxSourceHorizon.Items.Count; i++)
            {
                if (comboBoxSourceHorizon.Items[i].ToString() != comboBoxSourceHorizon.Text)
                {
                    comboBoxDestinationHorizon.Items.Add(comboBoxSourceHorizon.Items[i].ToString());
                }
            }
            // If the box is already checked, CheckedChanged does not fire, but the items were
            // added checked anyway. If it was unchecked, its handler checks them all.
            checkBoxSelectAll.Checked = true;
        }

        /// <summary>
        /// Copies the check box state onto every point item.
        /// </summary>
        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxPoints.Items.Count; i++)
            {
                checkedListBoxPoints.SetItemChecked(i, checkBoxSelectAll.Checked);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string horizonRef = "";
            string horizonRefNew = "";
            DataTable stations = new DataTable();
            stations.Columns.Add(Stuetzpunkte.PointNumber, typeof(string));
            DataColumn DC1 = stations.Columns.Add(Stuetzpunkte.Stationierung, typeof(System.Double));

            DataView DV = new DataView(stations);
            GeoTool gt = GeoTool.Get();
            PointF Result = new PointF(8888, 8888);
            DataRow DR;
            DataTable DT;

            this.Cursor = Cursors.WaitCursor;
            // A station, both horizons and at least one checked point are required. The cursor is
            // reset before returning.
            if (dataGridViewSelectedStations.SelectedCells.Count == 0 || comboBoxSourceHorizon.Text == "" || comboBoxDestinationHorizon.Text == "" || checkedListBoxPoints.CheckedItems.Count == 0)
            {
                MessageBox.Show("Sie haben nicht alle Werte gewählt: Stationierung, Quell-Horizont, Zeil-Horizont, Stationspunkt?");
                this.Cursor = Cursors.Default;
                return; 
            }
            if (comboBoxSourceHorizon.Text.IndexOf("(") != -1)
            {
                horizonRef = comboBoxSourceHorizon.Text.Substring(0, comboBoxSourceHorizon.Text.IndexOf("(")).Trim();
            }
            else
            {
                horizonRef = comboBoxSourceHorizon.Text;
            }

            if (comboBoxDestinationHorizon.Text.IndexOf("(") != -1)
            {
                horizonRefNew = comboBoxDestinationHorizon.Text.Substring(0, comboBoxDestinationHorizon.Text.IndexOf("(")).Trim();
            }
            else
            {
                horizonRefNew = comboBoxDestinationHorizon.Text;
            }


            for (int i = 0; i < dataGridViewSelectedStations.SelectedCells.Count; i++)
            {
                if (dataGridViewSelectedStations.SelectedCells[i].OwningColumn.Name == Stuetzpunkte.Stationierung)
                {
                    DR = stations.NewRow();
                    // The point number is read from a grid column that Load hid. Hidden columns
                    // still hold their bound values.
                    DR[Stuetzpunkte.PointNumber] = dataGridViewSelectedStations[Stuetzpunkte.PointNumber, dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString();
                    DR[Stuetzpunkte.Stationierung] = double.Parse(dataGridViewSelectedStations[Stuetzpunkte.Stationierung, dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString());
                    stations.Rows.Add(DR);
                }
            }
            // Sorting the view by Stationierung puts HorizonDifferences in ascending station
            // order, whatever order the rows were selected in.
            DV.Sort = Stuetzpunkte.Stationierung;
            List<HeightDifferenceStation> HorizonDifferences = new List<HeightDifferenceStation>();
            for (int i = 0; i < DV.Count; i++)
            {


                // An entry is added for every station, even when either horizon has no support
                // point there. Such a station keeps an empty PointItemList.
                HorizonDifferences.Add(new HeightDifferenceStation(DV[i][Stuetzpunkte.Stationierung].ToString()));

                DataTable DTStationReferenz = easyQP.Get().createFilteredSortedDataTable(Tables.Stuetzpunkte, "(Stationierung=" + DV[i][Stuetzpunkte.Stationierung].ToString() + " AND PicketID =" + horizonRef + ")", "", "", null);
                DataTable DTStationNeu = easyQP.Get().createFilteredSortedDataTable(Tables.Stuetzpunkte, "(Stationierung=" + DV[i][Stuetzpunkte.Stationierung].ToString() + " AND PicketID =" + horizonRefNew + ")", "", "", null);
                if (DTStationReferenz.Rows.Count > 0)
                {
                    if (DTStationNeu.Rows.Count > 0)
                    {
                        // DT holds the destination horizon's points sorted by PunktNr. Each pair
                        // of consecutive rows forms one segment of its polyline, so n points give
                        // n-1 segments.
                        DT = easyQP.Get().createFilteredSortedDataTable(Tables.Pkte, "(StPkt_ID=" + DTStationNeu.Rows[0][Stuetzpunkte.StPkt_ID].ToString() + ")", Pkte.PunktNr, "", null);

                        for (int j = 0; j < checkedListBoxPoints.CheckedItems.Count; j++)
                        {
                            // Each checked point number is looked up in the reference horizon at
                            // this station. A number absent there yields no rows and no item.
                            DataTable DT1 = easyQP.Get().createFilteredSortedDataTable(Tables.Pkte, "(StPkt_ID=" + DTStationReferenz.Rows[0][Stuetzpunkte.StPkt_ID].ToString() + " AND ptnummer = " + checkedListBoxPoints.GetItemText(checkedListBoxPoints.CheckedItems[j]) + ")", "", "", null);
                            for (int k = 0; k < DT1.Rows.Count; k++)
                            {
                                for (int h = 0; h < DT.Rows.Count - 1; h++)
                                {
                                    GeoPoint Mittellinie = new GeoPoint();
                                    GeoPoint AxisPoint1 = new GeoPoint(double.Parse(DT.Rows[h][Pkte.Ost].ToString()),
                                                                       double.Parse(DT.Rows[h][Pkte.Nord].ToString()));
                                    GeoPoint AxisPoint2 = new GeoPoint(double.Parse(DT.Rows[h + 1][Pkte.Ost].ToString()),
                                                                       double.Parse(DT.Rows[h + 1][Pkte.Nord].ToString()));
                                    // Point1 and Point2 form a vertical test line at the point's
                                    // Ost value, reaching from Nord+50 to Nord-50. Only a segment
                                    // crossing within that band can produce a result.
                                    GeoPoint Point1 = new GeoPoint(double.Parse(DT1.Rows[k][Pkte.Ost].ToString()),
                                                                   double.Parse(DT1.Rows[k][Pkte.Nord].ToString()) + 50);
                                    GeoPoint Point2 = new GeoPoint(double.Parse(DT1.Rows[k][Pkte.Ost].ToString()),
                                                                   double.Parse(DT1.Rows[k][Pkte.Nord].ToString()) - 50);
                                    // Only a MeetAbsolute result is taken, and the first such
                                    // segment ends the search. Example: a reference Nord of 102.30
                                    // meeting a segment at Y 101.80 stores 101.80 and a difference
                                    // of 0.50. A point below the polyline gives a negative
                                    // difference, and a point with no crossing gets no item.
                                    if (gt.GetMeetPoint(AxisPoint1, AxisPoint2, Point1, Point2, ref Mittellinie) == GeoTool.MeetPointDef.MeetAbsolute)
                                    {
                                        HorizonDifferences[HorizonDifferences.Count - 1].PointItemList.Add
                                        (new HeightDifferencePointItem(DT1.Rows[k][Stuetzpunkte.PointNumber].ToString(),
                                                                       comboBoxDestinationHorizon.Text.Trim(),
                                                                       double.Parse(DT1.Rows[k][Pkte.Ost].ToString()),
                                                                       double.Parse(DT1.Rows[k][Pkte.Nord].ToString()),
                                                                       Mittellinie.Y,
                                                                       (double.Parse(DT1.Rows[k][Pkte.Nord].ToString()) - Mittellinie.Y)));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // The collected stations go to the Drucken print definition along with project name,
            // axis name and both combo texts. The returned path is not read, and the form closes
            // afterwards.
            string path = RalleVia.pdfTools.createPDF(new BELVOLIO.Fachkonzept.Drucken("heightDifferenceAcrossStations",
                HorizonDifferences, easyQP.Get().ActProjectName, easyQP.Get().ActSelectedAxisName, comboBoxSourceHorizon.Text, comboBoxDestinationHorizon.Text),
                "isl_to_do.pdf", false, true);
            this.Cursor = Cursors.Default;
            this.Close();

        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void comboBoxSourceHorizon_DropDown(object sender, EventArgs e)
        {
        }

        private void comboBoxSourceHorizon_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void comboBoxDestinationHorizon_DropDown(object sender, EventArgs e)
        {
        }

        private void comboBoxDestinationHorizon_DropDownClosed(object sender, EventArgs e)
        {
        }

        #region Vom Windows Form-Designer generierter Code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's SelectionChanged is attached in Load rather than here. The destination
        /// combo's DropDown and DropDownClosed are wired to empty handlers, and the source combo's
        /// DropDown handlers are not wired.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelStations = new System.Windows.Forms.Label();
            this.labelHorizontSource = new System.Windows.Forms.Label();
            this.labelPoints = new System.Windows.Forms.Label();
            this.labelDestinationHorizon = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.checkedListBoxPoints = new System.Windows.Forms.CheckedListBox();
            this.dataGridViewSelectedStations = new System.Windows.Forms.DataGridView();
            this.comboBoxSourceHorizon = new System.Windows.Forms.ComboBox();
            this.comboBoxDestinationHorizon = new System.Windows.Forms.ComboBox();
            this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectedStations)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStations
            // 
            this.labelStations.AutoSize = true;
            this.labelStations.Location = new System.Drawing.Point(12, 9);
            this.labelStations.Name = "labelStations";
            this.labelStations.Size = new System.Drawing.Size(57, 13);
            this.labelStations.TabIndex = 0;
            this.labelStations.Text = "Stationen:";
            // 
            // labelHorizontSource
            // 
            this.labelHorizontSource.AutoSize = true;
            this.labelHorizontSource.Location = new System.Drawing.Point(250, 9);
            this.labelHorizontSource.Name = "labelHorizontSource";
            this.labelHorizontSource.Size = new System.Drawing.Size(105, 13);
            this.labelHorizontSource.TabIndex = 1;
            this.labelHorizontSource.Text = "Quell-Horizont/Soll:";
            // 
            // labelPoints
            // 
            this.labelPoints.AutoSize = true;
            this.labelPoints.Location = new System.Drawing.Point(250, 49);
            this.labelPoints.Name = "labelPoints";
            this.labelPoints.Size = new System.Drawing.Size(83, 13);
            this.labelPoints.TabIndex = 2;
            this.labelPoints.Text = "Stationspunkte:";
            // 
            // labelDestinationHorizon
            // 
            this.labelDestinationHorizon.AutoSize = true;
            this.labelDestinationHorizon.Location = new System.Drawing.Point(250, 197);
            this.labelDestinationHorizon.Name = "labelDestinationHorizon";
            this.labelDestinationHorizon.Size = new System.Drawing.Size(107, 13);
            this.labelDestinationHorizon.TabIndex = 3;
            this.labelDestinationHorizon.Text = "Ziel-Horizont/Check:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(48, 256);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(171, 28);
            this.button1.TabIndex = 5;
            this.button1.Text = "Drucken";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(253, 256);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(171, 28);
            this.button2.TabIndex = 6;
            this.button2.Text = "Abbrechen";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkedListBoxPoints
            // 
            this.checkedListBoxPoints.CheckOnClick = true;
            this.checkedListBoxPoints.FormattingEnabled = true;
            this.checkedListBoxPoints.Location = new System.Drawing.Point(253, 65);
            this.checkedListBoxPoints.Name = "checkedListBoxPoints";
            this.checkedListBoxPoints.Size = new System.Drawing.Size(204, 106);
            this.checkedListBoxPoints.TabIndex = 7;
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
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSelectedStations.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSelectedStations.GridColor = System.Drawing.Color.White;
            this.dataGridViewSelectedStations.Location = new System.Drawing.Point(15, 25);
            this.dataGridViewSelectedStations.Name = "dataGridViewSelectedStations";
            this.dataGridViewSelectedStations.ReadOnly = true;
            this.dataGridViewSelectedStations.RowHeadersVisible = false;
            this.dataGridViewSelectedStations.RowTemplate.Height = 20;
            this.dataGridViewSelectedStations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSelectedStations.Size = new System.Drawing.Size(204, 209);
            this.dataGridViewSelectedStations.TabIndex = 8;
            // 
            // comboBoxSourceHorizon
            // 
            this.comboBoxSourceHorizon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceHorizon.FormattingEnabled = true;
            this.comboBoxSourceHorizon.Location = new System.Drawing.Point(253, 25);
            this.comboBoxSourceHorizon.Name = "comboBoxSourceHorizon";
            this.comboBoxSourceHorizon.Size = new System.Drawing.Size(204, 21);
            this.comboBoxSourceHorizon.TabIndex = 9;
            this.comboBoxSourceHorizon.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceHorizon_SelectedIndexChanged);
            // 
            // comboBoxDestinationHorizon
            // 
            this.comboBoxDestinationHorizon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDestinationHorizon.FormattingEnabled = true;
            this.comboBoxDestinationHorizon.Location = new System.Drawing.Point(253, 213);
            this.comboBoxDestinationHorizon.Name = "comboBoxDestinationHorizon";
            this.comboBoxDestinationHorizon.Size = new System.Drawing.Size(204, 21);
            this.comboBoxDestinationHorizon.TabIndex = 10;
            this.comboBoxDestinationHorizon.DropDownClosed += new System.EventHandler(this.comboBoxDestinationHorizon_DropDownClosed);
            this.comboBoxDestinationHorizon.DropDown += new System.EventHandler(this.comboBoxDestinationHorizon_DropDown);
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.AutoSize = true;
            this.checkBoxSelectAll.Location = new System.Drawing.Point(253, 177);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(124, 17);
            this.checkBoxSelectAll.TabIndex = 12;
            this.checkBoxSelectAll.Text = "Alle de-/aktivieren";
            this.checkBoxSelectAll.UseVisualStyleBackColor = true;
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // Horizonte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 298);
            this.Controls.Add(this.checkBoxSelectAll);
            this.Controls.Add(this.comboBoxDestinationHorizon);
            this.Controls.Add(this.comboBoxSourceHorizon);
            this.Controls.Add(this.dataGridViewSelectedStations);
            this.Controls.Add(this.checkedListBoxPoints);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelDestinationHorizon);
            this.Controls.Add(this.labelPoints);
            this.Controls.Add(this.labelHorizontSource);
            this.Controls.Add(this.labelStations);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Horizonte";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Höhenunterschiede über Stationen";
            this.Load += new System.EventHandler(this.PrintHeightDiff_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectedStations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }


}
