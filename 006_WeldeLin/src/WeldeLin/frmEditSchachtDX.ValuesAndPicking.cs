/*
 * Checks and copies the manhole edit form's input into currentManhole, lets the user pick the
 * cover and shaft centres in the drawing, and switches the form's controls between the round,
 * polygonal and fictive shaft types. TestValues checks required fields and elevation rules, and
 * setValues then parses every text box into the manhole, rounding as it goes. The two pick buttons
 * lead to PickCenterpoint, which fills the coordinate boxes through the Set*Texts helpers and
 * TestAndSetElevationText. setCtrlsByType and SetPolyCtrls enable controls and fill default values
 * for the selected type. Most paths end in RefreshTempGrafic, which redraws the temporary manhole
 * preview.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using System.Drawing;
using System.Linq;
using GeometrieManager;

using System.IO.Compression;
using fennoNor;
using solvino;
using solvino.drareTra;
using valtenia.VectorGeometry;
using WeldeLin;
using zendaZa;
using fenreNo;
using ixderen;

namespace WeldeLin
{
    public partial class frmEditSchachtDX : XtraForm
    {

        /// <summary>
        /// Returns true only when the form may be saved. It marks faulty boxes through ErrorText
        /// and may ask the user yes/no questions, where a "No" answer makes it return false.
        /// </summary>
        bool TestValues()
        {
            bool bRetTest = true;
            if (this.textBoxNumber.Text == "")
            {
                this.textBoxNumber.ErrorText = "Eine Schachtnummer muss angegeben werden";
                bRetTest = false;
            }
            double zVal = 0;
            // The required-field checks only clear bRetTest and do not return, so every missing
            // field is checked before the early return below.
            if (this.comboBoxDrainType.Text != GarvotorSchacht.schachtTypeList.fiktiv.ToString())
            {
                if (!HasAnyValue(textBoxDX)) { bRetTest = false; }
                if (!HasAnyValue(textBoxDY)) { bRetTest = false; }
            }
            else
            {
                if (!HasAnyValue(textBoxSoilHeigth)) { bRetTest = false; }
            }

            double deckelZ = 0;

            if (!HasAnyValue(textBoxDZ)) { bRetTest = false; }
            garvotorFormat.TryParse(this.textBoxDZ.Text, out deckelZ);
            if (!HasAnyValue(textBoxSX)) { bRetTest = false; }
            if (!HasAnyValue(textBoxSY)) { bRetTest = false; }
            if (!HasAnyValue(textBoxSZ)) { bRetTest = false; }
            if (!bRetTest) { return bRetTest; }

            double baseZ = GetBaseHeight();

            // Asks for confirmation when the deviation is large rather than rejecting it. For
            // example, deckelZ 115.0 against baseZ 102.5 differs by 12.5 m, which is more than 10,
            // so the user is asked. With checkBoxNN ticked, the wording refers to ground level
            // instead of the trench bottom.
            if (Math.Abs(deckelZ - baseZ) > 10)
            {
                string sErrorMessage = "Die vorgegebene Höhe teicht um " + Math.Abs(deckelZ - baseZ) + " m von der Grabensohle ab.\rWollen Sie trotzdem weiter machen?";
                if (this.checkBoxNN.Checked) { sErrorMessage = "Die vorgegebene Höhe teicht um " + Math.Abs(deckelZ - baseZ) + " m vom Geländeniveau ab.\rWollen Sie trotzdem weiter machen?"; }
                DialogResult resultMessage = garvotorMessageBox.ShowMessage(sErrorMessage, (IWin32Window)null);
                if (resultMessage == DialogResult.No) { return false; }
            }

            // An equal height is also rejected. Both the cover Z box and the shaft Z box get the
            // error, because either one may hold the wrong value.
            if (deckelZ <= baseZ)
            {
                string sTitle = "Die Deckelhöhe";
                if (this.comboBoxDrainType.Text == GarvotorSchacht.schachtTypeList.fiktiv.ToString()) { sTitle = "Die Geländehöhe"; }
                string errorText = sTitle + " muß größer sein als die Grabensohlenhöhe";

                textBoxDZ.ErrorText = errorText;
                textBoxSZ.ErrorText = errorText;
                return false;
            }

            // The cover diameter is required for every type except fictive, and the base diameter
            // only for round shafts.
            if (this.comboBoxDrainType.Text.ToLower() != "fiktiv")
            {
                if (!HasAnyValue(textBoxDD)) { return false; }

                if (this.comboBoxDrainType.Text.ToLower() == "rund")
                {
                    if (!HasAnyValue(textBoxSD)) { return false; }
                }
            }
            // The building top box is enabled only for polygonal shafts (see SetPolyCtrls). Its
            // value must lie above baseZ and must not exceed deckelZ. For example, with deckelZ
            // 100.00 and a top of 99.90 the gap is 0.10, which is under 0.15, so the user is asked
            // whether leaving out the cover is intended.
            if (this.textBoxBuildingTop.Enabled == true)
            {
                bool bParse = garvotorFormat.TryParse(this.textBoxBuildingTop.Text, out zVal);

                if (zVal <= baseZ)
                {
                    textBoxBuildingTop.ErrorText = string.Format("Die Bauwerksoberkante muß größer sein als die Grabensohlenhöhe {0:0.00}...", baseZ);
                    return false;
                }
                if (zVal > deckelZ)
                {
                    textBoxBuildingTop.ErrorText = string.Format("Die Bauwerksoberkante muß kleiner sein als die Deckelhöhe {0:0.00}...", deckelZ);
                    return false;
                }
                if (deckelZ - zVal < 0.15)
                {
                    DialogResult resultMessage = garvotorMessageBox.ShowMessage("Keine Abdeckung ist vorgesehen.\rIst dies bewusst gewählt?", (IWin32Window)null);
                    if (resultMessage == DialogResult.No) { return false; }
                }
            }
            // Ceiling thickness and fixed fall are required only while their boxes are enabled.
            if (this.textBoxCeilingThickness.Enabled == true)
            {
                if (!HasAnyValue(textBoxCeilingThickness)) { return false; }
            }
            if (this.textBoxFall.Enabled == true)
            {
                if (!HasAnyValue(textBoxFall)) { return false; }
            }
            return true;
        }
        /// <summary>
        /// The out value is always the parsed number, but it is stored on the manhole only if it is
        /// at least 0.001. Zero and negative thicknesses are rejected with an error on the box.
        /// </summary>
        bool TestWallThicknesss(out double wallThickness)
        {
            bool bTest = garvotorFormat.TryParse(this.textBoxWandstaerke.Text, out wallThickness);
            if (wallThickness < 0.001)
            {
                textBoxWandstaerke.ErrorText = "Die Wandstärke muß eine positive Zahl sein...";
                return false;
            }

            this.currentManhole.Wandstaerke = wallThickness;
            return true;
        }
        /// <summary>
        /// Skipped once the manhole has been picked. Otherwise the standard shaft's cover centre
        /// becomes Deckelmitte, and its shaft centre takes Deckelmitte's X and Y while keeping its
        /// own Z.
        /// </summary>
        void SetShaftCoordTemporary()
        {
            if (currentManhole.IsManholePicked()) { return; }

            currentManhole.StandardShaft.CenterCover = currentManhole.Deckelmitte;
            currentManhole.StandardShaft.CenterShaft.X = currentManhole.Deckelmitte.X;
            currentManhole.StandardShaft.CenterShaft.Y = currentManhole.Deckelmitte.Y;
        }
        /// <summary>
        /// Writes the form into currentManhole in a fixed order and returns false at the first rule
        /// that fails. Values assigned before that point stay on the manhole. Coordinates are
        /// rounded to 3 decimals, and building top and ceiling thickness to 2.
        /// </summary>
        bool setValues()
        {
            currentManhole.Nummer = this.textBoxNumber.Text;
            currentManhole.typeName = this.comboBoxS_Type.Text;
            double zVal = 0;
            bool bParseDedX = garvotorFormat.TryParse(this.textBoxDX.Text, out zVal);
            currentManhole.Deckelmitte.X = Math.Round(zVal, 3);
            bool bParseDedY = garvotorFormat.TryParse(this.textBoxDY.Text, out zVal);
            currentManhole.Deckelmitte.Y = Math.Round(zVal, 3);
            garvotorFormat.TryParse(this.textBoxDZ.Text, out zVal);
            // For fictive shafts the Z box holds the ground height, so it goes to
            // GroundLevelNewFictive instead of the cover Z.
            if (this.comboBoxDrainType.Text.ToLower() != "fiktiv")
            {
                currentManhole.Deckelmitte.Z = Math.Round(zVal, 3);
            }
            else
            {
                currentManhole.GroundLevelNewFictive = Math.Round(zVal, 3);
            }
            garvotorFormat.TryParse(this.textBoxSX.Text, out zVal);
            currentManhole.Schachtmitte.X = Math.Round(zVal, 3);
            garvotorFormat.TryParse(this.textBoxSY.Text, out zVal);
            currentManhole.Schachtmitte.Y = Math.Round(zVal, 3);
            // The shaft centre's Z always comes from GetBaseHeight, not from the shaft Z text box.
            double baseZ = GetBaseHeight();
            currentManhole.Schachtmitte.Z = Math.Round(baseZ, 3);

            // Must run after Deckelmitte is set, so an unpicked shaft copies the cover coordinates
            // parsed just above.
            SetShaftCoordTemporary();

            bool bParseSoilH = garvotorFormat.TryParse(this.textBoxSoilHeigth.Text, out zVal);
            currentManhole.GroundLevelOld = Math.Round(zVal, 3);
            // A ground level within 0.001 of zero counts as not entered and is not compared. Any
            // other value below the base height aborts the save.
            if (Math.Abs(currentManhole.GroundLevelOld) > .001)
            {
                if (currentManhole.GroundLevelOld < baseZ)
                {
                    DialogResult r01 = garvotorMessageBox.ShowMessage("Die Geländehöhe darf nicht geringer als die Grabensohlenhöhe sein...", "Fehler", null);
                    return false;
                }
            }
            currentManhole.Material = this.comboBoxMat.Text;
            currentManhole.MatTopSection = this.comboBoxMatUp.Text;

            // Diameters, working space, base thickness and wall thickness are read only for
            // non-fictive shafts. SetBaseDiameter also runs the manhole's diameter check.
            if (this.comboBoxDrainType.Text.ToLower() != "fiktiv")
            {
                bool bParseDedD = garvotorFormat.TryParse(this.textBoxDD.Text, out zVal);
                currentManhole.DeckelDurchmesser = zVal;
                SetBaseDiameter();
                bool bParseArbeitsRaum = garvotorFormat.TryParse(this.textBoxArbeitsraum.Text, out zVal);
                currentManhole.Arbeitsraum = zVal;
                bool bParseBodenstaerke = garvotorFormat.TryParse(this.textBoxDickeBoden.Text, out zVal);
                currentManhole.Bodenstaerke = zVal;
                double wallThickness;
                if (!TestWallThicknesss(out wallThickness)) { return false; }

            }
            // Being outside the project range only shows a warning and the save continues. A
            // centre away from the route axis, checked next, aborts the save.
            if (!global::WeldeLin.WeldeLin.Get().isManholeInProjectRange(currentManhole))
            {
                DialogResult r01 = garvotorMessageBox.ShowMessage("Der Schacht liegt aus rein optischen Gründen ausserhalb des Blattrahmens...", "Warnung", null);
            }
            if (!currentManhole.isManholeNearMiddel()) { DialogResult r01 = garvotorMessageBox.ShowMessage("Liegt der Schachtmittel nicht auf der Trassenachse...", "Fehler", null); return false; }

            currentManhole.IsExisting = this.checkBoxExisting.Checked;
            currentManhole.IsAutomaticFall = this.cBisAutomaticFall.Checked;
            currentManhole.HasPanel = this.checkPanel.Checked;
            // The fixed fall is read only when automatic fall is off, and it is stored only if the
            // text parses.
            if (!currentManhole.IsAutomaticFall)
            {
                bool bFixFall = garvotorFormat.TryParse(this.textBoxFall.Text, out zVal);
                if (bFixFall) { currentManhole.FixFall = zVal; }
            }
            currentManhole.entwaesserungsType = WeldeLin.Get().getTypeByString(this.comboBoxTyp.Text);

            // The type is matched on the lower-cased combo text. Text that matches none of the
            // three branches leaves the manhole type unchanged.
            if (this.comboBoxDrainType.Text.ToLower() == "rund") { currentManhole.SetManholeType(GarvotorSchacht.schachtTypeList.rund, false); }
            else if (this.comboBoxDrainType.Text.ToLower() == "polygonal")
            {
                currentManhole.SetManholeType(GarvotorSchacht.schachtTypeList.polygonal, false);
            }
            else if (this.comboBoxDrainType.Text.ToLower() == "fiktiv")
            {
                currentManhole.SetManholeType(GarvotorSchacht.schachtTypeList.fiktiv, false);
            }

            // A polygonal shaft needs a defined shape with at least three points. A missing shape
            // and a shape that is too small each abort with their own message.
            if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                if (currentManhole.polyShape != null)
                {
                    if (currentManhole.polyShape.PL.Count < 3)
                    {
                        DialogResult r01 = garvotorMessageBox.ShowMessage("Die Polygonform muß mindestens drei Punkte haben...", "Information", null);
                        return false;
                    }
                }
                else
                {
                    DialogResult r01 = garvotorMessageBox.ShowMessage("Für den polygonalen Schacht muß eine Form definiert werden...", "Information", null);
                    return false;
                }

                // "Yes" (relabelled as recommended through the localizer) lets the manhole
                // recompute a midpoint inside the polygon. "Cancel" (shown as "Nein") aborts the
                // save.
                if (!currentManhole.IsMidPointInPoly())
                {
                    DialogResult res = garvotorMessageBox.ShowMessage("Der eingelesene Schacht liegt nicht im Polygon. Soll der Mittelpunkt automatisch berechnet werden?", "Test erfolglos", new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }, IconTypes.Frage, new DynamicLocalizer(Localizer.Active) { [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = "Ja (empfohlen)", [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxCancelButtonText] = "Nein" }, null);
                    if (res == DialogResult.Cancel) { return false; }
                    else if (res == DialogResult.Yes)
                    {
                        GeoPoint newPoint = currentManhole.SetMidPointInPoly();
                    }
                }

                // Tests a circle with half the cover diameter as its radius around the shaft
                // centre. For example, a cover diameter of 0.625 gives a radius of 0.3125. The
                // user may choose to ignore a failed test.
                if (!currentManhole.IsManholePointInPoly(currentManhole.DeckelDurchmesser / 2, currentManhole.StandardShaft.CenterShaft))
                {
                    if (garvotorMessageBox.ShowMessage("Der Erlaeuterungskreis liegt nicht im Polygon. Ignorieren?", (IWin32Window)null) == DialogResult.No) { return false; }
                }

                bool bParseBuildingTop = garvotorFormat.TryParse(this.textBoxBuildingTop.Text, out zVal);
                currentManhole._BuildingTop = Math.Round(zVal, 2);
                bool bParseCT = garvotorFormat.TryParse(this.textBoxCeilingThickness.Text, out zVal);
                currentManhole._BuildingCeilingThickness = Math.Round(zVal, 2);
            }
            currentManhole.GerinneTyp = this.comboGerinneTyp.Text;


            return true;
        }
        /// <summary>
        /// Parses the base diameter with commas turned into dots and the invariant culture, so both
        /// "1,2" and "1.2" give 1.2. Unparseable text gives 0. The value is also remembered in
        /// previousBaseDiameter, which setCtrlsByType uses to restore the box when switching back
        /// to round.
        /// </summary>
        void SetBaseDiameter()
        {
            double diameterVal;
            bool bParseD = double.TryParse(this.textBoxSD.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out diameterVal);
            currentManhole.BasisDurchmesser = diameterVal;
            previousBaseDiameter = diameterVal;
            currentManhole.CheckShaftDiameter();
        }

        /// <summary>
        /// Gives the manhole the next free number from the application as its number.
        /// </summary>
        void setNextDrainNumber()
        {
            int nextNumber = WeldeLin.Get().getNextManholeNumber();
            currentManhole.Nummer = nextNumber.ToString();
        }

        /// <summary>
        /// Starts picking the shaft centre in the drawing.
        /// </summary>
        private void buttonPickManholeCenter_Click(object sender, EventArgs e)
        {
            bool bRet = PickCenterpoint(pickModeCenter.Center);
        }
        /// <summary>
        /// Starts picking the cover centre in the drawing.
        /// </summary>
        private void buttonPickManholeCoverCenter_Click(object sender, EventArgs e)
        {
            bool bRet = PickCenterpoint(pickModeCenter.Cover);
        }
        /// <summary>
        /// Fills only the cover X and Y boxes with 3 decimals and leaves the Z box as it is.
        /// </summary>
        private void SetCoverCenterTexts2D(GeoPoint3D center)
        {
            this.textBoxDX.Text = garvotorFormat.format(center.X, 3);
            this.textBoxDY.Text = garvotorFormat.format(center.Y, 3);
        }
        /// <summary>
        /// X and Y are written only when both are present. The Z value goes through
        /// TestAndSetElevationText, which may ask before replacing an existing height.
        /// </summary>
        private void SetCoverCenterTexts(PointNullable center)
        {
            if (center.HasValues2D)
            {
                this.textBoxDX.Text = garvotorFormat.format(center.X.Value, 3);
                this.textBoxDY.Text = garvotorFormat.format(center.Y.Value, 3);
            }
            TestAndSetElevationText(this.textBoxDZ, center.Z);
        }
        private void SetManholeCenterTexts(PointNullable center)
        {
            if (center.HasValues2D)
            {
                this.textBoxSX.Text = garvotorFormat.format(center.X.Value, 3);
                this.textBoxSY.Text = garvotorFormat.format(center.Y.Value, 3);
            }
            TestAndSetElevationText(this.textBoxSZ, center.Z);
            // A picked height means an absolute elevation, so checkBoxNN is ticked.
            if (center.HasValueZ) { this.checkBoxNN.Checked = true; }
        }

        /// <summary>
        /// Returns false if the user aborts the pick. It throws when the manhole has no standard
        /// shaft. The current base diameter is applied to the manhole before picking.
        /// </summary>
        bool PickCenterpoint(pickModeCenter pickMode)
        {
            this.SetBaseDiameter();

            PointNullable point;
            string sNumber;
            if (!PointPicker.PickPointWithTest(kanalModuleInterface.GraficSoureSewerModule, pickMode.GetDescription(), out point, out sNumber)) { return false; }

            if (currentManhole.StandardShaft == null) throw new Exception(string.Format("Fehler im Modul frmEditSchacht beim Schachtmittelpunkt {0}...", currentManhole));

            if (pickMode == pickModeCenter.Cover)
            {
                // For a round shaft the picked point becomes the cover centre. If the shaft centre
                // already has X and Y, a negative signed cover-to-base distance only triggers a
                // warning.
                if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                {
                    this.coverCheckPoint = point;
                    currentManhole.StandardShaft.CenterCover.SetCoord(coverCheckPoint);
                    SetCoverCenterTexts(coverCheckPoint);
                    if (WeldeLin.HasCoordinates2D(currentManhole.Schachtmitte))
                    {

                        valtenia.VectorGeometry.Point centerCheckpoint = new valtenia.VectorGeometry.Point(point.X.Value, point.Y.Value, 0);
                        double distance;
                        double distanceCenter = currentManhole.GetCoverBaseDistance(centerCheckpoint, out distance);
                        if (distanceCenter < 0) //If Meshaft and Coveraft are swaped....
                        {
                            DialogResult result = garvotorMessageBox.ShowMessage("Dieser Schacht liegt in Fahrtrichtung gesehen weiter hinten als der Deckel.", "Warnung", null);
                        }
                    }
                    else
                    {
                        // Without a shaft centre, the shaft is placed DistCoverCenter below the
                        // cover in Y. For example, a cover at (500.000, 200.000) with
                        // DistCoverCenter 0.5 puts the shaft at (500.000, 199.500).
                        GeoPoint cp = new GeoPoint(point.X.Value, point.Y.Value - currentManhole.DistCoverCenter);
                        this.baseCheckPoint.Set2D(cp);
                        this.currentManhole.Schachtmitte.set(cp);
                        SetManholeCenterTexts(this.baseCheckPoint);
                    }
                    SetShaftManholeDist();
                    currentManhole.RefreshPreview();
                }
                else if (currentManhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                {
                    // A polygonal shaft gets base diameter 0, and its shaft and cover centres both
                    // move to the picked point in 2D. Picking a cover for a fictive shaft changes
                    // nothing here.
                    currentManhole.BasisDurchmesser = 0; //Bei polygonal gibt es keinen Arbeitsraum...
                    var pto = point.ToGeoPoint();
                    currentManhole.StandardShaft.CenterShaft.SetCoord2D(pto);
                    currentManhole.StandardShaft.CenterCover.SetCoord2D(pto);
                    this.coverCheckPoint.Set2D(currentManhole.StandardShaft.CenterCover);
                    SetCoverCenterTexts(this.coverCheckPoint);
                }
            }
            else if (pickMode == pickModeCenter.Center)
            {
                // The shaft centre is stored first, so the distance test and the distance update
                // below use the new position.
                this.baseCheckPoint = point;
                this.currentManhole.Schachtmitte.SetCoord(baseCheckPoint);

                //Distanz berechnen - von Schachtmitte - Miteinander verkoppelt - da wenn falsch gemessen der Test fehlschlägt...
                bool distTest;
                this.TestCoverManholeDist(pickMode, out distTest);
                this.SetShaftManholeDist();

                SetManholeCenterTexts(point);
            }
            this.RefreshTempGrafic();
            this.closeContext();

            // With checkBoxPnumber ticked, a non-empty number returned by the picker replaces the
            // manhole number.
            if (this.checkBoxPnumber.Checked && sNumber != "")
            {
                this.textBoxNumber.Text = sNumber;
            }

            return true;
        }

        /// <summary>
        /// Closes the graphic context only when GIC is set.
        /// </summary>
        void closeContext()
        {
            if (this.GIC != null)
            {
                GIC.CloseContext(false);
            }
        }

        /// <summary>
        /// A null height leaves the box unchanged. An empty or unparseable box, or one holding
        /// about zero, is overwritten without asking.
        /// </summary>
        void TestAndSetElevationText(DevExpress.XtraEditors.TextEdit tB, double? z)
        {

            if (!z.HasValue) { return; }
            string zText = garvotorFormat.format(z.Value, 3);
            if (tB.Text == "")
            {
                tB.Text = zText;
                return;
            }
            double value;
            // Parses with the current culture. A stored value that differs by more than 0.001 is
            // replaced only if the user agrees. For example, "101.250" against a measured 101.300
            // prompts, but against 101.2505 nothing happens.
            if (double.TryParse(tB.Text, out value))
            {
                if (Math.Abs(value) < 0.001)
                {
                    tB.Text = zText;
                    return;
                }
                if (Math.Abs(value - z.Value) > 0.001)
                {
                    if (garvotorMessageBox.ShowMessage(zText + " wurde im Plan gemessen bzw. waren bereits der " + tB.Text + " m vorgegeben. Überschreiben ?", (IWin32Window)null) == DialogResult.Yes)
                    {
                        tB.Text = zText;
                        return;
                    }
                }
            }
            else { tB.Text = zText; }
        }

        /// <summary>
        /// Enables or disables the controls that belong to polygonal shafts. When they are enabled
        /// and the building top is empty, it is marked as required; otherwise its error is cleared.
        /// </summary>
        void SetPolyCtrls(bool isEnabled)
        {
            buttonPolygon.Enabled = isEnabled;
            butEntryShafts.Enabled = isEnabled;
            textBoxBuildingTop.Enabled = isEnabled;
            if (isEnabled && textBoxBuildingTop.Text == string.Empty) { textBoxBuildingTop.ErrorText = "Die Oberkante muss angegeben werden..."; }
            else { textBoxBuildingTop.ErrorText = ""; }

            textBoxCeilingThickness.Enabled = isEnabled;
        }

        private void comboBoxDrainType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes until controlsAreReady is set, which keeps form setup from running
            // the type switch early.
            if (!controlsAreReady) { return; }
            setCtrlsByType(true);
        }
        /// <summary>
        /// Applies the combo's type to the controls and the manhole. refreshShafts is passed on to
        /// SetManholeType, and the preview is redrawn at the end.
        /// </summary>
        void setCtrlsByType(bool refreshShafts)
        {
            this.lCIDeckelHoehe.Text = "Deckelhöhe";
            // A filled building top and ceiling thickness are stashed in fields and the boxes
            // cleared. Only the polygonal branch puts them back, so other types show them empty.
            if (this.textBoxBuildingTop.Text.Trim() != "")
            {
                ceilingThickness = this.textBoxCeilingThickness.Text.Trim();
                buildingTop = this.textBoxBuildingTop.Text.Trim();

                this.textBoxBuildingTop.ResetText();
                this.textBoxCeilingThickness.ResetText();
            }

            if (this.comboBoxDrainType.Text == GarvotorSchacht.schachtTypeList.polygonal.ToString())
            {
                // Polygonal shafts have no base diameter input, so the box is fixed at "0.1" and
                // disabled.
                textBoxSD.Text = "0.1";
                textBoxSD.Enabled = false;
                textBoxDD.Enabled = true;
                textBoxDX.Enabled = true;
                textBoxDY.Enabled = true;
                textBoxDZ.Enabled = true;
                buttonPolygon.Enabled = true;
                buttonPickManholeCoverCenter.Enabled = true;
                comboGerinneTyp.Enabled = true;

                if (ceilingThickness != "") { this.textBoxCeilingThickness.Text = ceilingThickness; }
                if (buildingTop != "") { this.textBoxBuildingTop.Text = buildingTop; }

                currentManhole.SetManholeType(GarvotorSchacht.schachtTypeList.polygonal, refreshShafts);
                SetPolyCtrls(true);
            }
            else if (this.comboBoxDrainType.Text == GarvotorSchacht.schachtTypeList.fiktiv.ToString())
            {
                // For fictive shafts the Z box stands for ground height, so its label changes and
                // it is filled from GroundLevelNewFictive when that is set.
                this.lCIDeckelHoehe.Text = "Geländehöhe";
                if (currentManhole.GroundLevelNewFictive != null) { this.textBoxDZ.Text = garvotorFormat.format(currentManhole.GroundLevelNewFictive.Value, 3); }
                this.butRotate.Enabled = false;
                double soilH;
                bool bParseSoilH = garvotorFormat.TryParse(this.textBoxSoilHeigth.Text, out soilH);
                double deckelH;
                bool bParseDeckeH = garvotorFormat.TryParse(this.textBoxDZ.Text, out deckelH);
                // When exactly one of soil height and Z is zero, it is copied from the other. For
                // example, soil 0 and Z 98.400 makes the soil box "98.400". When both are set,
                // they are left as they are.
                if (soilH == 0 && deckelH != 0)
                {
                    this.textBoxSoilHeigth.Text = this.textBoxDZ.Text;
                }
                else if ((soilH != 0 && deckelH == 0))
                {
                    this.textBoxDZ.Text = this.textBoxSoilHeigth.Text;
                }
                setCtrlsForFictive();

                currentManhole.SetManholeType(GarvotorSchacht.schachtTypeList.fiktiv, refreshShafts);
            }
            else
            {
                // Any type text other than polygonal or fictive is treated as round.
                this.butRotate.Enabled = true;
                this.textBoxSD.Enabled = true;
                // Replaces the polygonal placeholder "0.1" or an empty box. A remembered diameter
                // above 1 is restored, so 1.5 gives "1.500", while 0.8 falls back to "1.0".
                if (this.textBoxSD.Text == "0.1" || this.textBoxSD.Text == "")
                {
                    if (this.previousBaseDiameter > 1) { this.textBoxSD.Text = garvotorFormat.format(previousBaseDiameter, 3); }
                    else { this.textBoxSD.Text = "1.0"; }
                }
                this.textBoxDD.Enabled = true;
                if (this.textBoxDD.Text == "0.1" || this.textBoxDD.Text == "")
                {
                    // Replaces the "0.1" placeholder or an empty box with a default cover diameter
                    // of 0.625.
                    this.textBoxDD.Text = "0.625";
                }
                this.textBoxDX.Enabled = true;
                this.textBoxDY.Enabled = true;
                this.textBoxDZ.Enabled = true;
                // Empty cover X and Y boxes take the shaft centre's values, so the cover starts
                // over the shaft.
                if (this.textBoxDX.Text == "") { this.textBoxDX.Text = this.textBoxSX.Text; }
                if (this.textBoxDY.Text == "") { this.textBoxDY.Text = this.textBoxSY.Text; }

                this.buttonPickManholeCoverCenter.Enabled = true;
                comboGerinneTyp.Enabled = true;

                SetPolyCtrls(false);
                currentManhole.SetManholeType(GarvotorSchacht.schachtTypeList.rund, refreshShafts);
            }
            RefreshTempGrafic();
        }

        /// <summary>
        /// Clears both temporary graphic lists, then draws currentManhole into MGL and redraws the
        /// module, so only the current preview stays visible.
        /// </summary>
        void RefreshTempGrafic()
        {
            global::WeldeLin.WeldeLin.Get().GC.MGL.Clear();
            global::WeldeLin.WeldeLin.Get().GC.TGL.Clear();
            global::WeldeLin.WeldeLin.Get().drawStandardManhole(global::WeldeLin.WeldeLin.Get().GC.MGL, currentManhole, false, true);
            global::WeldeLin.WeldeLin.Get().GC.RedrawModule();
        }
    }
}
