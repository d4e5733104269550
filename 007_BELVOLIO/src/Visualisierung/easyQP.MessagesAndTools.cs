/*
 * Partial code of the main form that draws and lists data from the form's shared DataSet `ds`,
 * macro XML files and the `gcMain` graphics control. It previews one macro's profile segment by
 * segment and shows the selected segment's values in the property grid. It drives a two-row
 * message panel and sizes combobox drop-downs to their text. It adds stations that curve groups
 * reference but `DIS` lacks, and lists horizons and their colours. It also restyles controls,
 * owner-draws status bar panels and shows or hides tree node checkboxes through Win32 messages.
 * Most methods read the currently selected axis, station, horizon or macro from form fields.
 */
namespace BELVOLIO.Visualisierung {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using System.IO;
	using BELVOLIO.Util;
	using BELVOLIO.Fachkonzept;
	using BELVOLIO.Datenhaltung;
	using DevExpress.XtraEditors;
	using DevExpress.LookAndFeel;
	using GeometrieManager;
	using DevExpress.Utils;
using System.Collections;

	/// <summary>
	/// Zusammenfassung für main.
	/// </summary>
	public partial class easyQP : System.Windows.Forms.Form {
		#region draw macro values:
		/// <summary>
		/// Loads `&lt;macroDir&gt;\&lt;actMacroName&gt;.xml` and draws its `Geometrie` points (X
		/// against Chainage) as a polyline. `makroSegmentIndex` is 1-based: segment n joins points
		/// n-1 and n and is drawn red, and all others are drawn gray. A load failure only shows a
		/// message, and drawing continues with whatever the DataSet holds.
		/// </summary>
		public void drawMacroValues(bool isReset) {
			ArrayList berechnet_Neigung = new ArrayList();
			ArrayList berechnet_Länge = new ArrayList();
			DataSet data = new DataSet();
			data.Clear();
			// Einlesen Makro-DB
			try {
				// Appends to the stored macro path on each call, so `actMacroName` must be set
				// before this method runs.
				XmlReadMode readMode = data.ReadXml(macroDir + "\\" + this.actMacroName + ".xml");
			} catch (System.Exception e) {
				DialogResult dialogresult = MessageBox.Show("Das Makro kann nicht geladen werden!", "Fehler beim Laden des Makros: " + e.Message,MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			DataView geometrieView = new DataView(data.Tables["Geometrie"]);
			DataView attributView = new DataView(data.Tables["Attribut"]);
			string Neigung_string ="";
			string Länge_string="";

			// With N points there are N-1 segments. "Previous" is enabled only from segment 2 on,
			// and "Next" only below segment N-1.
			if (makroSegmentIndex > 1) {
				this.toolStripButtonPreviousSegment.Enabled = true;
			} else {
				this.toolStripButtonPreviousSegment.Enabled = false;
			}
			if (makroSegmentIndex<geometrieView.Count-1) {
				this.toolStripButtonNextSegment.Enabled = true;
			} else {
				this.toolStripButtonNextSegment.Enabled = false;
			}

			gcMain.GL.Clear();
			gcMain.GL.AddAdaptiveModesOn();
			gcMain.GL.AddBorderFillModes(true,true);
			gcMain.GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Green);
			GeoLine oneLine = new GeoLine();

			for (int i = 0; i < geometrieView.Count; i++) {
				if (i < geometrieView.Count - 1) {
					// Slope angle of segment i from the Chainage and X deltas. Example: points
					// (0,0) and (2,1) give phi = atan(0.5), about 26.565°.
					double phi = Math.Atan((double.Parse(geometrieView[i + 1]["Chainage"].ToString()) - double.Parse(geometrieView[i]["Chainage"].ToString()))
						/ (double.Parse(geometrieView[i + 1]["X"].ToString()) - double.Parse(geometrieView[i]["X"].ToString())));
					double Neigung_degree = phi * 180 / Math.PI;
					double Neigung_Prozent = Math.Tan(Neigung_degree * Math.PI / 180) * 100;
					string Nigung_string = string.Format("{0:0.000}", Neigung_Prozent);
					// 1/tan(phi) is dX/dChainage. For the example that is 2/1, shown as "Radius:
					// 2.000". A horizontal segment (0°) keeps an empty string instead.
					double Bogenradius_calc = 1 / Math.Tan(Neigung_degree * Math.PI / 180);
					Neigung_string ="";
					// Segment length is dX/cos(phi). For the example, 2/cos(26.565°) = 2.236.
					double Länge = -(double.Parse(geometrieView[i]["X"].ToString())-double.Parse(geometrieView[i+1]["X"].ToString())) / Math.Cos(phi);
					Länge_string = string.Format("{0:0.000}", Länge);
					if (Neigung_degree != 0) {
						Neigung_string = "Radius: " + string.Format("{0:0.000}", (Bogenradius_calc));
					}
					// One entry is added per segment, so index k-1 of both lists belongs to
					// segment k.
					berechnet_Länge.Add(Länge_string);
					berechnet_Neigung.Add(Neigung_string);
					GeoLine line = new GeoLine(new GeoPoint(double.Parse(geometrieView[i]["X"].ToString()), double.Parse(geometrieView[i]["Chainage"].ToString())),
						 new GeoPoint(double.Parse(geometrieView[i + 1]["X"].ToString()), double.Parse(geometrieView[i + 1]["Chainage"].ToString())));
					if (i == makroSegmentIndex-1) {
						gcMain.GL.AddColorDef(System.Drawing.Color.Red, System.Drawing.Color.Green);
						gcMain.GL.AddLine2D(line, 1.0);
					} else {
						gcMain.GL.AddColorDef(System.Drawing.Color.Gray, System.Drawing.Color.Green);
						gcMain.GL.AddLine2D(line, 1.0);
					}
				}
				gcMain.GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Green);
				// Point marker style: "cross" uses the library point symbol, "line" draws a ± 0.04
				// plus sign, and any other value draws a ± 0.04 diagonal X.
				if (this.drawModePoints == "cross") {
					gcMain.GL.AddPoint2D(double.Parse(geometrieView[i]["X"].ToString()), double.Parse(geometrieView[i]["Chainage"].ToString()), 5.0, 0.5);
				} else if (this.drawModePoints == "line") {
					gcMain.GL.AddLine2D(new GeoLine(new GeoPoint(double.Parse(geometrieView[i]["X"].ToString()) - 0.04, double.Parse(geometrieView[i]["Chainage"].ToString())),
						new GeoPoint(double.Parse(geometrieView[i]["X"].ToString()) + 0.04, double.Parse(geometrieView[i]["Chainage"].ToString()))), 1.0);

					gcMain.GL.AddLine2D(new GeoLine(new GeoPoint(double.Parse(geometrieView[i]["X"].ToString()), double.Parse(geometrieView[i]["Chainage"].ToString()) - 0.04),
										 new GeoPoint(double.Parse(geometrieView[i]["X"].ToString()), double.Parse(geometrieView[i]["Chainage"].ToString()) + 0.04)), 1.0);

				} else {
					gcMain.GL.AddLine2D(new GeoLine(new GeoPoint(double.Parse(geometrieView[i]["X"].ToString()) - 0.04, double.Parse(geometrieView[i]["Chainage"].ToString()) - 0.04),
						new GeoPoint(double.Parse(geometrieView[i]["X"].ToString()) + 0.04, double.Parse(geometrieView[i]["Chainage"].ToString()) + 0.04)), 1.0);
					gcMain.GL.AddLine2D(new GeoLine(new GeoPoint(double.Parse(geometrieView[i]["X"].ToString()) - 0.04, double.Parse(geometrieView[i]["Chainage"].ToString()) + 0.04),
										 new GeoPoint(double.Parse(geometrieView[i]["X"].ToString()) + 0.04, double.Parse(geometrieView[i]["Chainage"].ToString()) - 0.04)), 1.0);
				}
				gcMain.GL.SetConnectedObject("station_pattern");
			}
			// The property grid is filled only for a valid segment (1 to N-1). Otherwise the grid
			// keeps its previous values.
			if (this.makroSegmentIndex > 0 && this.makroSegmentIndex < geometrieView.Count) {
				propertySettings.Name = this.actMacroName;
				propertySettings.AnzahlSegmente = geometrieView.Count - 1;
				propertySettings.SegmentNummer = this.makroSegmentIndex;
				propertySettings.Neigung = berechnet_Neigung[makroSegmentIndex - 1].ToString();
				propertySettings.Länge = berechnet_Länge[makroSegmentIndex - 1].ToString() + " m";
				// Reads `Aufbau` from the `Attribut` row at the same index as the segment, which
				// assumes that table has at least one row per segment.
				propertySettings.Konstruktion = attributView[makroSegmentIndex-1]["Aufbau"].ToString();
				propertyGrid1.Refresh();
			}
			// A reset rebuilds the view and zooms to fit. Otherwise the current zoom is kept.
			if (isReset) {
				gcMain.RedrawNew();
				gcMain.ZoomAll();
			} else {
				gcMain.RedrawAll();
			}
		}
		#endregion
		#region surfaces:
		private void drawSurfacesForActStation() {
			// Has to run before drawing and before the table print, which both use the current
			// station's surface data.
			this.getPosSurfacesStation(this.actSelectedStationID);
			string actHorID = this.actSelectedHorizonID;
			bool isOnlyDeletedSurface = false;
			GeoPoint [] surDelPts = new GeoPoint[0];
			// Draws the current horizon with no deleted-surface highlight, which is why the flag
			// is false and the point array is empty.
			drawGraphics (actHorID, isOnlyDeletedSurface, surDelPts);
			printSurfaceTableAreas (this.oneStationPositions); // erstelle Tabelle mit Quadraesnummern und Tabelle mit Höhen auf aktueller Station
		}
		#endregion
		#region message:
		/// <summary>
		/// Rewrites the two fixed rows of the message grid. Row 0 holds a construction status and
		/// row 1 a free text. The grid must already have at least two rows and columns named "type"
		/// and "message".
		/// </summary>
		public void setMessage(bool isReset,bool isConstruction,string type = "",string message = "",bool isError = false) {
			// action 1 -> löschen
			for (int i = 0; i < 2; i++) {
				for (int j = 0;j < this.dataGridViewMessage.Columns.Count;j++) {
					if (this.dataGridViewMessage.Columns[j].Name == "type") {
						// The icon column gets an empty 16x16 bitmap instead of null when cleared.
						this.dataGridViewMessage[j,i].Value = new System.Drawing.Bitmap(16,16);
					} else {
						this.dataGridViewMessage[j,i].Value = null;
					}
				}
			}
			if (!isReset) {
				// Height 70 makes the message panel row visible, and height 0 collapses it again.
				this.tableLayoutPanel14.RowStyles[0].Height = 70;
				if (isConstruction) {
					// `type` is used both as the image-list key and as the label suffix.
					// "Information" and "Error" are labelled "Aufbau", and every other type is
					// labelled "Vernetzung".
					this.dataGridViewMessage["type",0].Value = this.imageListMessage.Images[type];
					if (type == "Information" || type == "Error") {
						this.dataGridViewMessage["message",0].Value = "Aufbau - " + type;
					} else {
						this.dataGridViewMessage["message",0].Value = "Vernetzung - " + type;
					}
				}
				// A blank or whitespace-only message leaves row 1 empty. Otherwise the icon
				// depends on `isError` and the text is always red.
				if (message.Trim() != "") {
					if (!isError) {
						this.dataGridViewMessage["type",1].Value = this.imageListMessage.Images["project.bmp"];
					} else {
						this.dataGridViewMessage["type",1].Value = this.imageListMessage.Images["mischeverybad.bmp"];
					}
					this.dataGridViewMessage["message",1].Value = message;
					this.dataGridViewMessage["message",1].Style.ForeColor = System.Drawing.Color.Red;
				}
			} else {
                this.tableLayoutPanel14.RowStyles[0].Height = 0;
			}
		}
		#endregion
		#region log message:
		
		public static void ClearMessage() {
			// Only collapses the panel row on the instance returned by `Get()`. The grid cells
			// keep their content until `setMessage` clears them.
			Get().tableLayoutPanel14.RowStyles[0].Height=0;
		}

		public void setLogMessage(string level,string type,string message,Hashtable constructionHash) {

		}
		#endregion
		#region tools:
		/// <summary>
		/// Sets the drop-down width to the widest measured item text, in an 8.25pt font.
		/// `dataSource` is cast to ArrayList or DataTable according to `isArrayList`, and
		/// `displayMember` is used only for DataTable rows.
		/// </summary>
		public void measureComboboxDropDownWidth(System.Windows.Forms.ComboBox combobox,object dataSource,string displayMember,bool isArrayList) {
            double maxWidth = 0;
            int number = 0;
            string content = "";
            Font font = new Font("Microsoft Sans Serif", 8.25F);
            if (isArrayList) {
				number = ((ArrayList)dataSource).Count;
			} else {
				number = ((DataTable)dataSource).Rows.Count;
			}
				for (int i = 0; i < number; i++) {
					if (isArrayList) {
						content = ((ArrayList)dataSource)[i].ToString();
					} else {
						content = ((DataTable)dataSource).Rows[i][displayMember].ToString();
					}
					// The combobox width is applied only in the else branch, when an item is not
					// wider than the current maximum. With a box width of 100 and item widths 80
					// then 70, the result is 100. With 80 then 90, it is 90.
					if (this.comboboxGraphics.MeasureString(content,font).Width > maxWidth) {
						maxWidth = (double)this.comboboxGraphics.MeasureString(content,font).Width;
					} else if (maxWidth < (double)combobox.Width) {
						maxWidth = (double)combobox.Width;
					}
				}
			// An empty source leaves the maximum at 0, so the current drop-down width is kept.
			if ((int)maxWidth > 0) {
				combobox.DropDownWidth = (int)maxWidth;
			}
		}
		/// <summary>
		/// Returns the names of files with the exact extension ".xml", without the extension.
		/// `hasPrefix` also drops the first three characters. Example: "ab_name.xml" (11 chars)
		/// gives Substring(3, 11-7) = "name".
		/// </summary>
		public string[] getXMLFileNames(string directoryName, bool hasPrefix) {
			int firstCharIndex = 0;
			int lastIndex = 4;
			ArrayList arrayList = new ArrayList();
			string []fileNames = new string[0];
			string fileName = "";
			if (hasPrefix) {
				firstCharIndex = 3;
				lastIndex = 7;
			}
			try {
				DirectoryInfo directoryInfo = new DirectoryInfo(directoryName);
				FileInfo []filesInfo = directoryInfo.GetFiles();
				for (int i = 0; i < filesInfo.Length; i++) {
					// The comparison is case-sensitive, so ".XML" files are skipped.
					if (filesInfo[i].Extension == ".xml") {
						fileName = filesInfo[i].Name.Substring(firstCharIndex,filesInfo[i].Name.Length - lastIndex);
						int index = arrayList.Add(fileName);
					}
				}
			}
			catch (IOException e) {
				DialogResult dialogresult = MessageBox.Show("Die Dateien können nicht geladen werden! Bitte überprüfen Sie das Backup-Verzeichnis.","Backup-Dateien nicht gefunden!",MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Console.WriteLine("The file could not be read:",e.Message);
			}
			return  (string[])arrayList.ToArray(typeof(string));
		}
		/// <summary>
		/// Wenn Plattform WinXP ist, dann die Formatierung angepasst setzen
		/// für Wird im Konstruktor der Hauptform aufgerufen.
		/// </summary>
		/// <param name="control">FocusSicht neuer Benutzeroberfläche</param>
		public static void FormatForWinXP(Control control) {
				// Walks the control tree recursively. Controls whose direct base type is
				// ButtonBase get FlatStyle.System, as do controls whose exact type is GroupBox.
				// Subclasses of these are not matched.
				foreach(Control c in control.Controls) {
					if(c.GetType().BaseType == typeof(ButtonBase)) {  //test for button
						((ButtonBase)c).FlatStyle = FlatStyle.System;
					} else if(c.GetType().ToString() == "System.Windows.Forms.GroupBox") { //test for groupbox
						((GroupBox)c).FlatStyle = FlatStyle.System;
					} 
					if(c.Controls.Count>0) //the control has child controls 
						FormatForWinXP(c);
				}
		}
		#endregion
		#region "Statusleiste Beschriftung"
        private void statusbar_DrawItem(Object sender, System.Windows.Forms.StatusBarDrawItemEventArgs sbdevent) {
			System.Drawing.Graphics g = sbdevent.Graphics;
			Rectangle r = sbdevent.Bounds;
			// Shrinking by one pixel keeps the right and bottom edges of the gray border inside
			// the panel bounds.
			r.Height -= 1;
			r.Width -= 1;
			System.Drawing.Font font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            g.DrawRectangle(new Pen(Color.Gray), r);

			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Center;
			format.FormatFlags = StringFormatFlags.NoWrap;
			// Text starts 3 px right of the border, left-aligned, vertically centred, on one line,
			// in bold dark gray.
			r.X += 3;
			g.DrawString(sbdevent.Panel.Text, font, new SolidBrush(Color.FromArgb(75, 75, 75)), r, format);
		}

		#endregion
		public bool checkForCurveBand(string actAxisID) {
			// True if `PIKET_VIS` has any row for the axis. The id is concatenated into the filter
			// expression, so it must be valid there as a literal.
			DataTable tmpTable = createFilteredSortedDataTable ("PIKET_VIS", "Achse_id = " + actAxisID, "", "",null);
			if (tmpTable.Rows.Count > 0) {
				tmpTable.Dispose();
				return true;
			} else {
				tmpTable.Dispose();
				return false;
			}
		}
		// prüft, ob es eine Kurvenstation gibt, die nicht in der Tabelle DIS vorhanden ist
		private void checkCurvebandStationsToEnter() {
			double stat1 = 0;
			double stat2 = 0;
			bool isStat1Availabel = false;
			bool isStat2Availabel = false;
			ArrayList curveBandStations = new ArrayList();
			string curveBandID = "";
			DataTable tmpTable = new DataTable();
			DataTable statTable = new DataTable();
			// Runs once per curve group: `OBG_ID` is the filter value for both `PIKET_VIS` and the
			// station table `DIS`.
			for (int i = 0;i < this.ds.Tables["obe_bogengruppe_vis"].Rows.Count;i++) {
				curveBandStations = new ArrayList();
				curveBandID = this.ds.Tables["obe_bogengruppe_vis"].Rows[i]["OBG_ID"].ToString();
				string axisID = this.ds.Tables["obe_bogengruppe_vis"].Rows[i]["ACHSE_ID"].ToString();
				tmpTable = createFilteredSortedDataTable ("PIKET_VIS", "Achse_id = " + curveBandID, "", "",null);
				statTable = createFilteredSortedDataTable ("DIS", "Achse_id = " + curveBandID, "Station", "",null);
				for (int j = 0;j < tmpTable.Rows.Count;j++) {
					stat1 = double.Parse(tmpTable.Rows[j]["Station_von"].ToString());
					stat2 = double.Parse(tmpTable.Rows[j]["Station_bis"].ToString());
					isStat1Availabel = false;
					isStat2Availabel = false;
					for (int k = 0;k < statTable.Rows.Count;k++) {
						// Matching uses exact double equality against each `DIS` station.
						if (double.Parse(statTable.Rows[k]["Station"].ToString()) == stat1) {
							isStat1Availabel = true;
						}
						if (double.Parse(statTable.Rows[k]["Station"].ToString()) == stat2) {
							isStat2Availabel = true;
						}
					}
					// Missing stations are collected without duplicates by comparing their string
					// forms. Example: `PIKET` rows 10–20 and 20–30 with only 10 in `DIS` add 20
					// and 30, and 20 is added once.
					if (!isStat1Availabel) {
						bool isInList = false;
						for (int k = 0;k < curveBandStations.Count;k++) {
							if (curveBandStations[k].ToString() == stat1.ToString()) {
								isInList = true;
								break;
							}
						}
						if (!isInList) {
							curveBandStations.Add(stat1);
						}
					}
					if (!isStat2Availabel) {
						bool isInList = false;
						for (int k = 0;k < curveBandStations.Count;k++) {
							if (curveBandStations[k].ToString() == stat2.ToString()) {
								isInList = true;
								break;
							}
						}
						if (!isInList) {
							curveBandStations.Add(stat2);
						}
					}
				}
				for (int k = 0;k < curveBandStations.Count;k++) {
					// Each missing station is inserted into the DataSet and listed under "<axis
					// name> (Tmp-Stationen)", using the inserted station id and the value
					// formatted as 0.00#.
					string station_id = this.tabV.insertStationToDataSet(curveBandStations[k].ToString(),"","",curveBandID);
					this.addNodeToTreeView(this.ActSelectedAxisName + " (Tmp-Stationen)",new string[] {this.ActSelectedAxisName,string.Format("{0:0.00#}",(double)(double.Parse(curveBandStations[k].ToString()))),station_id}, "DIS");
				}
			}
			// Saved once, after all curve groups are processed.
			storeXMLFile();
		}
		/// <summary>
		/// Builds the horizon id list: an optional leading "", then the distinct `hor_id` values,
		/// then an optional "NULLHORIZONT". It uses the selected axis's horizons if an axis is
		/// selected, and otherwise the whole `HORIZONT` table.
		/// </summary>
		public ArrayList getHorizonsOfStationRange(bool leadingNull,bool isPart,bool isAllStationHorizon,double firstStationValue,double secondStationValue,bool addNullHorizon) {
			ArrayList stationsArray = new ArrayList();
			if (leadingNull) {
				stationsArray.Add("");
			}
			DataTable dt;
			if (this.actSelectedAxisID != "") {
				dt = this.tabV.getHorizonsOfCurrentAxis(this.actSelectedAxisID);
			} else {
				dt = ds.Tables ["HORIZONT"];
			}
			AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref ds);
			// The distinct rows are written into `ds` as table "Temptable" and read back from
			// there. That table is removed afterwards so the next call can create it again.
			DataTable temptable = dh.SelectDistinct("Temptable", dt, "hor_id");
			for (int i = 0;i < ds.Tables["Temptable"].Rows.Count;i++) {
				stationsArray.Add(ds.Tables["Temptable"].Rows[i]["hor_id"].ToString());
			}
			ds.Tables.Remove("Temptable");
			if (addNullHorizon) {
				stationsArray.Add("NULLHORIZONT");
			}
			return stationsArray;
		}
		public System.Drawing.Color getHorizonColor(string horID) {
			System.Drawing.Color color = System.Drawing.Color.Black;
			// `Rows.Find` needs a primary key on `HORIZONT`.
			string modell_id = this.ds.Tables["HORIZONT"].Rows.Find(horID)["hor_id"].ToString();
			for (int i = 0;i < this.ds.Tables["Farbe"].Rows.Count;i++) {
				// The first `Farbe` row whose trimmed `FARBE_ID` matches decides the colour. Black
				// is returned if none matches.
				if (this.ds.Tables["Farbe"].Rows[i]["FARBE_ID"].ToString().Trim() == modell_id) {
					string rvisint = this.ds.Tables["Farbe"].Rows[i]["RGB_ID"].ToString();
					// A value starting with an apostrophe is parsed as an integer ARGB value after
					// the apostrophe. Any other value is taken as a known colour name such as
					// "Red".
					if (rvisint.Substring(0,1) == "'") {
						color = System.Drawing.Color.FromArgb(int.Parse(rvisint.Substring(1,rvisint.Length - 1)));
						break;
					} else {
						color = System.Drawing.Color.FromName(rvisint);
						break;
					}
				}
			}
			return color;
		}
		#region nodeCheckbox:
		/// <summary>
		/// Sends TVM_SETITEMW (TV_FIRST 0x1100 + 63) with mask TVIF_STATE (8). State image index 0
		/// removes the node's checkbox. The node must already have a handle, and the TVITEM is
		/// copied to unmanaged memory for the call and freed afterwards.
		/// </summary>
		private void disableNodeCheckbox(TreeNode node) {
			TVITEM tvi = new TVITEM();
			tvi.hItem=node.Handle;
			tvi.mask = 8;
			tvi.stateMask = TVIS_STATEIMAGEMASK;
			tvi.state = 0;
			IntPtr ptrvarTVITEM = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(tvi));
			System.Runtime.InteropServices.Marshal.StructureToPtr(tvi,ptrvarTVITEM,false);
			IntPtr pstrResult = SendMessage(this.tvQuerprofil.Handle,0x1100 + 63,IntPtr.Zero,ptrvarTVITEM);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrvarTVITEM);
		}

		private void enableNodeCheckbox(TreeNode node) {
			TVITEM tvi = new TVITEM();
			tvi.hItem=node.Handle;
			tvi.mask = 8;
			tvi.stateMask = TVIS_STATEIMAGEMASK;
			// The state image index sits in bits 12–15, so index 1 restores the unchecked checkbox
			// image.
			tvi.state = 1 << 12; // to enable
			IntPtr ptrvarTVITEM = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(tvi));
			System.Runtime.InteropServices.Marshal.StructureToPtr(tvi,ptrvarTVITEM,false);
			IntPtr pstrResult = SendMessage(this.tvQuerprofil.Handle,0x1100 + 63,IntPtr.Zero,ptrvarTVITEM);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrvarTVITEM);
		}
		#endregion
		/// <summary>
		/// Appends one grid row per DataRow, with the DataRow object itself as the first cell
		/// value. Existing rows are kept.
		/// </summary>
		public void setDataRowArrayDataSource(DataRow [] tmpRows,System.Windows.Forms.DataGridView destinationGrid) {
			for (int i = 0;i < tmpRows.Length;i++) {
				destinationGrid.Rows.Add(new Object[] {tmpRows[i]});
			}
		}
	}
}
