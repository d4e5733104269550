/*
 * Lets the user edit the soil layers of one pipe, the GarvotorHaltung passed to the constructor.
 * Choosing a layer definition in the combo box loads the matching soilLayer from the pipe, and its
 * vertices (station, elevation) are listed and edited in the property grid. A new vertex is
 * entered as a station plus a height whose meaning depends on three radio-style check edits;
 * endHeight turns that height into an elevation, and testHeight range-checks it before the vertex
 * is added. Changes go through refreshData, which rebinds the list and redraws the profile, while
 * currentLayer and currentVertex hold the selection the handlers share.
 */
#nullable enable
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraVerticalGrid.Events;
using garvotor_Imagemanagement;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLin
{
    public partial class frmSoilLayersDevEx : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Vertex picked in listBoxVertices; stays null until the list reports a selection, and is
        /// required by delete and sync.
        /// </summary>
        layerVertex? currentVertex = null;
        /// <summary>
        /// Layer of the selected type, from sewer.GetSoilLayer; set back to null by bDel_Click.
        /// </summary>
        soilLayer? currentLayer;
        GarvotorHaltung? sewer;
        /// <summary>
        /// ID of the selected layer definition, set in SetLayerData and again in buttonSync_Click,
        /// and handed to the parallel-horizon dialog.
        /// </summary>
        Guid id = Guid.Empty;
        /// <summary>
        /// Passed with id to GetSoilLayer and to the parallel-horizon dialog.
        /// </summary>
        int sortInd = 0;
        /// <summary>
        /// Neighbouring pipes returned by getStartEndElevation for the start and end of this pipe;
        /// buttonSync_Click checks elevations against them.
        /// </summary>
        GarvotorHaltung? refPipeStart = null;
        GarvotorHaltung? refPipeEnd = null;
        /// <summary>
        /// Cleared at the end of SetLayerData, after SetDataSource has bound the list, so the
        /// selection raised by that first binding does not lock a pipe-linked vertex.
        /// </summary>
        bool isFirtsSelection = true;

        public frmSoilLayersDevEx(GarvotorHaltung currentPipe)
        {
            // Must run before setIcons, which assigns images to the buttons created here.
            InitializeComponent();
            setIcons();
            sewer = currentPipe;
        }
        /// <summary>
        /// Loads the form icon and the button images from Management._Instance by image id.
        /// </summary>
        public void setIcons()
        {
            System.Drawing.Bitmap img = new Bitmap(Management._Instance.GetImage(25748));
            this.Icon = System.Drawing.Icon.FromHandle(img.GetHicon());
            bDel.ImageOptions.Image = Management._Instance.GetImage(644);
            buttonAdd.ImageOptions.Image = Management._Instance.GetImage(24);
            buttonDel.ImageOptions.Image = Management._Instance.GetImage(644);
            buttonParallel.ImageOptions.Image = Management._Instance.GetImage(29419);
            buttonSync.ImageOptions.Image = Management._Instance.GetImage(10222);
            simpleButtonClose.ImageOptions.Image = Management._Instance.GetImage(9185);
        }
        /// <summary>
        /// The three check edits share RadioGroupIndex 0, so at most one is checked; the height
        /// label follows it, and Top is checked by default from the designer.
        /// </summary>
        private void setModus()
        {
            if (checkEditTop.Checked)
            {
                layoutControlItemHeight.Text = "Höhe Oberkante";
            }
            else if(checkEditPit.Checked)
            {
                layoutControlItemHeight.Text = "Abstand Schachtsohle";
            }
            else if(checkEditNN.Checked)
            {
                layoutControlItemHeight.Text = "Höhe ü. NN";
            }
        }
        /// <summary>
        /// Enter is turned into a Tab keystroke, so Enter in the station box moves on to the next
        /// field.
        /// </summary>
        private void TextBoxes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        } 

        /// <summary>
        /// Validates station and height, converts the height to an elevation and adds it as a
        /// vertex of currentLayer; each failed check sets an error text or shows a message and adds
        /// nothing.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (currentLayer == null)
            {
                comboBoxLayerType.ErrorText = "Bitte erst ein Layer auswählen";
                return;
            }
      
            double stat = 0, heigth = 0;

            bool statOk = fennoNor.garvotorFormat.TryParse(textBoxStat.Text, out stat);
            // Station must lie between 0 and the pipe length Haltungslaenge, both ends included.
            if (stat < 0 || stat > sewer.Haltungslaenge)
            {
                textBoxStat.ErrorText = "Stationen müssen im Bereich 0 / " + string.Format("{0:f3}", sewer.Haltungslaenge) + " liegen";
                return;
            }
            fennoNor.garvotorFormat.TryParse(textBoxHeigth.Text, out heigth);
            // Absolute (NN) heights may range from -10 to 8000; in the other modes from 0 to the
            // deeper manhole depth plus 1, e.g. depths 3.2 and 4.5 give a maximum of 5.5.
            double minHeigth = 0;
            if (checkEditNN.Checked) minHeigth = -10;
            double maxHeigth = 8000;
            if (!checkEditNN.Checked)
                maxHeigth = Math.Max(sewer.Manhole1.Schachttiefe, sewer.Manhole2.Schachttiefe) + 1;
            if (heigth < minHeigth || heigth > maxHeigth)
            {
                textBoxHeigth.ErrorText = "Höhe instreClusiv " + string.Format("{0:f3}", minHeigth) + " / " + string.Format("{0:f3}", maxHeigth) + " muss angegeben werden";
                return;
            }
            // A vertex already within 0.0009 of this station blocks the add; 12.0005 counts as the
            // same station as 12.000.
            if (!testExistingStation(stat))
            {
                garvotorMessageBox.ShowMessage("Achtung! An dieser Station existiert bereits eine Definition", "Hinweis", null);
                return;
            }
            // Clamps the station into 0..Haltungslaenge before the height is converted at that
            // station.
            stat = testStation(stat);
            double dtiefe1 = endHeight(stat, heigth);
            if (testHeight(stat, dtiefe1))
            {
                addVertex(stat, dtiefe1);
                bool b = textBoxStat.Focus();
            }
            // With two or more entries the last list entry is selected.
            if (listBoxVertices.Items.Count > 1)
            {
                listBoxVertices.SelectedIndex = listBoxVertices.Items.Count - 1;
            }
        }
        /// <summary>
        /// Returns false as soon as any vertex of currentLayer lies within 0.0009 of stat, true
        /// when none does.
        /// </summary>
        private bool testExistingStation(double stat)
        {
            foreach (layerVertex v in currentLayer.VertexList)
            {
                if (Math.Abs(v.Station - stat) < 0.0009)
                {
                    return false;
                }
            }
            return true;

        }
        private double testStation(double stat)
        {
            if (stat < 0)
            {
                var r= garvotorMessageBox.ShowMessage("An der Stelle muss der "+ Environment.NewLine+ "Bodenaufbau nicht definiert werden." + Environment.NewLine + "Erst mit Stat= 0 beginnen!", "Hinweis", null);
                return 0;
            }
            if (stat > sewer.Haltungslaenge)
            {
                garvotorMessageBox.ShowMessage("""
                    An der Stelle muss der Bodenaufbau
                    nicht definiert werden.
                    Hinweis wird mit Station= 
                    """ + sewer.Haltungslaenge.ToString() + " ersetzt.", "Hinweis", null);
                return sewer.Haltungslaenge;
            }
            return stat;
        }
        /// <summary>
        /// Accepts an elevation only between the pit bottom and the surface at that station, both
        /// rounded to 3 decimals and both included; with bottom 101.234 and surface 104.500,
        /// 100.900 is rejected with a message.
        /// </summary>
        private bool testHeight(double stat, double heigth)
        {
            double canalElev = Math.Round(sewer.getPitBottomAtStation(stat), 3);
            double surfaceElev = Math.Round(sewer.GetTopSoilHeightAtStation(stat), 3);
            if (heigth < canalElev)
            {
                var r = garvotorMessageBox.ShowMessage("Die Höhe: " + heigth.ToString() + " ist kleiner als die Höhe im Kanal: " + canalElev.ToString() + ".", "Hinweis", null);
                return false;
            }
            if (heigth > surfaceElev)
            {
                garvotorMessageBox.ShowMessage("Die Höhe: " + heigth.ToString() + " ist grösser als die Oberfläche: " + surfaceElev.ToString() + ".", "Hinweis", null);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Turns the entered height into an elevation: NN keeps it, Pit adds it to the pit bottom
        /// (101.234 + 0.5 = 101.734), Top subtracts it from the surface (104.500 - 1.2 = 103.300).
        /// With no mode checked the result is 0.
        /// </summary>
        private double endHeight(double stat, double heigth)
        {
            double dtiefe = 0;

            if (checkEditNN.Checked)
            {
                dtiefe = heigth;
            }
            else
            if (checkEditPit.Checked)
            {
                dtiefe = Math.Round(sewer.getPitBottomAtStation(stat) + heigth, 3);
            }
            else
            if (checkEditTop.Checked)
            {
                dtiefe = Math.Round(sewer.GetTopSoilHeightAtStation(stat) - heigth, 3);
            }
            return dtiefe;
        }
        /// <summary>
        /// Adds the vertex to currentLayer, clears both input boxes and refreshes the list and
        /// profile.
        /// </summary>
        private void addVertex(double stat, double heigth)
        {
            if (currentLayer == null) return;
            layerVertex vertex = new layerVertex(stat, heigth);
            bool ok = currentLayer.addVertex(vertex, true);
            textBoxStat.ResetText();
            textBoxHeigth.ResetText();
            refreshData();
        }  

        /// <summary>
        /// Rebinds the vertex list and asks the profile form from frmProfileDevEx.Get() to redraw.
        /// </summary>
        private void refreshData()
        {
            SetDataSource();
            frmProfileDevEx.Get().drawProfil(true);
        }
        /// <summary>
        /// Deleting needs both a selected layer and a selected vertex; otherwise a message is shown
        /// and nothing changes.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (currentLayer == null)
            {
                var r = garvotorMessageBox.ShowMessage("Element vor Löschung muss selektier werden", "Hinweis", null);
                return;
            }
            if (currentVertex == null)
            {
                garvotorMessageBox.ShowMessage("Pulnkt vor Löschung muss selektier werden", "Hinweis", null);
                return;
            }
            bool deletOk = currentLayer.deleteVertex(currentVertex);
            refreshData();
        }

        private void frmSoilLayers_Load(object sender, EventArgs e)
        {
            // Fills the combo box with all layer definitions and, if there are any, loads the
            // first one.
            comboBoxLayerType.Properties.Items.AddRange(clsSoilLayers.GetAllLayerDefinitions());
            if (comboBoxLayerType.Properties.Items.Count > 0)
            {
                comboBoxLayerType.SelectedIndex = 0;
                SetLayerData();

            }
            this.Text = "Bodenaufbau an Haltung: " + sewer.Nummer;

        }
        /// <summary>
        /// Clearing the data source first makes the list rebind even when the same VertexList
        /// instance is assigned again; with no layer the list stays empty.
        /// </summary>
        private void SetDataSource()
        {
            listBoxVertices.DataSource = null;
            if (currentLayer == null)
                return;
            listBoxVertices.DataSource = currentLayer.VertexList;
        }
        private void comboBoxLayerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxLayerType.ErrorText = "";
            SetLayerData();
        }
        /// <summary>
        /// Loads the layer for the selected definition and seeds an empty layer with start and end
        /// vertices taken from the neighbouring pipes.
        /// </summary>
        private void SetLayerData()
        {
            if (comboBoxLayerType.SelectedItem == null)
                return;
            id = ((soilLayerDefinition)comboBoxLayerType.SelectedItem).ID;
            currentLayer = sewer.GetSoilLayer(id, sortInd);

            if (currentLayer != null)
            {
                buttonAdd.Enabled = true;
                buttonDel.Enabled = true;
            }
            // An elevation of -99 or less from getStartEndElevation is skipped, so a side without
            // a value gets no seeded vertex; each seeded vertex records the neighbour pipe number.
            if (currentLayer != null && currentLayer.VertexList.Count == 0)
            {
                double start, end;
                sewer.getStartEndElevation(id,out start, out end, out refPipeStart, out refPipeEnd);
                if (start > -99)
                {
                    currentLayer.addVertex(0, start, refPipeStart.Nummer);
                }
                if (end > -99)
                {
                    bool ok= currentLayer.addVertex(sewer.Haltungslaenge, end, refPipeEnd.Nummer);
                }
            }
            // Datasource setzen
            SetDataSource();
            isFirtsSelection = false;
        }

        /// <summary>
        /// Each selection first re-enables the grid and hides Sync; a vertex with a non-empty
        /// FromPipe then becomes read-only in the grid, shows Sync and copies its elevation into
        /// the height box.
        /// </summary>
        private void listBoxVertices_SelectedIndexChanged(object sender, EventArgs e)
        {
            propertyGridlayers.Enabled = true;
            buttonSync.Visible = false;
            currentVertex = (layerVertex)listBoxVertices.SelectedItem;

            if (currentVertex != null)
            {
                propertyGridlayers.SelectedObject = currentVertex;
                if (!isFirtsSelection)
                {
                    if (currentVertex.FromPipe != "")
                    {
                        propertyGridlayers.Enabled = false;
                        buttonSync.Visible = true;
                        textBoxHeigth.Text = currentVertex.Elevation.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Re-sorts the vertices of the current layer before refreshing.
        /// </summary>
        private void propertyGridlayers_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            currentLayer?.VertexList.Sort();
            refreshData();
        }

        /// <summary>
        /// Takes the elevation from the height box when it parses, otherwise keeps the vertex's
        /// own, and writes it to the selected vertex.
        /// </summary>
        private void buttonSync_Click(object sender, EventArgs e)
        {
            id = clsSoilLayers._Instance.getIdByName(comboBoxLayerType.SelectedItem.ToString());
            double elev = currentVertex.Elevation;
            if (fennoNor.garvotorFormat.TryParse(textBoxHeigth.Text, out double enteredElev))
                elev = enteredElev;
            double orgElev;
            // A station below 0.01 is the pipe start; one within 0.002 of the length is the end.
            // When the matching neighbour pipe's testElevation fails, a message is shown and the
            // method returns without changing anything.
            if (currentVertex.Station < 0.01 && refPipeStart != null)
            {
                if (!refPipeStart.testElevation(id, false, elev, out orgElev))
                {
                    var r = garvotorMessageBox.ShowMessage("Der zugehörige Stahlträger am "
                        + "Schachtbauwerk hat die Höhe: " + orgElev.ToString()
                        + Environment.NewLine + "Wollen Sie diese Höhe an das Bauwerk zuweisen?", "Hinweis", null);
                    return;
                }
            }
            else if (Math.Abs(sewer.Haltungslaenge - currentVertex.Station) < 0.002)
            {
                if (refPipeEnd != null)
                {
                    if (!refPipeEnd.testElevation(id, true, elev, out orgElev))
                    {
                        var r = garvotorMessageBox.ShowMessage("Der zugehörige Stahlträger am "
                            + "Schachtbauwerk hat die Höhe: " + orgElev.ToString()
                            + Environment.NewLine + "Wollen Sie diese Höhe an das Bauwerk zuweisen?", "Hinweis", null);
                        return;
                    }
                }
            }
            // The new elevation is passed on through the manhole at that end to the connected
            // pipes.
            currentVertex.Elevation = elev;
            if (currentVertex.Station < 0.01)
            {
                sewer.Manhole1.synchroniseHeightsOfConnectedPipes(id, elev, sewer);
            }
            else
                if (Math.Abs(sewer.Haltungslaenge - currentVertex.Station) < 0.002)
            {
                sewer.Manhole2.synchroniseHeightsOfConnectedPipes(id, elev, sewer);
            }
            // Assigning the vertex again makes the grid show the new elevation.
            propertyGridlayers.SelectedObject = currentVertex; // für die Aktualisierung
            refreshData();
        }

        /// <summary>
        /// When TestCrossinglayers fails, the user is asked whether to ignore crossing layers;
        /// answering No cancels the close.
        /// </summary>
        private void frmSoilLayers_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!sewer.TestCrossinglayers())
                if (garvotorMessageBox.ShowMessage("Die Schichten schneiden sich. Ignorieren Sie dies?") == System.Windows.Forms.DialogResult.No)
                    e.Cancel = true;
        }

        /// <summary>
        /// Needs a selected layer type; the parallel-horizon dialog is modal and the list is
        /// refreshed once it closes.
        /// </summary>
        private void buttonParallel_Click(object sender, EventArgs e)
        {
            if (comboBoxLayerType.SelectedItem == null)
            {
                var r = garvotorMessageBox.ShowMessage("Schichttyp muss ausgewählt sein", "Hinweis", null);
                return;
            }
            frmParallelHorizonDevEx frmPH = new frmParallelHorizonDevEx(sewer, comboBoxLayerType.Text, this.sortInd,id);
            frmPH.ShowDialog();
            refreshData();
        }

        /// <summary>
        /// After confirmation all layers of the pipe are deleted and the selection and currentLayer
        /// are cleared, so refreshData leaves the list empty.
        /// </summary>
        private void bDel_Click(object sender, EventArgs e)
        {
            // Alle Layer löschen, selectierten Typ entfernen
            if (garvotorMessageBox.ShowMessage("Alle Layer löschen") == System.Windows.Forms.DialogResult.Yes)
            {
                sewer.delAllLayers();
                comboBoxLayerType.SelectedItem = null;
                comboBoxLayerType.Text = "";
                currentLayer = null;
                refreshData();
            }
        }

        /// <summary>
        /// Shared handler for all three mode check edits.
        /// </summary>
        private void checkEditTop_CheckedChanged(object sender, EventArgs e)
        {
            setModus();
        }

        /// <summary>
        /// When a pit planum cut with points exists, each layer is cut on that line and its
        /// vertices refreshed before the form closes; Close then runs the crossing check in
        /// FormClosing.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            if (sewer.pitPlanumCut != null)
            {
                if (sewer.pitPlanumCut.PL.Count > 0)
                {
                    foreach (soilLayer layer in sewer.LayerList)
                    {
                        var vorg = sewer.CutLayerOnLine(layer, sewer.pitPlanumCut);
                        layer.RefrehsVertices(vorg);
                    }
                }
            }
            this.Close();
        }

        /// <summary>
        /// Any edit clears the error text left by buttonAdd_Click.
        /// </summary>
        private void textBoxStat_EditValueChanged(object sender, EventArgs e)
        {
            textBoxStat.ErrorText = "";
        }

        private void textBoxHeigth_EditValueChanged(object sender, EventArgs e)
        {
            textBoxHeigth.ErrorText = "";
        }

        /// <summary>
        /// Grid edits refresh the list and the profile drawing.
        /// </summary>
        private void propertyGridlayers_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            refreshData();
        }

        /// <summary>
        /// Fills the station box with the pipe length to 3 decimals, ready to add a vertex at the
        /// pipe end.
        /// </summary>
        private void butEnd_Click(object sender, EventArgs e)
        {
            textBoxStat.Text = garvotorFormat.format(sewer.Haltungslaenge, 3);
        }

    }
}
