/*
 * Event handlers for the surface-definition panel of the easyQP form. The panel runs in one of two
 * modes: "ADVANCED" when FDCREATEOPTION holds that string, and simple otherwise. Toolbar handlers
 * set fdExecutionString ("Einfügen", "Editieren" or empty) and the selected grid row, suspend or
 * resume the currency manager of the active mode, and switch controls through
 * enableControlsFDAdvanced or enableControlsFDSimple. Edits to stations, horizons and offsets copy
 * the Von station into currentFBStation and call checkAndDrawGraphicsFD, where true rebuilds the
 * graphics and false only redraws. isStationValueValidInStationArea checks the Von/Bis range
 * against the existing surface rows, and two handlers write layout settings back to the config
 * XML.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using BELVOLIO.Visualisierung;


using DevExpress.XtraBars;
using DevExpress.XtraLayout;

using DevExpress.XtraEditors;


namespace BELVOLIO.Visualisierung
{ 
    public partial class easyQP : Form
    {
        #region surfacedefinition events, advanced and simple

        /// <summary>
        /// Deletes the surface whose start and end stations are in the grid's current row, so a
        /// current row must exist. Events are switched off with activateFDEvents(false) before the
        /// grid is rebound and switched back on as the last step.
        /// </summary>
        private void toolStripButtonFDLöschen_Click(object sender, EventArgs e)
        {
            activateFDEvents(false);
  
            // Clears any pending insert or edit state, so later validation does not skip a row.
            fdExecutionString = "";
            bool result = tabV.deleteSurfaceInDataSet(actSelectedPosID, dgSurface["sStation", dgSurface.CurrentRow.Index].Value.ToString(), dgSurface["eStation", dgSurface.CurrentRow.Index].Value.ToString());
            if (FDCREATEOPTION == "ADVANCED")
            {
                // Rebuilds the surface table for actSelectedPosID, sorted by station_start, before
                // the grid is pointed at the advanced table.
                createFilteredSortedDataTableSurf("tHorizontPlanlage", "pg_name", "pg_id= " + actSelectedPosID + " ", "station_start", "", null);
                dgSurface.DataSource = dataTableFlächeAdvanced;
                if (dgSurface.Rows.Count == 0)
                {
                    // The second argument follows whether any rows remain: false for an empty
                    // grid, true otherwise.
                    enableControlsFDAdvanced(true, false, ref this.fdControlArrayToolStrip, ref this.fdControlArrayAdvanced);
                }
                else
                {
                    enableControlsFDAdvanced(true, true, ref this.fdControlArrayToolStrip, ref this.fdControlArrayAdvanced);
                }
                // Undoes the SuspendBinding that toolStripButtonFDEinfügen_Click may have left
                // active.
                myFDCurrencyManagerAdvanced.ResumeBinding();
            }
            else
            {
                // Same refresh as the advanced branch, but the grid is bound to the simple table
                // and its currency manager.
                createFilteredSortedDataTableSurf("tHorizontPlanlage", "pg_name", "pg_id= " + actSelectedPosID + " ", "station_start", "", null);
                dgSurface.DataSource = dataTableFlächeSimple;
                if (dgSurface.Rows.Count == 0)
                {
                    enableControlsFDSimple(true, false, ref fdControlArrayToolStrip, ref fdControlArraySimple);
                }
                else
                {
                    enableControlsFDSimple(true, true, ref fdControlArrayToolStrip, ref fdControlArraySimple);
                }
                myFDCurrencyManagerSimple.ResumeBinding();
            }
            activateFDEvents(true);
        }
        /// <summary>
        /// Abandons an insert or edit: it clears validation errors and the execution state, then
        /// restores the toolbar and input controls according to whether the grid has rows.
        /// </summary>
        private void toolStripButtonFDDiscard_Click(object sender, EventArgs e)
        {
            errorProviderSurfaceDefinition.Clear();
            fdExecutionString = "";
            if (FDCREATEOPTION == "ADVANCED")
            {
                if (dgSurface.Rows.Count == 0)
                {
                    enableControlsFDAdvanced(true, false, ref this.fdControlArrayToolStrip, ref this.fdControlArrayAdvanced);
                }
                else
                {
                    enableControlsFDAdvanced(true, true, ref this.fdControlArrayToolStrip, ref this.fdControlArrayAdvanced);
                }
                // CancelCurrentEdit discards uncommitted changes to the bound record, and only
                // after that is binding resumed, so the controls show the stored values again.
                myFDCurrencyManagerAdvanced.CancelCurrentEdit();
                myFDCurrencyManagerAdvanced.ResumeBinding();
            }
            else
            {
                if (dgSurface.Rows.Count == 0)
                {
                    enableControlsFDSimple(true, false, ref fdControlArrayToolStrip, ref fdControlArraySimple);
                }
                else
                {
                    enableControlsFDSimple(true, true, ref fdControlArrayToolStrip, ref fdControlArraySimple);
                }
                myFDCurrencyManagerSimple.CancelCurrentEdit();
                myFDCurrencyManagerSimple.ResumeBinding();
            }
        }
        /// <summary>
        /// Changing the left offset only redraws the existing graphics. The rebuild flag is false.
        /// </summary>
        private void textBoxFDHLmAdvanced_TextChanged(object sender, EventArgs e)
        {
            currentFBStation = comboBoxFDVonStation.Text.ToString();
            Get().checkAndDrawGraphicsFD(false); // Graphics DO NOT Build New
        }
        /// <summary>
        /// Same as the left offset handler, for the right offset.
        /// </summary>
        private void textBoxFDHRmAdvanced_TextChanged(object sender, EventArgs e)
        {
            currentFBStation = comboBoxFDVonStation.Text.ToString();
            Get().checkAndDrawGraphicsFD(false); // Graphics DO NOT Build New
        }
        /// <summary>
        /// Starts an insert. The current row index is stored, or -1 when the grid has no current
        /// row. Binding is suspended, so typing into the bound controls does not overwrite the
        /// record that is currently selected.
        /// </summary>
        private void toolStripButtonFDEinfügen_Click(object sender, EventArgs e)
        {
            DataTable dataTableQuerProfil = new DataTable();
            fdExecutionString = "Einfügen";
            fdDGSurfaceSelectedRowIndex = dgSurface.CurrentRow != null ? dgSurface.CurrentRow.Index : -1;
            
            if (FDCREATEOPTION == "ADVANCED")
            {
                myFDCurrencyManagerAdvanced.SuspendBinding();
                enableControlsFDAdvanced(false, true, ref fdControlArrayToolStrip, ref fdControlArrayAdvanced);
            }
            else
            {
                myFDCurrencyManagerSimple.SuspendBinding();
                enableControlsFDSimple(false, true, ref fdControlArrayToolStrip, ref fdControlArraySimple);
            }
        }
        /// <summary>
        /// Starts an edit. Unlike insert, this reads CurrentRow.Index without a null check and
        /// leaves binding active. isStationValueValidInStationArea uses the stored index to skip
        /// the row being edited, so it is not flagged as overlapping itself.
        /// </summary>
        private void toolStripButtonFDEditieren_Click(object sender, EventArgs e)
        {
            fdExecutionString = "Editieren";
            fdDGSurfaceSelectedRowIndex = dgSurface.CurrentRow.Index;

            if (FDCREATEOPTION == "ADVANCED")
            {
                enableControlsFDAdvanced(false, true, ref fdControlArrayToolStrip, ref fdControlArrayAdvanced);
            }
            else
            {
                enableControlsFDSimple(false, true, ref fdControlArrayToolStrip, ref fdControlArraySimple);
            }
        }
        /// <summary>
        /// Moving to another grid cell redraws without a rebuild. Here checkAndDrawGraphicsFD is
        /// called on this form directly, not through Get().
        /// </summary>
        private void dgSurface_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            currentFBStation = comboBoxFDVonStation.Text.ToString();
            checkAndDrawGraphicsFD(false);// Graphics DO NOT Build New
        }
        /// <summary>
        /// Choosing "-" as the top horizon clears the dependent horizon fields of the mode the
        /// sender belongs to. Any sender other than comboBoxFDHO1Advanced clears the simple-mode
        /// fields.
        /// </summary>
        private void comboBoxFDHO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Text.Trim() == "-")
            {
                if ((ComboBox)sender == comboBoxFDHO1Advanced)
                {
                    comboBoxFDHO2Advanced.Text = "";
                    comboBoxFDHU1Advanced.Text = "";
                    comboBoxFDHU2Advanced.Text = "";

                    comboBoxFDHLAdvanced.Text = "";
                    comboBoxFDHRAdvanced.Text = "";
                  
                    textBoxFDHLmAdvanced.Text = "";
                    textBoxFDHRmAdvanced.Text = "";
                }
                
                else
                {
                    comboBoxFDHUSimple.Text = "";
                  
                    comboBoxFDHLSimple.Text = "";
                    comboBoxFDHRSimple.Text = "";
                }        
            }

          
            currentFBStation = comboBoxFDVonStation.Text.ToString();
            checkAndDrawGraphicsFD(false); // Graphics DO NOT Build New
        }
        /// <summary>
        /// Opens the point-rename dialog modally for the selected horizon.
        /// </summary>
        private void miKMRenamePoints_Click(object sender, EventArgs e)
        {
            PointRename dlg = new PointRename(this, actSelectedHorizonName);
            DialogResult neww = dlg.ShowDialog();
        }
        /// <summary>
        /// Handles typing in the Von station. If the text does not parse, TryParse leaves station
        /// at 0.
        /// </summary>
        private void comboBoxFDVonStation_KeyUp(object sender, KeyEventArgs e)
        {
            double station;
            DataTable dataTableQuerProfil = new DataTable();
            textBoxFDMessage.ResetText();

            bool result = Double.TryParse(((ComboBox)sender).Text, out station);

            // InvariantCulture gives the filter a '.' decimal separator. For example, station 12.5
            // on axis 7 produces "pg_id= 7 and station_start<=12.5 ". No matching main-horizon row
            // means none begins at or before this station, so the top horizon is set to "-".
            if (createFilteredSortedDataTable("tMAIN_HORIZON", "pg_id= " + ActSelectedAxisID + " and station_start<=" + station.ToString(CultureInfo.InvariantCulture) + " ", "", "", null).Rows.Count == 0)
            {
                if (FDCREATEOPTION == "ADVANCED")
                {
                    comboBoxFDHO1Advanced.Text = "-";

                }
                else
                {
                    comboBoxFDHOSimple.Text = "-";
                }
            }
            else
            {
                if (FDCREATEOPTION == "ADVANCED")
                {
                    comboBoxFDHO1Advanced.Text = "";
                }
                else
                {
                    comboBoxFDHOSimple.Text = "";
                }
            }
            // Validation runs before the redraw. The redraw rebuilds the graphics because the
            // station itself changed.
            isStationValueValidInStationArea();

            currentFBStation = comboBoxFDVonStation.Text.ToString();
            checkAndDrawGraphicsFD(true); // Graphics Build New
            toolStripButtonNextFBStation.Enabled = true;
        }
        /// <summary>
        /// Checks the Von/Bis range against every surface row of actSelectedPosID and shows German
        /// messages on the error provider. The first conflict found sets solved and ends the loop,
        /// and both errors are cleared only when no row conflicts. Row stations are read with
        /// double.Parse, which uses the current culture.
        /// </summary>
        private void isStationValueValidInStationArea()
        {
            bool solved = false;
            double startStation = -9999, endStation = -9999;
            Double.TryParse(comboBoxFDVonStation.Text, out startStation);
            bool resultEnd = Double.TryParse(comboBoxFDBisStation.Text, out endStation);

            DataTable dataTableSurface = createFilteredSortedDataTable("tHorizontPlanlage", "pg_id= " + actSelectedPosID + " ", "station_start", "", null);

            // A reversed range is reported on Von only and returns before any row is checked. For
            // example, Von 50 and Bis 40 is rejected here.
            if (startStation > endStation)
            {
                errorProviderSurfaceDefinition.SetError(comboBoxFDVonStation, "Wert muss kleiner als irgendein Bis-Wert sein");
                errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDVonStation, ErrorIconAlignment.MiddleLeft);
                return;
            }
            for (int fd = 0; fd < dataTableSurface.Rows.Count; fd++)
            {
                // While editing, the row being edited is not compared with itself.
                if ((fdExecutionString == "Editieren") && (this.fdDGSurfaceSelectedRowIndex == fd))
                {
                    continue;
                }


                if (startStation != -9999)
                {
                    
                    // Von lies inside a row when sStation <= Von < eStation. With a row from 100
                    // to 200, Von 120 and Bis 150 flag both boxes. Von 120 and Bis 250 flag only
                    // Von as lying in an existing range.
                    if (startStation >= (double.Parse(dataTableSurface.Rows[fd]["sStation"].ToString())))
                    {
                        if (startStation < (double.Parse(dataTableSurface.Rows[fd]["eStation"].ToString())))
                        {
                            if ((endStation != -9999) && (endStation > startStation) && (endStation < (double.Parse(dataTableSurface.Rows[fd]["eStation"].ToString()))))
                            {
                                errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDVonStation, ErrorIconAlignment.MiddleLeft);
                                errorProviderSurfaceDefinition.SetError(comboBoxFDVonStation, "Wert stimmt nicht mit Von-Wert überein");
                                errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDBisStation, ErrorIconAlignment.MiddleLeft);
                                errorProviderSurfaceDefinition.SetError(comboBoxFDBisStation, "Wert stimmt nicht mit Von-Wert überein");
                                solved = true;
                                break;
                            }
                            else
                            {
                                errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDVonStation, ErrorIconAlignment.MiddleLeft);
                                errorProviderSurfaceDefinition.SetError(comboBoxFDVonStation, "Wert liegt im bestehenden Bereich");
                                solved = true;
                                break;
                            }

                        }
                    }                    
                }

                if (endStation != -9999)
                {
                    // Bis lies strictly inside a row when it is greater than sStation and less
                    // than eStation. With a row from 100 to 200, Bis 150 is flagged, while Bis 100
                    // or Bis 200 is not.
                    if (endStation > (double.Parse(dataTableSurface.Rows[fd]["sStation"].ToString())))
                    {
                        if (endStation < (double.Parse(dataTableSurface.Rows[fd]["eStation"].ToString())))
                        {
                            errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDBisStation, ErrorIconAlignment.MiddleLeft);
                            errorProviderSurfaceDefinition.SetError(comboBoxFDBisStation, "Wert liegt im bestehenden Bereich");
                            solved = true;
                            break;
                        }
                    }

                }


                // Checks whether the entered range encloses a whole row. With a row from 100 to
                // 200, Von 50 and Bis 250 flag both boxes.
                if (startStation <= (double.Parse(dataTableSurface.Rows[fd]["sStation"].ToString())))
                {
                    if (endStation != -9999)
                    {
                        if (endStation >= (double.Parse(dataTableSurface.Rows[fd]["eStation"].ToString())))
                        {
                            errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDVonStation, ErrorIconAlignment.MiddleLeft);
                            errorProviderSurfaceDefinition.SetError(comboBoxFDVonStation, "Start-Station liegt im bestehenden Bereich");
                            errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDBisStation, ErrorIconAlignment.MiddleLeft);
                            errorProviderSurfaceDefinition.SetError(comboBoxFDBisStation, "Start-Station liegt im bestehenden Bereich");
                            solved = true;
                            break;
                        }
                    }
                }                 
            }
            // No row conflicted, so earlier error marks on both station boxes are removed.
            if (!solved)
            {
                errorProviderSurfaceDefinition.SetError(comboBoxFDVonStation, "");
                errorProviderSurfaceDefinition.SetError(comboBoxFDBisStation, "");

            }
        }
        /// <summary>
        /// Handles typing in the Bis station. The Bis error is cleared first so that validation can
        /// set it again.
        /// </summary>
        private void comboBoxFDBisStation_KeyUp(object sender, KeyEventArgs e)
        {
            double station = 0;
            DataTable dataTableQuerProfil = new DataTable();

            errorProviderSurfaceDefinition.SetError(comboBoxFDBisStation, "");
            textBoxFDMessage.ResetText();

            // The filter uses station as assigned above, which is 0 here. In this handler the top
            // horizon is only set to "-" and never cleared.
            if (createFilteredSortedDataTable("tMAIN_HORIZON", "pg_id= " + ActSelectedAxisID + " and station_start<=" + station + " ", "", "", null).Rows.Count == 0)
            {
                if (FDCREATEOPTION == "ADVANCED")
                {
                    comboBoxFDHO1Advanced.Text = "-";
                }
                else
                {
                    comboBoxFDHOSimple.Text = "-";
                }

            }
           
            isStationValueValidInStationArea();
        }
        /// <summary>
        /// Picking any horizon entry clears that combo box's error and redraws without a rebuild.
        /// </summary>
        private void comboBoxFDH_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentFBStation = comboBoxFDVonStation.Text.ToString();
            errorProviderSurfaceDefinition.SetError(((ComboBox)sender), "");

            Get().checkAndDrawGraphicsFD(false); // Graphics DO NOT Build New
        }
        /// <summary>
        /// Each of the four simple-mode horizon buttons sets a one-letter indicator and a highlight
        /// colour before calling runFunctionFDPerform. This one uses "O" with a light red.
        /// </summary>
        private void buttonFDHOSimple_Click(object sender, EventArgs e)
        {
            selectionIndicator = "O";
            selectionColorFD = Color.FromArgb(255, 128, 128);
            runFunctionFDPerform();
        }
        /// <summary>
        /// Lower horizon: indicator "U" with green.
        /// </summary>
        private void buttonFDHUSimple_Click(object sender, EventArgs e)
        {
            selectionIndicator = "U";
            selectionColorFD = Color.FromArgb(0, 192, 0);
            runFunctionFDPerform();
        }
        /// <summary>
        /// Left side: indicator "L" with orange.
        /// </summary>
        private void buttonFDHLSimple_Click(object sender, EventArgs e)
        {
            selectionIndicator = "L";
            selectionColorFD = Color.FromName("Orange");
            runFunctionFDPerform();
        }
        /// <summary>
        /// Right side: indicator "R" with maroon.
        /// </summary>
        private void buttonFDHRSimple_Click(object sender, EventArgs e)
        {
            selectionIndicator = "R";
            selectionColorFD = Color.FromName("Maroon");
            runFunctionFDPerform();
        }
        /// <summary>
        /// Stores the dock side of the surface grid in the first Settings row and writes the config
        /// file to configDir. The side is compared case-insensitively after ToLower. Only none, up,
        /// down and fill are saved; any other value is ignored without an error.
        /// </summary>
        public void PerformSaveConstructionBarDockSide(string Side)
        {
            string side = Side.ToLower();
           
            if ((side == "none") || (side == "up") || (side == "down") || (side == "fill"))
            {
                dsCfg.Tables["Settings"].Rows[0]["dgSurface_Dock"] = side;
                dsCfg.WriteXml(configDir + "\\config");
            }
        }
        /// <summary>
        /// Validation runs only while the Bis combo box is enabled. The Bis error is cleared even
        /// when validation is skipped.
        /// </summary>
        private void comboBoxFDBisStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            errorProviderSurfaceDefinition.SetError(comboBoxFDBisStation, "");
            if (comboBoxFDBisStation.Enabled)
            {
                isStationValueValidInStationArea();
            }

        }

        /// <summary>
        /// Repeats the "-" clearing logic of comboBoxFDHO1_SelectedIndexChanged for typed input,
        /// then redraws without a rebuild.
        /// </summary>
        private void comboBoxFDHO1_KeyUp(object sender, KeyEventArgs e)
        {
            if (((ComboBox)sender).Text.Trim() == "-")
            {
                if ((ComboBox)sender == comboBoxFDHO1Advanced)
                {
                    comboBoxFDHO2Advanced.Text = "";
                    comboBoxFDHU1Advanced.Text = "";
                    comboBoxFDHU2Advanced.Text = "";

                    comboBoxFDHLAdvanced.Text = "";
                    comboBoxFDHRAdvanced.Text = "";

                    textBoxFDHLmAdvanced.Text = "";
                    textBoxFDHRmAdvanced.Text = "";
                }

                else
                {
                    comboBoxFDHUSimple.Text = "";

                    comboBoxFDHLSimple.Text = "";
                    comboBoxFDHRSimple.Text = "";
                }
            }


            currentFBStation = comboBoxFDVonStation.Text.ToString();
            checkAndDrawGraphicsFD(false); // Graphics DO NOT Build New

        }
        /// <summary>
        /// The top delta-Z box accepts input only while the top mode reads "definiert".
        /// </summary>
        private void comboBoxFDKFOAdvanced_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxFDKFOAdvanced.Text == "definiert")
            {
                maskedTextBoxDeltaZFDHO.Enabled = true;
            }
            else
            {
                maskedTextBoxDeltaZFDHO.Enabled = false;
            }
        }
        /// <summary>
        /// Same rule for the bottom delta-Z box.
        /// </summary>
        private void comboBoxKFUAdvanced_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxKFUAdvanced.Text == "definiert")
            {
                maskedTextBoxDeltaZFDHU.Enabled = true;
            }
            else
            {
                maskedTextBoxDeltaZFDHU.Enabled = false;
            }
        }
        #endregion

        #region weitere Ereignisse
        /// <summary>
        /// Opens the horizon-shift dialog modally. It receives a title built from the selected
        /// horizon name and the value of the selected tree node.
        /// </summary>
        private void miKMShiftHor_Click(object sender, EventArgs e)
        {
            ShiftHorizonDialog dlg = new ShiftHorizonDialog("Verschiebe horizont: " + actSelectedHorizonName, getNodeVal(tvQuerprofil.SelectedNode).ToString(), this);
            DialogResult neww = dlg.ShowDialog();
        }
        /// <summary>
        /// Zoom-all rebuilds the graphics rather than only redrawing them.
        /// </summary>
        private void toolStripButtonFDZoomAll_Click(object sender, EventArgs e)
        {
            currentFBStation = comboBoxFDVonStation.Text.ToString();
            Get().checkAndDrawGraphicsFD(true); // Graphics Build New
        }
        /// <summary>
        /// Editing either delta-Z value redraws without a rebuild.
        /// </summary>
        private void maskedTextBoxDeltaZFDHO_TextChanged(object sender, EventArgs e)
        {
            currentFBStation = comboBoxFDVonStation.Text.ToString();
            Get().checkAndDrawGraphicsFD(false); // Graphics DO NOT Build New
        }
        private void maskedTextBoxDeltaZFDHU_TextChanged(object sender, EventArgs e)
        {
            currentFBStation = comboBoxFDVonStation.Text.ToString();
            Get().checkAndDrawGraphicsFD(false); // Graphics DO NOT Build New
        }
        private void exportLandXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Opens the PointToDGM form modally. dPunktexportToolStripMenuItem_Click opens the same
        /// form.
        /// </summary>
        private void toolStripButton5_Click_1(object sender, EventArgs e)
        {
            PointToDGM frm = new PointToDGM();
            DialogResult res = frm.ShowDialog();
        }
        private void dPunktexportToolStripMenuItem_Click(object sender, EventArgs e)
        {

            PointToDGM frm = new PointToDGM();
            DialogResult res = frm.ShowDialog();

        }
        /// <summary>
        /// Saves the tree panel width whenever it changes. The config is written only once dsCfg
        /// exists and has tables, and the Settings table must then have at least one row.
        /// </summary>
        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            if (dsCfg != null)
            {
                if (dsCfg.Tables.Count > 0)
                {
                    dsCfg.Tables["Settings"].Rows[0]["TVWidth"] = panel2.Width;
                    dsCfg.WriteXml(configDir + "\\config");
                }
            }
        }
        #endregion
    }
}
