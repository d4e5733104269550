/*
 * Builds and fills the vertex grid from the edited connector's 3D pipe polygon, loads the
 * connector's values into the editor controls, and checks and applies station and height input.
 * LocConnEdit is the object most of these methods read and write; for an existing connector it is
 * a fresh GarvotorHausanschluss filled by CopyValues from the passed one, which is kept in
 * connOriginal. Station text is parsed, clamped to the main pipe's length and passed to
 * setMainPipeHights, which may ask the user to choose between two top-soil heights.
 * actualiseHeigthByPipe then derives the connection height from the result, and the text boxes,
 * label and connecting point are updated from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using gardeZo;
using GeometrieManager;
using DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using fennoNor;
using DevExpress.Utils.Menu;
using DevExpress.LookAndFeel;

namespace WeldeLin
{
    public sealed partial class xFrmEditConnector : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Defines the seven dtDisplay columns that refreshPolyListBox fills by the same field
        /// names, so renaming or dropping one here means changing both places. Adding a column name
        /// that already exists throws, so this must run once per table.
        /// </summary>
        private void initDateTable()
        {
            DataColumn neuType = dtDisplay.Columns.Add(vertexTableFields.VTYPETYPE, typeof(string));
            DataColumn neuStation = dtDisplay.Columns.Add(vertexTableFields.VTYPESTATION, typeof(double));

            DataColumn neuGelhoehe = dtDisplay.Columns.Add(vertexTableFields.VTYPEGEL, typeof(double));
            DataColumn neuHoehe = dtDisplay.Columns.Add(vertexTableFields.VTYPEHOEHE, typeof(double));

            dtDisplay.Columns.Add(vertexTableFields.VTOSLOPE, typeof(double));
            dtDisplay.Columns.Add(vertexTableFields.VTOOFFSET, typeof(double));
            // Holds the connVertex object itself, so a grid row can be mapped back to its vertex;
            // refreshPolyListBox hides this column.
            DataColumn vertex = dtDisplay.Columns.Add(vertexTableFields.VERTEX, typeof(object));
        }

        /// <summary>
        /// Rebuilds the grid from scratch: one row per vertex of PipePolygon, in polygon order,
        /// then column options, then actVertex.
        /// </summary>
        private void refreshPolyListBox()
        {
            // The grid is detached while rows are cleared and re-added, then reattached and given
            // fresh columns by PopulateColumns so its columns match the table.
            gridControlStations.DataSource = null;
            dtDisplay.Rows.Clear();

            DataRow addRow;
            foreach (connVertex v in LocConnEdit.PipeAxis3D.PipePolygon)
            {
                addRow = dtDisplay.NewRow();
                addRow[vertexTableFields.VTYPETYPE] = v.Type;
                addRow[vertexTableFields.VTYPESTATION] = v.vStation;
                addRow[vertexTableFields.VTYPEGEL] = v.GelHoehe;
                addRow[vertexTableFields.VTYPEHOEHE] = v.Z;

                addRow[vertexTableFields.VTOSLOPE] = v.Abstand;
                addRow[vertexTableFields.VTOOFFSET] = v.Versatz;

                addRow[vertexTableFields.VERTEX] = v;
                dtDisplay.Rows.Add(addRow);
            }
            gridControlStations.DataSource = dtDisplay;
            gridView1.PopulateColumns();
            // The table defines seven columns, so the options are set only once the grid shows all
            // of them. Only soil height and height stay editable; type, station, slope and offset
            // are read-only, and the vertex object column is hidden.
            if (gridView1.Columns.Count > 6)
            {
                gridView1.Columns.ColumnByFieldName(vertexTableFields.VTYPETYPE).OptionsColumn.ReadOnly = true;
                gridView1.Columns.ColumnByFieldName(vertexTableFields.VTYPESTATION).OptionsColumn.ReadOnly = true;

                gridView1.Columns.ColumnByFieldName(vertexTableFields.VTYPEGEL).OptionsColumn.ReadOnly = false;
                gridView1.Columns.ColumnByFieldName(vertexTableFields.VTYPEHOEHE).OptionsColumn.ReadOnly = false;

                gridView1.Columns.ColumnByFieldName(vertexTableFields.VTOSLOPE).OptionsColumn.ReadOnly = true;
                gridView1.Columns.ColumnByFieldName(vertexTableFields.VTOOFFSET).OptionsColumn.ReadOnly = true;

                gridView1.Columns.ColumnByFieldName(vertexTableFields.VERTEX).Visible = false;
            }
            // The first vertex becomes actVertex; with an empty polygon actVertex keeps its
            // previous value.
            if (dtDisplay.Rows.Count > 0)
            {
                actVertex = (connVertex)dtDisplay.Rows[0][vertexTableFields.VERTEX];
            }
        }

        /// <summary>
        /// Shows the third tab page only when the axis has an end point; an exception from the
        /// check is reported in a message box and leaves the page as it was.
        /// </summary>
        private void setStatusOfAufrissTab()
        {
            try
            {
                tabPanelBasic.Pages[2].PageVisible = LocConnEdit.PipeAxis3D.hasEndPoint();
            }
            catch
            {
                garvotorMessageBox.ShowMessage(KanalLocalisation.cantInitPipePolygon, KanalLocalisation.error);
            }
        }

        /// <summary>
        /// A new connector is edited in place. An existing one is copied into a new LocConnEdit,
        /// the original goes to connOriginal, and its station is kept in _backUpStation.
        /// </summary>
        private void SetInternalData(GarvotorHausanschluss connector, bool IsNew)
        {
            if (IsNew)
            {
                LocConnEdit = connector;
                // A PipeID of 0 opens the first tab page.
                if (connector.PipeID == 0)
                {
                    tabPanelBasic.SelectedPageIndex = 0;
                }
                butChangeLink.Enabled = false;
            }
            else
            {
                LocConnEdit = new GarvotorHausanschluss();
                // setFormStueckID runs on the passed connector before its values are copied, so
                // the copy takes whatever it sets.
                connector.setFormStueckID();
                LocConnEdit.CopyValues(connector);
                connOriginal = connector;
                _backUpStation = LocConnEdit.pipeStation;
            }
            isNew = IsNew;
            locPipe = connector.Haltung;
            setCaptionText();
        }

        /// <summary>
        /// Blanks the input boxes, rebuilds the vertex grid from the current LocConnEdit and checks
        /// the end-point box.
        /// </summary>
        private void resetControls()
        {
            layoutControlGroupEigenschaften.Text = KanalLocalisation.connectionProp;
            texEditGelaendeHoehe.Text = "";
            textBoxHeight.Text = "";
            buttonEditRechtswert.Text = "";
            buttonEditHochwert.Text = "";
            textEditLengthCalc.Text = "";
            textBoxDist.Text = "";
            textBoxOffset.Text = "";
            textBoxOffset.Text = "";
            textBoxAngle.Text = "";
            textBoxLength.Text = "";
            textBoxLength2D.Text = "";
            textBoxBottom.Text = "";
            textEditSoil2.Text = "";
            textEditPipe2.Text = "";
            textBoxOffsetPerp.Text = "";
            textEditPerpSlope.Text = "";
            refreshPolyListBox();
            checkEditEndPoint.Checked = true;
        }

        private void setTextBoxes()
        {
            layoutControlGroupEigenschaften.Text = KanalLocalisation.connectionProp + " " + LocConnEdit.Nummer.ToString();
            // The combo indexes are cast straight from enum values, so the order of the combo
            // items must match the enum order.
            comboBoxHAType.SelectedIndex = (int)LocConnEdit.anschlussType;
            // A stutzenType other than these three leaves cbFormType on its current index.
            if (LocConnEdit.stutzenType == GarvotorHausanschluss.formStueckTypeList.kein)
            {
                cbFormType.SelectedIndex = 0;
            }
            else if (LocConnEdit.stutzenType == GarvotorHausanschluss.formStueckTypeList.Anbohr)
            {
                cbFormType.SelectedIndex = 1;
            }
            else if (LocConnEdit.stutzenType == GarvotorHausanschluss.formStueckTypeList.werkseitig)
            {
                cbFormType.SelectedIndex = 2;
            }

            cBConnHeight.SelectedIndex = (int)LocConnEdit.LageAnschluss;

            SwitchTextBoxState(LocConnEdit.IsNormWidth);

            textBoxDN.Text = LocConnEdit.Durchmesser.ToString();
            textBoxMaterial.Text = LocConnEdit.Material;
            textBoxManufactor.Text = LocConnEdit.PipeManufactor;
            pipeID = LocConnEdit.PipeID;
            wallThickness = LocConnEdit.Wandstaerke;
            // Each trench-extension formula overwrites its box only when it is not empty; an empty
            // formula leaves the box text as it was.
            if (LocConnEdit.GrabenverlaengerungAnfFormel != string.Empty)
            {
                textBoxExtStart.Text = LocConnEdit.GrabenverlaengerungAnfFormel;
            }
            if (LocConnEdit.GrabenverlaengerungEndeFormel != string.Empty)
            {
                textBoxExtEnd.Text = LocConnEdit.GrabenverlaengerungEndeFormel;
            }
            texEditGelaendeHoehe.Text = LocConnEdit.PipeAxis3D.EndPointSoilHeight.ToString();

            // Without a connecting point the height box keeps its current text.
            if (LocConnEdit.PipeAxis3D.ConnectingPoint != null)
            {
                setTextBoxZ(LocConnEdit.PipeAxis3D.ConnectingPoint.Z);
            }
            textBoxStation.Text = LocConnEdit.Station.ToString();
            checkBoxAtManhole.Checked = LocConnEdit._IsAtManhole;
            // For a new connector the height box is editable when the position is measured or the
            // construction mode is at-manhole. For an existing one it is editable only when the
            // at-manhole box is checked.
            if (isNew)
            {
                if (LocConnEdit.LageAnschluss == AnschlussLage.gemessen || constructionMode == ConnectorConstructionMode.AtManhole)
                {
                    textBoxHeight.Enabled = true;
                }
                else
                {
                    textBoxHeight.Enabled = false;
                }
            }
            else
            {
                textBoxHeight.Enabled = checkBoxAtManhole.Checked;
            }
            textBocAZ.Text = LocConnEdit.AzID + "/" + LocConnEdit._LocationString;

            if (LocConnEdit.Haltung != null)
            {
                textBoxPipe.Text = LocConnEdit.Haltung.Nummer;
            }

            textBoxComment.Text = LocConnEdit.Bezeichnung;

            checkBoxPlanum.Checked = LocConnEdit.ExcavationModePlanum;
            manuFactor = LocConnEdit.PipeManufactor;

            textBoxKtStat.Text = LocConnEdit.KostentraegerStation.ToString();
        }

        /// <summary>
        /// Returns false and changes nothing when no row was selected in the pipe list. Otherwise
        /// it copies material, DN and manufacturer into the boxes.
        /// </summary>
        private bool SelectMaterial()
        {
            xFrmPipeList.showMe(true, null);
            DataRow selRow = xFrmPipeList.internaldialog.selRow;
            if (selRow == null)
            {
                return false;
            }
            textBoxMaterial.Text = selRow[pipeTable.TYPE].ToString();
            textBoxDN.Text = selRow[pipeTable.DN].ToString();
            textBoxManufactor.Text = selRow[pipeTable.MANUFACTOR].ToString();

            // If the ID does not parse, TryParse sets pipeID to 0.
            bool next = Int32.TryParse(selRow[pipeTable.ID].ToString(), out pipeID);
            setCaptionText();

            // wallThickness becomes 0 on a failed parse, but LocConnEdit.Wandstaerke is written
            // only on success.
            if (Double.TryParse(selRow[pipeTable.WANDSTAERKE].ToString(), out wallThickness))
            {
                LocConnEdit.Wandstaerke = wallThickness;
            }
            return true;
        }

        /// <summary>
        /// Appends " / " and the manufacturer to the current caption. A null LocConnEdit or an
        /// empty manufacturer leaves the caption unchanged.
        /// </summary>
        private void setCaptionText()
        {
            if (LocConnEdit != null)
            {
                if (LocConnEdit.PipeManufactor != string.Empty)
                {
                    this.Text = this.Text + " / " + LocConnEdit.PipeManufactor;
                }
            }
        }

        /// <summary>
        /// With a user length, the public length box is enabled. The private box is enabled only
        /// when KostentraegerStation exceeds 0.001 and otherwise keeps its current state. Without a
        /// user length both boxes are disabled.
        /// </summary>
        private void setPrivateState()
        {
            if (LocConnEdit.isUserLenght)
            {
                if (LocConnEdit.KostentraegerStation > 0.001)
                {
                    textBoxLengthPrivate.Enabled = true;
                }
                textBoxLength.Enabled = true;
            }
            else
            {
                textBoxLengthPrivate.Enabled = false;                
                textBoxLength.Enabled = false;
            }
        }

        /// <summary>
        /// Driven by the checkbox rather than LocConnEdit.isUserLenght. Manual lengths are shown
        /// with three decimals or cleared, and the calculated 3D length from the axis is refreshed
        /// in both cases.
        /// </summary>
        private void setTextBoxesLength()
        {
            if (checkBoxUserLength.Checked)
            {
                textBoxLengthPrivate.Enabled = true;
                textBoxLength.Enabled = true;
                textBoxLengthPrivate.Text = garvotorFormat.format(LocConnEdit.Length3DprivateManual, 3);
                textBoxLength.Text = garvotorFormat.format(LocConnEdit.Length3DpublicManual, 3);
            }
            else
            {
                textBoxLengthPrivate.Enabled = false;
                textBoxLength.Enabled = false;
                textBoxLengthPrivate.ResetText();
                textBoxLength.ResetText();
            }

            textEditLengthCalc.Text = garvotorFormat.format(LocConnEdit.PipeAxis3D.getLength3D(), 3);
        }

        private bool testBottom(out double bottomVal)
        {
            bottomVal = 0.0;
            // With construction option 3 no bottom value is needed, so the method succeeds with 0.
            if (radioGroupConstrOptions.SelectedIndex == 3)
            {
                return true;
            }
            // Commas are turned into dots before parsing, so either separator is read as the
            // decimal separator in any culture.
            if (!Double.TryParse(textBoxBottom.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out bottomVal))
            {
                System.Windows.Forms.DialogResult ret = garvotorMessageBox.ShowMessage(KanalLocalisation.invalidEdit, KanalLocalisation.error);
                return false;
            }

            // On the second next-point tab a bottom value of zero is refused. For example
            // "0,00005" reads as 0.00005, which is under 0.0001, so the user gets an error.
            if (localForm.xtraTabControlNextPoints.SelectedTabPageIndex == 1)
            {
                if (Math.Abs(bottomVal) < 0.0001)
                {
                    System.Windows.Forms.DialogResult ret = garvotorMessageBox.ShowMessage(KanalLocalisation.invalidEdit, KanalLocalisation.error);
                    return false;
                }
            }
            return true;
        }

        private bool testBottomPerpend(out double bottomVal, out double soilVal)
        {
            bottomVal = 0.0;
            soilVal = 0.0;
            // Construction option 3 succeeds with both outputs at 0.
            if (radioGroupConstrOptions.SelectedIndex == 3)
            {
                return true;
            }
            // Unlike testBottom, these parses use the current culture without replacing commas.
            // Both outputs are read from textEditPerpSlope, so on success they hold the same
            // number.
            if (!Double.TryParse(textEditPerpSlope.Text, out soilVal))
            {
                System.Windows.Forms.DialogResult ret = garvotorMessageBox.ShowMessage(KanalLocalisation.invalidSourceVertexHeigth, KanalLocalisation.error);
                return false;
            }

            if (!Double.TryParse(textEditPerpSlope.Text, out bottomVal))
            {
                garvotorMessageBox.ShowMessage(KanalLocalisation.noTarget, KanalLocalisation.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// An empty or unparsable box, or a value of exactly 0, falls back to the connecting
        /// point's GelHoehe, which is written back with three decimals. A soil height of 0
        /// therefore cannot be entered here.
        /// </summary>
        private double getEndSoilHight()
        {
            double targetZ = 0;
            if (texEditGelaendeHoehe.Text.Length > 0)
            {
                bool next = Double.TryParse(texEditGelaendeHoehe.Text, out targetZ);
            }
            if (targetZ == 0.0)
            {
                targetZ = LocConnEdit.PipeAxis3D.ConnectingPoint.GelHoehe;
                texEditGelaendeHoehe.Text = garvotorFormat.format(targetZ,3);
            }
            return targetZ;
        }

        private bool setAuslaufValues()
        {
            // isfreeMode is set before picking and stays set even when pickEndPoint fails.
            isfreeMode = true;
            if (!pickEndPoint(pickMode.start, heightMode.height, 0.0, true, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns with nothing changed when the pipe cannot find a station for the connector.
        /// Otherwise it shows the station and recomputes heights, which may open the top-soil
        /// dialog.
        /// </summary>
        private void setStationAndCoord(bool isAtManhole)
        {
            if (!locPipe.getStationByConnectorPoint(LocConnEdit, isAtManhole))
            {
                return;
            }
            textBoxStation.Text = LocConnEdit.PipeAxis3D.ConnectingPoint.Station.ToString();
            actualiseHeigthByPipe(true);
            // Away from the manhole the 2D connecting point is refreshed. At the manhole the start
            // coordinate comes from the pipe, and a failure only shows a message.
            if (!isAtManhole)
            {
                LocConnEdit.RefreshConnectingPoint2D(true, false);
            }
            else
            {
                if (!LocConnEdit.Haltung.GetConnectorStartCoord(LocConnEdit, true))
                {
                    DialogResult ret = garvotorMessageBox.ShowMessage(KanalLocalisation.startPointError, KanalLocalisation.error);
                }
            }
        }

        private bool testStationValue(out double locStat)
        {
            locStat = 0.0;
            // Either separator is accepted, so "12,5" and "12.5" both give 12.5. A failed parse
            // sets an error text, resets the box to 0 and returns false.
            if (!Double.TryParse(textBoxStation.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out locStat))
            {
                textBoxStation.ErrorText = "Null wird angewandt";
                textBoxStation.EditValue = 0.0;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Recomputes the connection height from the station box. It stops early when there is no
        /// pipe, no station text or a station outside 0 to the pipe length.
        /// </summary>
        private void actualiseHeigthByPipe(bool alsoTop)
        {
            if (locPipe == null)
            {
                return;
            }
            if (textBoxStation.Text == "")
            {
                return;
            }
            double locStat;
            if (!testStationValue(out locStat))
            {
                return;
            }
            // A negative station resets the box to 0 and returns without recomputing the height.
            if (locStat < 0.0)
            {
                textBoxStation.ErrorText = "Es wird 0 angewandt";
                textBoxStation.EditValue = 0.0;
                return;
            }
            // A station beyond the pipe length is replaced by that length and the method returns.
            // For example, a 40 m pipe with input 42.3 shows 40.
            if (locStat > locPipe.Haltungslaenge)
            {
                textBoxStation.ErrorText = "Näher am Schacht - Es wird der Maximalwert angewandt";
                textBoxStation.EditValue = locPipe.Haltungslaenge;
                return;
            }
            textBoxStation.ErrorText = "";
            // The main pipe height at the station is the starting value; alsoTop decides whether
            // the top soil is re-evaluated as well.
            _pipeZstart = setMainPipeHights (alsoTop, true, locStat);
            // Index 4 uses the typed height as is. If it does not parse, TryParse leaves
            // _pipeZstart at 0 and the method returns before the connecting point is touched.
            if (cBConnHeight.SelectedIndex == 4)
            {
                if (!Double.TryParse(textBoxHeight.Text, out _pipeZstart))
                {
                    return;
                }

                // For a connector directly on the pipe, a typed height outside the pipe diameter
                // is replaced in the box by the corrected height. This branch returns before the
                // connecting point is updated.
                if (!checkBoxAtManhole.Checked)
                {
                    if (LocConnEdit.ParentConnector == null)
                    {
                        double zCorrected;
                        if (!locPipe.isInDiameter(locStat, _pipeZstart, out zCorrected))
                        {
                            setTextBoxZ(zCorrected);
                        }
                        return;
                    }
                }
            }
            else
            {
                // Other positions derive the height from the main pipe height, Haltung.Hoehe, the
                // current box value and the selected position index.
                _pipeZstart = WeldeLin.getConnectingZ(_pipeZstart, LocConnEdit.Haltung.Hoehe, getTextBoxZ(), cBConnHeight.SelectedIndex);
            }
            setTextBoxZ(_pipeZstart);
            // The result is stored only when a connecting point exists.
            if (LocConnEdit.PipeAxis3D.ConnectingPoint != null)
            {
                LocConnEdit.PipeAxis3D.ConnectingPoint.Z = _pipeZstart;
            }
        }

        /// <summary>
        /// Returns the main pipe or parent height at the station, rounded to three decimals, and
        /// refreshes the height label. With alsoTop it also re-evaluates the top-soil height.
        /// </summary>
        private double setMainPipeHights(bool alsoTop, bool isNewCalc, double station)
        {
            if (alsoTop)
            {
                double firstTopSoilStartZ = 0.0;
                double newSoilZ = 0.0;
                if (LocConnEdit.ParentConnector == null)
                {
                    firstTopSoilStartZ = locPipe.GetTopSoilHeightAtStation(station);
                    newSoilZ = locPipe.getNewTopSoilHeigthAtStation(station);
                    // A gap over 0.05 between the current and the new top-soil height needs a
                    // decision. For example, 102.30 against 102.38 differs by 0.08.
                    if (Math.Abs(firstTopSoilStartZ - newSoilZ) > 0.05)
                    {
                        // A fresh calculation lets the user choose in frmHeightDecision, and the
                        // choice is mirrored in checkEditTopSoilState. Otherwise the connector
                        // refreshes its soil height using its stored IsTopSoilNew flag, without
                        // asking.
                        if (isNewCalc)
                        {
                            frmHeightDecision diff = new frmHeightDecision(firstTopSoilStartZ, newSoilZ);
                            DialogResult ret = diff.ShowDialog();
                            if (diff.isNewTopSoil)
                            {
                                firstTopSoilStartZ = newSoilZ;
                                checkEditTopSoilState.Checked = true;
                            }
                            else
                            {
                                checkEditTopSoilState.Checked = false;
                            }
                        }
                        else
                        {
                            LocConnEdit.refreshTopSoilHeigth(LocConnEdit.IsTopSoilNew);
                            firstTopSoilStartZ = LocConnEdit.PipeAxis3D.ConnectorPointSoilHeight;
                        }
                    }
                }
                else
                {
                    // Under a parent connector the soil height comes from the parent, so no
                    // decision is needed.
                    firstTopSoilStartZ = LocConnEdit.ParentConnector.getSoilElevationAtStation(station);
                    newSoilZ = firstTopSoilStartZ;
                }
            }
            if (LocConnEdit.ParentConnector == null)
            {
                if (locPipe != null)
                {
                    // getPipeHeigths also writes _topSoilStartZ, which later feeds the label and
                    // the connecting point's soil height. With no parent and no pipe,
                    // _mainPipeZstart keeps its previous value.
                    _mainPipeZstart = locPipe.getPipeHeigths(station, out _topSoilStartZ);
                }
            }
            else
            {
                _mainPipeZstart = LocConnEdit.ParentConnector.getPitOrPipeElevationAtStation(station, true);
            }
            // A fresh calculation labels the pipe's top soil; otherwise the label uses the soil
            // height stored on the connector. Without a pipe the label shows the connecting
            // point's own Z.
            if (locPipe != null)
            {
                if (isNewCalc)
                {
                    setConnectingLevelText(_mainPipeZstart, _topSoilStartZ);
                }
                else
                {
                    setConnectingLevelText(_mainPipeZstart, LocConnEdit.PipeAxis3D.ConnectorPointSoilHeight);
                }
            }
            else
            {
                labelSH.Text = KanalLocalisation.connHeight  + garvotorFormat.format(LocConnEdit.PipeAxis3D.ConnectingPoint.Z, 3) + " / H=" + garvotorFormat.format(LocConnEdit.PipeAxis3D.ConnectorPointSoilHeight, 3);
            }
            // The field is rounded as well as the return value; for example 98.12349 becomes
            // 98.123.
            _mainPipeZstart = Math.Round(_mainPipeZstart, 3);
            return _mainPipeZstart;
        }

        private void setConnectingLevelText(double zPipe, double zSoil)
        {
            labelSH.Text = KanalLocalisation.connHeight + garvotorFormat.format(zPipe, 3) + " / H=" + garvotorFormat.format(zSoil, 3);
        }

        /// <summary>
        /// The success flag is ignored, so for unparsable text the result is whatever
        /// garvotorFormat.TryParse leaves in z.
        /// </summary>
        private double getTextBoxZ()
        {
            double z;
            garvotorFormat.TryParse(textBoxHeight.Text, out z);
            return z;
        }

        private void setTextBoxZ(double z)
        {
            textBoxHeight.Text = garvotorFormat.format(z, 3);
        }

        private void setSoilZ(double z)
        {
            texEditGelaendeHoehe.Text = garvotorFormat.format(z, 3);
        }

        /// <summary>
        /// Empty text leaves EndPointSoilHeight unchanged. Bad text shows an error and clears the
        /// box. A valid value is stored rounded to three decimals.
        /// </summary>
        private void setEndZbYTextBoxes()
        {
            texEditGelaendeHoehe.ErrorText = "";
            if (texEditGelaendeHoehe.Text != string.Empty)
            {
                double soilLoc;
                if (!Double.TryParse(texEditGelaendeHoehe.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out soilLoc))
                {
                    texEditGelaendeHoehe.ErrorText = KanalLocalisation.keepInputHeigth;
                    texEditGelaendeHoehe.EditValue = "";
                    return;
                }
                LocConnEdit.PipeAxis3D.EndPointSoilHeight = Math.Round(soilLoc, 3);
            }
        }

        /// <summary>
        /// Returns false only when a user length exists and the user declines removing it. Without
        /// a user length it returns true without asking.
        /// </summary>
        private bool deleteUserLength()
        {
            if (LocConnEdit.isUserLenght)
            {
                if (MessageBox.Show(KanalLocalisation.delLengthInput, KanalLocalisation.attention, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
                LocConnEdit.isUserLenght = false;
                setPrivateState();
            }
            return true;
        }

        /// <summary>
        /// Does nothing at the manhole. On the pipe, heights are recomputed without alsoTop, so the
        /// top-soil dialog cannot open, and the 2D point is then refreshed.
        /// </summary>
        private void actualiseConnectingPointByStation(bool refreshCoord)
        {
            if (checkBoxAtManhole.Checked)
            {
                return;
            }
            if (LocConnEdit.ParentConnector == null)
            {
                actualiseHeigthByPipe(false);
                LocConnEdit.RefreshConnectingPoint2D(refreshCoord, false);
            }
            else
            {
                actualiseHeigthByParent();
            }
        }

        /// <summary>
        /// Acts only once the axis has a start point. The parent connector applies the selected
        /// position and typed height, and the result is shown in the box and label.
        /// </summary>
        private void actualiseHeigthByParent()
        {
            if (LocConnEdit.PipeAxis3D.hasStartPoint())
            {
                LocConnEdit.actualiseConnectPointByParent(cBConnHeight.SelectedIndex, getTextBoxZ());
                setTextBoxZ(LocConnEdit.PipeAxis3D.ConnectingPoint.Z);
                setConnectingLevelText(LocConnEdit.PipeAxis3D.ConnectingPoint.Z, LocConnEdit.PipeAxis3D.ConnectorPointSoilHeight);
            }
        }

        public void refreshConnctorGeometrie()
        {
            if (!checkBoxAtManhole.Checked)
            {
                actualiseConnectingPointByStation(false);
            }
            // The result of setLengthByUser is not used.
            bool doIt = setLengthByUser();
        }

        public void RefreshStartPoint()
        {
            // Away from the manhole an unparsable station resets the box to 0 and skips the
            // update. At the manhole the pipe refreshes the manhole point and the typed height
            // becomes the connecting point's Z.
            if (!checkBoxAtManhole.Checked)
            {
                double defStat;
                if (testStationValue(out defStat))
                {
                    actualiseByStation(defStat, false);
                }
            }
            else
            {
                LocConnEdit.Haltung.RefreshManholePoint(LocConnEdit);
                _pipeZstart = getTextBoxZ();
                LocConnEdit.PipeAxis3D.ConnectingPoint.Z = _pipeZstart;
            }
            // In both cases the vertex grid is rebuilt and the next-point tabs are enabled.
            refreshPolyListBox();
            xtraTabControlNextPoints.Enabled = true;
        }

        private void actualiseByStation(double stat, bool drawLine)
        {
            // Without a start point, a 2D point is created from the pipe coordinate at the
            // station. Heights are computed with isNewCalc false, so no dialog opens, and the
            // connecting point takes _topSoilStartZ as its soil height.
            if (!LocConnEdit.PipeAxis3D.hasStartPoint())
            {
                GeoPoint polyPoint = LocConnEdit.Haltung.GetCoordByStation(stat);
                
                bool check = LocConnEdit.PipeAxis3D.addOrUpdateConnectorPoint2D(polyPoint);
                LocConnEdit.Station = stat;
                double h = setMainPipeHights(true, false, stat);
                LocConnEdit.PipeAxis3D.ConnectingPoint.Z = _pipeZstart;
                LocConnEdit.PipeAxis3D.ConnectingPoint.GelHoehe = _topSoilStartZ;

            }
            else
            {
                    // With a start point, only the station is set and the usual station update
                    // runs, including a 2D coordinate refresh.
                    LocConnEdit.Station = stat;
                    actualiseConnectingPointByStation(true);
            }

            // Redraws the connector under construction after either path.
            WeldeLin.Get().drawConnctorUnderConstruction(LocConnEdit);
        }

        /// <summary>
        /// Returns false only for a vertex whose source vertex is interpolated; a vertex without a
        /// source returns true.
        /// </summary>
        private bool isTestSlope(connVertex cV)
        {
            if (cV.vSource == null)
            {
                return true;
            }
            if (cV.vSource.vType == vertexType.interpol)
            {
                return false;
            }
            return true;
        }
    }
}
