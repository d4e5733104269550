/*
 * Edits one manhole in the drawing, keeping form fields, two pick points and a temporary preview
 * in step. InitialiseForm runs on Load and sets up the controls for a new or an existing manhole.
 * For an existing one it seeds baseCheckPoint and coverCheckPoint from the manhole, and the Leave
 * handlers keep updating them from the coordinate fields. UserHasPicked and HasBothPickPoints read
 * these points to decide whether closing needs a save prompt and whether cover or shaft geometry
 * may be recalculated. Closing or Cancel goes through TestSaveByClosing, and Cancel then restores
 * the SaveBackup copy into the manhole when changes are discarded.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeometrieManager;
using ixderen;
using ixderen.LineDataFunctions;
using zendaZa;
using torvaRel;
using talneRa;
using solsaBex;
using solvino;
using lorlaZa;
using fennoNor;
using System;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    /// <summary>
    /// Form zur Bearbeitung der grafischen und tabellarischen Daten unterirdscher Kanalstrukturen: 
    ///  - Kanalschächte
    ///  - Bearbeitungsschacht
    ///  - Fitting
    ///  - Auqarohr
    ///  - Polygonale Bauwerke
    /// </summary>
    public partial class frmEditSchachtDX : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Empties and locks the diameter and cover-offset fields, the cover pick button, the
        /// channel-type combo and the polygon controls, so none of these values can be entered.
        /// </summary>
        private void setCtrlsForFictive()
        {
            textBoxSD.Text = "";
            textBoxDD.Text = "";
            textBoxDX.Text = "";
            textBoxDY.Text = "";
            textBoxSD.Enabled = false;
            textBoxDD.Enabled = false;
            textBoxDX.Enabled = false;
            textBoxDY.Enabled = false;
            buttonPickManholeCoverCenter.Enabled = false;
            comboGerinneTyp.Enabled = false;
            SetPolyCtrls(false);
        }

        /// <summary>
        /// Runs the grip tool on the manhole's text block in a fresh interactive context and closes
        /// that context afterwards. It then redraws the whole net so the moved label appears in the
        /// drawing.
        /// </summary>
        private void buttonLabel_Click(object sender, EventArgs e)
        {
            graphicInteractiveGripTool._Instance.PerformWithSingleObject(GI.CreateInteractiveContext(), 
                currentManhole.textBlock, true, null);
            graphicInteractiveGripTool._Instance.GC.CloseContext();
            WeldeLin.Get().DrawNet(); 
        }

        /// <summary>
        /// True as soon as either point has X and Y. For an existing manhole InitialiseForm seeds
        /// both points, so this is true from the start.
        /// </summary>
        private bool UserHasPicked()
        {
            return baseCheckPoint.HasValues2D || coverCheckPoint.HasValues2D;
        }

        /// <summary>
        /// A non-modal instance is never really closed: the close is cancelled and
        /// TestSaveByClosing hides the form instead, so the instance can be shown again. A modal
        /// instance closes normally.
        /// </summary>
        private void frmEditSchacht_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Modal)
            {
                e.Cancel = true;
                TestSaveByClosing(out _);
            }
        }
        /// <summary>
        /// Item1 tells whether the save dialog was answered and Item2 holds the chosen mode. It
        /// starts as (false, cancelChanges), which is also the result when nothing was picked or
        /// the data is already saved. In that case CancelAll hides the form without asking.
        /// </summary>
        private void TestSaveByClosing(out (bool, windowCloseMode) 
                                            useractivity)
        {
            WeldeLin.Get().clearMGL();
            useractivity = (false, windowCloseMode.cancelChanges);
            if (UserHasPicked())
            {
                if (!isSaved)
                {
                    // The dialog result is not used; the decision is read from the closeMode of
                    // the shared dialog instance.
                    DialogResult dirs = xFrmSaveOrCancel.Get().ShowDialog();
                    windowCloseMode mode = xFrmSaveOrCancel.Get().closeMode;
                    if (mode == windowCloseMode.cancelClosing)
                    {
                        // The user wants to keep editing, so the form stays visible and edit mode
                        // stays on.
                        useractivity = (true, windowCloseMode.cancelClosing);
                        return;
                    }
                    else if (mode == windowCloseMode.saveData)
                    {
                        // Edit mode is switched off before TestAndSave runs.
                        currentManhole.isEditMode = false;
                        TestAndSave();
                        HideMe();
                        useractivity = (true, windowCloseMode.saveData);
                        return;
                    }
                    else if (mode == windowCloseMode.cancelChanges)
                    {
                        CancelAll();
                        useractivity = (true, windowCloseMode.cancelChanges);
                        return;
                    }
                    // Any other mode leaves the form open and the tuple at its default.
                    return;
                }
            }
            CancelAll();
        }

        /// <summary>
        /// Only leaves edit mode, drops the interactive context and hides the form. The manhole's
        /// data is not reverted here; buttonCancel_Click calls RestoreBackup for that.
        /// </summary>
        private void CancelAll()
        {
            currentManhole.isEditMode = false;
            currentManhole.cancelInteactiveContex();
            HideMe();
        }

        private void buttonCutArc_Click(object sender, EventArgs e)
        {
            frmCutArcDevEx fan = new();
            fan.Show();
        }

        /// <summary>
        /// Writes the point into both the cover and base X/Y fields with three decimals. Z goes
        /// only into the cover Z field, unformatted. A throwaway GarvotorSchacht with both centres
        /// at the point is drawn into the cleared TGL as a preview.
        /// </summary>
        public void setManHoleCoord(GeoPoint3D gp)
        {
            textBoxDX.Text = garvotorFormat.format(gp.X, 3);
            textBoxDY.Text = garvotorFormat.format(gp.Y, 3);
            // An X of exactly zero is taken as "no point", so the Z field is left blank.
            if (gp.X == 0)
            {
                textBoxDZ.Text = "";
            }
            else
            {
                textBoxDZ.Text = gp.Z.ToString();
            }

            textBoxSX.Text = garvotorFormat.format(gp.X, 3); ;
            textBoxSY.Text = garvotorFormat.format(gp.Y, 3); ;
            GarvotorSchacht nm = new GarvotorSchacht();
            nm.Schachtmitte = gp;
            nm.Deckelmitte = gp;
            WeldeLin.Get().GC.TGL.Clear();
            WeldeLin.Get().drawStandardManhole(WeldeLin.Get().GC.TGL, nm, false, true);
            WeldeLin.Get().GC.RedrawTemp();
        }

        /// <summary>
        /// If TestSubForm returns false, nothing happens. Otherwise the save/close dialog runs
        /// first, so the polygon warning below comes after the user's choice there.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (!TestSubForm())
            {
                return;
            }
            TestSaveByClosing(out (bool, windowCloseMode) useractivity);
            if (!isNew)
            {
                if (tempPL != null)
                {
                    // Answering No leaves the temporary polyline and skips the restore and redraw
                    // that follow.
                    if (garvotorMessageBox.ShowMessage("Die temporär erzeugte polygonale Linie \nwird durch Abbruch der Aktion gelöscht!",
                        null) == DialogResult.No)
                    {
                        return;
                    }
                    baseModuleInterface.GI.ClearTempGraphic();
                }

                // cancelChanges is also the default result, so the backup is restored too when
                // nothing was picked or the data was already saved. Example: an existing manhole
                // opened and cancelled untouched gives (false, cancelChanges), then RestoreBackup.
                if (useractivity.Item2 == windowCloseMode.cancelChanges)
                {
                    RestoreBackup();
                }
                WeldeLin.Get().GC.TGL.Clear();
                WeldeLin.Get().GC.MGL.Clear();
                WeldeLin.Get().DrawNet();
            }
            else
            {
                // A new manhole has no backup to restore; it is simply dropped as the interface's
                // current manhole.
                kanalUserInterface._Instance.CurrentManhole = null;
            }
            // The check points are kept only when the user chose to keep the form open, so the
            // next close still sees the picks.
            if (useractivity.Item2 != windowCloseMode.cancelClosing)
                ResetCheckPoints();
        }

        /// <summary>
        /// Passing false locks cancel, save and the drain-type combo; true unlocks them.
        /// </summary>
        private void EnableButtonsWhileDigitizing(bool isEnabled)
        {
            buttonCancel.Enabled = isEnabled;
            buttonSave.Enabled = isEnabled;
            comboBoxDrainType.Enabled = isEnabled;
        }

        /// <summary>
        /// A wall thickness above zero is required before a picked line is turned into a polygonal
        /// manhole. The line is closed and reversed if counter-clockwise, so tempPL is always
        /// clockwise. It is then handed to the options dialog together with the thickness.
        /// </summary>
        private void buttonPolygon_Click(object sender, EventArgs e)
        {
            if (!TestWallThicknesss(out double val))
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Für die Berechnung des polygonalen Schachts muss die\n" + 
                    "Wandstärke angegeben sein und größer als 0 sein!",
                    "Polygonaler Schacht");
                return;
            }
            // Old preview graphics are cleared before picking, so they are gone even if no line is
            // picked.
            WeldeLin.Get().GC.TGL.Clear();
            WeldeLin.Get().GC.RedrawTemp();
            CommonDataNamedLine cdl = baseModuleLineEdit._Instance.GetPickedLine();
            if (cdl == null)
            {
                return;
            }
            cdl.Close();
            if (cdl.IsCounterClockwise())
                cdl.Reverse();
            tempPL = cdl.CreatePolyline3D();
            
            frmPickOptionsDevEx frm = new(currentManhole, tempPL, val);
            frm.ShowDialog();
            frm.Dispose();
            // The dialog may change the manhole's wall thickness, so the field is refreshed from
            // the manhole afterwards.
            textBoxWandstaerke.Text = currentManhole.Wandstaerke.ToString();
            TestAndSetMidPoint();
        }

        /// <summary>
        /// A centre is computed inside the polygon only when both X and Y fields are empty. A
        /// centre the user already typed, even partly, is kept.
        /// </summary>
        private void TestAndSetMidPoint()
        {
            if (textBoxSX.Text == "")
            {
                if (textBoxSY.Text == "")
                {
                    GeoPoint gp = currentManhole.SetMidPointInPoly();
                    textBoxSX.Text = garvotorFormat.format(gp.X, 3);
                    textBoxSY.Text = garvotorFormat.format(gp.Y, 3);
                }
            }
        }

        /// <summary>
        /// New manholes always have their number checked; existing ones only when the trimmed text
        /// differs from backupNumber. Example: an existing "12" typed as " 12 " trims to "12" and
        /// is not rechecked. A number that fails the check is cleared.
        /// </summary>
        private void textBoxNumber_Leave(object sender, EventArgs e)
        {
            if (isNew || ((!isNew) && (textBoxNumber.Text.Trim() != backupNumber)))
            {
                if (!WeldeLin.Get().testDrainNumber(textBoxNumber.Text.Trim(), false))
                {
                    textBoxNumber.Text = "";
                }
            }
        }

        private void frmEditSchacht_Load(object sender, EventArgs e)
        {
            InitialiseForm();
        }

        /// <summary>
        /// fireEvents is false during setup, so handlers such as checkBoxNN_CheckedChanged ignore
        /// the programmatic changes. It is set back to true only at the end.
        /// </summary>
        public void InitialiseForm()
        {
            fireEvents = false;
            if (currentManhole == null)
            {
                return;
            }
            tempPL = null;
            enableCtrls(true);
            setTextboxes();
            if (isNew)
            {
                setNextDrainNumber();
                Text = "Schacht hinzufügen";
                SetPolyCtrls(false);
            }
            else
            {
                // Seeding both check points from the stored centres makes HasBothPickPoints true
                // at once, so rotation and diameter recalculation work without picking again.
                baseCheckPoint = new PointNullable(currentManhole.Schachtmitte);
                coverCheckPoint = new PointNullable(currentManhole.StandardShaft.CenterCover);
                if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    butRotate.Enabled = false;
                }
                else
                {
                    butRotate.Enabled = true;
                }
                Text = "Schachtinformationen Nummer: " + currentManhole.Nummer;
                if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                {
                    SetPolyCtrls(true);
                    wasPoly = true;
                }
                else
                {
                    SetPolyCtrls(false);
                    wasPoly = false;
                }
                // The axis button is only switched on here and never off. A form reused for a
                // non-Kombi manhole keeps the state from before.
                if (currentManhole.entwaesserungsType == entwTypeList.Kombi)
                {
                    bAxisPoints.Enabled = true;
                }

            }
            // The channel-type list is rebuilt from WeldeLin on each setup, so it reflects the
            // current GerinneTypen.
            comboGerinneTyp.Properties.Items.Clear();
            foreach (string s in WeldeLin.Get().GerinneTypen)
            {
                comboGerinneTyp.Properties.Items.Add(s);
            }
            setCtrlsByType(false);
            fireEvents = true;
        }

        /// <summary>
        /// Takes copies of number, type, centre, polygon shape, base diameter, standard shaft and
        /// each entry shaft so RestoreBackup can undo an edit. previousBaseDiameter is reset too,
        /// so the first textBoxSD_Leave compares against the loaded diameter.
        /// </summary>
        private void SaveBackup()
        {
            backupNumber = currentManhole.Nummer;
            backupManholeType = currentManhole.ManholeType;
            backupCenter = currentManhole.Schachtmitte.createCopy();
            if (currentManhole.polyShape != null)
            {
                backupShape = currentManhole.polyShape.CreateCopy();
            }
            backupBaseDiameter = currentManhole.BasisDurchmesser;
            previousBaseDiameter = currentManhole.BasisDurchmesser;
            backupShaft = currentManhole.StandardShaft.CreateCopy();
            backupShafts.Clear();
            foreach (EntryShaft es in currentManhole.EntryShafts)
            {
                backupShafts.Add(es.CreateCopy());
            }
        }

        /// <summary>
        /// Writes the backup values back into the manhole. The type goes through SetManholeType
        /// with false, and the entry shafts are replaced as a whole via RefrehsShafts.
        /// </summary>
        private void RestoreBackup()
        {
            currentManhole.Nummer = backupNumber;
            currentManhole.SetManholeType(backupManholeType, false);
            currentManhole.Schachtmitte = backupCenter;         
            currentManhole.polyShape = backupShape;
            currentManhole.BasisDurchmesser = backupBaseDiameter;
            currentManhole.StandardShaft = backupShaft;
            currentManhole.RefrehsShafts(backupShafts);
        }

        /// <summary>
        /// Switches the base and cover X/Y fields and both pick buttons together; the Z fields are
        /// not affected.
        /// </summary>
        private void enableCtrls(bool isActive)
        {
            textBoxSX.Enabled = isActive;
            textBoxDX.Enabled = isActive;
            textBoxSY.Enabled = isActive;
            textBoxDY.Enabled = isActive;
            buttonPickManholeCenter.Enabled = isActive;
            buttonPickManholeCoverCenter.Enabled = isActive;
        }

        /// <summary>
        /// Takes the cover height from a text picked in the drawing. Text that does not parse as a
        /// number is ignored, leaving the field and the point unchanged. A valid value is written
        /// with three decimals and into coverCheckPoint's Z.
        /// </summary>
        private void buttonPickManholeText_Click(object sender, EventArgs e)
        {
            string s = "";
            if (WeldeLin.Get().selectTextAsText("Pick der Lage des Deckelzentrums", out s))
            {
                if (IF.getDoubleFromText(s, out double val))
                {
                    textBoxDZ.Text = garvotorFormat.format(val, 3);
                    coverCheckPoint.SetZ(val);
                }
            }
        }

        /// <summary>
        /// Same flow as the cover height, but for the base Z field and baseCheckPoint.
        /// </summary>
        private void buttonPickBottomText_Click(object sender, EventArgs e)
        {
            string s = "";
            if (WeldeLin.Get().selectTextAsText("Pick der Lage des Mittelpunktes auf der Sohle", out s))
            {
                if (IF.getDoubleFromText(s, out double val))
                {
                    textBoxSZ.Text = garvotorFormat.format(val, 3);
                    baseCheckPoint.SetZ(val);
                }
            }
        }

        private void cBisAutomaticFall_CheckedChanged(object sender, EventArgs e)
        {
            setFallText();
        }

        /// <summary>
        /// For a non-Kombi manhole the user must first agree to switch the type. Yes sets combo
        /// entry 3 and the manhole's type to Kombi; No aborts. The axis form is then opened
        /// non-modally on the same manhole.
        /// </summary>
        private void bAxisPoints_Click(object sender, EventArgs e)
        {
            if (currentManhole.entwaesserungsType != entwTypeList.Kombi)
            {
                if (garvotorMessageBox.ShowMessage("Der Kanaltyp, der für diesen Schacht hinterlegt wird, entspricht nicht einem Kombinationskanal." + Environment.NewLine + "Soll der Kanaltyp daher für diesen Schacht auf Kombination umgestellt und die Achskoordinaten eingegeben werden?",
                    null) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    comboBoxTyp.SelectedIndex = 3;
                    currentManhole.entwaesserungsType = entwTypeList.Kombi;
                }
            }

            garvotorForm liForm = new garvotorForm("* Achsen eingeben", false, true);
            liForm.AddControl(new xCtrlAxisDistance(currentManhole));
            liForm.Show();
        }

        /// <summary>
        /// Without both pick points only a question is shown and its answer is not used. A round
        /// manhole rotates its cover. A polygonal one finds a base point and distance on the inner
        /// shape, then moves cover and shaft with half their upper and lower diameters as radii.
        /// Example: UpperDiameter 0.6 gives radius 0.3.
        /// </summary>
        private void butRotate_Click(object sender, EventArgs e)
        {
            if (!HasBothPickPoints())
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(@"Soll der Deckelmittelpunkt an den Schachtmittelpunkt
gesetzt (moved) werden?", "Schachtdeckel moven");
                return;
            }
            if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.rund)
            {
                currentManhole.RotateCover();
            }
            else if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                GeoPoint p = currentManhole.GetBasePointOnInnerShape(currentManhole.StandardShaft.CenterCover, out double distance);
                currentManhole.StandardShaft.MoveCover(p, distance, currentManhole.StandardShaft.UpperDiameter / 2);
                currentManhole.StandardShaft.MoveShaft(p, distance, currentManhole.StandardShaft.LowerDiameter / 2);
                coverCheckPoint.Set2D(currentManhole.StandardShaft.CenterCover);
                currentManhole.RefreshPreview();
            }
            // The cover X/Y fields are refreshed for every type, even when neither branch changed
            // anything.
            SetCoverCenterTexts2D(currentManhole.StandardShaft.CenterCover);
        }

        /// <summary>
        /// Switches the height label, then replaces the base Z field with cover Z minus base Z when
        /// neither is zero. Example: 105.2 and 3.0 give 102.200. Toggling back gives 105.2 - 102.2
        /// = 3.000, so the two states convert into each other.
        /// </summary>
        private void checkBoxNN_CheckedChanged(object sender, EventArgs e)
        {
            if (!fireEvents) return;
            if (checkBoxNN.Checked)
            {
                layoutControlItemSchachtHöhe.Text = "Höhe des Geländes";
            }
            else
            {
                layoutControlItemSchachtHöhe.Text = "Sohle";
            }
            bool suc = garvotorFormat.TryParse(textBoxDZ.Text, out double d1);
            suc = garvotorFormat.TryParse(textBoxSZ.Text, out double d2);
            if (d1!=0 && d2!=0)
                textBoxSZ.Text = garvotorFormat.format(d1 - d2, 3);
        }

        /// <summary>
        /// A non-zero building top is required; otherwise an error text is shown. The cover height
        /// from the Z field is passed to the entry-shaft control. Its FormClosed handler clears the
        /// entryShafts reference, so the field is only set while that control is open.
        /// </summary>
        private void butEntryShafts_Click(object sender, EventArgs e)
        {
            if (!garvotorFormat.TryParse(textBoxBuildingTop.Text, out double d) || 
                d == 0)
            {
                textBoxBuildingTop.ErrorText = "Gelände-Oberkante muss angegeben werden";
                return;
            }
            garvotorFormat.TryParse(textBoxDZ.Text, out double topManhole);

            garvotorForm liForm = new garvotorForm("Zuläufe erzeugen", false, true);
            entryShafts = new ctrlEntryShafts(currentManhole, topManhole);
            entryShafts.FormClosed += XCtrlPavementBaseData1_SeletetedGroupChanged;
            liForm.AddControl(entryShafts);
            liForm.Show();
        }

        private void XCtrlPavementBaseData1_SeletetedGroupChanged(object sender, EventArgs e)
        {
            entryShafts = null;
        }

        /// <summary>
        /// Records the diameter as it was on entry, so Leave can tell whether it really changed.
        /// </summary>
        private void textBoxSD_Enter(object sender, EventArgs e)
        {
            bool suc = garvotorFormat.TryParse(textBoxSD.Text, out previousBaseDiameter);
        }

        /// <summary>
        /// Changes under 0.01 skip recalculation. Example: 1.000 to 1.005 differs by 0.005, so
        /// cover, shaft distance and preview stay as they are. A larger change moves the cover or
        /// manhole without a pick, resets the shaft distance and redraws.
        /// </summary>
        private void textBoxSD_Leave(object sender, EventArgs e)
        {
            SetBaseDiameter();
            if (Math.Abs(currentManhole.BasisDurchmesser - previousBaseDiameter) < 0.01)
            {
                return;
            }
            TestCoverManholeDist(pickModeCenter.NoPick, out bool _);
            SetShaftManholeDist();
            RefreshTempGrafic();
        }

        /// <summary>
        /// centerHasMoved stays false unless both pick points exist and MoveCoverOrManhole reports
        /// a move.
        /// </summary>
        private void TestCoverManholeDist(pickModeCenter pickMode, out bool centerHasMoved)
        {
            centerHasMoved = false;
            if (!HasBothPickPoints())
            {
                return;
            }
            currentManhole.MoveCoverOrManhole(pickMode, out centerHasMoved);
        }

        private bool HasBothPickPoints()
        {
            if (!coverCheckPoint.HasValues2D || !baseCheckPoint.HasValues2D)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The shaft distance is only recalculated once both pick points exist.
        /// </summary>
        private void SetShaftManholeDist()
        {
            if (!HasBothPickPoints())
            {
                return;
            }
            currentManhole.SetShaftManholeDist();
        }

        /// <summary>
        /// The DX/DY/DZ fields feed coverCheckPoint and the SX/SY/SZ fields feed baseCheckPoint,
        /// one axis per handler. Through these points the typed coordinates reach UserHasPicked and
        /// HasBothPickPoints.
        /// </summary>
        private void textBoxDX_Leave(object sender, EventArgs e)
        {
            bool suc = garvotorFormat.TryParse(textBoxDX.Text, out double val);
            coverCheckPoint.SetX(val);
        }

        private void textBoxDY_Leave(object sender, EventArgs e)
        {
            bool suc = garvotorFormat.TryParse(textBoxDY.Text, out double val);
            coverCheckPoint.SetY(val);
        }

        private void textBoxDZ_Leave(object sender, EventArgs e)
        {
            bool suc = garvotorFormat.TryParse(textBoxDZ.Text, out double val);
            coverCheckPoint.SetZ(val);
        }

        private void textBoxSX_Leave(object sender, EventArgs e)
        {
            bool suc = garvotorFormat.TryParse(textBoxSX.Text, out double val);
            baseCheckPoint.SetX(val);
        }

        private void textBoxSY_Leave(object sender, EventArgs e)
        {
            bool suc = garvotorFormat.TryParse(textBoxSY.Text, out double val);
            baseCheckPoint.SetY(val);
        }

        private void textBoxSZ_Leave(object sender, EventArgs e)
        {
            bool suc = garvotorFormat.TryParse(textBoxSZ.Text, out double val);
            baseCheckPoint.SetZ(val);
        }

        /// <summary>
        /// The picked text is copied unparsed into the number field.
        /// </summary>
        private void buttonManholeName_Click(object sender, EventArgs e)
        {
            string s = "";
            if (WeldeLin.Get().selectTextAsText("Pick des Namens (nur der Zahlenteil!)", out s))
            {
                textBoxNumber.Text = s;
            }
        }

        /// <summary>
        /// Unlike the Z fields, the soil height is written with ToString instead of the
        /// three-decimal formatter.
        /// </summary>
        private void buttonSoilText_Click(object sender, EventArgs e)
        {
            string s = "";
            if (WeldeLin.Get().selectTextAsText("Pick der Höhe des Geländes", out s))
            {
                if (IF.getDoubleFromText(s, out double val))
                {
                    textBoxSoilHeigth.Text = val.ToString();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
