/*
 * Redraws the cross-section view in gcMain from empty display lists. When
 * drawSurfacesAfterCalculation is set, it first fills the excavation surfaces held in
 * oneStationPositions, coloured by their position signature. For the selected station it then
 * draws each horizon ticked in checkedListBoxShowHorizons as point markers, segment lines and one
 * connected curve, each tagged for selection with the horizon UID and its coordinates. Last it
 * adds a dashed centre line and the transient previewObjects, and picks the zoom. Which case each
 * step takes is set by shared form fields: actSelectedStationID, the drawing options,
 * selectedPointsList and isFirstZoomAllCalled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using BELVOLIO.Fachkonzept;
using DataExport;
using GeometrieManager;
using solvino;
using lorlaZa;
using braleMex;
using gardeZo;
using veltaNia;
using fennoNor;
using SurfaceTool;
using zendaZa;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP
    {
        /// <summary>
        /// horizonIDString is the UID of the horizon drawn with width 3; its point numbers are
        /// labelled when pointTextAppearance is "Querprofilhorizonte". isReset forces zoom-all and
        /// clears selectedPointsList. previewObjects are read in order: each GeoPoint becomes a
        /// marker and each GeoLine a line. A Pen directly followed by a SolidBrush sets the pen and
        /// brush for the objects after them.
        /// </summary>
        public void drawGraphics(String horizonIDString, bool isReset = false, params object[] previewObjects)
        {
            GeoPoint actPoint;
            GeoPoint lastPoint = new GeoPoint();
            GeoLine lastHorizonLine = new GeoLine();
            GeoObjectPolyline actGeoObjectPolyline = new GeoObjectPolyline();
            GeoObjectPolyline sideDrawingPolylineObject = new GeoObjectPolyline();
            GeoConnectedCurve geoConnectedCurve = new GeoConnectedCurve();
            GeoTool geoTool = new GeoTool();

            string actUID = "";
            string actHorizonName = "";
            string actPositionOrdinal; // act position Ordinal from dataGrid
            string actPositionTextSignature = "";
            string actPlanelementsignatur, actRegatagruppe = "";
            bool actPointIsInSurface = false;
            bool actPositionSignatureFound = false;
            bool actPositionIsKapitel = false;
            double actXKoordinate = 0.0;
            double actYKoordinate = 0.0;
            // Overwritten with 1 or 3 for every horizon that is drawn, so this start value is
            // never used for a line width.
            double horizonThickness = 0.1;
            // Despite its name, this sums the heights (Yhoehenrichtung) of every point drawn for
            // all visible horizons; it is divided by movingStepCounter to place the centre line.
            double avgXCoordiante = 0.0;
            double horizontalSlope = 0.0;
            Pen actPen;
            SolidBrush actBrush = new SolidBrush(Color.Gray);
            HatchBrush actHatchBrush = new HatchBrush(HatchStyle.DiagonalCross, Color.Black, Color.White);
            // The dashed pen for the vertical centre line; DashOffset shifts where the dash
            // pattern starts along the line.
            Pen previewDashedPen = new Pen(Color.DarkGray, 5);
            previewDashedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            previewDashedPen.DashOffset = 20F;
            // Counts the points added to avgXCoordiante, across all horizons and not per horizon.
            int movingStepCounter = 0;
            ArrayList oneXYString;
            DataTable dataTableLine = new DataTable();
            DataTable dataTableStation;
            DataTable dataHorizonTable = new DataTable();
            List<SurfaceTool.namedGeopoint> surfacePolylineGeoPointList = new List<namedGeopoint>();

            constructionID = "";

            // Everything below is appended to freshly cleared display lists, so nothing from the
            // previous call stays visible.
            gcMain.ClearAllDisplayLists();
            gcMain.GL.AddAdaptiveModesOn();
            // Fill is switched on only for the surface polylines; it is switched off again before
            // the horizons are drawn.
            gcMain.GL.AddBorderFillModes(true, true);

            if (drawSurfacesAfterCalculation)
            {
                // Both branches enable this button; only the else branch also enables the reset
                // button.
                tsBDrawSurfaces.Enabled = true;

                //Seitenfläche der Abtragung im Gelände
                for (int i = 0; i < oneStationPositions.Count; i++)
                {
                    // Each entry is an ArrayList whose element 0 is a Surface and whose
                    // second-to-last element is the position ordinal, either a plain signature or
                    // "Signatur%Index".
                    oneXYString = (ArrayList)oneStationPositions[i];
                    actPositionOrdinal = oneXYString[oneXYString.Count - 2].ToString();
                    actPlanelementsignatur = "";

                    // An empty currentDatagridPositionOrdinal draws every surface; otherwise only
                    // the surface whose ordinal matches the grid row is drawn.
                    if ((currentDatagridPositionOrdinal == "") || (actPositionOrdinal == currentDatagridPositionOrdinal))
                    {
                        // Signature rows for the current axis; this is queried again for every
                        // surface that passes the filter.
                        dataTableLine = createFilteredSortedDataTable("PositionsSignatur", "SignaturAchsname = " + actSelectedAxisID, "", "", null);

                        for (int j = 0; j < dataTableLine.Rows.Count; j++)
                        {
                            // With a "%" the ordinal is compared to the row's trimmed Signatur
                            // plus "%" plus Index, so a row with Signatur " A1 " and Index 3
                            // matches "A1%3". Without one, only the trimmed Signatur is compared.
                            if (actPositionOrdinal.Contains("%"))
                            {
                                if (dataTableLine.Rows[j]["Signatur"].ToString().TrimEnd().TrimStart() + "%" + dataTableLine.Rows[j]["Index"].ToString() != actPositionOrdinal.TrimEnd().TrimStart())
                                {
                                    continue;
                                }
                            }
                            else
                                if (dataTableLine.Rows[j]["Signatur"].ToString().TrimEnd().TrimStart() != actPositionOrdinal.TrimEnd().TrimStart())
                            {
                                continue;
                            }

                            // The first matching row supplies the plan element signature and the
                            // chapter flag, and the search stops.
                            actPlanelementsignatur = dataTableLine.Rows[j]["PlnElmSig"].ToString();
                            // Boolean.Parse accepts only "True" or "False" in any case and throws
                            // a FormatException on other text.
                            actPositionIsKapitel = Boolean.Parse(dataTableLine.Rows[j]["IsKapitel"].ToString());
                            break;
                        }

                        actPositionTextSignature = "";
                        actRegatagruppe = "";
                        actPositionSignatureFound = false;
                        if (actPositionOrdinal.Contains("%"))
                        {
                            // Removes the index suffix, so "A1%3" becomes "A1" for the chapter
                            // lookup below.
                            actPositionOrdinal = actPositionOrdinal.Substring(0, actPositionOrdinal.IndexOf("%"));
                        }

                        //kapitel
                        if (actPositionIsKapitel)
                        {
                            // The found flag is set before the lookup. If GetStufe or its Color
                            // throws, the exception is swallowed and actBrush keeps its earlier
                            // colour: the previous surface's brush, or gray on the first surface.
                            try
                            {
                                actPositionSignatureFound = true;
                                actBrush = new SolidBrush(sytaTec.Leistungsverzeichnis.Instance.GetStufe(actPositionOrdinal).Color);
                            }
                            catch (Exception)
                            {

                            }
                        }

                        //position
                        else
                        {
                            // Looks up the plan element signature in the configuration table to
                            // learn how this position is coloured.
                            DataView positionSearchDataView = new DataView(dsCfg.Tables["PositionsSignatur"]);
                            positionSearchDataView.RowFilter = "Signatur = '" + actPlanelementsignatur + "'";

                            if (positionSearchDataView.Count > 0)
                            {
                                // With ColorType "RGB" the Color column is passed as
                                // actRegatagruppe and a solid colour is returned. Any other type
                                // passes it as actPositionTextSignature and gets a HatchBrush
                                // back; the third argument selects which of the two the object
                                // returned by getPositionHorizonColor is.
                                if (positionSearchDataView[0]["ColorType"].ToString().TrimEnd().TrimStart() == "RGB")
                                {
                                    actPositionSignatureFound = true;
                                    actRegatagruppe = positionSearchDataView[0]["Color"].ToString();
                                    actBrush = new SolidBrush((Color)getPositionHorizonColor (actRegatagruppe, actPositionTextSignature, true));
                                }
                                else
                                {
                                    actPositionSignatureFound = false;
                                    actPositionTextSignature = positionSearchDataView[0]["Color"].ToString();
                                    actHatchBrush = (HatchBrush)getPositionHorizonColor (actRegatagruppe, actPositionTextSignature, false);
                                }
                            }
                            else
                            {
                                // A signature that is missing from the configuration is drawn in
                                // solid black.
                                actPositionSignatureFound = true;
                                actBrush = new SolidBrush(Color.Black);
                            }
                        }

                        // Surfaces with zero area are skipped entirely.
                        if (((Surface)oneXYString[0]).SurfaceArea != 0)
                        {
                            actGeoObjectPolyline = new GeoObjectPolyline();
                            surfacePolylineGeoPointList = ((Surface)oneXYString[0]).ListPointSurface;

                            for (int j = 0; j < surfacePolylineGeoPointList.Count; j++)
                            {
                                // Surface Y becomes the horizontal coordinate and Z the vertical
                                // one, which places the surface in the same plane as the horizon
                                // coordinates.
                                GeoPoint actGeopoint = actGeoObjectPolyline.AddPoint(surfacePolylineGeoPointList[j].Y, surfacePolylineGeoPointList[j].Z);
                            }

                            // For hatched positions only the hatch's foreground colour is used as
                            // the fill; the hatch pattern itself is not passed to the graphics
                            // list.
                            if (actPositionSignatureFound)
                            {
                                gcMain.GL.AddColorDef(Color.Black, actBrush.Color);
                            }
                            else
                            {
                                gcMain.GL.AddColorDef(Color.Black, actHatchBrush.ForegroundColor);
                            }

                            // The polyline is drawn with the border and fill modes enabled above.
                            gcMain.GL.AddPolyline2D(actGeoObjectPolyline);
                        }
                    }
                }
            }
            else
            {
                tsBDrawSurfaces.Enabled = true;
                tsBResetDrawSurfaces.Enabled = true;
            }

            // From here on, objects are drawn with the border mode on and the fill mode off.
            gcMain.GL.AddBorderFillModes(true, false);

            //if there is no station select 
            if (actSelectedStationID == "")
            {
                // With no station selected, the method ends after the surfaces are added: no
                // horizons or preview objects are drawn, and no redraw or zoom is called here.
                return;
            }

            // Horizons of the selected station, sorted by HorizontName; this sets the order in
            // which they are drawn.
            dataTableStation = createFilteredSortedDataTable("Querprofilhorizonte",
                "BauwerkID = " + actSelectedStationID + "", "HorizontName", "", null);

            //find the horizont lines to draw from a certain station
            for (int i = 0; i < dataTableStation.Rows.Count; i++)
            {
                // A new curve for each horizon, so that points of different horizons are never
                // joined.
                geoConnectedCurve = new GeoConnectedCurve();

                actUID = dataTableStation.Rows[i]["UID"].ToString();
                actHorizonName = dataTableStation.Rows[i]["HorizontName"].ToString();
                // The horizon's coordinates sorted by ID; this order decides which points are
                // joined by segments.
                dataHorizonTable = createFilteredSortedDataTable("Querprofilkoordinaten",
                    "HorizontUID = " + actUID + "", "ID", "", null);

                //check if horizon is checked to be displayed or not
                actPointIsInSurface = false;
                // actPointIsInSurface serves here as the "horizon is ticked" flag. The first two
                // characters of each checked item are compared with the horizon name found by
                // primary key, so an item "AB xyz" matches a horizon named "AB". An item shorter
                // than two characters makes Substring throw.
                for (int j = 0; j < checkedListBoxShowHorizons.CheckedItems.Count; j++)
                {
                    DataRow actHorizontRow = ds.Tables["Querprofilhorizonte"].Rows.Find(actUID);
                    if (actHorizontRow != null)
                    {
                        if (checkedListBoxShowHorizons.CheckedItems[j].ToString().Substring(0, 2) == actHorizontRow["HorizontName"].ToString())
                        {
                            actPointIsInSurface = true;
                            break;
                        }
                    }
                }

                //draw drawing
                if (actPointIsInSurface)
                {
                    // Every visible horizon gets width 1; the one whose UID equals horizonIDString
                    // is widened to 3.
                    horizonThickness = 1;
                    Color actHorizonColor = getHorizonColor(actUID);

                    actPen = new Pen(actHorizonColor, 1.0F);
                    actBrush = new SolidBrush(actHorizonColor);
                    if (horizonIDString == actUID)
                    {
                        horizonThickness = 3;
                    }

                    gcMain.GL.AddPenBrush(actPen, actBrush);

                    for (int j = 0; j < dataHorizonTable.Rows.Count; j++)
                    {
                        // Each point marker goes to the "point" selection layer. It is tagged
                        // "HorizontUID=uid;name;x;y;text", either through SetConnectedObject or
                        // through the group name.
                        gcMain.GL.SetNoObjectsToSelectionLayer();
                        gcMain.GL.SetFollowingObjectsToSelectionLayer("point");
                        // "Ring" draws a circle; "ByVector" draws a plus sign with arms of 0.04;
                        // any other mode draws an X with diagonals of ±0.04. For a point at (10,
                        // 5), the plus lines run from (9.96, 5) to (10.04, 5) and from (10, 4.96)
                        // to (10, 5.04).
                        if (drawModePoints == "Ring")
                        {
                            gcMain.GL.AddPoint2D(
                                Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()),
                                Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()),
                                5.0, 0.5);
                            //add connected point object
                            gcMain.GL.SetConnectedObject(
                                "HorizontUID=" + actUID + ";" + actHorizonName + ";" +
                                dataHorizonTable.Rows[j]["Xachsrichtung"].ToString() +
                                ";" + dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString() + ";" +
                                dataHorizonTable.Rows[j]["Text"].ToString());
                        }
                        else if (drawModePoints == "ByVector")
                        {
                            gcMain.GL.StartGroup("HorizontUID=" + actUID + ";" + actHorizonName + ";" +
                                                 dataHorizonTable.Rows[j]["Xachsrichtung"].ToString() +
                                                 ";" + dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString() + ";" +
                                                 dataHorizonTable.Rows[j]["Text"].ToString());
                            gcMain.GL.AddLine2D(
                                new GeoLine(
                                    new GeoPoint(
                                        Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()) - 0.04,
                                        Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString())),
                                    new GeoPoint(
                                        Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()) + 0.04,
                                        Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()))),
                                1.0);
                            gcMain.GL.AddLine2D(
                                new GeoLine(
                                    new GeoPoint(
                                        Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()),
                                        Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()) - 0.04),
                                    new GeoPoint(
                                        Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()),
                                        Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()) + 0.04)),
                                1.0);
                            gcMain.GL.StopGroup();
                        }
                        else
                        {
                            gcMain.GL.StartGroup("HorizontUID=" + actUID + ";" + actHorizonName + ";" +
                                                 dataHorizonTable.Rows[j]["Xachsrichtung"].ToString() +
                                                 ";" + dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString() + ";" +
                                                 dataHorizonTable.Rows[j]["Text"].ToString());
                            gcMain.GL.AddLine2D(
                                new GeoLine(
                                    new GeoPoint(
                                        Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()) - 0.04,
                                        Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()) - 0.04),
                                    new GeoPoint(
                                        Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()) + 0.04,
                                        Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()) + 0.04)),
                                1.0);
                            gcMain.GL.AddLine2D(
                                new GeoLine(
                                    new GeoPoint(
                                        Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()) - 0.04,
                                        Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()) + 0.04),
                                    new GeoPoint(
                                        Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()) + 0.04,
                                        Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()) - 0.04)),
                                1.0);
                            gcMain.GL.StopGroup();
                        }

                        //add to point to connected curve object close
                        geoConnectedCurve.AddCurvesAddPoint(
                            Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()),
                            Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()));
                        gcMain.GL.SetNoObjectsToSelectionLayer();

                        //draw number if option enabled
                        //draw only numbers that have same horizon or always based on option settings
                        if (drawPointNumbers)
                        {
                            // "All" labels the points of every visible horizon;
                            // "Querprofilhorizonte" labels only the horizon with UID
                            // horizonIDString.
                            if (((pointTextAppearance == "Querprofilhorizonte") && (horizonIDString == actUID)) ||
                                (pointTextAppearance == "All"))
                            {
                                gcMain.GL.AddInfoTextFrame(dataHorizonTable.Rows[j]["Text"].ToString(), 20.0,
                                    Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()),
                                    Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()),
                                    0, -2, 7, drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeBlueLight);
                            }
                        }

                        // lastPoint is updated at the end of each pass, so for j > 0 it holds row
                        // j-1 of this horizon. For j = 0 it still holds the last point of the
                        // previous horizon, which is why the first row is skipped.
                        if (j > 0)
                        {
                            //set slope drawings from one point to another point
                            if (drawPointSlopes || drawHorizonNames)
                            {
                                actXKoordinate = Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString());
                                actYKoordinate = Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString());

                                // Any exception while labelling a segment is swallowed, so the
                                // rest of the horizon is still drawn.
                                try
                                {
                                    // Only segments longer than 0.5 get slope or name labels.
                                    if (geoTool.CoordDistance2D(lastPoint.X, lastPoint.Y, actXKoordinate, actYKoordinate) > 0.5)
                                    {
                                        if (drawPointSlopes)
                                        {
                                            // The horizontal-over-vertical ratio, rounded to one
                                            // decimal. From (0,0) to (3,2) it is 1.5, shown as "H:
                                            // 1.5". From (0,0) to (10,1) it is 10, which is not
                                            // below 5, so the gradient 1/10*100 is shown as
                                            // "10.0%".
                                            horizontalSlope = (actXKoordinate - lastPoint.X) / (actYKoordinate - lastPoint.Y);
                                            horizontalSlope = Math.Round(horizontalSlope, 1);

                                            // For a level segment, the double division by zero
                                            // gives Infinity rather than an exception. It
                                            // therefore fails this test and is shown as "0.0%"; a
                                            // vertical segment gives 0 and is shown as "H: 0.0".
                                            if (Math.Abs(horizontalSlope) < 5)
                                            {
                                                gcMain.GL.AddTextOnLine2D("H: " + String.Format("{0:0.0}", horizontalSlope),
                                                    lastPoint.X, lastPoint.Y, actXKoordinate, actYKoordinate,
                                                    textSize, 2, false);
                                            }
                                            else
                                            {
                                                horizontalSlope = Math.Round((actYKoordinate - lastPoint.Y) / (actXKoordinate - lastPoint.X) * 100, 1);
                                                gcMain.GL.AddTextOnLine2D(String.Format("{0:0.0}", horizontalSlope) + "%",
                                                    lastPoint.X, lastPoint.Y, actXKoordinate, actYKoordinate,
                                                    textSize, 2, false);
                                            }
                                        }
                                        if (drawHorizonNames)
                                        {
                                            // A string does not implement IFormattable, so the
                                            // "{0:0.0}" format leaves the horizon name unchanged.
                                            gcMain.GL.AddTextOnLine2D(String.Format("{0:0.0}", actHorizonName),
                                                lastPoint.X, lastPoint.Y, actXKoordinate, actYKoordinate,
                                                textSize, 2, false);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }

                        // Point heights are collected from every visible horizon for the centre
                        // line drawn after the loop.
                        avgXCoordiante += Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString());
                        movingStepCounter++;

                        // Each row except the last starts a segment to the next row, so 4 points
                        // give 3 segments in the "line" layer. Each is tagged
                        // "HorizonUID=uid;name;x1;y1;text1;x2;y2;text2", which differs in prefix
                        // and fields from the point tag.
                        if (j < dataHorizonTable.Rows.Count - 1)
                        {
                            gcMain.GL.SetNoObjectsToSelectionLayer();
                            gcMain.GL.SetFollowingObjectsToSelectionLayer("line");
                            lastHorizonLine =
                                new GeoLine(
                                    Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()),
                                    Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()),
                                    Double.Parse(dataHorizonTable.Rows[j + 1]["Xachsrichtung"].ToString()),
                                    Double.Parse(dataHorizonTable.Rows[j + 1]["Yhoehenrichtung"].ToString()));

                            gcMain.GL.AddLine2D(lastHorizonLine, horizonThickness);
                            gcMain.GL.SetConnectedObject(
                                "HorizonUID=" + actUID + ";" + actHorizonName + ";" +
                                dataHorizonTable.Rows[j]["Xachsrichtung"].ToString() + ";" +
                                dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString() + ";" +
                                dataHorizonTable.Rows[j]["Text"].ToString() + ";" +
                                dataHorizonTable.Rows[j + 1]["Xachsrichtung"].ToString() +
                                ";" +
                                dataHorizonTable.Rows[j + 1]["Yhoehenrichtung"].ToString() + ";" +
                                dataHorizonTable.Rows[j + 1]["Text"].ToString());
                            gcMain.GL.SetNoObjectsToSelectionLayer();
                        }

                        // Stored for the slope labels of the next row.
                        lastPoint = new GeoPoint(Double.Parse(dataHorizonTable.Rows[j]["Xachsrichtung"].ToString()),
                            Double.Parse(dataHorizonTable.Rows[j]["Yhoehenrichtung"].ToString()));
                    }

                    // The whole horizon is also registered as one curve in the "curve" selection
                    // layer, tagged only with UID and name.
                    gcMain.GL.SetNoObjectsToSelectionLayer();
                    gcMain.GL.SetFollowingObjectsToSelectionLayer("curve");
                    gcMain.GL.AddConnectedCurve2D(geoConnectedCurve, horizonThickness);
                    //setting the connected Object with all the listed points in object
                    //e.g. Graphics vector object select action
                    gcMain.GL.SetConnectedObject("HorizonUID=" + actUID + ";" + actHorizonName);
                    gcMain.GL.SetNoObjectsToSelectionLayer();
                }
            }

            // The mean height of all drawn points; heights 2, 4 and 6 give 4, so the centre line
            // runs at x = 0 from y = 8 down to y = 0.
            avgXCoordiante /= movingStepCounter;

            // The dashed pen applies to the centre line and to the preview objects that follow,
            // unless a Pen/SolidBrush pair in previewObjects replaces it.
            gcMain.GL.AddPenBrush(previewDashedPen, previewBrush);
            displayObjectLine3D centreLine =
                gcMain.GL.AddLine2D(0, avgXCoordiante + 4, 0, avgXCoordiante - 4);

            // Objects are handled in array order, so a Pen/SolidBrush pair styles only the objects
            // that come after it.
            if (previewObjects.Length != 0)
            {
                for (int i = 0; i < previewObjects.Length; i++)
                {
                    // The types are compared exactly with GetType, so a subclass of GeoPoint,
                    // GeoLine or Pen is ignored.
                    if (previewObjects[i].GetType() == typeof(GeoPoint))
                    {
                        actPoint = (GeoPoint)previewObjects[i];
                        if (i == 0)
                        {
                            if (drawModePoints == "Ring")
                            {
                                gcMain.GL.AddPoint2D(actPoint.X, actPoint.Y, 5.0, 0.5);
                            }
                            else if (drawModePoints == "ByVector")
                            {
                                gcMain.GL.AddLine2D(
                                    new GeoLine(new GeoPoint(actPoint.X - 0.04, actPoint.Y), new GeoPoint(actPoint.X + 0.04, actPoint.Y)),
                                    1.0);
                                gcMain.GL.AddLine2D(
                                    new GeoLine(new GeoPoint(actPoint.X, actPoint.Y - 0.04), new GeoPoint(actPoint.X, actPoint.Y + 0.04)),
                                    1.0);
                            }
                            else
                            {
                                gcMain.GL.AddLine2D(
                                    new GeoLine(new GeoPoint(actPoint.X - 0.04, actPoint.Y - 0.04),
                                        new GeoPoint(actPoint.X + 0.04, actPoint.Y + 0.04)),
                                    1.0);
                                gcMain.GL.AddLine2D(
                                    new GeoLine(new GeoPoint(actPoint.X - 0.04, actPoint.Y + 0.04),
                                        new GeoPoint(actPoint.X + 0.04, actPoint.Y - 0.04)),
                                    1.0);
                            }
                        }
                        else
                        {
                            if (drawModePoints == "Ring")
                            {
                                gcMain.GL.AddPoint2D(actPoint.X, actPoint.Y, 5.0, 0.5);
                            }
                            else if (drawModePoints == "ByVector")
                            {
                                gcMain.GL.AddLine2D(
                                    new GeoLine(new GeoPoint(actPoint.X - 0.04, actPoint.Y), new GeoPoint(actPoint.X + 0.04, actPoint.Y)),
                                    1.0);
                                gcMain.GL.AddLine2D(
                                    new GeoLine(new GeoPoint(actPoint.X, actPoint.Y - 0.04), new GeoPoint(actPoint.X, actPoint.Y + 0.04)),
                                    1.0);
                            }
                            else
                            {
                                gcMain.GL.AddLine2D(
                                    new GeoLine(new GeoPoint(actPoint.X - 0.04, actPoint.Y - 0.04),
                                        new GeoPoint(actPoint.X + 0.04, actPoint.Y + 0.04)),
                                    1.0);
                                gcMain.GL.AddLine2D(
                                    new GeoLine(new GeoPoint(actPoint.X - 0.04, actPoint.Y + 0.04),
                                        new GeoPoint(actPoint.X + 0.04, actPoint.Y - 0.04)),
                                    1.0);
                            }
                        }
                    }

                    if (previewObjects[i].GetType() == typeof(GeoLine))
                    {
                        lastHorizonLine = (GeoLine)previewObjects[i];
                        gcMain.GL.AddLine2D(lastHorizonLine, 1.5);
                    }

                    // The pen is always stored in actualSelectedDrawingPen. It is applied to the
                    // graphics list only when the next element is exactly a SolidBrush.
                    if (previewObjects[i].GetType() == typeof(Pen))
                    {
                        actualSelectedDrawingPen = (Pen)previewObjects[i];
                        if (previewObjects.Length > i + 1)
                        {
                            if (previewObjects[i + 1].GetType() == typeof(SolidBrush))
                            {
                                gcMain.GL.AddPenBrush((Pen)previewObjects[i], (SolidBrush)previewObjects[i + 1]);
                            }
                        }
                    }
                }
            }

            // Zoom-all happens on the first draw; isFirstZoomAllCalled is then set to 2, so later
            // calls keep the user's view unless isReset is given.
            if (isFirstZoomAllCalled < 2)
            {
                gcMain.RedrawNew();
                gcMain.ZoomAll();
                isFirstZoomAllCalled = 2;
            }
            else if (isReset)
            {
                gcMain.RedrawNew();
                gcMain.ZoomAll();
                // A reset also sets the clip-region button image to index 6 of imageListMessage
                // and forgets every selected point.
                toolStripButtonClipRegion.Image = imageListMessage.Images[6];
                selectedPointsList.Clear();
            }
            else
            {
                // With two or more selected points, the view is zoomed to their bounding box; with
                // fewer, only the contents are redrawn and the current zoom is kept.
                if (selectedPointsList.Count > 1)
                {
                    DataTable actStationDataTable = createFilteredSortedDataTable("Querprofilhorizonte",
                        "BauwerkID=" +
                        actSelectedStationID, "HorizontName", "", null);
                    GeoExtents extentsSelectedPoints = new GeoExtents();

                    // Each selected point is found by trimmed horizon name, then by its Text
                    // within that horizon; only the first match extends the extents, and unmatched
                    // points are ignored.
                    foreach (GaussEllingPoint oneGaussPoint in selectedPointsList)
                    {
                        actStationDataTable = createFilteredSortedDataTable("Querprofilhorizonte",
                            "BauwerkID=" +
                            actSelectedStationID, "HorizontName", "", null);
                        bool isSelectedGaussPointFound = false;

                        for (int i = 0; i < actStationDataTable.Rows.Count; i++)
                        {
                            if (actStationDataTable.Rows[i]["HorizontName"].ToString().Trim() == oneGaussPoint.HorizontName)
                            {
                                DataTable actHorizonDataTable = createFilteredSortedDataTable("Querprofilkoordinaten",
                                    "HorizontUID=" + actStationDataTable.Rows[i]["UID"].ToString() + "", "ID", "", null);

                                for (int j = 0; j < actHorizonDataTable.Rows.Count; j++)
                                {
                                    if (actHorizonDataTable.Rows[j]["Text"].ToString() == oneGaussPoint.PointName)
                                    {
                                        GeoPoint tempGeopoint = new GeoPoint(
                                            Double.Parse(actHorizonDataTable.Rows[j]["Xachsrichtung"].ToString()),
                                            Double.Parse(actHorizonDataTable.Rows[j]["Yhoehenrichtung"].ToString()));
                                        extentsSelectedPoints.ExtendByCoord(tempGeopoint.X, tempGeopoint.Y);
                                        isSelectedGaussPointFound = true;
                                        break;
                                    }
                                }

                                if (isSelectedGaussPointFound)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    if (extentsSelectedPoints.IsValid())
                    {
                        // A tenth of the shorter side is used as padding; a 20 by 8 box is
                        // extended by 0.8.
                        double extentOffset = Math.Min(extentsSelectedPoints.GetWidth(), extentsSelectedPoints.GetHeight());
                        extentOffset = extentOffset / 10;
                        extentsSelectedPoints.ExtendByOffset(extentOffset);
                        gcMain.ZoomToExtents(extentsSelectedPoints);
                    }
                }

                gcMain.RedrawAll();
            }
            // dataTableLine is still the empty table created at the start if no surface passed the
            // ordinal filter, so this Dispose is always on an existing table.
            dataTableStation.Dispose();
            dataHorizonTable.Dispose();
            dataTableLine.Dispose();
        }
    }
}
