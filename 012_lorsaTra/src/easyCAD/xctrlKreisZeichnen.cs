/*
 * Hosts the circle drawing control: SetValues creates a fresh Circle and clears the fields, and
 * PickPoints runs an interactive loop that fixes the circle's points one by one on each picked
 * coordinate or selection. The Mittelpunkt, 2 Punkte and 3 Punkte radio boxes set
 * Circle._ConstructType, and that value decides how many steps the loop waits for.
 * DisplayPolygonData writes the circle's values into the text fields. The radius and angle
 * handlers write typed values back into Circle, and the shared fillData flag stops that loop from
 * running back on itself. createCircle hands a complete Circle to the CAD model, applies the
 * styles from xctrlSurfaceAndLineEnter, and then calls SetValues so that later picks work on a new
 * instance.
 */
using System;
using System.Windows.Forms;
using GeometrieManager;
using DevExpress.XtraEditors.Controls;
using talneRa;
using gardeZo;


namespace lorsaTra.easyCAD
{
    //----------------------------------------------------------------------------------------------------   
    /// <summary>
    /// ControlElement for Circle
    /// </summary>
    public partial class xctrlKreisZeichnen : DevExpress.XtraEditors.XtraUserControl
    {        
	    //------------------------------------------------------------------------------------------------
        //Member
        //------------------------------------------------------------------------------------------------
        public lorlaVex.cadDataCircle2D Circle;
        /// <summary>
        /// Set only while DisplayPolygonData writes into the text fields, so the EditValueChanged
        /// handlers know the change came from code and do not push the same values back into
        /// Circle.
        /// </summary>
        private bool fillData;
        /// <summary>
        /// When true, PickPoints creates each circle as soon as its last point is fixed and starts
        /// the next one, instead of waiting for a closing input.
        /// </summary>
        private bool instantDrawMode;
        //------------------------------------------------------------------------------------------------
        //Enums
        //------------------------------------------------------------------------------------------------
        private enum Einheit
        {
            /// <summary>
            /// The order matters: GetUnit casts the combo box's SelectedIndex straight to this
            /// enum.
            /// </summary>
            Grad,
            Gon
        }

        //------------------------------------------------------------------------------------------------
        //Konstruktor
        //------------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        public xctrlKreisZeichnen()
	    {
		    InitializeComponent();
            // Runs after InitializeComponent, because simpleButtonKreisZeichnen must already
            // exist.
            setIcons();
	    }

        private void setIcons() {
            simpleButtonKreisZeichnen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Bilder.us_image_00012.bmp", true, 24, 24);
        }

        //------------------------------------------------------------------------------------------------
        //Eventhandling: Load
        //------------------------------------------------------------------------------------------------
        /// <summary>
        /// Eventhandling: Load
        /// wird ausgelöst, wenn das Control geladen wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xctrlKreisZeichnen_Load(object sender, EventArgs e)
        {
            // Circle is first created here, so the handlers that touch Circle can only be used
            // once Load has run.
            SetValues();
        }

        //------------------------------------------------------------------------------------------------
        //Funktionen
        //------------------------------------------------------------------------------------------------
        /// <summary>
        /// Methode für das Zurücksetzen der Daten
        /// </summary>
        public void SetValues()
        {
            //Instanz des Circles erzeugen
            Circle = new lorlaVex.cadDataCircle2D();
            // The type comes from whichever radio box is checked, so a reset keeps the
            // construction method the user chose.
            Circle._ConstructType = GetConstructionType();
            //Eingabefelder löschen
            textEditX.Text = "";
            // Clearing these fields fires their EditValueChanged handlers while fillData is false,
            // so an empty radius or angle reaches Circle and turns dynamic behaviour off there.
            textEditY.Text = "";
            textEditRadius1.Text = "";
            textEditRadius2.Text = "";
            textEditDrehwinkel.Text = "";
        }

        /// <summary>
        /// The button starts the same picking loop that outside callers can start through
        /// PickPoints.
        /// </summary>
        private void simpleButtonKreisZeichnen_Click(object sender, EventArgs e)
        {
            PickPoints();
        }

        /// <summary>
        /// Clears the per-circle state so the loop asks for the start point again; only ThreePoint
        /// also clears the radius flag, the third-point flag and _PointThree.
        /// </summary>
        private void startPicking() {
            Circle.fixStartPoint = false;
            if (Circle._ConstructType == lorlaVex.cadDataCircle2D.ConstructionType.ThreePoint) {
                Circle.fixRadius = false;
                Circle.fixPointThree = false;
                Circle._PointThree = null;
            }
        }

        /// <summary>
        /// Funktion für das Zeichnen eines Kreises
        /// </summary>
        public void PickPoints()
        {
            // Must run before the loop, because the loop's first branch depends on the flags reset
            // here.
            startPicking();
            //Zuerst den Context aktivieren
            lorlaZa.graphicInteractiveContext currentContext =
                ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();

            // Set only in the final state, so a cancel before every point is fixed ends the loop
            // without creating a circle.
            bool finishWithRightMouseButton;
            lorlaZa.InputKind pickingResult;
            while (true)
            {
                // The dragging function is set again on every pass because instant draw mode
                // replaces Circle through SetValues, and the delegate has to follow the new
                // instance.
                finishWithRightMouseButton = false;
                //Mouse Move-Funktion übergeben
                currentContext.SetDraggingFunction(
                Circle.CallDraggingPolygon
                );
                //State-Abhängiger Text
                if (!Circle.fixStartPoint)
                {
                    currentContext.DisplayText("Kreismittelpunkt wählen!");
                }
                else if (!Circle.fixRadius)
                {
                    if (Circle._ConstructType == lorlaVex.cadDataCircle2D.ConstructionType.MidPoint)
                    {
                        currentContext.DisplayText("Radius eingeben!");
                    }
                    else
                    {
                        currentContext.DisplayText("Ersten Durchmesserpunkt wählen!");
                    }
                }
                else if (!Circle.fixPointThree && Circle._ConstructType == lorlaVex.cadDataCircle2D.ConstructionType.ThreePoint)
                {
                    currentContext.DisplayText("Dritter Kreispunkt wählen");
                }
                else {
                    // Example: in MidPoint mode, after the start point and radius are fixed, the
                    // circle is created at once and the loop starts over without waiting for
                    // another input.
                    if (instantDrawMode)
                    {
                        createCircle();
                        // SetValues reads the type from the radio boxes again, so the type used in
                        // this run is saved and put back afterwards.
                        var constructA = Circle._ConstructType;
                        SetValues();
                        Circle._ConstructType = constructA;
                        startPicking();
                        continue;
                    }
                    // Without instant draw mode, this step waits for one more input; the circle is
                    // created only if that input ends the loop as a cancel or special event.
                    finishWithRightMouseButton = true;
                    currentContext.DisplayText("Kreispunkte eingeben!");
                }

                //State-Abhängig Selektionseigenschaften
                currentContext.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
                // Both a typed coordinate and a selected point object count as a pick; any other
                // result leaves the loop.
                pickingResult = currentContext.InputCoordAndSelect();
                if ((pickingResult != lorlaZa.InputKind.InputCoord) &&
                    (pickingResult != lorlaZa.InputKind.InputSelect)
                    )
                {
                    break;
                }
                //State: noch nichts eingegeben
                if (!Circle.fixStartPoint)
                {
                    // Each accepted pick advances exactly one state; a pick in the final state
                    // changes nothing and just prompts again.
                    Circle.fixStartPoint = true;
                }
                //State: 1. Punkt schon eingegeben
                else if (!Circle.fixRadius)
                {
                    // The radius flag also stands for the second point, so the fields are
                    // refreshed from Circle once it is fixed.
                    Circle.fixRadius = true;
                    DisplayPolygonData();
                }
                else if (!Circle.fixPointThree && Circle._ConstructType == lorlaVex.cadDataCircle2D.ConstructionType.ThreePoint) {
                    Circle.fixPointThree = true;
                    DisplayPolygonData();
                }
            }
            // Leaving the loop by cancel or special event is the normal way to finish; any other
            // result closes the context without creating a circle.
            if ((pickingResult == lorlaZa.InputKind.InputCanceled) || (pickingResult == lorlaZa.InputKind.InputSpecialEvent))
            {
                //Kreis erzeugen        
                if (finishWithRightMouseButton) { createCircle(); }
            }                
            // Runs on every exit path from the loop, so the interactive context is always closed.
            currentContext.CloseContext();
        }

        private Einheit GetUnit()
        {
            // If nothing is selected, SelectedIndex is -1, and the cast gives a value that matches
            // neither member.
            return (Einheit)comboBoxEditDrehwinkel_Einheit.SelectedIndex;
        }

        private lorlaVex.cadDataCircle2D.ConstructionType GetConstructionType() {
            // Checked in a fixed order; if no box is checked, the method falls through to
            // ThreePoint.
            if (checkEditMittelpunkt.Checked)
            {
                return lorlaVex.cadDataCircle2D.ConstructionType.MidPoint;
            }
            else if (checkEdit2Punkte.Checked)
            {
                return lorlaVex.cadDataCircle2D.ConstructionType.TwoPoint;
            }
            else {
                return lorlaVex.cadDataCircle2D.ConstructionType.ThreePoint;
            } 
        }

        /// <summary>
        /// Methode, die die Werte einzeln in die TextBox schreibt
        /// </summary>
        public void DisplayPolygonData()
        {
            //fillData aktivieren
            fillData = true;
            //Mittelpunkt und Radius darstellen
            textEditX.Text = String.Format("{0}",Circle._StartPoint.X);
            textEditY.Text = String.Format("{0}",Circle._StartPoint.Y);
            // Both radius fields show the same value, Circle._Radius.
            textEditRadius1.Text = String.Format("{0}", Circle._Radius);
            textEditRadius2.Text = String.Format("{0}", Circle._Radius);
            //Winkel darstellen
            double abc = Circle._Angle / Math.PI * 180;
            if (GetUnit() == Einheit.Gon)
            {
                abc = GeoTool.Get().ConvertToNGON(abc);
            }
            textEditDrehwinkel.Text = String.Format("{0}", abc);
            //fillData zurücksetzen
            fillData = false;
        }

        private void textEditRadius1_EditValueChanged(object sender, EventArgs e)
        {          
             // Skips writes caused by DisplayPolygonData, so displayed values are not parsed and
             // set again.
             if (!fillData)
              {
                 bool dynamicRotating = true;
                 double abc = talneRa.formatTool.ParseValue(textEditRadius1.Text); 
                 // A blank or zero radius turns dynamic rotation off, so the radius 0 is passed on
                 // as a fixed value.
                 if (abc == 0)
                 {
                     dynamicRotating = false;
                 } 
                 // Runs on every keystroke, so Circle follows the field while the user types.
                 Circle.SetRadius(abc, dynamicRotating);
              }            
        }

        private void textEditRadius2_EditValueChanged(object sender, EventArgs e)
        {
        }
       
        private void textEditDrehwinkel_EditValueChanged(object sender, EventArgs e)
        {
              // Same guard as for the radius: only input the user typed reaches Circle.
              if (!fillData)
                {
                    //dynamisches drehen ausschalten
                    bool dynamicRotating = true;
                    double abc = talneRa.formatTool.ParseValue(textEditDrehwinkel.Text);
                    // The typed value is read in the selected unit and converted to degrees before
                    // the conversion to radians.
                    if(GetUnit()==Einheit.Gon)
                    {
                        abc = GeoTool.Get().ConvertFromNGON(abc);
                    }
                    //dynamischen Winkel wieder einschalten für die Grafische Darstellung
                    if (textEditDrehwinkel.Text.Trim() == "")
                    {
                        // An empty field turns dynamic rotation off; the parsed value is still
                        // passed on as the angle.
                        dynamicRotating = false;
                    } 
                    // Degrees to radians, e.g. 180 gives π.
                    Circle.SetAngle(abc * Math.PI / 180, dynamicRotating);                 
                }           
        }

        private void createCircle()
        {
            // MidPoint and TwoPoint need _PointTwo; ThreePoint also needs _PointThree. If these
            // are missing, only the error message appears and nothing is added to the model.
            if (((Circle._ConstructType == lorlaVex.cadDataCircle2D.ConstructionType.TwoPoint || Circle._ConstructType == lorlaVex.cadDataCircle2D.ConstructionType.MidPoint) && Circle._PointTwo != null) ||
                (Circle._ConstructType == lorlaVex.cadDataCircle2D.ConstructionType.ThreePoint && Circle._PointTwo != null && Circle._PointThree != null)) {
                    // The styles are read at creation time from the style control, so later style
                    // changes do not affect circles already added.
                    Circle._MainPolygon.InternalLine.LineStyle = GetCurrentLineStyle();
                    Circle._MainPolygon.InternalLine.SurfaceStyle = GetCurrentSurfaceStyle();
                    Circle._MainPolygon.DrawWithConnectedObject = true;
                    //An cad model übergeben
                    lorlaVex.cadDataConnection._Instance.GetSimpleModel().AddToModelSpace(Circle);
                    //Redraw
                    lorlaVex.cadDataConnection._Instance.Redraw();
                    //Im Projekt nachführen
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.
                        ForceRefreshCompleteGraficWithCalculation();
                    //Werte zurücksetzen
                    SetValues();
                } else {
                //Dialog
                DialogResult abc = MessageBox.Show("Bitte geben Sie mindestens zwei Punkte ein, um einen Kreis zu zeichnen", "ISYBAU - Mustermann", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }

        #region StateChange
        private void checkEditMittelpunkt_CheckedChanged(object sender, EventArgs e)
        {
            // The three boxes act as one radio group: checking one unchecks the others. Their
            // handlers run again, but do nothing for an unchecked box.
            if (checkEditMittelpunkt.Checked) {
                checkEdit2Punkte.Checked = false;
                checkEdit3Punkte.Checked = false;
                lc_textEditRadius1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_labelControlRadius1_Einheit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                Circle._ConstructType = lorlaVex.cadDataCircle2D.ConstructionType.MidPoint;
            }
        }

        private void checkEdit2Punkte_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit2Punkte.Checked)
            {
                checkEditMittelpunkt.Checked = false;
                checkEdit3Punkte.Checked = false;
                lc_textEditRadius1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_labelControlRadius1_Einheit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                Circle._ConstructType = lorlaVex.cadDataCircle2D.ConstructionType.TwoPoint;
            }
        }

        private void checkEdit3Punkte_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit3Punkte.Checked)
            {
                checkEditMittelpunkt.Checked = false;
                checkEdit2Punkte.Checked = false;
                // Three-point circles take no typed radius, so the radius field and its unit label
                // are hidden.
                lc_textEditRadius1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_labelControlRadius1_Einheit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                Circle._ConstructType = lorlaVex.cadDataCircle2D.ConstructionType.ThreePoint;
                // Called after the type changes so that Circle can rebuild its points for the
                // three-point method.
                Circle.UpdatePoints();
            }
        }
        #endregion

        private void comboBoxEditDrehwinkel_Einheit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the angle again in the newly selected unit, from the value stored in Circle.
            DisplayPolygonData();
        }

        public void SetInstantDrawMode(bool value) {
            instantDrawMode = value;
            // Hides the whole draw group, meaning the method boxes, the input fields and the
            // button, so only the style control stays visible.
            if (value)
            {
                layoutControlGroupDraw.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else {
                layoutControlGroupDraw.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        public ObreDex.GARVOTORStyleLine GetCurrentLineStyle()
        {
            // Delegates to the embedded style control, which returns an existing style or creates
            // one.
            return xctrlSurfaceAndLineEnter.GetOrCreateLineStyle();
        }

        public ObreDex.GARVOTORStyleSurface GetCurrentSurfaceStyle()
        {
            return xctrlSurfaceAndLineEnter.GetOrCreateSurfaceStyle();
        }




    }   //end partial class xctrlKreisZeichnen

}   //end namespace lorsaTra.easyCAD
//---------------------------------------------------------------------------------------------------- 
