/*
 * Collects the settings for building a slope (Böschung), either from a selected DGM horizon
 * against another horizon or along a picked line against a horizon. Load fills both horizon lists
 * and the unit lists, then ticks the horizon mode. The two mode check boxes switch each other off
 * and show or hide their layout items. The chosen line, side, angles, units and result flag live
 * in public static fields, so they are shared by every instance and by callers. OK checks the
 * inputs in a fixed order; in dock mode it converts the angles to degrees and runs
 * TC_FunctionSlope under a progress bar, otherwise it closes the parent form and leaves the values
 * in the statics. A temporary display list previews the line shifted by 1.5 toward the chosen
 * side.
 */
namespace lorsaTra.easyDGM {
    using DevExpress.XtraGrid.Columns;
    using GeometrieManager;
    using dalnoRix;
    using ixderen;
    using static lorsaTra.Basis.Filter.Util.EmbankmentAdapters;
    using torvaRel;
    using talneRa;
    using solsaBex;
    using lorlaZa;
    using garvotor_Imagemanagement;
    using briraVik;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using static GeometrieManager.GeoTool;
    using static fennoNor.Erweiterungsmethoden;

    /// <summary>
    /// Dialog for the Creation of Slopes
    /// </summary> 
    public partial class xctrlEasyDGMBoeschung : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Set by CallDialog; when true, OK runs the slope creation itself instead of closing the
        /// parent form, and Load hides the cancel button.
        /// </summary>
        public bool DockMode;

        /// <summary>
        /// Static, so it is shared by all instances; Load and Cancel reset it, and OK sets it true
        /// once the name, horizon and line checks pass.
        /// </summary>
        public static bool ResultOK = false;
        public static bool useHorizon = true;  // If false, create slope on line

        public static bridaVik.DataStructures.dgmHorizon dgmONE = null;
        public static bridaVik.DataStructures.dgmHorizon dgmTWO = null;
        /// <summary>
        /// Static, so a line picked in an earlier dialog is still set in a new one; OK in line mode
        /// refuses to continue while it is null.
        /// </summary>
        public static CommonDataNamedLine slopeLine = null; // Line, on horizon with create
        /// <summary>
        /// Load calls setSlopeSide, which overwrites this default from the orientation combo.
        /// </summary>
        public static SideDef slopeSide = SideDef.SideLeft;     // Right or left side on line

        /// <summary>
        /// Upside is parsed from the Abtrag text box and Downside from the Auftrag text box; the
        /// unit fields below pair up the same way.
        /// </summary>
        public static double CalculationAngleUpside = 0.0d;   // Calculation angle to dgmTWO
        public static double CalculationAngleDownside = 0.0d; // Calculation angle to dgmONE
        public static CalculationUnit SlopeUnitUpside = CalculationUnit.Degree;    // Calculation unit for input parameter
        public static CalculationUnit SlopeUnitDownside = CalculationUnit.Degree;  // Calculation unit for input parameter
        public static string dgmBaseName = string.Empty;        // Name of the new created horizont
        /// <summary>
        /// The KZ spin edit keeps its value within 10 to 99.
        /// </summary>
        public static int dgmBaseKZ = 10;       // Kennzeichen of the new created horizon (10 - 99)

        public static bool createVolume3D = false;   // If true create a 3D volume between the Terrain and the DGM layer
        
        /// <summary>
        /// Ctor
        /// </summary>  
        public xctrlEasyDGMBoeschung() {
            // InitializeComponent must run first, because setIcons and the handlers use the
            // designer-created controls.
            InitializeComponent();
            setIcons();
            // Default offset options; only a confirmed edit through the advanced button replaces
            // them.
            _lineOffsetAdapter = new Basis.Filter.Util.EmbankmentAdapters.DgmOffsetOptions();
        }

        /// <summary>
        /// Load
        /// </summary>  
        private void xctrlEasyDGMBoeschung_Load(object sender, EventArgs e) {  
            // Lists are filled before horizon mode is ticked; ticking it fires
            // checkEditHorizont_CheckedChanged, which unticks line mode, sets the layout and
            // clears the temporary display.
            LoadData();
            ResultOK = false;
            checkEditHorizont.Checked = true;
            if (DockMode)
                lc_simpleButton_CANCEL.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Reads the orientation combo into slopeSide and redraws the preview.
            setSlopeSide();
        }

        /// <summary>
        /// Dialog im Dock-Panel öffnen
        /// </summary> 
        public static bool CallDialog() {
            // The returned value is the static ResultOK as it stands when the control is handed to
            // the dock panel; the creation itself happens later, when OK is pressed.
            xctrlEasyDGMBoeschung xctrlControl = new xctrlEasyDGMBoeschung();
            xctrlControl.DockMode = true;
            xctrlControl.Width = 330;

            MainForm._Instance.addControlToDockPanel("DGM-Boeschung", false, xctrlControl);
            return ResultOK;
        }
        /// <summary>
        /// Laden der DGM-Liste in comboBox dgm_BG und comboBox dgm_MAIN
        /// </summary> 
        public void LoadData() {
            //dgm-Data
            foreach (var dgm in bridaVik.dgmModuleInterface._Instance.GetHorizonList()) {
                // Both combos hold the same horizon objects. Destination defaults to the first and
                // Source to the last, so with a single horizon both point to the same one, and OK
                // in horizon mode rejects that.
                comboBoxEdit_DGM_Destination.Properties.Items.Add(dgm);
                comboBoxEdit_DGM_SOURCE.Properties.Items.Add(dgm);
            }
            if (comboBoxEdit_DGM_Destination.Properties.Items.Count > 0)
                comboBoxEdit_DGM_Destination.SelectedIndex = 0;
            if (comboBoxEdit_DGM_SOURCE.Properties.Items.Count > 0)
                comboBoxEdit_DGM_SOURCE.SelectedIndex = comboBoxEdit_DGM_SOURCE.Properties.Items.Count - 1;

            FillUnitComboBox(comboBoxEdit_UNIT_Abtrag);
            FillUnitComboBox(comboBoxEdit_UNIT_Auftrag);
            // Proposes the next free KZ from the DGM module.
            spinEdit_BOESCHUNG_KZ.Value = bridaVik.dgmModuleInterface._Instance.GetNextKZ();
        }

        /// <summary>
        /// Liste mit Einheiten erstellen
        /// </summary> 
        private void FillUnitComboBox(DevExpress.XtraEditors.ComboBoxEdit unitComboBox) {
            unitComboBox.Properties.Items.Clear();
            // Every CalculationUnit except Percent is listed, each wrapped with its description
            // text, so index 0 is the first remaining enum value.
            Enum.GetValues(typeof(CalculationUnit)).OfType<CalculationUnit>().Where(u => u != CalculationUnit.Percent).ToList().ForEach(unit => unitComboBox.Properties.Items.Add(new DisplayComboBoxItem<CalculationUnit>(unit.GetDescription(), unit)));

            unitComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Berechnungseinheit holen
        /// </summary> 
        private CalculationUnit GetUnit(DevExpress.XtraEditors.ComboBoxEdit unitComboBox) {
            // Falls back to Degree when nothing or a non-unit item is selected.
            if (!(unitComboBox.SelectedItem is DisplayComboBoxItem<CalculationUnit> unit)) {
                return CalculationUnit.Degree;
            } else {
                return unit.Value;
            }
        }

        /// <summary>
        /// Teste die Verbindbarkeit der Horizonte
        /// </summary> 
        private bool TestHorizons() {
            // The cast assumes a horizon is selected. A missing outer hull on either side stops
            // the test and sets an error text on that combo.
            var hullDGM_SOURCE = ((bridaVik.DataStructures.dgmHorizon)comboBoxEdit_DGM_SOURCE.SelectedItem).GetOuterHull(); //getting hull #1
            if (hullDGM_SOURCE == null) {
                comboBoxEdit_DGM_SOURCE.ErrorText = "Kein Hüllkurve auf 1. Horizont gefunden";
                return false;
            }
            var hullDGM_Destination = ((bridaVik.DataStructures.dgmHorizon)comboBoxEdit_DGM_Destination.SelectedItem).GetOuterHull();  //getting hull #2
            if (hullDGM_Destination == null) {
                comboBoxEdit_DGM_Destination.ErrorText = "Kein Hüllkurve auf 2. Horizont gefunden";
                return false;
            }

            GeoObjectPolyline hullLine = hullDGM_SOURCE.CreatePolyline2D();       //create polyline for intersection test
            // Only the relation cut is accepted: the 2D outlines of the two hulls must cross.
            // Every other relation sets the error on the source combo.
            areaRelation Relation = GeometrieManager.GeoToolAreaRelation.TestRelation(hullDGM_Destination.CreatePolyline2D(), hullLine, true);       //test for intersection
            if (Relation != areaRelation.cut) {
                comboBoxEdit_DGM_SOURCE.ErrorText = "Kein Durchdringung der Hüllkurven gefunden";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Eingaben prüfen und OK setzen
        /// </summary> 
        private void simpleButton_OK_Click(object sender, EventArgs e) {
            // Checks run in order: distinct horizons, crossing hulls, non-empty name, picked line
            // in line mode. Each failure sets ErrorText on its field and returns before ResultOK
            // is touched.
            if (checkEditHorizont.Checked) {
                if (comboBoxEdit_DGM_SOURCE.SelectedItem.Equals(comboBoxEdit_DGM_Destination.SelectedItem)) {
                    comboBoxEdit_DGM_SOURCE.ErrorText = "Unterschiedliche Horizont nötig";
                    return;
                }
            }

            if (checkEditHorizont.Checked) {
                if (!TestHorizons()) return;
            }
            if (textEdit_BOESCHUNG_NAME.Text == "")  {
                textEdit_BOESCHUNG_NAME.ErrorText = "Bitte geben Sie einen Namen ein";
                return;
            }
            if (checkEditLinie.Checked && slopeLine == null) {
                textEdit_Linie_BG.ErrorText = "Bitte Linie auswählen";
                return;
            }

            // All tests are OK
            ResultOK = true;
            // The angle texts start as "2,0", written with a comma as the decimal sign, and are
            // parsed by dataFunctions.GetDoubleValue.
            dataFunctions.GetDoubleValue(textEdit_ANGLE_Abtrag.Text, out CalculationAngleUpside);
            dataFunctions.GetDoubleValue(textEdit_ANGLE_Auftrag.Text, out CalculationAngleDownside);
            SlopeUnitUpside = GetUnit(comboBoxEdit_UNIT_Abtrag);
            SlopeUnitDownside = GetUnit(comboBoxEdit_UNIT_Auftrag);
            if (DockMode) {
                // A zero angle is rejected only in dock mode, after ResultOK has already been set.
                if (CalculationAngleUpside == 0) {
                    textEdit_ANGLE_Abtrag.ErrorText = "Böschungswinkel ungültig";
                    return;
                }
                if (CalculationAngleDownside == 0) {
                    textEdit_ANGLE_Auftrag.ErrorText = "Böschungswinkel ungültig";
                    return;
                }
                // Both angles are converted to degrees whatever unit was chosen; the offset
                // options are built from the adapter with the slope name.
                var parameter = new PC_SlopeParameter() {
                    name = textEdit_BOESCHUNG_NAME.Text,
                    KZ = (int)spinEdit_BOESCHUNG_KZ.Value,
                    slopeDegreeUp = dataFunctions.ConvertSlope(CalculationAngleUpside, SlopeUnitUpside, CalculationUnit.Degree),
                    slopeDegreeDown = dataFunctions.ConvertSlope(CalculationAngleDownside, SlopeUnitDownside, CalculationUnit.Degree)
                    , addLineGroup = checkLineGroup.Checked
                    , addUnCutHorizons = checkUnCutted.Checked
                    , createVolume = checkEdit_VOLUME.Checked
                    , sideDef = slopeSide
                    , LineOffsetOptions = _lineOffsetAdapter.ToOffsetOptions(new Basis.Filter.Util.EmbankmentAdapters.CustomExport(textEdit_BOESCHUNG_NAME.Text), this)
                };
                // If creation throws, the catch stops the progress bar before showing the message,
                // and the line after the try block calls StopProgressBar again.
                baseModuleInterface._Instance.graphicConnection.StartProgressBar("Erstelle Böschung");
                try {
                    if (checkEditHorizont.Checked) {
                        // Horizon mode builds from the source horizon against the destination;
                        // line mode uses the picked line and the destination horizon. The results
                        // are not used further here.
                        var result = TC_FunctionSlope.Instance.CreateHorionsWithEmbankment((bridaVik.DataStructures.dgmHorizon)comboBoxEdit_DGM_SOURCE.SelectedItem, (bridaVik.DataStructures.dgmHorizon)comboBoxEdit_DGM_Destination.SelectedItem, parameter, out var volumeResults, out var errorOccured);
                    } else {
                        var result = TC_FunctionSlope.Instance.CreateEmbankmentsOnLine(slopeLine, (bridaVik.DataStructures.dgmHorizon)comboBoxEdit_DGM_Destination.SelectedItem, parameter);
                    }
                } catch (Exception ex) {
                    baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                    var mr = garvotorMessageBox.ShowMessage(ex.Message, "Fehler");
                }
                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
            } else {
                // Outside dock mode the caller reads the values from the static fields after the
                // form closes.
                SurfaceManagement.Functions.CloseParentForm(this, false);
            }
        }     

        /// <summary>
        /// Abbruchbutton gedrückt
        /// </summary> 
        private void simpleButton_CANCEL_Click(object sender, EventArgs e) {
            ResultOK = false;
            // Cancel passes true to CloseParentForm, while OK outside dock mode passes false.
            SurfaceManagement.Functions.CloseParentForm(this, true);
        }

        /// <summary>
        /// Umschalten von Erstellung gegen Horizont auf Linie 
        ///</summary>  
        private void checkEditHorizont_CheckedChanged(object sender, EventArgs e) {
            // Acts only when ticked, so unticking by hand leaves the layout as it is. Unticking
            // the line box here fires its handler, which does nothing when unchecked.
            if (checkEditHorizont.Checked) {
                checkEditLinie.Checked = false;
                //Design 
                this.lc_comboBoxEdit_DGM_BG.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_checkEdit_VOLUME.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_lineGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_textEdit_Linie_BG.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_simpleButtonSelectLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_comboBoxEdit_Ausrichtung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Removes the line preview from the temporary display list.
                bridaVik.dgmModuleInterface._Instance.GC.TGL.Clear();
                bridaVik.dgmModuleInterface._Instance.GC.RedrawTemp();
            }
        }

        /// <summary>
        /// Umschalten von Erstellung gegen Horizont auf Linie 
        ///</summary>  
        private void checkEditLinie_CheckedChanged(object sender, EventArgs e) {
            if (checkEditLinie.Checked) {
                checkEditHorizont.Checked = false;
                //Design 
                this.lc_comboBoxEdit_DGM_BG.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_checkEdit_VOLUME.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_lineGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_textEdit_Linie_BG.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_simpleButtonSelectLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_comboBoxEdit_Ausrichtung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // Shows the preview for the line and side already chosen.
                drawCurrentData();
            }
        }

        /// <summary>
        /// Draws a magenta parallel 1.5 units to whichever side of the line the cursor's world
        /// point lies on. If the side is neither left nor right, an empty polyline is added.
        /// </summary>
        private void CallDraggingLineSide(graphicInteractiveContext.DraggingData dragging) {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddColorDef(Color.Magenta);
            dragging.DGL.AddLineWidth(0.001);
            dragging.DGL.AddAdaptiveModesOff();
            if (slopeLine != null) {      
                if (slopeLine.VertexList.Count > 0) {
                    GeoObjectPolyline line = slopeLine.CreateArcPolyline3D().Create2DPolyline();
                    GeoObjectPolyline parallel = new GeoObjectPolyline();
                    var side = getSideOnAxis(slopeLine, dragging.World.X, dragging.World.Y);
                    if (side == SideDef.SideRight) {
                        parallel = line.CreateParallel(1.5, line.isClosed());
                        
                    } else if(side == SideDef.SideLeft) {
                        parallel = line.CreateParallel(-1.5, line.isClosed());
                      
                    }
                    dragging.DGL.AddPolyline2D(parallel);
                }                
            }
        }

        /// <summary>
        /// SimpleButton Selektiere Linie gedrückt
        ///</summary>  
        private void simpleButtonSelectLine_Click(object sender, EventArgs e) {
            // The selection accepts only CommonDataNamedLine objects; a right click cancels it.
            var cmd = bridaVik.dgmModuleInterface._Instance.GC.CreateInteractiveContext();
            cmd.DisplayText("Selektiere Linie aus 3D-View, Abbrechen über rechte Maustaste");
            cmd.AddSelectionByType(typeof(CommonDataNamedLine));
            if (cmd.SelectObject() == InputKind.InputSelect) {
                slopeLine = (CommonDataNamedLine)cmd.SelectedObject;
                cmd.DisplayText("Ziehen Sie nun die perspektivische Linie des 3D-Views mit gedrückter Maustaste in neue Position");
            }
            // slopeLine is static, so after a cancelled pick this may still show a line chosen
            // earlier; the slope name is replaced with one derived from the line.
            if (slopeLine != null) {
                textEdit_Linie_BG.Text = slopeLine.ToString();
                textEdit_BOESCHUNG_NAME.Text = "Böschung-" + slopeLine.ToString();
            }

            // The interactive context is closed before the preview redraw.
            cmd.CloseContextOnly();
            drawCurrentData();
        }

        private void drawCurrentData() {
            // Clears the temporary display list and redraws from scratch, so each call replaces
            // the previous preview.
            var DGL = (localDisplayListImplementation)bridaVik.dgmModuleInterface._Instance.GC.TGL;
            DGL.Clear();
            DGL.AddBorderFillModes(true, false);
            DGL.AddHighlightColor();
            DGL.AddLineWidth(0.001);
            DGL.AddAdaptiveModesOff();
            if (slopeLine != null) {
                if (slopeLine.VertexList.Count > 0) {                        
                    GeoObjectPolyline line = slopeLine.CreateArcPolyline3D().Create2DPolyline();
                    GeoObjectPolyline parallel = new GeoObjectPolyline();
                    // A positive offset of 1.5 gives the right side and a negative one the left,
                    // the same convention as in the dragging preview.
                    if (slopeSide == SideDef.SideRight) {
                        parallel = line.CreateParallel(1.5, line.isClosed());
                    } else if (slopeSide == SideDef.SideLeft) {
                        parallel = line.CreateParallel(-1.5, line.isClosed());
                    }
                    DGL.AddPolyline2D(parallel);
                }
            }
            bridaVik.dgmModuleInterface._Instance.GC.RedrawTemp();
        }
        /// <summary>
        /// Builds an axis from the line and asks for the station of the point at z = 0; only the
        /// side output is returned.
        /// </summary>
        public SideDef getSideOnAxis(CommonDataNamedLine line, double x, double y) {
            SideDef side = new SideDef();
            GeoPoint3D checkPoint = new GeoPoint3D(x, y, 0);
            GeoPoint3D stationPoint = new GeoPoint3D();
            EQPAxisTool.EQPTAxisDef axisOld = new EQPAxisTool.EQPTAxisDef();      
            line.AddLineDataToAxis(axisOld);
            double Station;
            bool result = axisOld.GetStationByPoint(checkPoint, out Station, out side);
            return  side;
        }

        private void comboBoxEdit_Ausrichtung_SelectedIndexChanged(object sender, EventArgs e) {
            setSlopeSide();
        }
        /// <summary>
        /// Index 0, "Rechts", means right; any other index, including -1 for no selection, means
        /// left.
        /// </summary>
        private void setSlopeSide() {
            if (comboBoxEdit_Ausrichtung.SelectedIndex == 0) {
                slopeSide = SideDef.SideRight;
            } else {
                slopeSide = SideDef.SideLeft;
            }
            drawCurrentData();
        }

        private void comboBoxEdit_DGM_BG_SelectedIndexChanged(object sender, EventArgs e) {
            // Overwrites any name already typed with one built from the source horizon's name.
            if(comboBoxEdit_DGM_SOURCE.SelectedItem!=null)
                textEdit_BOESCHUNG_NAME.Text = "Böschung-" + ((bridaVik.DataStructures.dgmHorizon)comboBoxEdit_DGM_SOURCE.SelectedItem).InternalPropertyData.Name;
        }

        private void comboBoxEdit_DGM_MAIN_SelectedIndexChanged(object sender, EventArgs e) {
            // Horizon errors are usually shown on the source combo, so changing the destination
            // clears them there.
            comboBoxEdit_DGM_SOURCE.ErrorText = "";
        }

        private void setIcons() {
            // If an image cannot be loaded, the error is swallowed and the buttons keep working
            // without icons.
            try {
                simpleButton_OK.ImageOptions.Image = Management._Instance.GetImage("zielflagge_green", true, 24, 24);
                simpleButton_CANCEL.ImageOptions.Image = Management._Instance.GetImage("closebold", true, 24, 24);
                simpleButtonSelectLine.ImageOptions.Image = Management._Instance.GetImage("solid_centerline_topo_refline", true, 24, 24);
            } catch {
            }
        }

        /// <summary>
        /// Holds the offset options passed to the slope parameters on OK.
        /// </summary>
        private DgmOffsetOptions _lineOffsetAdapter;

        private void simpleButtonAdvanced_Click(object sender, EventArgs e) {
            // When the edit is not confirmed, the current options stay; the factory supplies fresh
            // defaults to the editor.
            if(!Basis.Filter.UI.PopUps.xctrlLineOffsetOptionsEdit<DgmOffsetOptions>.TryEditOptions(out var offsetOptions, _lineOffsetAdapter, () => new DgmOffsetOptions(), this))
                return;
            _lineOffsetAdapter = offsetOptions;

        }
    }
}
