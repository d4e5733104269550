using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
    {
        private void form_load(object sender, EventArgs e)
        {
            initializeMainForm();
        }

        #region Flächendefinition
        // The advanced buttons pick the layer like the simple ones; the highlight colour is the
        // button's own colour, which drawFD also uses for that layer.
        private void buttonFDHO1_Click(object sender, EventArgs e)
        {
            startFDSelection("O", buttonFDHO1Advanced);
        }
        private void buttonFDHO2Advanced_Click(object sender, EventArgs e)
        {
            startFDSelection("O2", buttonFDHO2Advanced);
        }
        private void buttonFDHU1Advanced_Click(object sender, EventArgs e)
        {
            startFDSelection("U", buttonFDHU1Advanced);
        }
        private void buttonFDHU2Advanced_Click(object sender, EventArgs e)
        {
            startFDSelection("U2", buttonFDHU2Advanced);
        }
        private void buttonFDHLAdvanced_Click(object sender, EventArgs e)
        {
            startFDSelection("L", buttonFDHLAdvanced);
        }
        private void buttonFDHRAdvanced_Click(object sender, EventArgs e)
        {
            startFDSelection("R", buttonFDHRAdvanced);
        }
        private void startFDSelection(string indicator, Button button)
        {
            selectionIndicator = indicator;
            selectionColorFD = button.BackColor;
            runFunctionFDPerform();
        }
        private void toolStripButtonFDAnfügen_Click(object sender, EventArgs e)
        {
            // Appends a new surface after the last one; unlike Einfügen no row has to be selected.
            fdExecutionString = "Anfügen";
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
        // Binds the surface grid to the table of the current creation mode.
        public void setDgSurfaceEntries()
        {
            dgSurface.AutoGenerateColumns = false;
            if (FDCreateOption == "Advanced")
            {
                dgSurface.DataSource = dataTableFlächeAdvanced;
            }
            else
            {
                dgSurface.DataSource = dataTableFlächeSimple;
            }
        }
        #endregion

        // The enable flags switch the whole toolstrip and the whole input set at once.
        private void enableControlsFDAdvanced(bool enableToolStrip, bool enableControls, ref ToolStripItem[] fdControlArrayToolStrip, ref Control[] fdControlArrayAdvanced)
        {
            enableControlsFD(enableToolStrip, enableControls, fdControlArrayToolStrip, fdControlArrayAdvanced);
        }
        private void enableControlsFDSimple(bool enableToolStrip, bool enableControls, ref ToolStripItem[] fdControlArrayToolStrip, ref Control[] fdControlArraySimple)
        {
            enableControlsFD(enableToolStrip, enableControls, fdControlArrayToolStrip, fdControlArraySimple);
        }
        private static void enableControlsFD(bool enableToolStrip, bool enableControls, ToolStripItem[] toolStripItems, Control[] controls)
        {
            foreach (ToolStripItem item in toolStripItems)
            {
                item.Enabled = enableToolStrip;
            }
            foreach (Control control in controls)
            {
                control.Enabled = enableControls;
            }
        }

        // Checked draws the calculated surfaces of the current station, unchecked draws the
        // profile without them.
        private void tsBDrawSurfaces_CheckedChanged(object sender, EventArgs e)
        {
            drawSurfacesAfterCalculation = tsBDrawSurfaces.Checked;
            if (tsBDrawSurfaces.Checked)
            {
                drawSurfacesForActStation();
            }
            else if (IsProjectLoaded)
            {
                drawGraphics(actSelectedHorizonID);
            }
        }
        private void tsBResetDrawSurfaces_Click(object sender, EventArgs e)
        {
            resetSurfaceDraw();
            if (IsProjectLoaded)
            {
                drawGraphics(actSelectedHorizonID);
            }
        }
        /// <summary>
        /// Drops the calculated surfaces: they are no longer drawn and both surface buttons are
        /// hidden until the next calculation shows them again.
        /// </summary>
        private void resetSurfaceDraw()
        {
            drawSurfacesAfterCalculation = false;
            IsSurfaceCalculated = false;
            oneStationPositions.Clear();
            tsBDrawSurfaces.Visible = false;
            tsBResetDrawSurfaces.Visible = false;
        }

        // Leaving the point grid validates the current row; these events are held back while the
        // focus is moved by code.
        public void disablePointEvents()
        {
            dgPoints.RowLeave -= new DataGridViewCellEventHandler(dgPoints_RowLeave);
            dgPoints.RowValidating -= new DataGridViewCellCancelEventHandler(dgPoints_RowValidating);
            dgPoints.RowValidated -= new DataGridViewCellEventHandler(dgPoints_RowValidated);
        }
        public void enablePointEvents()
        {
            dgPoints.RowLeave += new DataGridViewCellEventHandler(dgPoints_RowLeave);
            dgPoints.RowValidating += new DataGridViewCellCancelEventHandler(dgPoints_RowValidating);
            dgPoints.RowValidated += new DataGridViewCellEventHandler(dgPoints_RowValidated);
        }

        // Without a list of existing meanings every point gets a new one.
        public void renameEmptyPointMeanings(string stationID, string horizonName)
        {
            renameEmptyPointMeanings(stationID, horizonName, new string[0]);
        }

        /// <summary>
        /// Picks a feature line in the surface definition graphic and puts its feature name into
        /// the layer box named by selectionIndicator (O, O2, U, U2, L, R) of the visible panel.
        /// </summary>
        private void runFunctionFDPerform()
        {
            lorlaZa.graphicInteractiveContext gif = gcFD.CreateInteractiveContext();
            gif.SetSelectionColor(selectionColorFD);
            if (gif.SelectObject() == lorlaZa.InputKind.InputSelect && gif.SelectedObject != null)
            {
                // The line key is "lineID_:_<id>_§_15<feature>", as drawFD sets it.
                string key = gif.SelectedObject.ToString();
                int pos = key.IndexOf("_§_15");
                if (pos >= 0)
                {
                    string feature = key.Substring(pos + 5);
                    bool advanced = tableLayoutPanelAdvanced.Visible;
                    switch (selectionIndicator)
                    {
                        case "O": (advanced ? comboBoxFDHO1Advanced : comboBoxFDHOSimple).Text = feature; break;
                        case "O2": comboBoxFDHO2Advanced.Text = feature; break;
                        case "U": (advanced ? comboBoxFDHU1Advanced : comboBoxFDHUSimple).Text = feature; break;
                        case "U2": comboBoxFDHU2Advanced.Text = feature; break;
                        case "L": (advanced ? comboBoxFDHLAdvanced : comboBoxFDHLSimple).Text = feature; break;
                        case "R": (advanced ? comboBoxFDHRAdvanced : comboBoxFDHRSimple).Text = feature; break;
                    }
                }
            }
            gif.CloseContext();
            selectionIndicator = "";
            checkAndDrawGraphicsFD(false);
        }

        /// <summary>
        /// Shared runner of the point functions without a dialog: points are picked in the main
        /// graphic until the pick is cancelled. "ALL" deletes each picked point; "Mes" measures
        /// between two picked points.
        /// </summary>
        private void runFunctionPerform()
        {
            lorlaZa.graphicInteractiveContext gif = CreateIC();
            double x, y;
            bool hasFirst = false;
            PointF first = PointF.Empty;
            while (gif.PickPoint(out x, out y, false))
            {
                PointF picked = new PointF((float)Math.Round(x, 3), (float)Math.Round(y, 3));
                if (constructionString == "ALL")
                {
                    deleteSelPoint(picked, false);
                }
                else if (!hasFirst)
                {
                    first = picked;
                    hasFirst = true;
                }
                else
                {
                    showMeasurement(first, picked);
                    hasFirst = false;
                }
            }
            gif.CloseContext();
            isConstructing = false;
            constructionString = "";
        }

        /// <summary>
        /// Vertical measurement: the height difference between two picked points.
        /// </summary>
        private void runFunctionPerformMeasureVertical()
        {
            runFunctionPerform();
        }

        // "VMes" shows the height difference, "Mes" the horizontal and vertical distance and the
        // slope distance.
        private void showMeasurement(PointF first, PointF second)
        {
            double dx = second.X - first.X;
            double dy = second.Y - first.Y;
            string text = constructionString == "VMes"
                ? string.Format("dH = {0:0.000}", dy)
                : string.Format("dX = {0:0.000}  dH = {1:0.000}  s = {2:0.000}", dx, dy, Math.Sqrt(dx * dx + dy * dy));
            setMessage(false, true, "Information", text, false);
        }

        // Makes the given row of the point grid the current one.
        public void setDataGridViewCurrentRow(int rowIndex)
        {
            if (rowIndex < dgPoints.Rows.Count && dgPoints.Columns.Count > 0)
            {
                dgPoints.CurrentCell = dgPoints.Rows[rowIndex].Cells[dgPoints.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];
            }
        }

        private void tbBCMessung_Click(object sender, EventArgs e)
        {
            PerformMessung();
        }
        public void PerformMessung()
        {
            // Same start as the vertical measurement, run through the shared construction runner.
            if (IsConstructing)
            {
                closeActiveConstructionDialog(false);
            }
            setMessage(false, true, "Messung wird eingeleitet...", "indMessung", false);
            isConstructing = true;
            constructionString = "Mes";
            runFunctionPerform();
        }

        private void buttonSettingsHorizontePrint_Click(object sender, EventArgs e)
        {
            printHorizonListClick();
        }
        private void horizonteSchliessenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformConnectHorizons();
        }
    }
}
