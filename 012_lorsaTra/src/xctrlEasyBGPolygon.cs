/*
 * Provides a user control for entering one BG polygon. The user picks its outline in the graphics,
 * either point by point or from a background line, fills in heights, working-space width, slope
 * and cut plane, then presses the create button. The picked outline is held in currentPolyline
 * until creation. Creation validates the form, builds a BGPolygon with one BGSegment per edge,
 * attaches it to the BG object fetched by setWorkObjects, and asks the shared Baugrube.Data
 * instance to derive slope and work areas. Other controls reach it through the static _Instance
 * and feed it via updatePolygon, updatePointCount, IsInnerPoly and SetDialogData; setWorkObjects
 * must run before height edits or creation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using GeometrieManager;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

using talneRa;


namespace lorsaTra
{
    public class xctrlEasyBGPolygon : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Validator built in the Load handler, so the create handler depends on the control having
        /// been loaded before it is clicked.
        /// </summary>
        private CheckControlsInput checkInput;

        /// <summary>
        /// Last constructed control; each constructor call overwrites it, so _Instance returns the
        /// newest control rather than a unique one.
        /// </summary>
        private static xctrlEasyBGPolygon instance;

        /// <summary>
        /// Polygon built by the latest create click; replaced on every click and also handed to the
        /// Baugruben control as LastCreatedBGPolygonObject.
        /// </summary>
        private Baugrube.Data.BGPolygon currentBGPolygon = null;
        /// <summary>
        /// 3D outline at the polygon's calculated NN height; rebuilt on each creation and stored as
        /// the polygon's CurrentDrawObject.
        /// </summary>
        private GeoObjectPolyline3D polyline3D = new GeoObjectPolyline3D();


        /// <summary>
        /// Segment being filled in the creation loop; after the loop it holds the last edge, whose
        /// slope values feed the second slope-area call.
        /// </summary>
        private Baugrube.Data.BGSegment currentBGSegmentObject = null;

        /// <summary>
        /// Outline picked by the user, set back to null at the end of each create attempt that does
        /// not return early.
        /// </summary>
        private GeoObjectPolyline currentPolyline = null;

        /// <summary>
        /// Parent BG object taken from the selection by setWorkObjects; new polygons are appended
        /// to its PolygonList.
        /// </summary>
        private Baugrube.Data.BG currentBGObject = null;
        /// <summary>
        /// When true, the new polygon must lie inside the selected parent polygon: heights are
        /// copied from the parent and locked, and creation checks containment.
        /// </summary>
        private bool isInnerPoly = false;
        /// <summary>
        /// One-based number of the segment being created, stored as text in SegmentName.
        /// </summary>
        private int segmentName = 0;

        /// <summary>
        /// Designer container and layout fields; only the editors registered in the Load handler
        /// take part in input checking.
        /// </summary>
        private IContainer components;
        private LayoutControlGroup layoutControlGroupPolygon;
        private LayoutControlGroup layoutControlGroup1;
        private BarManager barManager1;
        private Bar bar2;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup3;
        private TextEdit textEditPolygonname;
        private LayoutControlItem layoutControlItemPolygonName;
        private TextEdit textEditBreiteAB;
        private TextEdit textEditHoehenversatz;
        private TextEdit textEditHoeheNN;
        private LayoutControlItem layoutControlItemHoeheNN;
        private LayoutControlItem layoutControlItemHoehenversatz;
        private LayoutControlItem layoutControlItemBreiteAB;
        private TextEdit textEditBoeschungshoehe;
        private TextEdit textEditStandardneigung;
        private LayoutControlItem layoutControlItemStandardneigung;
        private LayoutControlItem layoutControlItemBoeschungshoehe;
        private LayoutControlGroup layoutControlGroupNewPolygon;
        private EmptySpaceItem emptySpaceItem1;
        private ComboBoxEdit comboBoxEditUnit;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl4;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private TextEdit textEditPointCount;
        private SimpleButton simpleButtonPickPolygonPoints;
        private LayoutControlItem layoutControlItemPointCount;
        private LayoutControlItem layoutControlItem14;
        private BarLargeButtonItem barButtonItemCreatePolygon;
        private ColorPickEdit colorPickEditPolygon;
        private LayoutControlItem layoutControlItem13;
        private CheckEdit checkEditBöschungAbsolut;
        private CheckEdit checkEditBöschungRelativ;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private RadioGroup radioGroupPick;
        private LayoutControlItem layoutControlItem17;
        private LabelControl labelControl5;
        private TextEdit textEditIndentations;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;

        /// <summary>
        /// Registers the new control as the static instance after the designer has built its
        /// children.
        /// </summary>
        public xctrlEasyBGPolygon()
        {
            InitializeComponent();
            instance = this;
        }

        /// <summary>
        /// Creates a control on first access; the constructor itself stores it in instance, which
        /// is why the result of new is discarded.
        /// </summary>
        public static xctrlEasyBGPolygon _Instance
        {
            get
            {
                if (instance == null)
                    new xctrlEasyBGPolygon();
                return instance;
            }
        }

        /// <summary>
        /// Write-only flag; set it before SetDialogData, which reads it to decide whether the
        /// height fields are locked.
        /// </summary>
        public bool IsInnerPoly
        {
            set { isInnerPoly = value; }
        }

        /// <summary>
        /// Captures the selection at call time; later selection changes are not seen until this is
        /// called again.
        /// </summary>
        public void setWorkObjects()
        {
            currentBGObject = xctrlEasyBGBaugruben._Instance.SelectedBGObject;
        }

        /// <summary>
        /// Ignores outlines without points, so an empty pick leaves the previous outline in place.
        /// </summary>
        public void updatePolygon(GeoObjectPolyline polygon)
        {
            if (polygon.PL.Count > 0)
            {
                currentPolyline = polygon;
            }
        }

        public void updatePointCount(int pointCount)
        {
            textEditPointCount.Text = pointCount.ToString();
        }

        /// <summary>
        /// The placeholder "---" fails numeric parsing, so CalculateInputValues skips while the
        /// fields show it; slope and width go back to 1,5 and 1 with the ratio unit "1:".
        /// </summary>
        public void resetControls()
        {
            textEditPolygonname.ResetText();
            textEditPointCount.Text = "---";
            textEditHoeheNN.Text = "---";
            textEditHoehenversatz.Text = "---";
            textEditBreiteAB.Text = "1";
            textEditStandardneigung.Text = "1,5";
            comboBoxEditUnit.Text = "1:";
            textEditBoeschungshoehe.Text = "1";
        }

        /// <summary>
        /// Sets images and input checking when the control loads; each registered editor gets a
        /// value type that CheckNumericControlsForErrors tests on create.
        /// </summary>
        private void xctrlEasyBGPolygon_Load(object sender, EventArgs e)
        {
            setImages();

            checkInput = new CheckControlsInput(this);
            checkInput._NumericControls.Add(textEditPolygonname, CheckControlsInput.ValueType.NonEmptyNumeric);
            checkInput._NumericControls.Add(textEditHoeheNN, CheckControlsInput.ValueType.NonEmptyPositive);
            checkInput._NumericControls.Add(textEditHoehenversatz, CheckControlsInput.ValueType.NonEmptyPositive);
            checkInput._NumericControls.Add(textEditBreiteAB, CheckControlsInput.ValueType.NonEmptyPositive);
            checkInput._NumericControls.Add(textEditStandardneigung, CheckControlsInput.ValueType.NonEmptyPositive);
            checkInput._NumericControls.Add(comboBoxEditUnit, CheckControlsInput.ValueType.NonEmptyNumeric);
            checkInput._NumericControls.Add(textEditBoeschungshoehe, CheckControlsInput.ValueType.NonEmptyPositive);
            checkInput.ActivateControlling();
        }

        /// <summary>
        /// Prefills the fields from the last created polygon so consecutive polygons share values.
        /// For an inner polygon, height and offset are then overwritten from the selected parent
        /// polygon, rounded to three decimals, and locked; otherwise they are unlocked.
        /// </summary>
        public void SetDialogData()
        {
            if (xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject != null)
            {
                textEditHoeheNN.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.NNHoehe.ToString();
                textEditHoehenversatz.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.DeltaHeight.ToString();
                textEditBreiteAB.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.Width.ToString();
                textEditStandardneigung.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.Slope.ToString();
                comboBoxEditUnit.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.SlopeUnit.ToString();
                textEditBoeschungshoehe.Text = xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject.SlopeHeight.ToString();
            }

            if (isInnerPoly)
            {
                textEditHoeheNN.Enabled = false;
                textEditHoehenversatz.Enabled = false;

                textEditHoeheNN.Text = Math.Round(xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject.NNHoehe, 3).ToString();
                textEditHoehenversatz.Text = Math.Round(xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject.DeltaHeight, 3).ToString();
            }
            else
            {
                textEditHoeheNN.Enabled = true;
                textEditHoehenversatz.Enabled = true;
            }
        }

        /// <summary>
        /// Order matters: form checks first, then the outline (more than two points) and, for inner
        /// polygons, containment in the parent's inner line. Only then is the polygon built, added
        /// to the BG object, split into segments and passed to the area calculations.
        /// </summary>
        private void barButtonItemCreatePolygon_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (checkInput.CheckNumericControlsForErrors())
            {
                DialogResult antwort = garvotorMessageBox.ShowMessage("Nicht alle Eingabewerte sind zulässig. Eingabefelder grau eingefärbt beachten.", "Informationsmeldung", null);
                return;
            }

            // A height or width of exactly zero only warns; any answer other than No continues
            // creation.
            if (double.Parse(textEditHoeheNN.Text) == 0 || double.Parse(textEditBreiteAB.Text) == 0)
            {
                if (garvotorMessageBox.ShowMessage("Bei 0 wird das Polyline nicht angezeigt! Trotzdem erstellen?", (IWin32Window)null) == DialogResult.No)
                {
                    return;
                }
            }

            // At least three points are needed for an area; otherwise the else branch reports that
            // no polygon exists.
            if (currentPolyline != null && currentPolyline.PL.Count > 2)
            {
                if (isInnerPoly)
                {
                    // The parent's inner line is rebuilt by createPoly2dInnerLine for each check.
                    if (Baugrube.Data._Instance.isPoly2dInsideOtherPoly(xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject.createPoly2dInnerLine(), currentPolyline) == false)
                    {
                        DialogResult antwort = garvotorMessageBox.ShowMessage("Eingabe ungültig, Polygon liegt nicht innerhalb seines Vater-Polygons! Eingabe nicht möglich!", "Fehler", null);
                        return;
                    }
                }

                double cutEbene = 0;

                currentBGPolygon = new Baugrube.Data.BGPolygon();

                double indentation;
                // An unparsable indentation leaves indentationMaxWidth at the value the new
                // BGPolygon starts with.
                if (Double.TryParse(textEditIndentations.Text, out indentation))
                {
                    currentBGPolygon.indentationMaxWidth = indentation;
                }

                if (currentPolyline != null)
                {
                    // An outline with a positive CalculateArea is reversed, so stored outlines
                    // share one winding direction.
                    if (currentPolyline.CalculateArea() > 0)
                    {
                        currentPolyline.Reverse();
                    }
                }

                // The ID is used exactly as getHighestBGPolygonID returns it, with no adjustment
                // here.
                currentBGPolygon.ID = Baugrube.Data._Instance.getHighestBGPolygonID();
                currentBGPolygon.BGID = currentBGObject.ID;
                currentBGPolygon.ParentBaugrube = currentBGObject;
                currentBGPolygon.IsVisible = true;
                currentBGPolygon.Name = textEditPolygonname.Text;
                currentBGPolygon.NNHoehe = double.Parse(textEditHoeheNN.Text);
                currentBGPolygon.DeltaHeight = double.Parse(textEditHoehenversatz.Text);
                // Working level: e.g. NN 100 with offset 2.5 gives CalcNNHoehe 97.5, the Z of
                // every segment point below.
                currentBGPolygon.CalcNNHoehe = currentBGPolygon.NNHoehe - currentBGPolygon.DeltaHeight;
                currentBGPolygon.Slope = double.Parse(textEditStandardneigung.Text);
                currentBGPolygon.SlopeUnit = comboBoxEditUnit.Text;
                currentBGPolygon.Width = double.Parse(textEditBreiteAB.Text);
                currentBGPolygon.PolyColor = colorPickEditPolygon.Color;

                // Relative mode stores the typed plane as is; absolute mode subtracts the NN
                // height, e.g. 102 absolute at NN 100 gives 2, so SlopeHeight is always relative
                // to NNHoehe.
                if (checkEditBöschungRelativ.Checked)
                {
                    cutEbene = double.Parse(textEditBoeschungshoehe.Text);
                    currentBGPolygon.SlopeHeight = cutEbene;
                }
                else
                {
                    cutEbene = double.Parse(textEditBoeschungshoehe.Text) - currentBGPolygon.NNHoehe;
                    currentBGPolygon.SlopeHeight = cutEbene;
                }

                currentBGPolygon.Type = "BGPolygon";
                // The polygon joins the BG object and becomes LastCreatedBGPolygonObject before
                // its segments exist, and stays there even if calculateMinMaxValues fails below.
                currentBGObject.PolygonList.Add(currentBGPolygon);
                xctrlEasyBGBaugruben._Instance.LastCreatedBGPolygonObject = currentBGPolygon;

                polyline3D = new GeoObjectPolyline3D();

                // Segments are built from the cleaned line, not the raw picked points, using the
                // indentation width set above.
                currentPolyline = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.getCleanedLine(currentPolyline, currentBGPolygon.indentationMaxWidth).CreatePolyline2D();

                // One segment per consecutive point pair: four points P0 to P3 give segments "1",
                // "2", "3". The 3D polyline gets each segment's start point plus the end point on
                // the last pass, so it also ends with four points.
                for (int i = 0; i < currentPolyline.PL.Count - 1; i++)
                {
                    GeoPoint a = currentPolyline.PL[i];
                    GeoPoint b = currentPolyline.PL[i + 1];

                    currentBGSegmentObject = new Baugrube.Data.BGSegment();

                    segmentName = i + 1;
                    currentBGSegmentObject.SegmentName = segmentName.ToString();
                    currentBGSegmentObject.PolyID = currentBGPolygon.ID;
                    // Every segment copies the form's slope, unit, cut plane and width.
                    currentBGSegmentObject.SegmentSlope = double.Parse(textEditStandardneigung.Text);
                    currentBGSegmentObject.SegmentSlopeUnit = comboBoxEditUnit.Text;

                    currentBGSegmentObject.SegmentSlopeHeight = cutEbene;

                    currentBGSegmentObject.SegmentWidth = double.Parse(textEditBreiteAB.Text);
                    currentBGSegmentObject.FirstSegmentPoint = new GeoPoint3D(a.X, a.Y, currentBGPolygon.CalcNNHoehe);
                    currentBGSegmentObject.SecondSegmentPoint = new GeoPoint3D(b.X, b.Y, currentBGPolygon.CalcNNHoehe);
                    GeoPoint3D point1 = polyline3D.AddPoint(a.X, a.Y, currentBGPolygon.CalcNNHoehe);

                    if (i == currentPolyline.PL.Count - 2)
                    {
                        GeoPoint3D point2 = polyline3D.AddPoint(b.X, b.Y, currentBGPolygon.CalcNNHoehe);
                    }

                    currentBGPolygon.SegmentList.Add(currentBGSegmentObject);
                }

                currentBGPolygon.CurrentDrawObject = polyline3D;

                // On a false result creation stops here: no parent link, area calculation, tree
                // refresh or reset of currentPolyline.
                if (!xctrlEasyBGBaugrube._Instance.calculateMinMaxValues())
                {
                    return;
                }

                // The parent link is set after the segments and min/max values, just before the
                // areas are derived.
                if (isInnerPoly)
                {
                    currentBGPolygon.MyParent = xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject;
                    currentBGPolygon.parentID = currentBGPolygon.MyParent.objID;
                }

                #region Berechnung der AV & AT

                // Height of the polygon above the BG object's MINZDGM, e.g. NN 100 with MINZDGM 95
                // gives 5; it is the height of the first slope area, built with the BG object's
                // AuftragNeigung and AuftragEinheit.
                double cutDesPolygonsUmBaugrube = currentBGPolygon.NNHoehe - currentBGObject.MINZDGM;

                Baugrube.Data._Instance.createSlopeAreaPolygon(
                    null,
                    currentBGPolygon,
                    currentBGPolygon,
                    currentBGObject.AuftragNeigung,
                    cutDesPolygonsUmBaugrube,
                    currentBGObject.AuftragEinheit,
                    0,
                    true,
                    currentBGObject.ID,
                    true);

                // The work area uses the polygon's Width; the next call reads
                // ExtendedPolyLinesList[0] from the polygon, so that list must hold an entry by
                // then.
                Baugrube.Data._Instance.createWorkAreaPolygon(
                    currentBGPolygon, 
                    currentBGPolygon, 
                    currentBGPolygon.Width, 
                    true, 
                    currentBGObject.ID);

                // Starts from the first extended outline and uses the last segment's slope, height
                // and unit, which equal the form values because every segment copied them.
                Baugrube.Data._Instance.createSlopeAreaPolygon(
                    null,
                    currentBGPolygon.ExtendedPolyLinesList[0],
                    currentBGPolygon,
                    currentBGSegmentObject.SegmentSlope,
                    currentBGSegmentObject.SegmentSlopeHeight,
                    currentBGSegmentObject.SegmentSlopeUnit,
                    0,
                    true,
                    currentBGObject.ID,
                    false);

                #endregion Berechnung der AV & AT

                // The tree refresh and dock-panel clearing come only after all areas are in place.
                xctrlEasyBGBaugruben._Instance.refreshTreeView(currentBGObject);

                MainForm._Instance.clearControlsDockPanel(false);
            }
            else
            {
                garvotorMessageBox.ShowMessage("Eingabe ungültig, kein Polygon vorhanden!", "Informationsmeldung", null);
            }

            // Reached after success or after the no-polygon message; the early returns above keep
            // the picked outline.
            currentPolyline = null;
        }

        /// <summary>
        /// Unlocks the editors after a pick; the NN height stays locked for inner polygons, whose
        /// height comes from the parent.
        /// </summary>
        private void enableButtons()
        {
            if (!isInnerPoly)
            {
                textEditHoeheNN.Enabled = true;
                textEditHoehenversatz.Enabled = true;
            }

            textEditHoehenversatz.Enabled = true;
            textEditBreiteAB.Enabled = true;
            textEditStandardneigung.Enabled = true;
            comboBoxEditUnit.Enabled = true;
        }

        /// <summary>
        /// Index 0 of radioGroupPick picks single points; any other index picks a background line.
        /// </summary>
        private void simpleButtonPickPolygonPoints_Click(object sender, EventArgs e)
        {
            if (radioGroupPick.SelectedIndex == 0) pickSimplePoints();
            else pickPolyBackGroundLayer();
        }

        /// <summary>
        /// Both images are requested at 24 by 24 pixels.
        /// </summary>
        private void setImages()
        {
            barButtonItemCreatePolygon.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("projektverzeichnis_loeschen.png", true, 24, 24);
            simpleButtonPickPolygonPoints.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("auswahl.png", true, 24, 24);
        }

        private void textEditHoeheNN_EditValueChanged(object sender, EventArgs e)
        {
            CalculateInputValues();
        }

        private void textEditHoehenversatz_EditValueChanged(object sender, EventArgs e)
        {
            CalculateInputValues();
        }

        /// <summary>
        /// Suggests the plane from the first polygon of the BG object; the non-short-circuit &amp;
        /// makes both TryParse calls run. Example: first polygon CalcNNHoehe 97.5 and SlopeHeight 2
        /// put the plane at 99.5; new NN 100 with offset 4 gives level 96, so 3.5 is written. With
        /// no polygons the field stays unchanged. currentBGObject must be set by setWorkObjects.
        /// </summary>
        private void CalculateInputValues()
        {
            double currentHightValue = 0;
            double currentHightDiffValue = 0;

            if (double.TryParse(textEditHoeheNN.Text, out currentHightValue) &
                double.TryParse(textEditHoehenversatz.Text, out currentHightDiffValue))
            {
                if (currentBGObject.PolygonList.Count > 0)
                {
                    double currentWorkLevel = currentHightValue - currentHightDiffValue;
                    double a = currentBGObject.PolygonList[0].CalcNNHoehe + currentBGObject.PolygonList[0].SlopeHeight - currentWorkLevel;
                    textEditBoeschungshoehe.Text = a.ToString();
                }
            }
        }

        /// <summary>
        /// When both slope and plane hold numbers, calcValidSlopeValue checks the slope against the
        /// plane in the current unit; any result other than -999 after rounding to three decimals
        /// replaces the typed slope after a notice.
        /// </summary>
        private void textEditStandardneigung_Leave(object sender, EventArgs e)
        {
            if (textEditBoeschungshoehe.Text.Trim() != "")
            {
                if (textEditStandardneigung.Text.Trim() != "")
                {
                    string calcFromSlope = textEditStandardneigung.Text.Trim();

                    string calcFromSlopeUnit = comboBoxEditUnit.Text;

                    // Empty fields are skipped by the checks above. Text that does not parse is
                    // skipped here.
                    double slopeValue, slopeHeightValue;
                    if (!double.TryParse(textEditStandardneigung.Text, out slopeValue) || !double.TryParse(textEditBoeschungshoehe.Text, out slopeHeightValue))
                        return;
                    double retValue = Math.Round(Baugrube.Data._Instance.calcValidSlopeValue(
                        slopeValue,
                        slopeHeightValue,
                        comboBoxEditUnit.Text), 3);

                    if (retValue != -999)
                    {                       
                        DialogResult antwort = MessageBox.Show("Die eingetragene Standardneigung von " + calcFromSlope + " " + calcFromSlopeUnit + " \r\n" +
                            "entspricht nicht der für den ermittelten Abstand. Die Neigung wird an den Abstand angepasst!",
                            "Warnungsmeldung", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        textEditStandardneigung.Text = retValue.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Same check as on leaving the slope field, run when the unit changes; the notice names
        /// the newly selected unit.
        /// </summary>
        private void comboBoxEditUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (textEditBoeschungshoehe.Text.Trim() != "")
            {
                if (textEditStandardneigung.Text.Trim() != "")
                {
                    string calcFromSlope = textEditStandardneigung.Text.Trim();                  

                    string calcFromSlopeUnit = comboBoxEditUnit.Text;

                    double slopeValue, slopeHeightValue;
                    if (!double.TryParse(textEditStandardneigung.Text, out slopeValue) || !double.TryParse(textEditBoeschungshoehe.Text, out slopeHeightValue))
                        return;
                    double retValue = Math.Round(Baugrube.Data._Instance.calcValidSlopeValue(
                        slopeValue,
                        slopeHeightValue,
                        comboBoxEditUnit.Text), 3);

                    if (retValue != -999)
                    {
                        MessageBox.Show("Die eingetragene Standardneigung von " + calcFromSlope + " " + calcFromSlopeUnit + " \r\n" +
                            "entspricht nicht der für den ermittelten Abstand. Die Neigung wird an den Abstand angepasst!",
                            "Warnungsmeldung", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        textEditStandardneigung.Text = retValue.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// The two check edits form a pair: checking one unchecks the other and unchecking one
        /// checks the other, so exactly one stays on. Relative mode labels the plane in metres.
        /// </summary>
        private void checkEditBöschungRelativ_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditBöschungRelativ.Checked)
            {
                layoutControlItemBoeschungshoehe.Text = "Ebene (relativ [m])";
                labelControl4.Text = "m";

                checkEditBöschungAbsolut.Checked = false;
            }
            else
            {
                checkEditBöschungAbsolut.Checked = true;
            }
        }

        /// <summary>
        /// Absolute mode labels the plane as an NN level; the create handler then subtracts the NN
        /// height from it.
        /// </summary>
        private void checkEditBöschungAbsolut_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditBöschungAbsolut.Checked)
            {
                layoutControlItemBoeschungshoehe.Text = "Ebene (absolut [m])";
                labelControl4.Text = "NN [m]";

                checkEditBöschungRelativ.Checked = false;
            }
            else
            {
                checkEditBöschungRelativ.Checked = true;
            }
        }

        /// <summary>
        /// Runs the dragging input with the polygon colour and type name, then draws
        /// currentPolyline only if it has more than two points, and closes the interactive context
        /// afterwards.
        /// </summary>
        private void pickSimplePoints()
        {
            lorlaZa.graphicInteractiveContext iContext = Baugrube.bgModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            draggingPolygonClass dClass = new draggingPolygonClass();
            dClass.InputDraggingSample(colorPickEditPolygon.Color, "BGPolygon");

            if (currentPolyline != null)
            {
                if (currentPolyline.PL.Count > 2)
                {
                    enableButtons();

                    Baugrube.Graphics._Instance.drawCurrentObjectTGL(currentPolyline);
                }
            }

            iContext.CloseContextOnly();
        }

        private void pickPolyBackGroundLayer()
        {
            double Z = 0;
            bool hasZ = false;
            // Z and hasZ report a height carried by the picked line.
            GeoObjectPolyline line = Baugrube.backgroundTool.pickBackGroundLine("BGPolygon", out Z, out hasZ);
            if (line != null)
            {
                // updatePolygon ignores an empty line, so the draw call below then shows the
                // previous outline.
                updatePolygon(line);
                updatePointCount(line.PL.Count);
                if (line.PL.Count > 0)
                {
                    enableButtons();
                    // A line with its own height fills the NN field, rounded to three decimals,
                    // which also triggers CalculateInputValues.
                    if (hasZ) textEditHoeheNN.Text = Math.Round(Z, 3).ToString();
                }
                Baugrube.Graphics._Instance.drawCurrentObjectTGL(currentPolyline);
            }
        }

        /// <summary>
        /// Disposes the designer's components container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout with these starting states: relative plane checked, unit "°",
        /// slope "1,50", width "1,00", indentation "0", and several editors disabled until
        /// enableButtons runs. The comma defaults are read as decimals by double.Parse only under a
        /// culture that uses a comma decimal separator.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(xctrlEasyBGPolygon));
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            this.layoutControlGroupPolygon = new LayoutControlGroup();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.barManager1 = new BarManager(this.components);
            this.bar2 = new Bar();
            this.barButtonItemCreatePolygon = new BarLargeButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.layoutControl1 = new LayoutControl();
            this.labelControl5 = new LabelControl();
            this.textEditIndentations = new TextEdit();
            this.radioGroupPick = new RadioGroup();
            this.checkEditBöschungAbsolut = new CheckEdit();
            this.checkEditBöschungRelativ = new CheckEdit();
            this.colorPickEditPolygon = new ColorPickEdit();
            this.textEditPointCount = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.simpleButtonPickPolygonPoints = new SimpleButton();
            this.textEditBoeschungshoehe = new TextEdit();
            this.comboBoxEditUnit = new ComboBoxEdit();
            this.labelControl4 = new LabelControl();
            this.textEditStandardneigung = new TextEdit();
            this.textEditBreiteAB = new TextEdit();
            this.labelControl1 = new LabelControl();
            this.textEditPolygonname = new TextEdit();
            this.textEditHoehenversatz = new TextEdit();
            this.textEditHoeheNN = new TextEdit();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlGroupNewPolygon = new LayoutControlGroup();
            this.layoutControlItemPolygonName = new LayoutControlItem();
            this.layoutControlItemHoeheNN = new LayoutControlItem();
            this.layoutControlItemHoehenversatz = new LayoutControlItem();
            this.layoutControlItemBreiteAB = new LayoutControlItem();
            this.layoutControlItemStandardneigung = new LayoutControlItem();
            this.layoutControlItemBoeschungshoehe = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItemPointCount = new LayoutControlItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem15 = new LayoutControlItem();
            this.layoutControlItem16 = new LayoutControlItem();
            this.layoutControlItem17 = new LayoutControlItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.layoutControlItem18 = new LayoutControlItem();
            this.layoutControlItem19 = new LayoutControlItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControlGroupPolygon)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.textEditIndentations.Properties)).BeginInit();
            ((ISupportInitialize)(this.radioGroupPick.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditBöschungAbsolut.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditBöschungRelativ.Properties)).BeginInit();
            ((ISupportInitialize)(this.colorPickEditPolygon.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditPointCount.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditBoeschungshoehe.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEditUnit.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditStandardneigung.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditBreiteAB.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditPolygonname.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditHoehenversatz.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditHoeheNN.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroupNewPolygon)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemPolygonName)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemHoeheNN)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemHoehenversatz)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemBreiteAB)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemStandardneigung)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemBoeschungshoehe)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItemPointCount)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlGroupPolygon
            // 
            this.layoutControlGroupPolygon.CustomizationFormText = "BGPolygon";
            this.layoutControlGroupPolygon.ExpandButtonVisible = true;
            this.layoutControlGroupPolygon.Location = new Point(0, 194);
            this.layoutControlGroupPolygon.Name = "layoutControlGroupPolygon";
            this.layoutControlGroupPolygon.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupPolygon.Size = new Size(289, 310);
            this.layoutControlGroupPolygon.Text = "BGPolygon";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "BGPolygon";
            this.layoutControlGroup1.ExpandButtonVisible = true;
            this.layoutControlGroup1.Location = new Point(0, 194);
            this.layoutControlGroup1.Name = "layoutControlGroupPolygon";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup1.Size = new Size(289, 310);
            this.layoutControlGroup1.Text = "BGPolygon";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
            this.barButtonItemCreatePolygon});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barButtonItemCreatePolygon)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Tools";
            // 
            // barButtonItemCreatePolygon
            // 
            this.barButtonItemCreatePolygon.Caption = "Erstellen";
            this.barButtonItemCreatePolygon.Id = 2;
            this.barButtonItemCreatePolygon.Name = "barButtonItemCreatePolygon";
            this.barButtonItemCreatePolygon.ItemClick += new ItemClickEventHandler(this.barButtonItemCreatePolygon_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new Size(333, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 644);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new Size(333, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new Size(0, 624);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(333, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new Size(0, 624);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControl5);
            this.layoutControl1.Controls.Add(this.textEditIndentations);
            this.layoutControl1.Controls.Add(this.radioGroupPick);
            this.layoutControl1.Controls.Add(this.checkEditBöschungAbsolut);
            this.layoutControl1.Controls.Add(this.checkEditBöschungRelativ);
            this.layoutControl1.Controls.Add(this.colorPickEditPolygon);
            this.layoutControl1.Controls.Add(this.textEditPointCount);
            this.layoutControl1.Controls.Add(this.labelControl3);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.simpleButtonPickPolygonPoints);
            this.layoutControl1.Controls.Add(this.textEditBoeschungshoehe);
            this.layoutControl1.Controls.Add(this.comboBoxEditUnit);
            this.layoutControl1.Controls.Add(this.labelControl4);
            this.layoutControl1.Controls.Add(this.textEditStandardneigung);
            this.layoutControl1.Controls.Add(this.textEditBreiteAB);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.textEditPolygonname);
            this.layoutControl1.Controls.Add(this.textEditHoehenversatz);
            this.layoutControl1.Controls.Add(this.textEditHoeheNN);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(883, -838, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup2;
            this.layoutControl1.Size = new Size(333, 624);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(283, 229);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(26, 20);
            this.labelControl5.StyleController = this.layoutControl1;
            this.labelControl5.TabIndex = 23;
            this.labelControl5.Text = "m";
            // 
            // textEditIndentations
            // 
            this.textEditIndentations.EditValue = "0";
            this.textEditIndentations.Location = new Point(155, 229);
            this.textEditIndentations.MenuManager = this.barManager1;
            this.textEditIndentations.Name = "textEditIndentations";
            this.textEditIndentations.Size = new Size(124, 20);
            this.textEditIndentations.StyleController = this.layoutControl1;
            this.textEditIndentations.TabIndex = 22;
            // 
            // radioGroupPick
            // 
            this.radioGroupPick.Location = new Point(24, 93);
            this.radioGroupPick.MenuManager = this.barManager1;
            this.radioGroupPick.Name = "radioGroupPick";
            this.radioGroupPick.Properties.Columns = 2;
            this.radioGroupPick.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(null, "Einzelpunkte"),
            new RadioGroupItem(null, "Hintergrundlinie")});
            this.radioGroupPick.Size = new Size(285, 34);
            this.radioGroupPick.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Polygon picken";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.radioGroupPick.SuperTip = superToolTip1;
            this.radioGroupPick.TabIndex = 21;
            // 
            // checkEditBöschungAbsolut
            // 
            this.checkEditBöschungAbsolut.Location = new Point(168, 302);
            this.checkEditBöschungAbsolut.MenuManager = this.barManager1;
            this.checkEditBöschungAbsolut.Name = "checkEditBöschungAbsolut";
            this.checkEditBöschungAbsolut.Properties.Caption = "absolut";
            this.checkEditBöschungAbsolut.Properties.CheckStyle = CheckStyles.Radio;
            this.checkEditBöschungAbsolut.Size = new Size(141, 20);
            this.checkEditBöschungAbsolut.StyleController = this.layoutControl1;
            this.checkEditBöschungAbsolut.TabIndex = 20;
            this.checkEditBöschungAbsolut.CheckedChanged += new EventHandler(this.checkEditBöschungAbsolut_CheckedChanged);
            // 
            // checkEditBöschungRelativ
            // 
            this.checkEditBöschungRelativ.EditValue = true;
            this.checkEditBöschungRelativ.Location = new Point(24, 302);
            this.checkEditBöschungRelativ.MenuManager = this.barManager1;
            this.checkEditBöschungRelativ.Name = "checkEditBöschungRelativ";
            this.checkEditBöschungRelativ.Properties.Caption = "relativ";
            this.checkEditBöschungRelativ.Properties.CheckStyle = CheckStyles.Radio;
            this.checkEditBöschungRelativ.Size = new Size(140, 20);
            this.checkEditBöschungRelativ.StyleController = this.layoutControl1;
            this.checkEditBöschungRelativ.TabIndex = 19;
            this.checkEditBöschungRelativ.CheckedChanged += new EventHandler(this.checkEditBöschungRelativ_CheckedChanged);
            // 
            // colorPickEditPolygon
            // 
            this.colorPickEditPolygon.EditValue = Color.FromArgb(192, 64, 0);
            this.colorPickEditPolygon.Location = new Point(155, 69);
            this.colorPickEditPolygon.MenuManager = this.barManager1;
            this.colorPickEditPolygon.Name = "colorPickEditPolygon";
            this.colorPickEditPolygon.Properties.AutomaticColor = Color.Black;
            this.colorPickEditPolygon.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.colorPickEditPolygon.Size = new Size(154, 20);
            this.colorPickEditPolygon.StyleController = this.layoutControl1;
            this.colorPickEditPolygon.TabIndex = 18;
            // 
            // textEditPointCount
            // 
            this.textEditPointCount.EditValue = "---";
            this.textEditPointCount.Enabled = false;
            this.textEditPointCount.Location = new Point(155, 131);
            this.textEditPointCount.MenuManager = this.barManager1;
            this.textEditPointCount.Name = "textEditPointCount";
            this.textEditPointCount.Size = new Size(124, 20);
            this.textEditPointCount.StyleController = this.layoutControl1;
            this.textEditPointCount.TabIndex = 16;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(283, 203);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(26, 22);
            this.labelControl3.StyleController = this.layoutControl1;
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "m";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(283, 179);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(26, 20);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "m";
            // 
            // simpleButtonPickPolygonPoints
            // 
            this.simpleButtonPickPolygonPoints.Location = new Point(283, 131);
            this.simpleButtonPickPolygonPoints.Name = "simpleButtonPickPolygonPoints";
            this.simpleButtonPickPolygonPoints.Size = new Size(26, 20);
            this.simpleButtonPickPolygonPoints.StyleController = this.layoutControl1;
            toolTipTitleItem2.Text = "Polygon picken";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Polygonpunkte in der Grafik picken";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.simpleButtonPickPolygonPoints.SuperTip = superToolTip2;
            this.simpleButtonPickPolygonPoints.TabIndex = 17;
            this.simpleButtonPickPolygonPoints.Click += new EventHandler(this.simpleButtonPickPolygonPoints_Click);
            // 
            // textEditBoeschungshoehe
            // 
            this.textEditBoeschungshoehe.Location = new Point(155, 277);
            this.textEditBoeschungshoehe.MenuManager = this.barManager1;
            this.textEditBoeschungshoehe.Name = "textEditBoeschungshoehe";
            this.textEditBoeschungshoehe.Size = new Size(124, 20);
            this.textEditBoeschungshoehe.StyleController = this.layoutControl1;
            this.textEditBoeschungshoehe.TabIndex = 9;
            // 
            // comboBoxEditUnit
            // 
            this.comboBoxEditUnit.EditValue = "°";
            this.comboBoxEditUnit.Enabled = false;
            this.comboBoxEditUnit.Location = new Point(230, 253);
            this.comboBoxEditUnit.MenuManager = this.barManager1;
            this.comboBoxEditUnit.Name = "comboBoxEditUnit";
            this.comboBoxEditUnit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEditUnit.Properties.Items.AddRange(new object[] {
            "1:",
            "°",
            "%",
            "gon"});
            this.comboBoxEditUnit.Size = new Size(79, 20);
            this.comboBoxEditUnit.StyleController = this.layoutControl1;
            this.comboBoxEditUnit.TabIndex = 15;
            this.comboBoxEditUnit.SelectedIndexChanged += new EventHandler(this.comboBoxEditUnit_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(283, 277);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(26, 21);
            this.labelControl4.StyleController = this.layoutControl1;
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "m";
            // 
            // textEditStandardneigung
            // 
            this.textEditStandardneigung.EditValue = "1,50";
            this.textEditStandardneigung.Enabled = false;
            this.textEditStandardneigung.Location = new Point(155, 253);
            this.textEditStandardneigung.MenuManager = this.barManager1;
            this.textEditStandardneigung.Name = "textEditStandardneigung";
            this.textEditStandardneigung.Size = new Size(71, 20);
            this.textEditStandardneigung.StyleController = this.layoutControl1;
            this.textEditStandardneigung.TabIndex = 8;
            this.textEditStandardneigung.Leave += new EventHandler(this.textEditStandardneigung_Leave);
            // 
            // textEditBreiteAB
            // 
            this.textEditBreiteAB.EditValue = "1,00";
            this.textEditBreiteAB.Enabled = false;
            this.textEditBreiteAB.Location = new Point(155, 203);
            this.textEditBreiteAB.MenuManager = this.barManager1;
            this.textEditBreiteAB.Name = "textEditBreiteAB";
            this.textEditBreiteAB.Size = new Size(124, 20);
            this.textEditBreiteAB.StyleController = this.layoutControl1;
            this.textEditBreiteAB.TabIndex = 7;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(283, 155);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(26, 20);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "m";
            // 
            // textEditPolygonname
            // 
            this.textEditPolygonname.Location = new Point(155, 45);
            this.textEditPolygonname.MenuManager = this.barManager1;
            this.textEditPolygonname.Name = "textEditPolygonname";
            this.textEditPolygonname.Size = new Size(154, 20);
            this.textEditPolygonname.StyleController = this.layoutControl1;
            this.textEditPolygonname.TabIndex = 4;
            // 
            // textEditHoehenversatz
            // 
            this.textEditHoehenversatz.EditValue = "---";
            this.textEditHoehenversatz.Enabled = false;
            this.textEditHoehenversatz.Location = new Point(155, 179);
            this.textEditHoehenversatz.MenuManager = this.barManager1;
            this.textEditHoehenversatz.Name = "textEditHoehenversatz";
            this.textEditHoehenversatz.Size = new Size(124, 20);
            this.textEditHoehenversatz.StyleController = this.layoutControl1;
            this.textEditHoehenversatz.TabIndex = 6;
            this.textEditHoehenversatz.EditValueChanged += new EventHandler(this.textEditHoehenversatz_EditValueChanged);
            // 
            // textEditHoeheNN
            // 
            this.textEditHoeheNN.EditValue = "---";
            this.textEditHoeheNN.Enabled = false;
            this.textEditHoeheNN.Location = new Point(155, 155);
            this.textEditHoeheNN.MenuManager = this.barManager1;
            this.textEditHoeheNN.Name = "textEditHoeheNN";
            this.textEditHoeheNN.Size = new Size(124, 20);
            this.textEditHoeheNN.StyleController = this.layoutControl1;
            this.textEditHoeheNN.TabIndex = 5;
            this.textEditHoeheNN.EditValueChanged += new EventHandler(this.textEditHoeheNN_EditValueChanged);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroupNewPolygon});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new Size(333, 624);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroupNewPolygon
            // 
            this.layoutControlGroupNewPolygon.CustomizationFormText = "Neues Polygon";
            this.layoutControlGroupNewPolygon.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItemPolygonName,
            this.layoutControlItemHoeheNN,
            this.layoutControlItemHoehenversatz,
            this.layoutControlItemBreiteAB,
            this.layoutControlItemStandardneigung,
            this.layoutControlItemBoeschungshoehe,
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItemPointCount,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem14,
            this.layoutControlItem18,
            this.layoutControlItem19});
            this.layoutControlGroupNewPolygon.Location = new Point(0, 0);
            this.layoutControlGroupNewPolygon.Name = "layoutControlGroupNewPolygon";
            this.layoutControlGroupNewPolygon.Size = new Size(313, 604);
            this.layoutControlGroupNewPolygon.Text = "BGPolygon";
            // 
            // layoutControlItemPolygonName
            // 
            this.layoutControlItemPolygonName.Control = this.textEditPolygonname;
            this.layoutControlItemPolygonName.CustomizationFormText = "Polygonname";
            this.layoutControlItemPolygonName.Location = new Point(0, 0);
            this.layoutControlItemPolygonName.MaxSize = new Size(0, 24);
            this.layoutControlItemPolygonName.MinSize = new Size(162, 24);
            this.layoutControlItemPolygonName.Name = "layoutControlItemPolygonName";
            this.layoutControlItemPolygonName.Size = new Size(289, 24);
            this.layoutControlItemPolygonName.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItemPolygonName.Text = "Polygonname";
            this.layoutControlItemPolygonName.TextSize = new Size(119, 13);
            // 
            // layoutControlItemHoeheNN
            // 
            this.layoutControlItemHoeheNN.Control = this.textEditHoeheNN;
            this.layoutControlItemHoeheNN.CustomizationFormText = "Höhe NN";
            this.layoutControlItemHoeheNN.Location = new Point(0, 110);
            this.layoutControlItemHoeheNN.MaxSize = new Size(0, 24);
            this.layoutControlItemHoeheNN.MinSize = new Size(138, 24);
            this.layoutControlItemHoeheNN.Name = "layoutControlItemHoeheNN";
            this.layoutControlItemHoeheNN.Size = new Size(259, 24);
            this.layoutControlItemHoeheNN.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItemHoeheNN.Text = "Höhe NN";
            this.layoutControlItemHoeheNN.TextSize = new Size(119, 13);
            // 
            // layoutControlItemHoehenversatz
            // 
            this.layoutControlItemHoehenversatz.Control = this.textEditHoehenversatz;
            this.layoutControlItemHoehenversatz.CustomizationFormText = "Höhenversatz";
            this.layoutControlItemHoehenversatz.Location = new Point(0, 134);
            this.layoutControlItemHoehenversatz.MaxSize = new Size(0, 24);
            this.layoutControlItemHoehenversatz.MinSize = new Size(110, 24);
            this.layoutControlItemHoehenversatz.Name = "layoutControlItemHoehenversatz";
            this.layoutControlItemHoehenversatz.Size = new Size(259, 24);
            this.layoutControlItemHoehenversatz.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItemHoehenversatz.Text = "Höhenversatz";
            this.layoutControlItemHoehenversatz.TextSize = new Size(119, 13);
            // 
            // layoutControlItemBreiteAB
            // 
            this.layoutControlItemBreiteAB.Control = this.textEditBreiteAB;
            this.layoutControlItemBreiteAB.CustomizationFormText = "Breite Arbeitsraum";
            this.layoutControlItemBreiteAB.Location = new Point(0, 158);
            this.layoutControlItemBreiteAB.MaxSize = new Size(0, 26);
            this.layoutControlItemBreiteAB.MinSize = new Size(110, 26);
            this.layoutControlItemBreiteAB.Name = "layoutControlItemBreiteAB";
            this.layoutControlItemBreiteAB.Size = new Size(259, 26);
            this.layoutControlItemBreiteAB.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItemBreiteAB.Text = "Breite Arbeitsraum";
            this.layoutControlItemBreiteAB.TextSize = new Size(119, 13);
            // 
            // layoutControlItemStandardneigung
            // 
            this.layoutControlItemStandardneigung.Control = this.textEditStandardneigung;
            this.layoutControlItemStandardneigung.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItemStandardneigung.Location = new Point(0, 208);
            this.layoutControlItemStandardneigung.MaxSize = new Size(0, 24);
            this.layoutControlItemStandardneigung.MinSize = new Size(162, 24);
            this.layoutControlItemStandardneigung.Name = "layoutControlItemStandardneigung";
            this.layoutControlItemStandardneigung.Size = new Size(206, 24);
            this.layoutControlItemStandardneigung.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItemStandardneigung.Text = "Standardneigung";
            this.layoutControlItemStandardneigung.TextSize = new Size(119, 13);
            // 
            // layoutControlItemBoeschungshoehe
            // 
            this.layoutControlItemBoeschungshoehe.Control = this.textEditBoeschungshoehe;
            this.layoutControlItemBoeschungshoehe.CustomizationFormText = "Böschungshöhe";
            this.layoutControlItemBoeschungshoehe.Location = new Point(0, 232);
            this.layoutControlItemBoeschungshoehe.MaxSize = new Size(0, 25);
            this.layoutControlItemBoeschungshoehe.MinSize = new Size(162, 25);
            this.layoutControlItemBoeschungshoehe.Name = "layoutControlItemBoeschungshoehe";
            this.layoutControlItemBoeschungshoehe.Size = new Size(259, 25);
            this.layoutControlItemBoeschungshoehe.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItemBoeschungshoehe.Text = "Böschungshöhe [m]";
            this.layoutControlItemBoeschungshoehe.TextSize = new Size(119, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(0, 281);
            this.emptySpaceItem1.MinSize = new Size(104, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(289, 278);
            this.emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(259, 110);
            this.layoutControlItem1.MaxSize = new Size(30, 24);
            this.layoutControlItem1.MinSize = new Size(30, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(30, 24);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl2;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(259, 134);
            this.layoutControlItem2.MaxSize = new Size(30, 24);
            this.layoutControlItem2.MinSize = new Size(30, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(30, 24);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControl3;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(259, 158);
            this.layoutControlItem3.MaxSize = new Size(30, 26);
            this.layoutControlItem3.MinSize = new Size(30, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(30, 26);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControl4;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new Point(259, 232);
            this.layoutControlItem4.MaxSize = new Size(30, 25);
            this.layoutControlItem4.MinSize = new Size(30, 25);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(30, 25);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxEditUnit;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new Point(206, 208);
            this.layoutControlItem5.MaxSize = new Size(83, 24);
            this.layoutControlItem5.MinSize = new Size(83, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(83, 24);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItemPointCount
            // 
            this.layoutControlItemPointCount.Control = this.textEditPointCount;
            this.layoutControlItemPointCount.CustomizationFormText = "Anzahl Punkte";
            this.layoutControlItemPointCount.Location = new Point(0, 86);
            this.layoutControlItemPointCount.Name = "layoutControlItemPointCount";
            this.layoutControlItemPointCount.Size = new Size(259, 24);
            this.layoutControlItemPointCount.Text = "Anzahl Punkte";
            this.layoutControlItemPointCount.TextSize = new Size(119, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.colorPickEditPolygon;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new Point(0, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new Size(289, 24);
            this.layoutControlItem13.Text = "Farbe";
            this.layoutControlItem13.TextSize = new Size(119, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checkEditBöschungRelativ;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new Point(0, 257);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new Size(144, 24);
            this.layoutControlItem15.TextSize = new Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.checkEditBöschungAbsolut;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new Point(144, 257);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new Size(145, 24);
            this.layoutControlItem16.TextSize = new Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.radioGroupPick;
            this.layoutControlItem17.Location = new Point(0, 48);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new Size(289, 38);
            this.layoutControlItem17.TextSize = new Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.simpleButtonPickPolygonPoints;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new Point(259, 86);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new Size(30, 24);
            this.layoutControlItem14.TextSize = new Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEditIndentations;
            this.layoutControlItem18.Location = new Point(0, 184);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new Size(259, 24);
            this.layoutControlItem18.Text = "Max. Einrückung";
            this.layoutControlItem18.TextSize = new Size(119, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.labelControl5;
            this.layoutControlItem19.Location = new Point(259, 184);
            this.layoutControlItem19.MinSize = new Size(20, 17);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new Size(30, 24);
            this.layoutControlItem19.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "BGPolygon";
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Location = new Point(0, 194);
            this.layoutControlGroup3.Name = "layoutControlGroupPolygon";
            this.layoutControlGroup3.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup3.Size = new Size(289, 310);
            this.layoutControlGroup3.Text = "BGPolygon";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.CustomizationFormText = "Farbe";
            this.layoutControlItem6.Location = new Point(0, 144);
            this.layoutControlItem6.MaxSize = new Size(0, 24);
            this.layoutControlItem6.MinSize = new Size(140, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(265, 24);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Farbe";
            this.layoutControlItem6.TextSize = new Size(104, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.CustomizationFormText = "Polygonname";
            this.layoutControlItem7.Location = new Point(0, 0);
            this.layoutControlItem7.MaxSize = new Size(0, 24);
            this.layoutControlItem7.MinSize = new Size(140, 24);
            this.layoutControlItem7.Name = "layoutControlItemPolygonName";
            this.layoutControlItem7.Size = new Size(265, 24);
            this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Polygonname";
            this.layoutControlItem7.TextSize = new Size(104, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.CustomizationFormText = "Böschungshöhe [m]";
            this.layoutControlItem8.Location = new Point(0, 120);
            this.layoutControlItem8.MaxSize = new Size(0, 24);
            this.layoutControlItem8.MinSize = new Size(162, 24);
            this.layoutControlItem8.Name = "layoutControlItemBoeschungshoehe";
            this.layoutControlItem8.Size = new Size(235, 24);
            this.layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Böschungshöhe [m]";
            this.layoutControlItem8.TextSize = new Size(104, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.CustomizationFormText = "Höhe NN";
            this.layoutControlItem9.Location = new Point(0, 24);
            this.layoutControlItem9.MaxSize = new Size(0, 24);
            this.layoutControlItem9.MinSize = new Size(110, 24);
            this.layoutControlItem9.Name = "layoutControlItemHoeheNN";
            this.layoutControlItem9.Size = new Size(235, 24);
            this.layoutControlItem9.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Höhe NN";
            this.layoutControlItem9.TextSize = new Size(104, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.CustomizationFormText = "Neigung";
            this.layoutControlItem10.Location = new Point(0, 96);
            this.layoutControlItem10.MaxSize = new Size(0, 24);
            this.layoutControlItem10.MinSize = new Size(90, 24);
            this.layoutControlItem10.Name = "layoutControlItemStandardneigung";
            this.layoutControlItem10.Size = new Size(186, 24);
            this.layoutControlItem10.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Neigung";
            this.layoutControlItem10.TextSize = new Size(104, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.CustomizationFormText = "Höhenversatz";
            this.layoutControlItem11.Location = new Point(0, 48);
            this.layoutControlItem11.MaxSize = new Size(0, 24);
            this.layoutControlItem11.MinSize = new Size(110, 24);
            this.layoutControlItem11.Name = "layoutControlItemHoehenversatz";
            this.layoutControlItem11.Size = new Size(235, 24);
            this.layoutControlItem11.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Höhenversatz";
            this.layoutControlItem11.TextSize = new Size(104, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.CustomizationFormText = "Breite Arbeitsraum";
            this.layoutControlItem12.Location = new Point(0, 72);
            this.layoutControlItem12.MaxSize = new Size(0, 24);
            this.layoutControlItem12.MinSize = new Size(110, 24);
            this.layoutControlItem12.Name = "layoutControlItemBreiteAB";
            this.layoutControlItem12.Size = new Size(235, 24);
            this.layoutControlItem12.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Breite Arbeitsraum";
            this.layoutControlItem12.TextSize = new Size(104, 13);
            // 
            // xctrlEasyBGPolygon
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlEasyBGPolygon";
            this.Size = new Size(333, 644);
            this.Load += new EventHandler(this.xctrlEasyBGPolygon_Load);
            ((ISupportInitialize)(this.layoutControlGroupPolygon)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.barManager1)).EndInit();
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.textEditIndentations.Properties)).EndInit();
            ((ISupportInitialize)(this.radioGroupPick.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditBöschungAbsolut.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditBöschungRelativ.Properties)).EndInit();
            ((ISupportInitialize)(this.colorPickEditPolygon.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditPointCount.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditBoeschungshoehe.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEditUnit.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditStandardneigung.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditBreiteAB.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditPolygonname.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditHoehenversatz.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditHoeheNN.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroupNewPolygon)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemPolygonName)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemHoeheNN)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemHoehenversatz)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemBreiteAB)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemStandardneigung)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemBoeschungshoehe)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItemPointCount)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
