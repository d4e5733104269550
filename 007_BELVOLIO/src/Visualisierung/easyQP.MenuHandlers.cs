/*
 * Event handlers of the main form: choosing a position for the position entry, stepping through
 * the form-database stations, re-reading the curve band from XML, copying and showing horizons,
 * zooming to points in view, REB export, and help and print dialogs. Station navigation keeps the
 * current station in currentFBStation. The previous and next buttons, the station-name combo box
 * and the filler method all query "Relab" rows of the selected axis between the texts of
 * comboBoxFDVonStation and comboBoxFDBisStation, sorted ascending by the consZO column. After each
 * step, checkAndDrawGraphicsFD redraws the station and the previous/next buttons are re-enabled
 * from the new value. Several handlers rebuild DataTables through createFilteredSortedDataTable
 * with filter strings built from the current selection IDs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataExport;
using solsaBex;
using sytaTec;
using GeometrieManager;
using SurfaceTool;
using System.Runtime.InteropServices;
using ralvelin;
using telneDor.Client;
using zendaZa;
using System.Diagnostics.Eventing.Reader;
using WinForms = System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.Data;
using solvino;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraLayout;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : Form
    {   
        #region Position
        /// <summary>
        /// Opens a position picker in a dialog and copies the focused position's ordinal into both
        /// ordinal boxes and its short text into the meaning combo box, then locks those two
        /// inputs.
        /// </summary>
        private void toolStripButtonPosLV_Click(object sender, EventArgs e)
        {
            pelveNo.xctrlPositionsauswahl pa = new pelveNo.xctrlPositionsauswahl(true);

            //Diese Daten laggen manchmal, wenn gerade an der GAEB-DB gearbeitet wird.
            //In diesem Moment erhaelt man eine Exception, weil die poslike Knoten nicht vorhanden sind.
            //Also Dialog ueber die Exception informieren, und Dialog schliessen.
            //Daher nachfolgend einen Try-Catch-Block setzen.
            garvotorForm d = new garvotorForm("Verfügbare Positionen eingrenzen", true, true);
            // The picker control must be added before ShowDialog so the dialog displays it.
            d.AddControl(pa);

            PositionStufe positionStufe = null;
            // Only showing the dialog is guarded; on an exception the user is told and the handler
            // returns without touching any field.
            try
            {

                d.TopMost = true;
                DialogResult dialogResult = d.ShowDialog();

            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Es ist ein Fehler aufgetreten. Die Daten des GAEB-Datenbank sind ev. gerade in Bearbeitung.");
                return;
            }
            // Read after the dialog closes, whatever way it was closed; null means no position was
            // focused and nothing changes.
            positionStufe = pa.getFocusedPosition();


            if (positionStufe == null)
                return;
            maskedTextBoxPosOZ.Text = positionStufe.ValueOZ;
            // Separators are removed and the result is left-padded with zeros to seven digits,
            // e.g. "1.2.30" becomes "1230" and then "0001230".
            string ordnungszahl = positionStufe.ValueOZ.Replace(".", "").Replace("-", "").PadLeft(7, '0');
            if (ordnungszahl.Length > 7)
            {
                ordnungszahl = ordnungszahl.Substring(ordnungszahl.Length - 7);
            }
            maskedTextBoxPosREBOZ.Text = ordnungszahl;
            label20.Text = "Einzelposition";
            // A picked position is treated as a single position, so the ordinal and meaning can no
            // longer be edited by hand.
            maskedTextBoxPosOZ.Enabled = false;
            comboBoxPosMeaning.Enabled = false;
            errorProviderPosition.Clear();

            // A new short text is added to the combo box once and remembered in
            // temporaryPositionsMeaning; a known one is only selected, so repeated picks add no
            // duplicate items.
            if (!comboBoxPosMeaning.Items.Contains(positionStufe.Kurztext))
            {
                comboBoxPosMeaning.Items.Add(positionStufe.Kurztext);
                temporaryPositionsMeaning = positionStufe.Kurztext;
                comboBoxPosMeaning.Text = positionStufe.Kurztext;
            }
            else
            {
                if (comboBoxPosMeaning.Items.Contains(positionStufe.Kurztext))
                {
                    comboBoxPosMeaning.Text = positionStufe.Kurztext;
                }
            }
        }
        /// <summary>
        /// Keeps the seven-digit ordinal box in step with the typed ordinal, using the same rules
        /// as the position picker.
        /// </summary>
        private void maskedTextBoxPosOZ_TextChanged(object sender, EventArgs e)
        {
            string actOrdinalPosition = maskedTextBoxPosOZ.Text.Replace(".", "").Replace("-", "").PadLeft(7, '0');
            int lengthActOZNum = actOrdinalPosition.Length;
            if (lengthActOZNum > 7)
            {
                // lengthActOZNum is the length after padding, so Substring(lengthActOZNum - 7)
                // keeps the last seven characters, e.g. 9 characters give Substring(2).
                actOrdinalPosition = maskedTextBoxPosOZ.Text.Replace(".", "").Replace("-", "").PadLeft(7, '0').Substring(lengthActOZNum - 7);
            }
            maskedTextBoxPosREBOZ.Text = actOrdinalPosition;
        }
        #endregion Position
        #region Formulardatenbank
        /// <summary>
        /// Moves to the next station of the selected axis within the to-station bound, redraws it,
        /// and updates the navigation buttons and the station-name box.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // The lower bound is the current station, which is excluded, so the first row is the
            // next station after the current one.
            DataTable dtRelab = createFilteredSortedDataTable("Relab", "[IDAS] = " + ActSelectedAxisID + " AND [" + consZO + "] >" + currentFBStation + " AND [" +
                consZO + "] <=" + comboBoxFDBisStation.Text.ToString() + "", consZO + " ASC", "", null);
            // With no higher station up to the bound, currentFBStation stays as it is and nothing
            // is redrawn.
            if (dtRelab.Rows.Count > 0)
            {
                currentFBStation = dtRelab.Rows[0][consZO].ToString();
                checkAndDrawGraphicsFD(true);

            }
            // The checks compare the station numerically, e.g. moving from 100 to 150 with
            // from-station 100 enables the previous button. If any text is not an integer,
            // int.Parse throws and the rest of the block, including the station-name update, is
            // skipped.
            try
            {
                if (int.Parse(currentFBStation) > int.Parse(comboBoxFDVonStation.Text))
                {
                    toolStripButton1.Enabled = true;
                }
                if (int.Parse(currentFBStation) > int.Parse(comboBoxFDBisStation.Text))
                {
                    toolStripButtonNextFBStation.Enabled = false;
                }
                toolStripComboBoxStationsnamen.Text = currentFBStation;

            }
            catch (Exception ex)
            {

            }
        }
        private void comboBoxFDVonStation_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        #endregion
        #region Kurvenband
        /// <summary>
        /// Replaces the selected axis's curve band rows in the dataset with the rows read from
        /// Kurvenband.xml in the project directory, after the user confirms.
        /// </summary>
        private void miKurvenbandNeuEinlesen_Click(object sender, EventArgs e)
        {
            DataSet newDsCB = new DataSet();
            // ActProjectDirName is joined to the file name without a separator, so it must already
            // end with one.
            if (!File.Exists(ActProjectDirName + "Kurvenband.xml"))
            {
                DialogResult dr = MessageBox.Show("Es ist kein Kurvenband für die gewählte Achse vorhanden.");
                return;
            }

            XmlReadMode xrm = newDsCB.ReadXml(ActProjectDirName + "Kurvenband.xml");
            if (MessageBox.Show("Kurvenband wirklich neu einlesen? Es gehen dabei eventuell Ihre Änderungen am Kurvenband verloren.",
                "Kurvenbandeinlesung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            DataView dvKurvenbandAct = new DataView(ds.Tables["Kurvenband"]);

            DataView dsNeu = new DataView(ds.Tables["istKurvenband"]);
            dsNeu.RowFilter = "IDAS = " + actSelectedAxisID + "";
            // Without an "istKurvenband" row for the axis, the handler returns and the current
            // band is left untouched.
            if (dsNeu.Count == 0)
            {
                return;
            }
            dvKurvenbandAct.RowFilter = "IDAS = " + actSelectedAxisID + "";
            DataTable dtKurvenbandNeu = newDsCB.Tables["Kurvenband"];
            // Clone copies only the schema, so OZ can be switched to UInt64 before rows are
            // imported; the view then sorts OZ numerically instead of as text.
            DataTable dtKurvenbandNew = dtKurvenbandNeu.Clone();
            dtKurvenbandNew.Columns["OZ"].DataType = System.Type.GetType("System.UInt64");
            foreach (DataRow dr in dtKurvenbandNeu.Rows)
            {
                dtKurvenbandNew.ImportRow(dr);
            }
            dtKurvenbandNew.AcceptChanges();
            DataView dvKurvenbandNew = dtKurvenbandNew.DefaultView;
            // Filters by the IDAS of the first matching "istKurvenband" row, which the earlier
            // filter makes equal to actSelectedAxisID.
            dvKurvenbandNew.RowFilter = "IDAS = " + dsNeu[0]["IDAS"]?.ToString() + "";
            dvKurvenbandNew.Sort = "OZ ASC";
            // Deleted rows drop out of the filtered view, so the loop runs from the end to keep
            // the remaining indexes valid.
            for (int a = dvKurvenbandAct.Count - 1; a > -1; a--)
            {
                dvKurvenbandAct[a].Delete();
            }
            // Each pair of neighbouring rows forms one segment, from row a's OZ to row a+1's OZ
            // with row a's POSSTL and POSSTH. OZ 100, 200, 350 gives 100–200 and 200–350, so the
            // last row only serves as an end.
            for (int a = 0; a < dvKurvenbandNew.Count - 1; a++)
            {
                tabV.insertCurvebandPositionToDataset(actSelectedAxisID, dvKurvenbandNew[a]["OZ"].ToString().Replace(".", ""),
                    dvKurvenbandNew[a + 1]["OZ"].ToString().Replace(".", ""), dvKurvenbandNew[a]["POSSTL"].ToString().Replace(".", ""),
                    dvKurvenbandNew[a]["POSSTH"].ToString().Replace(".", ""));
            }

        }
        /// <summary>
        /// Clears the message area and any construction in progress before opening the modal
        /// horizon-connection dialog, which receives this form.
        /// </summary>
        private void horizontschnittpunkteBerechnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setMessage(true, false, "", "", false);
            isConstructing = false;
            constructionString = "";
            ConnectHorizonsDialog chd = new ConnectHorizonsDialog(this);
            chd.ShowDialog();
        }

        #endregion
        #region FDB Navigation
        /// <summary>
        /// Steps back to the station before currentFBStation within the from/to range, redraws it,
        /// and disables the previous button at the from-station.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            DataTable secretMandateRelab = createFilteredSortedDataTable("Relab", "[IDAS] = " + ActSelectedAxisID + " AND [" + consZO + "] >=" + comboBoxFDVonStation.Text.ToString() +
                " AND [" + consZO + "] <=" + comboBoxFDBisStation.Text.ToString() + "", consZO + " ASC", "", null);
            if (secretMandateRelab.Rows.Count > 0)
            {
                int secretMandateSum = 0;
                // If several rows match, the last index wins; if none match, the index stays 0.
                foreach (DataRow drRelabAct in secretMandateRelab.Select(consZO + " = " + currentFBStation + "", ""))
                {
                    secretMandateSum = secretMandateRelab.Rows.IndexOf(drRelabAct);
                }
                // Index 0 means the current station is the first in range or was not found, so
                // there is no earlier station to go to.
                if (secretMandateSum < 1)
                {
                    return;
                }
                // With stations 100, 150 and 300 and current 300, the index is 2 and the new
                // station is 150.
                currentFBStation = secretMandateRelab.Rows[secretMandateSum - 1][consZO].ToString();
                checkAndDrawGraphicsFD(true);
                // The comparison is on text, so the button is only disabled when the station
                // string equals the combo text exactly.
                if (currentFBStation == comboBoxFDVonStation.Text.ToString())
                {

                    toolStripButton1.Enabled = false;
                }
                else
                {
                    toolStripButton1.Enabled = true;
                }
                toolStripComboBoxStationsnamen.Text = currentFBStation;
            }
        }
        /// <summary>
        /// füllt die ComboBox mit verfügbaren Stationen
        /// </summary>
        private void fillToolStripComboBoxStationsnamen()
        {
            string act_station = "";
            // Cleared first so repeated calls do not duplicate stations; items follow the
            // ascending consZO order of the query, both bounds included.
            toolStripComboBoxStationsnamen.Items.Clear();
            foreach (DataRow drAct in createFilteredSortedDataTable("Relab", "[IDAS] = " + ActSelectedAxisID + " AND [" + consZO + "] >=" + comboBoxFDVonStation.Text.ToString() +
                            " AND [" + consZO + "] <=" + comboBoxFDBisStation.Text.ToString() + "", consZO + " ASC", "", null).Rows)
            {
                act_station = drAct[consZO].ToString();
                toolStripComboBoxStationsnamen.Items.Add(act_station);

            }
        }
        private void toolStripComboBoxStationsnamen_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Jumps straight to the chosen station, redraws it, and sets both navigation buttons from
        /// text equality with the from and to bounds.
        /// </summary>
        private void toolStripComboBoxStationsnamen_SelectedIndexChanged(object sender, EventArgs e)
        {

            // SelectedItem is null when nothing is selected, so there is no station to show.
            if (toolStripComboBoxStationsnamen.SelectedItem == null)
                return;
            currentFBStation = toolStripComboBoxStationsnamen.SelectedItem.ToString();

            toolStripComboBoxStationsnamen.Text = currentFBStation;
            checkAndDrawGraphicsFD(true);
            if (currentFBStation == comboBoxFDVonStation.Text.ToString())
            {

                toolStripButton1.Enabled = false;
            }
            else
            {
                toolStripButton1.Enabled = true;
            }
            if (currentFBStation == comboBoxFDBisStation.Text.ToString())
            {
                toolStripButtonNextFBStation.Enabled = false;
            }
            else
            {
                toolStripButtonNextFBStation.Enabled = true;
            }
        }
        private void toolStripButtonFDHelp_Click(object sender, EventArgs e)
        {
            // The help PDF is expected next to the application executable.
            System.Diagnostics.ProcessStartInfo helpStartInfo = new System.Diagnostics.ProcessStartInfo(Application.StartupPath + "\\Formulardatenbank_Hilfe.pdf");
            try
            {
                // Any exception from starting, such as a missing file, is shown to the user with
                // its message and written to the console.
                System.Diagnostics.Process helpProcess = System.Diagnostics.Process.Start(helpStartInfo);
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Die Hilfedatei konnte nicht geöffnet werden: " + ex.Message);
                Console.WriteLine(ex.StackTrace + " " + ex.Message);
            }
        }

        #endregion
        #region positionsOrganisation
        /// <summary>
        /// prüft bei der Selektion in der Punkteliste ob es sich um ein Wertepaar oder einen Einzelwert handelt
        /// </summary>
        /// <param name="index"></param>
        private void checkPositionType(int index)
        {
            // Both branches enable the same controls; only the label text tells a single position
            // (ValueOZ "0") from a value pair.
            if (dgPositionen.CurrentRow != null)
            {
                if (dgPositionen["ValueOZ", index].Value.ToString() == "0")
                {
                    label20.Text = "Einzelposition";
                    enableControlsPosition("mtbMinMax", "firstColumn", ref posControlArrayToolStrip, ref posControlArray);

                }
                else
                {
                    label20.Text = "Wertepaar";
                    enableControlsPosition("mtbMinMax", "firstColumn", ref posControlArrayToolStrip, ref posControlArray);

                }
            }
        }
        private void dgPositionen_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Re-evaluates the position type each time a row becomes current, using the entered
            // row's index.
            checkPositionType(e.RowIndex);
        }
        #endregion Pos
        #region Printing
        private void miPrintSurfaceElling_Click(object sender, EventArgs e)
        {
            // The print dialog receives this form and is shown modally; its result is not used.
            FlaechenElling fe = new FlaechenElling(this);
            DialogResult dr = fe.ShowDialog();
        }
        #endregion Printing
        #region Navigation
        /// <summary>
        /// When the clip button is checked, collects the "FDModelle" points of the selected station
        /// that lie in the visible world area and zooms to them. When it is unchecked, it restores
        /// the icon and empties the list.
        /// </summary>
        private void toolStripButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonClipRegion.Checked)
            {
                //Hier die bereinigten Standpunkteliste erstellen, um auf selektierte Standpunkte zoomen zu koennen
                toolStripButtonClipRegion.Image = imageListMessage.Images["Unsynced_16x16.png"];
                GeoPoint iG = null;
                GeoExtents actWorldExtents = new GeoExtents();
                gcMain.GetScreenExtentsInWorldcoordinates(actWorldExtents);
                GeoExtents tempExtents = new GeoExtents();
                // A new list each time the button is checked, so earlier selections do not carry
                // over.
                selectedPointsList = new List<GaussEllingPoint>();
                DataTable stationDataTable = createFilteredSortedDataTable("Leistungsstufe", "IDAS = " + actSelectedStationID + "", consZO + " ASC", "", null);
                DataTable positionFD;
                for (int a = 0; a < stationDataTable.Rows.Count; a++)
                {
                    // Each "Leistungsstufe" row links through IDONLST to its model rows, read in
                    // IDSFB order.
                    positionFD = createFilteredSortedDataTable("FDModelle", "IDLST = " + stationDataTable.Rows[a]["IDONLST"].ToString() + "", "IDSFB ASC", "", null);
                    //Testvergleich ob die PP innerhalb der HG's liegen
                    for (int b = 0; b < positionFD.Rows.Count; b++)
                    {
                        iG = new GeoPoint(double.Parse(positionFD.Rows[b]["QMP_XP"].ToString()), double.Parse(positionFD.Rows[b]["QMP_YP"].ToString()));
                        // Only points inside the current screen extents extend the zoom area and
                        // are kept, each with its IDSFB and the station's OZ.
                        if (actWorldExtents.CheckInside(iG))
                        {
                            tempExtents.ExtendByCoord(iG.X, iG.Y);
                            selectedPointsList.Add(new GaussEllingPoint(iG, positionFD.Rows[b]["IDSFB"].ToString(), stationDataTable.Rows[a]["OZ"].ToString()));
                        }
                    }
                }
                // The zoom only runs when IsValid reports the collected extents as usable.
                if (tempExtents.IsValid())
                {
                    // A tenth of the shorter side is added on every side, e.g. width 200 and
                    // height 50 give an offset of 5.
                    double innerAssertionProblem = Math.Min(tempExtents.GetWidth(), tempExtents.GetHeight());
                    innerAssertionProblem /= 10.0;
                    tempExtents.ExtendByOffset(innerAssertionProblem);
                    graphicControlMain.ZoomToExtents(tempExtents);
                }

            }
            else
            {
                toolStripButtonClipRegion.Image = imageListMessage.Images["Synced_16x16.png"];
                selectedPointsList.Clear();

            }

        }
        #endregion navigation
        #region Hilfe
        private void funktionstastenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only displays the list of key assignments; the dialog result is not used.
            DialogResult dr = MessageBox.Show("Messdaten übertragen: F3" +
                Environment.NewLine + "Information: F7" +
                Environment.NewLine + "Museumversion aufrufen (Formulardatenbank): F1" +
                Environment.NewLine + "Formulardatenbank weiterblättern: Page Down" +
                Environment.NewLine + "Formulardatenbank zurückblättern: Page up" +
                Environment.NewLine + "Standpunkteingabe: clr.Tabulator oder F9" +
                Environment.NewLine + "Zielpunkteingabe: Tabulator oder F10" +
                Environment.NewLine + "wechsel zwischen Eingabefeldern im INFO-Panel im 2r-Variante: Tabulator/clr-Tabulator/F9/F10" +
                Environment.NewLine + "wechsel zwischen Eingabefeldern des INFO-Panels in den Varianten 2R bis 3B: F9/F10" +
                Environment.NewLine + "Schritt zurück: Entry" +
                Environment.NewLine + "Aktualisieren: F5", "Funktionstasten im imMap");
        }
        private void höhendifferenzRechnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the height-difference dialog modally; its result is not used.
            PrintHeightDiff heightDiffReader = new PrintHeightDiff();
            DialogResult drHeightDiff = heightDiffReader.ShowDialog();
        }
        #endregion Hilfe
        #region Horizont
        private void miKMCreateHor_Click(object sender, EventArgs e)
        {
            createHorizon(3, actSelectedStationID, actSelectedStationName, "", new PointF[0], false, true);
        }

        private void checkBoxViewableHorizons_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every horizon entry to the checkbox state, then redraws once after all items
            // are set.
            for (int a = 0; a < checkedListBoxShowHorizons.Items.Count; a++)
            {
                checkedListBoxShowHorizons.SetItemChecked(a, checkBoxViewableHorizons.Checked);
            }
            drawGraphics("", false);
        }
        #endregion Horizont
        #region Export
        /// <summary>
        /// Exports one position of the project file to a REB file, after a save dialog for the
        /// target and a second dialog that asks for the position ordinal.
        /// </summary>
        private void rEBExportPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string exportDirectory = "";
            // Under the restricted temporary licence, only the message is shown and nothing is
            // exported.
            if (isTemporaryLicenceRestricted)
            {
                DialogResult drLicence = MessageBox.Show("Diese Funktion steht mit der temporären Lizenz nicht zur Verfügung.", "Lizenz eingeschränkt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The export directory comes from the "Verzeichnisse"/"REBExport" setting; an empty
            // setting or a directory that does not exist falls back to projDir.
            if (verV.getElementOfFile("Verzeichnisse", "REBExport") == "")
            {
                exportDirectory = projDir;
            }
            else
            {
                exportDirectory = verV.getElementOfFile("Verzeichnisse", "REBExport");
                if (!Directory.Exists(exportDirectory))
                {
                    exportDirectory = projDir;
                }
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = AdjustPath(actProjName) + "_Position";
            sfd.Filter = "REB-Dateien (*.*)|*.*";
            sfd.InitialDirectory = exportDirectory;
            sfd.Title = "Position im REB-Format exportieren";
            sfd.CheckPathExists = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ExportSinglePosition esp = new ExportSinglePosition();
                DialogResult drExport = esp.ShowDialog();
                // Export runs only if the position dialog was not cancelled, reading from the
                // project file in projDir.
                if (!esp.IsCancelled)
                {
                    konv.XMLPositionToREB(projDir + "\\" + actProjFileName, sfd.FileName, esp.PositionOrdinal);
                }
            }
        }
        #endregion Export
        #region mpPositions_ContextMenu
        /// <summary>
        /// Offers to copy the selected horizon's points to other stations of the same axis that do
        /// not yet have a horizon of that name.
        /// </summary>
        private void miKMCopyHor_Click(object sender, EventArgs e)
        {
            DataTable dtKoordinaten = new DataTable();
            List<namedGeopoint> kList = new List<namedGeopoint>();
            // Points are read from "koordinaten" rows whose TYPVALUE is the horizon ID, ordered by
            // chv2_id_z, with coordinates parsed as doubles.
            foreach (DataRow kPointsAct in createFilteredSortedDataTable("koordinaten", "TYPVALUE = " + actSelectedHorizonID + "", "chv2_id_z ASC", "", null).Rows)
            {
                namedGeopoint actGeopoint = new namedGeopoint(kPointsAct["chv2_id_z"].ToString(), double.Parse(kPointsAct["chv2_x_i"].ToString()), double.Parse(kPointsAct["chv2_y_i"].ToString()), kPointsAct["CHV3_KURZ_T"].ToString());
                kList.Add(actGeopoint);
            }
            DataTable stationTable = Get().createFilteredSortedDataTable("Relab", "[IDAS] = " + Get().ActSelectedAxisID + " AND [relobjname] !='" + actSelectedStationName + "'", "[von OZ] ASC", "", null);
            // Runs backwards because RemoveAt shifts the later rows; each station that already has
            // a "Topolinie" row with this horizon name is dropped.
            for (int a = stationTable.Rows.Count - 1; a > -1; a--)
            {
                if (Get().createFilteredSortedDataTable("Topolinie", "[IDRELAB] = " + stationTable.Rows[a]["IDONRELAB"]?.ToString() + " AND typname='" + actSelectedHorizonName + "'", "", "", null).Rows.Count > 0)
                {
                    stationTable.Rows.RemoveAt(a);
                }
            }
            // With no station left, the user is told and no dialog opens.
            if (stationTable.Rows.Count == 0)
            {
                MessageBox.Show("Es wurde keine weitere Prozessstation- für die jeweilige Achse angelegt, in die Sie den aktuell gewählten Horizont kopieren könnten.");
                return;
            }
            CCopyHorizon cch = new CCopyHorizon(actSelectedHorizonName, kList, stationTable);
            DialogResult drCCopyHorizon = cch.ShowDialog();
            // The tree is reloaded only when the copy dialog was not cancelled, so it shows any
            // copied horizon.
            if (!cch.IsCancelled)
            {
                loadTreeNodes();
            }
        }

        private void miKMShiftPoints_Click(object sender, EventArgs e)
        {
            ShiftPointSelection shiftPointSelection = new ShiftPointSelection();
            // Shown without a modal loop, so the main form stays usable while points are shifted.
            shiftPointSelection.Show();
        }

        private void tbBCAbs_Click(object sender, EventArgs e)
        {

        }
        #endregion mpPositions_ContextMenu
        #region ContextMenu dgFDInfo
        /// <summary>
        /// Wert im FDInfofenster wird vorbelegt und im Geoanzeigefeld gezeigt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs on every key press, whatever the key. It clears the remembered ordinal, reloads
            // the station's surfaces, redraws with no horizon and no highlight points, and prints
            // the surface areas of oneStationPositions.
            currentDatagridPositionOrdinal = "";
            getPosSurfacesStation(actSelectedStationID);
            string actHorizonID = actSelectedHorizonID;
            bool horizonFlag = false;
            GeoPoint[] emptyArray = new GeoPoint[0];
            drawGraphics(actHorizonID, horizonFlag, emptyArray);
            printSurfaceTableAreas(oneStationPositions);

        }

        private void dgPositionen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Any exception while reading the cell, for example a null value, is ignored and the
            // cell keeps its default style.
            try
            {

                // Single positions (ValueOZ "0") are shaded grey and value pairs white, matching
                // the labels set in checkPositionType.
                if (dgPositionen["ValueOZ", e.RowIndex].Value.ToString() == "0")
                {

                    e.CellStyle.BackColor = Color.LightGray;
                }
                else
                {
                    e.CellStyle.BackColor = Color.White;
                }

            }

            catch (Exception ex)
            {

            }
        }
        #endregion ContextMenu dgFDInfo




    }
}
