/*
 * Shows a map dialog where the user finds the UTM zone or Gauss-Krüger stripe of a point. The
 * constructor stores the caller's candidate points and the coordinate system. The Shown event then
 * runs IniGraphics, which loads a serialized map and draws boundary lines and candidates, and then
 * PickZone. PickZone gets a point or candidate through PickPoint, asks about near duplicates via
 * HasNeighbour, and tests it against the zone polygons from GetAreas. The match goes into the
 * shared currentNeedle field, which ZoneNumber and IsUTM read. PickPoint keeps its interactive
 * context in GI so that the close button can cancel pending input.
 */
using DevExpress.XtraEditors;
using GeometrieManager;
using WelvaNix;
using zendaZa;
using solsaBex;
using solvino;
using lorlaZa;
using veltaNia;
using caltaBex;
using caldero;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace gardeZo
{
    public class frmShowMap : Form
    {
        public frmShowMap(coordSystem suspectedSystem, System.Collections.Generic.List<PickedNeedle> expectedUTM, System.Collections.Generic.List<PickedNeedle> expectedGK, bool isProjectManagementCall)
        {
            // This must run first, because labelControlInfo is only created inside
            // InitializeComponent and is written a few lines below.
            InitializeComponent();
            
            system = suspectedSystem;
            suspectedCoordsUTM = expectedUTM;
            suspectedCoordsGK = expectedGK;
            isProjectManagement = isProjectManagementCall;

            // Either list may be null. If both are null, labelControlInfo keeps the designer text
            // of two spaces.
            string zones = "";
            if (suspectedCoordsUTM != null || suspectedCoordsGK != null)
            {
                zones = "\n\nWaehlen Sie an der Karte die Zone/Streifen des gesuchten Granulates.";
            }

            if (suspectedCoordsUTM != null || suspectedCoordsGK != null)
            {
                labelControlInfo.Text = "Zone muss bestimmt werden." + zones;
            }
        }

        /// <summary>
        /// Each boundary line runs from a northern start point (SP) to a southern end point (EP),
        /// with the larger y first. GetAreas depends on this endpoint order to build non-crossing
        /// polygons.
        /// </summary>
        private static GeoLine Line3132 = new GeoLine(new GeoPoint(312655.234, 6098907.825), new GeoPoint(280721.467, 5209532.848));
        private static GeoLine Line3233 = new GeoLine(new GeoPoint(687344.766, 6098907.825), new GeoPoint(719278.533, 5209532.848));
        private static GeoLine Line33End = new GeoLine(new GeoPoint(863808.397, 6094791.421), new GeoPoint(936546.422, 5205164.110));

        /// <summary>
        /// Static fields initialize in textual order, so Line3132 must stay declared above this
        /// line. Otherwise CreateCopy would be called on null. The first stripe's western edge
        /// starts from the same endpoints as the UTM 31/32 line.
        /// </summary>
        private static GeoLine LineStart_2 = Line3132.CreateCopy();

        /// <summary>
        /// A vertical boundary at x = 400000, shared by stripes 2 and 3.
        /// </summary>
        private static GeoLine Line2_3 = new GeoLine(new GeoPoint(400000, 6096471.429), new GeoPoint(400000, 5206946.903));

        /// <summary>
        /// A vertical boundary at x = 600000, shared by stripes 3 and 4.
        /// </summary>
        private static GeoLine Line3_4 = new GeoLine(new GeoPoint(600000, 6095328.100), new GeoPoint(600000, 5205733.595));

        private static GeoLine Line4_5 = new GeoLine(new GeoPoint(769426.375, 6096471.429), new GeoPoint(842223.536, 5206946.903));

        /// <summary>
        /// Built from Line33End, so the eastern edge of stripe 5 starts from the same endpoints as
        /// the eastern UTM edge.
        /// </summary>
        private static GeoLine Line5_End = Line33End.CreateCopy();

        /// <summary>
        /// Returns 0 until PickZone assigns currentNeedle. butClose treats any value below 1 as "no
        /// zone chosen".
        /// </summary>
        public int ZoneNumber
        {
            get
            {
                if (currentNeedle != null)
                {
                    return currentNeedle.ZoneNumber;
                }
                return 0;
            }
        }

        /// <summary>
        /// Also returns false when nothing has been picked, so false alone does not mean a
        /// Gauss-Krüger point was chosen.
        /// </summary>
        public bool IsUTM
        {
            get
            {
                if (currentNeedle != null)
                {
                    return currentNeedle.IsUTM;
                }
                return false;
            }
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// graphicSource is null until IniGraphics runs, so it must precede PickZone, which draws
        /// on it and opens the pick context.
        /// </summary>
        private void frmShowMap_Shown(object sender, EventArgs e)
        {
            IniGraphics();
            PickZone();
        }

        /// <summary>
        /// Draws every candidate from both lists in blue through each needle's own drawObject onto
        /// the GL layer. Null lists are skipped.
        /// </summary>
        private void DrawExpected()
        {
            graphicSource.GL.AddColorDef(Color.Blue);
            graphicSource.GL.AddAdaptiveModesOn();

            graphicSource.GL.AddBorderFillModes(true, false);
            if (suspectedCoordsUTM != null)
            {
                foreach (var item in suspectedCoordsUTM)
                {
                    var drawn = item.drawObject(graphicSource.GL);
                }
            }

            if (suspectedCoordsGK != null)
            {
                foreach (var item in suspectedCoordsGK)
                {
                    var drawn = item.drawObject(graphicSource.GL);
                }
            }
        }

        /// <summary>
        /// Creates the graphic module and attaches the local window interface. In project
        /// management mode it also hands the data source to the projectManagermentInterface
        /// singleton. It then loads structureMasterData.ser from the configuration path. Any
        /// exception from loading or drawing is caught and shown as a message.
        /// </summary>
        private void IniGraphics()
        {
            graphicSource = graphicControl2D1.InitLocalGraphicModule();
            graphicSource.MainDataSource.GraphicToUserInterface = new LocalGraphicWindowInterface2D();

            if (isProjectManagement)
            {
                projectManagermentInterface._Instance.GraphicConnection = graphicSource.MainDataSource;
            }

            try
            {
                var structureMasterData = SerializationContainer.LoadFromFile(Pfade._Instance._Konfigurationspfad + ("structureMasterData.ser"));
                if (structureMasterData == null)
                {
                    // After this message the method still goes on. The null result makes the cast
                    // below null, so nothing is drawn.
                    var messageBoxResult = garvotorMessageBox.ShowMessage("structureMasterData.ser konnte nicht Serialisiert werden", "Fehler beim Serialisieren", null);
                }

                var baustellenCadLayerEntry = structureMasterData as projectCadLayerEntry;

                // If the loaded object is not a projectCadLayerEntry, no boundaries, candidates or
                // zoom are drawn, and no message is shown.
                if (baustellenCadLayerEntry != null)
                {
                    graphicSource.GL.AddBufferedObject(baustellenCadLayerEntry);

                    // A coordSystem value other than these three draws only the map and the
                    // candidates.
                    if (system == coordSystem.UTM_System)
                    {
                        DrawUTM_Zones();
                    }
                    else if (system == coordSystem.Gauss_Kruger_System)
                    {
                        DrawGK_Stripes();
                    }
                    else if (system == coordSystem.BOTH)
                    {
                        DrawUTM_Zones();
                        DrawGK_Stripes();
                    }

                    DrawExpected();
                    graphicSource.RedrawAll();
                    // ZoomAll fits the view to everything added above, including the boundary
                    // lines.
                    graphicSource.ZoomAll();
                }
            }
            catch (Exception ex)
            {
                var dlgResult = garvotorMessageBox.ShowMessage(ex.Message, "Fehler beim Serialisieren", null);
            }
        }

        /// <summary>
        /// Draws the three UTM boundaries as thick blue lines, then black labels on horizontal
        /// baselines at y = 6100000. That is just north of the lines' start points at y ≈ 6098907.
        /// The "Zone 32" label spans x 480000–550000, between Line3132 (x ≈ 312655) and Line3233 (x
        /// ≈ 687344).
        /// </summary>
        private void DrawUTM_Zones()
        {
            graphicSource.GL.AddAdaptiveModesOn();
            graphicSource.GL.AddLineWidth(5);
            graphicSource.GL.AddColorDef(Color.Blue);

            graphicSource.GL.AddLine2D(Line3132);
            graphicSource.GL.AddLine2D(Line3233);
            graphicSource.GL.AddLine2D(Line33End);

            graphicSource.GL.AddColorDef(Color.Black);
            graphicSource.GL.AddAdaptiveModesOn();

            graphicSource.GL.AddTextOnLine2D("Zone 32", 480000, 6100000, 550000, 6100000, 40000, 2, false);
            graphicSource.GL.AddTextOnLine2D("Zone 33", 750000, 6100000, 800000, 6100000, 40000, 2, false);
        }

        /// <summary>
        /// Draws the five stripe boundaries in thinner red lines. Unlike the UTM zones, the stripes
        /// get no text labels.
        /// </summary>
        private void DrawGK_Stripes()
        {
            graphicSource.GL.AddAdaptiveModesOn();
            graphicSource.GL.AddLineWidth(2);
            graphicSource.GL.AddColorDef(Color.Red);

            graphicSource.GL.AddLine2D(LineStart_2); // Start
            graphicSource.GL.AddLine2D(Line2_3); // 2 to 3
            graphicSource.GL.AddLine2D(Line3_4);
            graphicSource.GL.AddLine2D(Line4_5);
            graphicSource.GL.AddLine2D(Line5_End);
        }

        private void butZoomAll_Click(object sender, EventArgs e)
        {
            graphicSource.ZoomAll();
        }

        /// <summary>
        /// Scans the UTM list and then the GK list and returns the first other needle whose centre
        /// lies closer than 1000 map units. A needle that Equals reports as the picked one is
        /// skipped. The test is strict, so a distance of 999.9 counts and exactly 1000 does not.
        /// When nothing is found, neighbour is set to null.
        /// </summary>
        private bool HasNeighbour(PickedNeedle pickedNeedle, out PickedNeedle neighbour)
        {
            if (suspectedCoordsUTM != null)
            {
                foreach (var needle in suspectedCoordsUTM)
                {
                    if (!needle.Equals(pickedNeedle))
                    {
                        var dist = GeoTool.Get().PointDistance(pickedNeedle.CenterPoint, needle.CenterPoint);
                        if (dist < 1000)
                        {
                            neighbour = needle;
                            return true;
                        }
                    }
                }
            }

            if (suspectedCoordsGK != null)
            {
                foreach (var needle in suspectedCoordsGK)
                {
                    if (!needle.Equals(pickedNeedle))
                    {
                        var dist = GeoTool.Get().PointDistance(pickedNeedle.CenterPoint, needle.CenterPoint);
                        if (dist < 1000)
                        {
                            neighbour = needle;
                            return true;
                        }
                    }
                }
            }

            neighbour = null;
            return false;
        }

        private void butPick_Click(object sender, EventArgs e)
        {
            PickZone();
        }

        /// <summary>
        /// Needle selection is used only outside project management and only when at least one
        /// candidate list exists. Otherwise the user enters a free coordinate.
        /// </summary>
        private void PickZone()
        {
            labelResult.Text = "";
            bool selectNeedle = !isProjectManagement;

            if (suspectedCoordsUTM == null)
            {
                if (suspectedCoordsGK == null)
                {
                    selectNeedle = false;
                }
            }

            PickedNeedle selectedPickedNeedle = PickPoint(selectNeedle);

            // On a cancelled pick the result label is already cleared, but currentNeedle and the
            // drawn highlight keep their previous values.
            if (selectedPickedNeedle == null)
            {
                return;
            }

            PickedNeedle neighbour;
            if (HasNeighbour(selectedPickedNeedle, out neighbour))
            {
                // The Yes, No and Cancel button texts are replaced through the localizer. Yes
                // keeps the picked needle, No switches to the neighbour, and Cancel returns to the
                // map.
                DialogResult messageBoxResult = garvotorMessageBox.ShowMessage("Achtung! Es wurde ein Punkt mit gleichen UTM-Koordinaten gefunden bzw. der ausgewählte Punkt liegt genau auf der Zonengrenze: " +
                            selectedPickedNeedle.Description +
                            " und " +
                            neighbour.Description +
                            System.Environment.NewLine, 
                    "Warnung", new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, IconTypes.Frage,
                    new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
                    {
                        [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = selectedPickedNeedle.Description + " auswählen",
                        [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = neighbour.Description + " auswählen",
                        [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxCancelButtonText] = "Zurück zur Karte"
                    }, null);

                if (messageBoxResult == DialogResult.Cancel)
                {
                    // Cancel discards any earlier zone as well, so ZoneNumber becomes 0 again.
                    currentNeedle = null;
                    graphicSource.TGL.Clear();
                    graphicSource.RedrawAll();
                    return;
                }
                else if (messageBoxResult == DialogResult.No)
                {
                    selectedPickedNeedle = neighbour;
                }
            }

            var grenzen = GetAreas();

            // The temp layer is cleared so only the new marker and its zone highlight remain.
            graphicSource.TGL.Clear();
            graphicSource.RedrawTemp();

            graphicSource.TGL.AddColorDef(Color.Red);
            graphicSource.TGL.AddAdaptiveModesOn();

            graphicSource.TGL.AddPoint2D(selectedPickedNeedle.CenterPoint, 20, 2);

            var geoTool = new GeoToolInside();
            // Only polygons of the same kind as the needle are tested. A free pick in BOTH mode is
            // flagged UTM, so only the UTM zones apply to it. If the point lies inside none of
            // them, currentNeedle keeps its earlier value. If it lies inside two, for example on a
            // shared edge, the later match in the list overwrites the earlier one.
            foreach (var zone in grenzen)
            {
                if (zone.isUTM == selectedPickedNeedle.IsUTM)
                {
                    if (geoTool.CheckPointInsideLine(zone.internalLine, selectedPickedNeedle.CenterPoint))
                    {
                        currentNeedle = selectedPickedNeedle;
                        // PickedNeedle is a reference type (it is compared and assigned with
                        // null). For a selected candidate, this writes the zone number into the
                        // same object the caller holds in its list.
                        currentNeedle.ZoneNumber = zone.number;

                        if (zone.isUTM)
                        {
                            labelResult.Text = "Punkt befindet sich innerhalb " + "UTM Zone: " + zone.number;
                        }
                        else
                        {
                            labelResult.Text = "Punkt befindet sich innerhalb " + "GK Streifen: " + zone.number;
                        }

                        // The matching zone is filled at 50% transparency over the temp layer. The
                        // main map is left untouched.
                        graphicSource.TGL.StartTransparencyPercent(50);
                        graphicSource.TGL.AddBorderFillModes(true, true);
                        graphicSource.TGL.AddPolyline2D(zone.internalLine);
                        graphicSource.RedrawTemp();
                    }
                }
            }
        }

        /// <summary>
        /// Each polygon is the western line from SP to EP, then the eastern line from EP to SP,
        /// closed. For zone 32 this gives (312655.234, 6098907.825) → (280721.467, 5209532.848) →
        /// (719278.533, 5209532.848) → (687344.766, 6098907.825). Neighbouring zones share an edge
        /// line.
        /// </summary>
        private List<zone> GetAreas()
        {
            var grenzen = new List<zone>();

            if (system == coordSystem.UTM_System || system == coordSystem.BOTH)
            {
                var grenze1 = new zone();
                grenze1.number = 32;
                grenze1.isUTM = true;
                grenze1.internalLine.PL.Add(Line3132.SP);
                grenze1.internalLine.PL.Add(Line3132.EP);
                grenze1.internalLine.PL.Add(Line3233.EP);
                grenze1.internalLine.PL.Add(Line3233.SP);
                var erg1 = grenze1.internalLine.Close();
                grenzen.Add(grenze1);

                var grenze2 = new zone();
                grenze2.number = 33;
                grenze2.isUTM = true;
                grenze2.internalLine.PL.Add(Line3233.SP);
                grenze2.internalLine.PL.Add(Line3233.EP);
                grenze2.internalLine.PL.Add(Line33End.EP);
                grenze2.internalLine.PL.Add(Line33End.SP);
                var erg2 = grenze2.internalLine.Close();
                grenzen.Add(grenze2);
            }

            if (system == coordSystem.Gauss_Kruger_System || system == coordSystem.BOTH)
            {
                var grenzeStart = new zone();
                grenzeStart.number = 2;
                grenzeStart.isUTM = false;
                grenzeStart.internalLine.PL.Add(LineStart_2.SP);
                grenzeStart.internalLine.PL.Add(LineStart_2.EP);
                grenzeStart.internalLine.PL.Add(Line2_3.EP);
                grenzeStart.internalLine.PL.Add(Line2_3.SP);
                var startErg1 = grenzeStart.internalLine.Close();
                grenzen.Add(grenzeStart);

                var grenzeGK2 = new zone();
                grenzeGK2.number = 3;
                grenzeGK2.isUTM = false;
                grenzeGK2.internalLine.PL.Add(Line2_3.SP);
                grenzeGK2.internalLine.PL.Add(Line2_3.EP);
                grenzeGK2.internalLine.PL.Add(Line3_4.EP);
                grenzeGK2.internalLine.PL.Add(Line3_4.SP);
                var GK2Erg = grenzeGK2.internalLine.Close();
                grenzen.Add(grenzeGK2);

                var grenzeGK4 = new zone();
                grenzeGK4.number = 4;
                grenzeGK4.isUTM = false;
                grenzeGK4.internalLine.PL.Add(Line3_4.SP);
                grenzeGK4.internalLine.PL.Add(Line3_4.EP);
                grenzeGK4.internalLine.PL.Add(Line4_5.EP);
                grenzeGK4.internalLine.PL.Add(Line4_5.SP);
                var GK3Erg = grenzeGK4.internalLine.Close();
                grenzen.Add(grenzeGK4);

                var grenzeGK4End = new zone();
                grenzeGK4End.number = 5;
                grenzeGK4End.isUTM = false;
                grenzeGK4End.internalLine.PL.Add(Line4_5.SP);
                grenzeGK4End.internalLine.PL.Add(Line4_5.EP);
                grenzeGK4End.internalLine.PL.Add(Line5_End.EP);
                grenzeGK4End.internalLine.PL.Add(Line5_End.SP);
                var GK4Erg = grenzeGK4End.internalLine.Close();
                grenzen.Add(grenzeGK4End);
            }

            return grenzen;
        }

        /// <summary>
        /// Opens a new interactive context and keeps it in GI. Selection mode accepts only
        /// PickedNeedle objects. Coordinate mode returns a new needle at the clicked position. Any
        /// other input kind yields null.
        /// </summary>
        private PickedNeedle PickPoint(bool selectNeedle)
        {
            GeoPoint point = null;

            GI = graphicSource.CreateInteractiveContext(false);
            GI.InitSelection();

            if (selectNeedle)
            {
                GI.AddSelectionByType(typeof(PickedNeedle));

                // If SelectObject returns anything other than InputSelect, control falls through
                // with point still null, and the method closes the context and returns null.
                if (GI.SelectObject() == InputKind.InputSelect)
                {
                    try
                    {
                        PickedNeedle neu = (PickedNeedle)GI.SelectedObject;
                        GI.CloseContextOnly();
                        return neu;
                    }
                    catch
                    {
                        GI.CloseContext();
                        return null;
                    }
                }
            }
            else
            {
                var kind = GI.InputCoord(false);

                if (kind == InputKind.InputCoord)
                {
                    // Coordinates are rounded to three decimals, and z is fixed at 0.
                    point = new GeoPoint3D(Math.Round(GI.SelectedCoordX, 3), Math.Round(GI.SelectedCoordY, 3), 0);
                }
                else
                {
                    point = null;
                }
            }

            GI.CloseContextOnly();

            if (point != null)
            {
                // A free pick is flagged UTM for both UTM_System and BOTH. Only
                // Gauss_Kruger_System marks it as a stripe point.
                bool isUTM = true;
                if (system == coordSystem.Gauss_Kruger_System)
                {
                    isUTM = false;
                }

                return new PickedNeedle(point, "Ausgewählter Punkt", isUTM);
            }

            return null;
        }

        /// <summary>
        /// When no zone is chosen, the user is asked before closing, and only a No answer keeps the
        /// dialog open. GI is null if no pick was ever started. Otherwise its pending input is
        /// cancelled before the form closes.
        /// </summary>
        private void butClose_Click(object sender, EventArgs e)
        {
            if (ZoneNumber < 1)
            {
                var question = garvotorMessageBox.ShowMessage("Die aktuell ausgewählte UTM Zone ist 0. \n Wollen Sie das Fenster wirklich schließen?", null);

                if (question == DialogResult.No)
                {
                    return;
                }
            }

            if (GI != null)
            {
                GI.CancelCurrentInput();
            }
            this.Close();
        }

        /// <summary>
        /// Releases the designer component container only when called with disposing true, then
        /// defers to the base form.
        /// </summary>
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
        /// GI holds the most recent pick context. graphicSource is assigned in IniGraphics.
        /// currentNeedle is written by PickZone and read by ZoneNumber and IsUTM.
        /// </summary>
        private graphicInteractiveContext GI;
        private graphicDataSourceModule graphicSource;
        private coordSystem system;

        private PickedNeedle currentNeedle;

        /// <summary>
        /// These are the caller's lists, held by reference and possibly null. PickZone can change
        /// the ZoneNumber of the needles inside them.
        /// </summary>
        List<PickedNeedle> suspectedCoordsUTM;
        List<PickedNeedle> suspectedCoordsGK;

        bool isProjectManagement;

        /// <summary>
        /// An empty subclass that adds only a parameterless constructor. IniGraphics assigns it as
        /// the data source's user-interface link, and all its behaviour comes from the base class.
        /// </summary>
        public class LocalGraphicWindowInterface2D : GraphicToUserInterfaceBaseClass
        {
            public LocalGraphicWindowInterface2D()
            {
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelResult = new DevExpress.XtraEditors.LabelControl();
            this.butClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            this.butPick = new DevExpress.XtraEditors.SimpleButton();
            this.butZoomAll = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.graphicControl2D1 = new lorlaZa.graphicControl2D();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelResult);
            this.layoutControl1.Controls.Add(this.butClose);
            this.layoutControl1.Controls.Add(this.labelControlInfo);
            this.layoutControl1.Controls.Add(this.butPick);
            this.layoutControl1.Controls.Add(this.butZoomAll);
            this.layoutControl1.Controls.Add(this.graphicControl2D1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 570);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(12, 493);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(4, 13);
            this.labelResult.StyleController = this.layoutControl1;
            this.labelResult.TabIndex = 9;
            this.labelResult.Text = "  ";
            // 
            // butClose
            // 
            this.butClose.Location = new System.Drawing.Point(12, 536);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(776, 22);
            this.butClose.StyleController = this.layoutControl1;
            this.butClose.TabIndex = 8;
            this.butClose.Text = "Fenster schliessen";
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // labelControlInfo
            // 
            this.labelControlInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlInfo.Appearance.Options.UseFont = true;
            this.labelControlInfo.Location = new System.Drawing.Point(12, 12);
            this.labelControlInfo.Name = "labelControlInfo";
            this.labelControlInfo.Size = new System.Drawing.Size(632, 13);
            this.labelControlInfo.StyleController = this.layoutControl1;
            this.labelControlInfo.TabIndex = 7;
            this.labelControlInfo.Text = "  ";
            // 
            // butPick
            // 
            this.butPick.Location = new System.Drawing.Point(399, 510);
            this.butPick.Name = "butPick";
            this.butPick.Size = new System.Drawing.Size(389, 22);
            this.butPick.StyleController = this.layoutControl1;
            this.butPick.TabIndex = 6;
            this.butPick.Text = "Punkt auswählen";
            this.butPick.Click += new System.EventHandler(this.butPick_Click);
            // 
            // butZoomAll
            // 
            this.butZoomAll.Location = new System.Drawing.Point(12, 510);
            this.butZoomAll.Name = "butZoomAll";
            this.butZoomAll.Size = new System.Drawing.Size(383, 22);
            this.butZoomAll.StyleController = this.layoutControl1;
            this.butZoomAll.TabIndex = 5;
            this.butZoomAll.Text = "Karte gesamt anzeigen";
            this.butZoomAll.Click += new System.EventHandler(this.butZoomAll_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(800, 570);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.butZoomAll;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 498);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(387, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.butPick;
            this.layoutControlItem3.Location = new System.Drawing.Point(387, 498);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(393, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControlInfo;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(780, 17);
            this.layoutControlItem4.Text = "  ";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.butClose;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 524);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(780, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.labelResult;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 481);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(780, 17);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // graphicControl2D1
            // 
            this.graphicControl2D1.Location = new System.Drawing.Point(12, 29);
            this.graphicControl2D1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.graphicControl2D1.Name = "graphicControl2D1";
            this.graphicControl2D1.Size = new System.Drawing.Size(776, 460);
            this.graphicControl2D1.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.graphicControl2D1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(780, 464);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // frmShowMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 570);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmShowMap";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plankarte";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frmShowMap_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>
        /// These are designer controls created in InitializeComponent. The graphic control supplies
        /// the module that IniGraphics initializes.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private graphicControl2D graphicControl2D1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private SimpleButton butZoomAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private SimpleButton butPick;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private LabelControl labelControlInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private SimpleButton butClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private LabelControl labelResult;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
