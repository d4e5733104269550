/*
 * Provides a fixed-size dialog that builds vertical construction points between two horizons along
 * the selected axis. The constructor collects the distinct HorizonID values into the first horizon
 * combo box. Picking a first horizon fills the second combo box with the remaining ones, and
 * picking a second horizon fills both station combo boxes. OK checks that every selection is made,
 * runs createVerticalAndAddToDataSet for the left side, the right side or both, then redraws the
 * main form and closes. For each axis station in the range, that method intersects a short
 * vertical line with one horizon's polyline and stores the result under the other horizon's main
 * point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELVOLIO.Fachkonzept;
using DevExpress.XtraBars;
using GeometrieManager;
using System.Collections;


namespace BELVOLIO.Visualisierung {
    public class CVerticalHorizon : Form {

		/// <summary>
		/// Owning main form: supplies the data set, the selected axis, TabV for inserting points,
		/// and redrawing.
		/// </summary>
		private easyQP mainForm;



		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboBoxFirstHorizon;
		private System.Windows.Forms.ComboBox comboBoxSecondHorizon;
		private System.Windows.Forms.Label LabelFirstHorizon;
		private System.Windows.Forms.Label labelSecondHorizon;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.ComboBox comboBoxAuswahl;
		private System.Windows.Forms.ComboBox comboBoxVonStation;
		private System.Windows.Forms.ComboBox comboBoxBisStation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Points at the main form's data set once the constructor runs. It is passed by ref to
		/// DistinctHelper, which creates the temporary "NewHorizons" table there.
		/// </summary>
		private System.Data.DataSet tmpDataSet = new DataSet();
		/// <summary>
		/// Distinct horizon IDs as strings. It is the data source of the first combo box and the
		/// source list that the second combo box is rebuilt from.
		/// </summary>
		private System.Collections.ArrayList horizonList = new ArrayList();

		
		
		public CVerticalHorizon(easyQP mainForm) {
			//	Der Aufruf ist für Windows-Formulardesigner erforderlich.

			InitializeComponent();
			this.mainForm = mainForm;

			tmpDataSet = mainForm.MainDataSet;

			DataTable workTable = new DataTable();
			// With no axis selected, every row of T_Achslagehoehen is used instead of only the
			// current axis's horizons.
			if (this.mainForm.ActSelectedAxisID != "") {
				workTable = this.mainForm.TabV.getHorizonsOfCurrentAxis(this.mainForm.ActSelectedAxisID);
			} else {
				workTable = this.mainForm.MainDataSet.Tables["T_Achslagehoehen"];				
			}

			AchsManager.DistinctHelper distHelp = new AchsManager.DistinctHelper(ref tmpDataSet);
			DataTable horizonTable = distHelp.SelectDistinct("NewHorizons", workTable, "HorizonID");

			// Reads the "NewHorizons" table through easyQP.Get(), the table that SelectDistinct
			// just added.
			for (int i = 0; i < easyQP.Get().MainDataSet.Tables["NewHorizons"].Rows.Count;i++) {
				horizonList.Add(easyQP.Get().MainDataSet.Tables["NewHorizons"].Rows[i]["HorizonID"].ToString());
			}

			// Drops the temporary table once its IDs are copied, so the data set holds no leftover
			// "NewHorizons" table.
			this.mainForm.MainDataSet.Tables.Remove("NewHorizons");
			this.comboBoxFirstHorizon.DataSource = horizonList;
		}



		/// <summary>
		/// All five combo boxes must be non-empty, otherwise an error box is shown. Text in the
		/// side selection other than the three known values passes the check but creates nothing,
		/// and the form still redraws and closes.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e) {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			if (comboBoxAuswahl.Text != "") {
				if (comboBoxFirstHorizon.Text != "") {
					if (comboBoxSecondHorizon.Text != "") {
						if (comboBoxVonStation.Text != "") {
							if (comboBoxBisStation.Text != "") {

								if (comboBoxAuswahl.Text == "links") {
									this.createVerticalAndAddToDataSet("links");
								} else if (comboBoxAuswahl.Text == "rechts") {
									this.createVerticalAndAddToDataSet("rechts");
								} else if (comboBoxAuswahl.Text == "beide Seiten") {
									// Both sides run in sequence, left first, each inserting its
									// own set of points.
									this.createVerticalAndAddToDataSet("links");
									this.createVerticalAndAddToDataSet("rechts");
								}

								// Redraws the active horizon so the new points show before the
								// dialog closes.
								mainForm.drawGraphics(mainForm.ActSelectedHorizonID, false);
								this.Close();

								this.Cursor = System.Windows.Forms.Cursors.Default;
								return;
							}
						}
					}
				}
			}

			MessageBox.Show("Mindestens ein Parameter ist nicht ausgewählt! Bitte prüfen Sie die Eingabe.", "Parameter", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Creates one vertical point per axis station between the von and bis values, for the
		/// given side ("links" or "rechts"). Stations where a lookup comes back empty or no
		/// intersection is found are skipped silently.
		/// </summary>
		private void createVerticalAndAddToDataSet(string direction) {
			PointF newVPoint = new PointF(0,0);
			DataTable firstHorTable = new DataTable();
			PointF pAxMainPoint = new PointF(0, 0);
			DataTable vonStaTable = new DataTable();
			DataTable bisStaTable = new DataTable();
			DataTable distincHorTab = new DataTable();
			DataTable firstMainPointDataTable = new DataTable();
			DataTable secondMainPointDataTable = new DataTable();
			var myGeoTool = GeoTool.Get();
			PointF from, to;
			GeoPoint res;
			GeoPoint first;
			GeoPoint second;
			GeoPoint pointFirst;
			GeoPoint pointSecond;
			string vertMainPointType = "";
			int vertPointID = -1;

			//Überprüfung ob auf der Vorwärtsachse die gültigen Start und Endpunkte gewählt wurden//
			if (double.Parse(comboBoxBisStation.Text.Trim()) <= double.Parse(comboBoxVonStation.Text.Trim())) {
				// Equal von and bis values also land here, so a range needs two distinct stations.
				MessageBox.Show("Die Wahl der Start- bzw. Endschnittpunkt ist ungültig. Bitte überprüfen Sie Ihre Eingabe.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return;
			}


			if (comboBoxFirstHorizon.Text.Trim() != "") {
				if (comboBoxSecondHorizon.Text.Trim() != "") {
					if (comboBoxVonStation.Text.Trim() != "") {
						if (comboBoxBisStation.Text.Trim() != "") {
							// BETWEEN includes both end stations. The raw combo box texts go
							// straight into the filter, and the rows come back in ascending
							// station order.
							DataTable backMainPiontTable = easyQP.Get().createFilteredSortedDataTable("T_Hauptpunkte_achsbezogen", "AchseID = " + mainForm.ActSelectedAxisID + " AND Station BETWEEN " + comboBoxVonStation.Text.Trim() + " AND " + comboBoxBisStation.Text.Trim() + "", "Station ASC","",null);								

							for (int b = 0; b < backMainPiontTable.Rows.Count; b++) {
								// Single quotes are doubled so a horizon name containing ' stays
								// valid inside the filter literal. Only the first matching main
								// point (lowest HauptpunktID) of each horizon is used.
								firstMainPointDataTable = mainForm.createFilteredSortedDataTable("T_Hauptpunkte", "Station = " + backMainPiontTable.Rows[b]["Station"].ToString() + " AND Horizontbezeichnung='" + comboBoxFirstHorizon.Text.Trim().Replace("'", "''") + "'", "HauptpunktID ASC","",null);
								secondMainPointDataTable = mainForm.createFilteredSortedDataTable("T_Hauptpunkte", "Station = " + backMainPiontTable.Rows[b]["Station"].ToString() + " AND Horizontbezeichnung='" + comboBoxSecondHorizon.Text.Trim().Replace("'", "''") + "'", "HauptpunktID ASC", "", null);
								if (firstMainPointDataTable.Rows.Count > 0) {
									if (secondMainPointDataTable.Rows.Count > 0) {
										// Axis position points of each main point, sorted by ID.
										// The left side reads row 0 and the right side reads the
										// last row.
										vonStaTable = mainForm.createFilteredSortedDataTable("T_Achslagepunkte", "HauptpunktID='" + firstMainPointDataTable.Rows[0]["HauptpunktID"].ToString() + "'", "AchslagepunktID ASC", "", null);
										bisStaTable = mainForm.createFilteredSortedDataTable("T_Achslagepunkte", "HauptpunktID='" + secondMainPointDataTable.Rows[0]["HauptpunktID"].ToString() + "'", "AchslagepunktID ASC", "", null);
										if (vonStaTable.Rows.Count != 0) {
											if (bisStaTable.Rows.Count != 0) {
												// Left side: the table whose first station lies
												// further right receives the point. The vertical is
												// placed 0.001 left of that first point and
												// intersected with the other table's polyline.
												// Example: von starts at 2.0 and bis at 3.5, so the
												// vertical sits at X=3.499 and the von segments are
												// searched.
												if (direction == "links") {
													// Tie on the first station: von is moved 0.001
													// lower, which makes bis the receiving table.
													// Example: 2.0 and 2.0 become 1.999 and 2.0, and the
													// vertical lands at 1.999.
													if (double.Parse(vonStaTable.Rows[0]["Station"].ToString()) == double.Parse(bisStaTable.Rows[0]["Station"].ToString())) {
														double vonStaOnly = double.Parse(vonStaTable.Rows[0]["Station"].ToString()) - 0.001;
														vonStaTable.Rows[0]["Station"] = vonStaOnly.ToString();
													}

													if (double.Parse(vonStaTable.Rows[0]["Station"].ToString()) < double.Parse(bisStaTable.Rows[0]["Station"].ToString()))  {
														pAxMainPoint = new PointF(float.Parse(bisStaTable.Rows[0]["Station"].ToString()) - 0.001F, float.Parse(bisStaTable.Rows[0]["Abstand"].ToString()));
														distincHorTab = vonStaTable;
														firstHorTable = bisStaTable;
													} else {
														pAxMainPoint = new PointF(float.Parse(vonStaTable.Rows[0]["Station"].ToString()) - 0.001F, float.Parse(vonStaTable.Rows[0]["Abstand"].ToString()));
														distincHorTab = bisStaTable;
														firstHorTable = vonStaTable;
													}
												} else if(direction == "rechts") {
													if (double.Parse(vonStaTable.Rows[vonStaTable.Rows.Count - 1]["Station"].ToString()) == double.Parse(bisStaTable.Rows[bisStaTable.Rows.Count - 1]["Station"].ToString())) {
														double vonStaOnly = double.Parse(vonStaTable.Rows[vonStaTable.Rows.Count - 1]["Station"].ToString()) + 0.001;
														vonStaTable.Rows[vonStaTable.Rows.Count - 1]["Station"] = vonStaOnly.ToString();
													}

													if (double.Parse(vonStaTable.Rows[vonStaTable.Rows.Count - 1]["Station"].ToString()) < double.Parse(bisStaTable.Rows[bisStaTable.Rows.Count - 1]["Station"].ToString())) {
														pAxMainPoint = new PointF(float.Parse(vonStaTable.Rows[vonStaTable.Rows.Count - 1]["Station"].ToString()) + 0.001F, float.Parse(vonStaTable.Rows[vonStaTable.Rows.Count - 1]["Abstand"].ToString()));
														distincHorTab = bisStaTable;
														firstHorTable = vonStaTable;
													} else {
														pAxMainPoint = new PointF(float.Parse(bisStaTable.Rows[bisStaTable.Rows.Count - 1]["Station"].ToString()) + 0.001F, float.Parse(bisStaTable.Rows[bisStaTable.Rows.Count - 1]["Abstand"].ToString()));
														distincHorTab = vonStaTable;
														firstHorTable = bisStaTable;
													}
												}
												// The vertical segment spans the rounded Abstand
												// ±100 at the chosen station. Example: Abstand 12.4
												// gives Y from 112 down to -88.
												var vLength = pAxMainPoint.X;
												var vInstrumentErrorPositiv = Math.Round(Convert.ToDouble(pAxMainPoint.Y)) + 100;
												var vInstrumentErrorNegativ = Math.Round(Convert.ToDouble(pAxMainPoint.Y)) - 100;

												bool meetPointFound = false;
												// Walks consecutive point pairs as segments and
												// stops at the first MeetAbsolute hit. A table with
												// fewer than two rows yields no segment, so its
												// station is skipped.
												for(int i = 0; i < distincHorTab.Rows.Count - 1; i++) {
													from = new PointF(float.Parse(distincHorTab.Rows[i]["Station"].ToString()), float.Parse(distincHorTab.Rows[i]["Abstand"].ToString()));
													to = new PointF(float.Parse(distincHorTab.Rows[i + 1]["Station"].ToString()), float.Parse(distincHorTab.Rows[i + 1]["Abstand"].ToString()));
													res = new GeoPoint();
													first = new GeoPoint(Double.Parse(from.X.ToString()), Double.Parse(from.Y.ToString()));
													second = new GeoPoint(Double.Parse(to.X.ToString()), Double.Parse(to.Y.ToString()));
													pointFirst = new GeoPoint(vLength, vInstrumentErrorPositiv);
													pointSecond = new GeoPoint(vLength, vInstrumentErrorNegativ);
													if (myGeoTool.GetMeetPoint(first, second, pointFirst, pointSecond, ref res) == GeoTool.MeetPointDef.MeetAbsolute) {
														newVPoint = new PointF(Convert.ToSingle(res.X), Convert.ToSingle(res.Y));
														meetPointFound = true;
														break;
													}
												}
												if (!meetPointFound) {
													continue;
												}
												// The new point hangs under the receiving table's
												// main point, and the call returns its ID and main
												// point type for the stock entry.
												mainForm.TabV.insertPointToDataSet(firstHorTable.Rows[0]["HauptpunktID"].ToString(), newVPoint.X.ToString(), newVPoint.Y.ToString(), out vertPointID, out vertMainPointType, "", mainForm);

												mainForm.useGridEvents = false;
												mainForm.useGridEvents = true;

												string mainPointTyp = "";
												// Takes the type from whichever horizon's main point
												// received the point.
												if(firstMainPointDataTable.Rows[0]["HauptpunktID"].ToString() == firstHorTable.Rows[0]["HauptpunktID"].ToString()) {
													mainPointTyp = firstMainPointDataTable.Rows[0]["Haupttyp"].ToString();
												} else {
													mainPointTyp = secondMainPointDataTable.Rows[0]["Haupttyp"].ToString();

												}

												// Names the stock entry "Vertikal_" plus the axis
												// station with two decimals, so station 12.5 gives
												// "Vertikal_12.50".
												mainForm.addNewConstructedPointToStock(firstHorTable.Rows[0]["HauptpunktID"].ToString(), string.Format("Vertikal_{0:0.00}", double.Parse(backMainPiontTable.Rows[b]["Station"].ToString())), mainPointTyp, vertPointID.ToString(), vertMainPointType, newVPoint.X.ToString(), newVPoint.Y.ToString(), "Temporärer Hauptpunkt", false);
											}
										}
									}
								}
							}

						}
					}
				}
			}
			
		}

		/// <summary>
		/// Rebuilds the second list without the first selection and enables it, since the designer
		/// starts it disabled.
		/// </summary>
		private void comboBoxFirstHorizon_SelectedIndexChanged(object sender, System.EventArgs e) {
			comboBoxSecondHorizon.Items.Clear();
			for(int i = 0; i < horizonList.Count; i++) {
				if(horizonList[i].ToString() != comboBoxFirstHorizon.Text.Trim()) {					
					comboBoxSecondHorizon.Items.Add(horizonList[i].ToString());
				}
			}
			comboBoxSecondHorizon.Enabled = true;
		}

		private void comboBoxSecondHorizon_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Each station combo box gets its own table, sorted with the highest station first. If
			// they shared one table they would share one binding position, and choosing a station
			// in one box would move the other.
			DataTable stations = easyQP.Get().createFilteredSortedDataTable("T_Hauptpunkte_achsbezogen", "AchseID = " + mainForm.ActSelectedAxisID + "", "Station DESC", "",null);
			this.comboBoxVonStation.DataSource = stations;
			this.comboBoxVonStation.DisplayMember = "Station";

			DataTable stations2 = easyQP.Get().createFilteredSortedDataTable("T_Hauptpunkte_achsbezogen", "AchseID = " + mainForm.ActSelectedAxisID + "", "Station DESC", "",null);
			this.comboBoxBisStation.DataSource = stations2;
			this.comboBoxBisStation.DisplayMember = "Station";

		}

        /// <summary>
        /// Closes without creating anything. With the control box off, this button and OK are the
        /// dialog's way out.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            this.Close();
        }



		/// <summary>
		/// Disposes designer components before the base form.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}

		#region "Vom Windows Form Designer generierter Code"
		/// <summary>
		/// Lays the controls out in a 7-column, 10-row table inside a fixed 355×250 window.
		/// </summary>
		private void InitializeComponent() {
			this.comboBoxFirstHorizon = new System.Windows.Forms.ComboBox();
			this.comboBoxSecondHorizon = new System.Windows.Forms.ComboBox();
			this.LabelFirstHorizon = new System.Windows.Forms.Label();
			this.labelSecondHorizon = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.comboBoxAuswahl = new System.Windows.Forms.ComboBox();
			this.comboBoxVonStation = new System.Windows.Forms.ComboBox();
			this.comboBoxBisStation = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBoxFirstHorizon
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.comboBoxFirstHorizon, 2);
			this.comboBoxFirstHorizon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxFirstHorizon.ForeColor = System.Drawing.Color.Black;
			this.comboBoxFirstHorizon.FormattingEnabled = true;
			this.comboBoxFirstHorizon.Location = new System.Drawing.Point(10, 38);
			this.comboBoxFirstHorizon.Name = "comboBoxFirstHorizon";
			this.comboBoxFirstHorizon.Size = new System.Drawing.Size(149, 21);
			this.comboBoxFirstHorizon.TabIndex = 0;
			this.comboBoxFirstHorizon.SelectedIndexChanged += new System.EventHandler(this.comboBoxFirstHorizon_SelectedIndexChanged);
			// 
			// comboBoxSecondHorizon
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.comboBoxSecondHorizon, 2);
			this.comboBoxSecondHorizon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxSecondHorizon.Enabled = false;
			this.comboBoxSecondHorizon.ForeColor = System.Drawing.Color.Black;
			this.comboBoxSecondHorizon.FormattingEnabled = true;
			this.comboBoxSecondHorizon.Location = new System.Drawing.Point(179, 38);
			this.comboBoxSecondHorizon.Name = "comboBoxSecondHorizon";
			this.comboBoxSecondHorizon.Size = new System.Drawing.Size(149, 21);
			this.comboBoxSecondHorizon.TabIndex = 1;
			this.comboBoxSecondHorizon.SelectedIndexChanged += new System.EventHandler(this.comboBoxSecondHorizon_SelectedIndexChanged);
			// 
			// LabelFirstHorizon
			// 
			this.LabelFirstHorizon.AutoSize = true;

			this.tableLayoutPanel1.SetColumnSpan(this.LabelFirstHorizon, 2);
			this.LabelFirstHorizon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LabelFirstHorizon.ForeColor = System.Drawing.Color.Black;
			this.LabelFirstHorizon.Location = new System.Drawing.Point(10, 8);
			this.LabelFirstHorizon.Name = "LabelFirstHorizon";
			this.LabelFirstHorizon.Size = new System.Drawing.Size(149, 27);
			this.LabelFirstHorizon.TabIndex = 2;
			this.LabelFirstHorizon.Text = "Horizont (vorne):";
			this.LabelFirstHorizon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSecondHorizon
			// 
			this.labelSecondHorizon.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.labelSecondHorizon, 2);
			this.labelSecondHorizon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSecondHorizon.ForeColor = System.Drawing.Color.Black;
			this.labelSecondHorizon.Location = new System.Drawing.Point(179, 8);
			this.labelSecondHorizon.Name = "labelSecondHorizon";
			this.labelSecondHorizon.Size = new System.Drawing.Size(149, 27);
			this.labelSecondHorizon.TabIndex = 3;
			this.labelSecondHorizon.Text = "Horizont (hinten):";
			this.labelSecondHorizon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonOK
			// 
			this.buttonOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonOK.ForeColor = System.Drawing.Color.Black;
			this.buttonOK.Location = new System.Drawing.Point(92, 178);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(0);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(70, 27);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// comboBoxAuswahl
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.comboBoxAuswahl, 5);
			this.comboBoxAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxAuswahl.ForeColor = System.Drawing.Color.Black;
			this.comboBoxAuswahl.FormattingEnabled = true;
			this.comboBoxAuswahl.Items.AddRange(new object[] {
            "",
            "links",
            "rechts",
            "beide Seiten"});
			this.comboBoxAuswahl.Location = new System.Drawing.Point(10, 146);
			this.comboBoxAuswahl.Name = "comboBoxAuswahl";
			this.comboBoxAuswahl.Size = new System.Drawing.Size(318, 21);
			this.comboBoxAuswahl.TabIndex = 6;

			// 
			// comboBoxVonStation
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.comboBoxVonStation, 2);

			this.comboBoxVonStation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxVonStation.ForeColor = System.Drawing.Color.Black;
			this.comboBoxVonStation.FormattingEnabled = true;
			this.comboBoxVonStation.Location = new System.Drawing.Point(10, 92);
			this.comboBoxVonStation.Name = "comboBoxVonStation";
			this.comboBoxVonStation.Size = new System.Drawing.Size(149, 21);
			this.comboBoxVonStation.TabIndex = 7;
			// 
			// comboBoxBisStation
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.comboBoxBisStation, 2);

			this.comboBoxBisStation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxBisStation.ForeColor = System.Drawing.Color.Black;
			this.comboBoxBisStation.FormattingEnabled = true;
			this.comboBoxBisStation.Location = new System.Drawing.Point(179, 92);
			this.comboBoxBisStation.Name = "comboBoxBisStation";
			this.comboBoxBisStation.Size = new System.Drawing.Size(149, 21);
			this.comboBoxBisStation.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(10, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(149, 27);
			this.label1.TabIndex = 9;
			this.label1.Text = "von Achs-Station:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.label2, 2);
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(179, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(149, 27);
			this.label2.TabIndex = 10;
			this.label2.Text = "bis Achs-Station:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.label3, 2);
			this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(10, 116);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(149, 27);
			this.label3.TabIndex = 11;
			this.label3.Text = "Lagepunkte links/rechts:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button1
			// 
			this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button1.ForeColor = System.Drawing.Color.Black;
			this.button1.Location = new System.Drawing.Point(176, 178);
			this.button1.Margin = new System.Windows.Forms.Padding(0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(70, 27);
			this.button1.TabIndex = 12;
			this.button1.Text = "Abbrechen";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.Controls.Add(this.LabelFirstHorizon, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.button1, 4, 8);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxFirstHorizon, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.buttonOK, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxAuswahl, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.label3, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.labelSecondHorizon, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxBisStation, 4, 4);
			this.tableLayoutPanel1.Controls.Add(this.label2, 4, 3);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxVonStation, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxSecondHorizon, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.label1, 1, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 10;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(339, 211);
			this.tableLayoutPanel1.TabIndex = 13;
			// 
			// CVerticalHorizon
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(339, 211);
            this.ControlBox = false;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.Black;
			this.MaximumSize = new System.Drawing.Size(355, 250);
			this.MinimumSize = new System.Drawing.Size(355, 250);
			this.Name = "CVerticalHorizon";
			this.Text = "Achslagedarstellung Vertikale";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
