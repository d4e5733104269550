/*
 * Turns station and horizon tables from a plot data source into drawn and printed profile pages.
 * LoadPlotData must run first: it stores the source, creates the PrintContext once, registers each
 * used station, sets up sorted views over the horizon tables, and takes the graphic manager and
 * canvas from that context. QuerWidth reads the reference horizon's points of one station and
 * writes their Y range back to the source. TryDrawPage is called once per page. On page zero it
 * refills PagedRows, then either builds one station through SelectPage or builds all stations and
 * has the graphic manager draw the page, depending on Layout.PageMode. Layout.CurrentPageNumber
 * carries the paging position between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Remoting;
using GraphicManager_EQPPLT;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace DataPrinting
{
    internal partial class DataHelpers
    {

        private List<HorizonDrawSet> Stations;
        private List<HorizonInfo> Horizons;

        /// <summary>
        /// Starts as null here; LoadPlotData hands it the DataSet, and QuerWidth uses it to select
        /// point rows.
        /// </summary>
        private EQPPLT.DatasetHelper datasetHelper = null;
        private GraphicManager_EQPPLT.GraphicManagerClass graphicManager;
        private GraphicManager_EQPPLT.GraphicCanvas canvas;
        private GraphicManager_EQPPLT.GMGeomList geomList;
        private GraphicManager_EQPPLT.GMGeomList SecondaryGeometries;

        public System.Data.DataSet DataSet;
        public EQPPLT.EQPPLTData ProfileData;

        private double PrintMarginLeft;
        private double PrintMarginTop;
        private double PrintMarginRight;
        private double PrintMarginBottom;

        public double FixedScaleX;
        public double FixedScaleY;
        public int Mode;
        public double LeftOffset;
        public double TextWidth;
        public double BaseHeight;
        private EQPPLT.PlotDataIF plotData;

        public double PageWidth;
        public double BottomLevel;
        public string ReferenceLabel;

        /// <summary>
        /// Views over the "Horizont" table, sorted by Horizontname and filtered by QuerWidth. The
        /// next field, whose name differs only in case, covers the "Horizon" table sorted by
        /// Identifier.
        /// </summary>
        private System.Data.DataView HorizonView;
        private System.Data.DataView horizonView;
        /// <summary>
        /// Created on the first LoadPlotData call and reused on later calls.
        /// </summary>
        private DataHelpers.PrintContext Layout = null;

        public DataView StationView;
        /// <summary>
        /// Rows of StationView whose station is used. The indexes passed to SelectPage refer to
        /// this list, not to StationView.
        /// </summary>
        public List<DataRowView> PagedRows;

        private static Double DefaultScale;

        #region Drucken

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetRenderState()
        {
            // graphicManager is assigned in LoadPlotData, so this must not run before that call.
            Mode = 1;

            graphicManager.Reset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPlotData(EQPPLT.PlotDataIF donner)
        {
            plotData = donner;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadPlotData(EQPPLT.PlotDataIF e)
        {
            plotData = e;

            if (Layout == null)
            {
                Layout = new PrintContext();

                Layout.Owner = this;

                Layout.Initialize();
            }

            PrintPreviewForm.MainOptionProjectPath = e.OptionProjectPath;
            PrintPreviewForm.MainOptionProjectName = e.PROPactProjectName;
            // For example, an axis name "A|B" becomes "A_B".
            PrintPreviewForm.MainOptionAxisName = e.PROPactSelectedAxisName.Replace('|', '_');

            DataSet = plotData.DataSetEQP;

            ProfileData = plotData.SurfaceData;

            // When parsing fails, TryParse leaves the scale at 0.
            double.TryParse(plotData.DrawScaleX, out FixedScaleX);
            double.TryParse(plotData.DrawScaleY, out FixedScaleY);

            datasetHelper.dataset = DataSet;

            Layout.DrawScaleX = FixedScaleX;
            Layout.DrawScaleY = FixedScaleY;

            #region CALCULATE TUBE NUMBER

            // Counts every row of the view, used or not, so each station is registered with its
            // position in the view. With rows A used, B unused and C used, the indexes 0 and 2 are
            // registered.
            int stationIndex = 0;

            Layout.ClearStations();

            StationView = new System.Data.DataView(DataSet.Tables["Station"]);

            // Without this flag, rows keep the table's order.
            if (plotData.SortStationView)
            {
                StationView.Sort = "Stationsname";
            }

            foreach (DataRowView drv in StationView)
            {
                if (IsStationUsed(drv["Station_ID"].ToString()))
                {
                    Layout.AddStation("Station " + drv["Stationsname"].ToString(), stationIndex);
                }

                stationIndex += 1;
            }

            #endregion

            HorizonView = new System.Data.DataView(DataSet.Tables["Horizont"]);
            HorizonView.Sort = "Horizontname";

            horizonView = new System.Data.DataView(DataSet.Tables["Horizon"]);
            horizonView.Sort = "Identifier";

            // The cast throws InvalidCastException if the context returns a different graphics
            // type.
            graphicManager = (GraphicManager_EQPPLT.GraphicManagerClass)Layout.ReturnGraphics();

            canvas = graphicManager.GC;

            Layout.UpdateLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void QuerWidth(string stationsid)
        {
            HorizonView.RowFilter = "";

            // Escaping doubles each quote, so a name like O'Neil becomes O''Neil and stays one
            // literal in the filter.
            HorizonView.RowFilter = "Station_ID = '" + EscapeFilterValue(stationsid) + "' AND Horizontname = '" + EscapeFilterValue(plotData.PROPReferenceHorizon) + "'";

            // Only the first matching horizon row is used.
            if (HorizonView.Count > 0)
            {
                DataView dvp = (DataView)datasetHelper.SelectDataView("Punkt", "Horizont_ID = '" + HorizonView[0]["Horizont_ID"] + "'", "Y ASC", "PunktSel", null);

                #region LEFT VALUE

                if (dvp.Count > 0)
                {
                    // Starting at the extremes lets the first point set both bounds. Points with Y
                    // values 3, -1 and 5 give a range from -1 to 5. With no points, the stored
                    // range is left unchanged.
                    Double minimumY = Double.MaxValue;
                    Double maximumY = double.MinValue;

                    foreach (DataRowView v in dvp)
                    {
                        Double pointY = Convert.ToDouble(v["Y"].ToString());
                        minimumY = Math.Min(minimumY, pointY);
                        maximumY = Math.Max(maximumY, pointY);
                    }
                    plotData.PROPFromWidth = minimumY.ToString();

                    plotData.PROPToWidth = maximumY.ToString();
                }

                #endregion
            }
        }

        private static string EscapeFilterValue(string value)
        {
            // Null stays null, which concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// buildOnly builds labels for a StationView row and returns false. Otherwise the result
        /// depends on the page mode and tells the caller whether a page was produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryDrawPage(int stationIndex, int pageNumber, double posX, double posY, bool buildOnly)
        {
            bool returnBool = true;

            LeftOffset = posX - 10;
            TextWidth = posY - 10;

            // Overwrites the scales parsed in LoadPlotData with the graphic manager's current
            // values.
            FixedScaleX = graphicManager.CalculateScaleX();
            FixedScaleY = graphicManager.CalculateScaleY();

            if (buildOnly)
            {
                ResetRenderState();

                // Here the index addresses StationView directly, not PagedRows.
                DataRowView dataRowViewToDrawTube = StationView[stationIndex];

                BuildStationLabels(dataRowViewToDrawTube);

                return false;
            }

            #region CALCULATE TUBE NUMBER IF NEEDED

            if (Layout.CurrentPageNumber == 0)
            {
                ResetRenderState();

                PagedRows.Clear();

                foreach (DataRowView drv in StationView)
                {
                    if (IsStationUsed(drv["Station_ID"].ToString()))
                    {
                        PagedRows.Add(drv);
                    }
                }

                if (stationIndex >= PagedRows.Count)
                {
                    stationIndex = 0;
                }
            }

            #endregion

            // A preview in page mode 0 builds only the requested station and stops.
            if (Layout.PageMode == 0 && Layout.IsInPrintMode == false)
            {
                ResetRenderState();

                SelectPage(stationIndex);

                return false;
            }

            if (Layout.PageMode == 0)
            {
                ResetRenderState();

                if (Layout.CurrentPageNumber >= PagedRows.Count)
                {
                    return returnBool;
                }

                bool setReset = true;

                // Skips rows whose labels fail to build and advances the page counter until one
                // succeeds. With 3 rows where row 0 fails and row 1 builds, the counter ends at 2
                // and true is returned. If the built row is the last one, the counter reaches the
                // count and false is returned.
                while (setReset)
                {
                    ResetRenderState();

                    setReset = !SelectPage(Layout.CurrentPageNumber);

                    Layout.CurrentPageNumber = Layout.CurrentPageNumber + 1;

                    if (Layout.CurrentPageNumber >= PagedRows.Count)
                    {
                        return false;
                    }
                }

                return true;
            }

            // In other modes, all rows are built once on the first page, and each later call only
            // draws page symbols.
            if (Layout.CurrentPageNumber == 0)
            {
                ResetRenderState();

                for (int rowIndex = 0; rowIndex < PagedRows.Count; rowIndex++)
                {
                    SelectPage(rowIndex);
                }
            }

            returnBool = graphicManager.DrawPageSymbols(posX, posY, pageNumber, Layout.PageMode);

            // Outside print mode, only page mode 1 can return true.
            if (Layout.PageMode != 1 && Layout.IsInPrintMode == false)
            {
                returnBool = false;
            }

            Layout.CurrentPageNumber = Layout.CurrentPageNumber + 1;

            return returnBool;
        }

        /// <summary>
        /// Returns the label build result, or false for a null row. An index outside PagedRows
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SelectPage(int rowIndex)
        {
            bool returnBool = false;

            DataRowView currentRow = PagedRows[rowIndex];

            if (currentRow != null)
            {
                returnBool = BuildStationLabels(currentRow);
            }

            return returnBool;
        }

        #endregion
    }
}
