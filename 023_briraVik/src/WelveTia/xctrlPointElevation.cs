/*
 * Edits how the height of the active surface point is set, inside a DevExpress layout. callDialog
 * takes the point from TorlaViaCLS._Instance._ActPoint, fills the two combos once, and copies the
 * point's height type, references and value into the editors through setBoxes. Choosing a height
 * type calls setControlsActive to enable the editors that type needs and setRefPoints to preload
 * its references. OK records an undo copy of the point, then testAndSetValues checks the editors
 * and writes the type, value and references back before the point is made active again. The plus
 * and minus buttons shift the current value by the step straight on the point.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using LanbeTec;
using TorlaVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelveTia
{
    public class xctrlPointElevation : XtraUserControl
    {
        /// <summary>
        /// The point being edited. Handlers read it without a null check, so callDialog or the
        /// _LocPoint setter has to run before any button or combo event fires.
        /// </summary>
        private GARVOTOR_SurfacePoint locPoint;

        /// <summary>
        /// Pending first reference picked in this control; it reaches locPoint only when
        /// testAndSetValues accepts the input.
        /// </summary>
        private GARVOTOR_SurfacePoint refPoint1;

        /// <summary>
        /// Pending second reference; testAndSetValues compares it with refPoint1 to reject
        /// duplicates.
        /// </summary>
        private GARVOTOR_SurfacePoint refPoint2;

        /// <summary>
        /// Set after the first fillcombo call so later callDialog calls do not append the same
        /// combo items again.
        /// </summary>
        private bool isCotrolLoaded;

        private IContainer components;

        private LayoutControl layoutControl1;

        private LayoutControlGroup layoutControlGroupHight;

        private TextEdit textEditPointName;

        private LayoutControlItem lc_textEditPointName;

        private ComboBoxEdit comboBoxEditElevationType;

        private LayoutControlItem lc_comboBoxEditElevationType;

        private TextEdit textEditRefPoint1;

        private LayoutControlItem lc_textEditRefPoint1;

        private SimpleButton simpleButtonRefPoint1;

        private LayoutControlItem lc_simpleButtonRefPoint1;

        private SimpleButton simpleButtonRefPoint2;

        private TextEdit textEditRefPoint2;

        private LayoutControlItem lc_textEditRefPoint2;

        private LayoutControlItem lc_simpleButtonRefPoint2;

        private ComboBoxEdit comboBoxEditUnit;

        private TextEdit textEditVal1;

        private LayoutControlItem lc_textEditVal1;

        private LayoutControlItem lc_comboBoxEditUnit;

        private SimpleButton simpleButtonPlus;

        private SimpleButton simpleButtonMinus;

        private TextEdit textEditStep;

        private LayoutControlItem lc_textEditStep;

        private LayoutControlItem lc_simpleButtonMinus;

        private LayoutControlItem lc_simpleButtonPlus;

        private SimpleButton simpleButtonOK;

        private ComboBoxEdit comboBoxEditDGM;

        private TextEdit textEditVal2;

        private LayoutControlItem lc_textEditVal2;

        private LayoutControlItem lc_comboBoxEditDGM;

        private LayoutControlItem lc_simpleButtonOK;

        private SimpleButton simpleButtonShowChildren;

        private LayoutControlItem layoutControlItemsimpleButtonShowChildren;

        private SimpleButton simpleButtonSelectPoint;

        private LayoutControlItem layoutControlItemsimpleButtonSelectPoint;

        /// <summary>
        /// callDialog replaces this value with the active point, so a value set here holds only
        /// until the next callDialog.
        /// </summary>
        public GARVOTOR_SurfacePoint _LocPoint
        {
            get
            {
                return this.locPoint;
            }
            set
            {
                this.locPoint = value;
            }
        }

        public xctrlPointElevation()
        {
            // InitializeComponent must come first because setIcons writes to buttons it creates.
            this.InitializeComponent();
            this.setIcons();
        }

        private void setIcons()
        {
            // Images come from the Management singleton by id, scaled to 24 by 24 pixels.
            this.simpleButtonSelectPoint.ImageOptions.Image = Management._Instance.GetImage("626", true, 24, 24);
            this.simpleButtonPlus.Image = Management._Instance.GetImage("663", true, 24, 24);
            this.simpleButtonMinus.Image = Management._Instance.GetImage("692", true, 24, 24);
            this.simpleButtonSelectPoint.ImageLocation = ImageLocation.TopCenter;
            this.simpleButtonPlus.ImageLocation = ImageLocation.TopCenter;
            this.simpleButtonMinus.ImageLocation = ImageLocation.TopCenter;
            this.simpleButtonOK.Image = Management._Instance.GetImage("723", true, 24, 24);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The copy is taken and put on the undo list before validation, so it holds the
            // point's values from before this edit; it is added whether or not testAndSetValues
            // then passes.
            GARVOTOR_SurfacePoint binSurfacePoint = new GARVOTOR_SurfacePoint();
            binSurfacePoint.set(this.locPoint);
            TorlaViaCLS._Instance.addPointToUndoList(binSurfacePoint, "Höhenermittlung Punkt");
            if (!this.testAndSetValues())
            {
                return;
            }
            // Reached only when validation passed; the edited point becomes the active object on
            // the surface held by ism._ActSurface.
            Fachkonzept._Instance.setActObject(Fachkonzept._Instance.ism._ActSurface, GARVOTOR_Surface.NodeType.Punkte, null, null, null, this.locPoint);
        }

        /// <summary>
        /// Items are appended, never replaced. The first list comes from TorlaViaCLS and the second
        /// from GARVOTOR_Slope.
        /// </summary>
        private void fillcombo()
        {
            List<string> pointElevationAsString = TorlaViaCLS._Instance._getElevationTypeAsString();
            foreach (string current in pointElevationAsString)
            {
                this.comboBoxEditElevationType.Properties.Items.Add(current);
            }
            pointElevationAsString.Clear();
            pointElevationAsString = GARVOTOR_Slope.getElevationUnitAsString();
            foreach (string current2 in pointElevationAsString)
            {
                this.comboBoxEditUnit.Properties.Items.Add(current2);
            }
        }

        /// <summary>
        /// Returns false at the first failed check after showing a message. A reference or value is
        /// required only while its button or editor is enabled, so the type handler's
        /// setControlsActive call decides what is checked. References are written to locPoint
        /// before the later checks, so a false return can leave the point with new references but
        /// its old type and value.
        /// </summary>
        private bool testAndSetValues()
        {
            // Both height references are cleared first, so a type whose pick buttons are disabled
            // ends with no references.
            this.locPoint._RefPointElevation1 = null;
            this.locPoint._RefPointElevation2 = null;
            if (this.simpleButtonRefPoint1.Enabled && this.textEditRefPoint1.Text == "")
            {
                this.showError("Ein Referenzpunkt wurde noch nicht definiert");
                return false;
            }
            if (this.simpleButtonRefPoint1.Enabled && this.textEditRefPoint1.Text != "")
            {
                this.locPoint._RefPointElevation1 = this.refPoint1;
            }
            if (this.simpleButtonRefPoint2.Enabled && this.textEditRefPoint2.Text == "")
            {
                this.showError("Der zweite Referenzpunkt wurde noch nicht definiert");
                return false;
            }
            if (this.simpleButtonRefPoint2.Enabled && this.textEditRefPoint2.Text != "")
            {
                this.locPoint._RefPointElevation2 = this.refPoint2;
            }
            // Runs only when a second reference exists; refPoint1 being null does not fail here.
            if (this.refPoint2 != null && this.refPoint2.Equals(this.refPoint1))
            {
                this.showError("Die Referenzpunkte müssen unterschiedlich sein.");
                return false;
            }
            // Called only after both reference fields are assigned and the duplicate check has
            // passed.
            this.locPoint.setAllRefpointsElevAsChilds();
            // d only receives the parse results; the checks below just confirm that enabled value
            // fields parse as numbers.
            double d = 0.0;
            if (this.textEditVal1.Enabled && this.textEditVal1.Text == "")
            {
                this.showError("Der Wert " + this.lc_textEditVal1.Text + " muss angegeben werden");
                return false;
            }
            if (this.textEditVal1.Enabled && this.textEditVal1.Text != "" && !double.TryParse(this.textEditVal1.Text, out d))
            {
                this.showError("Der Wert " + this.lc_textEditVal1.Text + " muss numerisch angegeben werden");
                return false;
            }
            if (this.textEditVal2.Enabled && this.textEditVal2.Text == "")
            {
                this.showError("Der Wert " + this.lc_textEditVal2.Text + " muss angegeben werden");
                return false;
            }
            if (this.textEditVal2.Enabled && this.textEditVal2.Text != "" && !double.TryParse(this.textEditVal2.Text, out d))
            {
                this.showError("Der Wert " + this.lc_textEditVal2.Text + " muss numerisch angegeben werden");
                return false;
            }
            if (this.comboBoxEditUnit.Enabled && this.comboBoxEditUnit.Text == "")
            {
                this.showError("Es muss eine Einheit angegeben werden");
                return false;
            }
            // The prefix is removed before comparing with the enum names, for example "Höhe polar"
            // becomes "polar". If no branch matches, the method still returns true and only the
            // references have changed.
            string typeStr = this.comboBoxEditElevationType.Text.Replace("Höhe ", "");
            if (typeStr == GARVOTOR_SurfacePoint.elevationType.absolut.ToString())
            {
                // When textEditVal1 is enabled this parse was already checked above; when its text
                // does not parse, d becomes 0.
                double.TryParse(this.textEditVal1.Text, out d);
                this.locPoint._PositionZ = d;
                this.locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.absolut;
            }
            else if (typeStr == GARVOTOR_SurfacePoint.elevationType.relativ.ToString())
            {
                double.TryParse(this.textEditVal1.Text, out d);
                this.locPoint._ElevationOffset = d;
                this.locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.relativ;
            }
            else if (typeStr == GARVOTOR_SurfacePoint.elevationType.polar.ToString())
            {
                double.TryParse(this.textEditVal1.Text, out d);
                this.locPoint._ElevationAngle.slopeVal = d;
                this.locPoint._ElevationAngle.locUnit = GARVOTOR_Slope.getUnitByString(this.comboBoxEditUnit.Text);
                this.locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.polar;
            }
            else if (typeStr == GARVOTOR_SurfacePoint.elevationType.interpoliert.ToString())
            {
                // Interpolated height needs an interpolated position; the message is shown here
                // directly rather than through showError.
                if (this.locPoint._LageTyp != GARVOTOR_SurfacePoint.positionType.interpoliert)
                {
                    MessageBox.Show("Die Höhe kann nur interpoliert werden, wenn die Position interpoliert wird", "SurfaceManagerCLS", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                this.locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.interpoliert;
            }
            else if (typeStr == GARVOTOR_SurfacePoint.elevationType.aus_DGM.ToString())
            {
                double.TryParse(this.textEditVal1.Text, out d);
                this.locPoint._ElevationOffset = d;
                this.locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.aus_DGM;
            }
            else if (typeStr == GARVOTOR_SurfacePoint.elevationType.DGM_Schnitt.ToString())
            {
                // For this type the type handler disables textEditVal1 and the unit combo, so the
                // value and unit come from whatever text setBoxes left there.
                double.TryParse(this.textEditVal1.Text, out d);
                this.locPoint._ElevationAngle.slopeVal = d;
                this.locPoint._ElevationAngle.locUnit = GARVOTOR_Slope.getUnitByString(this.comboBoxEditUnit.Text);
                this.locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.DGM_Schnitt;
            }
            return true;
        }

        private void showError(string errText)
        {
            MessageBox.Show(errText, "SurfaceManagerCLS", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Each branch sets the editors and reference preload for one type. For example, polar
        /// enables the first pick button, the value field captioned "Horizontalwinkel", the unit
        /// combo and the step buttons.
        /// </summary>
        private void comboBoxEditElevationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string text = this.comboBoxEditElevationType.Text.Replace("Höhe ", "");
            if (text == GARVOTOR_SurfacePoint.elevationType.absolut.ToString())
            {
                this.setControlsActive(false, false, true, false, "Höhe", "", false, false, true);
                this.setRefPoints(null, null);
                return;
            }
            if (text == GARVOTOR_SurfacePoint.elevationType.polar.ToString())
            {
                this.setControlsActive(true, false, true, false, "Horizontalwinkel", "", false, true, true);
                // Preloads the point's stored first height reference so a saved pick reappears
                // when the type is chosen again.
                this.setRefPoints(this.locPoint._RefPointElevation1, null);
                return;
            }
            if (text == GARVOTOR_SurfacePoint.elevationType.relativ.ToString())
            {
                this.setControlsActive(true, false, true, false, "Höhenunterschied", "", false, false, true);
                this.setRefPoints(this.locPoint._RefPointElevation1, null);
                return;
            }
            if (text == GARVOTOR_SurfacePoint.elevationType.aus_DGM.ToString())
            {
                this.setControlsActive(false, false, true, false, "Höhenunterschied aus DGM", "", false, false, true);
                this.setRefPoints(null, null);
                return;
            }
            if (text == GARVOTOR_SurfacePoint.elevationType.DGM_Schnitt.ToString())
            {
                this.setControlsActive(false, false, false, false, "", "", false, false, false);
                this.setRefPoints(this.locPoint._RefPointElevation1, null);
                return;
            }
            if (text == GARVOTOR_SurfacePoint.elevationType.interpoliert.ToString())
            {
                this.setControlsActive(true, true, false, false, "", "", false, false, false);
                // Interpolated height shows the two position references instead of the height
                // references, and both pick buttons stay enabled.
                this.setRefPoints(this.locPoint._RefPointPosition1, this.locPoint._RefPointPosition2);
                return;
            }
        }

        /// <summary>
        /// Replaces any pending picks. An empty box matters because testAndSetValues treats empty
        /// text as a missing reference.
        /// </summary>
        private void setRefPoints(GARVOTOR_SurfacePoint ref1, GARVOTOR_SurfacePoint ref2)
        {
            this.refPoint1 = ref1;
            this.refPoint2 = ref2;
            if (ref1 == null)
            {
                this.textEditRefPoint1.Text = "";
            }
            else
            {
                this.textEditRefPoint1.Text = ref1._PointName;
            }
            if (ref2 == null)
            {
                this.textEditRefPoint2.Text = "";
                return;
            }
            this.textEditRefPoint2.Text = ref2._PointName;
        }

        /// <summary>
        /// The flags map in order to: first and second pick buttons, value fields 1 and 2, the
        /// captions of the value fields, the DGM combo, the unit combo, then both step buttons. The
        /// reference text boxes are not toggled; only their pick buttons are, and testAndSetValues
        /// reads the buttons' Enabled state. The captions also appear in testAndSetValues' error
        /// messages.
        /// </summary>
        private void setControlsActive(bool refP1Enabled, bool refP2Enabled, bool val1Enabled, bool val2Enabled, string val1Text, string val2Text, bool dgmEnabled, bool unitEnabled, bool plusMinusEnabled)
        {
            this.simpleButtonRefPoint1.Enabled = refP1Enabled;
            this.simpleButtonRefPoint2.Enabled = refP2Enabled;
            this.textEditVal1.Enabled = val1Enabled;
            this.textEditVal2.Enabled = val2Enabled;
            this.lc_textEditVal1.Text = val1Text;
            this.lc_textEditVal2.Text = val2Text;
            this.comboBoxEditUnit.Enabled = unitEnabled;
            this.comboBoxEditDGM.Enabled = dgmEnabled;
            this.simpleButtonMinus.Enabled = plusMinusEnabled;
            this.simpleButtonPlus.Enabled = plusMinusEnabled;
        }

        /// <summary>
        /// Each call reloads locPoint from the active point, so editors always show the current
        /// selection.
        /// </summary>
        public void callDialog()
        {
            this.locPoint = TorlaViaCLS._Instance._ActPoint;
            this.textEditPointName.Text = this.locPoint._PointName;
            if (!this.isCotrolLoaded)
            {
                this.fillcombo();
                this.isCotrolLoaded = true;
            }
            this.setBoxes();
        }

        /// <summary>
        /// A reference box is cleared when its reference is absent. With no first reference,
        /// textEditRefPoint1 and refPoint1 are cleared as well.
        /// </summary>
        private void setBoxes()
        {
            // The name box is written again here, so setBoxes can also be used without callDialog.
            this.textEditPointName.Text = this.locPoint._PointName;
            if (this.locPoint._RefPointElevation1 != null)
            {
                this.textEditRefPoint1.Text = this.locPoint._RefPointElevation1._PointName;
                this.refPoint1 = this.locPoint._RefPointElevation1;
            }
            else
            {
                this.textEditRefPoint1.Text = "";
                this.refPoint1 = null;
            }
            if (this.locPoint._RefPointElevation2 != null)
            {
                this.textEditRefPoint2.Text = this.locPoint._RefPointElevation2._PointName;
                this.refPoint2 = this.locPoint._RefPointElevation2;
            }
            else
            {
                this.textEditRefPoint2.Text = "";
            }
            // The combo text is set to the stored type's enum name with the prefix removed.
            this.comboBoxEditElevationType.Text = this.locPoint._HoehenTyp.ToString().Replace("Höhe ", "");
            if (this.locPoint._HoehenTyp == GARVOTOR_SurfacePoint.elevationType.absolut)
            {
                this.textEditVal1.Text = this.locPoint._PositionZ.ToString();
                return;
            }
            if (this.locPoint._HoehenTyp == GARVOTOR_SurfacePoint.elevationType.relativ)
            {
                this.textEditVal1.Text = this.locPoint._ElevationOffset.ToString();
                return;
            }
            if (this.locPoint._HoehenTyp == GARVOTOR_SurfacePoint.elevationType.polar)
            {
                this.textEditVal1.Text = this.locPoint._ElevationAngle.slopeVal.ToString();
                this.comboBoxEditUnit.Text = this.locPoint._ElevationAngle.locUnit.ToString();
                return;
            }
            if (this.locPoint._HoehenTyp == GARVOTOR_SurfacePoint.elevationType.DGM_Schnitt)
            {
                this.textEditVal1.Text = this.locPoint._ElevationAngle.slopeVal.ToString();
                this.comboBoxEditUnit.Text = this.locPoint._ElevationAngle.locUnit.ToString();
                return;
            }
            if (this.locPoint._HoehenTyp == GARVOTOR_SurfacePoint.elevationType.aus_DGM)
            {
                this.textEditVal1.Text = this.locPoint._ElevationOffset.ToString();
                return;
            }
            if (this.locPoint._HoehenTyp == GARVOTOR_SurfacePoint.elevationType.interpoliert)
            {
                this.textEditVal1.Text = "";
                return;
            }
        }

        /// <summary>
        /// A cancelled pick (null) keeps the previous pick and its box text.
        /// </summary>
        private void simpleButtonRefPoint1_Click(object sender, EventArgs e)
        {
            // The edited point is passed to pickRefPoint; a null result means nothing was picked.
            GARVOTOR_SurfacePoint picked = Fachkonzept._Instance.pickRefPoint(this.locPoint);
            if (picked == null)
            {
                return;
            }
            this.refPoint1 = picked;
            this.textEditRefPoint1.Text = this.refPoint1._PointName;
        }

        private void simpleButtonRefPoint2_Click(object sender, EventArgs e)
        {
            // Same rule as the first pick: a null result leaves refPoint2 and its box unchanged.
            GARVOTOR_SurfacePoint picked = Fachkonzept._Instance.pickRefPoint(this.locPoint);
            if (picked == null)
            {
                return;
            }
            this.refPoint2 = picked;
            this.textEditRefPoint2.Text = this.refPoint2._PointName;
        }

        private void simpleButtonPlus_Click(object sender, EventArgs e)
        {
            // The step is parsed on each click, starting from "1"; text that does not parse makes
            // the click do nothing.
            double stepVal = 0.0;
            if (!double.TryParse(this.textEditStep.Text, out stepVal))
            {
                return;
            }
            this.setNewValue(stepVal);
        }

        private void simpleButtonMinus_Click(object sender, EventArgs e)
        {
            double stepVal = 0.0;
            if (!double.TryParse(this.textEditStep.Text, out stepVal))
            {
                return;
            }
            // The step is negated, so a step of 0.5 lowers the value by 0.5.
            this.setNewValue(stepVal * -1.0);
        }

        /// <summary>
        /// Writes straight to locPoint without OK or an undo entry. The raw combo text is compared
        /// with the enum names; when no branch matches, no field changes but refreshElevation still
        /// runs.
        /// </summary>
        private void setNewValue(double tVal)
        {
            if (this.comboBoxEditElevationType.Text == GARVOTOR_SurfacePoint.elevationType.polar.ToString())
            {
                this.locPoint._ElevationAngle.slopeVal += tVal;
                // Rounding to three decimals keeps repeated steps from drifting, for example 0.1
                // plus 0.2 gives 0.30000000000000004, which rounds to 0.3.
                this.locPoint._ElevationAngle.slopeVal = Math.Round(this.locPoint._ElevationAngle.slopeVal, 3);
                this.setTextBox1(this.locPoint._ElevationAngle.slopeVal.ToString());
            }
            else if (this.comboBoxEditElevationType.Text == GARVOTOR_SurfacePoint.elevationType.relativ.ToString())
            {
                this.locPoint._ElevationOffset += tVal;
                this.locPoint._ElevationOffset = Math.Round(this.locPoint._ElevationOffset, 3);
                this.setTextBox1(this.locPoint._ElevationOffset.ToString());
            }
            else if (this.comboBoxEditElevationType.Text == GARVOTOR_SurfacePoint.elevationType.absolut.ToString())
            {
                // The absolute height is not rounded, unlike the angle and offset branches.
                this.locPoint._PositionZ += tVal;
                this.setTextBox1(this.locPoint._PositionZ.ToString());
            }
            Fachkonzept._Instance.refreshElevation();
        }

        private void setTextBox1(string textBoxText)
        {
            this.textEditVal1.Text = textBoxText;
        }

        private void simpleButtonShowChildren_Click(object sender, EventArgs e)
        {
            // The active surface's children list is emptied before findAllChildrenElevation runs
            // on the edited point.
            TorlaViaCLS._Instance._ActSurface._ListOfAllChildrenOfActivePoint.Clear();
            this.locPoint.findAllChildrenElevation();
            Fachkonzept._Instance.highlightAllChildrenOff(this.locPoint, true);
        }

        private void simpleButtonSelectPoint_Click(object sender, EventArgs e)
        {
            // The new object is only a placeholder; selObject replaces it through the out
            // parameter, and a false result leaves everything unchanged.
            GARVOTOR_SurfacePoint selectedPoint = new GARVOTOR_SurfacePoint();
            GARVOTOR_Surface.NodeType nodeType = GARVOTOR_Surface.NodeType.Punkte;
            Fachkonzept instance = Fachkonzept._Instance;
            if (!instance.selObject(out selectedPoint))
            {
                return;
            }
            // The selected point becomes the active object before ShowPointElevation is called.
            Fachkonzept._Instance.setActObject(Fachkonzept._Instance.ism._ActSurface, nodeType, null, null, null, selectedPoint);
            Fachkonzept._Instance.ShowPointElevation();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, then the base class
            // finishes.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: BeginInit and SuspendLayout calls hold back updates until the matching
        /// EndInit and ResumeLayout at the end. The click and SelectedIndexChanged handlers are
        /// wired here, the step box starts at "1", and the name and reference boxes are read-only,
        /// so reference names change only through picks, setRefPoints or setBoxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.simpleButtonSelectPoint = new SimpleButton();
            this.simpleButtonShowChildren = new SimpleButton();
            this.simpleButtonOK = new SimpleButton();
            this.comboBoxEditDGM = new ComboBoxEdit();
            this.textEditVal2 = new TextEdit();
            this.simpleButtonPlus = new SimpleButton();
            this.simpleButtonMinus = new SimpleButton();
            this.textEditStep = new TextEdit();
            this.comboBoxEditUnit = new ComboBoxEdit();
            this.textEditVal1 = new TextEdit();
            this.simpleButtonRefPoint2 = new SimpleButton();
            this.textEditRefPoint2 = new TextEdit();
            this.simpleButtonRefPoint1 = new SimpleButton();
            this.textEditRefPoint1 = new TextEdit();
            this.comboBoxEditElevationType = new ComboBoxEdit();
            this.textEditPointName = new TextEdit();
            this.layoutControlGroupHight = new LayoutControlGroup();
            this.lc_textEditPointName = new LayoutControlItem();
            this.lc_comboBoxEditElevationType = new LayoutControlItem();
            this.lc_textEditRefPoint1 = new LayoutControlItem();
            this.lc_simpleButtonRefPoint1 = new LayoutControlItem();
            this.lc_textEditRefPoint2 = new LayoutControlItem();
            this.lc_simpleButtonRefPoint2 = new LayoutControlItem();
            this.lc_textEditVal1 = new LayoutControlItem();
            this.lc_textEditStep = new LayoutControlItem();
            this.lc_simpleButtonPlus = new LayoutControlItem();
            this.lc_textEditVal2 = new LayoutControlItem();
            this.lc_comboBoxEditDGM = new LayoutControlItem();
            this.lc_simpleButtonOK = new LayoutControlItem();
            this.layoutControlItemsimpleButtonShowChildren = new LayoutControlItem();
            this.layoutControlItemsimpleButtonSelectPoint = new LayoutControlItem();
            this.lc_simpleButtonMinus = new LayoutControlItem();
            this.lc_comboBoxEditUnit = new LayoutControlItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.comboBoxEditDGM.Properties).BeginInit();
            ((ISupportInitialize)this.textEditVal2.Properties).BeginInit();
            ((ISupportInitialize)this.textEditStep.Properties).BeginInit();
            ((ISupportInitialize)this.comboBoxEditUnit.Properties).BeginInit();
            ((ISupportInitialize)this.textEditVal1.Properties).BeginInit();
            ((ISupportInitialize)this.textEditRefPoint2.Properties).BeginInit();
            ((ISupportInitialize)this.textEditRefPoint1.Properties).BeginInit();
            ((ISupportInitialize)this.comboBoxEditElevationType.Properties).BeginInit();
            ((ISupportInitialize)this.textEditPointName.Properties).BeginInit();
            ((ISupportInitialize)this.layoutControlGroupHight).BeginInit();
            ((ISupportInitialize)this.lc_textEditPointName).BeginInit();
            ((ISupportInitialize)this.lc_comboBoxEditElevationType).BeginInit();
            ((ISupportInitialize)this.lc_textEditRefPoint1).BeginInit();
            ((ISupportInitialize)this.lc_simpleButtonRefPoint1).BeginInit();
            ((ISupportInitialize)this.lc_textEditRefPoint2).BeginInit();
            ((ISupportInitialize)this.lc_simpleButtonRefPoint2).BeginInit();
            ((ISupportInitialize)this.lc_textEditVal1).BeginInit();
            ((ISupportInitialize)this.lc_textEditStep).BeginInit();
            ((ISupportInitialize)this.lc_simpleButtonPlus).BeginInit();
            ((ISupportInitialize)this.lc_textEditVal2).BeginInit();
            ((ISupportInitialize)this.lc_comboBoxEditDGM).BeginInit();
            ((ISupportInitialize)this.lc_simpleButtonOK).BeginInit();
            ((ISupportInitialize)this.layoutControlItemsimpleButtonShowChildren).BeginInit();
            ((ISupportInitialize)this.layoutControlItemsimpleButtonSelectPoint).BeginInit();
            ((ISupportInitialize)this.lc_simpleButtonMinus).BeginInit();
            ((ISupportInitialize)this.lc_comboBoxEditUnit).BeginInit();
            this.SuspendLayout();
            // layoutControl1
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonSelectPoint);
            this.layoutControl1.Controls.Add(this.simpleButtonShowChildren);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEditDGM);
            this.layoutControl1.Controls.Add(this.textEditVal2);
            this.layoutControl1.Controls.Add(this.simpleButtonPlus);
            this.layoutControl1.Controls.Add(this.simpleButtonMinus);
            this.layoutControl1.Controls.Add(this.textEditStep);
            this.layoutControl1.Controls.Add(this.comboBoxEditUnit);
            this.layoutControl1.Controls.Add(this.textEditVal1);
            this.layoutControl1.Controls.Add(this.simpleButtonRefPoint2);
            this.layoutControl1.Controls.Add(this.textEditRefPoint2);
            this.layoutControl1.Controls.Add(this.simpleButtonRefPoint1);
            this.layoutControl1.Controls.Add(this.textEditRefPoint1);
            this.layoutControl1.Controls.Add(this.comboBoxEditElevationType);
            this.layoutControl1.Controls.Add(this.textEditPointName);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Margin = new Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(851, -1009, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroupHight;
            this.layoutControl1.Size = new Size(424, 277);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // simpleButtonSelectPoint
            this.simpleButtonSelectPoint.Location = new Point(394, 2);
            this.simpleButtonSelectPoint.Name = "simpleButtonSelectPoint";
            this.simpleButtonSelectPoint.Size = new Size(28, 25);
            this.simpleButtonSelectPoint.StyleController = this.layoutControl1;
            this.simpleButtonSelectPoint.TabIndex = 21;
            this.simpleButtonSelectPoint.Click += new EventHandler(this.simpleButtonSelectPoint_Click);
            // simpleButtonShowChildren
            this.simpleButtonShowChildren.Location = new Point(360, 2);
            this.simpleButtonShowChildren.Name = "simpleButtonShowChildren";
            this.simpleButtonShowChildren.Size = new Size(30, 25);
            this.simpleButtonShowChildren.StyleController = this.layoutControl1;
            this.simpleButtonShowChildren.TabIndex = 20;
            this.simpleButtonShowChildren.Click += new EventHandler(this.simpleButtonShowChildren_Click);
            // simpleButtonOK
            this.simpleButtonOK.Location = new Point(2, 248);
            this.simpleButtonOK.Margin = new Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new Size(420, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 18;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // comboBoxEditDGM
            this.comboBoxEditDGM.Location = new Point(98, 216);
            this.comboBoxEditDGM.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxEditDGM.Name = "comboBoxEditDGM";
            this.comboBoxEditDGM.Properties.AutoHeight = false;
            this.comboBoxEditDGM.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboBoxEditDGM.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEditDGM.Size = new Size(324, 28);
            this.comboBoxEditDGM.StyleController = this.layoutControl1;
            this.comboBoxEditDGM.TabIndex = 17;
            // textEditVal2
            this.textEditVal2.Location = new Point(98, 190);
            this.textEditVal2.Margin = new Padding(3, 4, 3, 4);
            this.textEditVal2.Name = "textEditVal2";
            this.textEditVal2.Properties.AutoHeight = false;
            this.textEditVal2.Size = new Size(324, 22);
            this.textEditVal2.StyleController = this.layoutControl1;
            this.textEditVal2.TabIndex = 16;
            // simpleButtonPlus
            this.simpleButtonPlus.Location = new Point(360, 158);
            this.simpleButtonPlus.Margin = new Padding(3, 4, 3, 4);
            this.simpleButtonPlus.Name = "simpleButtonPlus";
            this.simpleButtonPlus.Size = new Size(30, 28);
            this.simpleButtonPlus.StyleController = this.layoutControl1;
            this.simpleButtonPlus.TabIndex = 15;
            this.simpleButtonPlus.ToolTip = "Wert erhöhen";
            this.simpleButtonPlus.Click += new EventHandler(this.simpleButtonPlus_Click);
            // simpleButtonMinus
            this.simpleButtonMinus.Location = new Point(394, 158);
            this.simpleButtonMinus.Margin = new Padding(3, 4, 3, 4);
            this.simpleButtonMinus.Name = "simpleButtonMinus";
            this.simpleButtonMinus.Size = new Size(28, 28);
            this.simpleButtonMinus.StyleController = this.layoutControl1;
            this.simpleButtonMinus.TabIndex = 14;
            this.simpleButtonMinus.ToolTip = "Wert verringern";
            this.simpleButtonMinus.Click += new EventHandler(this.simpleButtonMinus_Click);
            // textEditStep
            this.textEditStep.EditValue = "1";
            this.textEditStep.Location = new Point(98, 158);
            this.textEditStep.Margin = new Padding(3, 4, 3, 4);
            this.textEditStep.Name = "textEditStep";
            this.textEditStep.Properties.AutoHeight = false;
            this.textEditStep.Size = new Size(258, 28);
            this.textEditStep.StyleController = this.layoutControl1;
            this.textEditStep.TabIndex = 13;
            // comboBoxEditUnit
            this.comboBoxEditUnit.Location = new Point(360, 126);
            this.comboBoxEditUnit.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxEditUnit.Name = "comboBoxEditUnit";
            this.comboBoxEditUnit.Properties.AutoHeight = false;
            this.comboBoxEditUnit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboBoxEditUnit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEditUnit.Size = new Size(62, 28);
            this.comboBoxEditUnit.StyleController = this.layoutControl1;
            this.comboBoxEditUnit.TabIndex = 12;
            // textEditVal1
            this.textEditVal1.Location = new Point(98, 126);
            this.textEditVal1.Margin = new Padding(3, 4, 3, 4);
            this.textEditVal1.Name = "textEditVal1";
            this.textEditVal1.Properties.AutoHeight = false;
            this.textEditVal1.Size = new Size(258, 28);
            this.textEditVal1.StyleController = this.layoutControl1;
            this.textEditVal1.TabIndex = 11;
            // simpleButtonRefPoint2
            this.simpleButtonRefPoint2.ImageOptions.Location = ImageLocation.TopCenter;
            this.simpleButtonRefPoint2.Location = new Point(392, 93);
            this.simpleButtonRefPoint2.Margin = new Padding(3, 4, 3, 4);
            this.simpleButtonRefPoint2.Name = "simpleButtonRefPoint2";
            this.simpleButtonRefPoint2.Size = new Size(30, 29);
            this.simpleButtonRefPoint2.StyleController = this.layoutControl1;
            this.simpleButtonRefPoint2.TabIndex = 10;
            this.simpleButtonRefPoint2.ToolTip = "Zweiten Referenzpunkt wählen";
            this.simpleButtonRefPoint2.Click += new EventHandler(this.simpleButtonRefPoint2_Click);
            // textEditRefPoint2
            this.textEditRefPoint2.Location = new Point(98, 93);
            this.textEditRefPoint2.Margin = new Padding(3, 4, 3, 4);
            this.textEditRefPoint2.Name = "textEditRefPoint2";
            this.textEditRefPoint2.Properties.AppearanceReadOnly.BackColor = SystemColors.Control;
            this.textEditRefPoint2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditRefPoint2.Properties.AutoHeight = false;
            this.textEditRefPoint2.Properties.ReadOnly = true;
            this.textEditRefPoint2.Size = new Size(290, 29);
            this.textEditRefPoint2.StyleController = this.layoutControl1;
            this.textEditRefPoint2.TabIndex = 9;
            // simpleButtonRefPoint1
            this.simpleButtonRefPoint1.ImageOptions.Location = ImageLocation.TopCenter;
            this.simpleButtonRefPoint1.Location = new Point(392, 61);
            this.simpleButtonRefPoint1.Margin = new Padding(3, 4, 3, 4);
            this.simpleButtonRefPoint1.Name = "simpleButtonRefPoint1";
            this.simpleButtonRefPoint1.Size = new Size(30, 28);
            this.simpleButtonRefPoint1.StyleController = this.layoutControl1;
            this.simpleButtonRefPoint1.TabIndex = 8;
            this.simpleButtonRefPoint1.ToolTip = "Referenzpunkt wählen";
            this.simpleButtonRefPoint1.Click += new EventHandler(this.simpleButtonRefPoint1_Click);
            // textEditRefPoint1
            this.textEditRefPoint1.Location = new Point(98, 61);
            this.textEditRefPoint1.Margin = new Padding(3, 4, 3, 4);
            this.textEditRefPoint1.Name = "textEditRefPoint1";
            this.textEditRefPoint1.Properties.AppearanceReadOnly.BackColor = SystemColors.Control;
            this.textEditRefPoint1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditRefPoint1.Properties.AutoHeight = false;
            this.textEditRefPoint1.Properties.ReadOnly = true;
            this.textEditRefPoint1.Size = new Size(290, 28);
            this.textEditRefPoint1.StyleController = this.layoutControl1;
            this.textEditRefPoint1.TabIndex = 7;
            // comboBoxEditElevationType
            this.comboBoxEditElevationType.Location = new Point(98, 31);
            this.comboBoxEditElevationType.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxEditElevationType.Name = "comboBoxEditElevationType";
            this.comboBoxEditElevationType.Properties.AutoHeight = false;
            this.comboBoxEditElevationType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboBoxEditElevationType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEditElevationType.Size = new Size(324, 26);
            this.comboBoxEditElevationType.StyleController = this.layoutControl1;
            this.comboBoxEditElevationType.TabIndex = 6;
            this.comboBoxEditElevationType.SelectedIndexChanged += new EventHandler(this.comboBoxEditElevationType_SelectedIndexChanged);
            // textEditPointName
            this.textEditPointName.Location = new Point(98, 2);
            this.textEditPointName.Margin = new Padding(3, 4, 3, 4);
            this.textEditPointName.Name = "textEditPointName";
            this.textEditPointName.Properties.AppearanceReadOnly.BackColor = SystemColors.Control;
            this.textEditPointName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditPointName.Properties.AutoHeight = false;
            this.textEditPointName.Properties.ReadOnly = true;
            this.textEditPointName.Size = new Size(258, 25);
            this.textEditPointName.StyleController = this.layoutControl1;
            this.textEditPointName.TabIndex = 4;
            // layoutControlGroupHight
            this.layoutControlGroupHight.CustomizationFormText = "Root";
            this.layoutControlGroupHight.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupHight.GroupBordersVisible = false;
            this.layoutControlGroupHight.Items.AddRange(new BaseLayoutItem[] {
                this.lc_textEditPointName,
                this.lc_comboBoxEditElevationType,
                this.lc_textEditRefPoint1,
                this.lc_simpleButtonRefPoint1,
                this.lc_textEditRefPoint2,
                this.lc_simpleButtonRefPoint2,
                this.lc_textEditVal1,
                this.lc_textEditStep,
                this.lc_simpleButtonPlus,
                this.lc_textEditVal2,
                this.lc_comboBoxEditDGM,
                this.lc_simpleButtonOK,
                this.layoutControlItemsimpleButtonShowChildren,
                this.layoutControlItemsimpleButtonSelectPoint,
                this.lc_simpleButtonMinus,
                this.lc_comboBoxEditUnit });
            this.layoutControlGroupHight.Name = "Root";
            this.layoutControlGroupHight.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupHight.Size = new Size(424, 277);
            this.layoutControlGroupHight.TextVisible = false;
            // lc_textEditPointName
            this.lc_textEditPointName.Control = this.textEditPointName;
            this.lc_textEditPointName.CustomizationFormText = "Punktname";
            this.lc_textEditPointName.Location = new Point(0, 0);
            this.lc_textEditPointName.MinSize = new Size(162, 26);
            this.lc_textEditPointName.Name = "lc_textEditPointName";
            this.lc_textEditPointName.Size = new Size(358, 29);
            this.lc_textEditPointName.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_textEditPointName.Text = "Punktname";
            this.lc_textEditPointName.TextSize = new Size(93, 16);
            // lc_comboBoxEditElevationType
            this.lc_comboBoxEditElevationType.Control = this.comboBoxEditElevationType;
            this.lc_comboBoxEditElevationType.CustomizationFormText = "Höhentyp";
            this.lc_comboBoxEditElevationType.Location = new Point(0, 29);
            this.lc_comboBoxEditElevationType.MaxSize = new Size(0, 30);
            this.lc_comboBoxEditElevationType.MinSize = new Size(162, 30);
            this.lc_comboBoxEditElevationType.Name = "lc_comboBoxEditElevationType";
            this.lc_comboBoxEditElevationType.Size = new Size(424, 30);
            this.lc_comboBoxEditElevationType.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_comboBoxEditElevationType.Text = "Höhentyp";
            this.lc_comboBoxEditElevationType.TextSize = new Size(93, 16);
            // lc_textEditRefPoint1
            this.lc_textEditRefPoint1.Control = this.textEditRefPoint1;
            this.lc_textEditRefPoint1.CustomizationFormText = "Referenzpunkt 1";
            this.lc_textEditRefPoint1.Location = new Point(0, 59);
            this.lc_textEditRefPoint1.Name = "lc_textEditRefPoint1";
            this.lc_textEditRefPoint1.Size = new Size(390, 32);
            this.lc_textEditRefPoint1.Text = "Referenzpunkt 1";
            this.lc_textEditRefPoint1.TextSize = new Size(93, 16);
            // lc_simpleButtonRefPoint1
            this.lc_simpleButtonRefPoint1.Control = this.simpleButtonRefPoint1;
            this.lc_simpleButtonRefPoint1.CustomizationFormText = "lc_simpleButtonRefPoint1";
            this.lc_simpleButtonRefPoint1.Location = new Point(390, 59);
            this.lc_simpleButtonRefPoint1.MaxSize = new Size(34, 32);
            this.lc_simpleButtonRefPoint1.MinSize = new Size(34, 32);
            this.lc_simpleButtonRefPoint1.Name = "lc_simpleButtonRefPoint1";
            this.lc_simpleButtonRefPoint1.Size = new Size(34, 32);
            this.lc_simpleButtonRefPoint1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_simpleButtonRefPoint1.TextSize = new Size(0, 0);
            this.lc_simpleButtonRefPoint1.TextVisible = false;
            // lc_textEditRefPoint2
            this.lc_textEditRefPoint2.Control = this.textEditRefPoint2;
            this.lc_textEditRefPoint2.CustomizationFormText = "Referenzpunkt 2";
            this.lc_textEditRefPoint2.Location = new Point(0, 91);
            this.lc_textEditRefPoint2.Name = "lc_textEditRefPoint2";
            this.lc_textEditRefPoint2.Size = new Size(390, 33);
            this.lc_textEditRefPoint2.Text = "Referenzpunkt 2";
            this.lc_textEditRefPoint2.TextSize = new Size(93, 16);
            // lc_simpleButtonRefPoint2
            this.lc_simpleButtonRefPoint2.Control = this.simpleButtonRefPoint2;
            this.lc_simpleButtonRefPoint2.CustomizationFormText = "lc_simpleButtonRefPoint2";
            this.lc_simpleButtonRefPoint2.Location = new Point(390, 91);
            this.lc_simpleButtonRefPoint2.MaxSize = new Size(34, 33);
            this.lc_simpleButtonRefPoint2.MinSize = new Size(34, 33);
            this.lc_simpleButtonRefPoint2.Name = "lc_simpleButtonRefPoint2";
            this.lc_simpleButtonRefPoint2.Size = new Size(34, 33);
            this.lc_simpleButtonRefPoint2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_simpleButtonRefPoint2.TextSize = new Size(0, 0);
            this.lc_simpleButtonRefPoint2.TextVisible = false;
            // lc_textEditVal1
            this.lc_textEditVal1.Control = this.textEditVal1;
            this.lc_textEditVal1.CustomizationFormText = "Wert 1";
            this.lc_textEditVal1.Location = new Point(0, 124);
            this.lc_textEditVal1.MaxSize = new Size(0, 32);
            this.lc_textEditVal1.MinSize = new Size(162, 32);
            this.lc_textEditVal1.Name = "lc_textEditVal1";
            this.lc_textEditVal1.Size = new Size(358, 32);
            this.lc_textEditVal1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_textEditVal1.Text = "Wert 1";
            this.lc_textEditVal1.TextSize = new Size(93, 16);
            // lc_textEditStep
            this.lc_textEditStep.Control = this.textEditStep;
            this.lc_textEditStep.CustomizationFormText = "Schrittweite";
            this.lc_textEditStep.Location = new Point(0, 156);
            this.lc_textEditStep.MaxSize = new Size(0, 32);
            this.lc_textEditStep.MinSize = new Size(162, 32);
            this.lc_textEditStep.Name = "lc_textEditStep";
            this.lc_textEditStep.Size = new Size(358, 32);
            this.lc_textEditStep.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_textEditStep.Text = "Schrittweite";
            this.lc_textEditStep.TextSize = new Size(93, 16);
            // lc_simpleButtonPlus
            this.lc_simpleButtonPlus.Control = this.simpleButtonPlus;
            this.lc_simpleButtonPlus.CustomizationFormText = "lc_simpleButtonPlus";
            this.lc_simpleButtonPlus.Location = new Point(358, 156);
            this.lc_simpleButtonPlus.MaxSize = new Size(34, 32);
            this.lc_simpleButtonPlus.MinSize = new Size(34, 32);
            this.lc_simpleButtonPlus.Name = "lc_simpleButtonPlus";
            this.lc_simpleButtonPlus.Size = new Size(34, 32);
            this.lc_simpleButtonPlus.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_simpleButtonPlus.TextSize = new Size(0, 0);
            this.lc_simpleButtonPlus.TextVisible = false;
            // lc_textEditVal2
            this.lc_textEditVal2.Control = this.textEditVal2;
            this.lc_textEditVal2.CustomizationFormText = "Wert 2";
            this.lc_textEditVal2.Location = new Point(0, 188);
            this.lc_textEditVal2.MinSize = new Size(162, 26);
            this.lc_textEditVal2.Name = "lc_textEditVal2";
            this.lc_textEditVal2.Size = new Size(424, 26);
            this.lc_textEditVal2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_textEditVal2.Text = "Wert 2";
            this.lc_textEditVal2.TextSize = new Size(93, 16);
            // lc_comboBoxEditDGM
            this.lc_comboBoxEditDGM.Control = this.comboBoxEditDGM;
            this.lc_comboBoxEditDGM.CustomizationFormText = "DGM";
            this.lc_comboBoxEditDGM.Location = new Point(0, 214);
            this.lc_comboBoxEditDGM.MaxSize = new Size(0, 32);
            this.lc_comboBoxEditDGM.MinSize = new Size(162, 32);
            this.lc_comboBoxEditDGM.Name = "lc_comboBoxEditDGM";
            this.lc_comboBoxEditDGM.Size = new Size(424, 32);
            this.lc_comboBoxEditDGM.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_comboBoxEditDGM.Text = "DGM";
            this.lc_comboBoxEditDGM.TextSize = new Size(93, 16);
            // lc_simpleButtonOK
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new Point(0, 246);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new Size(424, 31);
            this.lc_simpleButtonOK.TextSize = new Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // layoutControlItemsimpleButtonShowChildren
            this.layoutControlItemsimpleButtonShowChildren.Control = this.simpleButtonShowChildren;
            this.layoutControlItemsimpleButtonShowChildren.Location = new Point(358, 0);
            this.layoutControlItemsimpleButtonShowChildren.MaxSize = new Size(34, 29);
            this.layoutControlItemsimpleButtonShowChildren.MinSize = new Size(34, 29);
            this.layoutControlItemsimpleButtonShowChildren.Name = "layoutControlItemsimpleButtonShowChildren";
            this.layoutControlItemsimpleButtonShowChildren.Size = new Size(34, 29);
            this.layoutControlItemsimpleButtonShowChildren.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItemsimpleButtonShowChildren.TextSize = new Size(0, 0);
            this.layoutControlItemsimpleButtonShowChildren.TextVisible = false;
            // layoutControlItemsimpleButtonSelectPoint
            this.layoutControlItemsimpleButtonSelectPoint.Control = this.simpleButtonSelectPoint;
            this.layoutControlItemsimpleButtonSelectPoint.Location = new Point(392, 0);
            this.layoutControlItemsimpleButtonSelectPoint.MaxSize = new Size(32, 29);
            this.layoutControlItemsimpleButtonSelectPoint.MinSize = new Size(32, 29);
            this.layoutControlItemsimpleButtonSelectPoint.Name = "layoutControlItemsimpleButtonSelectPoint";
            this.layoutControlItemsimpleButtonSelectPoint.Size = new Size(32, 29);
            this.layoutControlItemsimpleButtonSelectPoint.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItemsimpleButtonSelectPoint.TextSize = new Size(0, 0);
            this.layoutControlItemsimpleButtonSelectPoint.TextVisible = false;
            // lc_simpleButtonMinus
            this.lc_simpleButtonMinus.Control = this.simpleButtonMinus;
            this.lc_simpleButtonMinus.CustomizationFormText = "lc_simpleButtonMinus";
            this.lc_simpleButtonMinus.Location = new Point(392, 156);
            this.lc_simpleButtonMinus.MaxSize = new Size(32, 32);
            this.lc_simpleButtonMinus.MinSize = new Size(32, 32);
            this.lc_simpleButtonMinus.Name = "lc_simpleButtonMinus";
            this.lc_simpleButtonMinus.Size = new Size(32, 32);
            this.lc_simpleButtonMinus.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_simpleButtonMinus.TextSize = new Size(0, 0);
            this.lc_simpleButtonMinus.TextVisible = false;
            // lc_comboBoxEditUnit
            this.lc_comboBoxEditUnit.Control = this.comboBoxEditUnit;
            this.lc_comboBoxEditUnit.CustomizationFormText = "Einheit";
            this.lc_comboBoxEditUnit.Location = new Point(358, 124);
            this.lc_comboBoxEditUnit.MaxSize = new Size(66, 32);
            this.lc_comboBoxEditUnit.MinSize = new Size(66, 32);
            this.lc_comboBoxEditUnit.Name = "lc_comboBoxEditUnit";
            this.lc_comboBoxEditUnit.Size = new Size(66, 32);
            this.lc_comboBoxEditUnit.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_comboBoxEditUnit.Text = "Einheit";
            this.lc_comboBoxEditUnit.TextSize = new Size(0, 0);
            this.lc_comboBoxEditUnit.TextVisible = false;
            // xctrlPointElevation
            this.AutoScaleDimensions = new SizeF(7f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "xctrlPointElevation";
            this.Size = new Size(424, 277);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.comboBoxEditDGM.Properties).EndInit();
            ((ISupportInitialize)this.textEditVal2.Properties).EndInit();
            ((ISupportInitialize)this.textEditStep.Properties).EndInit();
            ((ISupportInitialize)this.comboBoxEditUnit.Properties).EndInit();
            ((ISupportInitialize)this.textEditVal1.Properties).EndInit();
            ((ISupportInitialize)this.textEditRefPoint2.Properties).EndInit();
            ((ISupportInitialize)this.textEditRefPoint1.Properties).EndInit();
            ((ISupportInitialize)this.comboBoxEditElevationType.Properties).EndInit();
            ((ISupportInitialize)this.textEditPointName.Properties).EndInit();
            ((ISupportInitialize)this.layoutControlGroupHight).EndInit();
            ((ISupportInitialize)this.lc_textEditPointName).EndInit();
            ((ISupportInitialize)this.lc_comboBoxEditElevationType).EndInit();
            ((ISupportInitialize)this.lc_textEditRefPoint1).EndInit();
            ((ISupportInitialize)this.lc_simpleButtonRefPoint1).EndInit();
            ((ISupportInitialize)this.lc_textEditRefPoint2).EndInit();
            ((ISupportInitialize)this.lc_simpleButtonRefPoint2).EndInit();
            ((ISupportInitialize)this.lc_textEditVal1).EndInit();
            ((ISupportInitialize)this.lc_textEditStep).EndInit();
            ((ISupportInitialize)this.lc_simpleButtonPlus).EndInit();
            ((ISupportInitialize)this.lc_textEditVal2).EndInit();
            ((ISupportInitialize)this.lc_comboBoxEditDGM).EndInit();
            ((ISupportInitialize)this.lc_simpleButtonOK).EndInit();
            ((ISupportInitialize)this.layoutControlItemsimpleButtonShowChildren).EndInit();
            ((ISupportInitialize)this.layoutControlItemsimpleButtonSelectPoint).EndInit();
            ((ISupportInitialize)this.lc_simpleButtonMinus).EndInit();
            ((ISupportInitialize)this.lc_comboBoxEditUnit).EndInit();
            this.ResumeLayout(false);
        }
    }
}
