/*
 * Exports the measured cross-section points of the current axis for the chosen stations and one
 * horizon, as CSV, a fixed-width ASCII file, a PDF report, a YXZ file, or a pair of edge and area
 * files. On load, the station grid is filled for the selected axis and preselected from the tree
 * view. Each change to the grid selection rebuilds the horizon list, and choosing a horizon fills
 * the point list with the distinct point names found at the selected stations. The export button
 * reads the grid selection, the horizon text and the checked points again, loads the axis geometry
 * from the project's XML file and writes the stations in ascending order. Horizon entries are
 * written as id, a gap of spaces, then display text, and both later handlers cut the id back out
 * of that text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
using dalnoRix;
using GeometrieManager;
using System.Drawing;
using BELVOLIO.Fachkonzept;

namespace BELVOLIO.Visualisierung
{
	 public class PointToDGM : Form
	 {
	 /// <summary>
	 /// Required designer variable.
	 /// </summary>
	 private System.ComponentModel.IContainer components;
	 private ComboBox comboBoxSelectHorizon;
	 private CheckedListBox checkedListBoxPoints;
	 private Button buttonExportToDGM;
	 private Button button2;
	 private RadioButton radioButtonCSV;
	 private Label labelPunktnummer;
	 private MaskedTextBox maskedTextBoxPunktnummer;
	 private RadioButton radioButtonPDF;
	 private RadioButton radioButtonASCII;
	 private CheckBox checkBoxSelectAll;
	 private DataGridView dataGridViewSelectedStations;
	 private Label labelPoints;
	 private Label labelHorizontSource;
	 private Label labelStations;

	 // horizonDictionary dummy mit key.string = horizontId und value.string = "" damit es eine Unique menge wird
	 Dictionary<string,string> horizonDictionary = new Dictionary<string,string>();
	 private RadioButton radioButtonYXZ;
	 private RadioButton radioButton1;
	 private Label labelDecimalSeperator;
	 private Label labelSeperator;
	 private MaskedTextBox maskedTextBoxDecimalSeperator;
	 private MaskedTextBox maskedTextBoxSeperator;

	 DataSet dataSet = easyQP.Get().MainDataSet;

		public PointToDGM() 
			{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			comboBoxSelectHorizon.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			comboBoxSelectHorizon.AutoCompleteSource= System.Windows.Forms.AutoCompleteSource.ListItems;

			}

		/// <summary>
		/// Fills the grid with the stations of the selected axis, ordered by SortId, then selects
		/// the rows that match the stations checked in the tree view.
		/// </summary>
		private void PointToDGM_Load(object sender, EventArgs e)
		{

			DataTable dt = easyQP.Get().createFilteredSortedDataTable("QPStationen", "Achsen_Id = '" +  easyQP.Get().ActSelectedAxisID + "'", "SortId", "");

			this.dataGridViewSelectedStations.DataSource = dt;
			// QPStation is shown with three decimals, so a value of 12.5 appears as 12.500 in the
			// current culture's format.
			this.dataGridViewSelectedStations.Columns["QPStation"].DefaultCellStyle.Format = "n3";

			// Every column but QPStation is hidden. DGMMEASURE_ID stays in the bound table, and
			// the handlers below still read it by name from the selected row.
			for (int i = 0; i < this.dataGridViewSelectedStations.Columns.Count; i++)
				this.dataGridViewSelectedStations.Columns[i].Visible = false;

			this.dataGridViewSelectedStations.Columns["QPStation"].Visible = true;

			// The handler is attached here rather than in InitializeComponent, after the data
			// source is bound. It is then run once by hand so the horizon list matches the
			// selection right after binding.
			dataGridViewSelectedStations.SelectionChanged += new System.EventHandler(this.dataGridViewSelectedStations_SelectionChanged); 

			this.dataGridViewSelectedStations_SelectionChanged(this.dataGridViewSelectedStations, new EventArgs());  

			// Setting CurrentCell needs a selected cell. Row 0 is then deselected, so only
			// stations checked in the tree view stay selected. An empty station table skips this
			// step.
			if (this.dataGridViewSelectedStations.Rows.Count == 0)
				return;
			this.dataGridViewSelectedStations.Rows[0].Cells[0].Selected = true;
			this.dataGridViewSelectedStations.CurrentCell = this.dataGridViewSelectedStations[0,0];
			ArrayList selStations = easyQP.Get().getCheckedStationsTreeView();
			dataGridViewSelectedStations.Rows[0].Selected = false;
			// The loop steps by two, so only the entries at indices 0, 2, 4 and so on are compared
			// with the grid as station values. Each match selects its row and stops the inner
			// search.
			for (int i = 0; i < selStations.Count; i=i+2)
			{
				for (int j = 0; j < dataGridViewSelectedStations.Rows.Count; j++)
				{
					// The comparison is numeric, not textual, so "12.5" and "12.500" both parse to
					// 12.5 and match. Both sides are parsed with the current culture.
					if (double.Parse(this.dataGridViewSelectedStations["QPStation", j].Value.ToString()) == double.Parse(selStations[i].ToString()))
					{
						dataGridViewSelectedStations.Rows[j].Selected = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the horizon combo from scratch for the rows currently selected in the grid. The
		/// point list is also cleared, because its contents belong to a horizon choice that is now
		/// gone.
		/// </summary>
		private void dataGridViewSelectedStations_SelectionChanged(object sender, EventArgs e)
		{
			horizonDictionary  = new Dictionary<string,string>();;

			DataTable dt = null;

			this.comboBoxSelectHorizon.Items.Clear();
			this.checkedListBoxPoints.Items.Clear();

			// In full-row select each selected row contributes one cell per column. The filter on
			// QPStation counts each row once, and DGMMEASURE_ID is read from that row's index.
			for (int i = 0; i < this.dataGridViewSelectedStations.SelectedCells.Count; i++)
			{
				if (this.dataGridViewSelectedStations.SelectedCells[i].OwningColumn.Name == "QPStation")
				{
					foreach (DataRow dr in easyQP.Get().createFilteredSortedDataTable("w_dgm_measure_point", "CMPMEASURE_ID = '" + this.dataGridViewSelectedStations["DGMMEASURE_ID",this.dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString() + "'", "", "").Rows)
					{
						try {
							// A horizon that is already in the dictionary makes Add throw, and the
							// empty catch swallows it. For example, station A with H1 and H2 plus
							// station B with H2 gives the keys H1 and H2.
							horizonDictionary.Add(dr["HORIZONT_ID"].ToString(), "");
						}
						catch(Exception ex)
						{
						}
					}
				}
			}
			 



			List<KeyValuePair<string, string>> myList = horizonDictionary.ToList();

			// The keys are sorted with string.CompareTo, which is culture-aware text ordering, so
			// "H10" sorts before "H2".
			myList.Sort((firstPair, nextPair) => { return firstPair.Key.CompareTo(nextPair.Key); });
			for ( int i = 0 ; i < myList.Count; i++)
			{

				dt = easyQP.Get().createFilteredSortedDataTable("eltis_Horizonte", "HorizontID = '" + myList[i].Key.ToString() +  "'", "", "DisplayText");

				if ( dt.Rows.Count > 0)
				{
					// The entry is the horizon id, four spaces, then the display text, for example
					// "H1    Top". This gap is what comboBoxSelectHorizon_SelectedIndexChanged and
					// the export handler search for to recover the id.
					int j = this.comboBoxSelectHorizon.Items.Add(myList[i].Key.ToString() + "    " + dt.Rows[0]["DisplayText"].ToString());
				}
				else
				{
					// With no matching row in eltis_Horizonte, the entry is the bare id, and the
					// parsers then take the whole text.
					int j = this.comboBoxSelectHorizon.Items.Add(myList[i].Key.ToString());
				}

			}


		}

		/// <summary>
		/// Lists the distinct point names (SPLITT) available for the chosen horizon across all
		/// selected stations, and checks every one of them.
		/// </summary>
		private void comboBoxSelectHorizon_SelectedIndexChanged(object sender, EventArgs e)
		{
			string selHorizont = "";
			DataRow myRow;

			DataSet targetDataSet = easyQP.Get().MainDataSet;

			DataTable pointsDataTable = null;
			DataTable geoDataTable = null;
			DataTable allPointsDataTable = new DataTable();
			allPointsDataTable.Columns.Add("SPLITT", typeof(System.String));

			// Everything before the first gap of three spaces is the horizon id, so "H1    Top"
			// yields "H1".
			if (this.comboBoxSelectHorizon.Text.IndexOf("   ") != -1)
			{
				selHorizont = this.comboBoxSelectHorizon.Text.Substring(0, this.comboBoxSelectHorizon.Text.IndexOf("   ")).Trim();
			}
			else
			{
				selHorizont = this.comboBoxSelectHorizon.Text;
			}

			for (int i = 0; i < this.dataGridViewSelectedStations.SelectedCells.Count; i++)
			{
				if (this.dataGridViewSelectedStations.SelectedCells[i].OwningColumn.Name == "QPStation")
				{
					pointsDataTable  = easyQP.Get().createFilteredSortedDataTable("w_dgm_measure_point", "CMPMEASURE_ID = '" + this.dataGridViewSelectedStations["DGMMEASURE_ID",this.dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString() +"' and HORIZONT_ID = '" + selHorizont + "'", "", "");
					// Only the first measure-point row's GEOPOINTS_PROC is used. Its geo points
					// are found under STAGE "D" followed by that value, so a value of 17 looks up
					// STAGE 'D17'.
					if (pointsDataTable.Rows.Count > 0) // es liegen zu dieser Station und diesem Horizont Punktnummern vor 
					{
							geoDataTable = easyQP.Get().createFilteredSortedDataTable("eltis_GeoPoints", "STAGE = 'D" + pointsDataTable.Rows[0]["GEOPOINTS_PROC"].ToString() + "'", "SPLITT", "");
							foreach (DataRow drGeo in geoDataTable.Rows)
							{
								myRow = allPointsDataTable.NewRow();
								myRow["SPLITT"] = drGeo["SPLITT"].ToString();
								allPointsDataTable.Rows.Add(myRow);
							}
					}
				}
			}

			// Any "distinctPoints" table left in the shared main data set is removed first, so the
			// helper starts from a free name. The list is then read back from that table, and it
			// is removed again at the end so the main data set is left without it.
			if (targetDataSet.Tables.Contains("distinctPoints")) {
				targetDataSet.Tables.Remove("distinctPoints");
			}

			// Names that occur at several stations appear once. For example, P1 and P2 at one
			// station plus P2 and P3 at another give P1, P2 and P3.
			AchsManager.DistinctHelper distinctHelper = new AchsManager.DistinctHelper(ref targetDataSet);

			DataTable distinctDataTable = distinctHelper.SelectDistinct("distinctPoints", allPointsDataTable, "SPLITT");

			this.checkedListBoxPoints.Items.Clear();

			for (int i = 0; i < targetDataSet.Tables["distinctPoints"].Rows.Count; i++)
			{
				int j = this.checkedListBoxPoints.Items.Add(targetDataSet.Tables["distinctPoints"].Rows[i]["SPLITT"].ToString(), true);
			}
			if (targetDataSet.Tables.Contains("distinctPoints"))
			{
				targetDataSet.Tables.Remove("distinctPoints");
			}

			// If the box was not already checked, this runs checkBoxSelectAll_CheckedChanged. The
			// items were added checked in any case.
			this.checkBoxSelectAll.Checked = true;

		}

		/// <summary>
		/// Validates input, opens the output file(s), loads the axis geometry, then writes one
		/// block per station in ascending station order. Any exception is reported and the form
		/// closes either way.
		/// </summary>
		private void buttonExportToDGM_Click(object sender, EventArgs e)
		{

			try
			{
			
				List<PointExportObject> pointExportObjList = new List<PointExportObject>();
				List<DGMEdge> dgmEdgeObjList = new List<DGMEdge>();

				PointExportObject px = null;

				DataRow myRow;
				DataTable checkedStations = new DataTable();
				checkedStations.Columns.Add("DGMMEASURE_ID", typeof(System.String));
				checkedStations.Columns.Add("QPStation", typeof(double));

				// Stations are copied into a table with a double-typed QPStation column, so the
				// view sorts them numerically: 20 comes before 100. A string sort would put "100"
				// before "20".
				for (int i = 0; i < this.dataGridViewSelectedStations.SelectedCells.Count; i++)
				{
					if (this.dataGridViewSelectedStations.SelectedCells[i].OwningColumn.Name == "QPStation")
					{
						myRow =checkedStations.NewRow();
						myRow["DGMMEASURE_ID"] = this.dataGridViewSelectedStations["DGMMEASURE_ID",this.dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString();
						myRow["QPStation"] = double.Parse(this.dataGridViewSelectedStations["QPStation",this.dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString());
						checkedStations.Rows.Add(myRow);
					}
				}

				DataView stationDV = new DataView(checkedStations);
				stationDV.Sort = "QPStation";
				

				DataTable pointsDT = new DataTable();
				DataTable geoDataTable = new DataTable();

				System.IO.StreamWriter sr = null;
				System.IO.StreamWriter sr2 = null;
				SaveFileDialog saveFileDialog2 = null;
				string pointTypeChar = "";
				int convertedCurrentInpuntNumber = -1;
				int currentInputPointNumber = 1;
				bool headerWritten = false;
				GeoPoint3D geoPoint3D = new GeoPoint3D();
			
				GeoPoint3D gp3d = new GeoPoint3D();

				// The separator boxes are enabled only for CSV, ASCII and the edge/area format, so
				// PDF and YXZ skip this check.
				if (this.maskedTextBoxDecimalSeperator.Enabled == true)
				{
					if (this.maskedTextBoxDecimalSeperator.Text.Trim() == "" || this.maskedTextBoxSeperator.Text == "")
					{
						MessageBox.Show("Bitte geben Sie gültige Daten für 'Dezimaltrennzeichen' und 'Trennzeichen' ein!");
						return;
					}
				}
				if (this.comboBoxSelectHorizon.Text.Trim() == "" || this.checkedListBoxPoints.CheckedItems.Count == 0)
				{
					MessageBox.Show("Bitte geben Sie gültige Daten für 'Horizont' und 'Welche Punkte' ein!");
					return;
				}
				if (!this.radioButtonCSV.Checked && !this.radioButtonPDF.Checked && !this.radioButtonASCII.Checked && !this.radioButtonYXZ.Checked && !this.radioButton1.Checked)
				{
					MessageBox.Show("Bitte wählen Sie ein Exportformat aus!");
					return;
				}
				// The edge/area format always uses the first two checked points, in list order, as
				// the pair whose slope and distance are written.
				if (this.radioButton1.Checked && this.checkedListBoxPoints.CheckedItems.Count < 2)
				{
					MessageBox.Show("Bitte wählen Sie für die Kanten- und Flächen Datei zwei Punkte aus!");
					return;
				}
				// The start number is checked for every format, even when its box is disabled. The
				// designer default "1" passes this check.
				if (this.maskedTextBoxPunktnummer.Text.Trim() == "" || !int.TryParse(this.maskedTextBoxPunktnummer.Text.Trim(), out currentInputPointNumber))
				{
					MessageBox.Show("Bitte geben Sie bei Punktnummer eine Startpunktnummer ein!");
					return;
				}

				string selectedHorizont = this.comboBoxSelectHorizon.Text.Trim();

				DataSet eltisDataSet = new DataSet();

				try
				{
					// The project directory name is joined directly to the file name, so it must
					// already end with a path separator.
					eltisDataSet.ReadXml(easyQP.Get().ActProjectDirName + @"eltis50_DBase.xml");
				}
				catch (Exception ex)
				{
					MessageBox.Show("Die eltis50_DBase.xml konnte nicht gelesen werden. Bitte prüfen Sie die Verzeichnisse des Projekts.", "Meldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}



				if (this.radioButtonCSV.Checked)
				{
					saveFileDialog2 = new SaveFileDialog();
					saveFileDialog2.DefaultExt = "csv";
					saveFileDialog2.Filter = "Comma Separated Values (*.csv)|*.csv";
					saveFileDialog2.InitialDirectory = easyQP.Get().ActProjectDirName;
					saveFileDialog2.AddExtension = true;
					DialogResult result = saveFileDialog2.ShowDialog();
					if (saveFileDialog2.FileName != "")
					{
						sr = new System.IO.StreamWriter(saveFileDialog2.FileName, false, System.Text.Encoding.UTF8);
					}
				}
				else if (this.radioButtonPDF.Checked)
				{
					// The PDF path opens no stream here. Its points are collected in
					// pointExportObjList and handed to the PDF tool after the station loop.
					if (!File.Exists(easyQP.Get().ActProjectDirName + @"eltis50_DBase.xml" ) )
					{
						MessageBox.Show("Die eltis50_DBase.xml konnte nicht gelesen werden. Bitte prüfen Sie die Verzeichnisse des Projekts.", "Meldung",  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else if (this.radioButtonASCII.Checked)
				{
					saveFileDialog2 = new SaveFileDialog();
					saveFileDialog2.DefaultExt = "ASC";
					saveFileDialog2.Filter = "ASCII (*.ASC)|*.ASC";
					saveFileDialog2.InitialDirectory = easyQP.Get().ActProjectDirName;
					saveFileDialog2.AddExtension = true;
					DialogResult result = saveFileDialog2.ShowDialog();
					if (saveFileDialog2.FileName != "")
					{
						sr = new System.IO.StreamWriter(saveFileDialog2.FileName, false, System.Text.Encoding.UTF8);
					}
				}
				else if (radioButton1.Checked)
				{
					// The same dialog is shown twice. The first file receives the slope lines
					// (sr), and the second, titled for areas, receives the distance lines (sr2).
					// Cancelling the first dialog skips the second.
					saveFileDialog2 = new SaveFileDialog();
					saveFileDialog2.DefaultExt = "ASC";
					saveFileDialog2.Filter = "ASCII (*.ASC)|*.ASC";
					saveFileDialog2.InitialDirectory = easyQP.Get().ActProjectDirName;
					saveFileDialog2.AddExtension = true;
					saveFileDialog2.Title = "Kanten Datei";
					DialogResult result = saveFileDialog2.ShowDialog();
					if (saveFileDialog2.FileName != "")
					{
						sr = new System.IO.StreamWriter(saveFileDialog2.FileName, false, System.Text.Encoding.ASCII);
						saveFileDialog2.Title = "Flächen Datei";

						DialogResult result2 = saveFileDialog2.ShowDialog();
						if (saveFileDialog2.FileName != "")
						{
							sr2 = new System.IO.StreamWriter(saveFileDialog2.FileName, false, System.Text.Encoding.UTF8);
						}
					}
				}
				else
				{
					// Only the YXZ format reaches this branch, because the check above requires
					// one of the five buttons to be checked.
					saveFileDialog2 = new SaveFileDialog();
					saveFileDialog2.DefaultExt = "csv";
					saveFileDialog2.Filter = "CSV (*.CSV)|*.CSV";
					saveFileDialog2.InitialDirectory = easyQP.Get().ActProjectDirName;
					saveFileDialog2.AddExtension = true;
					DialogResult result = saveFileDialog2.ShowDialog();
					if (saveFileDialog2.FileName != "")
					{
						sr = new System.IO.StreamWriter(saveFileDialog2.FileName, false, System.Text.Encoding.UTF8);
					}
				}

				// This cuts the display text off at the four-space gap written by
				// dataGridViewSelectedStations_SelectionChanged. A bare id stays as the trimmed
				// text taken before.
				if (this.comboBoxSelectHorizon.Text.IndexOf("    ") > 0)
				{
					selectedHorizont = this.comboBoxSelectHorizon.Text.Substring(0, this.comboBoxSelectHorizon.Text.IndexOf("    "));
				}


				string extendedStationId = "";

				// Hole aktuelle Achse (Ist-Zustand) 

				DataView achsenDV = new DataView(easyQP.Get().MainDataSet.Tables["QPAchsen"]);
				// The axis row is found by name. The part of its CON_ID_N before " - Ist-Zustand"
				// becomes the key into eltis_Achsgeometrie, so "A12 - Ist-Zustand" gives "A12".
				achsenDV.RowFilter = "CON_ID = '" + easyQP.Get().ActSelectedAxisName + "'";

				int idx = 0;

				if (achsenDV.Count > 0 || (easyQP.Get().ActSelectedAxisID == "" && easyQP.Get().ActSelectedAxisName != ""))
				{
					idx = achsenDV[0]["CON_ID_N"].ToString().IndexOf(" - Ist-Zustand");
					if (idx > -1)
					{
						extendedStationId =  achsenDV[0]["CON_ID_N"].ToString().Substring(0, idx).Trim();
					}
				}
				else
				{
					// Without that row, the axis id is used directly, but only when both the axis
					// id and the axis name are set. Otherwise the export stops with a message.
					if (easyQP.Get().ActSelectedAxisID != "" && easyQP.Get().ActSelectedAxisName != "")
					{
						extendedStationId =  easyQP.Get().ActSelectedAxisID;
					}
					else
					{
						DialogResult result2 = MessageBox.Show("Die Massenberechnung zur Strecke konnte nicht auf Grund von unvollständigen Informationen über die Strecke ermittelt werden.");
						return;
					}
				}

				DataView achsDV = new DataView(eltisDataSet.Tables["eltis_Achsgeometrie"]);
				achsDV.RowFilter = "CON_ID = '" +extendedStationId +  "'";

				if (achsDV.Count == 0)
				{
					DialogResult result2 = MessageBox.Show("Die Massenberechnung zur Strecke konnte nicht auf Grund von unvollständigen Informationen über die Strecke ermittelt werden. Fehler beim Suchen der Strecke.", "Meldung",  MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}

				// The axis definition is built once from the matching geometry rows. Each checked
				// point is then turned into coordinates by GetPoint3D, from its station and its
				// POINTXVAL and POINTYVAL.
				EQPAxisTool.EQPTAxisDef ad = new EQPAxisTool.EQPTAxisDef();

				ad.Init();
				ad.LoadData(achsDV);
				bool returnValue = ad.CreateGeomByDef();


				bool headerWrote = false;
				double wroteRows = 0.0;

				double n2 = 0.0;
				double diffX = 0;

				// Stations are processed in ascending QPStation order through the sorted view.
				// wroteRows counts the YXZ lines written for the current station only.
				for (int i = 0; i < stationDV.Count; i++)
				{
					wroteRows = 0.0;
					pointsDT = easyQP.Get().createFilteredSortedDataTable("w_dgm_measure_point", "CMPMEASURE_ID = '" + stationDV[i]["DGMMEASURE_ID"].ToString() +"' and HORIZONT_ID = '" + selectedHorizont + "'", "CMPMEASURE_ID", "");
					string stationUID = stationDV[i]["QPStation"].ToString();

					// A YXZ station that lacks a checked point stops the export: the file is
					// closed and deleted.
					void stopIncompleteYXZ()
					{
						// The message gives the station with two decimals, the number of points
						// found and the number of checked points. Being a local function, it reads
						// the current i and wroteRows.
						DialogResult result = MessageBox.Show(
							"Station "
							+ string.Format("{0:0.00}", double.Parse(stationDV[i]["QPStation"].ToString()))
							+ "  Es konnten nicht alle zu exportierenden Punkte ermittelt werden! Ermittelt "
							+ wroteRows.ToString()
							+ ", zu exportieren " + this.checkedListBoxPoints.CheckedItems.Count.ToString()
							+ "!   Abbruch!!!", "Meldung",  
							MessageBoxButtons.OK, 
							MessageBoxIcon.Stop
							);

						sr.Close();
						System.Windows.Forms.Application.DoEvents();
						if (System.IO.File.Exists(saveFileDialog2.FileName))
						{
							System.IO.File.Delete(saveFileDialog2.FileName);
						}
					}

					for (int j = 0; j < pointsDT.Rows.Count; j++)
					{
						if (this.radioButton1.Checked == true )
						{
							// Each of the two chosen points must match exactly one geo point of
							// this measure-point row. If either matches none or several, the
							// station writes no line in either file.
							geoDataTable = easyQP.Get().createFilteredSortedDataTable("eltis_GeoPoints", "STAGE = 'D" +  pointsDT.Rows[j]["GEOPOINTS_PROC"].ToString() + "' and SPLITT = '" + checkedListBoxPoints.GetItemText(checkedListBoxPoints.CheckedItems[0]) + "'", "SPLITT", "");
							if (geoDataTable.Rows.Count == 1)
							{
								PointF pointF = new PointF(float.Parse(geoDataTable.Rows[0]["POINTXVAL"].ToString()), float.Parse(geoDataTable.Rows[0]["POINTYVAL"].ToString()));

								geoDataTable = easyQP.Get().createFilteredSortedDataTable("eltis_GeoPoints", "STAGE = 'D" +  pointsDT.Rows[j]["GEOPOINTS_PROC"].ToString() + "' and SPLITT = '" + checkedListBoxPoints.GetItemText(checkedListBoxPoints.CheckedItems[1]) + "'", "SPLITT", "");
								if (geoDataTable.Rows.Count == 1)
								{
									PointF pointF2 = new PointF(float.Parse(geoDataTable.Rows[0]["POINTXVAL"].ToString()), float.Parse(geoDataTable.Rows[0]["POINTYVAL"].ToString()));
								
									n2 = (pointF.X - pointF2.X) / (pointF.Y - pointF2.Y);
									n2 = Math.Round(n2, 1);

									// Slope in percent: the Y difference over the X difference,
									// times 100, rounded to three places. Points (0, 0) and (4,
									// -0.1) give 0.1 / -4 * 100 = -2.5, and diffX becomes 4.
									n2 = Math.Round((double)((pointF.Y - pointF2.Y) / (pointF.X - pointF2.X) * 100f), 3);

									diffX = Math.Abs(pointF.X - pointF2.X);

									// The edge file receives the station with three decimals and
									// the slope. The area file receives the station and the
									// rounded X distance. In both, every "." becomes the chosen
									// decimal mark, and the chosen field separator goes between
									// the two values.
									sr.WriteLine(String.Format("{0:0.000}", double.Parse(stationDV[i]["QPStation"].ToString())).Replace(".", maskedTextBoxDecimalSeperator.Text.Trim()) + maskedTextBoxSeperator.Text.ToString().Trim() + n2.ToString().Replace(".", maskedTextBoxDecimalSeperator.Text.Trim()) );
									sr2.WriteLine(String.Format("{0:0.000}", double.Parse(stationDV[i]["QPStation"].ToString())).Replace(".", maskedTextBoxDecimalSeperator.Text.Trim()) + maskedTextBoxSeperator.Text.ToString().Trim() + Math.Round(diffX,3).ToString().Replace(".", maskedTextBoxDecimalSeperator.Text.Trim()) );
								}
							}

						}
						else
						{
							// All geo points of this row's process are read, sorted by SPLITT.
							// Only those whose name is checked in the list are converted and
							// written.
							geoDataTable = easyQP.Get().createFilteredSortedDataTable("eltis_GeoPoints", "STAGE = 'D" +  pointsDT.Rows[j]["GEOPOINTS_PROC"].ToString() + "'", "SPLITT", "");

							for (int geoIndex = 0; geoIndex < geoDataTable.Rows.Count; geoIndex++)
							{
								if (checkedListBoxPoints.CheckedItems.Contains(geoDataTable.Rows[geoIndex]["SPLITT"].ToString()) == true)
								{
									returnValue = ad.GetPoint3D(double.Parse(stationDV[i]["QPStation"].ToString()), double.Parse(geoDataTable.Rows[geoIndex]["POINTXVAL"].ToString()), double.Parse(geoDataTable.Rows[geoIndex]["POINTYVAL"].ToString()),ref geoPoint3D);

									pointTypeChar = geoDataTable.Rows[geoIndex]["SPLITT"].ToString().Substring(0,1);
							
									if (pointTypeChar == "P" || pointTypeChar == "E" || pointTypeChar == "T")
									{
										int.TryParse(geoDataTable.Rows[geoIndex]["SPLITT"].ToString().Substring(1), out convertedCurrentInpuntNumber);
									}

									if (this.radioButtonCSV.Checked)
									{
										// A CSV line holds the running point number, X, Y, Z and
										// the station, each followed by the chosen separator, then
										// ", " and the point name. Every "." in the numbers
										// becomes the chosen decimal mark.
										sr.WriteLine( 
											currentInputPointNumber.ToString()
											+ maskedTextBoxSeperator.Text.Trim()
											+ geoPoint3D.X.ToString().Replace(".", maskedTextBoxDecimalSeperator.Text.Trim())
											+ maskedTextBoxSeperator.Text.Trim()
											+ geoPoint3D.Y.ToString().Replace(".", maskedTextBoxDecimalSeperator.Text.Trim())
											+ maskedTextBoxSeperator.Text.Trim()
											+ geoPoint3D.Z.ToString().Replace(".", maskedTextBoxDecimalSeperator.Text.Trim())
											+ maskedTextBoxSeperator.Text.Trim()
											+ stationDV[i]["QPStation"].ToString().Replace(".", maskedTextBoxDecimalSeperator.Text.Trim())
											+ ", "
											+ geoDataTable.Rows[geoIndex]["SPLITT"].ToString()
											);

										currentInputPointNumber += 1;
									}

									else if (this.radioButtonASCII.Checked)
									{
										// The header and a blank line are written once per export,
										// before the first point.
										if(!headerWritten)
										{
											sr.WriteLine("     IPName       E/Rw       N/Hw         E_Arb |       N_Arb |   H_OK-RS |       REMARK");
											sr.WriteLine("" );
											headerWritten = true;
										}
										// Fixed-width line: the number is padded to 11 characters,
										// the station to 12, POINTXVAL and X and Y to 11, Z to 8.
										// The name and the horizon are padded or cut to exactly 30
										// characters, so "P1" is followed by 28 spaces.
										string zeileE = currentInputPointNumber.ToString().PadLeft(11, ' ')
											+ maskedTextBoxSeperator.Text.Trim()
											+ String.Format("{0:0.000}", double.Parse(stationDV[i]["QPStation"].ToString())).Replace(".", maskedTextBoxDecimalSeperator.Text.Trim()).PadLeft(12, ' ')
											+ maskedTextBoxSeperator.Text.Trim()
											+ String.Format("{0:0.000}", double.Parse(geoDataTable.Rows[geoIndex]["POINTXVAL"].ToString())).Replace(".", maskedTextBoxDecimalSeperator.Text.Trim()).PadLeft(11, ' ')
											+ maskedTextBoxSeperator.Text.Trim()
											+ String.Format("{0:0.000}", geoPoint3D.X).Replace(".", maskedTextBoxDecimalSeperator.Text.Trim()).PadLeft(11, ' ')
											+ maskedTextBoxSeperator.Text.Trim()
											+ String.Format("{0:0.000}", geoPoint3D.Y).Replace(".", maskedTextBoxDecimalSeperator.Text.Trim()).PadLeft(11, ' ')
											+ maskedTextBoxSeperator.Text.Trim()
											+ String.Format("{0:0.000}", geoPoint3D.Z).Replace(".", maskedTextBoxDecimalSeperator.Text.Trim()).PadLeft(8, ' ')
											+ maskedTextBoxSeperator.Text.Trim()
											+ geoDataTable.Rows[geoIndex]["SPLITT"].ToString().PadRight(30,' ').Substring(0, 30)
											+ maskedTextBoxSeperator.Text.Trim()
											+ pointsDT.Rows[j]["HORIZONT_ID"].ToString().PadRight(30,' ').Substring(0, 30)
											;


										sr.WriteLine(zeileE);

										currentInputPointNumber += 1;
									}

									else if (this.radioButtonPDF.Checked)
									{

										// The PDF format writes nothing here. Each point becomes
										// one PointExportObject, in station and then name order,
										// and the objects are rendered together after the loop.
										px = new PointExportObject(
											currentInputPointNumber.ToString(),
											stationDV[i]["QPStation"].ToString(),
											geoDataTable.Rows[geoIndex]["SPLITT"].ToString(),
											geoDataTable.Rows[geoIndex]["POINTXVAL"].ToString(),
											geoPoint3D.X.ToString(),
											geoPoint3D.Y.ToString(),
											geoPoint3D.Z.ToString(),
											pointsDT.Rows[j]["HORIZONT_ID"].ToString()
											);

										pointExportObjList.Add(px);
	
										currentInputPointNumber += 1;
									}
									else if (this.radioButtonYXZ.Checked)
									{
										// The header is written only once, while the first station
										// in the sorted view is processed. It states the station
										// count and the number of checked points per station.
										if (i==0 && !headerWrote)
										{
											sr.WriteLine("Achsenbezeichnung:" + easyQP.Get().ActSelectedAxisName + "  gemessen am " + selectedHorizont);
											sr.WriteLine("");
											sr.WriteLine("Spaltenkennung:  ID STATION     SORTID      PUNKTID    RECHTSWERT     HOCHWERT");
											sr.WriteLine("Einheit:                                          m            m           m");
											sr.WriteLine("Anzahl Stationen:" + stationDV.Count.ToString());
											sr.WriteLine("Anzahl Punkte je Station:" + checkedListBoxPoints.CheckedItems.Count.ToString());
											sr.WriteLine("Richtungen:" );
											headerWrote = true;
										}
										// Each value has two decimals and is right-aligned: the
										// station in 12 characters, X, Y and Z in 13 each. So 12.5
										// becomes seven spaces followed by "12.50".
										sr.WriteLine(
											string.Format("{0:0.00}", double.Parse(stationDV[i]["QPStation"].ToString())).PadLeft(12,' ').Replace(".", ".")
											+ string.Format("{0:0.00}", geoPoint3D.X).PadLeft(13, ' ').Replace(".", ".")
											+ string.Format("{0:0.00}", geoPoint3D.Y).PadLeft(13, ' ').Replace(".", ".")
											+ string.Format("{0:0.00}", geoPoint3D.Z).PadLeft(13, ' ').Replace(".", ".")
											);
										wroteRows += 1;
									}
								}
							}

							// The check runs after each measure-point row and uses the station's
							// running count. For example, with three points checked and two found,
							// the file is closed and deleted, and the export ends.
							if (this.radioButtonYXZ.Checked)
							{
								// Every station must yield every checked point.
								if (wroteRows < this.checkedListBoxPoints.CheckedItems.Count)
								{
									stopIncompleteYXZ();
									return;
								}
							}
						}
					}
					// In the YXZ format, a station that has no measure points at this horizon also
					// stops the export and removes the file.
					if (this.radioButtonYXZ.Checked && pointsDT.Rows.Count == 0)
					{
						stopIncompleteYXZ();
						return;
					}
				}
				if (this.radioButtonPDF.Checked)
				{
					// Renders the collected points, together with the project name, the axis name
					// and the horizon text, through the Drucken object named "Punkte2DGM".
					string errMsg = RalleVia.pdfTools.createPDF(new BELVOLIO.Fachkonzept.Drucken("Punkte2DGM", pointExportObjList, easyQP.Get().ActProjectName, easyQP.Get().ActSelectedAxisName, this.comboBoxSelectHorizon.Text.Trim()), "Export2Track2DGM", false, true);
				}
				else
				{
					// File-based formats are flushed and closed here. sr2 is set only for the
					// edge/area format.
					sr.Flush();
					sr.Close();
					if (sr2 != null)
					{
						sr2.Flush();
						sr2.Close();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Meldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Runs even after a reported exception or an empty file name, so the dialog always
			// closes after an export attempt.
			this.Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Sets every point to the state of the box. Each SetItemChecked call also raises
		/// checkedListBoxPoints_ItemCheck.
		/// </summary>
		private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
		{
			for (int i=0; i < this.checkedListBoxPoints.Items.Count; i++)
			{
				this.checkedListBoxPoints.SetItemChecked(i, this.checkBoxSelectAll.Checked);
			}

		}

		/// <summary>
		/// Auto-complete is switched off while the list is dropped down and switched back to
		/// SuggestAppend when it closes.
		/// </summary>
		private void comboBoxSelectHorizon_DropDown(object sender, EventArgs e)
		{
			this.comboBoxSelectHorizon.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.comboBoxSelectHorizon.AutoCompleteSource= System.Windows.Forms.AutoCompleteSource.ListItems;
		}

		private void comboBoxSelectHorizon_DropDownClosed(object sender, EventArgs e)
		{
			this.comboBoxSelectHorizon.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBoxSelectHorizon.AutoCompleteSource= System.Windows.Forms.AutoCompleteSource.ListItems;
		}

		/// <summary>
		/// PDF and YXZ disable the start-number and separator boxes, so the separator check in the
		/// export handler is skipped for them. CSV, ASCII and the edge/area format enable the boxes
		/// again.
		/// </summary>
		private void radioButtonPDF_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonPDF.Checked)
			{
				this.maskedTextBoxDecimalSeperator.Enabled = false;
				this.maskedTextBoxPunktnummer.Enabled = false;
				this.maskedTextBoxSeperator.Enabled = false;
			}
		}

		private void radioButtonYXZ_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonYXZ.Checked)
			{
				this.maskedTextBoxDecimalSeperator.Enabled = false;
				this.maskedTextBoxPunktnummer.Enabled = false;
				this.maskedTextBoxSeperator.Enabled = false;
			}
		}

		private void radioButtonASCII_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonASCII.Checked)
			{
				this.maskedTextBoxDecimalSeperator.Enabled = true;
				this.maskedTextBoxPunktnummer.Enabled = true;
				this.maskedTextBoxSeperator.Enabled = true;
			}
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButton1.Checked)
			{
				this.maskedTextBoxDecimalSeperator.Enabled = true;
				this.maskedTextBoxPunktnummer.Enabled = true;
				this.maskedTextBoxSeperator.Enabled = true;
			}
		}

		private void radioButtonCSV_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonCSV.Checked)
			{
				this.maskedTextBoxDecimalSeperator.Enabled = true;
				this.maskedTextBoxPunktnummer.Enabled = true;
				this.maskedTextBoxSeperator.Enabled = true;
			}
		}

		private void checkedListBoxPoints_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (this.checkedListBoxPoints.CheckedItems.Count > 1)
			{
				this.radioButton1.Enabled = false;
			}
			else
			{
				this.radioButton1.Enabled = true;;
			}
			
		}
	

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container. The base form is disposed in
			// either case.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointToDGM));
			this.comboBoxSelectHorizon = new System.Windows.Forms.ComboBox();
			this.checkedListBoxPoints = new System.Windows.Forms.CheckedListBox();
			this.buttonExportToDGM = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.radioButtonCSV = new System.Windows.Forms.RadioButton();
			this.labelPunktnummer = new System.Windows.Forms.Label();
			this.maskedTextBoxPunktnummer = new System.Windows.Forms.MaskedTextBox();
			this.radioButtonPDF = new System.Windows.Forms.RadioButton();
			this.radioButtonASCII = new System.Windows.Forms.RadioButton();
			this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
			this.dataGridViewSelectedStations = new System.Windows.Forms.DataGridView();
			this.labelPoints = new System.Windows.Forms.Label();
			this.labelHorizontSource = new System.Windows.Forms.Label();
			this.labelStations = new System.Windows.Forms.Label();
			this.radioButtonYXZ = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.labelDecimalSeperator = new System.Windows.Forms.Label();
			this.labelSeperator = new System.Windows.Forms.Label();
			this.maskedTextBoxDecimalSeperator = new System.Windows.Forms.MaskedTextBox();
			this.maskedTextBoxSeperator = new System.Windows.Forms.MaskedTextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectedStations)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxSelectHorizon
			// 
			this.comboBoxSelectHorizon.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.comboBoxSelectHorizon.ForeColor = System.Drawing.Color.Black;
			this.comboBoxSelectHorizon.FormattingEnabled = true;
			this.comboBoxSelectHorizon.Location = new System.Drawing.Point(240, 24);
			this.comboBoxSelectHorizon.Margin = new System.Windows.Forms.Padding(0);
			this.comboBoxSelectHorizon.Name = "comboBoxSelectHorizon";
			this.comboBoxSelectHorizon.Size = new System.Drawing.Size(204, 21);
			this.comboBoxSelectHorizon.TabIndex = 0;
			this.comboBoxSelectHorizon.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectHorizon_SelectedIndexChanged);
			// 
			// checkedListBoxPoints
			// 
			this.checkedListBoxPoints.CheckOnClick = true;
			this.checkedListBoxPoints.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.checkedListBoxPoints.ForeColor = System.Drawing.Color.Black;
			this.checkedListBoxPoints.FormattingEnabled = true;
			this.checkedListBoxPoints.Location = new System.Drawing.Point(240, 67);
			this.checkedListBoxPoints.Margin = new System.Windows.Forms.Padding(0);
			this.checkedListBoxPoints.Name = "checkedListBoxPoints";
			this.checkedListBoxPoints.Size = new System.Drawing.Size(204, 123);
			this.checkedListBoxPoints.TabIndex = 1;
			this.checkedListBoxPoints.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxPoints_ItemCheck);
			// 
			// buttonExportToDGM
			// 
			this.buttonExportToDGM.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.buttonExportToDGM.ForeColor = System.Drawing.Color.Black;
			this.buttonExportToDGM.Location = new System.Drawing.Point(66, 436);
			this.buttonExportToDGM.Margin = new System.Windows.Forms.Padding(0);
			this.buttonExportToDGM.Name = "buttonExportToDGM";
			this.buttonExportToDGM.Size = new System.Drawing.Size(171, 28);
			this.buttonExportToDGM.TabIndex = 2;
			this.buttonExportToDGM.Text = "Export in Track2DGM";
			this.buttonExportToDGM.UseVisualStyleBackColor = true;
			this.buttonExportToDGM.Click += new System.EventHandler(this.buttonExportToDGM_Click);
			// 
			// button2
			// 
			this.button2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.button2.ForeColor = System.Drawing.Color.Black;
			this.button2.Location = new System.Drawing.Point(249, 436);
			this.button2.Margin = new System.Windows.Forms.Padding(0);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(171, 28);
			this.button2.TabIndex = 3;
			this.button2.Text = "Abbrechen";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// radioButtonCSV
			// 
			this.radioButtonCSV.AutoSize = true;
			this.radioButtonCSV.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.radioButtonCSV.ForeColor = System.Drawing.Color.Black;
			this.radioButtonCSV.Location = new System.Drawing.Point(240, 313);
			this.radioButtonCSV.Name = "radioButtonCSV";
			this.radioButtonCSV.Size = new System.Drawing.Size(174, 17);
			this.radioButtonCSV.TabIndex = 8;
			this.radioButtonCSV.Text = "CSV Trenn/Dez/Punkt anpassbar";
			this.radioButtonCSV.UseVisualStyleBackColor = true;
			this.radioButtonCSV.CheckedChanged += new System.EventHandler(this.radioButtonCSV_CheckedChanged);
			// 
			// labelPunktnummer
			// 
			this.labelPunktnummer.AutoSize = true;
			this.labelPunktnummer.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.labelPunktnummer.ForeColor = System.Drawing.Color.Black;
			this.labelPunktnummer.Location = new System.Drawing.Point(257, 401);
			this.labelPunktnummer.Name = "labelPunktnummer";
			this.labelPunktnummer.Size = new System.Drawing.Size(107, 13);
			this.labelPunktnummer.TabIndex = 9;
			this.labelPunktnummer.Text = "Startnr. Einzelexport:";
			this.labelPunktnummer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// maskedTextBoxPunktnummer
			// 
			this.maskedTextBoxPunktnummer.Enabled = false;
			this.maskedTextBoxPunktnummer.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.maskedTextBoxPunktnummer.ForeColor = System.Drawing.Color.Black;
			this.maskedTextBoxPunktnummer.Location = new System.Drawing.Point(384, 398);
			this.maskedTextBoxPunktnummer.Margin = new System.Windows.Forms.Padding(0);
			this.maskedTextBoxPunktnummer.Name = "maskedTextBoxPunktnummer";
			this.maskedTextBoxPunktnummer.Size = new System.Drawing.Size(74, 22);
			this.maskedTextBoxPunktnummer.TabIndex = 10;
			this.maskedTextBoxPunktnummer.Text = "1";
			this.maskedTextBoxPunktnummer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// radioButtonPDF
			// 
			this.radioButtonPDF.AutoSize = true;
			this.radioButtonPDF.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.radioButtonPDF.ForeColor = System.Drawing.Color.Black;
			this.radioButtonPDF.Location = new System.Drawing.Point(240, 221);
			this.radioButtonPDF.Name = "radioButtonPDF";
			this.radioButtonPDF.Size = new System.Drawing.Size(174, 17);
			this.radioButtonPDF.TabIndex = 11;
			this.radioButtonPDF.TabStop = true;
			this.radioButtonPDF.Text = "Erstelle PDF, Excel und CSV";
			this.radioButtonPDF.UseVisualStyleBackColor = true;
			this.radioButtonPDF.CheckedChanged += new System.EventHandler(this.radioButtonPDF_CheckedChanged);
			// 
			// radioButtonASCII
			// 
			this.radioButtonASCII.AutoSize = true;
			this.radioButtonASCII.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.radioButtonASCII.ForeColor = System.Drawing.Color.Black;
			this.radioButtonASCII.Location = new System.Drawing.Point(240, 267);
			this.radioButtonASCII.Name = "radioButtonASCII";
			this.radioButtonASCII.Size = new System.Drawing.Size(180, 17);
			this.radioButtonASCII.TabIndex = 12;
			this.radioButtonASCII.TabStop = true;
			this.radioButtonASCII.Text = "Erzeuge ASCII Datei (Trimble)";
			this.radioButtonASCII.UseVisualStyleBackColor = true;
			this.radioButtonASCII.CheckedChanged += new System.EventHandler(this.radioButtonASCII_CheckedChanged);
			// 
			// checkBoxSelectAll
			// 
			this.checkBoxSelectAll.AutoSize = true;
			this.checkBoxSelectAll.Location = new System.Drawing.Point(240, 193);
			this.checkBoxSelectAll.Name = "checkBoxSelectAll";
			this.checkBoxSelectAll.Size = new System.Drawing.Size(124, 17);
			this.checkBoxSelectAll.TabIndex = 24;
			this.checkBoxSelectAll.Text = "alle Punkte auswählen";
			this.checkBoxSelectAll.UseVisualStyleBackColor = true;
			this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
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
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewSelectedStations.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewSelectedStations.GridColor = System.Drawing.Color.White;
			this.dataGridViewSelectedStations.Location = new System.Drawing.Point(12, 24);
			this.dataGridViewSelectedStations.Name = "dataGridViewSelectedStations";
			this.dataGridViewSelectedStations.ReadOnly = true;
			this.dataGridViewSelectedStations.RowHeadersVisible = false;
			this.dataGridViewSelectedStations.RowTemplate.Height = 20;
			this.dataGridViewSelectedStations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewSelectedStations.Size = new System.Drawing.Size(204, 396);
			this.dataGridViewSelectedStations.TabIndex = 21;
			// 
			// labelPoints
			// 
			this.labelPoints.AutoSize = true;
			this.labelPoints.Location = new System.Drawing.Point(237, 54);
			this.labelPoints.Name = "labelPoints";
			this.labelPoints.Size = new System.Drawing.Size(147, 13);
			this.labelPoints.TabIndex = 16;
			this.labelPoints.Text = "wähle Punkte für Flächenexport";
			// 
			// labelHorizontSource
			// 
			this.labelHorizontSource.AutoSize = true;
			this.labelHorizontSource.Location = new System.Drawing.Point(237, 8);
			this.labelHorizontSource.Name = "labelHorizontSource";
			this.labelHorizontSource.Size = new System.Drawing.Size(150, 13);
			this.labelHorizontSource.TabIndex = 15;
			this.labelHorizontSource.Text = "wähle Quelle für Punkte-Export";
			// 
			// labelStations
			// 
			this.labelStations.AutoSize = true;
			this.labelStations.Location = new System.Drawing.Point(9, 8);
			this.labelStations.Name = "labelStations";
			this.labelStations.Size = new System.Drawing.Size(57, 13);
			this.labelStations.TabIndex = 14;
			this.labelStations.Text = "wähle Station";
			// 
			// radioButtonYXZ
			// 
			this.radioButtonYXZ.AutoSize = true;
			this.radioButtonYXZ.Location = new System.Drawing.Point(240, 244);
			this.radioButtonYXZ.Name = "radioButtonYXZ";
			this.radioButtonYXZ.Size = new System.Drawing.Size(209, 17);
			this.radioButtonYXZ.TabIndex = 26;
			this.radioButtonYXZ.TabStop = true;
			this.radioButtonYXZ.Text = "Erzeuge YXZ Datei (Ost/Nord/markscheid.)";
			this.radioButtonYXZ.UseVisualStyleBackColor = true;
			this.radioButtonYXZ.CheckedChanged += new System.EventHandler(this.radioButtonYXZ_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(240, 290);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(246, 17);
			this.radioButton1.TabIndex = 27;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Erzeuge Kanten- und Flächen Datei (Track2D)";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// labelDecimalSeperator
			// 
			this.labelDecimalSeperator.AutoSize = true;
			this.labelDecimalSeperator.Location = new System.Drawing.Point(257, 344);
			this.labelDecimalSeperator.Name = "labelDecimalSeperator";
			this.labelDecimalSeperator.Size = new System.Drawing.Size(117, 13);
			this.labelDecimalSeperator.TabIndex = 28;
			this.labelDecimalSeperator.Text = "Dezimaltrennzeichen:";
			// 
			// labelSeperator
			// 
			this.labelSeperator.AutoSize = true;
			this.labelSeperator.Location = new System.Drawing.Point(257, 372);
			this.labelSeperator.Name = "labelSeperator";
			this.labelSeperator.Size = new System.Drawing.Size(78, 13);
			this.labelSeperator.TabIndex = 29;
			this.labelSeperator.Text = "Trennzeichen:";
			// 
			// maskedTextBoxDecimalSeperator
			// 
			this.maskedTextBoxDecimalSeperator.Enabled = false;
			this.maskedTextBoxDecimalSeperator.Location = new System.Drawing.Point(384, 341);
			this.maskedTextBoxDecimalSeperator.Name = "maskedTextBoxDecimalSeperator";
			this.maskedTextBoxDecimalSeperator.Size = new System.Drawing.Size(74, 22);
			this.maskedTextBoxDecimalSeperator.TabIndex = 30;
			this.maskedTextBoxDecimalSeperator.Text = ".";
			this.maskedTextBoxDecimalSeperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// maskedTextBoxSeperator
			// 
			this.maskedTextBoxSeperator.Enabled = false;
			this.maskedTextBoxSeperator.Location = new System.Drawing.Point(384, 369);
			this.maskedTextBoxSeperator.Name = "maskedTextBoxSeperator";
			this.maskedTextBoxSeperator.Size = new System.Drawing.Size(74, 22);
			this.maskedTextBoxSeperator.TabIndex = 31;
			this.maskedTextBoxSeperator.Text = "\\t";
			this.maskedTextBoxSeperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// PointToDGM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(496, 476);
			this.Controls.Add(this.maskedTextBoxSeperator);
			this.Controls.Add(this.maskedTextBoxDecimalSeperator);
			this.Controls.Add(this.labelSeperator);
			this.Controls.Add(this.labelDecimalSeperator);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.radioButtonYXZ);
			this.Controls.Add(this.checkBoxSelectAll);
			this.Controls.Add(this.comboBoxSelectHorizon);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.checkedListBoxPoints);
			this.Controls.Add(this.buttonExportToDGM);
			this.Controls.Add(this.maskedTextBoxPunktnummer);
			this.Controls.Add(this.dataGridViewSelectedStations);
			this.Controls.Add(this.labelPunktnummer);
			this.Controls.Add(this.radioButtonASCII);
			this.Controls.Add(this.labelPoints);
			this.Controls.Add(this.radioButtonPDF);
			this.Controls.Add(this.labelHorizontSource);
			this.Controls.Add(this.labelStations);
			this.Controls.Add(this.radioButtonCSV);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(800, 620);
			this.Name = "PointToDGM";
			this.Text = "Export in DGM";
			this.Load += new System.EventHandler(this.PointToDGM_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectedStations)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
