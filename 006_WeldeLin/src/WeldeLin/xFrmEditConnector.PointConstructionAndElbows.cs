/*
 * Handles point construction for the connector edit form: it picks end or mid points in the
 * drawing, builds points from an offset or from a clock, degree or gon direction, creates a
 * perpendicular (optionally 45°) leg, adds elevation stations and opens elbow dialogs. The
 * end-point and elbow dialogs are shown non-modally and raise openChildFormCounter, and their OK
 * and Cancel handlers write back results and call registerChildFormClosing. End-point heights pass
 * through the shared clsSewerEndPointHeightCalculation._Instance, whose heightMode is set before
 * picking and whose results are read in pointOptions_ClickOK. Mid-point picks are parked in
 * MidPointBuffer before the height options form opens. After most geometry changes, the stations
 * and inner heights on LocConnEdit.PipeAxis3D are recalculated before the list, the elevation tab
 * and the drawing are refreshed.
 */
using DevExpress.XtraTreeList;
using GeometrieManager;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraEditors;
using fennoNor;
using braleVex.weldelinModule.Functions.devExpress;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;

namespace WeldeLin
{
    public sealed partial class xFrmEditConnector : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Switches cBConnHeight to index 4 when the manhole box is checked and back to index 1
        /// when it is unchecked, then passes the same checked state to setEnabled.
        /// </summary>
        private void checkBoxAtManhole_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAtManhole.Checked)
            {
                cBConnHeight.SelectedIndex = 4;
            }
            else
            {
                cBConnHeight.SelectedIndex = 1;
            }
            setEnabled(checkBoxAtManhole.Checked);
        }

        /// <summary>
        /// Shows the second vertex (index 1), formatted to 3 decimals, in buttonEditRechtswert and
        /// buttonEditHochwert; a list with zero or one vertex leaves both boxes unchanged.
        /// </summary>
        private void setTextBoxesPointValues(List<connVertex> connVertices)
        {
            if (connVertices.Count > 1)
            {
                this.buttonEditRechtswert.EditValue = garvotorFormat.format(connVertices[1].X, 3);
                this.buttonEditHochwert.EditValue = garvotorFormat.format(connVertices[1].Y, 3);
            }
        }

        /// <summary>
        /// Guards run in order: no running pick, a connecting point must exist, deleteUserLength
        /// must succeed, and on tab page 1 the bottom value must validate into the field bottomVal.
        /// Then either an end point is picked or a mid point is picked and handed to the height
        /// options form.
        /// </summary>
        private void pickEndOrMiddlePoint()
        {
            // pickingIsStarted blocks a second pick from starting while one is still in progress.
            if (pickingIsStarted)
            {
                var result = garvotorMessageBox.ShowMessage(varLang.getString(70625), varLang.getString(70744));
                return;
            }
            if (LocConnEdit.PipeAxis3D.ConnectingPoint == null)
            {
                garvotorMessageBox.ShowMessage(varLang.getString(70799), varLang.getString(70744));
                return;
            }
            // This exit comes before pickingIsStarted is set, so nothing has to be reset.
            if (!deleteUserLength())
            {
                return;
            }
            // On any other tab page, the field bottomVal keeps whatever value it had from an
            // earlier validation.
            if (xtraTabControlNextPoints.SelectedTabPageIndex == 1)
            {
                if (!testBottom(out bottomVal))
                {
                    return;
                }
            }
            // From here on, every early exit resets pickingIsStarted to false, so a cancelled or
            // failed pick does not leave the form locked.
            pickingIsStarted = true;
            if (checkEditEndPoint.Checked)
            {
                if (!pickEndPoint(pickMode.end, hMode, bottomVal, true, true))
                {
                    pickingIsStarted = false;
                    return;
                }
            }
            else
            {
                bool isInsert = false;
                // Inside this else branch checkEditEndPoint is unchecked, so isInsert is true
                // exactly when the axis already has an end point.
                if (LocConnEdit.PipeAxis3D.hasEndPoint() && !checkEditEndPoint.Checked)
                {
                    //if endpoint is available but the user wants to insert a midpoint
                    isInsert = true;
                }
                pickPoint pickedPoint = null;
                String text = varLang.getString(70969);
                pickedPoint = WeldeLin.Get().pickPoint(text, false);
                // A null result means the pick was cancelled, so the flag is cleared and nothing
                // is stored.
                if (pickedPoint == null)
                {
                    pickingIsStarted = false;
                    return;
                }

                try
                {
                    WeldeLin.Get().drawPointTemp(pickedPoint);
                    // The picked point, height mode, bottom value and insert flag are stored in
                    // MidPointBuffer before the height options form is created.
                    MidPointBuffer.currentPickedPoint = pickedPoint;
                    MidPointBuffer.hMode = hMode;
                    MidPointBuffer.bottomVal = bottomVal;
                    MidPointBuffer.isInsert = isInsert;
                    bool fixedHeight = false;
                    // A height counts as present only when |Z| exceeds 0.001: Z = 0.0005 leaves
                    // fixedHeight false, while Z = 12.3 sets it true.
                    if (Math.Abs(pickedPoint.Z) > 0.001)
                    {
                        //the picked point has a height then the elevation should be fixed
                        fixedHeight = true;
                    }
                    xCtrlPipeHeigtOptions heightOptions = new xCtrlPipeHeigtOptions(this, LocConnEdit, fixedHeight);
                    // The form is shown non-modally, so execution continues at once and
                    // pickingIsStarted is cleared right after Show, not when the form closes.
                    garvotorForm newForm = new garvotorForm("context menu", false, false, true);
                    newForm.AddControl(heightOptions);
                    newForm.Show();
                }
                catch (Exception ex)
                {
                    // The exception text is appended directly after the fixed message, and the
                    // pick flag is cleared before returning.
                    var result = garvotorMessageBox.ShowMessage("Position of manhole conn. invalid" + ex.Message, varLang.getString(117));
                    pickingIsStarted = false;
                    return;
                }
            }
            // Reached after a successful end-point pick or after the height options form has been
            // shown.
            pickingIsStarted = false;
        }

        /// <summary>
        /// Public entry point that opens the elbow dialog for the vertex held in MidPointBuffer.cV
        /// at that vertex's station, or shows a message when no vertex is buffered.
        /// showEllbowDialog still does nothing unless checkEditSetFormSt is checked.
        /// </summary>
        public void showElbowExternaly()
        {
            if (MidPointBuffer.cV != null)
            {
                showEllbowDialog(MidPointBuffer.cV, MidPointBuffer.cV.vStation);
            }
            else
            {
                var result = garvotorMessageBox.ShowMessage(varLang.getString(71160), varLang.getString(21084));
            }
        }

        /// <summary>
        /// Refreshes the soil height text and the start/end boxes, recalculates geometry only when
        /// refreshGeom is true, then redraws the polyline list and the elevation tab state.
        /// pointOptions_ClickOK passes true only when coordinates were taken from the pick.
        /// </summary>
        public void refreshData(bool refreshGeom)
        {
            //textbox
            this.texEditGelaendeHoehe.Text = LocConnEdit.PipeAxis3D.getEndPointSoilZ_Text();
            //textboxes at the right side
            this.sendStartEndTex();

            if (refreshGeom)
            {
                this.refreshConnctorGeometrie();
            }

            refreshPolyListBox();
            setStatusOfAufrissTab();
        }

        /// <summary>
        /// Parses the station with the current culture. On success it stores the value on the
        /// connector and marks the private state; on failure it shows a message and clears the box,
        /// leaving the stored station unchanged.
        /// </summary>
        private void textBoxKtStat_Leave(object sender, System.EventArgs e)
        {
            double ktStat = 0;
            if (double.TryParse(textBoxKtStat.Text, out ktStat))
            {
                LocConnEdit.KostentraegerStation = ktStat;
                setPrivateState();
            }
            else
            {
                garvotorMessageBox.ShowMessage(varLang.getString(71213), varLang.getString(64505));
                textBoxKtStat.ResetText();
            }
        }

        /// <summary>
        /// Whatever setLengthByUser returns, the stations are recalculated and the list is
        /// refreshed.
        /// </summary>
        private void butActualLength_Click(object sender, System.EventArgs e)
        {
            var result = setLengthByUser();

            LocConnEdit.PipeAxis3D.refreshStations();
            refreshPolyListBox();
        }

        private void cbFormType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 disables and empties the material box; any higher index enables it and fills
            // it with the connector's material.
            if (cbFormType.SelectedIndex > 0)
            {
                this.textBoxStutzenMat.Enabled = true;
                this.textBoxStutzenMat.EditValue = LocConnEdit.Material;
            }
            else
            {
                this.textBoxStutzenMat.Enabled = false;
                this.textBoxStutzenMat.EditValue = "";
            }
        }

        /// <summary>
        /// Maps radioGroupConstrOptions to hMode and the bottom label: 0 slope, 1 height, 2 depth,
        /// 3 interpol. Any other index leaves hMode and the label as they were.
        /// </summary>
        private void radioGroupHeight_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The bottom box is re-enabled first, so switching away from interpol (which disables
            // it) makes it editable again.
            this.textBoxBottom.Enabled = true;
            switch (this.radioGroupConstrOptions.SelectedIndex)
            {
                case 0:
                    this.layoutControlItem17.Text = varLang.getString(44985); // constr. with  slope
                    this.hMode = heightMode.slope;
                    break;
                case 1:
                    this.layoutControlItem17.Text = varLang.getString(71353);
                    this.hMode = heightMode.height;
                    break;
                case 2:
                    this.layoutControlItem17.Text = varLang.getString(71378);
                    this.hMode = heightMode.depth;
                    break;
                case 3:
                    this.layoutControlItem17.Text = varLang.getString(71397);
                    this.hMode = heightMode.interpol;
                    this.textBoxBottom.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Offset construction needs a connecting point and must pass testAlllowedConstruction
        /// before a point is added and the length boxes are updated.
        /// </summary>
        private void buttoCreateByOffset_Click(object sender, System.EventArgs e)
        {
            if (LocConnEdit.PipeAxis3D.ConnectingPoint == null)
            {
                garvotorMessageBox.ShowMessage(varLang.getString(70799), varLang.getString(70744));
                return;
            }
            if (!testAlllowedConstruction())
            {
                return;
            }
            this.addPointByOffset();
            this.setTextBoxesLength();
        }

        /// <summary>
        /// Construction is refused only when the axis already has an end point and the end-point
        /// option is unchecked. With no end point, or with the option checked, it is allowed.
        /// </summary>
        private bool testAlllowedConstruction()
        {
            if (LocConnEdit.PipeAxis3D.hasEndPoint())
            {
                if (!checkEditEndPoint.Checked)
                {
                    var result = garvotorMessageBox.ShowMessage(varLang.getString(71404), varLang.getString(12123));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same guards as offset construction, then builds the point from a direction and
        /// length.
        /// </summary>
        private void buttonCreateByHour_Click(object sender, System.EventArgs e)
        {
            if (LocConnEdit.PipeAxis3D.ConnectingPoint == null)
            {
                garvotorMessageBox.ShowMessage(varLang.getString(70799), varLang.getString(70744));
                return;
            }
            if (!testAlllowedConstruction())
            {
                return;
            }
            this.createByHour();
            this.setTextBoxesLength();
        }

        /// <summary>
        /// Deletes the selected vertex (actVertex), recalculating stations before inner heights,
        /// then refreshes the length boxes and the list. delVertex reports a failure through the
        /// out string, which is then shown to the user.
        /// </summary>
        private void deleteStation()
        {
            if (actVertex == null)
            {
                garvotorMessageBox.ShowMessage(varLang.getString(71578), varLang.getString(71669)); //choose a point
                return;
            }
            string erro;
            bool check = LocConnEdit.PipeAxis3D.delVertex(actVertex, out erro);
            if (check == false)
            {
                garvotorMessageBox.ShowMessage(erro, varLang.getString(71669));
                return;
            }
            LocConnEdit.PipeAxis3D.refreshStations();
            LocConnEdit.PipeAxis3D.refrehsInnerPipeHeights(); // refresh inner heights
            setTextBoxesLength();  // axis lenght
            refreshPolyListBox();
            // The elevation tab state is refreshed only while page 2 of tabPanelBasic is the one
            // shown.
            if (this.tabPanelBasic.SelectedPageIndex == 2)
            {
                setStatusOfAufrissTab();
            }
            // Once no end point is left, the end-point option is checked again.
            if (!LocConnEdit.PipeAxis3D.hasEndPoint())
            {
                this.checkEditEndPoint.Checked = true;
            }
            WeldeLin.Get().drawConnctorUnderConstruction(LocConnEdit);
        }

        /// <summary>
        /// garvotor angle is offset of  axis  by clock = rad/12 
        /// gon = rad/200
        /// grad = rad/180
        /// </summary>
        /// <returns>rad angle</returns>
        public double getDirection(double angle)
        {
            // clock = 0, gon = 2, grad = 1
            if (this.radioGroupHour.SelectedIndex == 2) //Gon = 2
            {
                // Gon index 2: 100 gon gives 100·π/200 = π/2.
                return (angle * Math.PI / 200);
            }
            else if (this.radioGroupHour.SelectedIndex == 1) //Grad =1
            {
                // Degree index 1: 90 gives 90·π/180 = π/2.
                return ((angle * Math.PI / 180));
            }
            else
            {
                // Index 0, and any other index, is read as clock hours at π/6 each, so a full 12
                // hours is 2π: 3 o'clock gives 3·π/6 = π/2.
                return ((angle * Math.PI / 6)); //clock =0
            }
        }

        private void createByHour()
        {
            // default values if length ist empty and angle zero    
            double angle = 0;
            // If the length box is empty, none of the input checks run and angle and length both
            // stay 0, so the point is requested with zero length and zero direction.
            double length = 0;
            //check input
            if (this.textBoxLength2D.Text != "")
            {
                // With a length given, the angle must be present and parse, the length must parse,
                // and it must be at least 0.01. All of these parses use the current culture.
                if (this.textBoxAngle.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show(varLang.getString(71686));
                    return;
                }
                if (!double.TryParse(this.textBoxAngle.Text, out angle))
                {
                    System.Windows.Forms.MessageBox.Show(varLang.getString(71775));
                    return;
                }
                if (!double.TryParse(this.textBoxLength2D.Text, out length))
                {
                    System.Windows.Forms.MessageBox.Show(varLang.getString(71862));
                    return;
                }
                if (length < 0.01)
                {
                    var result = System.Windows.Forms.MessageBox.Show(varLang.getString(71953));
                    return;
                }
            }
            // Uses the same index mapping as getDirection, so the capture mode matches the radians
            // passed below.
            connectorCaptureModeAngle hourMode = connectorCaptureModeAngle.clock;
            if (radioGroupHour.SelectedIndex == 1)
                hourMode = connectorCaptureModeAngle.grad;
            else if (radioGroupHour.SelectedIndex == 2)
                hourMode = connectorCaptureModeAngle.gon;

            // This local bottomVal hides the form field of the same name, so testBottom here fills
            // only the local value.
            double bottomVal = 0;
            if (!testBottom(out bottomVal))
            {
                return;
            }
            // In slope mode the bottom value is a percent slope turned into an absolute elevation
            // above the connecting point: slope 2, length 10 and connecting Z 100 give 2·10/100 +
            // 100 = 100.2.
            if (this.radioGroupConstrOptions.SelectedIndex == 0)
            {
                // slope  
                bottomVal = ((bottomVal * length) / 100) + LocConnEdit.PipeAxis3D.ConnectingPoint.Z;
            }

            // The direction is converted to radians by getDirection, while hourMode passes along
            // the chosen unit.
            LocConnEdit.calcPointByHour(length,
                                        getEndSoilHight(),
                                      getDirection(angle),
                                      bottomVal,//inner bottom 
                                      getType(),
                                      hourMode,
                                      checkEditEndPoint.Checked,
                                      checkEditSetFormSt.Checked);
            // The end bottom height and end soil height calculated by the connector are copied
            // back into the form before the connecting point is updated by station.
            this.setTextBoxZ(LocConnEdit.HoeheSohleEnde);
            this.setSoilZ(LocConnEdit.PipeAxis3D.EndPointSoilHeight);
            this.setPrivateState();
            this.actualiseConnectingPointByStation(false);

            // Inner heights are recalculated after the new point exists; the returned value is not
            // checked.
            var result2 = LocConnEdit.PipeAxis3D.refrehsInnerPipeHeights();
            refreshPolyListBox();
            setStatusOfAufrissTab();
            WeldeLin.Get().drawConnctorUnderConstruction(LocConnEdit);
        }

        /// <summary>
        /// Returns false when the user declines the zero top-to-bottom warning or cancels the pick.
        /// A true result only means the end-point dialog was opened, since its values are applied
        /// later in pointOptions_ClickOK.
        /// </summary>
        private bool pickEndPoint(pickMode mode, heightMode hMode, double bottomVal, bool isDrawTemp, bool allowHightMode)
        {
            if (LocConnEdit.DistTopToBottom < 0.001)
            {
                if (garvotorMessageBox.ShowMessage(varLang.getString(72066) + Environment.NewLine + varLang.getString(72135)) == DialogResult.No)
                    return false;
            }
            // exit picking is in dialog 
            pickPoint endPoint = null;
            // The height mode goes onto the shared calculation instance before the pick, ahead of
            // the end-point dialog being prepared.
            clsSewerEndPointHeightCalculation._Instance.heightMode = hMode;
            String text = varLang.getString(72323);
            // pickMode.endStart only changes the prompt text.
            if (mode == pickMode.endStart)
                text = varLang.getString(72446);

            endPoint = WeldeLin.Get().pickPoint(text, false);
            if (endPoint == null)
            {
                return false;
            }
            // Z is rounded to 3 decimals (12.34567 becomes 12.346) before it reaches the dialog.
            endPoint.Z = Math.Round(endPoint.Z, 3);

            // pick end
            showEndPointHeightDialog(endPoint, allowHightMode);
            return true;
        }

        private void showEndPointHeightDialog(pickPoint pickedPoint, bool allowHightMode)
        {
            // A new dialog is created on each call and kept in epo. The counter is raised here and
            // lowered again by registerChildFormClosing in the OK and Cancel handlers.
            epo = new xFrmEndPointOptions();
            epo.prepareControl(pickedPoint, LocConnEdit.PipeAxis3D, LocConnEdit.DistTopToBottom, allowHightMode);
            epo.clickOK += new EventHandler(pointOptions_ClickOK);
            epo.clickCancel += new EventHandler(pointOptions_ClickCancel);
            openChildFormCounter++;
            epo.Show();
        }

        private void pointOptions_ClickCancel(object sender, System.EventArgs e)
        {
            // Cancel only balances the child-form counter; no values are applied.
            this.registerChildFormClosing();
        }

        /// <summary>
        /// Has two branches depending on isfreeMode. The normal branch applies the dialog's soil
        /// and bottom heights as the axis end point. The design branch writes the pick as the
        /// connector point instead and then clears isfreeMode, so the next OK takes the normal
        /// branch.
        /// </summary>
        private void pointOptions_ClickOK(object sender, System.EventArgs e)
        {
            if (!isfreeMode)
            {
                bool isRefreshPoint = false;
                double gelaendeHoehe = clsSewerEndPointHeightCalculation._Instance.Gelaendehoehe;
                this.textEditSoil2.EditValue = gelaendeHoehe;
                this.textEditPipe2.EditValue = clsSewerEndPointHeightCalculation._Instance.Sohlhoehe;
                // Only on direction tab 0 are the picked coordinates shown, which makes
                // refreshData also recalculate geometry.
                if (xtraTabConstrDirection.SelectedTabPageIndex == 0)
                {
                    buttonEditRechtswert.EditValue = garvotorFormat.format(clsSewerEndPointHeightCalculation._Instance.pickedPoint.X, 3);
                    buttonEditHochwert.EditValue = garvotorFormat.format(clsSewerEndPointHeightCalculation._Instance.pickedPoint.Y, 3);
                    isRefreshPoint = true;
                }
                else
                {
                    this.textEditSoil2.EditValue = gelaendeHoehe;
                    this.textEditPipe2.EditValue = clsSewerEndPointHeightCalculation._Instance.Sohlhoehe;
                    // On other tabs Station is set before addOrUpdateEndPoint is called, so the
                    // value is in place when the end point is added or updated.
                    clsSewerEndPointHeightCalculation._Instance.Station = 1000; // value outside the haltung
                }
                bool checkUp = clsSewerEndPointHeightCalculation._Instance.addOrUpdateEndPoint();
                // Without a connected manhole the connecting point is refreshed in 2D. With one,
                // the manhole point is refreshed from a copy of the current connecting point.
                if (LocConnEdit.ConnectedManhole == null)
                {
                    // refresh connecting point  
                    LocConnEdit.RefreshConnectingPoint2D(true, false);
                }
                else
                {
                    var ac = LocConnEdit.Haltung.RefreshManholePoint(LocConnEdit, LocConnEdit.ConnectingPoint.createCopy());
                }
                // Stations must be recalculated after the end point changes and before inner
                // heights and the form are refreshed.
                LocConnEdit.PipeAxis3D.refreshStations();
                var result2 = LocConnEdit.PipeAxis3D.refrehsInnerPipeHeights(); // refresh inner heights
                refreshData(isRefreshPoint);
            }
            else
            { //design mode
                var result = LocConnEdit.PipeAxis3D.addOrUpdateConnectorPoint(clsSewerEndPointHeightCalculation._Instance.pickedPoint,
                                clsSewerEndPointHeightCalculation._Instance.Gelaendehoehe);
                // In design mode the connecting point's Z is overwritten with the dialog's bottom
                // height, and the soil height is kept in _topSoilStartZ.
                LocConnEdit.PipeAxis3D.ConnectingPoint.Z = clsSewerEndPointHeightCalculation._Instance.Sohlhoehe;
                labelSH.Text = varLang.getString(72578) + LocConnEdit.PipeAxis3D.ConnectorPointSoilHeight.ToString() + varLang.getString(72621) + LocConnEdit.PipeAxis3D.ConnectingPoint.Z.ToString();
                _topSoilStartZ = LocConnEdit.PipeAxis3D.ConnectorPointSoilHeight;
                refreshPolyListBox();
                isfreeMode = false;
            }
            // Both branches release the child form and redraw the connector under construction.
            registerChildFormClosing();
            WeldeLin.Get().drawConnctorUnderConstruction(LocConnEdit);
        }

        private void butPickEndPerpend_Click(object sender, EventArgs e)
        {
            double slope;
            // The perpendicular bottom value is validated into the field bottomVal, hMode is
            // forced to height, and the end point is picked with the height-mode choice turned
            // off.
            if (!testBottomPerpend(out bottomVal, out slope))
            {
                return;
            }
            hMode = heightMode.height;
            bool isPickFinished = pickEndPoint(pickMode.endStart, hMode, bottomVal, true, false);
        }

        private void radioGroupAnglePerpend_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkPerpendChangend();
        }

        private void butCreatePerpend_Click(object sender, EventArgs e)
        {
            // The perpendicular is refused when the axis has more than one inner point or has no
            // end point yet.
            if (LocConnEdit.PipeAxis3D.innerPointCounter > 1)
            {
                garvotorMessageBox.ShowMessage(varLang.getString(72660), varLang.getString(12123));
                return;
            }
            if (!LocConnEdit.PipeAxis3D.hasEndPoint())
            {
                var result = garvotorMessageBox.ShowMessage(varLang.getString(72838), varLang.getString(12123));
                return;
            }
            this.cBConnHeight.SelectedIndex = 3; // radio button  
            // offset 0 and slope 1 are used unless the 45° option is checked. In that case both
            // are read from their boxes with the current culture and must be nonzero.
            double offset = 0;
            double slope = 1;
            if (this.checkEditWinkel45.Checked)
            {
                if (!double.TryParse(this.textBoxOffsetPerp.Text, out offset))
                {
                    var result = garvotorMessageBox.ShowMessage(varLang.getString(72931), varLang.getString(12123));
                    return;
                }
                if (offset == 0)
                {
                    var result = garvotorMessageBox.ShowMessage(varLang.getString(73018), varLang.getString(12123));
                    return;
                }
                if (!double.TryParse(this.textEditPerpSlope.Text, out slope))
                {
                    garvotorMessageBox.ShowMessage(varLang.getString(73127), varLang.getString(12123));
                    return;
                }
                if (slope == 0)
                {
                    garvotorMessageBox.ShowMessage(varLang.getString(73214), varLang.getString(12123));
                    return;
                }
            }

            // The 45° flag and the offset are written both to the global WeldeLin instance and to
            // the connector.
            if (checkEditWinkel45.Checked)
            {
                WeldeLin.Get().is45Dgree = true;
                LocConnEdit.is45Degree = true;
            }
            else
            {
                WeldeLin.Get().is45Dgree = false;
                LocConnEdit.is45Degree = false;
            }
            WeldeLin.Get().defaultOffset = offset;
            LocConnEdit.offSet = offset;
            connVertex cV;
            double station = LocConnEdit.createPerpendicular(locPipe,
                            LocConnEdit.PipeAxis3D.EndPoint.X,
                            LocConnEdit.PipeAxis3D.EndPoint.Y,
                            offset,
                            slope,
                            LocConnEdit.is45Degree,
                            out cV);
            // A positive returned station is written to textBoxStation while fireEvents is false.
            // In 45° mode the elbow dialog then opens for the created vertex.
            if (station > 0)
            {
                fireEvents = false;
                textBoxStation.EditValue = station;
                fireEvents = true;
                if (LocConnEdit.is45Degree)
                {
                    this.showEllbowDialog(cV, cV.vStation);
                }
            }
            this.RefreshStartPoint();
            // The connecting point heights are updated with the combo index set to 3 above and
            // with the Z from the text box.
            LocConnEdit.actualiseHigthValuesConnectingPoint(cBConnHeight.SelectedIndex, getTextBoxZ());

            LocConnEdit.PipeAxis3D.refreshStations();
            // Kink heights are recalculated only when inner points exist; if that fails, a message
            // is shown and the method returns before redrawing.
            if (LocConnEdit.PipeAxis3D.innerPointCounter > 0)
            {
                if (!LocConnEdit.PipeAxis3D.refreshKinkHeight())
                {
                    var result = garvotorMessageBox.ShowMessage(varLang.getString(73323), varLang.getString(117));
                    return;
                }
            }
            WeldeLin.Get().DrawConnctorUnderConstruction(LocConnEdit, true, true);
            setTextBoxesLength();
            refreshPolyListBox();
            setStatusOfAufrissTab();
        }

        /// <summary>
        /// Enables the offset and slope boxes for 45° mode, and otherwise disables and clears them.
        /// Only the global is45Dgree flag is changed here; the connector's own flag is set in
        /// butCreatePerpend_Click.
        /// </summary>
        private void checkPerpendChangend()
        {
            if (checkEditWinkel45.Checked)
            {
                this.textBoxOffsetPerp.Enabled = true;
                this.textEditPerpSlope.Enabled = true;
                WeldeLin.Get().is45Dgree = true;
            }
            else
            {
                this.textBoxOffsetPerp.Enabled = false;
                this.textBoxOffsetPerp.ResetText();
                this.textEditPerpSlope.Enabled = false;
                this.textEditPerpSlope.ResetText();
                WeldeLin.Get().is45Dgree = false;
            }
        }

        /// <summary>
        /// The label text depends only on checkEditElevOptionsGefälle, not on the radio group
        /// index.
        /// </summary>
        private void radioGroupElevOptions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (checkEditElevOptionsGefälle.Checked)
            {
                lciHeightsOptions.Text = varLang.getString(73471);
            }
            else
            {
                lciHeightsOptions.Text = varLang.getString(73502);
            }
        }

        private void butDelElev_Click(object sender, System.EventArgs e)
        {
            refreshPolyListBox();
            setStatusOfAufrissTab();
        }

        private void butAddElev_Click(object sender, System.EventArgs e)
        {
            // parameters
            double stat;
            // Commas are replaced with dots before parsing, so either separator is read as the
            // decimal separator in any culture.
            if (!double.TryParse(this.textBoxElevStat.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out stat))
            {
                garvotorMessageBox.ShowMessage(varLang.getString(73533), varLang.getString(117)); // error
                return;
            }
            double height;
            if (!double.TryParse(this.textBoxElevHeight.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out height))
            {
                var result = garvotorMessageBox.ShowMessage(varLang.getString(73614), varLang.getString(117)); // error
                return;
            }
            // The station must lie on the 3D axis; testElevStation may then return an adjusted
            // station, which is what the rest of the method uses.
            if (LocConnEdit.PipeAxis3D.testStation3D(stat) == false)
            {
                garvotorMessageBox.ShowMessage(varLang.getString(73715), varLang.getString(117)); // error
                return;
            }

            stat = LocConnEdit.testElevStation(stat);

            // slope
            if (this.checkEditElevOptionsGefälle.Checked)
            {
                // When the Gefälle option is checked, the entered height is treated as a slope and
                // turned into an elevation at that station.
                height = LocConnEdit.PipeAxis3D.calcElevationBySlope(stat, height);
            }
            string text = "";
            // A failed height check only shows a warning; the station is still added.
            if (!LocConnEdit.testElevValue(height, out text))
            {
                var result = garvotorMessageBox.ShowMessage(text, varLang.getString(61433));
            }
            // Both values are rounded to 3 decimals, so station 12.34567 is stored as 12.346.
            addStation(Math.Round(stat, 3), Math.Round(height, 3));
            drawProfil(true);
            refreshPolyListBox();
        }

        private void setEndElevText()
        {
            this.textEditEndElev.Text = LocConnEdit.PipeAxis3D.getEndPointZ_Text();
        }

        /// <summary>
        /// Adds an elevation station. When addElevation reports notInRange and the user agrees, the
        /// height becomes the end bottom height instead, and the elbow dialog still opens. A "no"
        /// answer or any other failure returns without it.
        /// </summary>
        private void addStation(double stat, double heigth)
        {
            stationState teststat = stationState.ok;
            if (!LocConnEdit.addElevation(stat, heigth, true, out teststat))
            { // Kontrolle führt im Programm LocConnEdit.addElevation zu einem Fehler - Stationswert außerhalb der Reichweite , nur so korrigiert
                if (teststat == stationState.notInRange)
                {
                    if (garvotorMessageBox.ShowMessage(varLang.getString(73834)) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                    else
                    {
                        LocConnEdit.HoeheSohleEnde = heigth;
                        this.setEndElevText();
                    }
                }
                else
                {
                    var result = garvotorMessageBox.ShowMessage(varLang.getString(73949), varLang.getString(11130));
                    return;
                }
            }
            // No vertex is passed, so the elbow dialog gets no temporary coordinate, only the
            // station.
            showEllbowDialog(null, stat);
        }

        private void setElbow_ClickOK(object sender, System.EventArgs e)
        {
            // After a confirmed elbow, the station and height inputs are cleared so the next entry
            // starts empty.
            this.textBoxElevStat.ResetText();
            this.textBoxElevHeight.ResetText();
            refreshPolyListBox();
            setStatusOfAufrissTab();
            registerChildFormClosing();
        }

        private void setElbow_ClickCancel(object sender, System.EventArgs e)
        {
            registerChildFormClosing();
        }

        /// <summary>
        /// Shows elbow dialog with the posibility to add an y offset for a slope increase by simple click 
        /// </summary>
        /// <param name="cV"></param>
        /// <param name="stat"></param>
        public void showEllbowDialog(connVertex cV, double stat)
        {
            // When checkEditSetFormSt is unchecked, nothing opens and the counter is left as it
            // is, so every caller silently skips the elbow step.
            if (!checkEditSetFormSt.Checked)
            {
                return;
            }
            xFrmSetElbow frm = new xFrmSetElbow(LocConnEdit, true, stat);
            if (cV != null)
            {
                // A temporary coordinate is set only when a vertex is given; addStation passes
                // null.
                frm.setTempCoord(new GeoPoint(cV.X, cV.Y));
            }
            frm.clickOK += new EventHandler(setElbow_ClickOK);
            frm.clickCancel += new EventHandler(setElbow_ClickCancel);
            frm.Show();
            // The counter is raised after Show and lowered again by registerChildFormClosing in
            // the OK and Cancel handlers.
            openChildFormCounter++;

        }
    }
}
