/*
 * When the clip-region check box is ticked, the form reads the profile points for the current
 * station from the main form's tables. It keeps those whose coordinates lie inside the world
 * extents currently shown, adding each to selectedPointsList. It then zooms the main graphic
 * window to their bounding box, widened by a margin. Unticking the box clears the list. Dispose
 * releases the designer components before the base form.
 */
using GeometrieManager;
using lorlaZa;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using solvino;
using solsaBex;
using DevExpress.Utils;

namespace BELVOLIO.Visualisierung
{
    public partial class FlächenQuerprofil : System.Windows.Forms.Form
    {
        /// <summary>
        /// Table and column names used to build filter strings and to read row fields.
        /// </summary>
        internal const string strHKoord = "HKoord";
        internal const string strIKA_intern = "IKA_intern";
        internal const string strProfilpunkt = "Profilpunkt";
        internal const string strPunkt = "Punkt";
        internal const string strPunktArtCode = "PunktArtCode";
        internal const string strPunktNr = "PunktNr";
        internal const string strQP = "QP";
        internal const string strXKoord = "XKoord";
        internal const string strYKoord = "YKoord";
        private void checkBoxClipRegion_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxClipRegion.Checked)
            {
                GeoPoint aktPoint;
                GeoExtents geoExtentsAktQView = new GeoExtents();
                gdc.GetScreenExtentsInWorldcoordinates(geoExtentsAktQView);

                GeoExtents geoExtentsSelectedPoints = new GeoExtents();

                // The filter text is strQP followed by actualStationID.
                DataTable TabPointInfo = mainForm.createFilteredSortedDataTable(strProfilpunkt, strQP + actualStationID, "[F_REALNULL]", "", null);

                for (int i = 0; i < TabPointInfo.Rows.Count; i++)
                {
                    // Each profile point's coordinate rows are fetched with a filter built from
                    // its PunktNr.
                    DataTable TabCoords = mainForm.createFilteredSortedDataTable(strPunkt,
                        strIKA_intern + TabPointInfo.Rows[i][strPunktNr].ToString() + "'",
                        "", "", null);

                    for (int j = 0; j < TabCoords.Rows.Count; j++)
                    {
                        // double.Parse uses the current culture, and a non-numeric coordinate
                        // throws a FormatException.
                        aktPoint = new GeoPoint(double.Parse(TabCoords.Rows[j][strXKoord].ToString()), double.Parse(TabCoords.Rows[j][strYKoord].ToString()));

                        // Only points inside the visible extents grow the bounding box and enter
                        // the list.
                        if (geoExtentsAktQView.CheckInside(aktPoint))
                        {
                            bool benchmarkEbene = geoExtentsSelectedPoints.ExtendByCoord(aktPoint.X, aktPoint.Y);

                            // Each entry stores the point together with its height text and its
                            // point type code.
                            selectedPointsList.Add(new GaussEllingPoint(aktPoint, TabCoords.Rows[j][strHKoord].ToString(), TabPointInfo.Rows[i][strPunktArtCode].ToString()));
                        }
                    }
                }

                // If the extents are not valid, no zoom happens.
                if (geoExtentsSelectedPoints.IsValid())
                {
                    // The margin is a tenth of the smaller side. For example, a 200 by 50 box
                    // gives an offset of 5.
                    double minExtensions = Math.Min(geoExtentsSelectedPoints.GetWidth(), geoExtentsSelectedPoints.GetHeight());
                    minExtensions /= 10;
                    geoExtentsSelectedPoints.ExtendByOffset(minExtensions);

                    graphicWindowMain.ZoomToExtents(geoExtentsSelectedPoints);
                }
            }
            else
            {
                // Unticking only empties the list and leaves the current zoom unchanged.
                selectedPointsList.Clear();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, while the base call always
            // runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
