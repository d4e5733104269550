/*
 * Draws one cross-section page per station into a print-preview form and answers the preview's
 * page requests with the same drawing code. PlotData copies settings and the station, horizon and
 * definition tables from PD, registers one preview page per used station and opens the preview
 * modally. While it is open, the preview calls PlotStations through CallDrawPage, which picks the
 * station rows for the current page and print-paper mode. PlotStation builds each page in a fixed
 * order: reference width, surface areas and horizon polylines, the value table beneath them, then
 * header, centre line and frame with title block. The extents, group lists, legend entries and the
 * row filter on dvHorizonte are shared fields that PlotStation resets at its start, so one station
 * must finish before the next begins.
 */
using System;
using System.Data;
using GraphicManager_TORBEDEX;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Drawing;
using WelvaNix;

using GeometrieManager;

using solsaBex;



namespace EQPPLT
{
    /// <summary>
    /// Holds the graphics handles, per-station extents and filtered views that all plotting methods
    /// share; PlotData must run first, because it sets PD, GM, GC and the sorted views that every
    /// later method reads.
    /// </summary>
    class PlotEasyQP
    {


        /// <summary>
        /// Assigned only in PlotData from the preview, so InitGraphics and PlotStations depend on
        /// PlotData having run before them.
        /// </summary>
        private GraphicManagerClass GM;
        /// <summary>
        /// Replaced by the result of GM.AddDC for each station in PlotStation; the drawing helpers
        /// write into whatever GC holds at the time they run.
        /// </summary>
        private GraphicCanvas GC;
        /// <summary>
        /// PlotStations calls this before plotting a single station and before each batch of
        /// stations; it also restarts PageStationCounter at 1.
        /// </summary>
        public void InitGraphics()
        {
            PageStationCounter = 1;
            GM.Init();

        }


        /// <summary>
        /// Set to GC.GL for each station; horizon polylines, area polygons and the local coordinate
        /// system used to place values all belong to this list.
        /// </summary>
        private GMGeomList GLSubGraphic;
        public System.Data.DataSet EasyQPData;

        public EQPPLTData SurfaceData;
        /// <summary>
        /// One entry per configured horizon group for the current station, filled by PlotStation's
        /// group loop and read by the column sizing and the value table.
        /// </summary>
        private List<HorizontDataGroup> HorizontGroupDaten = new List<HorizontDataGroup>();

        /// <summary>
        /// Drawing extents of the current station, reset in PlotStation and then read back from the
        /// geometry; PlotHorizonData can widen MaxXValue when it shifts crowded labels to the
        /// right.
        /// </summary>
        private double MinZValue;
        private double MaxZValue;
        private double MinXValue;
        private double MaxXValue;

        /// <summary>
        /// One entry per distinct surface label at the current station, collected by
        /// PlotHorizonArea and drawn as the legend in PrintHeader.
        /// </summary>
        private List<AreaDefinition> AreaDefinitions = new List<AreaDefinition>();
        /// <summary>
        /// Set in PlotStations to the paper size minus 10; PlotRahmen uses it to centre the frame
        /// in print-paper mode 0.
        /// </summary>
        public double PaperWidth = 0;
        public double PaperHeight = 0;

        /// <summary>
        /// Gets EasyQPData as its dataset in PlotData and builds the filtered, sorted tblStationHor
        /// views.
        /// </summary>
        private DatasetHelper EQPDSH = new DatasetHelper();
        /// <summary>
        /// Receives a second copy of every horizon line; PlotStation appends its contents to
        /// GLSubGraphic after the value table is drawn.
        /// </summary>
        private GMGeomList GLSubGraphicHorizons = new GMGeomList();

        /// <summary>
        /// Lowest raw height of all plotted horizon points, before the Y scale factor is applied;
        /// it stays at double.MaxValue when nothing is plotted, and PlotStation later rounds it
        /// down to the height printed in the header.
        /// </summary>
        public double MinHeightValue;

        private PlotDataIF PD;

        /// <summary>
        /// Start values only: PlotData parses both from PD, and PlotStations overwrites them from
        /// GM before every plot.
        /// </summary>
        public double DrawScaleX = 250;
        public double DrawScaleY = 250;

        /// <summary>
        /// HeaderZ is the top of the header frame (MaxZValue + 10) and FooterZ the lower edge of
        /// the last value block; PrintMidLine spans the distance between the two.
        /// </summary>
        public double HeaderZ = 0;
        public double FooterZ = 0;


        /// <summary>
        /// Sorted by HorizonID so that Find works in GetHorizonColor; its RowFilter is rewritten
        /// many times while a station is plotted, so no method can rely on a filter set earlier.
        /// </summary>
        private DataView dvHorizonte;
        /// <summary>
        /// Sorted by HorIdent so that Find can look up titles and colours by horizon name.
        /// </summary>
        private DataView dvHorizontDef;
        /// <summary>
        /// Created on the first PlotData call and reused by later calls.
        /// </summary>
        private PrintPreviewFormEasyQP preview = null;

        public int PageStationCounter = 1;
        /// <summary>
        /// All rows of tblStation, optionally sorted; a preview page index is a row position in
        /// this view, and that count includes stations that IsUsedStation rejects.
        /// </summary>
        public DataView CompletePlotStationView;
        public string Projektname = "";
        /// <summary>
        /// Used stations only, rebuilt when the preview asks for page 0; indexed by
        /// CurrentPageNumber in print-paper mode 0 and walked in full when other modes plot in a
        /// batch.
        /// </summary>
        public List<DataRowView> StationRowsToPrint = new List<DataRowView>();
        //----------------------------------------------------------------------------------
        private class PrintPreviewFormEasyQP : PrintPreviewForm
        {
            /// <summary>
            /// Back-reference set by PlotData so that page and settings requests from the form
            /// reach this plotting instance.
            /// </summary>
            public PlotEasyQP plotfunction;
            public PrintPreviewFormEasyQP()
            {

            }
            /// <summary>
            /// Every page the preview draws comes through here; the result of PlotStations is
            /// handed back unchanged.
            /// </summary>
            public override bool CallDrawPage(int startpageindex, int pagecounter, bool onePage)
            {
                IsXYTheSame = false;
                return plotfunction.PlotStations(startpageindex, pagecounter, PaperWidth, PaperHeight, onePage);
            }
            /// <summary>
            /// Opens the settings dialog modally on the shared PD and the print options passed in;
            /// nothing is replotted by this method.
            /// </summary>
            public override void CallSettings(PrintPreviewForm.PrintOptionsData options)
            {
                FormSettings fs = new FormSettings();

                fs.PD = plotfunction.PD;
                fs.GlobalPrintOptions = options;
                fs.ShowDialog();
            }
        }

        //----------------------------------------------------------------------------------
        public void SetData(PlotDataIF pd)
        {
            // Only stores the plot data; it builds no views and opens no preview, so the drawing
            // methods still need an earlier PlotData call.
            PD = pd;
        }
        /// <summary>
        /// Prepares everything the preview needs and then blocks in ShowDialog; during that call
        /// the preview comes back into PlotStations for each page it draws, until the user closes
        /// it.
        /// </summary>
        public void PlotData(PlotDataIF pd)
        {
            this.PD = pd;

            if (preview == null)
            {
                preview = new PrintPreviewFormEasyQP();
                preview.plotfunction = this;
                preview.SetPrintModeSelectionOn();
            }


            // Static options on PrintPreviewForm; every '|' in the axis name becomes '_'.
            PrintPreviewForm.MainOptionProjectPath = pd.OptionProjectPath;
            PrintPreviewForm.MainOptionProjectName = pd.PROPactProjectName;
            PrintPreviewForm.MainOptionAxisName = pd.PROPactSelectedAxisName.Replace('|', '_');


            EasyQPData = PD.DataSetEQP;
            SurfaceData = PD.SurfaceData;


            // A failed parse sets the scale to 0, and ret is not checked afterwards.
            bool ret = Double.TryParse(PD.DrawScaleX, out DrawScaleX);
            ret = Double.TryParse(PD.DrawScaleY, out DrawScaleY);

            EQPDSH.dataset = EasyQPData;


            preview.DrawScaleX = DrawScaleX;
            preview.DrawScaleY = DrawScaleY;

            // Counts every row, used or not, so the index given to AddPage is the row's position
            // in CompletePlotStationView, which PlotStations later indexes directly.
            int idx = 0;


            // Pages are reset before the station pages are added again, so a repeated PlotData
            // call does not keep the pages from an earlier call.
            preview.InitPages();


            this.CompletePlotStationView = new DataView((DataTable)EasyQPData.Tables["tblStation"]);
            // Without this flag the view keeps the table's row order.
            if (PD.SortStationView)
            {
                CompletePlotStationView.Sort = "Stationsstation";
            }

            foreach (DataRowView station in CompletePlotStationView)
            {
                // Only used stations get a page, but idx still advances for the skipped ones.
                if (IsUsedStation(station["stationsid"].ToString()))
                {

                    preview.AddPage("Station " + station["Stationsstation"].ToString(), idx);
                }

                idx++;
            }



            // DataView.Find searches the sort key, so these sorts are what make the Find calls in
            // GetHorizonColor and PlotHorizonData work.
            dvHorizonte = new DataView((DataTable)EasyQPData.Tables["tblHorizont"]);
            dvHorizonte.Sort = "HorizonID";

            dvHorizontDef = new DataView((DataTable)EasyQPData.Tables["tblHorDef"]);
            dvHorizontDef.Sort = "HorIdent";



            // Both are fetched only after InitPages, and they must be set before ShowDialog,
            // because the first page request arrives while the dialog is open.
            GM = preview.GetGraphicManager();
            GC = preview.GetGraphicManager().DC;



            // Modal: this method returns only after the preview form closes.
            System.Windows.Forms.DialogResult ret1 = preview.ShowDialog();

        }

        /// <summary>
        /// Sets PROPFromWidth and PROPToWidth to the smallest and largest X value of the reference
        /// horizon, which PlotHorizonGraphic then uses as clipping limits. If the station has no
        /// row for PD.PROPReferenceHorizon, both keep the values they held before, which may come
        /// from an earlier station.
        /// </summary>
        public void SetReferenzHorizonWidth(string station)
        {
            // Clearing first drops whatever filter the caller left on the shared view.
            dvHorizonte.RowFilter = "";
            dvHorizonte.RowFilter = "stationsid='" + station + "' AND horizonID='" + PD.PROPReferenceHorizon + "'";

            if (dvHorizonte.Count > 0)
            {

                // This view filters on the horizon id only and is sorted by Station.
                DataView dvstationhorizont = EQPDSH.createFilteredSortedDataTableView("tblStationHor", "horizonid='" + dvHorizonte[0]["horizonid"]?.ToString() + "'", "Station", DataViewRowState.CurrentRows.ToString(), null);

                if (dvstationhorizont.Count > 0)
                {

                    // Example: X values -8.5, 0 and 12 give PROPFromWidth "-8.5" and PROPToWidth
                    // "12".
                    double minv = Double.MaxValue;
                    double maxv = Double.MinValue;

                    foreach (DataRowView drv2 in dvstationhorizont)
                    {
                        // Double.Parse throws on a value that is not a number, and nothing in this
                        // method catches it.
                        double V = Double.Parse(drv2["X"].ToString());



                        minv = Math.Min(minv, V);
                        maxv = Math.Max(maxv, V);
                    }



                    // Stored as text; PlotHorizonGraphic parses them back with Double.TryParse in
                    // the same culture.
                    PD.PROPFromWidth = minv.ToString();
                    PD.PROPToWidth = maxv.ToString();
                }
            }
        }

        /// <summary>
        /// Answers one page request from the preview. It returns false after a single-page or mode
        /// 0 preview draw; in mode 0 printing it returns true while rows are left in
        /// StationRowsToPrint; in the other modes it returns what GM.SetPaperData reports, forced
        /// to false when a preview is drawn outside print mode.
        /// </summary>
        public bool PlotStations(int stationindex, int pagecounter, double paperwidth, double paperheight, bool onePage)
        {
            bool retvalue = true;

            // 10 units are taken off each paper dimension before PlotRahmen centres the frame in
            // that space.
            PaperWidth = paperwidth - 10;
            PaperHeight = paperheight - 10;
            // The scales come from GM at every request and replace the values PlotData parsed.
            DrawScaleX = GM.MasstabValueX;
            DrawScaleY = GM.MasstabValueY;

            // Single page: the station is chosen by its row position in CompletePlotStationView,
            // not in StationRowsToPrint.
            if (onePage)
            {
                InitGraphics();

                DataRowView station = CompletePlotStationView[stationindex];
                bool r = PlotStation(station);

                retvalue = false;

            }
            else
            {
                // Page 0 starts a run, so the list of used stations is rebuilt here and the later
                // branches index the fresh list.
                if (preview.CurrentPageNumber == 0)
                {
                    InitGraphics();
                    StationRowsToPrint.Clear();
                    foreach (DataRowView station in CompletePlotStationView)
                    {
                        if (IsUsedStation(station["stationsid"].ToString()))
                        {
                            StationRowsToPrint.Add(station);
                        }
                    }
                    // The page index is a row of CompletePlotStationView; an index outside that
                    // view is reset to the first row.
                    if (stationindex >= CompletePlotStationView.Count)
                    {
                        stationindex = 0;
                    }

                }


                // Mode 0 preview draws one station per page, chosen by its row in
                // CompletePlotStationView; InitGraphics runs first so only this station is on the
                // page.
                if (preview.GetPrintPaperMode() == 0 && preview.IsInPrintMode == false)
                {
                    InitGraphics();
                    PlotStation(CompletePlotStationView[stationindex]);
                    retvalue = false;

                }
                else
                {
                    // Mode 0 while printing walks StationRowsToPrint with CurrentPageNumber as the
                    // index.
                    if (preview.GetPrintPaperMode() == 0)
                    {

                        InitGraphics();
                        if (preview.CurrentPageNumber < StationRowsToPrint.Count)
                        {
                            bool stationSkipped = true;
                            // A station that PlotStation rejects (no horizon rows, too-small
                            // extents or no plotted point) uses no page: the loop moves on until a
                            // station plots or the list ends. Example: with 3 rows where row 1
                            // fails, the request for page 1 tries row 1 and then plots row 2 in
                            // the same call, leaving CurrentPageNumber at 3.
                            while (stationSkipped)
                            {
                                InitGraphics();
                                stationSkipped = false;
                                if (!PlotStation(preview.CurrentPageNumber))
                                {
                                    stationSkipped = true;
                                }
                                // CurrentPageNumber moves forward whether the station was plotted
                                // or skipped.
                                preview.CurrentPageNumber++;
                                if (preview.CurrentPageNumber < StationRowsToPrint.Count)
                                {
                                    retvalue = true;
                                }
                                else
                                {
                                    // At the end of the list the loop stops even if the last row
                                    // was skipped, and false tells the caller that no more pages
                                    // follow.
                                    retvalue = false;
                                    stationSkipped = false;
                                }

                            }  //while
                        }

                    }
                    else if (preview.GetPrintPaperMode() == 1)
                    {
                        // Mode 1 plots all used stations together on the first request; later
                        // requests only ask GM.SetPaperData about the next paper page.
                        if (preview.CurrentPageNumber == 0)
                        {
                            InitGraphics();
                            for (int zi = 0; zi < StationRowsToPrint.Count; zi += 1)
                            {
                                PlotStation(zi);
                            }
                        }

                        // The paper size passed here is the raw size, not the one reduced by 10.
                        retvalue = GM.SetPaperData(paperwidth, paperheight, pagecounter, preview.GetPrintPaperMode());
                        preview.CurrentPageNumber += 1;
                    }
                    else
                    {
                        // The remaining modes also plot all stations on the first request, but a
                        // preview outside print mode stops after that first call.
                        if (preview.CurrentPageNumber == 0)
                        {
                            InitGraphics();
                            for (int zi = 0; zi < StationRowsToPrint.Count; zi += 1)
                            {
                                bool r = PlotStation(zi);
                            }
                        }

                        retvalue = GM.SetPaperData(paperwidth, paperheight, pagecounter, preview.GetPrintPaperMode());

                        if (preview.IsInPrintMode == false)
                        {
                            retvalue = false;
                        }
                        preview.CurrentPageNumber += 1;

                    }



                }
            }


            return retvalue;


        }

        /// <summary>
        /// The index points into StationRowsToPrint; an index past its end throws
        /// ArgumentOutOfRangeException before the null check is reached.
        /// </summary>
        public bool PlotStation(int stationindex)
        {
            bool retvalue = false;



            DataRowView station = StationRowsToPrint[stationindex];
            if (station != null)
            {
                retvalue = PlotStation(station);
            }



            return retvalue;
        }

        /// <summary>
        /// Builds the whole page for one station and returns true only when the frame was drawn;
        /// every early exit leaves retvalue false, and the later exits also set GC.IsUsed to false.
        /// </summary>
        public bool PlotStation(DataRowView station)
        {
            bool retvalue = false;



            if (station != null)
            {

                // DoEvents lets the form process its message queue, and so show the new title,
                // while the rest of the page is built on the same thread.
                PrintPreviewForm._Instance.Text = "Vorschau Station "  + station["Stationsstation"].ToString();

                System.Windows.Forms.Application.DoEvents();


                // Per-station state is cleared here, because the lists and extents are fields
                // shared by all the helper methods.
                this.HorizontGroupDaten.Clear();
                this.AreaDefinitions.Clear();

                // Start values that the first real value replaces; if no horizon point is plotted
                // MinHeightValue stays at double.MaxValue, and the 1000000 check below catches
                // that.
                MinHeightValue = double.MaxValue;
                MinZValue = double.MaxValue;
                MaxZValue = double.MinValue;
                MinXValue = double.MaxValue;
                MaxXValue = double.MinValue;

                dvHorizonte.RowFilter = "";
                dvHorizonte.RowFilter = "stationsid='" + station["stationsid"].ToString() + "'";
                if (dvHorizonte.Count > 0)
                {
                    // Must come before any horizon is drawn, because PlotHorizonGraphic reads the
                    // width limits that this sets.
                    SetReferenzHorizonWidth(station["stationsid"].ToString());

                    GC = GM.AddDC();
                    GC.CurrentWidthFactor = 5;
                    GC.CurrentWidth = 0.1d;
                    GC.SetClipControlOff();
                    GLSubGraphicHorizons.GLInit();
                    GLSubGraphicHorizons.GC = GC;

                    GLSubGraphic = GC.GL;
                    // ScaleFactor, DrawScaleX and ZeroCoordX/Y of this coordinate system are later
                    // used to turn horizon coordinates into drawing positions for value labels and
                    // the centre line.
                    GLSubGraphic.LocalCoordSystem.ScaleFactor = 1000;
                    GLSubGraphic.LocalCoordSystem.DrawScaleX = DrawScaleX;
                    GLSubGraphic.LocalCoordSystem.DrawScaleY = DrawScaleY;



                    GLSubGraphic.UseMYFactor = false;
 
                    // Every raw height is multiplied by this factor in PlotHorizonGraphic and
                    // PlotHorizonArea before it is drawn.
                    GLSubGraphic.MasstabValueYFactor = GC.CalculateMYFactor();
                    GLSubGraphic.LocalCoordSystem.DrawScaleY = this.DrawScaleX;


                    // One HorizontDataGroup is added per configured group even when none of its
                    // horizons exists at this station, so HorizontGroupDaten always has as many
                    // entries as PD.HorizonGroups.
                    foreach (HorizonGroupData horGroup in PD.HorizonGroups)
                    {
                        HorizontDataGroup hdgroup = new HorizontDataGroup();
                        hdgroup.FlagDrawValues = horGroup.FlagDrawValues;
                        this.HorizontGroupDaten.Add(hdgroup);
                        foreach (string horiname in horGroup.Horizonte)
                        {


                            // The filter is reset for each name because SetReferenzHorizonWidth
                            // and the previous name left their own filters on the same view.
                            dvHorizonte.RowFilter = "";
                            dvHorizonte.RowFilter = "stationsid='" + station["stationsid"].ToString() + "' AND horizonID='" + horiname + "'";
                            if (dvHorizonte.Count > 0)
                            {
                                // For each horizon name, the area polygons are added to
                                // GLSubGraphic before that horizon's lines.
                                foreach (DataRowView drvh in dvHorizonte)
                                {
                                    if (IsUsedHorizon(drvh["HorizonID"].ToString()))
                                    {
                                        PlotHorizonArea(station, drvh);
                                    }
                                }


                                foreach (DataRowView drvh in dvHorizonte)
                                {
                                    if (IsUsedHorizon(drvh["HorizonID"].ToString()))
                                    {
                                        // PlotHorizonGraphic adds a HorizontData to hdgroup for
                                        // each horizon it draws; the column sizing and value table
                                        // below depend on those entries.
                                        PlotHorizonGraphic(station, drvh, hdgroup);
                                    }
                                }

                            } //enter if HorizonViewCount


                        } //foreach

                    } //foreach

                    if (HorizontGroupDaten.Count > 0)
                    {
                        // The current list is put inside a new main group so that its extents can
                        // be read below as a single block.
                        GMGeomList glcontainer = GC.GL;
                        GMGeomList newGL = GC.CreateNewMainGroup();
                        GC.GL.Add(glcontainer);

                        glcontainer.CalculateAndSetInsertPoint();

                        MinXValue = glcontainer.GetBaseMinX();
                        MaxXValue = glcontainer.GetBaseMaxX();

                        MinZValue = glcontainer.GetBaseMinY();
                        MaxZValue = glcontainer.GetBaseMaxY();



                        // Pages whose drawing is 0.1 units or less wide or high are dropped.
                        if (Math.Abs(MinXValue - MaxXValue) > 0.1)
                        {
                            if (Math.Abs(MinZValue - MaxZValue) > 0.1)
                            {


                                // A value below 1000000 means at least one horizon point was
                                // plotted.
                                if (MinHeightValue < 1000000)
                                {

                                    double nhoffset = 0;
                                    // With ScaleFactor 1000 and DrawScaleY 250 the factor is 4
                                    // drawing units per height unit.
                                    double factor = GLSubGraphic.LocalCoordSystem.ScaleFactor / this.DrawScaleY;


                                    int ni;
                                    // Finds the smallest whole drop below the lowest height that
                                    // gives more than 15 drawing units of room. Example with
                                    // factor 4: ni = 4 is the first with 4 * 4 > 15, so 102.3
                                    // becomes Math.Round(98.3) = 98 and nhoffset = (102.3 - 98) *
                                    // 4 = 17.2.
                                    for (ni = 1; ni > 0; ni += 1)
                                    {

                                        double d1 = MinHeightValue;
                                        double d2 = MinHeightValue - ni;

                                        double d3 = d1 * factor;
                                        d2 *= factor;

                                        if (Math.Abs(d3 - d2) > 15)
                                        {
                                            double oldvalue = MinHeightValue;
                                            MinHeightValue = Math.Round(MinHeightValue - ni, 0);
                                            nhoffset = Math.Abs(oldvalue - MinHeightValue) * factor;
                                            break;
                                        }

                                    } //loop ni

                                    // The name column is sized to two digits at the number text
                                    // size, using the larger of their width and height.
                                    PD.PROPNameColumnWidthCalculated = 0;
                                    SizeF ms = GC.MeasureTextPrinting(PD.PROPMeaningNumberTextSize, "00");
                                    PD.PROPNameColumnWidthCalculated = Math.Max(PD.PROPNameColumnWidthCalculated, ms.Width);
                                    PD.PROPNameColumnWidthCalculated = Math.Max(PD.PROPNameColumnWidthCalculated, ms.Height);

                                    PD.PROPMeaningColumnWidthCalculated = PD.PROPMeaningColumnWidth;
                                    bool missingdefinition = false;
                                    // A configured width below 1 means the column is sized from
                                    // the longest HorTitle, taking the larger of width and height
                                    // for each title.
                                    if (PD.PROPMeaningColumnWidthCalculated < 1)
                                    {
                                        double maxw = 0.0d;
                                        bool hashorizons = false;
                                        foreach (HorizontDataGroup horGroup in HorizontGroupDaten)
                                        {
                                            foreach (HorizontData data in horGroup.HorizonList)
                                            {
                                                int irow = dvHorizontDef.Find(data.Name);
                                                if (irow >= 0)
                                                {
                                                    string name = dvHorizontDef[irow]["HorTitle"].ToString();

                                                    double w = GC.MeasureTextPrinting(PD.PROPMeaningTextSize, name).Width;
                                                    double h = GC.MeasureTextPrinting(PD.PROPMeaningTextSize, name).Height;
                                                    maxw = Math.Max(maxw, w);
                                                    maxw = Math.Max(maxw, h);
                                                }
                                                else
                                                {
                                                    missingdefinition = true;
                                                }
                                            }
                                            if (horGroup.HorizonList.Count > 0)
                                            {
                                                hashorizons = true;
                                            }
                                        } //foreach

                                        // When no group holds a horizon, maxw is still 0, so the
                                        // result is 0 as well.
                                        if (!hashorizons)
                                        {
                                            PD.PROPMeaningColumnWidthCalculated = maxw * 0.7;
                                        }
                                        else
                                        {
                                            PD.PROPMeaningColumnWidthCalculated = maxw;
                                        }
                                    }

                                    // Any horizon without a definition row forces a fixed width of
                                    // 50 and writes it back to the configured width; this flag can
                                    // only be set while the width is being computed from the
                                    // titles.
                                    if (missingdefinition)
                                    {
                                        PD.PROPMeaningColumnWidthCalculated = 50;
                                        PD.PROPMeaningColumnWidth = PD.PROPMeaningColumnWidthCalculated;
                                    }

                                    // The value table starts below the drawing, moved down by
                                    // nhoffset; each PlotHorizonData call moves startZ down by the
                                    // height of its block.
                                    double startZ = this.MinZValue - nhoffset;
                                    double firstZ = startZ;
                                    // The first pass widens MaxXValue wherever crowded labels are
                                    // shifted right, so the second pass, which adds the frame
                                    // lines, draws them across the widened range.
                                    foreach (HorizontDataGroup horGroup in HorizontGroupDaten)
                                    {
                                        if (horGroup.FlagDrawValues)
                                        {
                                            this.PlotHorizonData(horGroup, ref startZ, firstZ, false);
                                        }
                                    }

                                    // Both start values are reset so the second pass draws over
                                    // the same rows as the first.
                                    startZ = this.MinZValue - nhoffset;
                                    firstZ = startZ;
                                    foreach (HorizontDataGroup horGroup in HorizontGroupDaten)
                                    {
                                        if (horGroup.FlagDrawValues)
                                        {
                                            this.PlotHorizonData(horGroup, ref startZ, firstZ, true);
                                        }
                                    }


                                    // The saved copies of the horizon lines are appended after the
                                    // value table.
                                    if (this.GLSubGraphicHorizons.GL.Count > 0)
                                    {
                                        GLSubGraphic.GL.AddRange(GLSubGraphicHorizons.GL);
                                    }

                                    // PrintHeader sets HeaderZ, which PrintMidLine reads, and
                                    // PlotRahmen measures everything added so far, so these three
                                    // calls must run in this order and last.
                                    PrintHeader(firstZ, nhoffset);
                                    PrintMidLine();
                                    PlotRahmen(startZ - 2, station["Stationsstation"].ToString());
                                    retvalue = true;
                                }
                                else
                                {
                                    // Each of the three rejections marks GC as unused and leaves
                                    // retvalue false.
                                    GC.IsUsed = false;
                                }
                            }
                            else
                            {
                                GC.IsUsed = false;
                            }
                        }
                        else
                        {
                            GC.IsUsed = false;
                        }
                    } //if HorizonGroupDaten.Count>0

                }//if dvHorizonte.Count

            }//if station != null


            return retvalue;

        }
        //-----------------------------------------------------------------------------------------------------




        private void PrintHeader(double zstart, double nhoffset)
        {

            // nh is the rounded reference height from PlotStation, and it is printed in the text
            // to the left of the frame.
            double nh = this.MinHeightValue;
            double ts = 0.4;




            this.GC.GLAddPBModes(GraphicCanvas.PenTypes.PenBlack, GraphicCanvas.BrushTypes.BrushBlack);

            // PrintMidLine reads HeaderZ as the top of the centre line.
            this.HeaderZ = MaxZValue + 10;

            this.GC.CurrentWidth = 0.1;

            // Left, top and right sides of the header frame, 5 units outside the drawing's X
            // extent and 10 above its top.
            this.GC.GLAddLine(this.MinXValue - 5, zstart, this.MinXValue - 5, this.MaxZValue + 10);
            this.GC.GLAddLine(this.MinXValue - 5, this.MaxZValue + 10, this.MaxXValue + 5, this.MaxZValue + 10);
            this.GC.GLAddLine(this.MaxXValue + 5, this.MaxZValue + 10, this.MaxXValue + 5, zstart);



            this.GC.GLAddText(this.MinXValue - 25, zstart + 5.5, ts, "NHN+m");

            this.GC.GLAddText(this.MinXValue - 25, zstart + 3.5, ts, String.Format("{0}", nh) + " m, " + PD.PROPHeightDef);

            this.GC.CurrentWidth = 0.05;
            // A small hook from the header text down towards the triangle below.
            this.GC.GLAddLine(this.MinXValue - 4.5, zstart + 5.1, this.MinXValue - 3, zstart + 5.1);
            this.GC.GLAddLine(this.MinXValue - 3, zstart + 5.1, this.MinXValue - 3, zstart + 1);
            this.GC.GLAddPBModes(GraphicCanvas.PenTypes.PenBlack, GraphicCanvas.BrushTypes.BrushBlack);

            // Closed triangle with its tip pointing down at zstart + 0.5.
            GeoObjectPolyline polyline = new GeoObjectPolyline();
            GeoPoint p1 = polyline.AddPoint(MinXValue - 3.4, zstart + 2);
            GeoPoint p2 = polyline.AddPoint(MinXValue - 3, zstart + 0.5);
            GeoPoint p3 = polyline.AddPoint(MinXValue - 2.6, zstart + 2);
            polyline.Close();
            GC.GLAddPolyline(polyline);


            ts = 0.4;
            SizeF s;

            s = new SizeF();
            // Width of the widest legend name at text size 0.4; it stays at double.MinValue when
            // there are no areas, but then the legend loop below draws nothing.
            double textwidth = System.Double.MinValue;
            foreach (AreaDefinition ad in AreaDefinitions)
            {
                s = this.GC.MeasureText(ts, ad.Name);
                if (s.Width > textwidth)
                {
                    textwidth = s.Width;
                }
            }

            // Legend rows start 8.5 above zstart and are 5 apart.
            double y = 8.5;
            // Sorted by name through AreaDefinition.CompareTo.
            AreaDefinitions.Sort();
            foreach (AreaDefinition ad in AreaDefinitions)
            {
                this.GC.GLAddPBUser(ad.Pen, ad.Brush);

                polyline = new GeoObjectPolyline();
                // The swatch is 6 units wide and 2.7 high and ends 1 unit left of the name.
                // Example: MinXValue 0 and textwidth 20 put the swatch from -41 to -35 and the
                // name at -34.
                p1 = polyline.AddPoint((MinXValue - 14 - textwidth) - 7, zstart + y + 0.5);
                p2 = polyline.AddPoint(MinXValue - 14 - textwidth - 1, zstart + y + 0.5);
                p3 = polyline.AddPoint(MinXValue - 14 - textwidth - 1, zstart + y + 3.2);
                polyline.AddPoint((MinXValue - 14 - textwidth) - 7, zstart + y + 3.2);
                polyline.Close();
                this.GC.GLAddPolyline(polyline);

                this.GC.GLAddPBModes(GraphicCanvas.PenTypes.PenBlack, GraphicCanvas.BrushTypes.BrushBlack);

                this.GC.GLAddText(MinXValue - 14 - textwidth, zstart + y + 2.8, ts, ad.Name, GMGeomText.Alignment.Left);
                // The area value is right-aligned at MinXValue - 11.5.
                this.GC.GLAddText(MinXValue - 11.5, zstart + y + 1.4, 0.3, String.Format("{0}", ad.Area) + " mï¿½", GMGeomText.Alignment.Right);

                y += 5;

            }

        }

        /// <summary>
        /// Draws 25 dashes along local X = 0 from HeaderZ towards FooterZ, each half a step long;
        /// nothing is drawn when that X lies outside the drawing's X extent.
        /// </summary>
        private void PrintMidLine()
        {


            this.GC.CurrentWidth = 0.8;


            // Example: HeaderZ 150 and FooterZ 50 give a step of 4, so dashes 2 long start at 150,
            // 146, 142 and so on.
            double mlen = Math.Abs(HeaderZ - FooterZ) / 25;
            // Local X = 0 is converted with the same shift and ScaleFactor / DrawScaleX factor
            // that PlotHorizonData uses for point positions.
            double X0 = 0 - this.GLSubGraphic.LocalCoordSystem.ZeroCoordX;
            double f = this.GLSubGraphic.LocalCoordSystem.ScaleFactor / this.GLSubGraphic.LocalCoordSystem.DrawScaleX;
            X0 = X0 * f;
            if (X0 > MinXValue)
            {
                if (X0 < MaxXValue)
                {
                    int i;
                    for (i = 0; i < 25; i++)
                    {
                        this.GC.GLAddLine(X0, HeaderZ - (mlen * i), X0, HeaderZ - (mlen * i) - (mlen / 2.0d));
                    }
                }

            }
        }

        /// <summary>
        /// Draws the inner and outer frame, fold marks and the title block around everything in
        /// GC.GL, and numbers the page through the preview's page counter.
        /// </summary>
        private void PlotRahmen(double zstart, string stationsname)
        {

            GMGeomList geomlist = GC.GL;
            // Called before the extent getters below are read.
            geomlist.CalculateGeomBorder();
            double borderwidth = this.PaperWidth;
            double borderheight = this.PaperHeight;
            double distancex = 5;
            double actuallwidth = geomlist.GetMaxX() - geomlist.GetMinX();
            double actuallheight = geomlist.GetMaxY() - geomlist.GetMinY();
            double defgcranddistx = 15;
            double defgcranddisty = 15;


            // Mode 0: the margin is half of the free paper space but at least 10. Example:
            // PaperWidth 287 and drawing width 200 give x margin (287 - 200 - 20) / 2 = 33.5;
            // PaperHeight 200 and height 150 give y margin 25. Without enough room the margin
            // stays at 15.
            if (this.preview.GetPrintPaperMode() == 0)
            {
                // now we calculate the needed space between the graphic and the rahmen
                if (actuallwidth + 30 < borderwidth)
                {
                    defgcranddistx = (borderwidth - actuallwidth - 20) / 2;
                    if (defgcranddistx < 10)
                    {
                        defgcranddistx = 10;
                    }
                }
                if (actuallheight + 30 < borderheight)
                {
                    defgcranddisty = (borderheight - actuallheight) / 2;
                    if (defgcranddisty < 10)
                    {
                        defgcranddisty = 10;
                    }
                }
            }
            else
            {
                // just the height is important
                if (actuallheight + 30 < 297)
                {
                    // Other modes use a fixed height of 297 for centring and keep the x margin at
                    // 15.
                    defgcranddisty = (297 - actuallheight) / 2;
                    if (defgcranddisty < 10)
                    {
                        defgcranddisty = 10;
                    }
                }
            }



            // Everything from here until SetNoObjectsToSelectionLayer goes to selection layer 1.
            this.GC.GLAddBFModes(true, false);
            this.GC.CurrentWidth = 0.3;
            this.GC.AddSelectionLayerByObject(1);
            this.GC.SetFollowingObjectsToSelectionLayer(1);
            // Inner frame at the margins; the outer frame below adds 25 on the left and 5 on the
            // other sides and uses a line width of 0.01.
            GMGeomRectangle ar1 = this.GC.GL.GLAddRectCoord(geomlist.GetMinX() - defgcranddistx, geomlist.GetMinY() - defgcranddisty, geomlist.GetMaxX() + defgcranddistx, geomlist.GetMaxY() + defgcranddisty);
            GMGeomRectangle ar2 = this.GC.GL.GLAddRectCoord(geomlist.GetMinX() - defgcranddistx - 25, geomlist.GetMinY() - defgcranddisty - distancex, geomlist.GetMaxX() + defgcranddistx + distancex, geomlist.GetMaxY() + defgcranddisty + distancex, 0.01);
            this.GC.CurrentWidth = 0.3;

            //--------------------------------------------------------
            // now we add the lines for the A4 print format
            double graphwidthused = ar2.PeX - ar2.PaX;
            double graphheightused = ar2.PeY - ar2.PaY;
            actuallwidth = geomlist.GetMaxX() - geomlist.GetMinX();
            // Fold marks are added only when the outer frame is wider than 220: short ticks 210
            // from its left edge, 185 from its right edge when it is wider than 400, and one 297
            // up from its bottom when it is higher than 350.
            if (graphwidthused > 220)
            {
                double thinlinewidth = 0.01;
                this.GC.GLAddLine(geomlist.GetMinX() - defgcranddistx - 25 + 210, geomlist.GetMinY() - defgcranddisty - distancex, geomlist.GetMinX() - defgcranddistx - 25 + 210, geomlist.GetMinY() - defgcranddisty, thinlinewidth);
                this.GC.GLAddLine(geomlist.GetMinX() - defgcranddistx - 25 + 210, geomlist.GetMaxY() + defgcranddisty + distancex, geomlist.GetMinX() - defgcranddistx - 25 + 210, geomlist.GetMaxY() + defgcranddisty, thinlinewidth);

                if (graphwidthused > 400)
                {
                    this.GC.GLAddLine(geomlist.GetMaxX() + defgcranddistx + distancex - 185, geomlist.GetMinY() - defgcranddisty - distancex, geomlist.GetMaxX() + defgcranddistx + distancex - 185, geomlist.GetMinY() - defgcranddisty, thinlinewidth);
                    this.GC.GLAddLine(geomlist.GetMaxX() + defgcranddistx + distancex - 185, geomlist.GetMaxY() + defgcranddisty + distancex, geomlist.GetMaxX() + defgcranddistx + distancex - 185, geomlist.GetMaxY() + defgcranddisty, thinlinewidth);

                }

                if (graphheightused > 350)
                {
                    this.GC.GLAddLine(geomlist.GetMaxX() + defgcranddistx, geomlist.GetMinY() - defgcranddisty - distancex + 297, geomlist.GetMaxX() + defgcranddistx + distancex, geomlist.GetMinY() - defgcranddisty - distancex + 297, thinlinewidth);
                }
            }


            //-------------------------------------------------------------
            // Print the title block


            this.GC.GLAddPBModes(GraphicCanvas.PenTypes.PenBlack, GraphicCanvas.BrushTypes.BrushBlack);

            double int_x = geomlist.GetMinX() - defgcranddistx;
            double int_x1 = geomlist.GetMaxX() + defgcranddistx;
            double header_height = 4;       // hï¿½he des trï¿½gers
            double size_height = 2.5;       // hï¿½he des textes


            double int_y = 10;  // hï¿½he des balkens
            // The title bar is split in tenths. Example: a width of 300 gives 30 per tenth, with
            // the project text from 0 to 150, the scale 150 to 210, the sheet number 210 to 240
            // and date, axis and station 240 to 300.
            double int_x_end = (int_x1 - int_x) / 10;

            // The bar's top edge lies 10 above the inner frame's bottom, so the 10-high bar sits
            // inside the frame.
            zstart = geomlist.GetMinY() - defgcranddisty + int_y;
            string pname = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "\\adlerkopf.BMP";
            double im_r = 0.5;
            // The image fills the first tenth of the bar, inset by 0.5 on each side.
            this.GC.GL.GLAddImage(int_x + im_r, zstart - int_y + im_r, int_x + int_x_end - im_r, zstart - im_r, 4, true, true, pname);

            this.GC.CurrentWidth = 1;
            this.GC.GLAddLine(int_x, zstart, int_x1, zstart);
            this.GC.GLAddLine(int_x, zstart - int_y, int_x1, zstart - int_y);
            this.GC.GLAddLine(int_x, zstart, int_x, zstart - int_y);
            this.GC.GLAddLine(int_x1, zstart, int_x1, zstart - int_y);
            this.GC.CurrentWidth = 0.1;
            this.GC.GLAddLine(int_x + int_x_end * 5, zstart, int_x + int_x_end * 5, zstart - int_y);
            this.GC.GLAddLine(int_x + int_x_end * 7, zstart, int_x + int_x_end * 7, zstart - int_y);
            this.GC.GLAddLine(int_x + int_x_end * 8, zstart, int_x + int_x_end * 8, zstart - int_y);

            this.GC.GLAddText(int_x, zstart - int_y, int_x + int_x_end * 5, zstart, header_height, "PROJEKT " + PD.PROPactProjectName + "/ " + PD.PROPactSelectedAxisName + "\nKURVENDRUCK");
            this.GC.GLAddText(int_x + int_x_end * 5, zstart - int_y, int_x + int_x_end * 7, zstart, size_height, "Nï¿½herungsmaï¿½stab\n" + GM.MasstabValueX.ToString() + " \\" + GM.MasstabValueY.ToString());

            PrintPreviewFormEasyQP ppform = preview;
            // The preview's counter is incremented once for each framed station, both in preview
            // and in print.
            int pnr = ++ppform.PrintedCurrentPageNumber;

            this.GC.GLAddText(int_x + int_x_end * 7, zstart - int_y, int_x + int_x_end * 8, zstart, size_height, "Blatt-Nr.\n" + pnr.ToString());
            // Restarted at 1 by InitGraphics.
            PageStationCounter++;


            this.GC.GLAddText(int_x + int_x_end * 8, zstart - int_y, int_x1, zstart, size_height, System.DateTime.Today.ToShortDateString() + "," + PD.PROPactSelectedAxisName + ", Station " + stationsname);

            // If reading the name throws, only the rotated side text is left out and the frame is
            // still finished.
            try
            {
                string pfad = Firma._Instance._Adresse._Name;
                this.GC.GLAddText(int_x - 6, zstart - int_y, 0.8, 90, pfad);
            }
            catch
            {
            }



            // Ends the selection layer that was opened before the frames.
            this.GC.SetNoObjectsToSelectionLayer();
            this.GC.SetSelectionLayerOn(1);
            this.GC.CalculateAndSetHighestBasePoint();


        }

        /// <summary>
        /// Group of horizons whose values share one block of the value table; FlagDrawValues
        /// decides whether the block is drawn at all.
        /// </summary>
        private class HorizontDataGroup
        {
            public bool FlagDrawValues = true;
            public List<HorizontData> HorizonList = new List<HorizontData>();
            public HorizontDataGroup()
            {


            }
        }
        /// <summary>
        /// One plotted horizon: Name is the horizon id used for definition and colour lookups, and
        /// PointList holds its kept points in drawing coordinates.
        /// </summary>
        private class HorizontData
        {
            public string Nummer = "";
            public string Name = "";
            public string KZ = "";
            public List<HPoint> PointList = new List<HPoint>();
            public Pen hpen;
            public Color hcol = Color.Black;
            public Brush hbrush;
            public HorizontData()
            {

            }
        }

        /// <summary>
        /// Static, so it is shared by all instances; PlotHorizonData overwrites it with the
        /// computed meaning column width on every call.
        /// </summary>
        private static double OffsetMinX = 40;


        /// <summary>
        /// Draws one group's block of the value table under the drawing: row labels, and per point
        /// a marker, a dashed leader and rotated height and width values. It returns false and
        /// draws nothing when none of the group's horizons passes IsUsedHorizon; in both cases
        /// FooterZ ends at the block's lower edge.
        /// </summary>
        private bool PlotHorizonData(HorizontDataGroup hgroup, ref double zstart, double firstZ, bool textmode)
        {
            OffsetMinX = PD.PROPMeaningColumnWidthCalculated;

            bool retvalue = false;
            foreach (HorizontData hd in hgroup.HorizonList)
            {
                if (IsUsedHorizon(hd.Name))
                {
                    retvalue = true;
                    break;
                }
            }


            if (retvalue)
            {
                Pen blackpen = new Pen(Color.Black);

                this.GC.GLAddPBModes(GraphicCanvas.PenTypes.PenBlack, GraphicCanvas.BrushTypes.BrushBlack);


                double tsize = 0.5;

                double hornameheight = 3;
                double hradius = 24;
                // The block is 24 high for up to 4 horizons and 10 per horizon above that.
                // Example: 6 horizons give 60, and the per-name step yadd is 60 / 6 = 10; 3
                // horizons give 24 and a step of 8.
                if (hgroup.HorizonList.Count > 4)
                {
                    hradius = hgroup.HorizonList.Count * 10;
                }

                // x1 is 1 unit inside the meaning column's left edge, and x2 ends 11 left of the
                // drawing.
                double x1 = MinXValue - OffsetMinX + 1;
                double x2 = MinXValue - 11;

                double y1 = zstart;
                double yadd = hradius / hgroup.HorizonList.Count;

                double tsizename = 6;
                double getmetwidth = 10;
                GraphicManager_TORBEDEX.GMGeomText.Alignment at = GraphicManager_TORBEDEX.GMGeomText.Alignment.Center;


                // Only the second pass draws the frame, so the lines use the MaxXValue widened
                // during the first pass.
                if (textmode)
                {
                    this.GC.CurrentWidth = 1;
                    GMGeomLine gl1 = this.GC.GL.GLAddLine(MinXValue - OffsetMinX, zstart, MaxXValue + 5, zstart);
                    GMGeomLine gl2 = this.GC.GL.GLAddLine(MinXValue - OffsetMinX, zstart - hradius, MaxXValue + 5, zstart - hradius);
                    GMGeomLine gl3 = this.GC.GL.GLAddLine(MinXValue - 5, zstart, MinXValue - 5, zstart - hradius);
                    this.GC.GL.GLAddLine(MaxXValue + 5, zstart, MaxXValue + 5, zstart - hradius);

                    GMGeomLine gl5 = this.GC.GL.GLAddLine(MinXValue - OffsetMinX, zstart, MinXValue - OffsetMinX, zstart - hradius);
                    this.GC.GL.GLAddLine(MinXValue - 10, zstart, MinXValue - 10, zstart - hradius);

                    this.GC.CurrentWidth = 0.1;
                    // The thin line splits the block into the upper row labelled "Y" (heights) and
                    // the lower row labelled "X" (widths).
                    this.GC.GLAddLine(MinXValue - 10, zstart - (hradius / 2), MaxXValue + 5, zstart - (hradius / 2));




                    this.GC.GLAddText(this.MinXValue - 10, zstart, this.MinXValue - 5, zstart - hradius / 2, hornameheight, "Y");
                    this.GC.GLAddText(this.MinXValue - 10, zstart - hradius / 2, this.MinXValue - 5, zstart - hradius, hornameheight, "X");


                    // A single horizon gets its title in the lower half of the meaning column;
                    // several horizons get their titles next to their names in the loop below.
                    if (hgroup.HorizonList.Count == 1)
                    {
                        int ii = dvHorizontDef.Find(hgroup.HorizonList[0].Name);
                        if (ii >= 0)
                        {
                            HorizontData hd = hgroup.HorizonList[0];
                            Color col = hd.hcol;
                            Pen p1 = hd.hpen;
                            Brush b1 = hd.hbrush;

                            // A setting of 1 prints all values in black instead of the horizon
                            // colour.
                            if (PD.PROPColorValuesY == 1)
                            {
                                b1 = Brushes.Black;
                                p1 = blackpen;
                            }
                            this.GC.GLAddPBUser(p1, b1);

                            DataRowView drv = dvHorizontDef[ii];
                            this.GC.GLAddText(x1, zstart - hradius, x2, (zstart - hradius / 2), PD.PROPMeaningNumberTextSize, drv["HorTitle"].ToString(), GMGeomText.Alignment.Center);
                        }
                    }
                }

                if (hgroup.HorizonList.Count > 1)
                {
                    at = GraphicManager_TORBEDEX.GMGeomText.Alignment.Right;
                }


                List<HPoint> hlist = new List<HPoint>();
                int h;
                // Horizon names are stacked downwards by yadd, and all points are merged into one
                // list for the labels.
                for (h = 0; h < hgroup.HorizonList.Count; h += 1)
                {
                    HorizontData hd = hgroup.HorizonList[h];
                    hlist.AddRange(hd.PointList);


                    Color col = hd.hcol;
                    Pen p1 = hd.hpen;
                    Brush b1 = hd.hbrush;

                    if (PD.PROPColorValuesY == 1)
                    {
                        b1 = Brushes.Black;
                        p1 = blackpen;
                    }

                    this.GC.GLAddPBUser(p1, b1);

                    this.GC.GL.GLAddText(x1, y1, this.MinXValue - getmetwidth, y1 - yadd, tsizename / 1.2, hd.Name, at);
                    if (hgroup.HorizonList.Count > 1)
                    {
                        int ii = dvHorizontDef.Find(hd.Name);
                        if (ii >= 0)
                        {
                            string def = dvHorizontDef[ii]["HorTitle"].ToString();
                            this.GC.GL.GLAddText(x1 + 3, y1, this.MinXValue, y1 - yadd, tsizename / 2, def, GMGeomText.Alignment.Left);
                        }
                    }

                    y1 -= yadd;
                }


                this.GC.CurrentWidth = 0.1;


                // HPoint sorts by drawing X, so labels of all horizons in the group are placed
                // left to right.
                hlist.Sort();

                double offsetx = 0;
                double lastx = 0;
                bool firstflag = true;
                HPoint gp = new HPoint();
                foreach (HPoint hp in hlist)
                {
                    HorizontData hd = hp.Horizont;

                    // Example: with ScaleFactor 1000 and DrawScaleX 250 the factor is 4, so X 12.5
                    // with ZeroCoordX 10 is drawn at 10.
                    gp.X = hp.X - this.GLSubGraphic.LocalCoordSystem.ZeroCoordX;
                    gp.Y = hp.Y - this.GLSubGraphic.LocalCoordSystem.ZeroCoordY;

                    double f = this.GLSubGraphic.LocalCoordSystem.ScaleFactor / this.GLSubGraphic.LocalCoordSystem.DrawScaleX;
                    gp.X = gp.X * f;
                    gp.Y = gp.Y * f;


                    Color col = hd.hcol;
                    Pen p1 = hd.hpen;
                    Brush b1 = hd.hbrush;

                    if (PD.PROPColorValuesY == 1)
                    {
                        b1 = Brushes.Black;
                        p1 = blackpen;
                    }


                    System.Drawing.Pen p2 = new System.Drawing.Pen(p1.Color, p1.Width);
                    p2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    p2.DashOffset = p2.DashOffset / 3.0f;

                    bool tflag = false;
                    // A point less than 2 units right of the previous label is crowded, so its
                    // label moves to lastx + 3. Example: lastx 10 and X 11 give a label at 13; a
                    // following X of 11.2 is within 0.5 of 13's left limit, so offsetx grows to
                    // 0.5 and the label goes to 16.
                    if (!firstflag)
                    {
                        if (lastx > gp.X - 2)
                        {
                            tflag = true;
                            if (lastx > gp.X - 0.5)
                            {
                                offsetx += 0.5;
                            }
                            else
                            {
                                offsetx = 0;
                            }
                        }
                    }

                    this.GC.GLAddPBModes(GraphicCanvas.PenTypes.PenRed, GraphicCanvas.BrushTypes.BrushBlack);

                    double xx = 0.15;
                    // Small red cross, 0.3 across, marks the point itself.
                    this.GC.GLAddLine(gp.X - xx, gp.Y - xx, gp.X + xx, gp.Y + xx, 0.01);
                    this.GC.GLAddLine(gp.X - xx, gp.Y + xx, gp.X + xx, gp.Y - xx, 0.01);





                    this.GC.GLAddPBUser(p1, b1);


                    double xoffset = 2.7;


                    // A shifted label's leader rises to firstZ + 3 + offsetx, slants to the label
                    // column at firstZ + 2 and drops to firstZ, then continues as a straight line
                    // through the block.
                    if (tflag)
                    {
                        double xoffset2 = lastx + 3;
                        MaxXValue = Math.Max(MaxXValue, xoffset2);


                        if (PD.PROPDrawVerticalLines)
                        {
                            this.GC.GLAddPBUser(p2, b1);
                            this.GC.GLAddLine(gp.X, gp.Y - 0.5, gp.X, firstZ + 3 + offsetx, PD.PROPVerticalLineWidth);

                            this.GC.GLAddLine(gp.X, firstZ + 3 + offsetx, xoffset2, firstZ + 2, PD.PROPVerticalLineWidth);
                            this.GC.GLAddLine(xoffset2, firstZ + 2, xoffset2, firstZ, PD.PROPVerticalLineWidth);

                            this.GC.GLAddLine(xoffset2, zstart, xoffset2, zstart - hradius, PD.PROPVerticalLineWidth);
                        }
                        this.GC.GLAddPBUser(p1, b1);
                        // "0.###" keeps up to three decimals, so 12.34567 is printed as 12.346.
                        this.GC.GLAddText(xoffset2 - xoffset, zstart - hradius / 2 + .5, tsize, 90, String.Format("{0:0.###}", float.Parse(hp.YValue.ToString())));
                        this.GC.GLAddText(xoffset2 - xoffset, zstart - hradius + .5, tsize, 90, String.Format("{0:0.###}", float.Parse(hp.XValue.ToString())));
                        lastx = xoffset2;

                    }
                    else
                    {
                        if (PD.PROPDrawVerticalLines)
                        {
                            this.GC.GLAddPBUser(p2, b1);
                            this.GC.GLAddLine(gp.X, gp.Y - 0.5, gp.X, firstZ, PD.PROPVerticalLineWidth);
                            this.GC.GLAddLine(gp.X, zstart, gp.X, zstart - hradius, PD.PROPVerticalLineWidth);
                        }
                        this.GC.GLAddPBUser(p1, b1);
                        this.GC.GLAddText(gp.X - xoffset, zstart - hradius / 2 + .5, tsize, 90, String.Format("{0:0.###}", float.Parse(hp.YValue.ToString())));
                        this.GC.GLAddText(gp.X - xoffset, zstart - hradius + .5, tsize, 90, String.Format("{0:0.###}", float.Parse(hp.XValue.ToString())));


                        // An uncrowded label resets the stagger and becomes the new reference for
                        // crowding.
                        offsetx = 0;
                        lastx = gp.X;
                    }



                    firstflag = false;


                }



                // The next group's block starts directly under this one.
                zstart -= hradius;

            }

            this.FooterZ = zstart;
            return retvalue;
        }
        //-----------------------------------------------------------------
        private void PlotHorizonGraphic(DataRowView station, DataRowView horizont, HorizontDataGroup hgroup)
        {
            // Draws one horizon as a polyline clipped to the width range in PROPFromWidth and
            // PROPToWidth, and records its kept points in a new HorizontData added to hgroup.
            double px1, existY1;

            double existX1 = 0.0d;
            double existY = 0.0d;


            double rangestart, rangeend;

            double checkstart = -9.999999999e8;
            double checkend = 9.999999999e8;

            // A failed parse leaves 0, which the checks below turn into an open limit.
            bool flagstart = Double.TryParse(PD.PROPFromWidth, out checkstart);
            bool flagend = Double.TryParse(PD.PROPToWidth, out checkend);

            // A limit within 0.1 of zero counts as no limit, so a reference horizon that ends at
            // width 0 also opens that side.
            if (Math.Abs(checkstart) < 0.1)
            {
                checkstart = -9.999999999e8;
            }
            if (Math.Abs(checkend) < 0.1)
            {
                checkend = 9.999999999e8;
            }




            // Rows come sorted by Station; the crossing search below looks for an ascending step
            // across each limit.
            DataView dvstationhorizont = EQPDSH.createFilteredSortedDataTableView("tblStationHor", "horizonid='" + horizont["horizonid"]?.ToString() + "'", "Station", DataViewRowState.CurrentRows.ToString(), null);

            if (dvstationhorizont.Count > 0)
            {

                List<LocalPointData> pointlist = new List<LocalPointData>();
                foreach (DataRowView drv2 in dvstationhorizont)
                {
                    LocalPointData hp = new LocalPointData();
                    //point data of plot Z=>Y
                    hp.Y = Double.Parse(drv2["X"].ToString());
                    hp.Z = Double.Parse(drv2["Y"].ToString());
                    pointlist.Add(hp);
                }

                double min = Double.MaxValue;
                double max = Double.MinValue;
                bool add1 = true;
                bool add2 = true;
                // Negative widths are tested only against checkstart and non-negative widths only
                // against checkend; a point outside the range is kept in the list but marked as
                // not drawn.
                foreach (LocalPointData hp in pointlist)
                {
                    min = Math.Min(min, hp.Y);
                    max = Math.Max(max, hp.Y);


                    if (hp.Y < 0)
                    {
                        if (hp.Y < checkstart)
                        {
                            hp.ADD = false;
                        }
                    }
                    else
                    {
                        if (hp.Y > checkend)
                        {
                            hp.ADD = false;
                        }
                    }


                    // A point lying on a limit already exists there, so no clipping point is made
                    // for that side.
                    if (Math.Abs(hp.Y - checkstart) < 0.001)
                    {
                        add1 = false;
                    }
                    if (Math.Abs(hp.Y - checkend) < 0.001)
                    {
                        add2 = false;
                    }
                }








                GeoPoint pi1 = new GeoPoint();
                GeoPoint pi2 = new GeoPoint();
                GeoPoint pi3 = new GeoPoint();
                GeoPoint pi4 = new GeoPoint();
                GeoPoint pi = new GeoPoint();



                List<LocalPointData> newpoints = new List<LocalPointData>();




                // Adds a point where the first segment crosses checkstart upwards. Example: the
                // segment (-12, 5) to (-8, 7) with checkstart -10 meets the vertical line
                // geometrically at (-10, 6).
                if (min < checkstart)
                {
                    if (add1)
                    {
                        int jj;
                        for (jj = 1; jj < pointlist.Count; jj++)
                        {
                            LocalPointData php1 = pointlist[jj - 1];
                            LocalPointData phpv = pointlist[jj];

                            // Only the first crossing is used, and it needs the earlier point to
                            // be below the limit and the later one above it.
                            if (php1.Y < checkstart && phpv.Y > checkstart)
                            {

                                pi1.setCoord(php1.Y, php1.Z);
                                pi2.setCoord(phpv.Y, phpv.Z);
                                pi3.setCoord(checkstart, 0);
                                pi4.setCoord(checkstart, 1000);
                                GeoTool.MeetPointDef ret2 = GeoTool.Get().GetMeetPoint(pi1, pi2, pi3, pi4, ref pi);

                                LocalPointData hp2 = new LocalPointData();
                                hp2.Y = pi.X;
                                hp2.Z = pi.Y;
                                newpoints.Add(hp2);

                                break;
                            }


                        }
                    }
                }

                if (max > checkend)
                {
                    if (add2)
                    {
                        int jj;
                        for (jj = 1; jj < pointlist.Count; jj++)
                        {
                            LocalPointData php1 = pointlist[jj - 1];
                            LocalPointData phpv = pointlist[jj];

                            // Same crossing search for the right limit.
                            if (php1.Y < checkend && phpv.Y > checkend)
                            {

                                pi1.setCoord(php1.Y, php1.Z);
                                pi2.setCoord(phpv.Y, phpv.Z);
                                pi3.setCoord(checkend, 0);
                                pi4.setCoord(checkend, 1000);
                                GeoTool.MeetPointDef ret2 = GeoTool.Get().GetMeetPoint(pi1, pi2, pi3, pi4, ref pi);
                                LocalPointData hp2 = new LocalPointData();
                                hp2.Y = pi.X;
                                hp2.Z = pi.Y;
                                newpoints.Add(hp2);

                                break;
                            }


                        }
                    }
                }





                // New points default to ADD true and are sorted into place by width.
                if (newpoints.Count > 0)
                {
                    pointlist.AddRange(newpoints);
                    pointlist.Sort();

                }



                Color hcolor = Color.Black;
                bool check = GetHorizonColor(horizont["HorizonID"].ToString(), ref hcolor);
                Pen hpen = new Pen(hcolor, 0.1f);
                // The same pen goes to both lists, so the copy made later matches the drawn line.
                this.GLSubGraphicHorizons.GLAddPBUser(hpen, null);
                this.GLSubGraphic.GLAddPBUser(hpen, null);


                HorizontData hd = new HorizontData();
                hd.Name = horizont["HorizonID"].ToString();

                // If reading HorTitle throws, KZ stays empty.
                try
                {
                    hd.KZ = horizont["HorTitle"].ToString();
                }
                catch
                {
                }


                hd.hcol = Color.Black;
                GetHorizonColor(hd.Name, ref hd.hcol);
                hd.hpen = new Pen(hd.hcol, 1);
                hd.hbrush = new SolidBrush(hd.hcol);
                hgroup.HorizonList.Add(hd);


                // Each kept point is joined to the previous kept point, so excluded points are
                // left out without breaking the line.
                int firstpoint = 0;
                foreach (LocalPointData hp in pointlist)
                {
                    if (hp.ADD)
                    {
                        rangestart = px1 = hp.Y;
                        rangeend = existY1 = hp.Z;


                        // The minimum uses the raw height, before scaling, because the header
                        // prints it as a height.
                        MinHeightValue = Math.Min(MinHeightValue, existY1);
                        existY1 *= this.GLSubGraphic.MasstabValueYFactor;



                        if (firstpoint > 0)
                        {
                            GMGeomLine gl = this.GLSubGraphicHorizons.GLAddLine(existX1, existY, px1, existY1);
                            GMGeomLine gl2 = this.GLSubGraphic.GLAddLine(existX1, existY, px1, existY1);
                        }
                        // The point stores scaled drawing coordinates plus the raw width and
                        // height used for the value labels.
                        HPoint pnew = new HPoint(px1, existY1, rangestart, rangeend);
                        pnew.Horizont = hd;
                        hd.PointList.Add(pnew);



                        existX1 = px1;
                        existY = existY1;
                        firstpoint++;
                    }
                }
            }
        }
        //-----------------------------------------------------------------
        private void PlotHorizonArea(DataRowView station, DataRowView horizont)
        {
            // Draws the filled surfaces whose StationName equals the station's Stationsstation and
            // which have more than two points, and records one legend entry per distinct
            // PositionOrdinal. Any exception ends the loop silently, so later surfaces are not
            // drawn.
            Color cl1 = Color.LightGreen;
            Brush brush = new SolidBrush(cl1);

            string poslabel = "";


            try
            {

                foreach (EQPPLTSurface plsurface in SurfaceData.SurfaceList)
                {
                    if (plsurface.StationName.CompareTo(station["Stationsstation"].ToString()) == 0)
                    {
                        if (plsurface.PointList.Count > 2)
                        {
                            // Supplies colour and brush; its posmeaning output is then replaced by
                            // the raw ordinal, which becomes the legend label.
                            bool retpos = GetPositionValues(plsurface.PositionOrdinal, ref cl1, ref brush, out poslabel);
                            poslabel = plsurface.PositionOrdinal;

                            Pen p1 = new Pen(cl1, 1);
                            this.GLSubGraphic.GLAddPBUser(p1, brush);
                            GeoObjectPolyline pl1 = new GeoObjectPolyline();
                            foreach (EQPPLTSurfacePoint epoint in plsurface.PointList)
                            {


                                // X is drawn unchanged while Y is multiplied by the same factor as
                                // the horizon heights.
                                GeoPoint p = pl1.AddPoint(epoint.XCoord, epoint.YCoord * this.GLSubGraphic.MasstabValueYFactor);
                            }

                            GraphicManager_TORBEDEX.GMGeomPolyline gmpl = this.GLSubGraphic.GLAddPolyline(pl1);

                            bool retvalue = false;
                            // Only the first surface with a given label enters the legend, so its
                            // area is the one shown.
                            foreach (AreaDefinition ad in AreaDefinitions)
                            {
                                if (ad.Name.CompareTo(poslabel) == 0)
                                {
                                    retvalue = true;
                                    break;
                                }
                            }


                            if (!retvalue)
                            {
                                AreaDefinition aedef = new AreaDefinition();
                                aedef.Name = poslabel;
                                aedef.Area = plsurface.SurfaceArea;
                                aedef.Pen = p1;
                                aedef.Brush = brush;
                                AreaDefinitions.Add(aedef);
                            }


                        }



                    }

                }
            }
            catch
            {
            }


        }

        private class AreaDefinition : IComparable<AreaDefinition>
        {
            public string Name = "";
            public string Position = "";
            public double Area = 0.0d;
            public Pen Pen;
            public Brush Brush;

            public AreaDefinition()
            {
            }
            public int CompareTo(AreaDefinition other)
            {
                // Culture-sensitive string order.
                return this.Name.CompareTo(other.Name);

            }
        }

        /// <summary>
        /// Looks the colour up first in the definition view and then in the station's horizon view;
        /// it returns false and leaves retcol unchanged when neither has the id or the second
        /// lookup throws.
        /// </summary>
        public bool GetHorizonColor(string hid, ref Color retcol)
        {
            bool retvalue = false;
            int ii = dvHorizontDef.Find(hid);
            if (ii >= 0)
            {
                DataRowView drv = dvHorizontDef[ii];
                string scolor = drv["HorColSet"].ToString();
                retcol = getColorByString(scolor);
                retvalue = true;
            }
            else
            {
                try
                {
                    ii = dvHorizonte.Find(hid);


                    if (ii >= 0)
                    {
                        string scolor = dvHorizonte[ii]["HorColSet"].ToString();
                        retcol = getColorByString(scolor);
                        retvalue = true;
                    }
                }
                catch
                {
                    retvalue = false;
                }
            }
            return retvalue;
        }

        private Color getColorByString(string colorString)
        {

            Color retcol = Color.Black;


            // A leading "C" marks a whole ARGB number; anything else is taken as a known colour
            // name. An empty string keeps black.
            if (colorString.StartsWith("C", StringComparison.Ordinal))
            {
                // The digits after C must parse as an Int32, otherwise Int32.Parse throws;
                // Color.FromName does not throw on an unknown name.
                retcol = Color.FromArgb(Int32.Parse(colorString.Substring(1, colorString.Length - 1)));
            }
            else if (colorString.Length > 0)
            {
                retcol = Color.FromName(colorString);
            }




            return retcol;
        }
        /// <summary>
        /// An empty UseStations list means every station is used; otherwise an id is used when
        /// CompareTo reports equal with one of the list entries.
        /// </summary>
        public bool IsUsedStation(string stationname)
        {
            bool retvalue = false;

            if (PD.UseStations.Count > 0)
            {
                foreach (string sid in PD.UseStations)
                {
                    if (sid.CompareTo(stationname) == 0)
                    {
                        retvalue = true;
                        break;
                    }
                }
            }
            else
            {
                retvalue = true;
            }


            return retvalue;
        }
        /// <summary>
        /// Same rule as IsUsedStation, for PD.UseHorizons.
        /// </summary>
        public bool IsUsedHorizon(string horizonname)
        {
            bool retvalue = false;

            if (PD.UseHorizons.Count > 0)
            {
                foreach (string sid in PD.UseHorizons)
                {
                    if (sid.CompareTo(horizonname) == 0)
                    {
                        retvalue = true;
                        break;
                    }
                }
            }
            else
            {
                retvalue = true;
            }


            return retvalue;
        }
        //------------------------------------------------------------------------
        public bool GetPositionValues(string posordinal, ref Color poscolor, ref Brush posbrush, out string posmeaning)
        {
            // Finds the legend meaning, colour and brush for a position in up to three lookups,
            // each one able to override the last. When nothing matches, the results stay green
            // with an empty meaning, and any exception keeps the values reached so far.
            bool retvalue = false;

            // Example: " 12_a " becomes "12" after trimming and cutting at the first underscore.
            posordinal = posordinal.Trim();
            int ii = posordinal.IndexOf('_');
            if (ii >= 0)
            {
                posordinal = posordinal.Substring(0, ii);
            }

            posmeaning = "";

            poscolor = Color.Green;
            posbrush = new SolidBrush(poscolor);


            try
            {
                string srcstr = "GARVOTOR=" + PD.AxisID;

                try
                {
                    // First lookup: rows of EasyQPData's tblPosFom that match the filter
                    // expression built from PD.AxisID and have the same ordinal give the meaning
                    // and a solid colour.
                    DataRow[] r = EasyQPData.Tables["tblPosFom"].Select(srcstr, "");
                    foreach (DataRow drv in r)
                    {
                        if (drv["PosOrdinal"].ToString().Trim().CompareTo(posordinal) == 0)
                        {
                            posmeaning = drv["PosMeaning"].ToString();
                            try
                            {
                                string scolorcurrent = drv["colorset"].ToString();
                                poscolor = getPositionHorizonColor(scolorcurrent);
                                posbrush = new SolidBrush(poscolor);
                                retvalue = true;
                                break;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }


                try
                {


                    int ixs;
                    // Second lookup: the configuration row with the same meaning gives the colour,
                    // and a hatch brush unless ColorOnly is true. It runs even when the first
                    // lookup failed, and then compares against the empty meaning.
                    for (ixs = 0; ixs < PD.DataSetCFG.Tables["tblPosFom"].Rows.Count; ixs++)
                    {
                        DataRow drv = PD.DataSetCFG.Tables["tblPosFom"].Rows[ixs];
                        if (drv["PosMeaning"].ToString().CompareTo(posmeaning) == 0)
                        {

                            string scolorcurrent = drv["colorset"].ToString();
                            poscolor = getPositionHorizonColor(scolorcurrent);

                            // Boolean.Parse throws on text other than "True" or "False", and the
                            // catch around it then ends this lookup.
                            if (Boolean.Parse(drv["ColorOnly"].ToString()))
                            {
                                posbrush = new SolidBrush(poscolor);
                            }
                            else
                            {
                                posbrush = getPositionHorizonBrush(drv["brushset"].ToString());
                            }

                            retvalue = true;
                            break;
                        }
                    }
                }
                catch
                {
                }



                // Third lookup: the same ordinal search without the axis filter, only when nothing
                // matched so far.
                if (retvalue == false)
                {
                    foreach (DataRow drv in EasyQPData.Tables["tblPosFom"].Rows)
                    {
                        if (drv["PosOrdinal"].ToString().Trim().CompareTo(posordinal) == 0)
                        {
                            posmeaning = drv["PosMeaning"].ToString();
                            try
                            {
                                string scolorcurrent = drv["colorset"].ToString();
                                poscolor = getPositionHorizonColor(scolorcurrent);
                                posbrush = new SolidBrush(poscolor);
                                retvalue = true;
                                break;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return retvalue;
        }
        private Color getPositionHorizonColor(string colorString)
        {

            // An empty string makes Substring(0, 1) throw; each caller runs this inside a try
            // block.
            Color retcol = Color.Black;
            Brush retbrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, Color.Black);

            if (colorString.Substring(0, 1) == "C")
            {
                retcol = Color.FromArgb(Int32.Parse(colorString.Substring(1, colorString.Length - 1)));
            }
            else
            {
                retcol = Color.FromName(colorString);
            }



            return retcol;
        }
        private System.Drawing.Drawing2D.HatchBrush getPositionHorizonBrush(string brushString)
        {

            // An empty string returns a black Cross hatch.
            System.Drawing.Drawing2D.HatchBrush retbrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, Color.Black);
            if (brushString != "")
            {
                System.Drawing.Drawing2D.HatchStyle hst = System.Drawing.Drawing2D.HatchStyle.Horizontal;

                // The first character is skipped. Example: "XSH" is matched as "SH" and gives
                // Horizontal; a single character leaves "" and falls to the default.
                switch (brushString.Substring(1))
                {
                    case "SH":
                        hst = System.Drawing.Drawing2D.HatchStyle.Horizontal;
                        break;
                    case "SV":
                        hst = System.Drawing.Drawing2D.HatchStyle.Vertical;
                        break;
                    case "DV":
                        hst = System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal;
                        break;
                    case "DN":
                        hst = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
                        break;
                    case "NH":
                        hst = System.Drawing.Drawing2D.HatchStyle.Cross;
                        break;
                    case "DH":
                        hst = System.Drawing.Drawing2D.HatchStyle.DiagonalCross;
                        break;
                    case "P05":
                        hst = System.Drawing.Drawing2D.HatchStyle.Percent05;
                        break;
                    case "P10":
                        hst = System.Drawing.Drawing2D.HatchStyle.Percent10;
                        break;
                    case "P20":
                        hst = System.Drawing.Drawing2D.HatchStyle.Percent20;
                        break;
                    case "P30":
                        hst = System.Drawing.Drawing2D.HatchStyle.Percent30;
                        break;
                    case "DSH":
                        hst = System.Drawing.Drawing2D.HatchStyle.DashedHorizontal;
                        break;
                    case "ZZR":
                        hst = System.Drawing.Drawing2D.HatchStyle.ZigZag;
                        break;
                    case "KRS":
                        hst = System.Drawing.Drawing2D.HatchStyle.LargeConfetti;
                        break;
                    case "SSH":
                        hst = System.Drawing.Drawing2D.HatchStyle.DiagonalBrick;
                        break;
                    case "PKT":
                        hst = System.Drawing.Drawing2D.HatchStyle.DottedGrid;
                        break;
                    case "BBV":
                        hst = System.Drawing.Drawing2D.HatchStyle.DashedUpwardDiagonal;
                        break;
                    case "KAS":
                        hst = System.Drawing.Drawing2D.HatchStyle.Divot;
                        break;
                    case "KSH":
                        hst = System.Drawing.Drawing2D.HatchStyle.LargeCheckerBoard;
                        break;
                    case "P70":
                        hst = System.Drawing.Drawing2D.HatchStyle.Percent70;
                        break;
                    case "KAR":
                        hst = System.Drawing.Drawing2D.HatchStyle.Plaid;
                        break;

                    default:
                        // Unknown codes give DiagonalCross.
                        hst = System.Drawing.Drawing2D.HatchStyle.DiagonalCross;
                        break;
                }


                // Known codes are drawn as black hatch on white.
                retbrush = new System.Drawing.Drawing2D.HatchBrush(hst, Color.Black, Color.White);



            }

            return retbrush;
        }

        /// <summary>
        /// A horizon point in drawing coordinates (X, Y) carrying its raw width in XValue and raw
        /// height in YValue; sorting uses X only.
        /// </summary>
        private class HPoint : GeoPoint, IComparable<HPoint>
        {
            public HorizontData Horizont;
            public double XValue;
            public double YValue;
            public HPoint()
            {

            }
            public HPoint(double xc, double yc, double xv, double yv)
            {
                this.X = xc;
                this.Y = yc;
                this.XValue = xv;
                this.YValue = yv;
            }

            public int CompareTo(HPoint other)
            {

                if (this.X < other.X) return -1;
                if (this.X > other.X) return 1;

                return 0;
            }
        }
        /// <summary>
        /// A raw horizon point with width in Y and height in Z, sorted by width; ADD false keeps it
        /// out of the drawn polyline.
        /// </summary>
        private class LocalPointData : IComparable<LocalPointData>
        {
            public bool ADD = true;
            public double Y;
            public double Z;
            public LocalPointData()
            {

            }

            public int CompareTo(LocalPointData other)
            {
                if (this.Y < other.Y) return -1;
                if (this.Y > other.Y) return 1;

                return 0;
            }
        }
    }
}
