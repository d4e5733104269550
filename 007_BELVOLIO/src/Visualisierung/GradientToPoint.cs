/*
 * Lets the user pick one of the current axis's gradients and write points carrying that gradient's
 * height into a chosen horizon. Load fills both combo boxes from the shared easyQP instance.
 * Selecting a gradient fills the grid with the POINTS rows whose stations lie within that
 * gradient's range. For each selected Station cell, the import button does three things: it finds
 * or creates the point and its horizon row, drops any POINTTAB row with the same modification ID
 * and point name, and inserts a new one. It then reloads the tree nodes and closes.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    public partial class GradientToPoint : Form
    {
        /// <summary>
        /// Set by setStationsForGradient and read by buttonImport_Click to compute the height at
        /// each selected station.
        /// </summary>
        AchsManager.Data.AxisGradient currentGradient;

        public GradientToPoint()
        {
            InitializeComponent();
        }

        private void GradientToPoint_Load(object sender, EventArgs e)
        {
            comboBoxGradienten.DataSource = easyQP.Get().CurrentAxisObject.axisGradients;
            comboBoxGradienten.DisplayMember = "gradientName";
            comboBoxGradienten.ValueMember = "GradientID";
            
            // A single gradient leaves nothing to choose, so the combo box is locked.
            if (easyQP.Get().CurrentAxisObject.axisGradients.Count == 1)
                comboBoxGradienten.Enabled = false;

            // Items read "Horizon - Bezeichnung". The import takes the first two characters as the
            // horizon code, so an item "01 - Example" yields "01".
            for (int i = 0; i < easyQP.Get()._Ds.Tables["HorizonTab"].Rows.Count; ++i)
            {
                comboBoxDestinationHorizon.Items.Add(easyQP.Get()._Ds.Tables["HorizonTab"].Rows[i]["Horizon"].ToString() + " - " + easyQP.Get()._Ds.Tables["HorizonTab"].Rows[i]["Bezeichnung"].ToString());
            }
        }

        private void setStationsForGradient()
        {
            // The gradient is fetched again from the axis object by the GradientID of the selected
            // item.
            currentGradient = easyQP.Get().CurrentAxisObject.getAxisGradiantByGUID(((AchsManager.Data.AxisGradient)comboBoxGradienten.SelectedItem).GradientID);

            // The first and last PointList stations act as inclusive bounds. Invariant culture
            // keeps the decimal point in the filter text, so 12.5 stays "12.5" rather than "12,5".
            System.Data.DataTable dt = easyQP.Get().createFilteredSortedDataTable("POINTS", "POINT No in (select POINT from STATIONTAB where axisID = '" + easyQP.Get().ActSelectedAxisID + "' AND STATION >= " + currentGradient.PointList[0].station.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND STATION <= " + currentGradient.PointList[currentGradient.PointList.Count - 1].station.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") ", "", "", null);

            dataGridViewSelectedStations.DataSource = dt;
            dataGridViewSelectedStations.Columns["Station"].DefaultCellStyle.Format = "0.00";
            // Every column is hidden first, so only Station stays visible whatever columns the
            // table brings.
            for (int i = 0; i < dataGridViewSelectedStations.Columns.Count; ++i)
            {
                dataGridViewSelectedStations.Columns[i].Visible = false;

            }
            dataGridViewSelectedStations.Columns["Station"].Visible = true;

            // The first row is preselected so that an import without a manual selection still has
            // a station to work on.
            if (dataGridViewSelectedStations.Rows.Count > 0)
            {
                dataGridViewSelectedStations.Rows[0].Cells[0].Selected = true;
                dataGridViewSelectedStations.CurrentCell = dataGridViewSelectedStations[0, 0];
            }
        }

        private void comboBoxGradienten_SelectedIndexChanged(object sender, EventArgs e)
        {
            setStationsForGradient();
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt, ds;
            string pointID = "";
            string NewModifID = "";
            string strNewIDException;
            int intOutKorrVerf;
            // Anything shorter than two characters could not supply the horizon code taken by
            // Substring(0, 2).
            if (comboBoxDestinationHorizon.Text.Length < 2)
            {
                MessageBox.Show("Bitte einen Zielhorizont wählen.");
                return;
            }
            // Only cells in the Station column count, so each selected row is handled once.
            for (int i = 0; i < dataGridViewSelectedStations.SelectedCells.Count; ++i)
            {
                if (dataGridViewSelectedStations.SelectedCells[i].OwningColumn.Name == "Station")
                {
                    double dblSollHoeheStation = 0;
                    // The gradient's height at this station comes back through the out parameter
                    // and becomes the new point's value.
                    currentGradient.getHeightAtStation(double.Parse(dataGridViewSelectedStations["Station", dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString()), out dblSollHoeheStation);

                    //...für gegebenen Horizont die entsprechende PointID aus "POINTS" suchen
                    dt = easyQP.Get().createFilteredSortedDataTable("POINTS", "(Station >= " + Convert.ToString(dataGridViewSelectedStations["Station", dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value, System.Globalization.CultureInfo.InvariantCulture) + ") AND (Station <= " + Convert.ToString(dataGridViewSelectedStations["Station", dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value, System.Globalization.CultureInfo.InvariantCulture) + ")", "", "", null);
                    // The filter uses the same value as lower and upper bound, matching one
                    // station exactly. Without a match, insertStationToDataSet creates the point
                    // and returns its ID.
                    if (dt.Rows.Count == 0)
                        pointID = easyQP.Get().TabV.insertStationToDataSet(dataGridViewSelectedStations["Station", dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString(), "", "", easyQP.Get().ActSelectedAxisID);                                                                                        //Nein: --> punkt anlegen
                    else
                        pointID = dt.Rows[0]["PointID"].ToString(); //Ja: --> pid der punkttabelle auslesen        

                    // The horizon code is the first two characters of the chosen item.
                    ds = easyQP.Get().createFilteredSortedDataTable("HORIZONTAB", "(POINTID = " + pointID + ") and (Horizon = '" + comboBoxDestinationHorizon.Text.Substring(0, 2) + "')", "", "", null);
                    // An existing horizon row for this point is reused through its CoordModifID.
                    // Otherwise, insertHorizonToDataSet creates one and returns the new ID.
                    if (ds.Rows.Count == 0)
                        NewModifID = easyQP.Get().TabV.insertHorizonToDataSet(comboBoxDestinationHorizon.Text.Substring(0, 2), pointID); //HorizonTab anlegen, soweit nicht hinterlegt
                    else
                        NewModifID = ds.Rows[0]["CoordModifID"].ToString();

                    //...eintrag in POINTTAB löschen, falls vorhanden
                    System.Data.DataRow[] rowArray = easyQP.Get()._Ds.Tables["POINTTAB"].Select("CoordModifID=" + NewModifID + " AND PKT_BEZEICHNUNG='" + textBox1.Text.Trim().Replace("'", "''") + "'");

                    // Removing matches first means repeated imports under the same name replace
                    // the POINTTAB entry instead of adding another.
                    for (int j = rowArray.Length - 1; j >= 0; j--)
                        easyQP.Get()._Ds.Tables["POINTTAB"].Rows.Remove(rowArray[j]);

                    //...Punkt nach POINTTAB kopieren
                    easyQP.Get().TabV.insertPointToDataSet(NewModifID, easyQP.Get().ActSelectedAxisID, dblSollHoeheStation.ToString(), out intOutKorrVerf, out strNewIDException, textBox1.Text.Trim(), easyQP.Get());
                }
            }
            // The tree is rebuilt so it shows the points and horizons just added.
            easyQP.Get().loadTreeNodes();
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
