/*
 * Builds the plotted labels for one station from the rows of HorizonView that belong to it,
 * drawing onto a fresh canvas and geometry list that are kept in shared fields. BuildStationLabels
 * resets the shared stations, horizons, base height and margins, then walks each horizon group of
 * plotData and builds surfaces and drawings for its matching rows. It then reads the drawn
 * extents, rounds the base height down, sizes the name and meaning columns, and draws the meaning
 * columns, annotations, ruler and title block. FilterValue escapes values placed inside the
 * RowFilter expressions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using welvanix;

using GraphicManager_EQPPLT;
using GeometrieManager;

using EQPPLT;
using solsabex ;


namespace DataPrinting
{
    internal partial class DataHelpers
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool BuildStationLabels(DataRowView STATION)
        {

            bool res = false ;

            if(STATION==null) return res;


            // Application.DoEvents lets the window handle pending messages while this station is
            // built.
            Console.Out.WriteLine("...drucke Station Name=" + STATION["Stationsname"].ToString());
            Application.DoEvents();


            Stations.Clear();
            Horizons.Clear();

            // The extreme values act as "not yet set" markers; BaseHeight is later tested against
            // 1e6 to see whether anything lowered it.
            BaseHeight = double.MaxValue;
            PrintMarginLeft = double.MaxValue;
            PrintMarginTop = double.MinValue;
            PrintMarginRight = double.MaxValue;
            PrintMarginBottom = double.MinValue;


            this.HorizonView.RowFilter = ""; 
            this.HorizonView.RowFilter = "Station_ID = '" + FilterValue(STATION["Station_ID"].ToString()) + "'";

            // Returns false when the station has no horizon rows at all.
            if (this.HorizonView.Count <= 0)
                return res;


            SelectStation(STATION["Station_ID"].ToString());
            canvas = (GraphicCanvas)graphicManager.NewCanvas();
            canvas.Border = 5.0;
            canvas.LineWidth = 0.1;
            canvas.Clear();

            SecondaryGeometries.Clear();
            SecondaryGeometries.GC = canvas;

            geomList = (GMGeomList)canvas.CreateGeom();
            geomList.LocalCoordSystem.ScaleFactor = 1000.0;
            geomList.LocalCoordSystem.DrawScaleX = FixedScaleX;
            geomList.LocalCoordSystem.DrawScaleY = FixedScaleY;
            geomList.UseMYFactor = false;
            geomList.SetParent(canvas.Root);
            geomList.LocalCoordSystem.DrawScaleY = FixedScaleY;


            foreach (HorizonGroupData group in plotData.HorizonGroups)
            {

                // Stations gets one draw set per horizon group, so it is empty only when plotData
                // has no groups.
                HorizonDrawSet drawSet = new HorizonDrawSet();
                drawSet.IsInitialized = group.FlagDrawValues;
                Stations.Add(drawSet);


                foreach(string s in group.Horizonte)
                {

                    this.HorizonView.RowFilter = "";
                    // The filter narrows to this station and one horizon name; both values pass
                    // through FilterValue so embedded quotes stay inside the literals.
                    this.HorizonView.RowFilter = "Station_ID = '" +
                                                  FilterValue(STATION["Station_ID"].ToString()) + "'" +
                                                  " AND Horizontname = '" + FilterValue(s) + "'";


                    if (this.HorizonView.Count > 0)
                    {

                        // Surfaces for every matching row are built in this loop before any
                        // horizon drawing is made in the next one.
                        foreach (DataRowView _A in HorizonView)
                        {
                            if (!IsNetPointName(_A["Horizontname"].ToString()))
                                continue;

                            BuildStationSurfaces(STATION, _A);
                        }


                        foreach (DataRowView _A in HorizonView)
                        {
                            if (!IsNetPointName(_A["Horizontname"].ToString()))
                                continue;

                            BuildHorizonDrawing(STATION, _A, drawSet);
                        }

                    }

                }

            }


            if (Stations.Count <= 0)
                return res;


            GMGeomList stationList = (GMGeomList)canvas.CreateGeom();
            canvas.Refresh();
            canvas.CreateGeom().Add(stationList);
            stationList.UnDraw();

            // The margins are taken from the extents of stationList, read after the canvas refresh
            // and UnDraw.
            PrintMarginRight = stationList.MinY;
            PrintMarginBottom = stationList.MaxY;
            PrintMarginLeft = stationList.MinX;
            PrintMarginTop = stationList.MaxX;


            // If either span is 0.1 or less, the canvas is marked unused and the station yields
            // false.
            if (!(Math.Abs(PrintMarginRight - PrintMarginBottom) > 0.1) ||
                !(Math.Abs(PrintMarginLeft - PrintMarginTop) > 0.1))
            {
                canvas.IsUsed = false;
                return res;
            }

            if (!(BaseHeight < 1e6))
            {
                canvas.IsUsed = false;
                return res;
            }


            //...Basishöhe auf ganze Werte abrunden, bis der Abstand groß genug ist
            double offset = 0.0;
            double scale = geomList.LocalCoordSystem.ScaleFactor / FixedScaleY;

            // Tries steps of 1, 2, 3 and so on until lowering the base by that step moves it more
            // than 15 scaled units. Example: ScaleFactor 1000 and FixedScaleY 100 give scale 10,
            // so step 2 is the first that passes; BaseHeight 523.4 becomes 521 and offset is 2.4 *
            // 10 = 24.
            for (int step = 1; step > 0; step++)
            {
                double current = BaseHeight * scale;
                double lowered = (BaseHeight - step) * scale;

                if (!(Math.Abs(current - lowered) > 15.0))
                    continue;

                double oldBase = BaseHeight;
                BaseHeight = Math.Round(BaseHeight - step, 0);
                offset = Math.Abs(oldBase - BaseHeight) * scale;
                break;
            }


            //...Ermittlung der Breite der Namensspalte
            plotData.PROPNameColumnWidthCalculated = 0.0;

            // The name column is as wide as the larger of the width and height of the text "22" at
            // the number text size.
            SizeF numberSize = canvas.CalcText(plotData.PROPMeaningNumberTextSize, "22");
            plotData.PROPNameColumnWidthCalculated = Math.Max(plotData.PROPNameColumnWidthCalculated, numberSize.Width);
            plotData.PROPNameColumnWidthCalculated = Math.Max(plotData.PROPNameColumnWidthCalculated, numberSize.Height);


            //...Ermittlung der Breite der Bedeutungsspalte
            plotData.PROPMeaningColumnWidthCalculated = plotData.PROPMeaningColumnWidth;

            // A configured meaning width below 1.0 means the width is computed from the HMeaning
            // text of each section footer found in horizonView.
            if (plotData.PROPMeaningColumnWidthCalculated < 1.0)
            {
                double meaningWidth = 0.0;
                bool hasSections = false;

                foreach (HorizonDrawSet set in Stations)
                {
                    foreach (HorizonDrawInfo info in set.Sections)
                    {
                        int index = horizonView.Find(info.Footer);
                        if (index < 0)
                            continue;

                        string meaning = horizonView[index]["HMeaning"].ToString();
                        SizeF size = canvas.CalcText(plotData.PROPMeaningTextSize, meaning);

                        meaningWidth = Math.Max(meaningWidth, size.Width);
                        meaningWidth = Math.Max(meaningWidth, size.Height);
                    }

                    if (set.Sections.Count > 0)
                        hasSections = true;
                }

                // When no draw set has sections, meaningWidth is still 0, so the 0.7 factor leaves
                // the width at 0.
                if (hasSections)
                    plotData.PROPMeaningColumnWidthCalculated = meaningWidth;
                else
                    plotData.PROPMeaningColumnWidthCalculated = meaningWidth * 0.7;
            }


            // DrawMeaningColumns advances x through its ref parameter; x is reset before the
            // second pass, so both passes start at the same left edge shifted by the rounding
            // offset.
            double x = PrintMarginLeft - offset;
            double startX = x;

            foreach (HorizonDrawSet set in Stations)
                if (set.IsInitialized)
                    DrawMeaningColumns(set, ref x, startX, false);


            x = PrintMarginLeft - offset;
            startX = x;

            foreach (HorizonDrawSet set in Stations)
                if (set.IsInitialized)
                    DrawMeaningColumns(set, ref x, startX, true);


            // Geometries collected in SecondaryGeometries while drawing are moved into the main
            // list.
            if (SecondaryGeometries.GL.Count > 0)
                geomList.GL.AddRange(SecondaryGeometries.GL);


            DrawProfileAnnotations(startX, offset);
            DrawScaleRuler();
            // After the second pass, x holds the right end of the meaning columns, and the title
            // block is placed 2.0 to its left.
            DrawTitleBlock(x - 2.0, STATION["Stationsname"].ToString());   //Messungsname


            res = true;

            return res;

        }


        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted RowFilter literal; null
        /// becomes an empty string.
        /// </summary>
        private static string FilterValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
