/*
 * Edits the position of one surface point. The position-type combo box decides, through
 * setControlsActive, which reference-point buttons are enabled and which value fields are shown.
 * Reference points come from the pick buttons, and numbers come from the text fields. Each edit
 * runs refresh, then refreshPoint, then setPoint: setPoint writes the fields into locPoint and
 * recalculates it, and drawTemp shows the result. callDialog prepares the control, filling the
 * combo once and choosing a new blank point or the active point. OK then validates with
 * testAndSetValues and either adds the new point or replaces the edited one, recording an undo
 * copy.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanbeTec;
using briraVik.Properties;
using TorlaVia;

namespace WelveTia
{
    public partial class xctrlPointPosition : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// locPoint is the point being edited. refPoint1 to refPoint3 hold the chosen references
        /// until setPoint copies them into locPoint. oldPoint is the separate copy taken by
        /// callDialog when an existing point is edited; it is used for the undo entry and passed to
        /// addPointToSurface as the point being replaced.
        /// </summary>
        private GARVOTOR_SurfacePoint locPoint, refPoint1, refPoint2, refPoint3, oldPoint;

        /// <summary>
        /// Makes fillcombo run only on the first callDialog, so the position types are not added to
        /// the combo twice.
        /// </summary>
        private bool isCotrolLoaded = false;
        /// <summary>
        /// The last X/Y text typed for the absolut type and for the relativ type, kept apart:
        /// refresh stores them, and a type change restores the matching pair, so switching away and
        /// back keeps each type's own values.
        /// </summary>
        private string posXAbsolut = "", posYAbsolut = "", posXRelativ = "", posYRelativ = "";

        /// <summary>
        /// The selected position type as its enum name. The combo shows spaces where the enum name
        /// has underscores, so "polar absoluter Winkel" is stored as "polar_absoluter_Winkel" and
        /// compared against positionType.ToString().
        /// </summary>
        private string selVal = GARVOTOR_SurfacePoint.positionType.interpoliert.ToString();

        /// <summary>
        /// Starts true and is set to false only when OK saves an existing point; addNewPoint reads
        /// it.
        /// </summary>
        public bool isCanceled = true;
        /// <summary>
        /// setBoxes turns doRefresh off while it fills the fields, so each EditValueChanged does
        /// not recalculate and redraw from a half-filled form.
        /// </summary>
        private bool isNewPoint = true, doRefresh = true;

        public xctrlPointPosition()
        {
            InitializeComponent();
            setIcons();
        }

        #region public

        /// <summary>
        /// Loads 24x24 images from the image management; every pick and select button uses the same
        /// "select16x16" image.
        /// </summary>
        private void setIcons()
        {
            simpleButtonSelectPoint.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("select16x16", true, 24, 24);
            simpleButtonShowChildren.Image = garvotor_Imagemanagement.Management._Instance.GetImage("imgShowChildren", true, 24, 24);
            simpleButtonRefPoint1.Image = garvotor_Imagemanagement.Management._Instance.GetImage("select16x16", true, 24, 24);
            simpleButtonRefPoint2.Image = garvotor_Imagemanagement.Management._Instance.GetImage("select16x16", true, 24, 24);
            simpleButtonRefPoint3.Image = garvotor_Imagemanagement.Management._Instance.GetImage("select16x16", true, 24, 24);
            simpleButtonPick.Image = garvotor_Imagemanagement.Management._Instance.GetImage("select16x16", true, 24, 24);
            simpleButtonOK.Image = garvotor_Imagemanagement.Management._Instance.GetImage("done16x16", true, 24, 24);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Records the copy taken in callDialog, which holds the state before editing, under
            // the modify label.
            if (oldPoint != null)
                TorlaViaCLS._Instance.addPointToUndoList(oldPoint, Resources.Position_Modify);

            // On failure testAndSetValues has already shown its message and nothing is saved. On
            // success it has also written the field values into locPoint.
            if (!testAndSetValues()) return;

            // Unlocks the combo that callDialog disables for a first point, so the next point can
            // use any type.
            if (!comboBoxEditPositionType.Enabled)
                comboBoxEditPositionType.Enabled = true;

            if (isNewPoint)
            {
                // After a new point is added and made active, resetText prepares the next new
                // point with this one as its first position reference, so points can be entered
                // one after another.
                TorlaViaCLS._Instance.addPointToSurface(locPoint);
                Fachkonzept._Instance.setActObject(Fachkonzept._Instance.ism._ActSurface, GARVOTOR_Surface.NodeType.Punkte, null, null, null, locPoint);
                resetText();
            }
            else
            {
                isCanceled = false;
                // Passes both the edited point and its pre-edit copy, so the surface can replace
                // the old state.
                TorlaViaCLS._Instance.addPointToSurface(locPoint, oldPoint);
                Fachkonzept._Instance.setActObject(Fachkonzept._Instance.ism._ActSurface, GARVOTOR_Surface.NodeType.Punkte, null, null, null, locPoint);
            }
        }

        /// <summary>
        /// isNew picks between a fresh point and editing TorlaViaCLS's active point. isFirstPoint
        /// forces combo index 0 and disables the combo, because the first point of a surface gets
        /// no choice of type.
        /// </summary>
        public void callDialog(bool isNew, bool isFirstPoint)
        {
            if (!isCotrolLoaded)
            {
                fillcombo();
                isCotrolLoaded = true;
            }

            if (isNew)
            {
                isNewPoint = true;
                // resetText below replaces locPoint again, with a new point whose first position
                // reference is the point created here.
                locPoint = new GARVOTOR_SurfacePoint();

                resetText();
                textEditPointName.Focus();
                textEditPointName.Text = TorlaViaCLS._Instance.getNextNewPointName(TorlaViaCLS._Instance._ActSurface);
                // Choosing index 0 runs comboBoxEditPositionType_SelectedIndexChanged when the
                // index actually changes, and that applies the field layout for that type.
                comboBoxEditPositionType.SelectedIndex = 0;
                simpleButtonShowChildren.Enabled = false;
                // Selecting another point only makes sense while editing an existing one, so the
                // button is hidden for new points.
                lc_simpleButtonSelectPoint.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                isNewPoint = false;
                // locPoint is the active point itself and is changed in place. oldPoint is a
                // separate copy made with set() before any edit.
                locPoint = TorlaViaCLS._Instance._ActPoint;
                oldPoint = new GARVOTOR_SurfacePoint();
                oldPoint.set(locPoint);

                setBoxes();

                simpleButtonShowChildren.Enabled = true;
                lc_simpleButtonSelectPoint.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            }

            if (isFirstPoint)
            {
                // Index 0 is the first string delivered by _getPositionTypeAsString, because
                // fillcombo adds the strings in that order.
                comboBoxEditPositionType.SelectedIndex = 0;
                comboBoxEditPositionType.Enabled = false;
            }
            else
            {
                comboBoxEditPositionType.Enabled = true;
            }
        }

        /// <summary>
        /// Copies locPoint into the form with doRefresh off, then turns it back on at the end.
        /// </summary>
        private void setBoxes()
        {
            doRefresh = false;

            textEditPointName.Text = locPoint._PointName;

            if (locPoint._RefPointPosition1 != null)
                textEditRefPoint1.Text = locPoint._RefPointPosition1._PointName;
            else
                textEditRefPoint1.Text = "";

            if (locPoint._RefPointPosition2 != null)
                textEditRefPoint2.Text = locPoint._RefPointPosition2._PointName;
            else
                textEditRefPoint2.Text = "";

            if (locPoint._RefPointPosition3 != null)
                textEditRefPoint3.Text = locPoint._RefPointPosition3._PointName;
            else
                textEditRefPoint3.Text = "";

            // Validation and setPoint read these fields, so they must start from the point's
            // current references and not from an earlier edit.
            refPoint1 = locPoint._RefPointPosition1;
            refPoint2 = locPoint._RefPointPosition2;
            refPoint3 = locPoint._RefPointPosition3;

            // Which value fields are filled depends on the stored type: absolut writes X/Y, both
            // polar types write the angle into textEditX, and relativ writes the offsets.
            // Interpoliert and Winkelhalbierende leave X/Y unchanged.
            if (locPoint._LageTyp == GARVOTOR_SurfacePoint.positionType.absolut)
            {
                textEditX.Text = locPoint._PositionX.ToString();
                textEditY.Text = locPoint._PositionY.ToString();
            }
            else if (locPoint._LageTyp == GARVOTOR_SurfacePoint.positionType.polar_absoluter_Winkel || locPoint._LageTyp == GARVOTOR_SurfacePoint.positionType.polar_relativer_Winkel)
            {
                textEditX.Text = locPoint._PositionAngle.ToString();
            }
            else if (locPoint._LageTyp == GARVOTOR_SurfacePoint.positionType.relativ)
            {
                textEditX.Text = locPoint._PositionOffsetX.ToString();
                textEditY.Text = locPoint._PositionOffsetY.ToString();
            }

            // The reverse of the selVal conversion: underscores become spaces so the text matches
            // a combo item.
            comboBoxEditPositionType.Text = locPoint._LageTyp.ToString().Replace("_", " ");

            doRefresh = true;
        }

        /// <summary>
        /// Prepares the form for a chained new point: the point just saved (locPoint) becomes
        /// refPoint1 and is shown as the first reference, and a fresh locPoint is created with it
        /// as _RefPointPosition1.
        /// </summary>
        private void resetText()
        {
            textEditPointName.Text = TorlaViaCLS._Instance.getNextNewPointName(TorlaViaCLS._Instance._ActSurface);
            refPoint1 = locPoint;
            textEditRefPoint1.Text = locPoint._PointName;
            locPoint = new GARVOTOR_SurfacePoint();
            locPoint._RefPointPosition1 = refPoint1;

            textEditRefPoint2.Text = "";
            textEditRefPoint3.Text = "";
        }

        private void fillcombo()
        {
            foreach (String val in TorlaViaCLS._Instance._getPositionTypeAsString())
            {
                comboBoxEditPositionType.Properties.Items.Add(val);
            }
        }

        /// <summary>
        /// Opens the form for a new point. Returns false while isCanceled is still true; otherwise
        /// it refreshes the surface and returns true.
        /// </summary>
        public bool addNewPoint(bool isFirstPoint)
        {
            callDialog(true, isFirstPoint);

            if (isCanceled)
                return false;
            else
            {
                Fachkonzept._Instance.refreshSurface();
                return true;
            }
        }

        #endregion public

        #region private

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure with one message. Only after
        /// all pass does refreshPoint write the values into locPoint and set the elevation data.
        /// </summary>
        private bool testAndSetValues()
        {
            if (textEditPointName.Text == "")
            {
                showError("Bitte geben Sie die Nummer des Punktes an");
                return false;
            }

            // Only new points are checked for a duplicate name, by exact string comparison against
            // every point of the active surface.
            if (isNewPoint)
            {
                foreach (GARVOTOR_SurfacePoint point in TorlaViaCLS._Instance._ActSurface._SurfacePointList.Values)
                {
                    if (point._PointName == textEditPointName.Text)
                    {
                        showError("Die eingegebene Nummer '" + point._PointName + "' ist schon vorhanden!");
                        return false;
                    }
                }
            }

            // A reference is required exactly when its pick button is enabled, which
            // setControlsActive decides from the type. For example, Winkelhalbierende enables all
            // three, so three names are needed.
            if (simpleButtonRefPoint1.Enabled)
            {
                if (textEditRefPoint1.Text == "")
                {
                    showError("Bitte geben Sie einen Referenzpunkt an");
                    return false;
                }
            }
            if (simpleButtonRefPoint2.Enabled)
            {
                if (textEditRefPoint2.Text == "")
                {
                    showError("Bitte geben Sie einen zweiten Referenzpunkt an");
                    return false;
                }
            }

            if (simpleButtonRefPoint3.Enabled)
            {
                if (textEditRefPoint3.Text == "")
                {
                    showError("Bitte geben Sie einen dritten Referenzpunkt an");
                    return false;
                }
            }

            // References are compared with Equals. A null refPoint2 skips the first test. A null
            // refPoint1 never matches, because refPoint3.Equals(null) is called on the non-null
            // side.
            if (refPoint2 != null && refPoint2.Equals(refPoint1))
            {
                showError("Bitte verwenden sie nicht den gleichen Referenzpunkt zweimal");
                return false;
            }

            if (refPoint3 != null)
            {
                if (refPoint3.Equals(refPoint1))
                {
                    showError("Bitte verwenden sie nicht den gleichen Referenzpunkt zweimal");
                    return false;
                }
                if (refPoint2 != null)
                {
                    if (refPoint3.Equals(refPoint2))
                    {
                        showError("Bitte verwenden sie nicht den gleichen Referenzpunkt zweimal");
                        return false;
                    }
                }
            }

            // X and Y are checked only while their layout items are visible, which is for the
            // absolut and relativ types only. An empty field and an unparsable one give the same
            // message, naming the field by its layout label. Angle, distance and station are not
            // checked here; setPoint handles them.
            double val = 0;
            if (lc_textEditX.Visible)
            {
                if (textEditX.Text == "")
                {
                    showError("Bitte geben Sie einen Wert für die Koordinate " + lc_textEditX.Text + " an");

                    return false;
                }
            }

            if (lc_textEditX.Visible)
            {
                if (textEditX.Text != "")
                {
                    if (!double.TryParse(textEditX.Text, out val))
                    {
                        showError("Bitte geben Sie einen Wert für die Koordinate " + lc_textEditX.Text + " an");
                        return false;
                    }
                }
            }

            if (lc_textEditY.Visible)
            {
                if (textEditY.Text == "")
                {
                    showError("Bitte geben Sie einen Wert für die Koordinate " + lc_textEditY.Text + " an");
                    return false;
                }
            }

            if (lc_textEditY.Visible)
            {
                if (textEditY.Text != "")
                {
                    if (!double.TryParse(textEditY.Text, out val))
                    {
                        showError("Bitte geben Sie einen Wert für die Koordinate " + lc_textEditY.Text + " an");
                        return false;
                    }
                }
            }


            // Writes the checked fields into locPoint, recalculates it and draws it.
            refreshPoint();

            if (isNewPoint)
            {
                // New points get absolute elevation unless the interpoliert branch below overrides
                // it.
                locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.absolut;
            }

            locPoint.setAllRefpointsPosAsChilds();

            // An interpoliert new point also takes its elevation from the same two references that
            // give its position.
            if (selVal == GARVOTOR_SurfacePoint.positionType.interpoliert.ToString() && isNewPoint)
            {
                locPoint._HoehenTyp = GARVOTOR_SurfacePoint.elevationType.interpoliert;
                locPoint._RefPointElevation1 = locPoint._RefPointPosition1;
                locPoint._RefPointElevation2 = locPoint._RefPointPosition2;
                locPoint.setAllRefpointsElevAsChilds();
            }

            return true;
        }

        /// <summary>
        /// Shows a warning box with the caption "ISM"; the result is not used.
        /// </summary>
        private void showError(string errText)
        {
            DialogResult res = MessageBox.Show(errText, "ISM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Clears TempPoint, stores the new type in selVal, and switches the form layout to the
        /// type. The reference boxes show the current references of locPoint, and refreshPoint then
        /// redraws.
        /// </summary>
        private void comboBoxEditPositionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            TorlaViaCLS._Instance.TempPoint = null;
            DisplayByValue();
            selVal = comboBoxEditPositionType.Text.Replace(" ", "_");

            if (selVal == GARVOTOR_SurfacePoint.positionType.absolut.ToString())
            {
                // Absolut needs no reference: only X, Y and the pick button show, and the X/Y
                // typed earlier for absolut come back.
                setControlsActive(false, false, false, true, false, false, false);
                setRefPoints(null, null, null);

                textEditX.Text = posXAbsolut;
                textEditY.Text = posYAbsolut;
            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.polar_absoluter_Winkel.ToString())
            {
                setControlsActive(true, false, false, false, true, true, false);
                setRefPoints(locPoint._RefPointPosition1, null, null);

            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.polar_relativer_Winkel.ToString())
            {
                // Polar relativer Winkel is the only type that shows all of angle, distance and
                // station, with two references.
                setControlsActive(true, true, false, false, true, true, true);
                setRefPoints(locPoint._RefPointPosition1, locPoint._RefPointPosition2, null);
            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.relativ.ToString())
            {
                // Relativ uses one reference plus X/Y offsets, and restores the offsets typed
                // earlier for relativ.
                setControlsActive(true, false, false, true, false, false, false);
                setRefPoints(locPoint._RefPointPosition1, null, null);

                textEditX.Text = posXRelativ;
                textEditY.Text = posYRelativ;
            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.Winkelhalbierende.ToString())
            {
                setControlsActive(true, true, true, false, false, false, false);
                setRefPoints(locPoint._RefPointPosition1, locPoint._RefPointPosition2, locPoint._RefPointPosition3);
            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.interpoliert.ToString())
            {
                // Interpoliert shows only the distance field next to two references; setPoint
                // reads the station of this type from that field.
                setControlsActive(true, true, false, false, false, true, false);
                setRefPoints(locPoint._RefPointPosition1, locPoint._RefPointPosition2, null);
            }
            refreshPoint();
        }

        /// <summary>
        /// Fills a refPoint field only while it is still null, so a reference already picked
        /// survives a change of type. The text boxes show the arguments, which are locPoint's
        /// references.
        /// </summary>
        private void setRefPoints(GARVOTOR_SurfacePoint ref1, GARVOTOR_SurfacePoint ref2, GARVOTOR_SurfacePoint ref3)
        {
            if (refPoint1 == null) refPoint1 = ref1;
            if (refPoint2 == null) refPoint2 = ref2;
            if (refPoint3 == null) refPoint3 = ref3;

            if (ref1 == null)
                textEditRefPoint1.Text = "";
            else
                textEditRefPoint1.Text = ref1._PointName;
            if (ref2 == null)
                textEditRefPoint2.Text = "";
            else
                textEditRefPoint2.Text = ref2._PointName;
            if (ref3 == null)
                textEditRefPoint3.Text = "";
            else
                textEditRefPoint3.Text = ref3._PointName;
        }

        /// <summary>
        /// Enabled flags act on the reference buttons. Visibility flags act on the layout items, so
        /// hidden fields also take no space; the GON label goes with the angle field.
        /// </summary>
        private void setControlsActive(bool refP1Enabled, bool refP2Enabled, bool refP3Enabled, bool XYVisible, bool WinkelVisible, bool AbstandVisible, bool StationVisible)
        {
            simpleButtonRefPoint1.Enabled = refP1Enabled;
            simpleButtonRefPoint2.Enabled = refP2Enabled;
            simpleButtonRefPoint3.Enabled = refP3Enabled;

            if (XYVisible)
            {
                lc_textEditX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_textEditY.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_simpleButtonPick.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lc_textEditX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_textEditY.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_simpleButtonPick.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            if (WinkelVisible)
            {
                lc_textEditWinkel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_labelControlGON.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lc_textEditWinkel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_labelControlGON.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            if (AbstandVisible)
            {
                lc_textEditAbstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lc_textEditAbstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            if (StationVisible)
            {
                lc_textEditStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lc_textEditStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        private void simpleButtonRefPoint1_Click(object sender, EventArgs e)
        {
            // pickRefPoint gets the current point, and a null result means nothing was picked; the
            // previous choice then stays.
            GARVOTOR_SurfacePoint picked = Fachkonzept._Instance.pickRefPoint(locPoint);
            if (picked == null) return;
            // Only the field changes here; refreshPoint then copies it into locPoint through
            // setPoint.
            refPoint1 = picked;
            DisplayByValue();
            textEditRefPoint1.Text = refPoint1._PointName;
            refreshPoint();
        }

        private void simpleButtonRefPoint2_Click(object sender, EventArgs e)
        {
            GARVOTOR_SurfacePoint picked = Fachkonzept._Instance.pickRefPoint(locPoint);
            if (picked == null) return;
            refPoint2 = picked;
            textEditRefPoint2.Text = refPoint2._PointName;
            refreshPoint();
        }

        private void simpleButtonRefPoint3_Click(object sender, EventArgs e)
        {
            GARVOTOR_SurfacePoint picked = Fachkonzept._Instance.pickRefPoint(locPoint);
            if (picked == null) return;
            refPoint3 = picked;
            textEditRefPoint3.Text = refPoint3._PointName;
            refreshPoint();
        }

        private void simpleButtonShowChildren_Click(object sender, EventArgs e)
        {
            // The surface's children list is cleared first, then findAllChildrenPosition runs on
            // this point, and highlightAllChildrenOff gets the point.
            TorlaViaCLS._Instance._ActSurface._ListOfAllChildrenOfActivePoint.Clear();
            locPoint.findAllChildrenPosition();
            Fachkonzept._Instance.highlightAllChildrenOff(locPoint, false);

        }
        /// <summary>
        /// Fills X/Y from a picked location with three decimals. Absolut, or relativ without a
        /// reference, takes the raw coordinates. Relativ with a reference takes the difference: X
        /// 105.25 picked with a reference X of 100 gives 5.250. Z is not used. Setting the text
        /// runs refresh, which stores the value and redraws.
        /// </summary>
        private void simpleButtonPick_Click(object sender, EventArgs e)
        {
            double X, Y, Z;

            bool res = TorlaViaCLS._Instance.pickCoordinates(out X, out Y, out Z);

            if (selVal == GARVOTOR_SurfacePoint.positionType.absolut.ToString() ||
                (selVal == GARVOTOR_SurfacePoint.positionType.relativ.ToString() && textEditRefPoint1.Text == ""))
            {
                textEditX.Text = string.Format("{0:0.000}", X);
                textEditY.Text = string.Format("{0:0.000}", Y);
            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.relativ.ToString())
            {
                textEditX.Text = string.Format("{0:0.000}", X - refPoint1._PositionX);
                textEditY.Text = string.Format("{0:0.000}", Y - refPoint1._PositionY);
            }
        }

        private void textEditVal1_EditValueChanged(object sender, EventArgs e)
        {
            DisplayByValue();
        }

        private void textEditVal2_EditValueChanged(object sender, EventArgs e)
        {
            DisplayByValue();
        }

        private void DisplayByValue()
        {

        }

        /// <summary>
        /// If selObject yields a point, it becomes the active point and Fachkonzept.PointPosition
        /// is called.
        /// </summary>
        private void simpleButtonSelectPoint_Click(object sender, EventArgs e)
        {
            GARVOTOR_SurfacePoint pt = new GARVOTOR_SurfacePoint();

            if (Fachkonzept._Instance.selObject(out pt))
            {
                Fachkonzept._Instance.setActObject(Fachkonzept._Instance.ism._ActSurface, GARVOTOR_Surface.NodeType.Punkte, null, null, null, pt);
                Fachkonzept._Instance.PointPosition();
            }
        }

        /// <summary>
        /// Copies the form into locPoint by selVal and returns whether calculatePosition succeeded.
        /// Each number has '.' replaced by ',' before parsing, so "12.5" is read as "12,5" under
        /// the current culture. Empty fields and numbers that fail to parse leave the previous
        /// value in place; only a bad angle stops with a message.
        /// </summary>
        private bool setPoint()
        {
            if (locPoint == null)
                locPoint = new GARVOTOR_SurfacePoint();

            locPoint._PointName = textEditPointName.Text;

            if (selVal == GARVOTOR_SurfacePoint.positionType.absolut.ToString())
            {
                locPoint._LageTyp = GARVOTOR_SurfacePoint.positionType.absolut;
                if (textEditX.Text != "")
                {
                    double val = 0;
                    if (double.TryParse(textEditX.Text.Replace('.', ','), out val))
                        locPoint._PositionX = val;
                }

                if (textEditY.Text != "")
                {
                    double val = 0;
                    if (double.TryParse(textEditY.Text.Replace('.', ','), out val))
                        locPoint._PositionY = val;
                }
            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.relativ.ToString())
            {
                locPoint._LageTyp = GARVOTOR_SurfacePoint.positionType.relativ;
                locPoint._RefPointPosition1 = refPoint1;

                if (textEditX.Text != "")
                {
                    double val = 0;
                    if (double.TryParse(textEditX.Text.Replace('.', ','), out val))
                        locPoint._PositionOffsetX = val;
                }
                if (textEditY.Text != "")
                {
                    double val = 0;
                    if (double.TryParse(textEditY.Text.Replace('.', ','), out val))
                        locPoint._PositionOffsetY = val;
                }
            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.polar_relativer_Winkel.ToString())
            {
                locPoint._LageTyp = GARVOTOR_SurfacePoint.positionType.polar_relativer_Winkel;
                locPoint._RefPointPosition1 = refPoint1;
                locPoint._RefPointPosition2 = refPoint2;
                if (textEditWinkel.Text != "")
                {
                    GARVOTOR_angleGON val = null;
                    string err = "";

                    // createAngle returns false together with a message text, which is shown
                    // before setPoint gives up.
                    if (!GARVOTOR_angleGON.createAngle(textEditWinkel.Text.Replace('.', ','), out val, out err))
                    {
                        DialogResult res = MessageBox.Show(err, "ISM", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return false;
                    }
                    locPoint._PositionAngle = val;
                }

                if (textEditAbstand.Text != "")
                {
                    double val = 0;
                    if (double.TryParse(textEditAbstand.Text.Replace('.', ','), out val))
                        locPoint._PolarOffset = val;
                }

                if (textEditStation.Text != "")
                {
                    double val = 0;
                    if (double.TryParse(textEditStation.Text.Replace('.', ','), out val))
                        locPoint._InterpolStation = val;
                }

            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.polar_absoluter_Winkel.ToString())
            {
                locPoint._LageTyp = GARVOTOR_SurfacePoint.positionType.polar_absoluter_Winkel;
                locPoint._RefPointPosition1 = refPoint1;

                if (textEditWinkel.Text != "")
                {
                    GARVOTOR_angleGON val = null;
                    string err = "";

                    if (!GARVOTOR_angleGON.createAngle(textEditWinkel.Text.Replace('.', ','), out val, out err))
                    {
                        DialogResult res = MessageBox.Show(err, "ISM", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return false;
                    }
                    locPoint._PositionAngle = val;
                }

                if (textEditAbstand.Text != "")
                {
                    double val = 0;
                    if (double.TryParse(textEditAbstand.Text.Replace('.', ','), out val))
                        locPoint._PolarOffset = val;
                }
            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.interpoliert.ToString())
            {
                locPoint._LageTyp = GARVOTOR_SurfacePoint.positionType.interpoliert;
                locPoint._RefPointPosition1 = refPoint1;
                locPoint._RefPointPosition2 = refPoint2;

                // Unlike the other branches there is no empty check: an empty field simply fails
                // TryParse and keeps the old station.
                double val = 0;
                if (double.TryParse(textEditAbstand.Text.Replace('.', ','), out val))
                    locPoint._InterpolStation = val;
            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.Winkelhalbierende.ToString())
            {
                locPoint._LageTyp = GARVOTOR_SurfacePoint.positionType.Winkelhalbierende;
                locPoint._RefPointPosition1 = refPoint1;
                locPoint._RefPointPosition2 = refPoint2;
                locPoint._RefPointPosition3 = refPoint3;
            }

            // Any exception from calculatePosition turns into false, so refreshPoint skips drawing
            // it.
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

        /// <summary>
        /// Wired to the EditValueChanged of the X, Y, angle, distance and station fields. X/Y text
        /// is remembered per type before the point is redrawn, even while doRefresh is off.
        /// </summary>
        private void refresh(object sender, EventArgs e)
        {
            if (selVal == GARVOTOR_SurfacePoint.positionType.absolut.ToString())
            {
                if (sender == textEditX)
                {
                    posXAbsolut = textEditX.Text;
                }
                else if (sender == textEditY)
                {
                    posYAbsolut = textEditY.Text;
                }
            }
            else if (selVal == GARVOTOR_SurfacePoint.positionType.relativ.ToString())
            {
                if (sender == textEditX)
                {
                    posXRelativ = textEditX.Text;
                }
                else if (sender == textEditY)
                {
                    posYRelativ = textEditY.Text;
                }
            }
            if (doRefresh)
                refreshPoint();
        }

        /// <summary>
        /// Draws only when setPoint succeeded, so after a failed calculation the previous temporary
        /// drawing stays.
        /// </summary>
        private void refreshPoint()
        {
            if (setPoint())
            {
                Fachkonzept._Instance.drawTemp(locPoint);
            }
        }

        #endregion private

    }
}
