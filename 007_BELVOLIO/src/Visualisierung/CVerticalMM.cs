/*
 * Builds a new point by intersecting a vertical segment through a chosen reference point with the
 * polyline of a reference horizon, then shows a preview and inserts the point for the selected
 * station or for every checked station. CallFunction either opens the form directly for a given
 * point or starts runFunctionPerform, an interactive loop in which the user picks a point and then
 * a horizon. Static fields carry that selection from the loop into the form instance. Edits to the
 * distance box run updatePreviewValues and checkValidInput, which compute a preview and enable OK.
 * buttonOK_Click stores the distance in ConstructionValues.xml and runs a single or multi
 * construction.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELVOLIO.Util;
using GeometrieManager;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
    /// Konstruieren eines vertikalen Punktes mittels Strecke
	/// </summary>
	public partial class CVerticalMM : CConstruction
	{
      /// <summary>
      /// The instance currently in use. The constructor sets it, runFunctionPerform clears it, and
      /// Get returns it; runFunctionPerform's null checks decide whether a picked point starts a
      /// new construction or updates the open form.
      /// </summary>
      private static CVerticalMM verticalForm = null;
      /// <summary>
      /// Stays false until Load, so Move events fired while the constructor sets Location do not
      /// dim the form.
      /// </summary>
      private bool canMove = false; // Constructionsform schütteln
      /// <summary>
      /// 8888,8888 is the "no intersection" sentinel; createVerticalPoint resets to it, and
      /// calculateAndShowPreview and executeVerticalConstruction test both coordinates against it.
      /// </summary>
      private PointF newPoint = new System.Drawing.PointF(8888, 8888); // Default
      /// <summary>
      /// checkValidInput treats any non-empty error text this provider holds for a listed control
      /// as invalid input.
      /// </summary>
      private ErrorProvider ep = new ErrorProvider(); // Fehleranzeige Objekt
      /// <summary>
      /// Input controls whose ep errors gate the OK button; the constructor adds just the distance
      /// box.
      /// </summary>
      private ArrayList controlList = new ArrayList();

      /// <summary>
      /// Konstruktor
      /// </summary>
      public CVerticalMM()
		{
			main = easyQP.Get();

         /// ************* DesignerCode Ablage---Bereich    Bereich
			InitializeComponent();

         /// *********** Constructions UserForm Repräsentant merken
         verticalForm = this;
         int lp;

         /// *********************** Globals Bereich Bereich
         lp = controlList.Add( this.tbCVerticalStrecke );

         // Set after InitializeComponent so the designer values don't overwrite it; canMove is
         // still false, so the Move handler leaves Opacity alone.
         Location = main.constructionDialogLocationPoint; // UserForm setzt sich an seine von mgs.Location Vorgabe

         // dsConst and main share this data set, so retrieveStoredConstValues and
         // writeBackConstValues read and change the same V_Vert table that main sees.
         dsConst = main.ConstDataSet;  // im RAM: Abbild Konfigurationsdatei "ConstructionValues.xml"

         // ***************** Konstruktion Bereich
         kon = new BELVOLIO.Fachkonzept.Konstruktion( main );

         easyQP.FormatForWinXP(this);
         
         // Captured once per instance; the multi-construction path looks up this horizon name on
         // every checked station.
         runFunctionActualHorizonName = main.ActSelectedHorizonName;

         callCheckMethod();  // dialog erst über callCheckMethod starten
      }

      /// <summary>
      /// Startet die Konstruktion: ist ein Referenzpunkt übergeben, wird das Fenster sofort angezeigt,
      /// sonst wird die interaktive Auswahl von Punkt und Horizont gestartet.
      /// </summary>
      /// <param name="referencePoint">PointF auf das bezogen werden soll</param>
      /// <param name="referenceHorizonName">Name des Referenzhorizonts</param>
      public static void   CallFunction( Object referencePoint, string referenceHorizonName )
      {
         // Created before either branch because runFunctionPerform, checkValidInput and the
         // FormClosing handler all call gif.
         gif = easyQP.CreateIC();  // wegen isl_graphicsInterface
         
         // My check, if the user is using the function by selecting the button or by selecting an object.
         // If he has selected an object, the reference point is defined and the reference point is set already
         if( referencePoint != null )
         {
            verticalForm = new CVerticalMM();
            // The direct path takes the point's Y and Z as the 2D coordinates and sets no
            // reference horizon, so runFunctionReferenceHorizonID keeps whatever value it last
            // held.
            SurfaceTool.namedGeopoint np = (SurfaceTool.namedGeopoint)referencePoint;
            runFunctionReferencePoint = new PointF((float)np.Y, (float)np.Z);
            runFunctionReferencePointHorizonName = referenceHorizonName;
            runFunctionReferencePointMeaning = np.Punktbezeichnung;
            verticalForm.setReferencePoint(runFunctionReferencePoint, runFunctionReferencePointHorizonName, runFunctionReferencePointMeaning);
            // Shown non-modally; the method returns right away instead of entering the selection
            // loop.
            verticalForm.Show();
            return;
         }
         else
         {
            // Funktion starten
            runFunctionPerform();
            return;
         }
      }

      /// <summary>
      /// Set once a point is picked; a horizon pick only opens the form while this is true.
      /// </summary>
      private static bool hasCaughtReferencePoint = false;
      /// <summary>
      /// Coordinates, point meaning and horizon name of the picked point; the multi path uses
      /// meaning and horizon name to find the matching point on other stations.
      /// </summary>
      private static PointF runFunctionReferencePoint = new PointF();
      private static string runFunctionReferencePointMeaning = "";
      private static string runFunctionReferencePointHorizonName = "";
      /// <summary>
      /// Horizon chosen as the line to intersect; runFunctionPerform clears both values when it
      /// leaves.
      /// </summary>
      private static string runFunctionReferenceHorizonName = "";
      private static string runFunctionReferenceHorizonID = "";
      private static string runFunctionActualHorizonName = "";
      private static lorlaZa.graphicInteractiveContext gif = null;   // User-Input-Objekt

      /// <summary>
      /// CVerticalMM holen
      /// </summary>
      /// <returns>CVerticalMM</returns>
      public static CVerticalMM Get()
      {
         // Returns null after runFunctionPerform has started and before a form is created.
         return verticalForm;
      }

      /// <summary>
      /// callCheckMethod
      /// </summary>
      public void callCheckMethod()
      {
         /// Wert der Checklisten-UserForm anzeigen

         setControlByCheckList(this.lCVerticalKonstruktion, null);
      }


      /// <summary>
      /// Setzt den Referenzpunkt der Konstruktion
      /// </summary>
      /// <param name="refPoint">Punktkoordinaten</param>
      /// <param name="horizonName">Referenzpunkt Horizontname</param>
      /// <param name="pointMeaning">Referenzpunkt Bedeutung</param>
      public void setReferencePoint(PointF refPoint, string horizonName, string pointMeaning)

      {
         // The whole PointF is stored under "X"; calculateAndShowPreview casts it back to PointF.
         referenceHash["X"] = refPoint;
         referenceHash["Horizont"] = horizonName;
         referenceHash["Bedeutung"] = pointMeaning;
         // Replaces the typed distance with the stored one; if the text changes, TextChanged
         // reruns the preview.
         retrieveStoredConstValues();
      }

      /// <summary>
      /// Setzt den Referenzhorizont
      /// </summary>
      /// <param name="horizontID">Horizont-ID</param>
      /// <param name="horizonName">Horizont-Name</param>
      public void setReferenceHorizon(string horizontID, string horizonName)
      {
         referenceHash["HorizontID"] = horizontID;
         referenceHash["R_Horizont"] = horizonName;
         // Reloads the stored distance as setReferencePoint does.
         retrieveStoredConstValues();
      }

      /// <summary>
      /// Berechnung, um den vertikalen Punkt zu erhalten
      /// </summary>
      /// <param name="referencePoint">Referenzpunkt</param>
      /// <param name="stationID">StationsID</param>
      /// <param name="actualHorizonID">aktive HorizontID </param>
      /// <param name="referenceHorizonID">HorizontID des referenzierten Punktes</param>
      public void createVerticalPoint(PointF referencePoint, string stationID, string actualHorizonID, string referenceHorizonID)
      {
         //Init
         newPoint = new System.Drawing.PointF(8888, 8888);
         // The vertical segment runs from round(Y)+100 to round(Y)-100 at this X; for Y = 37.6 it
         // spans 138 down to -62. Math.Round rounds halves to even, so 2.5 gives 2.
         double tmp1X = referencePoint.X;
         double tmp1Y = (double)System.Math.Round(referencePoint.Y) + 100;
         double tmp2Y = (double)System.Math.Round(referencePoint.Y) - 100;
         
         
         // Punkte des aktuellen Horizonts
         DataTable tmpActData = this.main.createFilteredSortedDataTable("P",
            "S_Sta_ID = '" + actualHorizonID + "'", ConstFuncData.getHorizontalCoordField(main.CfgDataSet) + " DESC", "", null);

         //Prüfen, ob der referencePoint nicht ganz links oder recht ist => kann sonst keine gültige Gerade erstellen.
         if (double.Parse(tmpActData.Rows[0][ConstFuncData.getHorizontalCoordField(main.CfgDataSet)].ToString()) == tmp1X)
         {
            // X equal to the largest X moves 0.001 inward, one equal to the smallest moves 0.001
            // up; any other X moves 0.001 away from zero, so 12.5 becomes 12.501 and -4 becomes
            // -4.001.
            tmp1X = tmp1X - 0.001;
         }
         else if (double.Parse(tmpActData.Rows[tmpActData.Rows.Count - 1][ConstFuncData.getHorizontalCoordField(main.CfgDataSet)].ToString()) == tmp1X)
         {
            tmp1X = tmp1X + 0.001;
         }
         else if (tmp1X >= 0)
         {
            tmp1X = tmp1X + 0.001;
         }
         else
         {
            tmp1X = tmp1X - 0.001;
         }

         GeoTool gt = GeoTool.Get();

         DataTable tmpRefData = this.main.createFilteredSortedDataTable("P",
           "S_Sta_ID = '" + referenceHorizonID + "'", ConstFuncData.getHorizontalCoordField(main.CfgDataSet) + " DESC", "", null);

         PointF tmp1,tmp2;
         int count = 0;
         // With n rows this tests n-1 consecutive pairs; fewer than two rows leave newPoint at the
         // sentinel.
         while (count < (tmpRefData.Rows.Count - 1))
         {
            tmp1 = new PointF(float.Parse(tmpRefData.Rows[count][ConstFuncData.getHorizontalCoordField(main.CfgDataSet)].ToString()),
               float.Parse(tmpRefData.Rows[count][ConstFuncData.getVerticalCoordField(main.CfgDataSet)].ToString()));
            tmp2 = new PointF(float.Parse(tmpRefData.Rows[count + 1][ConstFuncData.getHorizontalCoordField(main.CfgDataSet)].ToString()),
               float.Parse(tmpRefData.Rows[count + 1][ConstFuncData.getVerticalCoordField(main.CfgDataSet)].ToString()));

            GeoPoint gpTMP = new GeoPoint();

            // Coordinates pass through float and back to double by string conversion before
            // reaching GeoTool.
            GeoPoint ep1 = new GeoPoint(double.Parse(tmp1.X.ToString()),double.Parse(tmp1.Y.ToString()));
            GeoPoint ep2 = new GeoPoint(double.Parse(tmp2.X.ToString()),double.Parse(tmp2.Y.ToString()));
            GeoPoint bp1 = new GeoPoint(tmp1X,tmp1Y);
            GeoPoint bp2 = new GeoPoint(tmp1X,tmp2Y);
            // The first pair for which GetMeetPoint reports MeetAbsolute supplies the result, and
            // the loop stops there; later pairs are not tested.
            if (gt.GetMeetPoint(ep1,ep2,bp1,bp2,ref gpTMP) == GeoTool.MeetPointDef.MeetAbsolute)
            {
               newPoint = new System.Drawing.PointF((float)(gpTMP.X), (float)(gpTMP.Y));
               return;
            }
            count++;
         }
      }
      

      /// <summary>
      /// Update der Preview-Werte
      /// </summary>
      private void updatePreviewValues()
      {
         this.k.checkValueRange(this.tbCVerticalStrecke, this.ep, "");

         // Recomputes preview coordinates and the OK button's Enabled state from the current ep
         // errors.
         this.checkValidInput(this.controlList, this.buttonOK);
      }

      /// <summary>
      /// prüft die Daten in den Controls in der this.controlList und de-/aktiviert den calculateButton je nach Ergebnis. Update Koordinaten
      /// </summary>
      /// <param name="controlList">Liste der Eingabe-Controls</param>
      /// <param name="calculateButton">button text is swapped</param>
      private void checkValidInput(ArrayList controlList, Button calculateButton)
      {
         // prüfen, ob in allen control Felder gültige Eingabepramater sind
         bool allControlsValid = true;
         for (int i = 0; i < controlList.Count; i++)
         {
            // One control with error text is enough to skip the preview and disable OK.
            if (this.ep.GetError((System.Windows.Forms.Control)controlList[i]) != "")
            {
               allControlsValid = false;
               break;
            }
         }

         // prüfen, ob Eingabedaten in den Eingabefeldern vorhanden sind
         if (allControlsValid)
         {
            // The distance goes in as the first value, trimmed; the other slots are blank for this
            // construction.
            setConstructionHashTableValues(this.tbCVerticalStrecke.Text.Trim(), "", "", "", "", "", "", "");

            // Same "VerS" key that buttonOK_Click passes, but with other flags.
            PointF pointRV = executeConstructionHash("VerS", this.constructionHash, true, false, "");

            // Placeholders remain unless setPointValueText writes real coordinates.
            lCVerticalX.Text = "Inval";
            lCVerticalY.Text = "Inval";

            // The note appears when checkForVertical returns true and is cleared otherwise, so a
            // stale note never outlives a new preview.
            if (checkForVertical(pointRV,main.ActSelectedHorizonID))
            {
               toolStripStatusLabelCVertical.Text = "Note: Point is working on a Vertical";
            }
            else
            {
               toolStripStatusLabelCVertical.Text = "";
            }

            // OK is enabled exactly when setPointValueText returns true.
            calculateButton.Enabled = this.setPointValueText(pointRV, this.lCVerticalX, this.lCVerticalY);
         }
         else
         {
            calculateButton.Enabled = false;
         }
         // Runs on both branches, so gif must already exist; CallFunction creates it.
         gif.UseSelectionByLayer("HA_BAS");
         gif.UseSelectionByLayer("ReferencedPoints");
      }

      /// <summary>
      /// berechnet den Preview-Vertical und zeigt den neuen Punkt mit einem roten Kreuz an
      /// </summary>
      public void calculateAndShowPreview()
      {
         // Requires setReferencePoint to have run first; otherwise "X" holds no PointF and the
         // cast throws.
         PointF RVReferencePoint = (PointF)this.referenceHash["X"];

         // Uses the static reference horizon ID from runFunctionPerform, not a value stored in
         // referenceHash.
         createVerticalPoint(RVReferencePoint, main.ActSelectedStationID, main.ActSelectedHorizonID, runFunctionReferenceHorizonID);

         // Items come in pen, brush, geometry triples: a gray line from the reference point to the
         // new point, then a red point at the new point.
         object[] previewItems = new object[] {
      easyQP.previewPenLineGray, easyQP.previewBrush, new GeoLine(RVReferencePoint.X,RVReferencePoint.Y,newPoint.X,newPoint.Y),
      easyQP.previewPenPointRed, easyQP.previewBrush, new GeoPoint(newPoint.X,newPoint.Y)};

         if (newPoint.X == 8888)
         {
            // Only when both coordinates equal 8888 is the result rejected, and nothing is drawn.
            if (newPoint.Y == 8888)
            {
               DialogResult dr;
               dr = MessageBox.Show("Es konnte kein gültiger Geraden-Schnittpunkt ermittelt werden.", "ERROR",
                  MessageBoxButtons.OK, MessageBoxIcon.Stop);
               return;
            }
         }

         main.drawGraphics(main.ActSelectedHorizonID, false, previewItems);

         // Insertion happens only after the user confirms the drawn preview.
         if (MessageBox.Show("Soll die Konstruktion ausgeführt werden?", "Vertical Point",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            this.executeVerticalConstruction();
         }

      }

      /// <summary>
      /// führt die Konstruktion aus
      /// </summary>
      public void executeVerticalConstruction()
      {
         // Defaults until insertPointToDataSet fills them through its out parameters.
         string newPointNr = "";
         int newPointID = -1;

         //Ist MultiKonstruktion angewählt 
         ArrayList checkedStationsArray = main.getCheckedStationsTreeView();

         //Init
         DataTable actHorizonDT = new DataTable();
         DataTable resultTableActHor = new DataTable();
         DataTable resultTableRefHor = new DataTable();
         DataTable referencePointDT = new DataTable();

         //Ist MultiKonstruktion angewählt 
         if (checkedStationsArray.Count > 1)
         {
            this.errorList = new ArrayList();
            main.isMultiConstructionActive = true;

            string tmpStationName;
            string tmpStationID;
            for (int i = 0; i < checkedStationsArray.Count; i += 2)
            {
               // Keeps the UI responsive between stations of a long run.
               Application.DoEvents();

               tmpStationName = "";
               // Text before the last dot is parsed and reformatted: "0012.3" gives "12"; without
               // a dot the whole text is parsed, so "0012" also gives "12".
               int tmpIndex = checkedStationsArray[i].ToString().LastIndexOf(".");
               if (tmpIndex != -1)
               {
                  tmpStationName = string.Format("{0}", double.Parse(checkedStationsArray[i].ToString().Substring(0, tmpIndex)));
               }
               else
               {
                  tmpStationName = string.Format("{0}", double.Parse(checkedStationsArray[i].ToString()));
               }

               // The ID follows its name at the next odd index.
               tmpStationID = checkedStationsArray[i + 1].ToString();

               // Three horizon lookups on this station: the actual horizon, the reference horizon,
               // and the one holding the reference point.
               resultTableActHor = this.main.createFilteredSortedDataTable("A", "S_Sta_ID = '" + tmpStationID + "' AND S_HA_Bez = '" + runFunctionActualHorizonName + "'", "", "", null);

               resultTableRefHor = this.main.createFilteredSortedDataTable("A", "S_Sta_ID = '" + tmpStationID + "' AND S_HA_Bez = '" + runFunctionReferenceHorizonName + "'", "", "", null);

               actHorizonDT = this.main.createFilteredSortedDataTable("A", "S_Sta_ID = '" + tmpStationID +  "' AND S_HA_Bez = '" + runFunctionReferencePointHorizonName + "'", "", "", null);

               if (actHorizonDT.Rows.Count > 0)
               {
                  // The point is found by its horizon's ID plus the original point meaning;
                  // sorting matches createVerticalPoint, and the first row is used.
                  referencePointDT = this.main.createFilteredSortedDataTable("P",
                     "S_Sta_ID = '" + actHorizonDT.Rows[0][ConstFuncData.getIDHorizonField(main.CfgDataSet)].ToString() + "' AND S_Punkt_Bed = '" + runFunctionReferencePointMeaning + "'", ConstFuncData.getHorizontalCoordField(main.CfgDataSet) + " DESC", "", null);

                  if (referencePointDT.Rows.Count == 0)
                  {
                     // Every error appends six entries in the same order, keeping errorList in
                     // fixed-size records.
                     errorList.Add(tmpStationName);
                     errorList.Add(tmpStationID);
                     errorList.Add(runFunctionReferencePointHorizonName);
                     errorList.Add("");
                     errorList.Add("");
                     errorList.Add("The referenced Point has not the right point meaning");

                  }
                  else if (resultTableActHor.Rows.Count == 0)
                  {
                     errorList.Add(tmpStationName);
                     errorList.Add(tmpStationID);
                     errorList.Add(runFunctionActualHorizonName);
                     errorList.Add("");
                     errorList.Add("");
                     errorList.Add("There is no Horizont on the selected station, with the selected HorizonName");
                  }
                  else if (resultTableRefHor.Rows.Count == 0)
                  {
                     errorList.Add(tmpStationName);
                     errorList.Add(tmpStationID);
                     errorList.Add(runFunctionReferenceHorizonName);
                     errorList.Add("");
                     errorList.Add("");
                     errorList.Add("There is no Horizont on the selected station, with the selected HorizonName");
                  }
                  else
                  {
                     // Computes this station's point from its own reference point and horizon IDs;
                     // newPoint is overwritten for every station.
                     this.createVerticalPoint(new PointF(float.Parse(referencePointDT.Rows[0][ConstFuncData.getHorizontalCoordField(main.CfgDataSet)].ToString()), float.Parse(referencePointDT.Rows[0][ConstFuncData.getVerticalCoordField(main.CfgDataSet)].ToString())), tmpStationID, resultTableActHor.Rows[0][ConstFuncData.getIDHorizonField(main.CfgDataSet)].ToString(), resultTableRefHor.Rows[0][ConstFuncData.getIDHorizonField(main.CfgDataSet)].ToString());

                     // A station whose intersection fails gets an error entry. Stations that
                     // succeed are inserted into their actual horizon.
                     if (newPoint.X == 8888)
                     {
                        if (newPoint.Y == 8888)
                        {
                           errorList.Add(tmpStationName);
                           errorList.Add(tmpStationID);
                           errorList.Add("");
                           errorList.Add("");
                           errorList.Add("");
                           errorList.Add("The calculation of the intersection point makes no sense. Please check the working horizonts or the station");
                        }
                     }
                     // Exactly the complement of the error case above, so each computed station
                     // ends with either an error record or an inserted point.
                     if ((newPoint.X != 8888) || (newPoint.Y != 8888))
                     {
                        string tmpActHorizonID = resultTableActHor.Rows[0][ConstFuncData.getIDHorizonField(main.CfgDataSet)].ToString();
                        // Grid events are switched off just for the insert and restored
                        // afterwards.
                        main.useGridEvents = false;
                        // newPointMeaningMultiConstruction is assigned in buttonOK_Click from the
                        // point meaning dialog.
                        main.TabV.insertPointToDataSet(tmpActHorizonID, newPoint.X.ToString(), newPoint.Y.ToString(),
                           out newPointID, out newPointNr, newPointMeaningMultiConstruction, main);
                        main.useGridEvents = true;

                        // Also records the point in the stock list under the type "Vertical", with
                        // the reformatted station name.
                        main.addNewConstructedPointToStock(tmpActHorizonID,
                           tmpStationName, runFunctionActualHorizonName,
                           newPointID.ToString(), newPointNr, newPoint.X.ToString(), newPoint.Y.ToString(), "Vertical", false);
                     }
                  }
               }
               else
               {
                  // Reached when the station lacks the horizon that held the reference point.
                  errorList.Add(tmpStationName);
                  errorList.Add(tmpStationID);
                  errorList.Add(runFunctionReferencePointHorizonName);
                  errorList.Add("");
                  errorList.Add("");
                  errorList.Add("Referenced Point not found in this Station");
               }
            }

            //// InfoDialog for more detailed evaluation of possible errors
            if (errorList.Count > 0)
            {
               // One dialog after the loop shows all collected failures together.
               main.initializeConstructionErrorDialog(errorList);
            }
         }

         //Singlekonstruktion 
         else
         {
            // Single path: four lookups run in order, and the first empty one shows a message and
            // returns before anything is inserted.
            actHorizonDT = this.main.createFilteredSortedDataTable("A",
               "S_Sta_ID = '" + main.ActSelectedStationID + "' AND S_HA_Bez = '" + runFunctionReferencePointHorizonName + "'", "", "", null);

            //Test auf Fehleingabe beim Horizont des Referenzpunktes
            if (actHorizonDT.Rows.Count == 0)
            {
               DialogResult dr;
               dr = MessageBox.Show("There is no Point for this Horizont and this Station");
               return;
            }

            // up the resultTable with the actual meaning.
            referencePointDT = this.main.createFilteredSortedDataTable("P",
               "S_Sta_ID = '" + actHorizonDT.Rows[0][ConstFuncData.getIDHorizonField(main.CfgDataSet)].ToString() + "' AND S_Punkt_Bed = '" + runFunctionReferencePointMeaning + "'", ConstFuncData.getHorizontalCoordField(main.CfgDataSet) + " DESC", "", null);

            //Test auf Fehleingabe beim Referenzpunkt
            if (referencePointDT.Rows.Count == 0)
            {
               DialogResult dr;
               dr = MessageBox.Show("There is no Point for this Horizont and this Station");
               return;
            }

            resultTableActHor = this.main.createFilteredSortedDataTable("A",
               "S_Sta_ID = '" + main.ActSelectedStationID + "' AND S_HA_Bez = '" + runFunctionActualHorizonName + "'", "", "", null);

            //Test auf Fehleingabe beim aktuellen Horizont
            if (resultTableActHor.Rows.Count == 0)
            {
               DialogResult dr;
               dr = MessageBox.Show("There is no Horizont for this Station, with this HorizonName");
               return;
            }

            // up the resultTable with the selected Horizon.
            resultTableRefHor = this.main.createFilteredSortedDataTable("A",
               "S_Sta_ID = '" + main.ActSelectedStationID + "' AND S_HA_Bez = '" + runFunctionReferenceHorizonName + "'", "", "", null);

            //Test auf Fehleingabe beim gewählen Horizont
            if (resultTableRefHor.Rows.Count == 0)
            {
               DialogResult dr;
               dr = MessageBox.Show("There is no Horizont for this Station, with this HorizonName");
               return;
            }

            // punkt mit der gewählten Punktbedeutung im DB-Table einfügen
            main.useGridEvents = false;
            // Does not recompute; it inserts the newPoint left by the last createVerticalPoint,
            // normally from calculateAndShowPreview.
            main.TabV.insertPointToDataSet(main.ActSelectedHorizonID, newPoint.X.ToString(), newPoint.Y.ToString(),
               out newPointID, out newPointNr, newPointMeaningMultiConstruction, main);
            main.useGridEvents = true;

            // The station name is normalised through double.Parse as in the multi path.
            main.addNewConstructedPointToStock(main.ActSelectedHorizonID,
               string.Format("{0}", double.Parse(main.ActSelectedStationName)), main.ActSelectedHorizonName,
               newPointID.ToString(), newPointNr, newPoint.X.ToString(), newPoint.Y.ToString(), "Vertical", false);

         }
      }


      private void CVertical_Load(object sender, EventArgs e)
      {
         canMove = true;

      }

      private void CVertical_Move(object sender, System.EventArgs e)
      {
         if (canMove)
         {
            // Dims the form while it is dragged; ResizeEnd, raised when a move or resize finishes,
            // restores it.
            Opacity = 0.50;
         }
      }

      private void CVertical_ResizeEnd(object sender, System.EventArgs e)
      {
         Opacity = 1.0;
      }

      /// <summary>
      /// Selection loop for the interactive path; it keeps running while the form is open, so later
      /// picks can update that form.
      /// </summary>
      public static void runFunctionPerform()
      {
         gif.InitSelection();
         gif.SetSelectionColor(System.Drawing.Color.Red);
         // The pick radius comes from row 0 of the DefautSelection table in the configuration data
         // set.
         gif.SetSelectionRadius(Double.Parse(easyQP.Get().CfgDataSet.Tables["DefautSelection"].Rows[0]["TdSelectionRadiusWert"].ToString()));
         // At the start only referenced points can be picked; the layers change once a point is
         // caught.
         gif.UseSelectionByLayer("ReferencedPoints");

         // CVerticalMM-Fenster darf nicht existieren
         verticalForm = null;

         // Endlosschlaufe, bis abgebrochen wird
         while (true)
         {
            lorlaZa.InputKind input = gif.SelectObject();

            // got a point
            if (input == lorlaZa.InputKind.InputSelect)
            {
               string[] strSplitted = null;

               if (gif.SelectedObject != null)
               {
                  // Fields are split on '|': field 0 is the kind. For "P", 2 is the horizon name,
                  // 3 and 4 the coordinates, 5 the meaning; for "A", 1 is the horizon ID and 2 its
                  // name.
                  strSplitted = ((string)gif.SelectedObject).Split('|');
                  
                  // got a point
                  if (strSplitted[0].ToString() == "P")
                  {
                     if (verticalForm == null)
                     {
                        // First point of a run: store it and switch selection to the horizon
                        // layers for the second pick.
                        hasCaughtReferencePoint = true;

                        runFunctionReferencePoint = new PointF(float.Parse(strSplitted[3].ToString()), float.Parse(strSplitted[4].ToString()));
                        runFunctionReferencePointMeaning = strSplitted[5].ToString();
                        runFunctionReferencePointHorizonName = strSplitted[2].ToString();
                        easyQP.Get().setMessage(false, true, "Point Selected", "Select a horizontal instead", false);

                        gif.UseSelectionByLayer("HA_BAS");
                        gif.UseSelectionByLayer("BaseHorizon");
                     }
                     else
                        {
                           // With a form open, a new pick moves the reference point but keeps the
                           // earlier horizon name and meaning.
                           verticalForm.setReferencePoint(new PointF(float.Parse(strSplitted[3].ToString()), float.Parse(strSplitted[4].ToString())), runFunctionReferencePointHorizonName, runFunctionReferencePointMeaning);

                        }
                  }

                  // got a stationHorizont
                  else if (strSplitted[0].ToString() == "A")
                  {
                     // check condition for doing construction
                     if (hasCaughtReferencePoint)
                     {
                        // A horizon pick while a form is already open does nothing.
                        if (verticalForm == null)
                        {
                           // create the CVerticalMM-form
                           verticalForm = new CVerticalMM();

                           // set the Point RV
                           verticalForm.setReferencePoint(runFunctionReferencePoint, runFunctionReferencePointHorizonName, runFunctionReferencePointMeaning);

                           // set the BaseHorizon
                           runFunctionReferenceHorizonID = strSplitted[1].ToString();
                           // The static ID must be set before any preview, because
                           // calculateAndShowPreview reads it.
                           runFunctionReferenceHorizonName = strSplitted[2].ToString();                           
                           verticalForm.setReferenceHorizon(strSplitted[1].ToString(), strSplitted[2].ToString());

                           // nested method calls for updating preview values and checking validity
                           verticalForm.updatePreviewValues();

                           gif.UseSelectionByLayer("HA_BAS");

                           // and then show it
                           verticalForm.Show();
                        }
                     }
                     // else init graphicInterface for another try
                     else
                     {
                        // A horizon picked before any point just re-enables both layers so the
                        // user can try again.
                        gif.UseSelectionByLayer("HA_BAS");
                        gif.UseSelectionByLayer("ReferencedPoints");
                     }
                     
                  }
               }//if (gif.SelectedObject != null)
            }//if  (input == lorlaZa.InputKind.InputSelect)

            // kein input oder ESCAPE gedrückt
            else
            {
               // if nothing was selected or cancelled
               if (input == lorlaZa.InputKind.InputNothing)
               {

                  // nicht abgebrochen: weiter auswählen
                  if (gif.GetCancelMode() == lorlaZa.CancelMode.NotCanceled)
                  {
                     // Nothing selected and not cancelled: keep waiting for input.
                     continue;
                  }

                  // reset variables
                  runFunctionReferenceHorizonID = "";
                  // Clears the horizon choice so the next run starts fresh.
                  runFunctionReferenceHorizonName = "";

                  // exit method
                  return;
               }//if (input == lorlaZa.InputKind.InputNothing)

               if (input == lorlaZa.InputKind.InputCanceled)
               {
                  // Leaves the loop to reach the same reset below; other input kinds start another
                  // pass.
                  break;
               }
            }//else

         }//while (true)

         // reset variables
         runFunctionReferenceHorizonID = "";
         runFunctionReferenceHorizonName = "";
      }

      private void tbCVerticalStrecke_TextChanged(object sender, EventArgs e)
      {
         // Every edit reruns validation and the preview.
         this.updatePreviewValues();
      }

      private void buttonOK_Click(object sender, System.EventArgs e)
      {
         this.Cursor = Cursors.WaitCursor;

         // This local hides the newPoint field; in the multi-construction branch it keeps this
         // initial value.
         PointF newPoint = new System.Drawing.PointF(9999999f, 9999999f);

         // Constructioninfos in den Config-Part schreiben
         setConstructionHashTableValues(this.tbCVerticalStrecke.Text.Trim(), "", "", "", "", "", "", "");

         if (hasMultiConstruction()) 
         {
            // cancelled?
            if (!this.isMultiConstructionCancelled)
            {
               // request default pointMeaning for insertion into stock dialog and db-Eintragung
               PointMeaningDialog newPointMeaningDialog = new PointMeaningDialog(main, 0); // nach validierter EIngabe über OK soll diese Form terminieren
               // Modal; cancelling it returns with this form still open.
               DialogResult dr = newPointMeaningDialog.ShowDialog(); // WaitForAcknowledgement from User
               Application.DoEvents();

               if (!newPointMeaningDialog.IsCancelled)
               {
                  this.newPointMeaningMultiConstruction = newPointMeaningDialog.NewPointMeaningString;
               }
               else
               {
                  return;
               }



               // Values are written back before the construction runs, so the stored distance
               // matches what was used.
               writeBackConstValues();  // Constructioninfos in den Config-Part schreiben

               this.executeMultiConstruction("VerS", this.constructionHash, "", true, false);

               // InfoDialog for more detailed evaluation of possible errors
               if (this.errorList.Count > 0)
               {
                  main.initializeConstructionErrorDialog(this.errorList);
               }
            }

            // Clears main's construction state and closes before the shared tail below runs.
            main.IsConstructing = false;
            main.ConstructionString = "";
            main.setMessage(true, true, "", "", false);
            main.resetDrawAttributes();
            this.Close();
         }
         else  // do regular start construction
         {
            writeBackConstValues();  // Constructioninfos in den Config-Part schreiben

            newPoint = this.executeConstructionHash("VerS", this.constructionHash, false, true, "");
         }

         // The reference point moves to the result only if it is neither 8888 nor 999 and a shift
         // is set; rounding to three places turns 12.34567 into 12.346.
         if ((newPoint.X != 8888) && (newPoint.X != 999))
         {
            if (this.shiftString != "")
            {
               // RW with shifted values
               this.referenceHash["X"] = new PointF((float)Math.Round(newPoint.X, 3), (float)Math.Round(newPoint.Y, 3));
            }
         }
         // Graphik und Statusbar neu zeichnen
         main.drawGraphics(main.ActSelectedHorizonID, false);

         main.IsConstructing = false;
         main.ConstructionString = "";
         main.setMessage(true, true, "", "", false);
         main.resetDrawAttributes();

         this.Cursor = Cursors.Default;
         this.Close();
      }

      private void buttonCancel_Click(object sender, EventArgs e)
      {
      
         // Same reset as OK, but nothing is written to ConstructionValues.xml.
         main.IsConstructing = false;
         main.ConstructionString = "";
         main.setMessage(true, true, "", "", false);
         main.resetDrawAttributes();

         this.Close();
      }

      private void CVerticalMM_FormClosing(object sender, FormClosingEventArgs e)
      {
         // Runs for every close path, including OK, Cancel and Escape, since each ends in Close.
         gif.CloseContext();
      }

      /// <summary>
      /// gespeicherte Construction-Werte in UserForm anzeigen
      /// </summary>
      private void retrieveStoredConstValues()
      {
         // A missing row or an empty Strecke both show "0".
         if (this.dsConst.Tables["V_Vert"].Rows.Count == 0)
         {
            this.tbCVerticalStrecke.Text = "0";
         }
         else
         {
            if (this.dsConst.Tables["V_Vert"].Rows[0]["Strecke"].ToString() == "")
            {
               this.tbCVerticalStrecke.Text = "0";
            }
            else
            {
               this.tbCVerticalStrecke.Text = this.dsConst.Tables["V_Vert"].Rows[0]["Strecke"].ToString();
            }
         }
      }

      /// <summary>
      /// nicht gespeicherte Construction-Werte in Config-Part zurückschreiben
      /// </summary>
      private void writeBackConstValues()
      {
         // Construction-Values im UserForm abspeichern
         // Datarow (new!)
         if (this.dsConst.Tables["V_Vert"].Rows.Count == 0)
         {
            // Creates the first row when none exists so Rows[0] below is valid.
            DataRow nRow = this.dsConst.Tables["V_Vert"].NewRow();
            this.dsConst.Tables["V_Vert"].Rows.Add(nRow);
         }

         // Stores the raw text, while constructionHash receives the trimmed value.
         this.dsConst.Tables["V_Vert"].Rows[0]["Strecke"] = this.tbCVerticalStrecke.Text;
         // write back to XML-File
         this.dsConst.WriteXml(easyQP.Get().ConfigDir + @"\ConstructionValues.xml");
      }

      /// <summary>
      /// KeyPreview is on, so keys reach this handler even while the distance box has focus.
      /// </summary>
      private void CVerticalMM_KeyDown(object sender, KeyEventArgs e)
      {
         // Abbrechen mit Escape
         if (e.KeyCode == Keys.Escape)
         {
            this.buttonCancel_Click(this.buttonCancel, EventArgs.Empty);
         }
         // OK mit Enter
         if (e.KeyCode == Keys.Return)
         {
            // Enter submits only when OK is enabled, so invalid input cannot be confirmed by
            // keyboard.
            if (this.buttonOK.Enabled)
            {
               System.EventArgs p = new System.EventArgs();
               this.buttonOK_Click(this.buttonOK, p);
            }
         }
      }
	}
}
