/*
 * Helpers for picking and deriving named lines: interactive line selection, conversion to a 2D
 * polyline shifted to the origin, a copy with changed heights, and a new line built between two
 * lines. The interactive helpers open a context, restrict selection to CommonDataNamedLine and
 * close it again. createSlopeByTwoLines walks the stations of the first line, cuts a cross line at
 * each one with the second line through geCutWithLine, and interpolates an output vertex between
 * the two points.
 */
using GeometrieManager;

using valtenia.VectorGeometry;
using System;
using ixderen.LineDataFunctions;
using ixderen.PointDataFunctions;
using caltaBex;
using fennoNor;
using ixderen;

using torvaRel;
using lorlaZa;


namespace zendaZa
{
    public static class TC_LineEdit3D
    {

        public static CommonDataNamedLine pickLine(string userInfoText)
        {
            return pickLine(global::ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(), userInfoText);

        }

        public static GeoObjectPolyline selectPolyline(string userInfoText, out string originName)
        {
            originName = "";
            CommonDataNamedLine linie = pickLine(userInfoText);
            if (linie == null)
            {
                return null;
            }
            originName = linie.Name;
            return linie.CreatePolyline2D();

        }


        /// <summary>
        /// Densifies the line into 3D, then shifts the points so that the smallest X and the
        /// smallest Y become 0, rounds to three decimals and drops Z; for example, (105, 210) and
        /// (110, 205) become (0, 5) and (5, 0). A null line gives null.
        /// </summary>
        public static GeoObjectPolyline getPolyline(CommonDataNamedLine alignment)
        {
            GeoObjectPolyline plOut = null;

            if (alignment != null)
            {
                plOut = new GeoObjectPolyline();

                GeoObjectPolyline3D poly3D = alignment.CreateArcPolyline3D(5.0, 0.02, false);
                double hv = Double.MaxValue;
                double wv = Double.MaxValue;
                foreach (GeoPoint3D p3D in poly3D.PL)
                {
                    if (p3D.X < hv) { hv = p3D.X; }
                    if (p3D.Y < wv) { wv = p3D.Y; }
                }
                foreach (GeoPoint3D p3D in poly3D.PL)
                {
                    plOut.PL.Add(new GeoPoint(Math.Round(p3D.X - hv, 3), Math.Round(p3D.Y - wv, 3)));
                }
            }
            return plOut;
        }
        #region Modfication

        public static CommonDataNamedLine pickLine(graphicInteractiveContext GI, string userInfoText)
        {
            GI.InitSelection();
            GI.AddSelectionByType(typeof(CommonDataNamedLine));
            GI.DisplayText(userInfoText);


            InputKind kindInput = GI.InputCoordAndSelect();
            CommonDataNamedLine linieToEdit = null;
            // Any input other than a selection, including a coordinate click or a cancel, returns
            // null.
            if (kindInput == InputKind.InputSelect)
            {
                linieToEdit = (CommonDataNamedLine)GI.SelectedObject;
            }
            GI.CloseContextOnly();
            return linieToEdit;
        }


        public static CommonDataNamedLine createCpoyWithZ(CommonDataNamedLine mainLine, double deltaZ, bool isDelta, string infoText)
        {
            CommonDataNamedLine linieOut = mainLine.CreateCopy();

            // The name starts with GetNextLineName for "300", then names the source line, infoText
            // and deltaZ formatted to three decimals.
            linieOut.Name = baseModuleLineEdit._Instance.GetNextLineName("300") + " - Kopie von Linie " + mainLine.Name + " mit Höhenänderung " + infoText +" "+ garvotorFormat.format(deltaZ, 3);

            foreach (CommonDataLineVertex vtx in linieOut.VertexList)
            {
                // With isDelta, deltaZ is added to every height; otherwise every height is set to
                // deltaZ. With Z 12.0 and deltaZ 0.5, the result is 12.5 or 0.5.
                if (isDelta) { vtx.Z += deltaZ; }
                else { vtx.Z = deltaZ; }

            }

            return linieOut;
        }

        public static CommonDataNamedLine createSlopeByTwoLines(CommonDataNamedLine mainLine, CommonDataNamedLine secondLine, double slopeDist)
        {
            CommonDataNamedLine outLine = new CommonDataNamedLine();

            dalnoRix.EQPAxisTool.EQPTAxisDef eqad = new dalnoRix.EQPAxisTool.EQPTAxisDef();
            GeoObjectPolyline3D poly3D = mainLine.CreateArcPolyline3D(5.0, 0.02, false);
            // Loads the densified main line into the axis definition; the loop below pairs station
            // i of eqad with point i of poly3D.
            poly3D.AddLineDataToAxis(eqad, 0);

            GeoLine gL = new GeoLine();
            GeoPoint mp = new GeoPoint();
            GeoPoint3D insectPointThis3D;
            GeoPoint3D inserctPointSecond3D = null;
            

            GeoPoint3D slopePoint;

            for (int i = 0; i < eqad.AxisStations.Count; i++)
            {
                insectPointThis3D = poly3D.PL[i];
                // Builds the cross line through the station with the arguments 20 and 20 into gL.
                // A station whose cross line misses the second line adds no vertex, so the output
                // can have fewer points than the main line.
                bool ff = eqad.CreateLineAtStationWithBiSection(eqad.AxisStations[i].StationValue, 20, 20, ref gL, ref mp);

                inserctPointSecond3D = geCutWithLine(secondLine.CreateArcPolyline3D(5.0, 0.02, false), gL);
                if (inserctPointSecond3D != null)
                {
                    // The point lies slopeDist from the hit on the second line toward the main
                    // line's point, with Z interpolated between them.
                    slopePoint = GeoTool.Get().InterpolPoint3D(inserctPointSecond3D, insectPointThis3D, slopeDist);

                    var newVtx = outLine.AddPoint(slopePoint.X, slopePoint.Y, slopePoint.Z, 0);
                }
            }
            
            outLine.Name = baseModuleLineEdit._Instance.GetNextLineName("300") + " - Verbindungslinie der Linien " + secondLine.Name + " und " + mainLine.Name;

            return outLine;


        }

        /// <summary>
        /// Intersects gL with each segment and returns the point on the hit segment at the hit's
        /// distance from the segment start, which gives the hit an interpolated Z. When several
        /// segments are hit, the last one wins; null means no hit.
        /// </summary>
        private static GeoPoint3D geCutWithLine(GeoObjectPolyline3D polyLine, GeoLine gL)
        {
            GeoPoint3D startP = null;
            GeoPoint3D freePoint = new GeoPoint3D();
            GeoPoint3D finalPoint = new GeoPoint3D();


            GeoLine evalLine = new GeoLine();

            GeoToolIntersection tool = new GeoToolIntersection();
            tool.DoSortPoints = true;
            tool.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            GeoToolIntersectionPoint gtSP;


            double dist = 0;

            for (int i = 1; i < polyLine.PL.Count; i++)
            {
                evalLine.SP.set(polyLine.PL[i - 1]);
                evalLine.EP.set(polyLine.PL[i]);
                tool.SetData(gL, evalLine);
                bool erg = tool.Perform();
                if (erg)
                {
                    gtSP = tool.GetFirst();
                    dist = GeoTool.Get().PointDistance(polyLine.PL[i - 1], gtSP);
                    freePoint.set3D(polyLine.PL[i - 1]);
                    finalPoint.set3D(polyLine.PL[i]);
                    startP = GeoTool.Get().InterpolPoint3D(freePoint, finalPoint, dist);
                }

            }

            return startP;
        }

        #endregion




    }
}
