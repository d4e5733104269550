/*
 * Holds the inputs of a geometric point construction in two Hashtables, turns slope entries into
 * degrees, radians and tangent, and passes a named construction to a Konstruktion object, which
 * returns the new coordinate. Dialogs fill constructionHash (distance, slope, unit, choice) and
 * referenceHash (reference points and their horizon and point codes). executeConstructionHash then
 * computes the point and, when asked to save, moves it off a vertical clash, writes it into the
 * point table, records a macro command and makes it the next RefValue. executeMultiConstruction
 * repeats one construction for every checked station and re-reads the reference points there by
 * their point codes. calculateMacroValues replays recorded macro actions through the same entry
 * point, and calculatePreviewMacroValues builds a preview polyline from the results.
 * setConstructionInstance must run before any method that touches main, kon or cext.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using BELVOLIO.Datenhaltung;
using BELVOLIO.Fachkonzept;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Basisformular für die Konstruktionen.
    /// </summary>
    public class CConstruction : System.Windows.Forms.Form
    {
		/// <summary>
		/// Set to false for each station in executeMultiConstruction, just before the slope line is
		/// re-evaluated.
		/// </summary>
		protected bool useLineSlope;
		/// <summary>
		/// Set only by hasMultiConstruction, and only when the confirmation box is shown: true
		/// after Cancel, false after OK. It otherwise keeps its last value.
		/// </summary>
		protected bool isMultiConstructionCancelled;
        /// <summary>
        /// Created in setConstructionInstance. calculateMacroValues uses it to replay
        /// "Verlängerung" actions.
        /// </summary>
        public CExtend cext;
		protected PointF lastExtendReferencEPoint;

        /////////////////////////////////lokale mainform-Referenz///////////////////////////////////////////
		protected easyQP main;
		/// <summary>
		/// Created together with main. executeConstructionHash hands every construction except
		/// "Achse" to its constructNewPoint.
		/// </summary>
		public BELVOLIO.Fachkonzept.Konstruktion kon;
        /////////////////////////////////////////////////////////////////////////////////////////
		protected Hashtable constructionHash = new Hashtable(); //Hashtable wird von den verschiedenen Objekten der Konstruktion benutzt
        /// <summary>
        /// PointF entries (RefValue, RefValue2, RefLineValue1/2, RefPT1/2) are cast back to PointF
        /// elsewhere, so storing another type under them makes those casts throw.
        /// </summary>
        protected Hashtable referenceHash = new Hashtable(); // hier werden die Referenzkoordinaten hinterlegt
		protected string firstPointLineSegment = ""; // Hier wird der erste Punkt des Liniensegmentes in Textform hinterlegt
		protected string secondPointLineSegment = ""; // Hier wird der zweite Punkt des Liniensegmentes in Textform hinterlegt
		protected string horizontNameSegment = ""; // Hier wird die horizontnummer des Liniensegmentes in Textform hinterlegt

		/// <summary>
		/// Each failed station adds six entries in this order: station name, station ID, horizon
		/// number, horizon ID, point code and message text. The list is replaced at the start of
		/// executeMultiConstruction.
		/// </summary>
		protected ArrayList errorList = new ArrayList(); // wird verwendet um evt. Konstruktionsfehler während der Multikonstruktion zu speichern
		/// <summary>
		/// If this is non-empty, executeConstructionHash treats its point as the last
		/// multi-construction point. It passes this code to the data set and the stock list, and it
		/// leaves RefValue unchanged.
		/// </summary>
		protected string newPointMeaningMultiConstruction = ""; // beinhaltet wenn MultiKonstruktionswert, Punkt-Kürzel des Punktes der erstellt werden soll
		protected string newPointMeaningMultiConstructionLeft = ""; // beinhaltet wenn MultiKonstruktionswert, Punkt-Kürzel des Linien Punktes horinzontale Segment links
		protected string newPointMeaningMultiConstructionRight = ""; // beinhaltet wenn MultiKonstruktionswert, Punkt-Kürzel des Linien Punktes horinzontale Segment rechts
		/// <summary>
		/// During executeMultiConstruction this holds the even checkList index of the current
		/// station (0, 2, 4 …). checkVerticalShift shows its first-station dialog variant only when
		/// the value is 0.
		/// </summary>
		private int actualMultiConstructionIndex = -1;  //Alle Multikonstruktionen verarbeiten = -1
		/// <summary>
		/// Keeps the shift the user picked in the vertical-point dialog, so later stations can
		/// reuse it without asking again.
		/// </summary>
		private string shiftOption = ""; //Shift Option waehrend des Multikonstruieren
		/// <summary>
		/// Answer from the first-station dialog. Once it is false, later stations in the same run
		/// use shiftOption without showing the dialog.
		/// </summary>
		private bool showShiftDialog = true; //Dialog anzeigen waehrend des Multikonstruieren
		/// <summary>
		/// checkVerticalShift sets this to "-0,001", "0,001" or "". executeConstructionHash writes
		/// it into slot 1 of the recorded macro command.
		/// </summary>
		protected string shiftString = ""; // String für Vertikalpunkt Shift

		protected string configDir="";

        // Declaraciones

        protected PointF[] lineArray = new PointF[2];
        protected DataSet dsConst = new DataSet();
		protected Controller k = new Controller();

        /// <summary>
        /// Adds every key the class reads later. The Hashtable indexer returns null for an absent
        /// key, so a ToString() or a cast on a key that was never added would throw.
        /// </summary>
        public CConstruction()
        {
			// alle Daten für die Konstruktion in die Hashtable schreiben

			constructionHash.Add("Steigung",            "");
            constructionHash.Add("Abstand",             "");
            constructionHash.Add("Einheit",             "");
			// The slope entries start as boxed doubles because executeMultiConstruction and
			// calculateSlopeAndRadian read them back as double.
			constructionHash.Add("SlopeGrad",			0.0);
			constructionHash.Add("SlopeRad",			0.0);
			constructionHash.Add("SlopeValue",			0.0);
            constructionHash.Add("Auswahl",             "");
			constructionHash.Add("Steigung2",           "");
			constructionHash.Add("Abstand2",			"");
			constructionHash.Add("Einheit2",			"");
			constructionHash.Add("SlopeGrad2",			0.0);
			constructionHash.Add("SlopeRad2",			0.0);
			constructionHash.Add("SlopeValue2",			0.0);
			constructionHash.Add("Auswahl2",			"");

            // alle Daten für die Referenzpunkte in die Hashtable schreiben
			
			referenceHash.Add("RefValue",				new PointF());	// der Referenzpunkt der aktuellen Konstruktion
			referenceHash.Add("RefValueHorizon",		"");			// Horizont des Referenzpunktes
			referenceHash.Add("RefValueMeaning",		"");			// Punktkürzel des Referenzpunktes
			referenceHash.Add("RefValue2",				new PointF());	// zweiter Referenzpunkt
			referenceHash.Add("RefValue2Horizon",		"");			// Horizont des zweiten Referenzpunktes
			referenceHash.Add("RefValue2Meaning",		"");			// Punktkürzel des zweiten Referenzpunktes
			referenceHash.Add("RefLineValue1",			new PointF());	// erster Punkt der Referenzlinie
			referenceHash.Add("RefLineValue1Horizon",	"");			// Horizont des ersten Linienpunktes
			referenceHash.Add("RefLineValue1Meaning",	"");			// Punktkürzel des ersten Linienpunktes
			referenceHash.Add("RefLineValue2",			new PointF());	// zweiter Punkt der Referenzlinie
			referenceHash.Add("RefLineValue2Horizon",	"");			// Horizont des zweiten Linienpunktes
			referenceHash.Add("RefLineValue2Meaning",	"");			// Punktkürzel des zweiten Linienpunktes
			referenceHash.Add("RefPT1",					new PointF());	// erster Abschnittspunkt
			referenceHash.Add("RefPTHorizon",			"");			// Horizont der Abschnittspunkte
			referenceHash.Add("RefPT1Meaning",			"");			// Punktkürzel des ersten Abschnittspunktes
			referenceHash.Add("RefPT2",					new PointF());	// zweiter Abschnittspunkt
			referenceHash.Add("RefPT1hStation",			"");
			referenceHash.Add("RefPT2Meaning",			"");			// Punktkürzel des zweiten Abschnittspunktes
			referenceHash.Add("RefPT2hStation",			"");
			referenceHash.Add("RefHorizonID",			"");			// ID des Referenzhorizontes
			referenceHash.Add("RefHorizonName",			"");			// Nummer des Referenzhorizontes
			referenceHash.Add("RefLinePT1Meaning",		"");			// Punktkürzel des ersten Punktes der Steigungslinie
			referenceHash.Add("RefLinePT2Meaning",		"");			// Punktkürzel des zweiten Punktes der Steigungslinie
			referenceHash.Add("RefLineHorizon",			"");			// Horizont der Steigungslinie
			referenceHash.Add("RefSegmentPT1Meaning",	"");			// Punktkürzel des ersten Punktes des zweiten Segmentes
			referenceHash.Add("RefSegmentPT2Meaning",	"");			// Punktkürzel des zweiten Punktes des zweiten Segmentes
			referenceHash.Add("RefSegmentHorizon",		"");			// Horizont des zweiten Segmentes
        }
		/////////////////////////////////////////////////////////////////////////////////
		//Accessors und Methoden
		/////////////////////////////////////////////////////////////////////////////////
		public Hashtable ConstructionHash
		{
			get { return constructionHash; }
			set { constructionHash = value; }
		}
		public Hashtable ReferenceHash
		{
			get { return referenceHash; }
			set { referenceHash = value; }
		}
		/// <summary>
		/// Reads and writes element 0 of lineArray. SecLineArrPoint does the same for element 1.
		/// </summary>
		public PointF FirstLineArrPoint
		{
			get{ return lineArray[0]; }
			set{ lineArray[0] = value; }
		}
		public PointF SecLineArrPoint
		{
			get { return lineArray[1]; }
			set { lineArray[1] = value; }
		}

		//setzte lokale MainFormInstance
		public void setConstructionInstance(easyQP mainForm)
		{
			this.main = mainForm;
			this.cext = new CExtend(main);
			this.kon = new BELVOLIO.Fachkonzept.Konstruktion(main);
		}
		//************************************************************
		#region diverse Hilfsmethoden
		protected void setControlByCheckList(Label constructionLabel, CheckBox checkboxSlope)
		{
			ArrayList checkList = main.getCheckedStationsTreeView();
			string actualSelValue = main.ActSelectedStationID;

			int countMultiConstructions = 0;
			// Steps by two over the pairs, so the list must have even length or checkList[index +
			// 1] runs past the end.
			for (int index = 0; index < checkList.Count; index += 2)
			{
				if (checkList[index + 1].ToString() != actualSelValue) { countMultiConstructions++; }

			}
			if (countMultiConstructions > 0)
			{
				constructionLabel.Text = "MULTIKONSTRUKTION";
				constructionLabel.ForeColor = Color.Red;
				// checkboxSlope may be null for dialogs without a slope checkbox, so every access
				// is guarded.
				if (checkboxSlope != null) { checkboxSlope.Enabled = true; }
			}
			else
			{
				constructionLabel.Text = "Konstruktions-Abweichung";
				constructionLabel.ForeColor = Color.Black;
				if (checkboxSlope != null) { checkboxSlope.Enabled = false; }
			}
		}
		/// <summary>
		/// Calls Close() only when isClosed is false. It then always clears the main form's
		/// construction mode and string, hides the message and restores normal drawing, in that
		/// order.
		/// </summary>
		protected void closeCDialog(bool isClosed)
		{
			if (!isClosed)
				Close();
			//Darstellung wird wieder auf Normal geschaltet
			main.IsConstructing = false;
			main.ConstructionString = "";
			//Nachricht ausblenden
			main.setMessage(true, true, "", "", false);
			//Koordinatensystem wird wieder normal in Windows ausgegeben
			main.resetDrawAttributes();
		}
		/// <summary>
		/// Converts a slope ratio (rise over run) into the unit chosen in cbControl, rounded to
		/// three decimals, and writes it to tbControl. Example slope 0.5: degrees atan(0.5)·180/π =
		/// 26.565, "Promille-Steigung" 50, "Hundertstelsekunden" 1/0.5 = 2, "Neugrad"
		/// 26.565·200/180 = 29.517.
		/// </summary>
		protected void setSlopeValueFromLine(TextBox tbControl, ComboBox cbControl, double slopeValue)
		{
			double valueToCalc = 0;
			double slopeValueGrad = Math.Round(Math.Atan(slopeValue) * 180 / Math.PI, 3);
			// The old text is kept so it can be put back if the unit matches none of the four
			// cases.
			string tem = tbControl.Text;
			tbControl.Text = "";
			if(cbControl.Text == "Metr.-Winkel")
			{
				valueToCalc = Math.Round(slopeValueGrad, 3);
				tbControl.Text = valueToCalc.ToString();
				return;
			}
			if (cbControl.Text == "Hundertstelsekunden")
			{
				// A zero slope has no reciprocal, so a fixed large value is written instead of
				// dividing by zero.
				if(slopeValue == 0)
				{
					valueToCalc = 999999999; // unendlich? nicht ausgefüllt, nur bei Steigungs-Berechnung interessant
				}
				else
				{
					valueToCalc = Math.Round(1/slopeValue, 3);
				}
				tbControl.Text = valueToCalc.ToString();
				return;
			}
			if(cbControl.Text == "Promille-Steigung")
			{
				// Multiplies by 100, the inverse of the division by 100 that
				// calculateSlopeAndRadian applies to this unit.
				valueToCalc = Math.Round(slopeValue*100, 3);
				tbControl.Text = valueToCalc.ToString();
				return;
			}
			if(cbControl.Text == "Neugrad")
			{
				valueToCalc = Math.Round(slopeValueGrad * 200 / 180, 3);
				tbControl.Text = valueToCalc.ToString();
				return;
			}
			// Any other unit text, including an empty one, restores what the box showed before the
			// call.
			tbControl.Text = tem;
		}
		/// <summary>
		/// Trims the text and turns '.' into ',', so " 1.5 " becomes "1,5", then validates it as a
		/// Double. It returns true only when the validation's out flag asks for a message box. In
		/// that case focus goes back to the control so the caller can keep the user in the field.
		/// </summary>
		protected bool leaveRisingBox(Control control)
		{
			bool isShowMessageBox = false;
			//Eingabe wird leicht gecorrigiert
			control.Text = control.Text.Trim().Replace('.' ,',');
			//der einge gebene Wert wird überprüft
			string[,] stringArrayToCheck = new string[1,3];
			stringArrayToCheck[0,0] = control.Text.Trim();
			stringArrayToCheck[0,1] = "Double";
			stringArrayToCheck[0,2] = "RisingBox";
			int valid=k.checkForValidInput(stringArrayToCheck, out isShowMessageBox);
			if (isShowMessageBox)
			{
				bool isFocused=control.Focus();
				return true;
			}
			return false;
		}
        #endregion

		#region Zugriff auf die hashTable
		//Steigung, Abstand, Einheit, Auswahl  für die Konstruktion in die hashtable schreiben
		public void setConstructionHashTableValues(string stringAbstand, string stringSteigung, string stringEinheit, string stringAuswahl, string stringAbstand2, string stringSteigung2, string stringEinheit2, string stringAuswahl2)
		{
			constructionHash["Abstand"]		= stringAbstand;
			constructionHash["Steigung"]	= stringSteigung;
			constructionHash["Einheit"]		= stringEinheit;
			calculateSlopeAndRadian(1);
			constructionHash["Auswahl"]		= stringAuswahl;
			constructionHash["Abstand2"]	= stringAbstand2;
			constructionHash["Steigung2"]	= stringSteigung2;
			constructionHash["Einheit2"]	= stringEinheit2;
			calculateSlopeAndRadian(2);
			constructionHash["Auswahl2"]	= stringAuswahl2;
		}

		/// <summary>
		/// Overwrites referenceHash entries with the given points and codes. The Hashtable indexer
		/// adds the keys the constructor never created (RefLinePoint1, RefPoint1 and others) as new
		/// entries.
		/// </summary>
		public void setReferenceHashTableValues(PointF referenzPunkt, PointF referenzPunkt2, PointF referenzLiniePunkt1, string referenzLiniePunktMeaning1, PointF referenzLiniePunkt2, string referenzLiniePunktMeaning2)
		{
			this.referenceHash["RefValue"]=referenzPunkt;
			this.referenceHash["RefValueHorizon"]=referenzPunkt;
			this.referenceHash["RefValueMeaning"]=referenzPunkt;
			this.referenceHash["RefValue2"]=referenzLiniePunkt2;
			this.referenceHash["RefValue2Horizon"]=referenzPunkt;
			this.referenceHash["RefValue2Meaning"]=referenzPunkt;
			this.referenceHash["RefLinePoint1"]=referenzLiniePunkt1;
			this.referenceHash["RefPoint1"]=referenzPunkt;
			this.referenceHash["RefLinePT1Value"]=referenzLiniePunktMeaning1;
			this.referenceHash["RefLinePoint2"]=referenzLiniePunkt2;
			this.referenceHash["RefPoint2"]=referenzPunkt;
			this.referenceHash["RefLinePT2Value"]=referenzLiniePunktMeaning2;
		}

        #endregion

		#region MultiKonstruktion
		/// <summary>
		/// Scans the same name/ID pairs and counts IDs that differ from the selected station and
		/// IDs equal to it. The result is true when at least one other station is checked. If the
		/// selected station itself is not checked, the user is asked whether to include it. The
		/// return value does not depend on that answer, so callers must also read
		/// isMultiConstructionCancelled.
		/// </summary>
		public bool hasMultiConstruction()
		{
			bool hasMulti = false;
			//Überprüfung ob Multi Konstruktion mögich ist
			ArrayList checkList = main.getCheckedStationsTreeView();
			string actualSelValue = main.ActSelectedStationID;

			int countSameAxis = 0;
			int countMultiConstructions = 0;
			for (int index = 0; index < checkList.Count; index += 2)
			{
				if (checkList[index + 1].ToString() != actualSelValue)
				{
					countMultiConstructions++;
				}
				else if (checkList[index + 1].ToString() == actualSelValue)
				{
					countSameAxis++;
				}

			}
			if (countMultiConstructions > 0)
			{
				hasMulti = true;
			}
			else
			{
				hasMulti = false;
			}

			//aktiven Haupt auch bearbeiten?
			if (countSameAxis == 0 && hasMulti)
			{
				if (DialogResult.OK == MessageBox.Show("Möchten Sie den selektierten Achsenast auf additionals MultiKonstruieren auch bearbeiten?", "Bestätigen", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
				{
					//Hauptnode wird hinzugefügt falls nicht schon vorhanden
					TreeNode actualNode = new TreeNode();
					// Looks up the node by the path "axis\station". If it is found, it is checked
					// and the station is appended to the list returned by the main form.
					if (main.getNodeFromTreeViewFind(main.ActSelectedAxisName + "\\" + main.ActSelectedStationName, out actualNode))
					{
						actualNode.Checked = true;
						//Hauptnodebase wird zum CheckList hinzugefügt
						checkList.Add(main.ActSelectedStationID);
						checkList.Add(main.ActSelectedStationName);
					}
					isMultiConstructionCancelled = false;
				}
				else
				{
					isMultiConstructionCancelled = true;
				}
			}
			return hasMulti;
		}



		/// <summary>
		/// Only stores the three segment strings in fields. Nothing is computed here.
		/// </summary>
		public void setNLineConstructionValues(string firstPointLineSegment, string secondPointLineSegment, string horizontNameSegment)
		{
			//daten für die later stattfindenenen berechnung der horizontalen Liniennachbarschaft in der Klasse CConstructions merken
			this.firstPointLineSegment = firstPointLineSegment;
			this.secondPointLineSegment = secondPointLineSegment;
			this.horizontNameSegment = horizontNameSegment;
		}
		/// <summary>
		/// Runs one construction for every checked station. For each station it finds the current
		/// horizon by number and re-reads the reference points by their point codes, then briefly
		/// selects that station and horizon on the main form and calls executeConstructionHash with
		/// saving on. If a lookup fails, the station gets six errorList entries and the loop goes
		/// on to the next station. The selection is restored and the XML is stored once at the end.
		/// With absoluteSegmentSlope (or absoluteSegmentSlopeSec) true, the slope already in
		/// constructionHash is kept instead of being recomputed from the station's slope line.
		/// </summary>
		public void executeMultiConstruction(string constName, Hashtable constructionHash, string shiftStr, bool absoluteSegmentSlope, bool absoluteSegmentSlopeSec)
		{
			//buttons disablen
			main.disableControlsForExecution();
			ArrayList checkList = main.getCheckedStationsTreeView();
			errorList = new ArrayList();
			string actHorizontID = main.ActSelectedHorizonID;
			string actHorizontName = main.ActSelectedHorizonName;
			string actStationID = main.ActSelectedStationID;
			PointF actStationValue = new PointF(9999999f, 9999999f);
			string referencStationID = main.ActSelectedStationID;
			main.isMultiConstructionActive = true;

			//progressDialog öffnen

			ProgressDialog ppd = new ProgressDialog();
			// The progress maximum is the number of pairs, for example 6 list entries give 3
			// steps.
			ppd.initializeProgressValues(0, (int)(checkList.Count / 2), 1, ProgressBarStyle.Blocks);
			ppd.setHeaderText("MULTIKONSTRUKTION");
			ppd.setMessageText("");
			ppd.setCounter(true, 0, 0);
			ppd.Show();


			DataTable actStationDT = new DataTable();
			DataTable refStationDT = new DataTable();
			DataTable intersectedStartPointDT = new DataTable();
			DataTable rowRefStationPkt1DT = new DataTable();
			DataTable linePT1DT = new DataTable();
			DataTable linePT2DT = new DataTable();
			DataTable StationVerticalSegmentPT1DT = new DataTable();
			DataTable StationVerticalSegmentPT2DT = new DataTable();
			DataTable rowStationPkt1DT = new DataTable();
			DataTable rowStationPkt2DT = new DataTable();
			DataTable lineStartPointDT = new DataTable();
			DataTable lineEndPointDT = new DataTable();
			DataTable rowRefStationPkt2DT = new DataTable();
			DataTable StationVerticalSegmentCenterStationPT1DT = new DataTable();
			DataTable StationVerticalSegmentCenterStationPT2DT = new DataTable();
			

			for (int index = 0; index < checkList.Count; index = index + 2)
			{
				actualMultiConstructionIndex = index;
				//doppelte Namebehandeln
				string actStationName = "";
				// Station names may carry a '*' suffix to tell duplicates apart. Only the text
				// before the last '*' is used, so "12.500*2" becomes "12.500".
				int docuBracket = checkList[index].ToString().LastIndexOf("*");
				if (docuBracket != -1)
				{
					actStationName = checkList[index].ToString().Substring(0, docuBracket);
				}
				else { actStationName = checkList[index].ToString(); }

				string actStationIDTemp = checkList[index + 1].ToString();

				//ProgressDialog weiterzaehlen
				ppd.performStep("Evaluation Station " + actStationName + ", wird verarbeitet...");
				ppd.setCounter(false, (int)(index / 2), (int)(checkList.Count / 2));

				//Horizont der aktuellen Station
				actStationDT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = " + actStationIDTemp + " AND H_NR = " + actHorizontName, "H_NR ASC", "", null);
				//Horizont des Referenzpunktes greifen
				if (referenceHash["RefValueHorizon"].ToString() != "")
				{
					refStationDT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = " + actStationIDTemp + " AND H_NR = " + referenceHash["RefValueHorizon"].ToString(), "H_NR ASC", "", null);
				}

				// A station without the current horizon is logged here. Because all further work
				// sits in the else branch, it is then skipped without a continue.
				if (actStationDT.Rows.Count == 0)
				{
					errorList.Add(actStationName);
					errorList.Add(actStationIDTemp);
					errorList.Add(actHorizontName);
					errorList.Add(actHorizontID);
					errorList.Add(referenceHash["RefValueMeaning"].ToString());
					errorList.Add("nicht vorhanden");
				}
				else
				{
					// "Achse" takes its coordinate straight from the entered values, so it needs
					// no reference point and skips every lookup below.
					if (constName != "Achse")
					{
						if (refStationDT.Rows.Count == 0)
						{
							errorList.Add(actStationName);
							errorList.Add(actStationIDTemp);
							errorList.Add(actHorizontName);
							errorList.Add(actHorizontID);
							errorList.Add(referenceHash["RefValueMeaning"].ToString());
							errorList.Add("nicht gefunden");
							continue;
						}
						// The reference point is found by the H_ID of this station's reference
						// horizon together with its point code (MEANING). The first row by SORTING
						// wins.
						string horizListExpression = " H_ID = '" + refStationDT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefValueMeaning"].ToString() + "'";
						intersectedStartPointDT = main.createFilteredSortedDataTable("PUNKTTABELLE", horizListExpression, "SORTING ASC", "", null);

						// All station-specific re-reading happens only when a reference point code
						// is set. With an empty code, the RefValue taken from the originally
						// selected station is reused for every station.
						if (referenceHash["RefValueMeaning"].ToString() != "")
						{
							if (intersectedStartPointDT.Rows.Count == 0)
							{
								errorList.Add(actStationName);
								errorList.Add(actStationIDTemp);
								errorList.Add(actHorizontName);
								errorList.Add(actHorizontID);
								errorList.Add(referenceHash["RefValueMeaning"].ToString());
								errorList.Add("Referenzpunkt im Horizont nicht gefunden");
								continue;
							}
							//für spätere berechnung innerhalb der Konstruktion ablegen!
							this.referenceHash["RefValue"] = new PointF(float.Parse(intersectedStartPointDT.Rows[0]["WERT_X"].ToString()), float.Parse(intersectedStartPointDT.Rows[0]["WERT_Y"].ToString()));

							// Both line-segment intersection constructions need the second
							// reference point, RefValue2, read from its own horizon on this
							// station.
							if (constName == "Schnittpunkt am Liniensegment" || constName == "Schnittpunkt am Liniensegment mit Ordinate")
							{
								rowStationPkt1DT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = " + actStationIDTemp + " AND H_NR = " + referenceHash["RefValue2Horizon"].ToString(), "H_NR ASC", "", null);
								if (rowStationPkt1DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValue2Meaning"].ToString());
									errorList.Add("Linien-Horizont nicht gefunden");
									continue;
								}
								rowRefStationPkt1DT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + rowStationPkt1DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefValue2Meaning"].ToString() + "'", "SORTING ASC", "", null);
								if (rowRefStationPkt1DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValue2Meaning"].ToString());
									errorList.Add("Linienpunkt nicht gefunden");
									continue;
								}
								referenceHash["RefValue2"] = new PointF(float.Parse(rowRefStationPkt1DT.Rows[0]["WERT_X"].ToString()), float.Parse(rowRefStationPkt1DT.Rows[0]["WERT_Y"].ToString()));
							}
							else if (constName == "Schnittpunktkreis am Liniensegment")
							{
								rowStationPkt1DT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = " + actStationIDTemp + " AND H_NR = " + referenceHash["RefValue2Horizon"].ToString(), "H_NR ASC", "", null);
								if (rowStationPkt1DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValue2Meaning"].ToString());
									errorList.Add("Linien-Horizont nicht gefunden");
									continue;
								}
								rowRefStationPkt1DT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + rowStationPkt1DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefValue2Meaning"].ToString() + "'", "SORTING ASC", "", null);
								if (rowRefStationPkt1DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValue2Meaning"].ToString());
									errorList.Add("Linienpunkt nicht gefunden");
									continue;
								}
								referenceHash["RefValue2"] = new PointF(float.Parse(rowRefStationPkt1DT.Rows[0]["WERT_X"].ToString()), float.Parse(rowRefStationPkt1DT.Rows[0]["WERT_Y"].ToString()));

								rowStationPkt1DT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = " + actStationIDTemp + " AND H_NR = " + referenceHash["RefLineValue1Horizon"].ToString(), "H_NR ASC", "", null);
								if (rowStationPkt1DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefLineValue1Meaning"].ToString());
									errorList.Add("Linien-Horizont 1 nicht gefunden");
									continue;
								}
								rowRefStationPkt1DT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + rowStationPkt1DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefLineValue1Meaning"].ToString() + "'", "SORTING ASC", "", null);
								if (rowRefStationPkt1DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefLineValue1Meaning"].ToString());
									errorList.Add("Linienpunkt 1 nicht gefunden");
									continue;
								}
								referenceHash["RefLineValue1"] = new PointF(float.Parse(rowRefStationPkt1DT.Rows[0]["WERT_X"].ToString()), float.Parse(rowRefStationPkt1DT.Rows[0]["WERT_Y"].ToString()));

								rowStationPkt1DT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = " + actStationIDTemp + " AND H_NR = " + referenceHash["RefLineValue2Horizon"].ToString(), "H_NR ASC", "", null);
								if (rowStationPkt1DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefLineValue2Meaning"].ToString());
									errorList.Add("Linien-Horizont 2 nicht gefunden");
									continue;
								}
								rowRefStationPkt1DT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + rowStationPkt1DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefLineValue2Meaning"].ToString() + "'", "SORTING ASC", "", null);
								if (rowRefStationPkt1DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefLineValue2Meaning"].ToString());
									errorList.Add("Linienpunkt 2 nicht gefunden");
									continue;
								}
								referenceHash["RefLineValue2"] = new PointF(float.Parse(rowRefStationPkt1DT.Rows[0]["WERT_X"].ToString()), float.Parse(rowRefStationPkt1DT.Rows[0]["WERT_Y"].ToString()));
							}
							else if (constName == "Punkt zwischen 2 Abschnittspunkte bei Ordinate")
							{
								rowStationPkt2DT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = " + actStationIDTemp + " AND H_NR = " + referenceHash["RefPTHorizon"].ToString(), "H_NR ASC", "", null);
								if (rowStationPkt2DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValueMeaning"].ToString());
									errorList.Add("Abschnitts-Horizont nicht gefunden");
									continue;
								}
								lineStartPointDT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + rowStationPkt2DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefPT1Meaning"].ToString() + "'", "SORTING ASC", "", null);
								lineEndPointDT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + rowStationPkt2DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefPT2Meaning"].ToString() + "'", "SORTING ASC", "", null);
								if (lineStartPointDT.Rows.Count == 0 && lineEndPointDT.Rows.Count > 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValueMeaning"].ToString());
									errorList.Add("Punkt " + referenceHash["RefPT1Meaning"].ToString() + " nicht gefunden");
									continue;
								}
								if (lineStartPointDT.Rows.Count > 0 && lineEndPointDT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValueMeaning"].ToString());
									errorList.Add("Endpunkt " + referenceHash["RefPT2Meaning"].ToString() + " nicht gefunden");
									continue;
								}
								if (lineStartPointDT.Rows.Count == 0 && lineEndPointDT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValueMeaning"].ToString());
									errorList.Add("Punkt " + referenceHash["RefPT1Meaning"].ToString() + " und Endpunkt " + referenceHash["RefPT2Meaning"].ToString() + " nicht gefunden");
									continue;
								}
								referenceHash["RefPT1"] = new PointF(float.Parse(lineStartPointDT.Rows[0]["WERT_X"].ToString()), float.Parse(lineStartPointDT.Rows[0]["WERT_Y"].ToString()));
								referenceHash["RefPT2"] = new PointF(float.Parse(lineEndPointDT.Rows[0]["WERT_X"].ToString()), float.Parse(lineEndPointDT.Rows[0]["WERT_Y"].ToString()));
							}
							else if (constName == "Zielpunkt im Winkel legen" || constName == "Punkt am Liniensegment")
							{
								rowRefStationPkt2DT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = " + actStationIDTemp + " AND H_NR = " + referenceHash["RefHorizonName"].ToString(), "H_NR ASC", "", null);
								if (rowRefStationPkt2DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefHorizonName"].ToString());
									errorList.Add("Horizont nicht gefunden");
									continue;
								}
								referenceHash["RefHorizonID"] = rowRefStationPkt2DT.Rows[0]["H_ID"].ToString();
							}
							else if (constName == "Zielpunkt im Winkel legen dyn.")
							{
								rowStationPkt2DT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = " + actStationIDTemp + " AND H_NR = " + referenceHash["RefPTHorizon"].ToString(), "H_NR ASC", "", null);
								if (rowStationPkt2DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValueMeaning"].ToString());
									errorList.Add("Abschnitts-Horizont nicht gefunden");
									continue;
								}
								rowRefStationPkt2DT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = " + actStationIDTemp + " AND H_NR = " + referenceHash["RefHorizonName"].ToString(), "H_NR ASC", "", null);
								if (rowRefStationPkt2DT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefHorizonName"].ToString());
									errorList.Add("Horizont nicht gefunden");
									continue;
								}
								referenceHash["RefHorizonID"] = rowRefStationPkt2DT.Rows[0]["H_ID"].ToString();
								lineStartPointDT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + rowStationPkt2DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefPT1Meaning"].ToString() + "'", "SORTING ASC", "", null);
								lineEndPointDT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + rowStationPkt2DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefPT2Meaning"].ToString() + "'", "SORTING ASC", "", null);
								if (lineStartPointDT.Rows.Count == 0 && lineEndPointDT.Rows.Count > 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValueMeaning"].ToString());
									errorList.Add("Punkt " + referenceHash["RefPT1Meaning"].ToString() + " nicht gefunden");
									continue;
								}
								if (lineStartPointDT.Rows.Count > 0 && lineEndPointDT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValueMeaning"].ToString());
									errorList.Add("Endpunkt " + referenceHash["RefPT2Meaning"].ToString() + " nicht gefunden");
									continue;
								}
								if (lineStartPointDT.Rows.Count == 0 && lineEndPointDT.Rows.Count == 0)
								{
									errorList.Add(actStationName);
									errorList.Add(actStationIDTemp);
									errorList.Add(actHorizontName);
									errorList.Add(actHorizontID);
									errorList.Add(referenceHash["RefValueMeaning"].ToString());
									errorList.Add("Punkt " + referenceHash["RefPT1Meaning"].ToString() + " und Endpunkt " + referenceHash["RefPT2Meaning"].ToString() + " nicht gefunden");
									continue;
								}
								referenceHash["RefPT1"] = new PointF(float.Parse(lineStartPointDT.Rows[0]["WERT_X"].ToString()), float.Parse(lineStartPointDT.Rows[0]["WERT_Y"].ToString()));
								referenceHash["RefPT2"] = new PointF(float.Parse(lineEndPointDT.Rows[0]["WERT_X"].ToString()), float.Parse(lineEndPointDT.Rows[0]["WERT_Y"].ToString()));
							}

							// Reset before the slope line is evaluated for this station.
							useLineSlope = false;
							//berechne Steigungsgerade
							if (!absoluteSegmentSlope)
							{
								// Only when both slope-line codes are set is the slope recomputed
								// from this station's two points. Otherwise the slope entered in
								// the dialog stays in place.
								if (referenceHash["RefLinePT1Meaning"].ToString() != "")
								{
									if (referenceHash["RefLinePT2Meaning"].ToString() != "")
									{
										// Unlike the lookups above, this one matches the horizon
										// by H_MEANING and puts the station ID in quotes.
										StationVerticalSegmentCenterStationPT1DT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = '" + actStationIDTemp + "' AND H_MEANING = '" + referenceHash["RefLineHorizon"].ToString() + "'", "H_NR ASC", "", null);
										if (StationVerticalSegmentCenterStationPT1DT.Rows.Count == 0)
										{
											errorList.Add(actStationName);
											errorList.Add(actStationIDTemp);
											errorList.Add(actHorizontName);
											errorList.Add(actHorizontID);
											errorList.Add(referenceHash["RefValueMeaning"].ToString());
											errorList.Add("Steigungs-Horizont nicht gefunden");
											continue;
										}
										linePT1DT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + StationVerticalSegmentCenterStationPT1DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefLinePT1Meaning"].ToString() + "'", "SORTING ASC", "", null);
										linePT2DT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + StationVerticalSegmentCenterStationPT1DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefLinePT2Meaning"].ToString() + "'", "SORTING ASC", "", null);
										if (linePT1DT.Rows.Count == 0 && linePT2DT.Rows.Count > 0)
										{
											errorList.Add(actStationName);
											errorList.Add(actStationIDTemp);
											errorList.Add(actHorizontName);
											errorList.Add(actHorizontID);
											errorList.Add(referenceHash["RefValueMeaning"].ToString());
											errorList.Add("Punkt " + referenceHash["RefLinePT1Meaning"].ToString() + " der Steigungslinie nicht gefunden");
											continue;
										}
										if (linePT1DT.Rows.Count > 0 && linePT2DT.Rows.Count == 0)
										{
											errorList.Add(actStationName);
											errorList.Add(actStationIDTemp);
											errorList.Add(actHorizontName);
											errorList.Add(actHorizontID);
											errorList.Add(referenceHash["RefValueMeaning"].ToString());
											errorList.Add("Endpunkt " + referenceHash["RefLinePT2Meaning"].ToString() + " der Steigungslinie nicht gefunden");
											continue;
										}
										if (linePT1DT.Rows.Count == 0 && linePT2DT.Rows.Count == 0)
										{
											errorList.Add(actStationName);
											errorList.Add(actStationIDTemp);
											errorList.Add(actHorizontName);
											errorList.Add(actHorizontID);
											errorList.Add(referenceHash["RefValueMeaning"].ToString());
											errorList.Add("Punkt " + referenceHash["RefLinePT1Meaning"].ToString() + " und Endpunkt " + referenceHash["RefLinePT2Meaning"].ToString() + " der Steigungslinie nicht gefunden");
											continue;
										}

										// Slope = Δy/Δx rounded to 5 decimals, then degrees
										// rounded to 3, then radians. Example P1(0,10), P2(4,12):
										// 0.5, then 26.565°, then 0.46365 rad. Equal X values give
										// a double division by zero, which yields infinity and
										// 90°.
										this.constructionHash["SlopeValue"] = (Math.Round(((double.Parse(linePT2DT.Rows[0]["WERT_Y"].ToString()) - double.Parse(linePT1DT.Rows[0]["WERT_Y"].ToString())) / (double.Parse(linePT2DT.Rows[0]["WERT_X"].ToString()) - double.Parse(linePT1DT.Rows[0]["WERT_X"].ToString()))), 5));
										this.constructionHash["SlopeGrad"] = Math.Round(Math.Atan((double)this.constructionHash["SlopeValue"]) * 180 / Math.PI, 3);
										this.constructionHash["SlopeRad"]  = (double)(((double)this.constructionHash["SlopeGrad"] * Math.PI) / 180);
									}
								}
							}//end absoluteSegmentSlope

							// Only the plain intersection construction, not the ordinate variant,
							// recomputes the second segment's slope from this station, and only
							// when absoluteSegmentSlopeSec is false.
							if (constName == "Schnittpunkt am Liniensegment" && !(absoluteSegmentSlopeSec))
							{
								//berechne Steigung des zweiten Segmentes
								if (referenceHash["RefSegmentPT1Meaning"].ToString() != "")
								{
									if (referenceHash["RefSegmentPT2Meaning"].ToString() != "")
									{
										StationVerticalSegmentCenterStationPT2DT = main.createFilteredSortedDataTable("HORIZONT", " BASEPT_ID = '" + actStationIDTemp + "' AND H_MEANING = '" + referenceHash["RefSegmentHorizon"].ToString() + "'", "H_NR ASC", "", null);
										if (StationVerticalSegmentCenterStationPT2DT.Rows.Count == 0)
										{
											errorList.Add(actStationName);
											errorList.Add(actStationIDTemp);
											errorList.Add(actHorizontName);
											errorList.Add(actHorizontID);
											errorList.Add(referenceHash["RefValueMeaning"].ToString());
											errorList.Add("Segment-Horizont nicht gefunden");
											continue;
										}
										StationVerticalSegmentPT1DT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + StationVerticalSegmentCenterStationPT2DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefSegmentPT1Meaning"].ToString() + "'", "SORTING ASC", "", null);
										StationVerticalSegmentPT2DT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + StationVerticalSegmentCenterStationPT2DT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + referenceHash["RefSegmentPT2Meaning"].ToString() + "'", "SORTING ASC", "", null);
										if (StationVerticalSegmentPT1DT.Rows.Count == 0 && StationVerticalSegmentPT2DT.Rows.Count > 0)
										{
											errorList.Add(actStationName);
											errorList.Add(actStationIDTemp);
											errorList.Add(actHorizontName);
											errorList.Add(actHorizontID);
											errorList.Add(referenceHash["RefValueMeaning"].ToString());
											errorList.Add("Punkt " + referenceHash["RefSegmentPT1Meaning"].ToString() + " der Steigungslinie nicht gefunden");
											continue;
										}
										if (StationVerticalSegmentPT1DT.Rows.Count > 0 && StationVerticalSegmentPT2DT.Rows.Count == 0)
										{
											errorList.Add(actStationName);
											errorList.Add(actStationIDTemp);
											errorList.Add(actHorizontName);
											errorList.Add(actHorizontID);
											errorList.Add(referenceHash["RefValueMeaning"].ToString());
											errorList.Add("Endpunkt " + referenceHash["RefSegmentPT2Meaning"].ToString() + " der Steigungslinie nicht gefunden");
											continue;
										}
										if (StationVerticalSegmentPT1DT.Rows.Count == 0 && StationVerticalSegmentPT2DT.Rows.Count == 0)
										{
											errorList.Add(actStationName);
											errorList.Add(actStationIDTemp);
											errorList.Add(actHorizontName);
											errorList.Add(actHorizontID);
											errorList.Add(referenceHash["RefValueMeaning"].ToString());
											errorList.Add("Punkt " + referenceHash["RefSegmentPT1Meaning"].ToString() + " und Endpunkt " + referenceHash["RefSegmentPT2Meaning"].ToString() + " der Steigungslinie nicht gefunden");
											continue;
										}

										// Same derivation as the first slope, stored under the "2"
										// keys that executeConstructionHash passes on through
										// constructionHash.
										this.constructionHash["SlopeValue2"] = Math.Round(((double.Parse(StationVerticalSegmentPT2DT.Rows[0]["WERT_Y"].ToString()) - double.Parse(StationVerticalSegmentPT1DT.Rows[0]["WERT_Y"].ToString())) / (double.Parse(StationVerticalSegmentPT2DT.Rows[0]["WERT_X"].ToString()) - double.Parse(StationVerticalSegmentPT1DT.Rows[0]["WERT_X"].ToString()))), 5);
										this.constructionHash["SlopeGrad2"] = Math.Round(Math.Atan((double)this.constructionHash["SlopeValue2"]) * 180 / Math.PI, 3);
										this.constructionHash["SlopeRad2"]  = ((double)this.constructionHash["SlopeGrad2"] * Math.PI) / 180;
									}
								}
							}
						}
					} //endeVergleich mit Konstruktion "Achse"
					

					//berechne und speichere mit methode
					main.ActSelectedStationID = actStationIDTemp;
					// executeConstructionHash reads the station and horizon from main's selection,
					// so both are switched to this station before the call and restored after the
					// loop.
					main.ActSelectedHorizonID = actStationDT.Rows[0]["H_ID"].ToString();
					// Passes this.constructionHash, which holds the slopes just recomputed for
					// this station.
					actStationValue = executeConstructionHash(constName, this.constructionHash, false, true, shiftStr);
					// Only the dynamic target point logs the (8888, 8888) result as an error here.
					// For other constructions executeConstructionHash returns that result without
					// saving, and no error entry is made.
					if (constName == "Zielpunkt im Winkel legen dyn.")
					{
						if (actStationValue.X == 8888 && actStationValue.Y == 8888)
						{
							errorList.Add(actStationName);
							errorList.Add(actStationIDTemp);
							errorList.Add(actHorizontName);
							errorList.Add(actHorizontID);
							errorList.Add("");
							errorList.Add("Ungültige Konstruktionsordinate!");
							continue;
						}
					}
					//Baum-Eintrag editieren
					main.editNodeInTreeView(main.ActSelectedAxisName + "\\" + actStationName + "\\" + actHorizontName, "", "", "PUNKTTABELLE");

					//abbruch im laufenden Bearbeitungsprozess
					if (!main.isMultiConstructionActive) { break; }
				}
			}
			main.ActSelectedStationID = actStationID;
			main.ActSelectedHorizonID = actHorizontID;
			//Veränderungen in xml sichern
			main.storeXMLFile();

			//buttons enablen
			main.enableControlsForExecution();
			// Back to -1 so a later single construction takes the non-first-station path in
			// checkVerticalShift.
			actualMultiConstructionIndex = -1;
			ppd.Close();
			ppd.Dispose();

			main.getActualTreeViewNodes();
			main.isMultiConstructionActive = false;
			main.isMultiConstructionSelectDialog = true;
		}

        #endregion

        #region Neue Berechnung von Steigung- und Radian
		/// <summary>
		/// calcIndex 1 converts the first slope, and any other value converts the second (the "2"
		/// keys). The entered value is turned into degrees ("Metr.-Winkel" kept as is,
		/// "Hundertstelsekunden" atan(1/v), "Promille-Steigung" atan(v/100), "Neugrad" v·180/200),
		/// then into radians and the tangent. Example "Promille-Steigung" "50": 26.565°, then
		/// 0.4636 rad, then tangent 0.5. A non-numeric value makes double.Parse throw.
		/// </summary>
		public void calculateSlopeAndRadian(int calcIndex)
		{
			string unit;
			string slopeValue;
			double slopeValueGrad;
			double slopeValueRad;

			if(calcIndex==1)
			{
				unit = constructionHash["Einheit"].ToString();
				slopeValue = constructionHash["Steigung"].ToString();
				//Berechne Wert für andere Einheiten, Grundeinheit ist Gradmass
				switch (unit)
				{
					case "Metr.-Winkel":	constructionHash["SlopeGrad"] = double.Parse(slopeValue);	break;
	
					// A value of "0" gives 1/0.0 = infinity, so atan gives 90° and the stored
					// tangent is very large instead of an exception.
					case "Hundertstelsekunden": constructionHash["SlopeGrad"] = Math.Atan(1 / double.Parse(slopeValue)) * 180 / Math.PI; break;

					case "Promille-Steigung": constructionHash["SlopeGrad"] = Math.Atan(double.Parse(slopeValue) / 100) * 180 / Math.PI; break;

					case "Neugrad":			constructionHash["SlopeGrad"] = double.Parse(slopeValue) * 180 / 200;	break;
				}
				//setze Gradwerte zurück
				slopeValueGrad = double.Parse(constructionHash["SlopeGrad"].ToString());
				slopeValueRad  = (double)(slopeValueGrad * Math.PI) / 180;
				double tangentValue = Math.Tan(slopeValueRad);

				constructionHash["SlopeGrad"] = slopeValueGrad;
				constructionHash["SlopeRad"] = slopeValueRad;
				constructionHash["SlopeValue"] = tangentValue;
				
				return;
			}
			// The second set follows the same steps with the Einheit2/Steigung2 inputs and the "2"
			// result keys.
			unit = constructionHash["Einheit2"].ToString();
			slopeValue = constructionHash["Steigung2"].ToString();
			//Berechne Wert für andere Einheiten, Grundeinheit ist Gradmass
			switch (unit)
			{
				case "Metr.-Winkel":	constructionHash["SlopeGrad2"] = double.Parse(slopeValue);	break;

				case "Hundertstelsekunden": constructionHash["SlopeGrad2"] = Math.Atan(1 / double.Parse(slopeValue)) * 180 / Math.PI; break;

				case "Promille-Steigung": constructionHash["SlopeGrad2"] = Math.Atan(double.Parse(slopeValue) / 100) * 180 / Math.PI; break;

				case "Neugrad":			constructionHash["SlopeGrad2"] = double.Parse(slopeValue) * 180 / 200;	break;
			}

			//setze Gradwerte 2 zurück
			slopeValueGrad = double.Parse(constructionHash["SlopeGrad2"].ToString());
			slopeValueRad = (slopeValueGrad * Math.PI) / 180;
			double slopeValue2 = Math.Tan(slopeValueRad);
			constructionHash["SlopeGrad2"] = slopeValueGrad;
			constructionHash["SlopeRad2"] = slopeValueRad;
			constructionHash["SlopeValue2"] = slopeValue2;
		}
		#endregion
		/// <summary>
		/// Shows the coordinates in black and returns true, or shows red "unzulässig" texts and
		/// returns false. Because the test is X != 8888 &amp;&amp; Y != 8888, a point with either
		/// coordinate at 8888 counts as invalid, for example (8888, 3).
		/// </summary>
		public bool setPointValueText(PointF newPoint, Label xValueLabel, Label yValueLabel)
		{
			xValueLabel.ResetText();
			xValueLabel.ResetText();

			if (newPoint.X != 8888 && newPoint.Y != 8888)
			{
				xValueLabel.ForeColor = Color.Black;
				xValueLabel.Text = "x-Wert:  " + newPoint.X.ToString();
				yValueLabel.ForeColor = Color.Black;
				yValueLabel.Text = "y-Wert:  " + newPoint.Y.ToString();
				return true;
			}
			else
			{
				xValueLabel.ForeColor = Color.Red;
				xValueLabel.Text = "x-Wert unzulässig!";
				yValueLabel.ForeColor = Color.Red;
				yValueLabel.Text = "y-Wert unzulässig!";
				return false;
			}
		}

        // Anhand des übergebenen Konstruktionsnamens wird die passende Konstruktion ausgeführt,
		// bei laufender Makroaufnahme wird der Makrobefehl zusammengestellt.
		// Rückgabeobjekt ist der Koordinatenpunkt in PointF Format
		public PointF executeConstructionHash(string constName,Hashtable constructionObjects, bool drawPreview, bool savePointToDataBase, string shiftStr)
		{
			string stringUnit="";
			string stringValue="";
			string stringSlopeValue="";
			string stringChoice="";
			string stringUnit2 = "";
			string stringValue2 = "";
			string stringSlopeValue2 = "";
			string stringChoice2 = "";
			string[] stringValArray = new string[0];
			stringSlopeValue = constructionObjects["Steigung"].ToString();
			stringValue = constructionObjects["Abstand"].ToString();
			stringUnit = constructionObjects["Einheit"].ToString();
			stringChoice = constructionObjects["Auswahl"].ToString();
			stringSlopeValue2 = constructionObjects["Steigung2"].ToString();
			stringValue2 = constructionObjects["Abstand2"].ToString();
			stringUnit2 = constructionObjects["Einheit2"].ToString();
			stringChoice2 = constructionObjects["Auswahl2"].ToString();
			int ptEnthalten = 1; //wenn neuer Punkt hinzukommt, bekommt man ein Integerwert 0, also für nichtEnthalten

			bool isLastMultiConstructionPoint = false;
			// A set multi-construction point code marks this call as the last multi-construction
			// point. This changes the point code handed on and stops RefValue from being updated.
			if (newPointMeaningMultiConstruction != "") { isLastMultiConstructionPoint = true; }
	
			PointF constructionCoordinate = new PointF(0, 0);

			string actualHorizntIdTemp = "";
			string refPointMeaning = "";
			main.useGridEvents = false;
			ArrayList alist = main.AllMacroPoints;	//prüfe ob Macro befüllt ist, dann ist das der neue Punkt für die Macro-Aufnahme
			// An empty macro point list means this is the first command of a recording. The
			// current reference point is therefore first added to the macro, inserted into the
			// selected horizon and drawn, before the new point is computed.
			if (alist.Count==0)
			{
				if (constName != "Achse")
				{
					if (main.IsRecordingMacro)
					{
						PointF tp = (PointF) referenceHash["RefValue"];
						main.addPointToMacroArray(tp); //neuen referenz-Macro-Punkt speichern

						string pName = "";

						main.TabV.insertPointToDataSet(main.ActSelectedHorizonID, tp.X.ToString(), tp.Y.ToString(), out ptEnthalten, out pName, "", main);
						refPointMeaning = main.MainDataSet.Tables["BASISPUNKT"].Rows.Find(main.ActSelectedStationID)["ZEICHENCODE"].ToString();
						actualHorizntIdTemp =  main.MainDataSet.Tables["HORIZONT"].Rows.Find(main.ActSelectedHorizonID)["H_NR"].ToString();
						main.drawGraphics(main.ActSelectedHorizonID, false, new object[]{});//Referenzpunkt zeichnen
					}
				}
			}

			//hier werden die Konstruktionen namentlich angesteuert, Rückgabe ist der Konstruktionspunkt
			if (constName == "Achse")
			{
				constructionCoordinate = new PointF((float)Math.Round((double)float.Parse(stringValue), 3), (float)Math.Round((double)float.Parse(stringSlopeValue), 3));
				if (main.IsRecordingMacro)
				{
					// Each recorded command array holds the macro command name at index 0 and the
					// shift string at index 1, followed by groups of field name and values.
					// calculateMacroValues later reads the arguments back by position.
					stringValArray = new string[] { "Achse", shiftString, "WERT_X", constructionCoordinate.X.ToString(), "CHG", "", "WERT_Y", constructionCoordinate.Y.ToString(), "CHG", "" };
				}
			}
			else if (constName == "Punkt")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				if (main.IsRecordingMacro)
				{
					stringValArray = new string[] { "Achse", shiftString, "WERT_X", constructionCoordinate.X.ToString(), "CHG", "", "WERT_Y", constructionCoordinate.Y.ToString(), "CHG", "" };
				}
			}
			else if (constName == "Punkt am Liniensegment")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				if (main.IsRecordingMacro)
				{
					stringValArray = new string[] { "Punkt am Liniensegment", shiftString, "Horizont", referenceHash["RefHorizonName"].ToString(), "", "", "Richtung", main.XMLV.MacroDirection, "", "" };
				}
			}
			else if (constName == "Punkt am Liniensegment mit Ordinate")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				if (main.IsRecordingMacro)
				{
					stringValArray = new string[] { "Ordinate am Liniensegment", shiftString, "Entfernung", stringValue, "CHG", "", "Neigungswert", stringSlopeValue, "CHG", stringChoice };
				}
			}
			else if(constName == "Ordinate")
			{
				// "Ordinate" always computes without a preview, whatever drawPreview says.
				constructionCoordinate = kon.constructNewPoint("Ordinate", referenceHash, constructionHash, false);
				if (main.IsRecordingMacro)
				{
					stringValArray = new string[] { "Ordinate am Liniensegment", shiftString, "Entfernung", stringValue, "CHG", "", "Neigungswert", stringSlopeValue, "CHG", stringChoice };
				}
			}
			else if(constName == "Punkt bei Ordinate")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				if (main.IsRecordingMacro)
				{
					stringValArray = new string[] { "Punkt bei Ordinate", shiftString, "Steigungswert", stringSlopeValue, stringUnit, "", "Abstandswert", stringValue, "CHG", "" };
				}
			}
			else if(constName == "Punkt bei Ordinate im Winkel" || constName == "Punkt bei Ordinate im Winkel dyn.")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				// Both angle variants compute the same way but record different command names. The
				// dynamic one also labels the distance "Neigungswert".
				if (main.IsRecordingMacro && constName == "Punkt bei Ordinate im Winkel")
				{
					stringValArray = new string[] { "Ordinate im Winkel", shiftString, "Steigungswert", stringSlopeValue, stringUnit, "", "Entfernung", stringValue, "CHG", stringChoice };
				}
				else if (main.IsRecordingMacro && constName == "Punkt bei Ordinate im Winkel dyn.")
				{
					stringValArray = new string[] { "Ordinate im Winkel dyn.", shiftString, "Steigungswert", stringSlopeValue, stringUnit, "", "Neigungswert", stringValue, "CHG", stringChoice };
				}
			}
			else if(constName == "Punkt zwischen 2 Abschnittspunkte bei Ordinate")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				if (main.IsRecordingMacro)
				{
					stringValArray = new string[] { "Ordinate zw 2 Abschnitt", shiftString, "Steigungswert", stringSlopeValue, stringUnit, "", "Radius", stringValue, "CHG", stringChoice, "Horizont", referenceHash["RefPTHorizon"].ToString(), "", "", "Punkt1", referenceHash["RefPT1Meaning"].ToString(), "", "", "Punkt2", referenceHash["RefPT2Meaning"].ToString(), "", "" };
				}
			}
			else if (constName == "Zielpunkt im Winkel legen")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				if (main.IsRecordingMacro)
				{
					// When the second choice is "Neigung", the recorded command also carries the
					// second slope and its unit.
					if (stringChoice2 == "Neigung")
					{
						stringValArray = new string[] { "Zielpunkt Winkel", shiftString, "Steigungswert", stringSlopeValue, stringUnit, "Neigung2", stringSlopeValue2, stringUnit2, "", "Radius", stringValue, "CHG", stringChoice, "Horizont", referenceHash["RefHorizonName"].ToString(), "", "" };
					}
					else
					{
						stringValArray = new string[] { "Zielpunkt Winkel", shiftString, "Steigungswert", stringSlopeValue, stringUnit, "", "Radius", stringValue, "CHG", stringChoice, "Horizont", referenceHash["RefHorizonName"].ToString(), "", "" };
					}
				}
			}
			else if (constName == "Zielpunkt im Winkel legen dyn.")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				if (main.IsRecordingMacro)
				{
					stringValArray = new string[] { "Zielpunkt Winkel", shiftString, "Steigungswert", stringSlopeValue, stringUnit, "", "Radius", stringValue, "CHG", stringChoice, "Horizont", referenceHash["RefHorizonName"].ToString(), "", "" };
				}
			}
			else if (constName == "Schnittpunkt am Liniensegment")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				if (main.IsRecordingMacro)
				{
					stringValArray = new string[] { "Schnitt Liniensegment", shiftString, "Linie", referenceHash["RefValue2Horizon"].ToString(), "", referenceHash["RefValue2Meaning"].ToString(), "Steigung1", stringSlopeValue, stringUnit, "", "Abstand1", stringValue, "", stringChoice, "Neigung2", stringSlopeValue2, stringUnit2, "", "Segment", stringValue2, "", stringChoice2 };
				}
			}
			else if( constName == "Schnittpunkt am Liniensegment mit Ordinate")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				if (main.IsRecordingMacro)
				{
					stringValArray = new string[] { "Schnitt Liniensegment Ordinate", shiftString, "Linie", referenceHash["RefValue2Horizon"].ToString(), "", referenceHash["RefValue2Meaning"].ToString(), "Steigung1", stringSlopeValue, stringUnit, "", "Abstand1", stringValue, "", stringChoice, "Neigung2", stringSlopeValue2, stringUnit2, "", "Segment", stringValue2, "", stringChoice2 };
				}
			}
			else if (constName == "Schnittpunktkreis am Liniensegment")
			{
				constructionCoordinate = kon.constructNewPoint(constName, referenceHash, constructionHash, drawPreview);
				if (main.IsRecordingMacro)
				{
					stringValArray = new string[] { "Schnitt Liniensegment Ordinate", shiftString, "Linie", referenceHash["RefValue2Horizon"].ToString(), "", referenceHash["RefValue2Meaning"].ToString(), "Steigung1", stringSlopeValue, stringUnit, "", "Abstand1", stringValue, "", stringChoice, "Neigung2", stringSlopeValue2, stringUnit2, "", "Segment", stringValue2, "", stringChoice2 };
				}
			}

			/////////////////nur zum abspeichern, bzw für das Multikonstruktionsdialogfall////
			if (savePointToDataBase)
			{
				// An invalid result is neither stored nor recorded.
				if (constructionCoordinate.X == 8888 && constructionCoordinate.Y == 8888)
				{
					main.useGridEvents = true;
					return constructionCoordinate;
				}
				//prüfe vertikalen Punkt-Anhang->automatisches Shiften der Punkte mit kleinem shift-Wert
				if (checkForVertical(constructionCoordinate, main.ActSelectedHorizonID))
				{
					PointF shiftedConstructionCoordinate = checkVerticalShift(constructionCoordinate, "", -1);
					if (shiftedConstructionCoordinate.X == constructionCoordinate.X && shiftedConstructionCoordinate.Y == constructionCoordinate.Y) { main.useGridEvents = true; return constructionCoordinate; } //Abbruch, keine Verschiebung
					constructionCoordinate = shiftedConstructionCoordinate;
				}
				if (main.IsRecordingMacro)
				{
					if (shiftString != "")
					{
						// Slot 1 gets the shift actually applied, so replaying the macro repeats
						// the same move.
						stringValArray[1] = shiftString;//alter Command wird ausgetauscht gegen berechneten Shift
						if (!main.XMLV.storeRecorderCommandToMacro(stringValArray, true, constructionCoordinate)) { main.useGridEvents = true; return new PointF(999, 999); }
						main.addPointToMacroArray(constructionCoordinate);
					}
				}
				string ptEnthaltenMeaning = ""; //Behandlung falls der Punkt bereits enthalten ist!!!!
				// ptEnthalten and ptEnthaltenMeaning come back from the insert and carry the
				// existing point's status and code when the point was already present.
				main.TabV.insertPointToDataSet(main.ActSelectedHorizonID, constructionCoordinate.X.ToString(), constructionCoordinate.Y.ToString(), out ptEnthalten, out ptEnthaltenMeaning, newPointMeaningMultiConstruction, main);
				//Baumstatus bei vorhandenem Punkt wieder zurückstellen
				TreeNode neueStationNode = null;
				// The station part of the tree path is formatted with three decimals, so "12.5"
				// becomes "12.500" (separator depends on culture). A found node is set back to
				// black.
				bool isFound = main.getNodeFromTreeViewFind(main.ActSelectedAxisName + "\\" + string.Format("{0:f3}", (double.Parse(main.ActSelectedStationName))) + "\\" + main.ActSelectedHorizonName, out neueStationNode);
				if (neueStationNode != null)
				{
					neueStationNode.ForeColor = Color.Black;
				}
				string bCode = main.MainDataSet.Tables["BASISPUNKT"].Rows.Find(main.ActSelectedStationID)["ZEICHENCODE"].ToString(); 
				string  hID = main.MainDataSet.Tables["HORIZONT"].Rows.Find(main.ActSelectedHorizonID)["H_NR"].ToString(); 

				//MultiKonstruktion übergeben
				if (isLastMultiConstructionPoint)
				{
					main.addNewConstructedPointToStock(main.ActSelectedHorizonID, string.Format("{0:f3}", (double.Parse(bCode))), hID, ptEnthalten.ToString(), newPointMeaningMultiConstruction, constructionCoordinate.X.ToString(), constructionCoordinate.Y.ToString(), "0", isLastMultiConstructionPoint);
				}
				else
				{
					main.addNewConstructedPointToStock(main.ActSelectedHorizonID, string.Format("{0:f3}", (double.Parse(bCode))), hID, ptEnthalten.ToString(), ptEnthaltenMeaning, constructionCoordinate.X.ToString(), constructionCoordinate.Y.ToString(), "0", isLastMultiConstructionPoint);
				}
				if (main.IsRecordingMacro)
				{
					main.setMessage(true, true, "", "", false);
				}
				if (!main.IsRecordingMacro)
				{
					main.resetSelectedPointInConstruction();
				}

				//speichere letzte bestätigte Punkt als Wert der Referenzpunkt
				if (!isLastMultiConstructionPoint)
				{
					referenceHash["RefValue"] = constructionCoordinate;
					referenceHash["RefValueMeaning"] = ptEnthaltenMeaning;
				}
				// The recording reference point is kept rounded to three decimals, together with
				// the current horizon name.
				main.ActRecRefPoint = new SurfaceTool.namedGeopoint(ptEnthalten.ToString(), Math.Round((double)constructionCoordinate.X,3),Math.Round((double) constructionCoordinate.Y,3),ptEnthaltenMeaning);
				main.ActRecRefHorizonName = main.ActSelectedHorizonName;

				if (alist.Count > 0)
				{
					if (main.IsRecordingMacro)
					{
						main.IsFirstRecCommand = false;
					}
				}			
				main.IsSurfaceCalculated = false;
				//wenn multikonstruktion am arbeiten dann storing nicht erlaubt
				if (!main.isMultiConstructionActive)
				{
					main.storeXMLFile();//XMLFile Veränderung sichern
				}
				main.setDataGridViewCurrentRow(0);
			}
			main.useGridEvents = true;
			return constructionCoordinate;
		}
		/// <summary>
		/// Returns true when any row of the horizon has WERT_X equal to the text of the point's X
		/// value. Only an exact text match counts.
		/// </summary>
		public bool checkForVertical(PointF pointToCheck, string horizonID)
		{
			DataTable rowStationDT = main.createFilteredSortedDataTable("PUNKTTABELLE", "H_ID = '" + horizonID + "' AND WERT_X = '" + pointToCheck.X.ToString() + "'", "SORTING ASC", "", null);
			if (rowStationDT.Rows.Count > 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// An explicit shiftVal of "-0,001" or "0,001" moves X by that amount, rounded to 3
		/// decimals, without asking, which is how replays repeat a shift. An empty shiftVal scans
		/// the horizon's rows for the same X, skipping row actualIndexGrid (-1 means check all). A
		/// match in the first row moves left, a match in the last row moves right, and a match in
		/// between asks the user. Example: X = 10.0 matches the first row and gives 9.999 with
		/// shiftString "-0,001".
		/// </summary>
		public PointF checkVerticalShift(PointF newPoint, string shiftVal, int actualIndexGrid)
		{
			PointF sentPoint = new PointF();
			sentPoint.X = newPoint.X;
			sentPoint.Y = newPoint.Y;
			float isVerticalShift = 0;

			if (shiftVal == "-0,001")
			{
				isVerticalShift = (float)Math.Round(newPoint.X - 0.001f, 3);
				sentPoint.X = isVerticalShift;
				shiftString = "-0,001";
			}
			else if (shiftVal == "0,001")
			{
				isVerticalShift = (float)Math.Round(newPoint.X + 0.001f, 3);
				sentPoint.X = isVerticalShift;
				shiftString = "0,001";
			}
			else
			{
				// Cleared first, so it stays empty when no row matches and the point comes back
				// unchanged.
				shiftString = "";

				DataTable rowStationDT = main.createFilteredSortedDataTable("PUNKTTABELLE", "H_ID = " + main.ActSelectedHorizonID, "SORTING ASC", "", null);
				for (int index = 0; index < rowStationDT.Rows.Count; index++)
				{
					// The loop does not stop at a match. Each later match recomputes sentPoint
					// from the original X, so the last matching row decides the direction.
					if (float.Parse(rowStationDT.Rows[index]["WERT_X"].ToString()) == newPoint.X)
					{
						if (index != actualIndexGrid || actualIndexGrid == -1)//ansonten wird überprüft ob auch nicht selber versucht wird sich zu verschieben
						{
							if (index == 0)
							{
								isVerticalShift = (float)Math.Round(newPoint.X - 0.001f, 3);
								sentPoint.X = isVerticalShift;
								shiftString = "-0,001";
							}
							else if (index == rowStationDT.Rows.Count - 1)
							{
								isVerticalShift = (float)Math.Round(newPoint.X + 0.001f, 3);
								sentPoint.X = isVerticalShift;
								shiftString = "0,001";
							}
							else
							{
								CVerticalPoint shiftSelectionFrm;
								// At the first station of a multi-construction, the dialog also
								// asks whether to keep asking. At later stations, and in single
								// constructions where the index is -1, the dialog appears only
								// while showShiftDialog is true, and otherwise the stored
								// shiftOption is reused.
								if (actualMultiConstructionIndex == 0)
								{
									shiftSelectionFrm = new CVerticalPoint(true);//  Dialog wird geöffnet
									DialogResult result = shiftSelectionFrm.ShowDialog();
									shiftOption = shiftSelectionFrm.SelIndicator;//externer Wert
									showShiftDialog = shiftSelectionFrm.ShowVerticalDialog;//go/no go für anderen Wert
									shiftSelectionFrm.Dispose();
								}
								else
								{
									if (showShiftDialog)
									{
										shiftSelectionFrm = new CVerticalPoint(false);//  Dialog wird geöffnet
										DialogResult result = shiftSelectionFrm.ShowDialog();
										shiftOption = shiftSelectionFrm.SelIndicator;
										shiftSelectionFrm.Dispose();
									}
								}
								//doppelungen Überprüfung beachten
								if (shiftOption == "-0,001")
								{
									isVerticalShift = (float)Math.Round(newPoint.X - 0.001f, 3);
									sentPoint.X = isVerticalShift;
									shiftString = "-0,001";
									// The chosen shift is dropped if the shifted X already exists
									// in the horizon. The user is warned and the original point is
									// returned with an empty shiftString.
									for (int index0 = 0; index0 < rowStationDT.Rows.Count; index0++)
									{
										if (float.Parse(rowStationDT.Rows[index0]["WERT_X"].ToString()) == sentPoint.X)//neuerShiftValue gefunden
										{
											DialogResult result = MessageBox.Show("Der abgefragte Shift-Wert ist bereits im aktuellen Horizont vorhanden - Shift wird mit Abbruch bearbeitet!", "Verschiebungsabbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
											shiftString = "";
											return newPoint;//alter Wert
										}
									}
								}
								else if (shiftOption == "0,001")
								{
									isVerticalShift = (float)Math.Round(newPoint.X + 0.001f, 3);
									sentPoint.X = isVerticalShift;
									shiftString = "0,001";
									for (int index0 = 0; index0 < rowStationDT.Rows.Count; index0++)
									{
										if (float.Parse(rowStationDT.Rows[index0]["WERT_X"].ToString()) == sentPoint.X)//neuerShiftValue gefunden
										{
											DialogResult result = MessageBox.Show("Der abgefragte Shift-Wert ist bereits im aktuellen Horizont vorhanden - Shift wird mit Abbruch bearbeitet!", "Verschiebungsabbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
											shiftString = "";
											return newPoint;//alter Wert
										}
									}
								}
								else //bei Abbruch alten Originalwert zurückliefern
								{
									shiftString = "";
									return newPoint;
								}

							}
						}
					}
				}
			}
			return sentPoint;
		}

		/// <summary>
		/// Replays the ConstAction rows in order. Each row's NODE selects its argument rows in
		/// ConstArgAssign, which most branches read by position, so the recorded order matters.
		/// Each action computes without saving, rounds to 3 decimals and becomes RefValue, so the
		/// next action chains from it. The result is RefValue after each action. A caught exception
		/// gives an empty list, and a failed lookup gives a list headed "Fehlerliste
		/// Macrobearbeitung" followed by six entries.
		/// </summary>
		public ArrayList calculateMacroValues(DataSet constDataSet)
		{
			PointF referenceValue = new PointF();
			// This local list hides the errorList field, so macro errors never mix with
			// multi-construction errors.
			ArrayList errorList = new ArrayList();
			ArrayList retValues = new ArrayList();
			PointF actualPoint;
			//iteriere das macroDataSet
			for (int index = 0; index < constDataSet.Tables["ConstAction"].Rows.Count; index++)
			{
				string actNodeStr = constDataSet.Tables["ConstAction"].Rows[index]["NODE"].ToString();
				string actValueStr = constDataSet.Tables["ConstAction"].Rows[index]["VALUE"].ToString();
				string actShiftStr = constDataSet.Tables["ConstAction"].Rows[index]["SHIFTSTRING"].ToString();
				DataView constActionView = new DataView(constDataSet.Tables["ConstArgAssign"]);
				// NODE is inserted unquoted, so the filter compares ASSIGNNODE as a number.
				constActionView.RowFilter = "ASSIGNNODE=" + actNodeStr;
				//jetzt gehe über die Macro-Single-Commands...
				if (actValueStr == "Achse")
				{
					try
					{
						// The dialog starts with the first two argument values, and its result is
						// entered as the "Achse" construction, which produces the new reference
						// point.
						AbsolutPlaybackDialog vertPointFrm = new AbsolutPlaybackDialog();
						vertPointFrm.setValues(constActionView[0]["ASSIGNVALUE"].ToString(), constActionView[1]["ASSIGNVALUE"].ToString());
						vertPointFrm.ShowDialog();
						setConstructionHashTableValues(vertPointFrm.AAValue.ToString(), vertPointFrm.AAValue.ToString(), "", "", "", "", "", "");
						actualPoint = executeConstructionHash("Achse", ConstructionHash, false, false, actShiftStr);
					}
					catch (Exception constactExc)
					{
						DialogResult res = MessageBox.Show("Fehler in Makro-Warteschleife\rProgramm-Abbruch", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						System.Console.WriteLine(constactExc.StackTrace + "  wurde abgefangen mit Message: " + constactExc.Message);
						return new ArrayList();
					}
					// referenceValue keeps the last computed point. "Verlängerung" uses it unless
					// it is still empty.
					referenceValue = new PointF((float)Math.Round((double)actualPoint.X, 3), (float)Math.Round((double)actualPoint.Y, 3));
	
					this.ReferenceHash["RefValue"] = referenceValue;
				}
				else if (actValueStr == "Verlängerung")
				{
					string refPT1 = "";
					string refPT2 = "";
					string newPtMeaning = "";
					string refHorizonID = "";

					// Arguments for this action are found by ASSIGNNAME, not by position. On the
					// RefValue2Ch row, ASSIGNOPTION holds the second point and ASSIGNVALUE the new
					// point code.
					for (int counter = 0; counter < constActionView.Count; counter++)
					{
						if (constActionView[counter]["ASSIGNNAME"].ToString() == "RefValue1Ch")
						{
							refPT1 = constActionView[counter]["ASSIGNVALUE"].ToString();
						}
						else if (constActionView[counter]["ASSIGNNAME"].ToString() == "RefValue2Ch")
						{
							refPT2 = constActionView[counter]["ASSIGNOPTION"].ToString();
							newPtMeaning = constActionView[counter]["ASSIGNVALUE"].ToString();
							if (constActionView[counter]["ASSIGNOPTION"].ToString() == "16.66666")//marker, dass es eine dynamische Berechnung geben soll
							{
								// The horizon is found by H_MEANING equal to the new point code.
								// If it is gone, the whole replay ends with an empty list.
								DataTable refHorizonDT = main.createFilteredSortedDataTable("HORIZONT", "BASEPT_ID = '" + main.ActSelectedStationID + "' AND H_MEANING = '" + newPtMeaning + "'", "", "", null);
								if (refHorizonDT.Rows.Count > 0)
								{
									refHorizonID = refHorizonDT.Rows[0]["H_ID"].ToString().Trim();
								}
								else { return new ArrayList(); }//abbruch, Horizont wurde evt. verändert
							}
							else { refHorizonID = ""; }
						}
					}

					try
					{
						// PointF.IsEmpty is true only for (0,0). Before any earlier action, and
						// also after one that produced exactly (0,0), the stored RefValue is used
						// instead.
						if (referenceValue.IsEmpty)
						{
							actualPoint = cext.executeExtendConst(refPT1, refPT2, newPtMeaning, main.ActSelectedStationID, main.ActSelectedHorizonID, refHorizonID, (PointF)referenceHash["RefValue"]);
						}
						else
						{
							actualPoint = cext.executeExtendConst(refPT1, refPT2, newPtMeaning, main.ActSelectedStationID, main.ActSelectedHorizonID, refHorizonID, referenceValue);
						}
						// Only the first action sets the macro direction. A result with larger X
						// than the current RefValue gives "down_", otherwise "up_".
						// calculatePreviewMacroValues reads this value.
						if (index == 0)
						{
							if (actualPoint.X > ((PointF)(ReferenceHash["RefValue"])).X)
							{
								main.XMLV.MacroDirection = "down_";
							}
							else
							{
								main.XMLV.MacroDirection = "up_";
							}
						}
					}
					catch (Exception extPointExc)
					{
						DialogResult res = MessageBox.Show("Fehler in Makro-Warteschleife\rProgramm-Abbruch", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						System.Console.WriteLine(extPointExc.StackTrace + "  wurde abgefangen mit Message: " + extPointExc.Message);
						return new ArrayList();
					}


					//ist errechneter Punkt gültig?
					referenceValue = new PointF((float)Math.Round((double)actualPoint.X, 3), (float)Math.Round((double)actualPoint.Y, 3));
					// A result with either coordinate at 999 is not taken over, so RefValue, and
					// therefore the list entry added below, stays at the previous point.
					if (referenceValue.X != 999 && referenceValue.Y != 999)
					{
						ReferenceHash["RefValue"] = referenceValue;
					}
				}
				else if (actValueStr == "Ordinate am Liniensegment")
				{
					// Argument 0 becomes the distance, argument 1's value becomes the slope and
					// its option the choice. The unit is empty, so calculateSlopeAndRadian reuses
					// the previous degree value instead of parsing the slope.
					setConstructionHashTableValues(constActionView[0]["ASSIGNVALUE"].ToString(), constActionView[1]["ASSIGNVALUE"].ToString(), "", constActionView[1]["ASSIGNOPTION"].ToString(), "", "", "", "");
					try
					{
						actualPoint = executeConstructionHash("Punkt am Liniensegment mit Ordinate", ConstructionHash, false, false, actShiftStr);
						if (index == 0)
						{
							if (actualPoint.X > ((PointF)referenceHash["RefValue"]).X)
							{
								main.XMLV.MacroDirection = "down_";
							}
							else
							{
								main.XMLV.MacroDirection = "up_";
							}
						}
					}
					catch (Exception linePointExc)
					{
						MessageBox.Show("Fehler in Makro-Warteschleife\rProgramm-Abbruch", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						System.Console.WriteLine(linePointExc.StackTrace + "  wurde abgefangen mit Message: " + linePointExc.Message);
						return new ArrayList();
					}
					referenceValue = new PointF((float)Math.Round((double)actualPoint.X, 3), (float)Math.Round((double)actualPoint.Y, 3));
					if (referenceValue.X != 999 && referenceValue.Y != 999)
					{
						ReferenceHash["RefValue"] = referenceValue;
					}
				}
				else if (actValueStr == "Punkt bei Ordinate")
				{
					// Recorded as slope first and distance second, so the arguments are swapped
					// here to match setConstructionHashTableValues' distance-first order. The
					// slope keeps its unit from argument 0.
					setConstructionHashTableValues(constActionView[1]["ASSIGNVALUE"].ToString(), constActionView[0]["ASSIGNVALUE"].ToString(), constActionView[0]["ASSIGNUNIT"].ToString(), "", "", "", "", "");
					try
					{
						actualPoint = executeConstructionHash("Punkt bei Ordinate", ConstructionHash, false, false, actShiftStr);
						if (index == 0)
						{
							if (actualPoint.X > ((PointF)ReferenceHash["RefValue"]).X)
							{
								main.XMLV.MacroDirection = "down_";
							}
							else
							{
								main.XMLV.MacroDirection = "up_";
							}
						}
					}
					catch (Exception ordPointExc)
					{
						DialogResult res = MessageBox.Show("Fehler in Makro-Warteschleife\rProgramm-Abbruch", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						System.Console.WriteLine(ordPointExc.StackTrace + "  wurde abgefangen mit Message: " + ordPointExc.Message);
						return new ArrayList();
					}

					referenceValue = new PointF((float)Math.Round((double)actualPoint.X, 3), (float)Math.Round((double)actualPoint.Y, 3));
					if (referenceValue.X != 999 && referenceValue.Y != 999)
					{
						ReferenceHash["RefValue"] = referenceValue;
					}
				}
				else if (actValueStr == "Ordinate im Winkel" || actValueStr == "Ordinate im Winkel dyn.")
				{
					// Both angle variants share the same mapping. Only the non-dynamic one updates
					// the macro direction on the first action.
					setConstructionHashTableValues(constActionView[1]["ASSIGNVALUE"].ToString(), constActionView[0]["ASSIGNVALUE"].ToString(), constActionView[0]["ASSIGNUNIT"].ToString(), constActionView[1]["ASSIGNOPTION"].ToString(), "", "", "", "");
					if (actValueStr == "Ordinate im Winkel")
					{
						try
						{
							actualPoint = executeConstructionHash("Punkt bei Ordinate im Winkel", ConstructionHash, false, false, actShiftStr);
							if (index == 0)
							{
								if (actualPoint.X > ((PointF)ReferenceHash["RefValue"]).X)
								{
									main.XMLV.MacroDirection = "down_";
								}
								else
								{
									main.XMLV.MacroDirection = "up_";
								}
							}
						}
						catch (Exception pointOrdExc)
						{
							MessageBox.Show("Fehler in Makro-Warteschleife\rProgramm-Abbruch", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
							System.Console.WriteLine(pointOrdExc.StackTrace + "  wurde abgefangen mit Message: " + pointOrdExc.Message);
							return new ArrayList();
						}
					}
					else
					{
						try
						{
							actualPoint = executeConstructionHash("Punkt bei Ordinate im Winkel dyn.", ConstructionHash, false, false, actShiftStr);
						}
						catch (Exception pointOrdWinkelExc)
						{
							DialogResult res = MessageBox.Show("Fehler in Makro-Warteschleife\rProgramm-Abbruch", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
							System.Console.WriteLine(pointOrdWinkelExc.StackTrace + "  wurde abgefangen mit Message: " + pointOrdWinkelExc.Message);
							return new ArrayList();
						}
					}
					referenceValue = new PointF((float)Math.Round((double)actualPoint.X, 3), (float)Math.Round((double)actualPoint.Y, 3));
					if (referenceValue.X != 999 && referenceValue.Y != 999)
					{
						ReferenceHash["RefValue"] = referenceValue;
					}
				}
				else if (actValueStr == "Ordinate zw 2 Abschnitt")
				{
					setConstructionHashTableValues(constActionView[1]["ASSIGNVALUE"].ToString(), constActionView[0]["ASSIGNVALUE"].ToString(), constActionView[0]["ASSIGNUNIT"].ToString(), constActionView[1]["ASSIGNOPTION"].ToString(), "", "", "", "");
					// Arguments 2 to 4 hold the section horizon number and the codes of its two
					// points.
					string refHorizonName = constActionView[2]["ASSIGNVALUE"].ToString();
					string refValue1Meaning = constActionView[3]["ASSIGNVALUE"].ToString();
					string refValue2Meaning = constActionView[4]["ASSIGNVALUE"].ToString();
					DataTable refHorizonDT = main.createFilteredSortedDataTable("HORIZONT", "BASEPT_ID = " + main.ActSelectedStationID + " AND H_NR = " + refHorizonName, "H_NR ASC", "", null);
					if (refHorizonDT.Rows.Count == 0)
					{
						errorList.Clear();
						errorList.Add("Fehlerliste Macrobearbeitung");
						errorList.Add(main.ActSelectedStationName);
						errorList.Add(main.ActSelectedStationID);
						errorList.Add(refHorizonName);
						errorList.Add("");
						errorList.Add(referenceHash["RefValueMeaning"].ToString());
						errorList.Add("Horizont nicht vorhanden");
						return errorList;
					}
					DataTable point1DT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + refHorizonDT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + refValue1Meaning + "'", "SORTING ASC", "", null);
					DataTable point2DT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + refHorizonDT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + refValue2Meaning + "'", "SORTING ASC", "", null);
					if (point1DT.Rows.Count == 0 && point2DT.Rows.Count > 0)
					{
						errorList.Clear();
						errorList.Add("Fehlerliste Macrobearbeitung");
						errorList.Add(main.ActSelectedStationName);
						errorList.Add(main.ActSelectedStationID);
						errorList.Add(refHorizonName);
						errorList.Add("");
						errorList.Add(referenceHash["RefValueMeaning"].ToString());
						errorList.Add("Punkt " + referenceHash["RefPT1Meaning"].ToString() + " nicht gefunden");
						return errorList;
					}
					if (point1DT.Rows.Count > 0 && point2DT.Rows.Count == 0)
					{
						errorList.Clear();
						errorList.Add("Fehlerliste Macrobearbeitung");
						errorList.Add(main.ActSelectedStationName);
						errorList.Add(main.ActSelectedStationID);
						errorList.Add(refHorizonName);
						errorList.Add("");
						errorList.Add(referenceHash["RefValueMeaning"].ToString());
						errorList.Add("Endpunkt " + referenceHash["RefPT2Meaning"].ToString() + " nicht gefunden");
						return errorList;
					}
					if (point1DT.Rows.Count == 0 && point2DT.Rows.Count == 0)
					{
						errorList.Clear();
						errorList.Add("Fehlerliste Macrobearbeitung");
						errorList.Add(main.ActSelectedStationName);
						errorList.Add(main.ActSelectedStationID);
						errorList.Add(refHorizonName);
						errorList.Add("");
						errorList.Add(referenceHash["RefValueMeaning"].ToString());
						errorList.Add("Punkt " + referenceHash["RefPT1Meaning"].ToString() + " und Endpunkt " + referenceHash["RefPT2Meaning"].ToString() + " nicht gefunden");
						return errorList;
					}
					// The section points are re-read on the current station before the
					// construction runs, so the macro follows that station's geometry.
					referenceHash["RefPT1"] = new PointF(float.Parse(point1DT.Rows[0]["WERT_X"].ToString()), float.Parse(point1DT.Rows[0]["WERT_Y"].ToString()));
					referenceHash["RefPT2"] = new PointF(float.Parse(point2DT.Rows[0]["WERT_X"].ToString()), float.Parse(point2DT.Rows[0]["WERT_Y"].ToString()));
					try
					{
						actualPoint = executeConstructionHash("Punkt zwischen 2 Abschnittspunkte bei Ordinate", ConstructionHash, false, false, actShiftStr);
						// An (8888, 8888) result ends the replay with an error list instead of an
						// exception.
						if (actualPoint.X == 8888 && actualPoint.Y == 8888)
						{
							errorList.Clear();
							errorList.Add("Fehlerliste Macrobearbeitung");
							errorList.Add(main.ActSelectedStationName);
							errorList.Add(main.ActSelectedStationID);
							errorList.Add(refHorizonName);
							errorList.Add(referenceHash["RefPT1"].ToString());
							errorList.Add(referenceHash["RefPT2"].ToString());
							errorList.Add("Schnittpunkt nicht berechenbar");
							return errorList;
						}
						if (index == 0)
						{
							if (actualPoint.X > ((PointF)ReferenceHash["RefValue"]).X)
							{
								main.XMLV.MacroDirection = "down_";
							}
							else
							{
								main.XMLV.MacroDirection = "up_";
							}
						}
					}
					catch (Exception pointzwordExc)
					{
						DialogResult res = MessageBox.Show("Fehler in Makro-Warteschleife\rProgramm-Abbruch", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						System.Console.WriteLine(pointzwordExc.StackTrace + "  wurde abgefangen mit Message: " + pointzwordExc.Message);
						return new ArrayList();
					}
					referenceValue = new PointF((float)Math.Round((double)actualPoint.X, 3), (float)Math.Round((double)actualPoint.Y, 3));
					if (referenceValue.X != 999 && referenceValue.Y != 999)
					{
						ReferenceHash["RefValue"] = referenceValue;
					}
				}
				else if (actValueStr == "Zielpunkt Winkel")
				{
					setConstructionHashTableValues(constActionView[1]["ASSIGNVALUE"].ToString(), constActionView[0]["ASSIGNVALUE"].ToString(), constActionView[0]["ASSIGNUNIT"].ToString(), constActionView[1]["ASSIGNOPTION"].ToString(), "", "", "", "");
					string refHorizonName = constActionView[2]["ASSIGNVALUE"].ToString();
					// The horizon number comes from argument 2. Its H_ID is stored as RefHorizonID
					// for the construction.
					DataTable refHorizonDT = main.createFilteredSortedDataTable("HORIZONT", "BASEPT_ID = '" + main.ActSelectedStationID + "' AND H_NR = " + refHorizonName, "H_NR ASC", "", null);
					if (refHorizonDT.Rows.Count == 0)
					{
						errorList.Clear();
						errorList.Add("Fehlerliste Macrobearbeitung");
						errorList.Add(main.ActSelectedStationName);
						errorList.Add(main.ActSelectedStationID);
						errorList.Add(refHorizonName);
						errorList.Add("");
						errorList.Add(refHorizonName);
						errorList.Add("Horizont nicht gefunden");
						return errorList;
					}
					referenceHash["RefHorizonID"] = refHorizonDT.Rows[0]["H_ID"].ToString();
					try
					{
						actualPoint = executeConstructionHash("Zielpunkt im Winkel legen", ConstructionHash, false, false, actShiftStr);
						if (actualPoint.X == 8888 && actualPoint.Y == 8888)
						{
							errorList.Clear();
							errorList.Add("Fehlerliste Macrobearbeitung");
							errorList.Add(main.ActSelectedStationName);
							errorList.Add(main.ActSelectedStationID);
							errorList.Add(refHorizonName);
							errorList.Add("");
							errorList.Add(refHorizonName);
							errorList.Add("Neigung - Abstand");
							return errorList;
						}
						if (index == 0)
						{
							if (actualPoint.X > ((PointF)ReferenceHash["RefValue"]).X)
							{
								main.XMLV.MacroDirection = "down_";
							}
							else
							{
								main.XMLV.MacroDirection = "up_";
							}
						}
					}
					catch (Exception winkelExc)
					{
						DialogResult res = MessageBox.Show("Fehler in Makro-Warteschleife\rProgramm-Abbruch", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						System.Console.WriteLine(winkelExc.StackTrace + "  wurde abgefangen mit Message: " + winkelExc.Message);
						return new ArrayList();
					}
					referenceValue = new PointF((float)Math.Round((double)actualPoint.X, 3), (float)Math.Round((double)actualPoint.Y, 3));
					if (referenceValue.X != 999 && referenceValue.Y != 999)
					{
						ReferenceHash["RefValue"] = referenceValue;
					}
				}
				else if (actValueStr == "Punkt am Liniensegment")
				{
					DataTable refHorizonDT = new DataTable();
					// Arguments are matched by name. A "Horizont" equal to the current horizon
					// stops the replay, and "Richtung" sets the macro direction from ASSIGNDIR,
					// though the first action later overwrites it by comparing X values.
					for (int counter = 0; counter < constActionView.Count; counter++)
					{
						if (constActionView[counter]["ASSIGNNAME"].ToString() == "Horizont")
						{
							string refHorizonName = constActionView[counter]["ASSIGNVALUE"].ToString();
							if (refHorizonName == main.ActSelectedHorizonName)
							{
								if (DialogResult.OK == MessageBox.Show("Der Referenzhorizont entspricht dem aktuellen Horizont - Makro wird abgebrochen!", "Makroabbruch", MessageBoxButtons.OK, MessageBoxIcon.Error)) { return new ArrayList(); }
							}
							refHorizonDT = main.createFilteredSortedDataTable("HORIZONT", "BASEPT_ID = '" + main.ActSelectedStationID + "' AND H_NR = " + refHorizonName, "H_NR ASC", "", null);
							if (refHorizonDT.Rows.Count == 0)
							{
								errorList.Clear();
								errorList.Add("Fehlerliste Macrobearbeitung");
								errorList.Add(main.ActSelectedStationName);
								errorList.Add(main.ActSelectedStationID);
								errorList.Add(refHorizonName);
								errorList.Add("");
								errorList.Add(refHorizonName);
								errorList.Add("Horizont nicht gefunden");
								return errorList;
							}
							referenceHash["RefHorizonID"] = refHorizonDT.Rows[0]["H_ID"].ToString();
						}
						if (constActionView[counter]["ASSIGNNAME"].ToString() == "Richtung")
						{
							main.XMLV.MacroDirection = constActionView[counter]["ASSIGNDIR"].ToString();
						}
					}
					try
					{
						// Clears all construction values. With empty units, no slope string is
						// parsed, and the construction works from referenceHash alone.
						setConstructionHashTableValues("", "", "", "", "", "", "", "");
						// This name matches the recorded "Punkt am Liniensegment" branch in
						// executeConstructionHash.
						actualPoint = executeConstructionHash("Punkt am Liniensegment", ConstructionHash, false, false, actShiftStr);
						//prüfe auf unsinniges Ergebnis
						if (System.Math.Round((double)actualPoint.X, 1) == 8888 && System.Math.Round((double)actualPoint.Y, 1) == 8888)
						{
							if (DialogResult.OK == MessageBox.Show("Ungültiger Punkt aufgetreten!\nMakro gestoppt", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Error)) { return new ArrayList(); }
						}
						if (index == 0)
						{
							if (actualPoint.X > ((PointF)ReferenceHash["RefValue"]).X)
							{
								main.XMLV.MacroDirection = "down_";
							}
							else
							{
								main.XMLV.MacroDirection = "up_";
							}
						}
					}
					catch (Exception lineDynExc)
					{
						DialogResult res = MessageBox.Show("Fehler in Makro-Warteschleife\rProgramm-Abbruch", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						System.Console.WriteLine(lineDynExc.StackTrace + "  wurde abgefangen mit Message: " + lineDynExc.Message);
						return new ArrayList();
					}
					// The second check rounds to whole numbers, so results within 0.5 of the
					// invalid marker in both coordinates also end the replay with an empty list.
					if (System.Math.Round((double)actualPoint.X, 0) == 8888 && System.Math.Round((double)actualPoint.Y, 0) == 8888)
					{
						return new ArrayList();
					}
					referenceValue = new PointF((float)Math.Round((double)actualPoint.X, 3), (float)Math.Round((double)actualPoint.Y, 3));
					if (referenceValue.X != 999 && referenceValue.Y != 999)
					{
						ReferenceHash["RefValue"] = referenceValue;
					}
				}
				else if (actValueStr == "Schnitt Liniensegment")
				{
					// Argument 0 holds the line horizon (value) and line point code (option).
					// Arguments 1 and 2 give the first slope and distance, and arguments 3 and 4
					// the second slope and segment, each slope with its unit and each distance
					// with its choice.
					setConstructionHashTableValues(constActionView[2]["ASSIGNVALUE"].ToString(), constActionView[1]["ASSIGNVALUE"].ToString(), constActionView[1]["ASSIGNUNIT"].ToString(), constActionView[2]["ASSIGNOPTION"].ToString(), constActionView[4]["ASSIGNVALUE"].ToString(), constActionView[3]["ASSIGNVALUE"].ToString(), constActionView[3]["ASSIGNUNIT"].ToString(), constActionView[4]["ASSIGNOPTION"].ToString());
					string lineHorizonName = constActionView[0]["ASSIGNVALUE"].ToString();
					string linePointMeaning = constActionView[0]["ASSIGNOPTION"].ToString();
					DataTable lineHorizonDT = main.createFilteredSortedDataTable("HORIZONT", "BASEPT_ID = '" + main.ActSelectedStationID + "' AND H_MEANING = '" + lineHorizonName + "'", "H_NR ASC", "", null);
					DataTable linePointDT = new DataTable();
					if (lineHorizonDT.Rows.Count == 0)
					{
						errorList.Clear();
						errorList.Add("Fehlerliste Macrobearbeitung");
						errorList.Add(main.ActSelectedStationName);
						errorList.Add(main.ActSelectedStationID);
						errorList.Add(lineHorizonName);
						errorList.Add("");
						errorList.Add("");
						errorList.Add("Linien-Horizont nicht gefunden");
						return errorList;
					}
					// Here RefValue2Horizon gets the H_MEANING text used for the lookup, which is
					// also what gets recorded again if the macro is being recorded.
					referenceHash["RefValue2Horizon"] = lineHorizonName;
					linePointDT = main.createFilteredSortedDataTable("PUNKTTABELLE", " H_ID = '" + lineHorizonDT.Rows[0]["H_ID"].ToString() + "' AND MEANING = '" + linePointMeaning + "'", "SORTING ASC", "", null);
					if (linePointDT.Rows.Count == 0)
					{
						errorList.Clear();
						errorList.Add("Fehlerliste Macrobearbeitung");
						errorList.Add(main.ActSelectedStationName);
						errorList.Add(main.ActSelectedStationID);
						errorList.Add(lineHorizonName);
						errorList.Add("");
						errorList.Add(linePointMeaning);
						errorList.Add("Linienpunkt nicht gefunden");
						return errorList;
					}
					referenceHash["RefValue2"] = new PointF(float.Parse(linePointDT.Rows[0]["WERT_X"].ToString()), float.Parse(linePointDT.Rows[0]["WERT_Y"].ToString()));
					try
					{
						actualPoint = executeConstructionHash("Schnittpunkt am Liniensegment", ConstructionHash, false, false, actShiftStr);
						if (index == 0)
						{
							if (actualPoint.X > ((PointF)ReferenceHash["RefValue"]).X)
							{
								main.XMLV.MacroDirection = "down_";
							}
							else
							{
								main.XMLV.MacroDirection = "up_";
							}
						}
					}
					catch (Exception schnittPointExc)
					{
						MessageBox.Show("Fehler in Makro-Warteschleife\rProgramm-Abbruch", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						System.Console.WriteLine(schnittPointExc.StackTrace + "  wurde abgefangen mit Message: " + schnittPointExc.Message);
						return new ArrayList();
					}
					referenceValue = new PointF((float)Math.Round((double)actualPoint.X, 3), (float)Math.Round((double)actualPoint.Y, 3));
					if (referenceValue.X != 999 && referenceValue.Y != 999)
					{
						ReferenceHash["RefValue"] = referenceValue;
					}
				}

				// Added after every action, including action names no branch handles, in which
				// case RefValue is unchanged.
				retValues.Add((PointF)ReferenceHash["RefValue"]);

			}

			return retValues;
		}
		/// <summary>
		/// Builds a red preview: the reference point first, then the macro points (the caller's
		/// list is copied before the insert), then one existing horizon point beyond the last point
		/// in the macro direction, if there is one. Example: reference A, macro points B and C,
		/// found point D gives lines A-B, B-C, C-D and 4 points, so 11 list entries with the pens
		/// and brushes.
		/// </summary>
		public ArrayList calculatePreviewMacroValues(ArrayList macroPointList, PointF referencePoint, string horizonID)
		{
			ArrayList retList = (ArrayList)macroPointList.Clone();
			retList.Insert(0, referencePoint);
			PointF zeroPoint = new PointF(9999, 9999);
			DataTable rowStationDT = main.createFilteredSortedDataTable("PUNKTTABELLE", "H_ID = '" + horizonID + "'", "SORTING ASC", "", null);
			// For "up_" the loop keeps overwriting, so the last row in SORTING order with a
			// smaller X wins. For "down_" the first row with a larger X wins and the loop stops.
			for (int index = 0; index < rowStationDT.Rows.Count; index++)
			{
				if (main.XMLV.MacroDirection == "up_")
				{
					if (float.Parse(rowStationDT.Rows[index]["WERT_X"].ToString()) < ((PointF)retList[retList.Count - 1]).X)
					{
						zeroPoint = new PointF(float.Parse(rowStationDT.Rows[index]["WERT_X"].ToString()), float.Parse(rowStationDT.Rows[index]["WERT_Y"].ToString()));
					}
				}
				if (main.XMLV.MacroDirection == "down_")
				{
					if (float.Parse(rowStationDT.Rows[index]["WERT_X"].ToString()) > ((PointF)retList[retList.Count - 1]).X)
					{
						zeroPoint = new PointF(float.Parse(rowStationDT.Rows[index]["WERT_X"].ToString()), float.Parse(rowStationDT.Rows[index]["WERT_Y"].ToString()));
						break;
					}
				}
			}
			// (9999, 9999) means no row qualified, and then no end point is added.
			if (zeroPoint.X != 9999)
			{
				if (zeroPoint.Y != 9999)
				{
					retList.Add(zeroPoint);
				}
			}
			// Preview ArrayList aufbauen
			ArrayList previewList = new ArrayList();
			// The list layout is line pen, brush, the lines, then point pen, brush, the points.
			// The drawing code reads styles and shapes in this order.
			previewList.Add(easyQP.previewPenLineRed);
			previewList.Add(easyQP.previewBrush);
			// n points give n-1 lines joining consecutive entries.
			for (int index = 0; index < retList.Count - 1; index++)
			{
				previewList.Add(new GeometrieManager.GeoLine(new GeometrieManager.GeoPoint(((PointF)retList[index]).X, ((PointF)retList[index]).Y), new GeometrieManager.GeoPoint(((PointF)retList[index + 1]).X, ((PointF)retList[index + 1]).Y)));
			}
			previewList.Add(easyQP.previewPenPointRed);
			previewList.Add(easyQP.previewBrush);
			for (int index = 0; index < retList.Count; index++)
			{
				previewList.Add(new GeometrieManager.GeoPoint(((PointF)retList[index]).X, ((PointF)retList[index]).Y));
			}

			return previewList;
		}
    }
}
