/*
 * Collects the parameters for a Baugrube (BG) and its main polygon, then builds the BG with its
 * polygon, segments and derived slope and work-area polygons. Load fills the DGM horizon list,
 * registers two input checkers and prefills fields from the last created polygon. enableControls
 * then sets currentBGObject according to ControlModus and starts a fresh BGPolygon. A pick, by
 * single points or from a background layer, leaves a polyline in currentPolyline. The create
 * button validates, fills BG and polygon, splits the cleaned polyline into segments and hands
 * everything to Baugrube.Data. The handlers share currentBGObject, currentPolyline and
 * selectedDGMHorizon, and the create handler relies on the polygon object that only enableControls
 * assigns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using BG = Baugrube.Data.BG;
using BGPolygon = Baugrube.Data.BGPolygon;
using BGSegment = Baugrube.Data.BGSegment;
using garvotor_Imagemanagement;
using lorlaZa;
using GeometrieManager;
using Baugrube;
using bridaVik;
using bridaVik.DataStructures;

namespace lorsaTra
{
    public partial class xctrlEasyBGBaugrube : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Every constructor call overwrites this, so the most recently constructed control is the
        /// one _Instance returns.
        /// </summary>
        private static xctrlEasyBGBaugrube instance;
        /// <summary>
        /// Checks the Baugrube parameter fields; the create handler always runs it.
        /// </summary>
        private talneRa.CheckControlsInput checkInputBaugrube;
        /// <summary>
        /// Checks the polygon parameter fields; the create handler runs it only when a polygon name
        /// is entered.
        /// </summary>
        private talneRa.CheckControlsInput checkInputPolygon;
        /// <summary>
        /// Assigned only in enableControls, filled by the create handler, added to the BG's
        /// PolygonList and then handed on as LastCreatedBGPolygonObject.
        /// </summary>
        private BGPolygon currentBGPolygonObject;
        /// <summary>
        /// Replaced on every loop pass in the create handler; after the loop it holds the last
        /// segment.
        /// </summary>
        private BGSegment currentBGSegmentObject;
        private BG currentBGObject;
        /// <summary>
        /// Any value other than 0 or 1 takes the third branch of enableControls.
        /// </summary>
        private int controlModus;
        /// <summary>
        /// 1-based index of the segment being built, stored on the segment as a string.
        /// </summary>
        private int segmentName;
        /// <summary>
        /// Written only by updatePolygon, which ignores empty polylines; the create handler sets it
        /// back to null after each attempt that has a polygon name.
        /// </summary>
        private GeoObjectPolyline currentPolyline;
        /// <summary>
        /// Built point by point in the create handler at CalcNNHoehe and attached to the polygon as
        /// its draw object.
        /// </summary>
        private GeoObjectPolyline3D currentPolyline3D;
        /// <summary>
        /// Set from the combo box; while it is null, calculateMinMaxValues returns false and the
        /// create handler stops before the BG is registered.
        /// </summary>
        private dgmHorizon selectedDGMHorizon;

        public xctrlEasyBGBaugrube()
        {
            InitializeComponent();
            // Because the constructor stores itself here, the bare new in _Instance fills the
            // field as a side effect.
            instance = this;
        }

        /// <summary>
        /// calculateMinMaxValues can also assign the backing field, taking the selected BG when it
        /// is still null.
        /// </summary>
        public BG CurrentBGObject
        {
            get { return this.currentBGObject; }
            set { this.currentBGObject = value; }
        }

        /// <summary>
        /// The setter bypasses the combo box; selecting a combo item overwrites this value again.
        /// </summary>
        public dgmHorizon SelectedDGMHorizon
        {
            get { return this.selectedDGMHorizon; }
            set { this.selectedDGMHorizon = value; }
        }

        /// <summary>
        /// Creates a control on first access when none exists; the new object is kept only through
        /// the static field its constructor sets.
        /// </summary>
        public static xctrlEasyBGBaugrube _Instance
        {
            get
            {
                if (instance == null)
                {
                    new xctrlEasyBGBaugrube();
                }
                return instance;
            }
        }

        /// <summary>
        /// Belegung des Controls je nach Aufrufmodus, 0=Modify, 1=New
        /// </summary>
        public int ControlModus
        {
            get { return this.controlModus; }
            set { this.controlModus = value; }
        }

        /// <summary>
        /// Fills the ID, name and horizon fields for the current mode and always ends by creating a
        /// new empty BGPolygon, even in mode 0 when the selection is not a BG.
        /// </summary>
        public void enableControls()
        {
            // GetType is compared with typeof(BG), so only an object of exactly type BG is loaded;
            // any other selection clears the dock panel.
            if (this.controlModus == 0)
            {
                //Falls das aktive ausgewählte Objekt die BG ist, dann diese als Vorschlag in die Verwaltung laden. 
                if (xctrlEasyBGBaugruben._Instance.SelectedObject.GetType() == typeof(BG))
                {
                    //Pick the active and selected Baugrube-Object
                    this.currentBGObject = (BG)xctrlEasyBGBaugruben._Instance.SelectedObject;

                    //Disable the ID textbox and show the ID of the selected Baugrube
                    textEditBaugrubeID.Enabled = false;
                    textEditBaugrubeID.Text = this.currentBGObject.ID.ToString();

                    //Disable the name textbox too
                    textEditBaugrubenname.Enabled = false;
                    textEditBaugrubenname.Text = this.currentBGObject.Name;

                    //Disable the Horizon tag control
                    textEditZielhorizont.Enabled = false;
                    // With the combo disabled, selectedDGMHorizon keeps whatever horizon was last
                    // selected.
                    comboBoxEditDGMHorizon.Enabled = false;
                }
                else
                {
                    //Hauptformular mit der richtigen basexctrl belegen
                    MainForm._Instance.clearControlsDockPanel(false);
                }
            }
            else if (this.controlModus == 1)
            {
                //Neue Baugrube mit ID = 0 erstellen
                this.currentBGObject = new BG();
                //Die höchste Baugrube-ID ermitteln
                this.currentBGObject.ID = Baugrube.Data._Instance.getHighestBGID();

                //Disable the ID textbox and set ist to the next highest ID
                textEditBaugrubeID.Enabled = false;
                // The create handler parses this text back into the BG's ID, so this field is
                // where the ID actually comes from.
                textEditBaugrubeID.Text = this.currentBGObject.ID.ToString();

                //Enable the name textbox too
                textEditBaugrubenname.Enabled = true;
                // An empty name fails the NonEmpty check registered in Load until the user types
                // one.
                textEditBaugrubenname.Text = "";

                //Enable the Horizon tag control
                textEditZielhorizont.Enabled = true;
                textEditZielhorizont.Text = "";
                comboBoxEditDGMHorizon.Enabled = true;

            }
            else
            {
                // Any mode other than 0 or 1 casts the selection straight to BG, so a selection of
                // another type makes the cast throw.
                this.currentBGObject = (BG)xctrlEasyBGBaugruben._Instance.SelectedObject;

                //Disable the ID textbox and show the ID of the selected Baugrube
                textEditBaugrubeID.Enabled = false;
                textEditBaugrubeID.Text = this.currentBGObject.ID.ToString();

                //Enable the name textbox too
                textEditBaugrubenname.Enabled = true;
                textEditBaugrubenname.Text = this.currentBGObject.Name;

                //Enable the Horizon tag control
                textEditZielhorizont.Enabled = true;
                // The horizon key stays editable here and is written back to KZHorizont on create.
                textEditZielhorizont.Text = this.currentBGObject.KZHorizont;

                //Disable the dgmhorizon control
                comboBoxEditDGMHorizon.Enabled = false;
            }

            //Neues BGPolygon-Objekt erstellen
            this.currentBGPolygonObject = new BGPolygon();
        }

        /// <summary>
        /// Reopens the polygon group and empties its seven inputs; the emptied name disables the
        /// pick button through textEditPolygonname_EditValueChanged.
        /// </summary>
        private void simpleButtonPolygonAnlegen_Click(object sender, EventArgs e)
        {
            //Aktiviere das Polygon bearbeiten
            layoutControlGroupPolygon.Expanded = true;
            layoutControlGroupPolygon.Enabled = true;

            //Setze die TextBoxen zurück
            textEditPolygonname.ResetText();
            // Clearing this raises EditValueChanged, but CalculateInputValues cannot parse an
            // empty text and so leaves the slope height alone.
            textEditHoeheNN.ResetText();
            textEditHoehenversatz.ResetText();
            textEditBreiteAB.ResetText();
            textEditStandardneigung.ResetText();
            comboBoxEditUnit.ResetText();
            textEditBoeschungshoehe.ResetText();
        }

        /// <summary>
        /// Order matters: the horizon is selected before the prefill, because each prefilled height
        /// change recalculates the slope height against that horizon.
        /// </summary>
        private void xctrlEasyBGBaugrube_Load(object sender, EventArgs e)
        {
            //Laden aller Icons für das User Interface
            this.setImages();

            List<dgmHorizon> horizonList = dgmModuleInterface._Instance.GetHorizonList();

            comboBoxEditDGMHorizon.Properties.Items.Clear();
            foreach ( dgmHorizon horizon in horizonList )
            {
                // The dgmHorizon objects themselves go into the list, which lets
                // comboBoxEditDGMHorizon_SelectedIndexChanged cast EditValue back to dgmHorizon.
                var aa =comboBoxEditDGMHorizon.Properties.Items.Add(horizon);
            }

            if ( comboBoxEditDGMHorizon.Properties.Items.Count > 0)
            {
                // Selecting index 0 raises SelectedIndexChanged, which sets selectedDGMHorizon;
                // with an empty list it stays null and no min/max values can be computed.
                comboBoxEditDGMHorizon.SelectedIndex = 0;
            }

            //KontrollPanel für die Eingaben initiieren
            this.checkInputBaugrube = new talneRa.CheckControlsInput(this);
            this.checkInputBaugrube._NumericControls.Add(textEditBaugrubenname, talneRa.CheckControlsInput.ValueType.NonEmpty);
            // The horizon key must be a number, which matches the integer GetNextKZ writes into
            // this field further down.
            this.checkInputBaugrube._NumericControls.Add(textEditZielhorizont, talneRa.CheckControlsInput.ValueType.NonEmptyNumeric);
            this.checkInputBaugrube._NumericControls.Add(textEditNeigungAuftrag, talneRa.CheckControlsInput.ValueType.NonEmptyNumeric);
            this.checkInputBaugrube._NumericControls.Add(comboBoxEditNeigungAuftrag, talneRa.CheckControlsInput.ValueType.NonEmpty);

            // The Baugrube checker is armed at once, the polygon checker only at the end of Load,
            // after the prefill and the KZ lookup.
            this.checkInputBaugrube.ActivateControlling();

            this.checkInputPolygon = new talneRa.CheckControlsInput(this);
            this.checkInputPolygon._NumericControls.Add(textEditPolygonname, talneRa.CheckControlsInput.ValueType.NonEmpty);
            this.checkInputPolygon._NumericControls.Add(textEditHoeheNN, talneRa.CheckControlsInput.ValueType.NonEmptyNumeric);
            this.checkInputPolygon._NumericControls.Add(textEditHoehenversatz, talneRa.CheckControlsInput.ValueType.NonEmptyNumeric);
            this.checkInputPolygon._NumericControls.Add(textEditBreiteAB, talneRa.CheckControlsInput.ValueType.NonEmptyNumeric);
            this.checkInputPolygon._NumericControls.Add(textEditStandardneigung, talneRa.CheckControlsInput.ValueType.NonEmptyNumeric);
            this.checkInputPolygon._NumericControls.Add(comboBoxEditUnit, talneRa.CheckControlsInput.ValueType.NonEmpty);
            this.checkInputPolygon._NumericControls.Add(textEditBoeschungshoehe, talneRa.CheckControlsInput.ValueType.NonEmptyNumeric);

            //Taking the standard values out the last created BG Polygon Object for persistent Inputs
            if (xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject != null)
            {
                // Each of these assignments raises the field's EditValueChanged. Setting the NN
                // height and the offset recalculates the slope height, and the last line then
                // overwrites that result with the stored SlopeHeight, which the create handler
                // always saves in relative form.
                textEditHoeheNN.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.NNHoehe.ToString();
                textEditHoehenversatz.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.DeltaHeight.ToString();
                textEditBreiteAB.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.Width.ToString();
                textEditStandardneigung.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.Slope.ToString();
                comboBoxEditUnit.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.SlopeUnit.ToString();
                textEditBoeschungshoehe.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.SlopeHeight.ToString();
            }

            // Any exception from GetNextKZ is swallowed, leaving the horizon field as it was.
            try
            {
                //Get the next open KZ number and display it in the Horizon textblock
                int nextKZNumber = dgmModuleInterface._Instance.GetNextKZ();
                textEditZielhorizont.Text = nextKZNumber.ToString();
            }
            catch
            {
            }

            //Arm the Number controlling
            this.checkInputPolygon.ActivateControlling();
        }

        public void updatePointCount(int pointCount)
        {
            // The count field is disabled in the designer, so it only displays what callers
            // report.
            textEditPointCount.Text = pointCount.ToString();
        }

        public void updatePolygon(GeoObjectPolyline polygon)
        {
            // A polyline with no points leaves the previously stored one in place.
            if ( polygon.PL.Count > 0 )
            {
                this.currentPolyline = polygon;
            }
        }

        /// <summary>
        /// Validates input, writes the BG fields and, with a polygon name and at least three
        /// points, builds the main polygon with its segments, registers the BG and creates the
        /// outer slope, work area and inner slope polygons. With an empty polygon name the BG
        /// fields are still written, but nothing is created or registered.
        /// </summary>
        private void barButtonItemCreateBaugrube_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Überprüfung: Wurden alle Eingaben in Baugrube- und Polygon-Parameterbox fertiggestellt
            if (this.checkInputBaugrube.CheckNumericControlsForErrors() == true)
            {
                DialogResult dr = MessageBox.Show("Füllen Sie bitte alle Pflichtfelder der Baugrube-Parameter-Box aus.", "Baugrube-Parameter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Überprüfung: Wurden alle Eingaben in Polygon-Parameterbox fertiggestellt
            if (textEditPolygonname.Text != "")
            {
                // Polygon fields are validated only when a polygon name is set; otherwise their
                // content is not checked here.
                if (this.checkInputPolygon.CheckNumericControlsForErrors() == true)
                {
                    DialogResult dr = MessageBox.Show("Füllen Sie bitte alle Pflichtfelder der Polygon-Parameter-Box aus.", "Baugrube-Parameter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            double checkHoeheNN, checkBreiteAB;
            // Asks only when a value parses and equals exactly 0, e.g. NN height "0" with width
            // "150"; text that cannot be parsed skips the question.
            if ((double.TryParse(this.textEditHoeheNN.Text, out checkHoeheNN) && checkHoeheNN == 0) || (double.TryParse(this.textEditBreiteAB.Text, out checkBreiteAB) && checkBreiteAB == 0))
            {
                DialogResult dr = MessageBox.Show("Ist Ihre Eingabe in dem NN-Höhenwert oder/und der AB-Breite korrekt?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No)
                {
                    return;
                }
            }

            double indentations;
            // Text that does not parse leaves the polygon's current maximum indentation width
            // unchanged.
            if ( double.TryParse(textEditIndentations.Text, out indentations) )
            {
                this.currentBGPolygonObject.indentationMaxWidth = indentations;
            }
            
            // Reads back the ID text that enableControls wrote.
            currentBGObject.ID = int.Parse(textEditBaugrubeID.Text);
            currentBGObject.Name = textEditBaugrubenname.Text;
            currentBGObject.IsVisible = true;
            currentBGObject.KZHorizont = textEditZielhorizont.Text;
            // Without a selected horizon, HZDGM keeps its previous value.
            if (selectedDGMHorizon != null)
            {
                currentBGObject.HZDGM = selectedDGMHorizon.InternalPropertyData.Kennziffer;
            }
            currentBGObject.AuftragNeigung = double.Parse(textEditNeigungAuftrag.Text);
            currentBGObject.AuftragEinheit = comboBoxEditNeigungAuftrag.Text;

            // Shared by the polygon's SlopeHeight, every segment and the inner slope polygon, so
            // all three get the same value.
            double protectionHeightCalculated = 0;

            // If checkForValidBGID rejects the ID, the handler ends without any message.
            if (Baugrube.Data._Instance.checkForValidBGID(currentBGObject.ID.ToString()) == true)
            {
                //Falls ein Polygonname belegt ist, dann wird ein neues Baugrubenpolygon erstellt
                if (textEditPolygonname.Text != "")
                {
                    // Fewer than three points shows a message instead; in both cases
                    // currentPolyline is cleared afterwards, so a new pick is needed.
                    if (currentPolyline != null && currentPolyline.PL.Count > 2)
                    {
                        //Drehsinn der Polylinie überprüfen und ggf. dem Clockwise Uhrzeiger folgend drehen
                        if (currentPolyline.CalculateArea() > 0)
                        {
                            // The area is taken before the line is cleaned; a zero area leaves the
                            // point order as it is.
                            currentPolyline.Reverse();
                        }
                        //Creation of a BGPolygon
                        this.currentBGPolygonObject.BGID = currentBGObject.ID;
                        this.currentBGPolygonObject.IsVisible = true;
                        this.currentBGPolygonObject.ParentBaugrube = currentBGObject;
                        this.currentBGPolygonObject.Name = textEditPolygonname.Text;
                        this.currentBGPolygonObject.NNHoehe = double.Parse(textEditHoeheNN.Text);
                        this.currentBGPolygonObject.DeltaHeight = double.Parse(textEditHoehenversatz.Text);
                        // Working height, e.g. NN height 100 with an offset of 2 gives 98; every
                        // segment end and every drawing point uses this Z.
                        this.currentBGPolygonObject.CalcNNHoehe = this.currentBGPolygonObject.NNHoehe - this.currentBGPolygonObject.DeltaHeight;
                        this.currentBGPolygonObject.Slope = double.Parse(textEditStandardneigung.Text);
                        this.currentBGPolygonObject.SlopeUnit = comboBoxEditUnit.Text;
                        this.currentBGPolygonObject.Width = double.Parse(textEditBreiteAB.Text);
                        this.currentBGPolygonObject.PolyColor = colorPickEditPolygon.Color;

                        if (this.checkEditSlopeHeightRelativ.Checked == true)
                        {
                            // Relative mode stores the entered height unchanged.
                            protectionHeightCalculated = double.Parse(textEditBoeschungshoehe.Text);
                            currentBGPolygonObject.SlopeHeight = protectionHeightCalculated;

                        }
                        else
                        {
                            // Absolute mode treats the input as a level and subtracts the NN
                            // height (not CalcNNHoehe), e.g. 103.5 − 100 = 3.5.
                            protectionHeightCalculated = double.Parse(textEditBoeschungshoehe.Text) - this.currentBGPolygonObject.NNHoehe;
                            currentBGPolygonObject.SlopeHeight = protectionHeightCalculated;

                        }
                        //Typebezeichnung zuweisen
                        this.currentBGPolygonObject.Type = "Hauptpolygon";

                        //Polygon-Objekt zu Baugrubenliste hinzufügen
                        currentBGObject.PolygonList.Add(this.currentBGPolygonObject);

                        //Main Polygon as a special kind of object
                        currentPolyline3D = new GeoObjectPolyline3D();

                        // The cleaned line replaces currentPolyline, so the segments below come
                        // from the cleaned points and not from the picked ones.
                        currentPolyline = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.getCleanedLine(currentPolyline, this.currentBGPolygonObject.indentationMaxWidth).CreatePolyline2D();

                        //Create Segment-Objects
                        for (int pointCounter = 0; pointCounter < currentPolyline.PL.Count - 1; pointCounter++)
                        {
                            //Get the points of a segment
                            GeoPoint pointFirst = currentPolyline.PL[pointCounter];
                            // n points give n − 1 segments, each point paired with the next one.
                            GeoPoint pointSecond = currentPolyline.PL[pointCounter + 1];

                            //Pass the satis points to the segment-object
                            this.currentBGSegmentObject = new BGSegment();
                            // Segments are numbered from 1, so the first segment is named "1".
                            segmentName = pointCounter + 1;
                            this.currentBGSegmentObject.SegmentName = segmentName.ToString();
                            // Takes the polygon's ID as it stands at this point; this handler
                            // never assigns it.
                            this.currentBGSegmentObject.PolyID = currentBGPolygonObject.ID;
                            this.currentBGSegmentObject.SegmentSlope = double.Parse(textEditStandardneigung.Text);
                            this.currentBGSegmentObject.SegmentSlopeUnit = comboBoxEditUnit.Text;
                            this.currentBGSegmentObject.SegmentSlopeHeight = protectionHeightCalculated;
                            this.currentBGSegmentObject.SegmentWidth = double.Parse(textEditBreiteAB.Text);
                            // Both ends get the same Z, so every segment is level at CalcNNHoehe.
                            this.currentBGSegmentObject.FirstSegmentPoint = new GeoPoint3D(pointFirst.X, pointFirst.Y, this.currentBGPolygonObject.CalcNNHoehe);
                            this.currentBGSegmentObject.SecondSegmentPoint = new GeoPoint3D(pointSecond.X, pointSecond.Y, this.currentBGPolygonObject.CalcNNHoehe);

                            //PolyLine als Drawobject erstellen
                            GeoPoint3D p = this.currentPolyline3D.AddPoint(pointFirst.X, pointFirst.Y, this.currentBGPolygonObject.CalcNNHoehe);
                            // Each pass adds the segment's first point, and only the last pass
                            // also adds its second point. For 4 points, passes 0–2 add p0, p1 and
                            // p2, then p3, so the 3D line keeps all n points.
                            if (pointCounter == (currentPolyline.PL.Count - 2))
                            {
                                //letzten Punkt des Segments hinzufügen
                                this.currentPolyline3D.AddPoint(pointSecond.X, pointSecond.Y, this.currentBGPolygonObject.CalcNNHoehe);
                            }

                            //Add segment to Baugrube-Polygon-Object
                            currentBGPolygonObject.SegmentList.Add(this.currentBGSegmentObject);
                        }

                        //Polygon als Drawobject ergänzen
                        currentBGPolygonObject.CurrentDrawObject = this.currentPolyline3D;

                        //Übergabe an das BGPolygon-Objekt im Controlling
                        xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject = this.currentBGPolygonObject;

                        //Berechung des kleinsten und des größten DGM-Werts für die Baugrube
                        if (!calculateMinMaxValues())
                        {
                            // At this point the polygon is already in PolygonList and stored as
                            // LastCreatedBGPolygonObject, but the BG has not been added to
                            // listOfBG; this return also skips clearing currentPolyline.
                            return;
                        }

                        //Baugrube der AB hinzufügen
                        Baugrube.Data._Instance.listOfBG.Add(currentBGObject);

                        //Baugrube hinzufügen und in den DGM-Raum einschreiben
                        double drawDepth = currentBGPolygonObject.NNHoehe - currentBGObject.MINZDGM;

                        //Create the slope area polygon on the outer side of the main polygon
                        Baugrube.Data._Instance.createSlopeAreaPolygon(null, currentBGPolygonObject, currentBGPolygonObject, currentBGObject.AuftragNeigung, drawDepth, currentBGObject.AuftragEinheit, 0, true, currentBGObject.ID, true);

                        //Create automatically a work area for the exavation polygon
                        Baugrube.Data._Instance.createWorkAreaPolygon(currentBGPolygonObject, currentBGPolygonObject, double.Parse(textEditBreiteAB.Text), true, currentBGObject.ID);

                        //Create the slope area polygon on the inner side of the main polygon
                        Baugrube.Data._Instance.createSlopeAreaPolygon(null, currentBGPolygonObject.ExtendedPolyLinesList[0], currentBGPolygonObject, double.Parse(textEditStandardneigung.Text), protectionHeightCalculated, comboBoxEditUnit.Text, 0, true, currentBGObject.ID,false);

                        //Controlling in der Baugrubenverwaltung aktualisieren
                        xctrlEasyBGBaugruben._Instance.refreshTreeView(currentBGObject, true);

                        //Felder zurücksetzen
                        MainForm._Instance.clearControlsDockPanel(false);

                        // RenderControl refreshen
                        caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
                    }
                    else
                    {
                        // Reached when no polyline was picked or it has at most two points.
                        DialogResult dr = MessageBox.Show("Das Polygon umfasst weniger als 3 Punkte", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Cleared after both the success path and the too-few-points message.
                    currentPolyline = null;
                }
            }
        }

        /// <summary>
        /// Enables the five polygon inputs that the designer disables; the slope height and polygon
        /// name fields are enabled from the start.
        /// </summary>
        private void enableButtons()
        {
            textEditHoeheNN.Enabled = true;
            textEditHoehenversatz.Enabled = true;
            textEditBreiteAB.Enabled = true;
            textEditStandardneigung.Enabled = true;
            comboBoxEditUnit.Enabled = true;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Index 0 picks single points; every other index, including no selection, picks from a
            // background layer.
            if ( radioGroupPick.SelectedIndex == 0)
            {
                pickSinglePoints();
            }
            else
            {
                pickBackGroundLayer();
            }

        }

        /// <summary>
        /// Opens an interactive context, runs the drag input in the chosen polygon colour, enables
        /// the inputs if a polyline with points is present, closes the context and draws
        /// currentPolyline temporarily.
        /// </summary>
        private void pickSinglePoints()
        {
            //Dragging-Objekt wird vom UserControl initialisiert /GraphicManagement
            graphicInteractiveContext interactiveContext = Baugrube.bgModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

            draggingPolygonClass DraggingPolygonObject = new draggingPolygonClass();
            //Polygonobjektinput (Dragging - Phase)

            DraggingPolygonObject.InputDraggingSample(colorPickEditPolygon.Color, "Polygon hier einzeichnen");

            // Nothing in this method assigns currentPolyline; it checks whatever updatePolygon
            // last stored.
            if (currentPolyline != null)
            {
                if (currentPolyline.PL.Count > 0)
                {
                    this.enableButtons();
                }
            }

            interactiveContext.CloseContextOnly();

            //Draw temporary Polygon
            Baugrube.Graphics._Instance.drawCurrentObjectTGL(currentPolyline);
        }

        private void textEditPolygonname_EditValueChanged(object sender, EventArgs e)
        {
            // Whitespace-only names keep the pick button disabled, because the text is trimmed
            // before the check.
            if (textEditPolygonname.Text.Trim() != "")
            {
                simpleButtonPickPolygon.Enabled = true;
            }
            else
            {
                simpleButtonPickPolygon.Enabled = false;
            }
        }

        /// <summary>
        /// Images für Visulaisierung der UI laden
        /// </summary>
        private void setImages()
        {
            // Both glyphs are loaded as 24×24 images from the embedded resource names given.
            barButtonItemCreateBaugrube.Glyph = Management._Instance.GetImage("lorsaTra.Images.BGBaugrubeErstellt.ico", true, 24, 24);
            simpleButtonPickPolygon.ImageOptions.Image = Management._Instance.GetImage("lorsaTra.Images.PolyLinePicked.ico", true, 24, 24);
        }

        #region ActionsToInputFields

        private void textEditHoeheNN_EditValueChanged(object sender, EventArgs e)
        {
            CalculateInputValues();
        }

        /// <summary>
        /// Suggests a relative slope height of MAXZDGM − NN height + offset, e.g. 105 − 100 + 2 =
        /// 7, overwriting any value already entered. It writes the relative form whichever height
        /// mode is checked.
        /// </summary>
        private void CalculateInputValues()
        {
            double nnhoehe = 0;
            double heightDelta = 0;

            // The single & runs both TryParse calls; the result is used only when both succeed, as
            // with &&.
            if ( double.TryParse(textEditHoeheNN.Text, out nnhoehe) & double.TryParse(textEditHoehenversatz.Text, out heightDelta))
            {
                // calculateMinMaxValues also refreshes MINZDGM and MAXZDGM on the BG before
                // MAXZDGM is read here.
                if (calculateMinMaxValues() == true)
                {
                    textEditBoeschungshoehe.Text = (currentBGObject.MAXZDGM - nnhoehe + heightDelta).ToString();
                }
            }
        }

        /// <summary>
        /// Returns false only when no horizon is selected. It returns true even when no BG object
        /// is available, and then stores nothing.
        /// </summary>
        public bool calculateMinMaxValues()
        {
            //Vergleich mit dem DGM-Wert aus dem Raumbezug
            if (selectedDGMHorizon != null)
            {
                double minimalValue = 0;
                double maximalValue = 0;

                // The horizon's Z range supplies the lowest and highest terrain values for the BG.
                selectedDGMHorizon.GetRangeZ(out minimalValue, out maximalValue);

                //If the reference from first polygon is not set, then take them temporarily from last created Baugrube-Object
                if (currentBGObject == null)
                {
                    // The fallback is assigned to the field, so the selected BG stays current for
                    // the rest of this control's use.
                    if (xctrlEasyBGBaugruben._Instance.SelectedBGObject != null)
                    {
                        currentBGObject = xctrlEasyBGBaugruben._Instance.SelectedBGObject;
                    }
                }

                //Falls noch nicht vorhanden, dann neue Baugrube hinterlegen
                if ( currentBGObject != null )
                { 
                    currentBGObject.MINZDGM = minimalValue;
                    currentBGObject.MAXZDGM = maximalValue;
                }
                return true;
            }
            return false;
        }

        private void comboBoxEditDGMHorizon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // EditValue holds one of the dgmHorizon objects that Load added.
            selectedDGMHorizon = (dgmHorizon)comboBoxEditDGMHorizon.EditValue;
        }

        private void textEditHoehenversatz_EditValueChanged(object sender, EventArgs e)
        {
            CalculateInputValues();
        }

        /// <summary>
        /// When both the slope and the slope height parse, it asks calcValidSlopeValue for the
        /// slope in the selected unit. Any result other than −999 is rounded to three decimals,
        /// e.g. 0.66666 becomes 0.667, then reported and written back; −999 leaves the input
        /// unchanged.
        /// </summary>
        private void textEditStandardneigung_Leave(object sender, EventArgs e)
        {
            if ( textEditBoeschungshoehe.Text.Trim() != "")
            { 
                if (textEditStandardneigung.Text.Trim() != "")
                {
                    //Vorhandene Eingabewerte
                    string inputSlope = textEditStandardneigung.Text.Trim();
                    string inputSlopeUnit = comboBoxEditUnit.Text;

                    double slopeValue, slopeHeightValue;
                    if (!double.TryParse(textEditStandardneigung.Text, out slopeValue) || !double.TryParse(textEditBoeschungshoehe.Text, out slopeHeightValue))
                        return;
                    // Rounding leaves −999 unchanged, so the comparison with the −999 result still
                    // holds after Math.Round.
                    double slopeWithSpecifiedUnit = Math.Round(Baugrube.Data._Instance.calcValidSlopeValue(slopeValue, slopeHeightValue, comboBoxEditUnit.Text), 3);

                    //slopeUnit is 1
                    if (slopeWithSpecifiedUnit != -999)
                    {
                        DialogResult dr = MessageBox.Show("Ihre Eingabe in Standardneigung, " + inputSlope + " "+ inputSlopeUnit + ", wurde auf " + slopeWithSpecifiedUnit + " korrigiert.", "Information: Korrektur der Standardneigung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        textEditStandardneigung.Text = slopeWithSpecifiedUnit.ToString();
                    }
                }
            }

        }

        /// <summary>
        /// Same correction as on leaving the slope field, run with the newly selected unit text.
        /// </summary>
        private void comboBoxEditUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (textEditBoeschungshoehe.Text.Trim() != "")
            {
                if (textEditStandardneigung.Text.Trim() != "")
                {
                    //Vorhandene Eingabewerte
                    string inputSlope = textEditStandardneigung.Text.Trim();
                    string inputSlopeUnit = comboBoxEditUnit.Text;

                    double slopeValue, slopeHeightValue;
                    if (!double.TryParse(textEditStandardneigung.Text, out slopeValue) || !double.TryParse(textEditBoeschungshoehe.Text, out slopeHeightValue))
                        return;
                    double slopeWithSpecifiedUnit = Math.Round(Baugrube.Data._Instance.calcValidSlopeValue(slopeValue, slopeHeightValue, comboBoxEditUnit.Text), 3);

                    //slopeUnit is 1
                    if (slopeWithSpecifiedUnit != -999)
                    {
                        DialogResult dr = MessageBox.Show("Ihre Eingabe in Standardneigung, " + inputSlope + " " + inputSlopeUnit + ", wurde auf " + slopeWithSpecifiedUnit + " korrigiert.", "Information: Korrektur der Standardneigung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        textEditStandardneigung.Text = slopeWithSpecifiedUnit.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Each handler sets the other box to the opposite state, so together they keep exactly one
        /// mode checked.
        /// </summary>
        private void checkEditSlopeHeightRelativ_CheckedChanged(object sender, EventArgs e)
        {
            if ( this.checkEditSlopeHeightRelativ.Checked == true )
            {
                // Relative mode labels the input as a height in metres; the create handler then
                // uses it directly.
                layoutControlItemBoeschungshoehe.Text = "Böschungshöhe:";
                labelControlBoeschungshoehe.Text = "in m";
                this.checkEditSlopeHeightAbsolut.Checked = false;
            }
            else
            {
                this.checkEditSlopeHeightAbsolut.Checked = true;
            }

        }

        private void checkEditSlopeHeightAbsolut_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEditSlopeHeightAbsolut.Checked == true)
            {
                // Absolute mode labels the input as a level in m above sea level; the create
                // handler subtracts the NN height from it.
                layoutControlItemBoeschungshoehe.Text = "Böschungskote:";
                labelControlBoeschungshoehe.Text = "müN";
                this.checkEditSlopeHeightRelativ.Checked = false;
            }
            else
            {
                this.checkEditSlopeHeightRelativ.Checked = true;
            }

        }

        #endregion


        /// <summary>
        /// Aufruf der Pickingroutine im Modul der BG über dessen Singleton-Instanz
        /// </summary>
        private void pickBackGroundLayer()
        {
            //Hintergrundlayer (2D-Daten) können mit Hilfe eines Picking-Verfahrens abgegriffen und automatisiert bearbeitet werden.
            double zMittel = 0;
            bool isElevatedLine = false;
            // Besides the line, the pick returns a mean Z and whether the line carries heights.
            GeoObjectPolyline polyLine = Baugrube.backgroundTool.pickBackGroundLine("Fangen Sie bitte die Hintergrundlayerebene ab.", out zMittel, out isElevatedLine);
            if (polyLine != null)
            {
                // Goes through the singleton, which is this same control when it was the last one
                // constructed.
                _Instance.updatePolygon(polyLine);
                _Instance.updatePointCount(polyLine.PL.Count);
                if (polyLine.PL.Count > 0)
                {
                    this.enableButtons();
                    // For a line with heights, the mean Z rounded to three decimals, e.g.
                    // 101.23456 → 101.235, becomes the NN height and raises the slope height
                    // recalculation.
                    if (isElevatedLine)
                    {
                        //Falls eine hochgelegte Polylinie dann Stützpunktablegung
                        textEditHoeheNN.Text = Math.Round(zMittel, 3).ToString();
                    }
                }

                //Draw temporary Polygon
                Baugrube.Graphics._Instance.drawCurrentObjectTGL(currentPolyline);
            }
        }
    }
}
