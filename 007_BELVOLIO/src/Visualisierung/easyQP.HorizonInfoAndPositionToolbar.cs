/*
 * Backs a right-click info popup for a horizon segment, the horizon settings colour picker, the
 * start of a vertical measurement, and the toolbar that adds, edits, saves, deletes and discards
 * positions of the selected axis. The horizon handlers read the shared string array
 * rightClickHorizonValues and the right-click coordinates. The position handlers keep a small
 * state machine in posExecutionString ("insert", "update" or empty) and
 * posDGPositionSelectedRowIndex. Add or edit must run before save. Add suspends
 * myPosCurrencyManager so the cleared input controls do not write into the bound row. Save, delete
 * and discard resume it and reload dataTablePositionen for the axis in actSelectedAxisID.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using DevExpress.XtraBars;
using System.Collections;
using Microsoft.Win32;
using DevExpress.Data.Filtering;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
    {
        #region easyQPMain
        /// <summary>
        /// Reads the start point from entries 3 and 4, the end point from entries 6 and 7, and the
        /// name from entry 2, all parsed with double.Parse in the current culture. It derives the
        /// slope, a reciprocal, the length and the extents, then shows them in the shared HorInfo
        /// window.
        /// </summary>
        public void showHorizonInfo()
        {
            string[] tmpinfo = rightClickHorizonValues;
            // Slope dy/dx rounded to 5 decimals. Example: start (0, 0) and end (200, 3) give 3 /
            // 200 = 0.015. Double division by zero yields infinity or NaN rather than throwing.
            double addOpenSide = Math.Round((double.Parse(tmpinfo[7].ToString()) - double.Parse(tmpinfo[4].ToString())) / (double.Parse(tmpinfo[6].ToString()) - double.Parse(tmpinfo[3].ToString())), 5);
            double angleRadiant = Math.Atan(addOpenSide);
            double angleDegree = angleRadiant * 180 / Math.PI;

            double growPercent = Math.Round(Math.Tan(angleDegree * Math.PI / 180) * 100, 3);



            // The gradient shown in the window comes from the slope, not from growPercent: 0.015 *
            // 100 formats as "1.500".
            string localStrGrowPercentage = String.Format("{0:F3}", Math.Round(addOpenSide * 100, 3));
            // For a slope of 0.015 this is 66.666…, shown as "66.667". A zero slope gives infinity
            // here, which the angle check below replaces with fixed text.
            double addClosedSide = 1 / addOpenSide;
            String strAddClosedSide = "";
            double tmpWidth = double.Parse(tmpinfo[6].ToString()) - double.Parse(tmpinfo[3].ToString());
            double tmpHeight = double.Parse(tmpinfo[7].ToString()) - double.Parse(tmpinfo[4].ToString());
            // Length of the sloped line from its horizontal extent: 200 / cos(atan(0.015)) =
            // 200.0225, shown as "200.022". It is narrowed to float before formatting.
            double hypotenuse = (float)(tmpWidth / Math.Cos(angleRadiant));
            String strHypotenuse = String.Format("{0:F3}", hypotenuse);

            // A horizontal segment has no finite reciprocal slope, so a fixed caption is shown in
            // its place.
            if (angleDegree == 0)
            {
                strAddClosedSide = "TABELLARISCHE ÜBERSICHT - easyQP";
            }
            else
            {
                strAddClosedSide = "" + String.Format("{0:F3}", Math.Round(addClosedSide, 3));
            }

            // The one HorInfo window is reused across right-clicks and is only recreated when
            // absent or no longer valid, so repeated clicks move and refill the same window.
            if (Get().horInfo == null || !Get().horInfo.isValidHorizonInfo())
            {
                Get().horInfo = new HorInfo();
            }
            // The window opens at the right-click position, with the double coordinates truncated
            // to int.
            Get().horInfo.Location = new System.Drawing.Point((int)rightClickedHorizonXPosition, (int)rightClickedHorizonYPosition);
            // The arguments go in this order: name, label, start coordinates, end coordinates,
            // gradient, reciprocal, length, width, height, each number formatted with three
            // decimals.
            Get().horInfo.setInfoParameters(tmpinfo[2].ToString(), "Zwischenhorizont Name = ", "Koordinaten = X: " + String.Format("{0:F3}", double.Parse(tmpinfo[3].ToString())) + " Y: " + String.Format("{0:F3}", double.Parse(tmpinfo[4].ToString())) + ")", "Koordinaten = X: " + String.Format("{0:F3}", double.Parse(tmpinfo[6].ToString())) + " Y: " + String.Format("{0:F3}", double.Parse(tmpinfo[7].ToString())) + ")", localStrGrowPercentage, strAddClosedSide, strHypotenuse, String.Format("{0:F3}", tmpWidth), String.Format("{0:F3}", tmpHeight));
            Get().horInfo.Show();
        }

        private void horizontinformationenAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showHorizonInfo();
        }

        private void horizontSelektierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // selectHorizonNode takes no arguments, so the clicked horizon's name is handed over
            // through the shared field actSelectedHorizonName.
            actSelectedHorizonName = rightClickHorizonValues[2];
            selectHorizonNode();
        }

        /// <summary>
        /// Selects the horizon with the given ID, then puts the cursor on the first point whose
        /// POINT_Y text equals pointYValue. The match is by string, so "1.0" does not match "1". It
        /// stops at the first hit. If nothing matches, the last horizon selected stays selected and
        /// no cell moves.
        /// </summary>
        public void selectPointInDataGridView(string horizontID, string pointYValue)
        {

            // The ID is pasted into the filter expression as is, so it must already be valid
            // filter syntax for HOEHENZONEN_ID.
            DataTable localDT = createFilteredSortedDataTable("QUERVERBINDUNG_TEXTE", "HOEHENZONEN_ID=" + horizontID + "", "", "", null);
            for (int i = 0; i < localDT.Rows.Count; i++)
            {
                // Both shared fields are set before selectHorizonNode, which fills dgPoints for
                // the horizon that is searched next.
                actSelectedHorizonID = horizontID;
                actSelectedHorizonName = localDT.Rows[i]["HOEHENZONEN_NAME"].ToString();
                selectHorizonNode();
                for (int j = 0; j < dgPoints.Rows.Count; j++)
                {
                    if (dgPoints["POINT_Y", j].Value.ToString() == pointYValue)
                    {
                        dgPoints.CurrentCell = dgPoints["POINT_Y", j];
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a colour picker as soon as a cell of the SETTINGS_COLOR column is entered, whether
        /// by mouse or keyboard. Column 0 and the header row (index -1) are excluded.
        /// </summary>
        private void dgSettingsHorizonte_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
            {
                if (e.RowIndex > -1)
                {
                    if (dgSettingsHorizonte.Columns["SETTINGS_COLOR"].Index == e.ColumnIndex)
                    {
                        using (ColorDialog colorDialog = new ColorDialog())
                        {
                            colorDialog.AnyColor = true;
                            colorDialog.AllowFullOpen = true;
                            colorDialog.FullOpen = false;

                            if (colorDialog.ShowDialog() == DialogResult.OK)
                            {
                                // Known colours are stored by name, for example "Red".
                                if (colorDialog.Color.IsNamedColor)
                                {
                                    dgSettingsHorizonte[e.ColumnIndex, e.RowIndex].Value = colorDialog.Color.Name;
                                }
                                else
                                {
                                    // All other colours are stored as "0x" plus the signed ARGB
                                    // integer in decimal. Opaque colours therefore come out
                                    // negative: ARGB 255,16,32,48 is stored as "0x-15720400".
                                    dgSettingsHorizonte[e.ColumnIndex, e.RowIndex].Value = "0x" + colorDialog.Color.ToArgb().ToString();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void miCMeasureVertical_Click(object sender, EventArgs e)
        {
            PerformMessungVertical();
        }
        /// <summary>
        /// Ends any running construction first, then marks construction mode with the code "VMes"
        /// before the measurement routine starts, so that routine runs with the flag and code
        /// already set.
        /// </summary>
        public void PerformMessungVertical()
        {
            if (IsConstructing)
            {
                // Closing first keeps two construction dialogs from being active at once. The
                // argument false is passed through unchanged.
                closeActiveConstructionDialog(false);
            }
            setMessage(false, true, "Vertikalmessung wird eingeleitet...", "indMessung", false);

            isConstructing = true;

            constructionString = "VMes";

            runFunctionPerformMeasureVertical();
        }
        #endregion
        #region easyQPPositionen
        /// <summary>
        /// Prepares the input controls for a new position of the current axis. The grid row at that
        /// moment is remembered so discard can return to it.
        /// </summary>
        private void toolStripButtonPosAnfügen_Click(object sender, EventArgs e)
        {
            //erkennt, dass von der aktuellen Datensatz eine neuer Datensatz eingefügt werden soll
            posExecutionString = "insert";
            label20.Text = "Position";

            if (dgPositionen.Rows.Count > 0)
            {
                if (dgPositionen.CurrentRow != null)
                {
                    posDGPositionSelectedRowIndex = dgPositionen.CurrentRow.Index;
                }
            }

            // Until a matching ResumeBinding in save, delete or discard, edits in the controls are
            // not pushed into the current DataRow.
            myPosCurrencyManager.SuspendBinding();

            resetControlsPosition();

            // Whether the project opinion file exists in projDir decides which control state names
            // are passed on.
            if (File.Exists(projDir + "\\" + "projMeinung.dtXML"))
            {
                enableControlsPosition("selektierbarNeu", "selektiert", ref posControlArrayToolStrip, ref posControlArray);
            }
            else
            {
                enableControlsPosition("selektierbarProjektMeinungNeu", "selektiert", ref posControlArrayToolStrip, ref posControlArray);
            }

            // The empty first entry lets a position be saved without a meaning.
            comboBoxPosMeaning.Items.Clear();
            comboBoxPosMeaning.Items.Add("");
            ArrayList posMeanings = retrievePositionMeanings();
            for (int i = 0; i < posMeanings.Count; i++)
            {
                comboBoxPosMeaning.Items.Add(posMeanings[i].ToString());
            }
        }

        /// <summary>
        /// Validates the inputs by placing messages on errorProviderPosition and stops if any of
        /// the OZ, REBOZ or Berechnungsnummer fields carries one. Otherwise it updates the edited
        /// DataRow or inserts a new position, then reloads and rebinds the grid and refreshes the
        /// tree.
        /// </summary>
        private void toolStripButtonPosSave_Click(object sender, EventArgs e)
        {
            double tmpPosOZ = 0;
            errorProviderPosition.Clear();

            //Prüfung auf Eingabe von Reboz
            if (maskedTextBoxPosREBOZ.Text.Trim() == "")
            {
                errorProviderPosition.SetError(maskedTextBoxPosREBOZ, "Pflichtfeld");
                errorProviderPosition.SetIconAlignment(maskedTextBoxPosREBOZ, ErrorIconAlignment.MiddleLeft);
            }
            else if (maskedTextBoxPosREBOZ.Text.Trim().Length > 7)
            {
                errorProviderPosition.SetError(maskedTextBoxPosREBOZ, "Länge überschritten");
                errorProviderPosition.SetIconAlignment(maskedTextBoxPosREBOZ, ErrorIconAlignment.MiddleLeft);
            }

            //Prüfung auf die ordinal/km Maske und auf die Eingabe von Lageort
            if (maskedTextBoxPosOZ.Text.Trim() != "")
            {
                if (isOrdinalMaskDefined)
                {
                    //Prüfung auf Eingabe von Lageort in der Ordinalmaske
                    string tmpString = maskedTextBoxPosOZ.Text.Trim().Replace(" ", "");
                    // The mask is read from the first row of VW_MEASUREMENT_AXES_ORDINAL_KM. Index
                    // is the position of its first '+'.
                    int index = ds.Tables["VW_MEASUREMENT_AXES_ORDINAL_KM"].Rows[0]["ORD_MASK"].ToString().IndexOf("+", 0);
                    if (index != -1)
                    {
                        // lenTailKM counts the characters from '+' to the end of the mask, '+'
                        // included. For a mask "999+999" this is 7 - 3 = 4.
                        int lenTailKM = ds.Tables["VW_MEASUREMENT_AXES_ORDINAL_KM"].Rows[0]["ORD_MASK"].ToString().Length - index;
                        string newString = tmpString.Replace("+", "");

                        // Input "123+456" becomes "123456". 6 - 4 = 2, so "12" is parsed. If the
                        // input is no longer than lenTailKM, no numeric check happens.
                        if (newString.Length - lenTailKM > 0)
                        {
                            if (!double.TryParse(newString.Substring(0, newString.Length - lenTailKM), out tmpPosOZ))
                            {
                                errorProviderPosition.SetError(maskedTextBoxPosOZ, "Nur stationierung gemäß der Ordinalmaske");
                                errorProviderPosition.SetIconAlignment(maskedTextBoxPosOZ, ErrorIconAlignment.MiddleLeft);
                            }
                        }
                    }
                    else
                    {
                        if (!double.TryParse(tmpString, out tmpPosOZ))
                        {
                            errorProviderPosition.SetError(maskedTextBoxPosOZ, "Nur stationierung gemäß der Ordinalmaske");
                            errorProviderPosition.SetIconAlignment(maskedTextBoxPosOZ, ErrorIconAlignment.MiddleLeft);
                        }
                    }
                }
                else //standardkilometer
                {
                    // In kilometre mode a '+' in OZ is rejected, and REBOZ must parse as a number.
                    string standardKm = maskedTextBoxPosOZ.Text.Trim();
                    string standrdM = maskedTextBoxPosREBOZ.Text.Trim();
                    if (standardKm.Replace(" ", "").Contains("+"))
                    {
                        errorProviderPosition.SetError(maskedTextBoxPosOZ, "Nur Kilometer confirmen");
                        errorProviderPosition.SetIconAlignment(maskedTextBoxPosOZ, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        if (!double.TryParse(standrdM, out tmpPosOZ))
                        {
                            errorProviderPosition.SetError(maskedTextBoxPosREBOZ, "Nur float validieren");
                            errorProviderPosition.SetIconAlignment(maskedTextBoxPosREBOZ, ErrorIconAlignment.MiddleLeft);
                        }
                        // The last character of the space-free OZ text is left out of the check
                        // unless only one character exists. Example: "12 5" becomes "125", kmlen
                        // 2, and "12" is parsed.
                        int kmlen = -1;
                        if (standardKm.Replace(" ", "").Length == 1)
                        {
                            kmlen = 1;
                        }
                        else
                        {
                            kmlen = standardKm.Replace(" ", "").Length - 1;
                        }

                        if (!double.TryParse(standardKm.Replace(" ", "").Substring(0, kmlen), out tmpPosOZ))
                        {
                            errorProviderPosition.SetError(maskedTextBoxPosOZ, "Nur Kilometer confirmen");
                            errorProviderPosition.SetIconAlignment(maskedTextBoxPosOZ, ErrorIconAlignment.MiddleLeft);
                        }
                    }
                }

                // Duplicate check against the axis' positions. The first clash sets one error and
                // ends the loop.
                for (int i = 0; i < dataTablePositionen.Rows.Count; i++)
                {
                    // A row is skipped only in update mode when it has the stored row index and
                    // its POS_OZ equals the entered OZ, so an unchanged position does not clash
                    // with itself.
                    if (posExecutionString != "update" || posDGPositionSelectedRowIndex != i || maskedTextBoxPosOZ.Text.Trim() != dataTablePositionen.Rows[i]["POS_OZ"].ToString().Trim())
                    {
                        if (maskedTextBoxBerechnungsnummer.Text.Trim() != "")
                        {
                            // With a Berechnungsnummer, a clash is the same OZ plus the same
                            // IDENT_NR. Failing that, any row with the same REBOZ clashes.
                            if ((maskedTextBoxPosOZ.Text.Trim() == dataTablePositionen.Rows[i]["POS_OZ"].ToString().Trim()) && (maskedTextBoxBerechnungsnummer.Text.Trim() == dataTablePositionen.Rows[i]["IDENT_NR"].ToString().Trim()))
                            {
                                errorProviderPosition.SetError(maskedTextBoxBerechnungsnummer, "Ungültige Berechnungsnummer");
                                errorProviderPosition.SetIconAlignment(maskedTextBoxBerechnungsnummer, ErrorIconAlignment.MiddleLeft);
                                break;
                            }
                            else if (maskedTextBoxPosREBOZ.Text.Trim() == dataTablePositionen.Rows[i]["POS_REBOZ"].ToString().Trim())
                            {
                                errorProviderPosition.SetError(maskedTextBoxPosREBOZ, "Ungültige Stationierung 2");
                                errorProviderPosition.SetIconAlignment(maskedTextBoxPosREBOZ, ErrorIconAlignment.MiddleLeft);
                                break;
                            }
                        }
                        else
                        {
                            // Without a Berechnungsnummer, any row with the same OZ clashes.
                            if (maskedTextBoxPosOZ.Text.Trim() == dataTablePositionen.Rows[i]["POS_OZ"].ToString().Trim())
                            {
                                errorProviderPosition.SetError(maskedTextBoxPosOZ, "Ungültige Stationierung 1");
                                errorProviderPosition.SetIconAlignment(maskedTextBoxPosOZ, ErrorIconAlignment.MiddleLeft);
                                break;
                            }
                        }
                    }
                }
            }
            //Prüfung auf Eingabe von Lageort
            if (maskedTextBoxPosOZ.Text.Trim() == "")
            {
                errorProviderPosition.SetError(maskedTextBoxPosOZ, "Pflichtfeld");
                errorProviderPosition.SetIconAlignment(maskedTextBoxPosOZ, ErrorIconAlignment.MiddleLeft);
            }

            //Im Falle von Fehlern soll die Methode beendet werden.
            if (errorProviderPosition.GetError(maskedTextBoxPosOZ) != "" || errorProviderPosition.GetError(maskedTextBoxPosREBOZ) != "" || errorProviderPosition.GetError(maskedTextBoxBerechnungsnummer) != "")
            {
                return;
            }

            if (posExecutionString == "update")
            {
                // Rows.Find uses the primary key of MEASUREMENT_AXES, looked up by the MA_ID shown
                // in the grid at the row stored when editing started. Unlike the insert path,
                // every value here is trimmed.
                DataRow dr = ds.Tables["MEASUREMENT_AXES"].Rows.Find(dgPositionen["MA_ID", posDGPositionSelectedRowIndex].Value.ToString());

                dr["POS_OZ"] = maskedTextBoxPosOZ.Text.Trim();
                dr["POS_REBOZ"] = maskedTextBoxPosREBOZ.Text.Trim();
                dr["POS_MEANING"] = comboBoxPosMeaning.Text.Trim();
                dr["IDENT_NR"] = maskedTextBoxBerechnungsnummer.Text.Trim();
                dr["POS_COMMENT"] = maskedTextBoxPosComment.Text.Trim();

                // A disabled OZ field means the position came from analysis data, so POS_SETTINGS
                // is set to "analyse". Otherwise it is set to "meinung".
                if (maskedTextBoxPosOZ.Enabled)
                {
                    dr["POS_SETTINGS"] = "meinung";
                }
                else
                {
                    dr["POS_SETTINGS"] = "analyse";
                }
            }
            else //insert
            {
                // On insert, OZ, REBOZ and meaning are passed untrimmed. The settings value again
                // follows from whether the OZ field is enabled.
                if (maskedTextBoxPosOZ.Enabled)
                {
                    string confirmedID = tabV.insertPositionToDataSet(actSelectedAxisID, maskedTextBoxPosOZ.Text, maskedTextBoxPosREBOZ.Text, comboBoxPosMeaning.Text, maskedTextBoxPosComment.Text.Trim(), "", maskedTextBoxBerechnungsnummer.Text.Trim(), "meinung");
                }
                else
                {
                    tabV.insertPositionToDataSet(actSelectedAxisID, maskedTextBoxPosOZ.Text, maskedTextBoxPosREBOZ.Text, comboBoxPosMeaning.Text, maskedTextBoxPosComment.Text.Trim(), "", maskedTextBoxBerechnungsnummer.Text.Trim(), "analyse");//Ursprungsdatei ist analyse
                }
                // The XML file is written only in the insert path. An update only changes the
                // in-memory DataRow.
                storeXMLFile();

            }
            posExecutionString = "";

            enableControlsPosition("selektierbarNeuUpdate", "eingefroren", ref posControlArrayToolStrip, ref posControlArray);
            // Rebuilds dataTablePositionen for the current axis, sorted by POS_OZ, and rebinds the
            // grid so the saved row appears in sorted order.
            createFilteredSortedDataTableSurf("", "MEASUREMENT_AXES", "HFP_ID=" + actSelectedAxisID + "", "POS_OZ", "", null);
            dgPositionen.DataSource = dataTablePositionen;

            // Pairs with SuspendBinding in the add handler. The edit handler does not suspend
            // binding.
            myPosCurrencyManager.ResumeBinding();

            // The tree node is added with the axis name followed by " ()|" and an empty value.
            TreeNode localTN = addNodeToTreeView(actSelectedAxisName + " ()|", new string[1] { "" }, "POSITION");

            errorProviderPosition.Clear();

            if (dgPositionen.CurrentRow != null)
            {
                checkPositionType(dgPositionen.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Switches to update mode for the current grid row and remembers its index, which the save
        /// handler uses for the duplicate skip and for Rows.Find.
        /// </summary>
        private void toolStripButtonPosEditieren_Click(object sender, EventArgs e)
        {
            posExecutionString = "update";
            posDGPositionSelectedRowIndex = dgPositionen.CurrentRow.Index;

            // The POS_SETTINGS value of the row picks the control state. The save handler later
            // sets POS_SETTINGS from whether the OZ field is enabled.
            if (dgPositionen["POS_SETTINGS", dgPositionen.CurrentRow.Index].Value.ToString() == "analyse")
            {
                enableControlsPosition("selektierbarNeu", "selektierbarEditieren", ref posControlArrayToolStrip, ref posControlArray);
            }
            else
            {
                enableControlsPosition("selektierbarNeu", "selektiert", ref posControlArrayToolStrip, ref posControlArray);
            }
        }

        private void toolStripButtonPosLöschen_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Möchten Sie wirklich löschen?", "Sicherheitsabfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // ID, OZ and meaning are read before the grid is reloaded, because the reload
                // changes the current row. OZ and meaning rebuild the tree node label.
                string strPosID = dgPositionen["MA_ID", dgPositionen.CurrentRow.Index].Value.ToString();
                string strPosOZ = dgPositionen["POS_OZ", dgPositionen.CurrentRow.Index].Value.ToString();
                string strPosMeaning = dgPositionen["POS_MEANING", dgPositionen.CurrentRow.Index].Value.ToString();
                posExecutionString = "";
                bool deletable = tabV.deletePositionInDataSet(strPosID);
                createFilteredSortedDataTableSurf("", "MEASUREMENT_AXES", "HFP_ID=" + actSelectedAxisID + "", "POS_OZ", "", null);

                dgPositionen.DataSource = dataTablePositionen;

                // With no positions left, the toolbar goes to its no-data state. Otherwise it goes
                // back to the normal selectable state.
                if (dgPositionen.Rows.Count == 0)
                {
                    enableControlsPosition("eingefrorenKeineDaten", "eingefroren", ref posControlArrayToolStrip, ref posControlArray);
                }
                else
                {
                    enableControlsPosition("selektierbarNeuUpdate", "eingefroren", ref posControlArrayToolStrip, ref posControlArray);
                }
                // The label has the form "axis (OZ)|meaning" and, together with the ID, identifies
                // the node to remove.
                deleteNodeInTreeView(actSelectedAxisName + " (" + strPosOZ + ")|" + strPosMeaning, strPosID, "POSITION");

                myPosCurrencyManager.ResumeBinding();
                if (dgPositionen.CurrentRow != null)
                {
                    checkPositionType(dgPositionen.CurrentRow.Index);
                }
            }
        }

        /// <summary>
        /// Leaves add or edit mode without saving. CancelCurrentEdit runs before ResumeBinding, so
        /// pending control values are dropped instead of being written into the row.
        /// </summary>
        private void toolStripButtonPosDiscard_Click(object sender, EventArgs e)
        {
            errorProviderPosition.Clear();
            posExecutionString = "";

            if (dgPositionen.Rows.Count == 0)
            {
                enableControlsPosition("eingefrorenKeineDaten", "eingefroren", ref posControlArrayToolStrip, ref posControlArray);
            }
            else
            {
                enableControlsPosition("selektierbarNeuUpdate", "eingefroren", ref posControlArrayToolStrip, ref posControlArray);
            }
            myPosCurrencyManager.CancelCurrentEdit();
            myPosCurrencyManager.ResumeBinding();


            // If the grid lost its current row, the row remembered at add or edit time is selected
            // again. This happens only when some rows exist and an index was stored.
            if (dgPositionen.CurrentRow == null)
            {
                if (posDGPositionSelectedRowIndex != -1)
                {
                    if (dgPositionen.Rows.Count > 0)
                    {
                        dgPositionen.CurrentCell = dgPositionen["POS_OZ", posDGPositionSelectedRowIndex];
                    }
                }
            }

            if (dgPositionen.CurrentRow != null)
            {
                checkPositionType(dgPositionen.CurrentRow.Index);
            }
        }
        #endregion
    }
}
