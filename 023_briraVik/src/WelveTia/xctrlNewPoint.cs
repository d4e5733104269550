/*
 * Builds new surface points from this panel. The user types or picks X/Y, chooses whether they are
 * absolute coordinates or offsets from a reference point, and chooses how elevation is given: as a
 * slope, as an offset to a reference, or as an absolute value. Each X/Y edit and each reference
 * pick calls refreshPoint, which rebuilds the preview point in setPoint and draws it temporarily.
 * OK validates and applies the elevation settings in testAndSetValues, adds the point to the
 * surface, and then setNextPointState makes it the reference for the next point and proposes the
 * next name. The handlers all share locPoint, the two reference points and the last picked
 * coordinates.
 */
using DevExpress.XtraEditors;
using LanbeTec;
using System;
using System.Windows.Forms;

namespace WelveTia
{
    public partial class xctrlNewPoint : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Preview point; setPoint replaces it with a new object on every refresh, and OK adds
        /// whichever instance is current.
        /// </summary>
        LanbeTec.GARVOTOR_SurfacePoint locPoint;
        /// <summary>
        /// Last coordinates returned by pickCoordinates; they keep -99999 until the first pick, and
        /// calcValue uses X and Y in the slope case.
        /// </summary>
        double locX = -99999;
        double locY = -99999;
        double locZ = -99999;

        /// <summary>
        /// Reference for relative X/Y offsets and for elevation; picking a position reference sets
        /// both, picking an elevation reference sets only the latter.
        /// </summary>
        LanbeTec.GARVOTOR_SurfacePoint refPointPos = null;
        LanbeTec.GARVOTOR_SurfacePoint refPointElev = null;

        public xctrlNewPoint()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so these images replace the ones the designer code
            // loaded from resources.
            setIcons();
        }

        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("SYSTEM.CHECK", true, 24, 24);
            simpleButtonPickText.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AICON.TEXT", true, 24, 24);
            simpleButtonPickText.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonPickPosRef.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AICON.POINT", true, 24, 24);
            simpleButtonPickPos.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AICON.POINT", true, 24, 24);
            simpleButtonPickElevRef.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AICON.POINT", true, 24, 24);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Nothing is added when any input fails; the error texts set during validation stay on
            // the fields.
            if (!testAndSetValues())
            {
                return;
            }
            TorlaVia.TorlaViaCLS._Instance.addPointToSurface(locPoint);
            TorlaVia.Fachkonzept._Instance.setActObject(TorlaVia.Fachkonzept._Instance.ism._ActSurface, GARVOTOR_Surface.NodeType.Punkte, null, null, null, locPoint);
            // Called after adding, so the point just added becomes both references for the next
            // point.
            setNextPointState();
        }

        /// <summary>
        /// Setzt den Realtiv und den Höhenbezug, nach Neuanlage eines Punktes
        /// </summary>
        private void setNextPointState()
        {
            if (locPoint != null)
            {
                refPointPos = locPoint;
                refPointElev = locPoint;
                textEditRefpointPos.Text = locPoint._PointName;
                textEditRefPointElev.Text = locPoint._PointName;
            }
            textEditName.Text = TorlaVia.TorlaViaCLS._Instance.getNextNewPointName(TorlaVia.TorlaViaCLS._Instance._ActSurface);
            // With no points on the surface there is nothing to refer to, so the check boxes are
            // locked and elevation is forced to index 2, the absolute-elevation entry (third item
            // in the combo list).
            if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfacePointList.Count == 0)
            {
                checkEditAbsolut.Enabled = false;
                checkEditRelativ.Enabled = false;
                comboBoxEditConstrType.SelectedIndex = 2;
                comboBoxEditConstrType.Enabled = false;
                return;
            }
            checkEditAbsolut.Enabled = true;
            checkEditRelativ.Enabled = true;
            comboBoxEditConstrType.Enabled = true;

        }

        private bool testAndSetValues()
        {
            double xVal = 0;
            double yVal = 0;
            double zVal = 0;
            bool returnVal = false;
            string errStr = "";
            // Empty fields count as zero, and the zero is written back into the editor.
            if (textEditX.Text == "") { textEditX.Text = "0"; }
            if (textEditY.Text == "") { textEditY.Text = "0"; }
            if (textEditValue.Text == "") { textEditValue.Text = "0"; }




            errStr = TorlaVia.Languages.property._Instance.invalidValue;
            // Dots are turned into the current decimal separator before parsing, so "12.5" parses
            // under any culture, and "12,5" too when the culture uses a comma as decimal separator.
            if (!double.TryParse(textEditX.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out xVal))
            {
                textEditX.ErrorText = errStr;
                textEditX.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                returnVal = true;
            }
            if (!double.TryParse(textEditY.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out yVal))
            {
                textEditY.ErrorText = errStr;
                textEditY.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                returnVal = true;
            }
            if (!double.TryParse(textEditValue.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out zVal))
            {
                textEditValue.ErrorText = errStr;
                textEditValue.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                returnVal = true;
            }
            // Relative position needs a reference name; every check above runs before this return,
            // so all invalid fields get their error at once.
            if (!checkEditAbsolut.Checked && textEditRefpointPos.Text == "")
            {
                errStr = TorlaVia.Languages.property._Instance.missingValue;
                textEditRefpointPos.ErrorText = errStr;
                textEditRefpointPos.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                returnVal = true;
            }
            if (returnVal)
            {
                return false;
            }
            // Rebuilds locPoint from the fields, so the elevation settings below go onto the
            // current position.
            refreshPoint();
            // The elevation mode is found by comparing the combo text with the localized item
            // strings; text matching none of them leaves _HoehenTyp as the new point had it.
            string constrType = comboBoxEditConstrType.Text;
            if (constrType == TorlaVia.Languages.property._Instance.slopeQestion)
            {
                locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.polar;
                // In slope mode the entered value is stored as a percentage, e.g. 2.5 means 2.5 %.
                locPoint._ElevationAngle.slopeVal = zVal;
                locPoint._ElevationAngle.locUnit = GARVOTOR_Slope.slopeUnit.Prozent;
            }
            else if (constrType == TorlaVia.Languages.property._Instance.offsetToReferenzQestion)
            {
                locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.relativ;
                locPoint._ElevationOffset = zVal;
            }
            else if (constrType == TorlaVia.Languages.property._Instance.absoluteElevQuestion)
            {
                locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.absolut;
                locPoint._PositionZ = zVal;
            }
            // Absolute elevation needs no reference; slope and offset modes take the current
            // elevation reference.
            if (locPoint._HoehenTyp != GARVOTOR_SurfacePoint.elevationType.absolut)
            {
                locPoint._RefPointElevation1 = refPointElev;
            }
            locPoint.setAllRefpointsElevAsChilds();
            locPoint.setAllRefpointsPosAsChilds();
            return true;
        }
        private void showError(string errText)
        {
            MessageBox.Show(errText, TorlaVia.Languages.general._Instance.attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        private void simpleButtonPickPos_Click(object sender, EventArgs e)
        {
            TorlaVia.TorlaViaCLS._Instance.pickCoordinates(out  locX, out  locY, out  locZ);
            // An empty elevation field is filled from the picked Z, converted by calcValue for the
            // current mode.
            if (textEditValue.Text == "")
            {
                calcValue(locZ.ToString());
            }
            // Absolute coordinates are shown when absolute is checked or no reference name is set;
            // otherwise the pick is shown as an offset, e.g. picked X 105.5 with reference X 100
            // gives 5.500. Each text change then triggers refresh.
            if (checkEditAbsolut.Checked || (!checkEditAbsolut.Checked && textEditRefpointPos.Text == ""))
            {
                textEditX.Text = string.Format("{0:0.000}", locX);
                textEditY.Text = string.Format("{0:0.000}", locY);
            }
            else
            {
                textEditX.Text = string.Format("{0:0.000}", (locX - refPointPos._PositionX));
                textEditY.Text = string.Format("{0:0.000}", (locY - refPointPos._PositionY));
            }
        }

        /// <summary>
        /// Legt den Punkt anhand der angegeben Daten an
        /// </summary>
        private bool setPoint()
        {
            // A new object on every call, so the preview carries no values from an earlier state.
            locPoint = new GARVOTOR_SurfacePoint();
            locPoint._PointName = textEditName.Text;

            // Without an elevation value, the position reference's Z is offered as a starting
            // value through calcValue.
            if (refPointPos != null)
            {
                if (textEditValue.Text == "")
                {
                    calcValue(refPointPos._PositionZ.ToString());
                }
            }
            // Same absolute-or-relative rule as in simpleButtonPickPos_Click; absolute writes
            // _PositionX/_PositionY, relative links refPointPos and writes the offsets.
            if (checkEditAbsolut.Checked || (!checkEditAbsolut.Checked && textEditRefpointPos.Text == ""))
            {
                locPoint._LageTyp = GARVOTOR_SurfacePoint.positionType.absolut;
                locPoint._RefPointPosition1 = null;

                if (textEditX.Text != "")
                {
                    double xWert = 0d;
                    // A text that fails to parse leaves the coordinate as the new point had it.
                    if (double.TryParse(textEditX.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out xWert))
                    {
                        locPoint._PositionX = xWert;
                    }
                }
                if (textEditY.Text != "")
                {
                    double yWert = 0d;
                    if (double.TryParse(textEditY.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out yWert))
                    {
                        locPoint._PositionY = yWert;
                    }
                }
            }
            else
            {

                locPoint._LageTyp = GARVOTOR_SurfacePoint.positionType.relativ;
                locPoint._RefPointPosition1 = refPointPos;
                if (textEditX.Text != "")
                {
                    double xWert = 0d;
                    if (double.TryParse(textEditX.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out xWert))
                    {
                        locPoint._PositionOffsetX = xWert;
                    }
                }
                if (textEditY.Text != "")
                {
                    double yWert = 0d;
                    if (double.TryParse(textEditY.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out yWert))
                    {
                        locPoint._PositionOffsetY = yWert;
                    }
                }
            }
            // Any exception from the position calculation is caught and reported as false, so
            // refreshPoint then skips the preview drawing.
            try
            {
                locPoint.calculatePosition();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void refreshPoint()
        {
            if (setPoint())
            {
                TorlaVia.Fachkonzept._Instance.drawTemp(locPoint);
            }
        }

        private void calcValue(string retVal)
        {
            double doubleVal = 0;
            double returnVal = 0;
            // In absolute-elevation mode the value is copied into the field as text, unchanged.
            if (comboBoxEditConstrType.Text == TorlaVia.Languages.property._Instance.absoluteElevQuestion)
            {
                textEditValue.Text = retVal;
                return;
            }
            // Parsed with the current culture; if parsing fails doubleVal stays 0.
            bool test = double.TryParse(retVal, out doubleVal);
            if (comboBoxEditConstrType.Text == TorlaVia.Languages.property._Instance.slopeQestion)
            {
                // Passes the elevation reference, the last picked X/Y and the parsed height to the
                // surface tools to get the slope value.
                returnVal = LanbeTec.GARVOTOR_SurfaceTools._Instance.getSlopeToPoint(refPointElev, locX, locY, doubleVal);
            }
            else if (comboBoxEditConstrType.Text == TorlaVia.Languages.property._Instance.offsetToReferenzQestion)
            {
                // Example: reference Z 12.345 and value 10 give 2.345.
                returnVal = System.Math.Round((refPointElev._PositionZ - doubleVal), 3);
            }
            textEditValue.Text = returnVal.ToString();
        }
        private void simpleButtonPickPosRef_Click(object sender, EventArgs e)
        {
            // The current preview point is passed along, and a null result means the pick was
            // cancelled. In that case the previous references and their names stay.
            GARVOTOR_SurfacePoint picked = TorlaVia.Fachkonzept._Instance.pickRefPoint(locPoint);
            if (picked == null)
            {
                return;
            }
            refPointPos = picked;
            refPointElev = refPointPos;
            textEditRefpointPos.Text = refPointPos._PointName;
            textEditRefPointElev.Text = refPointPos._PointName;
            refreshPoint();
        }

        private void simpleButtonPickElevRef_Click(object sender, EventArgs e)
        {
            // Unlike the position pick, only the elevation reference and its name change here.
            GARVOTOR_SurfacePoint picked = TorlaVia.Fachkonzept._Instance.pickRefPoint(locPoint);
            if (picked == null)
            {
                return;
            }
            refPointElev = picked;
            textEditRefPointElev.Text = refPointElev._PointName;
            refreshPoint();
        }

        private void comboBoxEditConstrType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void checkEditAbsolut_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps exactly one of the two boxes checked: checking one clears the other, and
            // clearing the only checked one checks it again. Setting Checked here raises the other
            // box's handler, which then finds nothing left to change.
            if (checkEditAbsolut.Checked)
            {
                checkEditRelativ.Checked = false;
            }
            else if (!checkEditRelativ.Checked)
            {
                checkEditAbsolut.Checked = true;
            }
            // The position reference can only be picked in relative mode.
            if (checkEditAbsolut.Checked)
            {
                simpleButtonPickPosRef.Enabled = false;
            }
            else { simpleButtonPickPosRef.Enabled = true; }
        }

        private void xctrlNewPoint_Load(object sender, EventArgs e)
        {
            // setNextPointState runs first, then absolute position and absolute elevation (index
            // 2) become the defaults, even when the surface already has points.
            setNextPointState();
            checkEditAbsolut.Checked = true;
            comboBoxEditConstrType.SelectedIndex = 2;
        }

        private void simpleButtonPickText_Click(object sender, EventArgs e)
        {
            string retVal = "";
            if (TorlaVia.TorlaViaCLS._Instance.getPickedText(out retVal))
            {
                double doubleVal = 0;
                // The picked text is turned into a number and back into current-culture text
                // before calcValue parses it.
                bool test = talneRa.IF.getDoubleFromText(retVal, out doubleVal);
                retVal = doubleVal.ToString();
                calcValue(retVal);
            }
        }

        private void checkEditRelativ_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditRelativ.Checked)
            {
                checkEditAbsolut.Checked = false;
            }
            else if (!checkEditAbsolut.Checked)
            {
                checkEditRelativ.Checked = true;
            }
        }

        /// <summary>
        /// Wired to EditValueChanged of the X and Y editors, so every change there redraws the
        /// preview.
        /// </summary>
        private void refresh(object sender, EventArgs e)
        {
            refreshPoint();
        }
    }
}
