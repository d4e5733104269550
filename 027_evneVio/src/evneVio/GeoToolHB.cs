/*
 * Static geometry helpers for the HB building objects. They draw and recalculate HB_Geo objects,
 * and they copy, shift and coordinate-transform CommonDataNamedLine vertex lists. They convert
 * those lines to and from polylines and locate points and stations on axes built from them.
 * Distance, direction and meet-point work goes through the shared GeoTool instance, while walls,
 * rooms, putz objects and stored links are read from Fachkonzept._Instance. Wall ends are joined
 * in two steps: getWallLinkObject gathers the touching segments and their angles into an
 * HB_WandLinkObject, then calcWallLinkObject turns them into offsets and side angles on each
 * HB_GeoWand, which resetWallOffset zeroes again. getPutzLink and calcPutzLink do the same for
 * HB_GeoPutz geometry, and GetClippingHullcurvesPolygon traces the polygons where a hullcurve and
 * a cutting line overlap or differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia;
using valtenia.VectorGeometry;
using static dalnoRix.EQPAxisTool;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using static galnono.CoordinateSystemTool;
using GeometrieManager;
using zalroRia;
using static GeometrieManager.GeoTool;

namespace evneVio
{
    /// <summary>
    /// The class holds no fields of its own; all state it reads or changes lives in the GeoTool
    /// singleton, Fachkonzept._Instance, BuildingModuleInterface._Instance and the objects passed
    /// in.
    /// </summary>
    public static class GeoToolHB
    {
        #region publicFunctions
        /// <summary>
        /// the shared GeoTool instance
        /// </summary>
        public static GeoTool Get()
        {
            // Every distance, direction, midpoint and meet-point call in this class goes through
            // GeoTool.Get(), so this accessor returns the same object those calls use.
            return GeoTool.Get();
        }

        /// <summary>
        /// creates interactiveContext (wand.Geometrie field has to be calculated before !)
        /// </summary>
        public static graphicInteractiveContext CreateInteractiveContext()
        {
            // With no wall and justFree false, only the _KeepDrawingRegion option can switch the
            // undo drawing off in the overload below.
            return CreateInteractiveContext(null, false);
        }

        /// <summary>
        /// creates interactiveContext (wand.Geometrie field has to be calculated before !)
        /// </summary>
        /// <param name="wall"></param>
        /// <param name="justFree"></param>
        public static graphicInteractiveContext CreateInteractiveContext(HB_GeoWand wall, bool justFree)
        {


            // The flag starts true and is cleared by either temporary drawing below, so undo
            // drawing is requested only when neither the region nor wall points were drawn first.
            bool drawundo = true;
            // Both conditions are independent: with the option set and a wall given, the region
            // and the wall's top edge points are both drawn before the context is created.
            if (HB_Options._KeepDrawingRegion)
            {
                drawundo = false;
                Fachkonzept._Instance.DrawRegionTemp();
            }
            if (wall != null)
            {
                drawundo = false;
                Fachkonzept._Instance.DrawTopEdgeWallPointsTemp(wall, justFree);
            }
            // The context is created after the temporary drawings, and drawundo tells the graphic
            // connection whether to draw undo as well; it is false whenever one of the blocks
            // above ran.
            return BuildingModuleInterface._Instance.graphicConnection.CreateInteractiveContext(drawundo);
        }

        /// <summary>
        /// draw the geoObject (wand.Geometrie field has to be calculated before !)
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="geoObject"></param>
        public static void DrawGeoObject(localDisplayList GL, HB_GeoBase geoObject, bool isTemp)
        {
            // Temporary drawing is wrapped in highlight mode (blur off) and overlay mode; the
            // matching stop calls at the end close them in reverse order, overlay first, then
            // highlight.
            if (isTemp)
            {
                GL.StartHighlightModeWithBlur(false);
                GL.StartOverlayMode();
            }

            // The branches test the concrete type one after another; a geoObject of a type not
            // listed here draws nothing, but the temporary modes are still opened and closed
            // around it.
            if (geoObject is HB_GeoRaum)
            {
                HB_GeoRaum geoRaum = (HB_GeoRaum)geoObject;
                bool rv = geoRaum.drawMe(GL, isTemp);
            }
            else if (geoObject is HB_GeoWand)
            {
                ((HB_GeoWand)geoObject).drawMe(GL, isTemp);
            }
            else if (geoObject is HB_GeoPlatte)
            {
                bool rv = ((HB_GeoPlatte)geoObject).drawMe(GL, isTemp);
            }
            else if (geoObject is HB_GeoFenster || geoObject is HB_GeoTuer || geoObject is HB_GeoDurchbruch)
            {
                // Fenster, Tuer and Durchbruch objects are drawn through the base-class drawMe,
                // without a cast.
                geoObject.drawMe(GL, isTemp);
            }
            else if (geoObject is HB_GeoSturz)
            {
                // For HB_GeoSturz the 2D drawing is done in every case and the 3D drawMe only when
                // the drawing is not temporary.
                HB_GeoSturz geoSturz = (HB_GeoSturz)geoObject;
                bool rv = geoSturz.drawMe2D(GL, isTemp);

                if (!isTemp)
                {
                    geoSturz.drawMe(GL, isTemp);
                }

            }
            else if (geoObject is HB_GeoPutz)
            {
                bool rv = ((HB_GeoPutz)geoObject).drawMe(GL, isTemp);
            }
            else if (geoObject is HB_GeoDach)
            {
                bool rv = ((HB_GeoDach)geoObject).drawMe(GL, isTemp);
            }
            else if (geoObject is HB_GeoStuetze)
            {
                // For HB_GeoStuetze both variants call drawMe2D; only the non-temporary branch
                // also calls the 3D drawMe, and it does so before the 2D drawing.
                HB_GeoStuetze geoStuetze = (HB_GeoStuetze)geoObject;
                if (!isTemp)
                {
                    bool rv = geoStuetze.drawMe(GL, isTemp);
                    bool rv2D = geoStuetze.drawMe2D(GL, isTemp);
                }
                else
                {
                    bool rv2D = geoStuetze.drawMe2D(GL, isTemp);
                }
            }
            // Closes the modes opened at the top of the method; both checks use the same isTemp,
            // so start and stop calls stay paired.
            if (isTemp)
            {
                GL.StopOverlayMode();
                GL.StopHighlightMode();
            }
        }

        /// <summary>
        /// recalculate the geoObject (wand.Geometrie field has to be calculated before !)
        /// </summary>
        /// <param name="geoObject"></param>
        public static void CalculateGeoObject(HB_GeoBase geoObject)
        {
            // CalculateMe does the work on the object itself; the boolean it returns is not passed
            // to the caller.
            bool result = geoObject.CalculateMe();
        }

        #region transformPoitLines
        /// <summary>
        /// ceats a deep copy
        /// </summary>
        /// <param name="line"></param>
        public static CommonDataNamedLine CreateNamedLineCopy(CommonDataNamedLine line, bool close)
        {
            // A null line gives a null result; an empty line gives an empty, unclosed line.
            CommonDataNamedLine namedLine = null;
            if (line != null)
            {
                namedLine = new CommonDataNamedLine();
                // Every vertex is built by its own CreateCopy and added in the original order.
                for (int i = 0; i < line.VertexList.Count; i++)
                {
                    CommonDataLineVertex vertex = line.VertexList[i].CreateCopy();
                    namedLine.VertexList.Add(vertex);
                }
                // Close is called on the new line only when closing was asked for, the source has
                // at least two vertices and the source is not already closed; a single-vertex line
                // is returned unchanged.
                if(close)
                {
                    if (line.VertexList.Count > 1)
                    {
                        if(!line.IsClosed())
                        {
                            namedLine.Close();
                        }
                    }
                }
            }
            return namedLine;
        }
        /// <summary>
        /// move the line to the startpoint (0,0,0)
        /// </summary>
        /// <param name="line"></param>
        public static CommonDataNamedLine TransformToStartPointZero(CommonDataNamedLine line)
        {
            // Null gives null; a non-null line needs at least one vertex, because the first vertex
            // is read as the shift origin.
            CommonDataNamedLine resultLine = null;
            if (line != null)
            {
                resultLine = new CommonDataNamedLine();

                // Only X and Y of the first vertex are used, so the result starts at (0,0) in
                // plan. Example: vertices (5,3) and (7,4) become (0,0) and (2,1).
                double xs = line.VertexList[0].X;
                double ys = line.VertexList[0].Y;
                for(int i = 0; i < line.VertexList.Count; i++)
                {
                    // This overload copies X, Y, Radius, Code, EdgeType and ConstructionType but
                    // does not set Z on the new vertex.
                    CommonDataLineVertex newVertex = new CommonDataLineVertex();
                    newVertex.X = (line.VertexList[i].X - xs);
                    newVertex.Y = (line.VertexList[i].Y - ys);
                    newVertex.Radius = line.VertexList[i].Radius;
                    newVertex.Code = line.VertexList[i].Code;
                    newVertex.EdgeType = line.VertexList[i].EdgeType;
                    newVertex.ConstructionType = line.VertexList[i].ConstructionType;
                    resultLine.VertexList.Add(newVertex);
                }
            }
            return resultLine;
        }
        /// <summary>
        /// move the line to the startpoint (0,0,0)
        /// </summary>
        /// <param name="line"></param>
        /// <param name="passPoint"></param>
        public static CommonDataNamedLine TransformToStartPointZero(CommonDataNamedLine line, GeoPoint3D passPoint)
        {
            CommonDataNamedLine resultLine = null;
            if (line != null)
            {

                // The copy keeps whatever CreateCopy(true) carries apart from the vertex list; the
                // list is then cleared and rebuilt from the shifted vertices.
                resultLine = line.CreateCopy(true);
                resultLine.VertexList.Clear();

                // Unlike the overload above, the origin is the pass point and Z is shifted too.
                // Example: pass point (10,20,1) and vertex (12,25,3) give (2,5,2).
                double xs = passPoint.X;
                double ys = passPoint.Y;
                double zs = passPoint.Z;
                for (int i = 0; i < line.VertexList.Count; i++)
                {
                    CommonDataLineVertex newVertex = new CommonDataLineVertex();
                    newVertex.X = (line.VertexList[i].X - xs);
                    newVertex.Y = (line.VertexList[i].Y - ys);
                    newVertex.Z = (line.VertexList[i].Z - zs);
                    newVertex.Radius = line.VertexList[i].Radius;
                    newVertex.Code = line.VertexList[i].Code;
                    newVertex.EdgeType = line.VertexList[i].EdgeType;
                    newVertex.ConstructionType = line.VertexList[i].ConstructionType;
                    resultLine.VertexList.Add(newVertex);
                }
            }
            return resultLine;
        }

        /// <summary>
        /// move the line to the startpoint (xs,ys,zs) from the point (0,0,0)
        /// </summary>
        /// <param name="line"></param>
        /// <param name="startPoint"></param>
        public static CommonDataNamedLine TransformToStartPoint(CommonDataNamedLine line, GeoPoint3D startPoint)
        {
            // This is the reverse shift of the pass-point overload: startPoint is added to every
            // coordinate, so shifting by a point and then back by the same point restores the
            // coordinates.
            CommonDataNamedLine resultLine = null;
            if (line != null)
            {
                resultLine = new CommonDataNamedLine();
                for (int i = 0; i < line.VertexList.Count; i++)
                {
                    CommonDataLineVertex newVertex = new CommonDataLineVertex();
                    // The result is a fresh CommonDataNamedLine, so only the listed vertex fields
                    // are carried over, not any line-level data.
                    newVertex.X = (line.VertexList[i].X + startPoint.X);
                    newVertex.Y = (line.VertexList[i].Y + startPoint.Y);
                    newVertex.Z = (line.VertexList[i].Z + startPoint.Z);
                    newVertex.Radius = line.VertexList[i].Radius;
                    newVertex.Code = line.VertexList[i].Code;
                    newVertex.EdgeType = line.VertexList[i].EdgeType;
                    newVertex.ConstructionType = line.VertexList[i].ConstructionType;
                    resultLine.VertexList.Add(newVertex);
                }
            }
            return resultLine;
        }




        /// <summary>
        /// transform a list of lines with the coordSys 
        /// </summary>
        /// <param name="lineList"></param>
        /// <param name="coordSys"></param>
        public static List<CommonDataNamedLine> TransformLineListIN(List<CommonDataNamedLine> lineList, CoordinateSystem3D coordSys)
        {
            // Each line is transformed separately, and the result has the same count and order as
            // lineList; a null list throws in the foreach.
            List<CommonDataNamedLine> resultList = new List<CommonDataNamedLine>();
            foreach (CommonDataNamedLine line in lineList)
            {
                resultList.Add(TransformLineIN(line, coordSys));
            }
            return resultList;
        }

        /// <summary>
        /// transform a list of lines with the coordSys 
        /// </summary>
        /// <param name="lineList"></param>
        /// <param name="coordSys"></param>
        public static List<CommonDataNamedLine> TransformLineListOUT(List<CommonDataNamedLine> lineList, CoordinateSystem3D coordSys)
        {
            // Same as TransformLineListIN but each line goes through TransformOut, from the local
            // system into the global one.
            List<CommonDataNamedLine> resultList = new List<CommonDataNamedLine>();
            foreach (CommonDataNamedLine line in lineList)
            {
                resultList.Add(TransformLineOUT(line, coordSys));
            }
            return resultList;
        }
        /// <summary>
        /// transform the line with the local coordinatesystem
        /// </summary>
        /// <param name="line"></param>
        /// <param name="coordSystem_Object"></param>
        public static CommonDataNamedLine TransformLineIN(CommonDataNamedLine line, HB_ObjectBase coordSystem_Object)
        {
            // IN and OUT overloads differ only in the flag passed on: true selects
            // CoordinateSystem3D.TransformIn, false selects TransformOut.
            return TransformLineWithCoordSystem(line, coordSystem_Object,true);
        }

        /// <summary>
        /// ransform the line with the local coordinatesystem
        /// </summary>
        /// <param name="line"></param>
        /// <param name="coordSys"></param>
        public static CommonDataNamedLine TransformLineIN(CommonDataNamedLine line, CoordinateSystem3D coordSys)
        {
            return TransformLineWithCoordSystem(line, coordSys, true);
        }

        /// <summary>
        /// transforms the line from the local coordSys into the global coordSys
        /// </summary>
        /// <param name="line"></param>
        /// <param name="coordSystem_Object"></param>
        public static CommonDataNamedLine TransformLineOUT(CommonDataNamedLine line, HB_ObjectBase coordSystem_Object)
        {
            // The object overloads read the coordinate system from the object each time through
            // GetCoordSys.
            return TransformLineWithCoordSystem(line, coordSystem_Object, false);
        }

        /// <summary>
        /// transforms the line from the local coordSys into the global coordSys
        /// </summary>
        /// <param name="line"></param>
        /// <param name="coordSys"></param>
        public static CommonDataNamedLine TransformLineOUT(CommonDataNamedLine line, CoordinateSystem3D coordSys)
        {
            return TransformLineWithCoordSystem(line, coordSys, false);
        }

        /// <summary>
        /// transform the line with the local coordinatesystem
        /// </summary>
        /// <param name="line"></param>
        /// <param name="coordSystem_Object"></param>
        private static CommonDataNamedLine TransformLineWithCoordSystem(CommonDataNamedLine line, HB_ObjectBase coordSystem_Object, bool transformIN)
        {
            // The object must not be null; its coordinate system may be null, in which case the
            // overload below returns plain vertex copies.
            CoordinateSystem3D coordSys =  coordSystem_Object.GetCoordSys();
            return TransformLineWithCoordSystem(line, coordSys, transformIN);
        }
        /// <summary>
        /// transform the line with the local coordinatesystem
        /// </summary>
        /// <param name="line"></param>
        /// <param name="coordSys"></param>
        private static CommonDataNamedLine TransformLineWithCoordSystem(CommonDataNamedLine line, CoordinateSystem3D coordSys, bool transformIN)
        {
            // The result is a new line holding only transformed vertex copies, so the input line
            // is left untouched.
            CommonDataNamedLine transformedLine = new CommonDataNamedLine();
            for (int i = 0; i < line.VertexList.Count; i++)
            {
                // The vertex is copied first and the copy is transformed in place, so the source
                // vertex keeps its coordinates.
                CommonDataLineVertex newVertex = line.VertexList[i].CreateCopy();

                // Without a coordinate system the copy is added unchanged, so the method then
                // works as a vertex copy.
                if (coordSys != null)
                {
                    if(transformIN)
                    { 
                        coordSys.TransformIn(newVertex); 
                    }
                    else
                    {
                        coordSys.TransformOut(newVertex);
                    }
                }

                transformedLine.VertexList.Add(newVertex);
            }
            return transformedLine;
        }
        #endregion


        #region transformFunction
        /// <summary>
        /// converts the polyline into a commonDataNamedLine
        /// </summary>
        /// <param name="polyline"></param>
        public static CommonDataNamedLine ConvertPolylineToNamedLine(GeoObjectPolyline polyline)
        {
            // A 2D polyline is first written into a temporary 3D polyline, because the named line
            // only takes 3D polylines through AddPolyline3D.
            CommonDataNamedLine line = null;
            if (polyline != null)
            {
                line = new CommonDataNamedLine();
                // Null gives null for both polyline overloads.
                GeoObjectPolyline3D tmpPolyline3 = new GeoObjectPolyline3D();
                polyline.AddToPolyline3D(tmpPolyline3);
                line.AddPolyline3D(tmpPolyline3);
            }
            return line;
        }

        /// <summary>
        /// converts the polyline into a commonDataNamedLine
        /// </summary>
        /// <param name="polyline"></param>
        public static CommonDataNamedLine ConvertPolylineToNamedLine(GeoObjectPolyline3D polyline)
        {
            CommonDataNamedLine line = null;
            if (polyline != null)
            {
                line = new CommonDataNamedLine();
                // The 3D polyline is added directly without a temporary copy.
                line.AddPolyline3D(polyline);
            }
            return line;
        }
        
        /// <summary>
        /// converts the namedLine into a polyline
        /// </summary>
        /// <param name="line"></param>
        public static GeoObjectPolyline ConvertNamedLineToPolyline(CommonDataNamedLine line)
        {
            GeoObjectPolyline polyline = null;
            if (line != null)
            {
                // The named line, arcs included, is turned into a 3D arc polyline with the
                // arguments 5, 0.02 and false and then reduced to 2D. The same arguments are used
                // by isNamedLineClockwise and isPointInsidePolyline, so all these tests see the
                // same flattened outline.
                polyline = line.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline();
            }
            return polyline;
        }

        /// <summary>
        /// converts the namedLine into a polyline
        /// </summary>
        /// <param name="line"></param>
        public static GeoObjectPolyline3D ConvertNamedLineToPolyline3D(CommonDataNamedLine line)
        {
            GeoObjectPolyline3D polyline = null;
            if (line != null)
            {
                // Same conversion as above but the 3D polyline is returned without the 2D step.
                polyline = line.CreateArcPolyline3D(5, 0.02, false);
            }
            return polyline;
        }

        #endregion

        #region axisFunctions
        /// <summary>
        /// returns the point on the axis (pa - pe) for the given point and the side of the point
        /// </summary>
        public static GeoPoint3D getPointOnAxis(double paX, double paY, double peX, double peY, double pointX, double pointY, out GeoTool.SideDef sideOnAxis)
        {
            // The two coordinates are wrapped in a GeoLine and written as a two-vertex named line
            // at Z 0, so the generic line overload does the projection.
            sideOnAxis = GeoTool.SideDef.SideMiddle;
            GeoLine axisLine = new GeoLine(paX, paY, peX, peY);
            CommonDataNamedLine line = new CommonDataNamedLine();
            line.AddPoint(axisLine.SP.X, axisLine.SP.Y, 0, 0);
            line.AddPoint(axisLine.EP.X, axisLine.EP.Y, 0, 0);
            return getPointOnAxis(line, pointX, pointY, out sideOnAxis);
        }

        /// <summary>
        /// returns the point on the line for the given point and the side of the point
        /// </summary>
        public static GeoPoint3D getPointOnAxis(CommonDataNamedLine line, double x, double y, out GeoTool.SideDef sideOnAxis)
        {
            // sideOnAxis starts as SideMiddle and result as a fresh point; both keep those values
            // when GetStationByPoint fails.
            sideOnAxis = GeoTool.SideDef.SideMiddle;
            GeoPoint3D point = new GeoPoint3D(x, y, 0);
            GeoPoint3D result = new GeoPoint3D();
            EQPTAxisDef axis = new EQPTAxisDef();
            line.AddLineDataToAxis(axis);
            double station = 0;
            // The point is stationed on an axis built from the line, which yields its station and
            // its side; the foot point is then read back at that station with both offsets 0.
            if (axis.GetStationByPoint(point, out station, out sideOnAxis))
            {
                // GetPoint3D writes the foot point into result; if it does not succeed, result
                // stays as constructed.
                bool rv = axis.GetPoint3D(station, 0, 0, ref result);
            }
            return result;
        }

        /// <summary>
        /// returns the point on the axis (pa - pe) at the given station
        /// </summary>
        public static GeoPoint3D getPointOnAxis(double paX, double paY, double peX, double peY, double stationOnAxis)
        {
            // Two-point form of the station lookup: the pa-pe segment becomes a two-vertex line at
            // Z 0.
            GeoLine axisLine = new GeoLine(paX, paY, peX, peY);
            CommonDataNamedLine line = new CommonDataNamedLine();
            line.AddPoint(axisLine.SP.X, axisLine.SP.Y, 0, 0);
            line.AddPoint(axisLine.EP.X, axisLine.EP.Y, 0, 0);
            return getPointOnAxis(line, stationOnAxis);
        }

        /// <summary>
        /// returns the point on the line at the given station
        /// </summary>
        public static GeoPoint3D getPointOnAxis(CommonDataNamedLine line, double stationOnAxis)
        {
            // The axis is built fresh on every call and the point at stationOnAxis is read with
            // zero offsets; result is returned as GetPoint3D leaves it.
            GeoPoint3D result = new GeoPoint3D();
            EQPTAxisDef axis = new EQPTAxisDef();
            line.AddLineDataToAxis(axis);
            bool rv = axis.GetPoint3D(stationOnAxis, 0, 0, ref result);
            return result;
        }

        /// <summary>
        /// returns the station of the point on the axis (pa - pe)
        /// </summary>
        public static double getStationOnAxis(double paX, double paY, double peX, double peY, double pointX, double pointY, bool extendLine = false)
        {
            // With extendLine the GeoLine is passed to ChangeLength with 999999999999.0 for both
            // ends before it becomes the axis.
            GeoLine axisLine = new GeoLine(paX, paY, peX, peY);
            if (extendLine)
            {
                axisLine.ChangeLength(999999999999.0, 999999999999.0);
            }
            CommonDataNamedLine line = new CommonDataNamedLine();
            line.AddPoint(axisLine.SP.X, axisLine.SP.Y, 0, 0);
            line.AddPoint(axisLine.EP.X, axisLine.EP.Y, 0, 0);
            // The possibly extended line is passed on with extendLine false, so the extension is
            // applied only once.
            return getStationOnAxis(line, pointX, pointY, false);
        }

        /// <summary>
        /// returns the station of the point on the line
        /// </summary>
        public static double getStationOnAxis(CommonDataNamedLine line, double pointX, double pointY, bool extendLine = false)
        {
            // Only the station is returned; the side and the success flag of GetStationByPoint are
            // dropped.
            GeoTool.SideDef side = GeoTool.SideDef.SideMiddle;
            GeoPoint3D point = new GeoPoint3D(pointX, pointY, 0);
            // The line goes through a 2D polyline (arcs flattened as in
            // ConvertNamedLineToPolyline) so that ChangeLength can be applied, and then back to a
            // named line for the axis.
            GeoObjectPolyline polyline = ConvertNamedLineToPolyline(line);
            if (extendLine)
            {
                // The extension is applied to the polyline before the axis is built, so the
                // station is read on the lengthened outline.
                polyline.ChangeLength(999999999999.0, 999999999999.0);
            }
            CommonDataNamedLine axisLine = ConvertPolylineToNamedLine(polyline);
            EQPTAxisDef axis = new EQPTAxisDef();
            axisLine.AddLineDataToAxis(axis);
            double station = 0;
            // The point is handled at Z 0, so only its plan position decides the station.
            bool rv = axis.GetStationByPoint(point, out station, out side);
            return station;
        }

        /// <summary>
        /// returns the last station of the line
        /// </summary>
        public static double getLastStation(CommonDataNamedLine line, bool extendLine = false)
        {
            // Same round trip as getStationOnAxis; the line must not be null, because the polyline
            // is used without a check.
            GeoObjectPolyline polyline = ConvertNamedLineToPolyline(line);
            if (extendLine)
            {
                polyline.ChangeLength(999999999999.0, 999999999999.0);
            }
            CommonDataNamedLine axisLine = ConvertPolylineToNamedLine(polyline);
            EQPTAxisDef axis = new EQPTAxisDef();
            axisLine.AddLineDataToAxis(axis);
            // The last station of the axis is its running length along the flattened line,
            // measured on the extended outline when extendLine is set.
            return axis.GetLastStation().StationValue;
        }
        #endregion

        #region calculationFunctions
        /// <summary>
        /// returns the cutPoint of the 2 lines
        /// </summary>
        /// <param name="line1"></param>
        /// <param name="line2"></param>
        private static GeoPoint getCutPoint(GeoObjectPolyline line1, GeoObjectPolyline line2)
        {
            // Only the first two points of each polyline take part.
            GeoPoint cutPoint = new GeoPoint();
            // The meet-point kind returned by GetMeetPoint is not passed on, so callers only see
            // cutPoint. It stays as a new GeoPoint when nothing is written, and getWallLinkObject
            // reads a (0,0) result as no meet point.
            MeetPointDef result = GeoTool.Get().GetMeetPoint(line1.PL[0], line1.PL[1], line2.PL[0], line2.PL[1], ref cutPoint);
            return cutPoint;
        }

        /// <summary>
        /// returns the cutPoint of the 2 lines
        /// </summary>
        /// <param name="line1"></param>
        /// <param name="line2"></param>
        public static List<GeoPoint> GetCutPoints(GeoObjectPolyline line1, GeoObjectPolyline line2)
        {
            // Unlike getCutPoint, all crossings of the full polylines are collected; a failed
            // Perform gives an empty list.
            List<GeoPoint> cutList = new List<GeoPoint>();
            GeoToolIntersection intersectionTool = new GeoToolIntersection();
            intersectionTool.SetData(line1, line2);
            // OnlyAbsolutePoints is set before Perform; the same mode is used for every
            // intersection in this class.
            intersectionTool.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            if (intersectionTool.Perform())
            {
                for (int i = 0; i < intersectionTool.GetCutCount(); i++)
                {
                    cutList.Add((GeoPoint)intersectionTool.GetCutPoint(i));
                }
            }
            return cutList;
        }

        /// <summary>
        /// removes all double points of the list
        /// </summary>
        /// <param name="pointList"></param>
        public static List<GeoPoint> RemoveDoublePoints(List<GeoPoint> pointList)
        {
            // Keeps the first point of each cluster and keeps input order; this is a quadratic
            // pairwise scan.
            List<GeoPoint> resultPoints = new List<GeoPoint>();

            foreach (GeoPoint point in pointList)
            {
                bool solved = true;
                foreach (GeoPoint resultPoint in resultPoints)
                {
                    // Points within 0.00001 of any kept point count as the same. Example: (1,1),
                    // (1.000001,1), (2,2) give (1,1), (2,2).
                    if (GeoTool.Get().PointDistance(resultPoint, point) <= 0.00001)
                    {
                        solved = false;
                    }
                }
                if (solved)
                {
                    resultPoints.Add(point);
                }
            }

            return resultPoints;
        }


        /// <summary>
        /// removes all double vertices of the list
        /// </summary>
        /// <param name="vertexList"></param>
        public static List<CommonDataLineVertex> RemoveDoubleVertices(List<CommonDataLineVertex> vertexList, string codeException = "")
        {
            // Keeps vertices not within 0.00001 of an already kept one, with two exceptions
            // handled below; codeException only takes part when it is not the default.
            List<CommonDataLineVertex> resultVertexList = new List<CommonDataLineVertex>();

            for (int i = 0; i < vertexList.Count; i++)
            {
                CommonDataLineVertex vertex = vertexList[i];
                bool solved = true;
                CommonDataLineVertex exceptionVertex = null;
                for (int j = 0; j < resultVertexList.Count; j++)
                {
                    CommonDataLineVertex resultVertex = resultVertexList[j];
                    // Each new vertex is compared with every vertex kept so far, not only with the
                    // previous one.
                    if (GeoTool.Get().PointDistance(resultVertex, vertex) <= 0.00001)
                    {
                        
                        // In a closed list the final vertex matches the first kept one; skipping
                        // that match keeps the closing vertex, so a closed input stays closed.
                        if(IsVertexListClosed(vertexList))
                        {
                            if(i == vertexList.Count-1)
                            {
                                if(j == 0)
                                {
                                    continue;
                                }
                            }
                        }


                        // A kept vertex whose Code contains codeException does not make the new
                        // vertex a duplicate; it is remembered, and the last such match wins.
                        if(codeException != "")
                        {
                            if(resultVertex.Code.Contains(codeException))
                            {
                                exceptionVertex = resultVertex;
                                continue;
                            }
                        }

                        solved = false;
                    }
                }

                // For a kept vertex, any remembered exception vertex is removed first (removing
                // null finds nothing), and the new vertex is appended. Example: with codeException
                // "X", A(0,0), B(1,0, code containing X), C(1,0) gives A, C.
                if (solved)
                {
                    // if vertex is an exception, first remove this vertex from result-polygon (and add it to the end of the list)
                    bool removedException = resultVertexList.Remove(exceptionVertex);
                    
                    resultVertexList.Add(vertex);
                }
            }

            return resultVertexList;
        }

        /// <summary>
        /// Throws on an empty list because index 0 is read; a single vertex counts as closed since
        /// it is compared with itself.
        /// </summary>
        public static bool IsVertexListClosed(List<CommonDataLineVertex> vertexList)
        {
            // Same tolerance as RemoveDoubleVertices, so the closing check there and here agree.
            if (GeoTool.Get().PointDistance(vertexList[0], vertexList[vertexList.Count - 1]) <= 0.00001)
            {
                return true;
            }

            return false;
        }
        #endregion

        #endregion



        #region wallLinkObject

        /// <summary>
        /// resets the wall offset
        /// </summary>
        /// <param name="linkObject"></param>
        public static void resetWallOffset(HB_WandLinkObject linkObject)
        {
            // Null is ignored; each segment resets only its own side of its wall, so a wall with
            // segments in two link objects keeps the other side's values.
            if (linkObject == null) return;
            foreach (HB_WandLinkSegment linkSegment in linkObject._LinkSegmentList)
            {
                resetWallOffset( linkSegment.GetWall(), linkSegment._Wandseite);
            }
        }

        /// <summary>
        /// resets the wall offset
        /// </summary>
        /// <param name="wand"></param>
        /// <param name="wandseite"></param>
        public static void resetWallOffset(HB_Bauteil wand, HB_WandLinkSegment.Side wandseite)
        {
            // A null wall or a null geometry returns; a geometry of another type than HB_GeoWand
            // throws at the cast.
            if (wand == null) return;
            HB_GeoWand geoWand = (HB_GeoWand)wand.GetGeoObject();
            if (geoWand == null) return;
            // The links side owns _StartOffsetX and _AngleLeft, and the other side owns
            // _EndOffsetXInclusiveWidth and _AngleRight. calcWallLinkObject adds to these fields,
            // so they are zeroed here before a recalculation.
            if (wandseite == HB_WandLinkSegment.Side.links)
            {
                geoWand._StartOffsetX = 0;
                geoWand._AngleLeft = 0;
            }
            else
            {
                geoWand._EndOffsetXInclusiveWidth = 0;
                geoWand._AngleRight = 0;
            }

        }

        /// <summary>
        /// calculate the slopes of the wallLink
        /// </summary>
        /// <param name="linkObject"></param>
        public static void CalculateWallLinkSlopes(HB_WandLinkObject linkObject)
        {
            // linkObject must not be null. Only the side angles are written; offsets are not
            // touched.
            foreach (HB_WandLinkSegment linkSegment in linkObject._LinkSegmentList)
            {
                // Angles of 0, 90 and 180 or more are left out, so only acute and obtuse joins
                // below 180 get a side angle.
                if (linkSegment._PrimaryWinkelGrad < 180 && linkSegment._PrimaryWinkelGrad != 90 && linkSegment._PrimaryWinkelGrad != 0)
                {

                    HB_Bauteil? myWall = linkSegment.GetWall();
                    if (myWall == null) continue;
                    HB_GeoWand myWallType = (HB_GeoWand)myWall.GetGeoObject();
                    // The side angle is 90 minus half the primary angle. Example: 120 gives 60,
                    // then 30; 60 gives 30, then 60.
                    double negWinkel = linkSegment._PrimaryWinkelGrad / 2;
                    double posWinkel = 90 - negWinkel;

                    if (linkSegment._Wandseite == HB_WandLinkSegment.Side.links)
                    {
                        myWallType._AngleLeft = posWinkel;
                    }
                    else
                    {
                        myWallType._AngleRight = posWinkel;
                    }


                }
            }
        }

        /// <summary>
        /// searches the walls linked at the given side of the wall and creates the wallLinkObject with its link point and angles
        /// </summary>
        /// <param name="wall"></param>
        /// <param name="side"></param>
        /// <param name="wallParent"></param>
        public static HB_WandLinkObject getWallLinkObject(HB_Bauteil wall, HB_WandLinkSegment.Side side, HB_ObjectBase wallParent)
        {
            // The wall must have an HB_GeoWand geometry; it must lie in an HB_Geschoss or
            // HB_Geschossversatz parent, or no candidates are found and null is returned.
            HB_GeoWand geoWall = (HB_GeoWand)wall.GetGeoObject();
            List<HB_GeoWand.Typ> wallTypeList = new List<HB_GeoWand.Typ>();
            // Fundament walls are only linked to other Fundament walls; every other wall type
            // searches Wand and Unterzug walls.
            if (geoWall._WallType == HB_GeoWand.Typ.Fundament)
            {
                wallTypeList.Add(HB_GeoWand.Typ.Fundament);
            }
            else
            {
                wallTypeList.Add(HB_GeoWand.Typ.Wand);
                wallTypeList.Add(HB_GeoWand.Typ.Unterzug);
            }

            // For an HB_Geschossversatz parent the wall types above are not passed on, so that
            // lookup decides which walls it returns.
            List<HB_Bauteil> wallList = new List<HB_Bauteil>();
            if (wallParent is HB_Geschoss)
            {
                wallList = Fachkonzept._Instance.getAllWallsAtFloor((HB_Geschoss)wallParent, wallTypeList);
            }
            else if (wallParent is HB_Geschossversatz)
            {
                wallList = Fachkonzept._Instance.getAllWallsAtFloorOffset((HB_Geschossversatz)wallParent);
            }

            // The wall's own segment is always first in the list, which later code reads as index
            // 0.
            HB_WandLinkObject linkObject = new HB_WandLinkObject();
            HB_WandLinkSegment wallSegment = new HB_WandLinkSegment();
            wallSegment._WandLink = new HB_GuidBauteil_LinkToWallLinkSegment(wall._MyID);
            wallSegment._Wandseite = side;
            linkObject._LinkSegmentList.Add(wallSegment);

            //---------------------------------------------------------
            //search the walls touching the wall at the link side
            //---------------------------------------------------------
            foreach (HB_Bauteil otherWall in wallList)
            {
                // The wall itself is in the candidate list and is skipped by id.
                if (otherWall._MyID == wall._MyID) continue;

                // The primary point is the axis end on the link side and the secondary point the
                // matching end of the parallel built with the wall thickness; links means start,
                // rechts means end.
                GeoObjectPolyline wallParallel = createWallParallel(wall, geoWall._Thickness);
                if (side == HB_WandLinkSegment.Side.links)
                {
                    wallSegment._PrimarySidePoint = new GeoPoint(wall._StartPoint.X, wall._StartPoint.Y);
                    wallSegment._SecondarySidePoint = new GeoPoint(wallParallel.PL[0].X, wallParallel.PL[0].Y);
                }
                else
                {
                    wallSegment._PrimarySidePoint = new GeoPoint(wall._EndPoint.X, wall._EndPoint.Y);
                    wallSegment._SecondarySidePoint = new GeoPoint(wallParallel.PL[1].X, wallParallel.PL[1].Y);
                }

                // Candidates must also carry HB_GeoWand geometry, because their thickness is read
                // through the cast.
                HB_GeoWand otherGeo = (HB_GeoWand)otherWall.GetGeoObject();
                GeoObjectPolyline otherParallel = createWallParallel(otherWall, otherGeo._Thickness);

                // A candidate is linked when one of its four ends (axis or parallel, start or end)
                // is within 0.01 of the primary point; the end found decides its side.
                HB_WandLinkSegment otherSegment = createLinkSegmentAtPoint(wallSegment._PrimarySidePoint, otherWall, otherParallel);
                if (otherSegment != null)
                {
                    linkObject._LinkSegmentList.Add(otherSegment);
                }

                // The secondary point is only tried while no partner has been found, so a partner
                // touching the primary point is preferred.
                if (linkObject._LinkSegmentList.Count == 1)
                {
                    otherSegment = createLinkSegmentAtPoint(wallSegment._SecondarySidePoint, otherWall, otherParallel);
                    if (otherSegment != null)
                    {
                        linkObject._LinkSegmentList.Add(otherSegment);
                    }
                }

                // The first partner found ends the search, so this phase yields exactly two
                // segments or returns null.
                if (linkObject._LinkSegmentList.Count >= 2) break;
            }

            // Null means no wall of the searched types touches this wall end.
            if (linkObject._LinkSegmentList.Count <= 1)
            {
                return null;
            }

            //---------------------------------------------------------
            //meet point of the first two walls
            //---------------------------------------------------------
            GeoPoint linkPoint = new GeoPoint();
            // Axis and parallel of both walls are rebuilt from the two segments, so the meet point
            // is worked out from the first two list entries.
            GeoObjectPolyline firstAxis = new GeoObjectPolyline();
            GeoObjectPolyline secondAxis = new GeoObjectPolyline();
            GeoPoint cutPoint1 = null;
            GeoPoint cutPoint2 = null;

            // The first wall is the wall passed in and the second its first partner; both must
            // carry HB_GeoWand geometry.
            HB_Bauteil firstWall = linkObject._LinkSegmentList[0].GetWall();
            HB_GeoWand firstGeo = (HB_GeoWand)firstWall.GetGeoObject();
            firstAxis.PL.Add(new GeoPoint(firstWall._StartPoint.X, firstWall._StartPoint.Y));
            firstAxis.PL.Add(new GeoPoint(firstWall._EndPoint.X, firstWall._EndPoint.Y));
            GeoObjectPolyline firstParallel = firstAxis.CreateParallel(firstGeo._Thickness);

            HB_Bauteil secondWall = linkObject._LinkSegmentList[1].GetWall();
            HB_GeoWand secondGeo = (HB_GeoWand)secondWall.GetGeoObject();
            secondAxis.PL.Add(new GeoPoint(secondWall._StartPoint.X, secondWall._StartPoint.Y));
            secondAxis.PL.Add(new GeoPoint(secondWall._EndPoint.X, secondWall._EndPoint.Y));
            GeoObjectPolyline secondParallel = secondAxis.CreateParallel(secondGeo._Thickness);

            // The far points are the ends away from the link side, on the axis and on the parallel
            // of each wall.
            GeoPoint firstFarPoint = null;
            GeoPoint firstFarParallelPoint = null;
            GeoPoint secondFarPoint = null;
            GeoPoint secondFarParallelPoint = null;
            // links means the link is at the start, so the far end is the end point and the
            // parallel's PL[1]; otherwise the start and PL[0].
            if (linkObject._LinkSegmentList[0]._Wandseite == HB_WandLinkSegment.Side.links)
            {
                firstFarPoint = new GeoPoint(firstWall._EndPoint.X, firstWall._EndPoint.Y);
                firstFarParallelPoint = new GeoPoint(firstParallel.PL[1].X, firstParallel.PL[1].Y);
            }
            else
            {
                firstFarPoint = new GeoPoint(firstWall._StartPoint.X, firstWall._StartPoint.Y);
                firstFarParallelPoint = new GeoPoint(firstParallel.PL[0].X, firstParallel.PL[0].Y);
            }
            if (linkObject._LinkSegmentList[1]._Wandseite == HB_WandLinkSegment.Side.links)
            {
                secondFarPoint = new GeoPoint(secondWall._EndPoint.X, secondWall._EndPoint.Y);
                secondFarParallelPoint = new GeoPoint(secondParallel.PL[1].X, secondParallel.PL[1].Y);
            }
            else
            {
                secondFarPoint = new GeoPoint(secondWall._StartPoint.X, secondWall._StartPoint.Y);
                secondFarParallelPoint = new GeoPoint(secondParallel.PL[0].X, secondParallel.PL[0].Y);
            }

            // The four distances pair each far point of the first wall with each far point of the
            // second.
            double distAxisAxis = GeoTool.Get().CoordDistance2D(firstFarPoint.X, firstFarPoint.Y, secondFarPoint.X, secondFarPoint.Y);
            double distAxisParallel = GeoTool.Get().CoordDistance2D(firstFarPoint.X, firstFarPoint.Y, secondFarParallelPoint.X, secondFarParallelPoint.Y);
            double distParallelAxis = GeoTool.Get().CoordDistance2D(firstFarParallelPoint.X, firstFarParallelPoint.Y, secondFarPoint.X, secondFarPoint.Y);
            double distParallelParallel = GeoTool.Get().CoordDistance2D(firstFarParallelPoint.X, firstFarParallelPoint.Y, secondFarParallelPoint.X, secondFarParallelPoint.Y);

            // The largest distance picks the pairing: cutPoint2 meets the two lines whose far ends
            // are farthest apart, cutPoint1 the other two. On ties the earlier branch wins.
            // Example: if axis-to-axis is largest, cutPoint2 is axis×axis and cutPoint1
            // parallel×parallel.
            if (distAxisAxis >= distAxisParallel && distAxisAxis >= distParallelAxis && distAxisAxis >= distParallelParallel)
            {
                cutPoint1 = getCutPoint(firstParallel, secondParallel);
                cutPoint2 = getCutPoint(firstAxis, secondAxis);
            }
            else if (distAxisParallel >= distAxisAxis && distAxisParallel >= distParallelAxis && distAxisParallel >= distParallelParallel)
            {
                cutPoint1 = getCutPoint(firstParallel, secondAxis);
                cutPoint2 = getCutPoint(firstAxis, secondParallel);
            }
            else if (distParallelAxis >= distAxisAxis && distParallelAxis >= distAxisParallel && distParallelAxis >= distParallelParallel)
            {
                cutPoint1 = getCutPoint(firstAxis, secondParallel);
                cutPoint2 = getCutPoint(firstParallel, secondAxis);
            }
            else if (distParallelParallel >= distAxisAxis && distParallelParallel >= distAxisParallel && distParallelParallel >= distParallelAxis)
            {
                cutPoint1 = getCutPoint(firstAxis, secondAxis);
                cutPoint2 = getCutPoint(firstParallel, secondParallel);
            }

            //---------------------------------------------------------
            //parallel walls without meet point
            //---------------------------------------------------------
            if (cutPoint1.X == 0 && cutPoint1.Y == 0 && cutPoint2.X == 0 && cutPoint2.Y == 0)
            {
                // Both meet points at the origin are read as parallel walls. The segments are then
                // compared end to end, and the first of the four pairings within 0.01 gives the
                // meet and other points of each wall.
                HB_WandLinkSegment firstSegment = linkObject._LinkSegmentList[0];
                HB_WandLinkSegment secondSegment = linkObject._LinkSegmentList[1];
                double direction = 0;
                GeoPoint firstEndPoint = new GeoPoint();
                GeoPoint secondEndPoint = new GeoPoint();
                // Same pairing idea as above but on the link points: primary is the axis end and
                // secondary the parallel end at the link.
                double distPrimaryPrimary = GeoTool.Get().CoordDistance2D(firstSegment._PrimarySidePoint.X, firstSegment._PrimarySidePoint.Y, secondSegment._PrimarySidePoint.X, secondSegment._PrimarySidePoint.Y);
                double distPrimarySecondary = GeoTool.Get().CoordDistance2D(firstSegment._PrimarySidePoint.X, firstSegment._PrimarySidePoint.Y, secondSegment._SecondarySidePoint.X, secondSegment._SecondarySidePoint.Y);
                double distSecondaryPrimary = GeoTool.Get().CoordDistance2D(firstSegment._SecondarySidePoint.X, firstSegment._SecondarySidePoint.Y, secondSegment._PrimarySidePoint.X, secondSegment._PrimarySidePoint.Y);
                double distSecondarySecondary = GeoTool.Get().CoordDistance2D(firstSegment._SecondarySidePoint.X, firstSegment._SecondarySidePoint.Y, secondSegment._SecondarySidePoint.X, secondSegment._SecondarySidePoint.Y);

                GeoPoint firstMeetPoint = null;
                GeoPoint firstOtherPoint = null;
                GeoPoint secondMeetPoint = null;
                GeoPoint secondOtherPoint = null;
                // The order of these tests decides the result when more than one pairing lies
                // within 0.01.
                if (distPrimaryPrimary <= 0.01)
                {
                    firstMeetPoint = firstSegment._PrimarySidePoint;
                    firstOtherPoint = firstSegment._SecondarySidePoint;
                    secondMeetPoint = secondSegment._PrimarySidePoint;
                    secondOtherPoint = secondSegment._SecondarySidePoint;
                }
                else if (distPrimarySecondary <= 0.01)
                {
                    firstMeetPoint = firstSegment._PrimarySidePoint;
                    firstOtherPoint = firstSegment._SecondarySidePoint;
                    secondMeetPoint = secondSegment._SecondarySidePoint;
                    secondOtherPoint = secondSegment._PrimarySidePoint;
                }
                else if (distSecondaryPrimary <= 0.01)
                {
                    firstMeetPoint = firstSegment._SecondarySidePoint;
                    firstOtherPoint = firstSegment._PrimarySidePoint;
                    secondMeetPoint = secondSegment._PrimarySidePoint;
                    secondOtherPoint = secondSegment._SecondarySidePoint;
                }
                else if (distSecondarySecondary <= 0.01)
                {
                    firstMeetPoint = firstSegment._SecondarySidePoint;
                    firstOtherPoint = firstSegment._PrimarySidePoint;
                    secondMeetPoint = secondSegment._SecondarySidePoint;
                    secondOtherPoint = secondSegment._PrimarySidePoint;
                }

                // Without a touching pairing both cut points stay at the origin and the code goes
                // on with them.
                if (firstMeetPoint != null)
                {
                    cutPoint1 = new GeoPoint(firstMeetPoint.X, firstMeetPoint.Y);
                    // Each end point lies one wall thickness beyond the meet point, continuing the
                    // direction from the other point through the meet point.
                    direction = GeoTool.Get().PointDirection(firstOtherPoint, firstMeetPoint);
                    GeoTool.Get().CalculatePointVector(firstMeetPoint, firstGeo._Thickness, direction, ref firstEndPoint);
                    direction = GeoTool.Get().PointDirection(secondOtherPoint, secondMeetPoint);
                    GeoTool.Get().CalculatePointVector(secondMeetPoint, secondGeo._Thickness, direction, ref secondEndPoint);

                    // The second wall's direction is used when the first segment is on its links
                    // side, when both are on rechts, or when only the second wall has priority 2.
                    if (firstSegment._Wandseite == HB_WandLinkSegment.Side.links
                        || (firstSegment._Wandseite == HB_WandLinkSegment.Side.rechts && secondSegment._Wandseite == HB_WandLinkSegment.Side.rechts)
                        || (secondWall._Priority == 2 && firstWall._Priority != 2))
                    {
                        // The direction runs along the second wall's axis away from the end that
                        // lies at its primary link point; it keeps its earlier value when neither
                        // end is within 0.01.
                        double distStart = GeoTool.Get().CoordDistance2D(secondWall._StartPoint.X, secondWall._StartPoint.Y, secondSegment._PrimarySidePoint.X, secondSegment._PrimarySidePoint.Y);
                        double distEnd = GeoTool.Get().CoordDistance2D(secondWall._EndPoint.X, secondWall._EndPoint.Y, secondSegment._PrimarySidePoint.X, secondSegment._PrimarySidePoint.Y);
                        if (distStart <= 0.01)
                        {
                            direction = GeoTool.Get().PointDirection(secondWall._StartPoint, secondWall._EndPoint);
                        }
                        else if (distEnd <= 0.01)
                        {
                            direction = GeoTool.Get().PointDirection(secondWall._EndPoint, secondWall._StartPoint);
                        }

                        // Same sides start cutPoint2 from the first wall's end point, different
                        // sides from its other point; both move one first-wall thickness along
                        // that direction.
                        if (firstSegment._Wandseite == secondSegment._Wandseite)
                        {
                            GeoTool.Get().CalculatePointVector(firstEndPoint, firstGeo._Thickness, direction, ref cutPoint2);
                        }
                        else
                        {
                            GeoTool.Get().CalculatePointVector(firstOtherPoint, firstGeo._Thickness, direction, ref cutPoint2);
                        }
                    }
                    else if (secondSegment._Wandseite == HB_WandLinkSegment.Side.links || (firstWall._Priority == 2 && secondWall._Priority != 2))
                    {
                        // Mirror of the branch above: the first wall's axis gives the direction
                        // and the second wall's points and thickness give cutPoint2.
                        double distStart = GeoTool.Get().CoordDistance2D(firstWall._StartPoint.X, firstWall._StartPoint.Y, firstSegment._PrimarySidePoint.X, firstSegment._PrimarySidePoint.Y);
                        double distEnd = GeoTool.Get().CoordDistance2D(firstWall._EndPoint.X, firstWall._EndPoint.Y, firstSegment._PrimarySidePoint.X, firstSegment._PrimarySidePoint.Y);
                        if (distStart <= 0.01)
                        {
                            direction = GeoTool.Get().PointDirection(firstWall._StartPoint, firstWall._EndPoint);
                        }
                        else if (distEnd <= 0.01)
                        {
                            direction = GeoTool.Get().PointDirection(firstWall._EndPoint, firstWall._StartPoint);
                        }

                        if (firstSegment._Wandseite == secondSegment._Wandseite)
                        {
                            GeoTool.Get().CalculatePointVector(secondEndPoint, secondGeo._Thickness, direction, ref cutPoint2);
                        }
                        else
                        {
                            GeoTool.Get().CalculatePointVector(secondOtherPoint, secondGeo._Thickness, direction, ref cutPoint2);
                        }
                    }
                }
            }

            // Null here ends the method with no link object.
            if (cutPoint1 == null || cutPoint2 == null)
            {
                return null;
            }
            // The link point is the midpoint of the two cut points. Example: (10,10) and
            // (10.3,10.3) give (10.15,10.15).
            GeoTool.Get().CalculateMidPoint(cutPoint1, cutPoint2, ref linkPoint);

            //---------------------------------------------------------
            //collect further walls around the link point
            //---------------------------------------------------------
            if (wallParent is HB_Geschoss)
            {
                // Further walls are only collected for an HB_Geschoss parent; otherwise the
                // two-segment object from above goes on to the angle step with _LinkPoint not set
                // in this method.
                HB_Geschoss geschoss = (HB_Geschoss)wallParent;
                // The search square's side is twice the larger of the two thicknesses. Example:
                // 0.24 and 0.365 give a side of 0.73, i.e. 0.365 around the link point in each
                // direction.
                double searchSize = firstGeo._Thickness;
                if (secondGeo._Thickness > searchSize)
                {
                    searchSize = secondGeo._Thickness;
                }
                // The square is centred on the link point, and the fifth point repeats the first
                // so the outline is closed.
                searchSize = searchSize * 2;

                GeoObjectPolyline searchArea = new GeoObjectPolyline();
                GeoPoint areaStartPoint = new GeoPoint(linkPoint.X - searchSize / 2, linkPoint.Y - searchSize / 2);
                searchArea.PL.Add(areaStartPoint);
                searchArea.PL.Add(new GeoPoint(areaStartPoint.X + searchSize, areaStartPoint.Y));
                searchArea.PL.Add(new GeoPoint(areaStartPoint.X + searchSize, areaStartPoint.Y + searchSize));
                searchArea.PL.Add(new GeoPoint(areaStartPoint.X, areaStartPoint.Y + searchSize));
                searchArea.PL.Add(new GeoPoint(areaStartPoint.X, areaStartPoint.Y));

                // newLinkObject collects newly made segments, and existingLinkObject captures a
                // link already stored for one of the found walls; the local function below writes
                // to both.
                HB_WandLinkObject newLinkObject = new HB_WandLinkObject();
                HB_WandLinkObject existingLinkObject = null;

                // For the given point the wall's four ends are tested at 0.01; start ends give
                // side links and end ends give rechts, and the start test comes first.
                void collectLinkSegment(GeoPoint point, HB_Bauteil linkWall)
                {
                    HB_GeoBase linkGeo = linkWall.GetGeoObject();
                    GeoObjectPolyline linkParallel = createWallParallel(linkWall, linkGeo._Thickness);
                    double distStart = GeoTool.Get().PointDistance(point, linkWall._StartPoint);
                    double distEnd = GeoTool.Get().PointDistance(point, linkWall._EndPoint);
                    double distParallelStart = GeoTool.Get().PointDistance(point, linkParallel.PL[0]);
                    double distParallelEnd = GeoTool.Get().PointDistance(point, linkParallel.PL[1]);

                    // When the point matches an end, a link stored in Fachkonzept for that wall
                    // side is reused; only when none exists is a new segment built.
                    if (distStart <= 0.01 || distParallelStart <= 0.01)
                    {
                        // Each stored link found overwrites existingLinkObject, so the last one
                        // found is kept.
                        HB_WandLinkObject foundLinkObject = Fachkonzept._Instance.searchWallLinkObject(linkWall._MyID, HB_WandLinkSegment.Side.links);
                        if (foundLinkObject != null)
                        {
                            existingLinkObject = foundLinkObject;
                        }
                        else
                        {
                            // A new segment is added only if newLinkObject holds no segment with
                            // the same values.
                            HB_WandLinkSegment linkSegment = createLinkSegment(linkWall, HB_WandLinkSegment.Side.links, linkParallel);
                            if (!newLinkObject.ExistWallLinkSegmentValues(linkSegment))
                            {
                                newLinkObject._LinkSegmentList.Add(linkSegment);
                            }
                        }
                    }
                    else if (distEnd <= 0.01 || distParallelEnd <= 0.01)
                    {
                        HB_WandLinkObject foundLinkObject = Fachkonzept._Instance.searchWallLinkObject(linkWall._MyID, HB_WandLinkSegment.Side.rechts);
                        if (foundLinkObject != null)
                        {
                            existingLinkObject = foundLinkObject;
                        }
                        else
                        {
                            HB_WandLinkSegment linkSegment = createLinkSegment(linkWall, HB_WandLinkSegment.Side.rechts, linkParallel);
                            if (!newLinkObject.ExistWallLinkSegmentValues(linkSegment))
                            {
                                newLinkObject._LinkSegmentList.Add(linkSegment);
                            }
                        }
                    }
                }

                // walls of the rooms with a hullcurve point near the link point
                List<HB_Raum> roomList = Fachkonzept._Instance.getAllRoomsAtFloor(geschoss);
                // Room walls are tried at every hullcurve vertex of every room on this floor that
                // lies inside the search square.
                foreach (HB_Raum room in roomList)
                {
                    // getActualHullcurve must return a line with at least one vertex, because its
                    // last vertex is read.
                    CommonDataNamedLine roomHullcurve = room.getActualHullcurve();
                    foreach (CommonDataLineVertex vertex in roomHullcurve.VertexList)
                    {
                        // The loop stops at the vertex object stored last, so the final entry is
                        // not tested, matching the Count - 1 bound used for the floor hullcurve
                        // below.
                        if (vertex == roomHullcurve.VertexList[roomHullcurve.VertexList.Count - 1]) break;

                        GeoPoint vertexPoint = new GeoPoint(vertex.X, vertex.Y);
                        // The square is a closed five-point polyline, so the inside test uses its
                        // plan outline.
                        if (isPointInsidePolyline(searchArea, vertexPoint))
                        {
                            // Every entry of the room's wall list is cast to HB_GuidBauteil; walls
                            // already in the new or existing object are skipped so each wall is
                            // added once.
                            foreach (HB_Guid guid in room._WandList._InternalList)
                            {
                                HB_GuidBauteil wallGuid = (HB_GuidBauteil)guid;
                                // The check runs before each call, so a wall collected at one
                                // vertex is not tested again at later vertices.
                                if (newLinkObject.ExistWall(wallGuid._InternalGuid)) continue;
                                if (existingLinkObject != null && existingLinkObject.ExistWall(wallGuid._InternalGuid)) continue;

                                collectLinkSegment(vertexPoint, wallGuid.GetBauteil());
                            }
                        }
                    }
                }

                // walls at the floor hullcurve points near the link point
                CommonDataNamedLine floorHullcurve = geschoss.getActualHullcurve();
                // Floor walls are fetched with the same type filter as the first phase, so a
                // Fundament wall only picks up Fundament walls here.
                List<HB_Bauteil> floorWallList = Fachkonzept._Instance.getAllWallsAtFloor(geschoss, wallTypeList);
                // Count - 1 leaves out the last floor hullcurve vertex.
                for (int i = 0; i < floorHullcurve.VertexList.Count - 1; i++)
                {
                    GeoPoint vertexPoint = new GeoPoint(floorHullcurve.VertexList[i].X, floorHullcurve.VertexList[i].Y);
                    if (isPointInsidePolyline(searchArea, vertexPoint))
                    {
                        foreach (HB_Bauteil floorWall in floorWallList)
                        {
                            // Walls with _Priority 1 are skipped at floor hullcurve vertices only;
                            // the meet-point search below includes them.
                            if (floorWall._Priority == 1) continue;
                            if (newLinkObject.ExistWall(floorWall._MyID)) continue;
                            if (existingLinkObject != null && existingLinkObject.ExistWall(floorWall._MyID)) continue;

                            collectLinkSegment(vertexPoint, floorWall);
                        }
                    }
                }

                // walls at the meet point
                if (isPointInsidePolyline(searchArea, cutPoint1))
                {
                    // When cutPoint1 lies in the square, every floor wall is tested against that
                    // point.
                    foreach (HB_Bauteil floorWall in floorWallList)
                    {
                        if (newLinkObject.ExistWall(floorWall._MyID)) continue;
                        if (existingLinkObject != null && existingLinkObject.ExistWall(floorWall._MyID)) continue;

                        collectLinkSegment(cutPoint1, floorWall);
                    }
                }

                // A stored link with more than one segment becomes the result: the new segments
                // are appended and its link point moves to the midpoint of old and new. Example:
                // (5,5) and (5.1,5.3) give (5.05,5.15).
                if (existingLinkObject != null)
                {
                    // A stored link with one segment or none is not reused; the two-segment object
                    // from the first phase is kept with the new link point.
                    if (existingLinkObject._LinkSegmentList.Count > 1)
                    {
                        linkObject = existingLinkObject;
                        foreach (HB_WandLinkSegment newSegment in newLinkObject._LinkSegmentList)
                        {
                            linkObject._LinkSegmentList.Add(newSegment);
                        }
                        GeoPoint midLinkPoint = new GeoPoint();
                        bool rv = GeoTool.Get().CalculateMidPoint(linkObject._LinkPoint, linkPoint, ref midLinkPoint);
                        linkObject._LinkPoint = midLinkPoint;
                    }
                    else
                    {
                        // In this case the segments collected in newLinkObject are not added to
                        // the result.
                        linkObject._LinkPoint = linkPoint;
                    }
                }
                else
                {
                    // Without a stored link, the newly collected set replaces the first-phase
                    // object only when it has at least two segments.
                    if (newLinkObject._LinkSegmentList.Count > 1)
                    {
                        linkObject = newLinkObject;
                    }
                    linkObject._LinkPoint = linkPoint;
                }
            }

            //---------------------------------------------------------
            //collect the angles between the linked walls
            //---------------------------------------------------------
            foreach (HB_WandLinkSegment linkSegment1 in linkObject._LinkSegmentList)
            {
                // Segments that already carry both a primary and a secondary angle are not
                // measured again.
                if (linkSegment1._PrimaryWinkelGrad != 0 && linkSegment1._SecondaryWinkelGrad != 0) continue;

                // Each ordered pair is visited, so a pair that touches adds an entry to the lists
                // of both segments twice, once from each side.
                foreach (HB_WandLinkSegment linkSegment2 in linkObject._LinkSegmentList)
                {
                    if (linkSegment1 == linkSegment2) continue;

                    // Every linked wall must carry HB_GeoWand geometry, because its thickness is
                    // read through the cast.
                    HB_Bauteil linkWall1 = linkSegment1.GetWall();
                    HB_Bauteil linkWall2 = linkSegment2.GetWall();
                    HB_GeoWand linkGeo1 = (HB_GeoWand)linkWall1.GetGeoObject();
                    HB_GeoWand linkGeo2 = (HB_GeoWand)linkWall2.GetGeoObject();
                    // The start points are only defaults; they are replaced once one of the four
                    // end pairings matches.
                    GeoPoint anglePoint1 = linkWall1._StartPoint;
                    GeoPoint anglePoint2 = linkWall2._StartPoint;
                    GeoPoint meetPoint = null;
                    double innerAngle = 0;
                    // The parallels give the far points when the link is on the secondary
                    // (parallel) side of a wall.
                    GeoObjectPolyline linkParallel1 = createWallParallel(linkWall1, linkGeo1._Thickness);
                    GeoObjectPolyline linkParallel2 = createWallParallel(linkWall2, linkGeo2._Thickness);

                    // Same four pairings as above: primary or secondary link point of one segment
                    // against primary or secondary of the other, at 0.01.
                    double distPP = GeoTool.Get().CoordDistance2D(linkSegment1._PrimarySidePoint.X, linkSegment1._PrimarySidePoint.Y, linkSegment2._PrimarySidePoint.X, linkSegment2._PrimarySidePoint.Y);
                    double distPS = GeoTool.Get().CoordDistance2D(linkSegment1._PrimarySidePoint.X, linkSegment1._PrimarySidePoint.Y, linkSegment2._SecondarySidePoint.X, linkSegment2._SecondarySidePoint.Y);
                    double distSP = GeoTool.Get().CoordDistance2D(linkSegment1._SecondarySidePoint.X, linkSegment1._SecondarySidePoint.Y, linkSegment2._PrimarySidePoint.X, linkSegment2._PrimarySidePoint.Y);
                    double distSS = GeoTool.Get().CoordDistance2D(linkSegment1._SecondarySidePoint.X, linkSegment1._SecondarySidePoint.Y, linkSegment2._SecondarySidePoint.X, linkSegment2._SecondarySidePoint.Y);

                    if (distPP <= 0.01)
                    {
                        // The angle arm runs to the far end of each wall: the start when the
                        // segment is on rechts, the end when it is on links.
                        anglePoint1 = linkSegment1._Wandseite == HB_WandLinkSegment.Side.rechts ? linkWall1._StartPoint : linkWall1._EndPoint;
                        anglePoint2 = linkSegment2._Wandseite == HB_WandLinkSegment.Side.rechts ? linkWall2._StartPoint : linkWall2._EndPoint;
                        meetPoint = linkSegment1._PrimarySidePoint;
                    }
                    else if (distPS <= 0.01)
                    {
                        anglePoint1 = linkSegment1._Wandseite == HB_WandLinkSegment.Side.rechts ? linkWall1._StartPoint : linkWall1._EndPoint;
                        anglePoint2 = linkSegment2._Wandseite == HB_WandLinkSegment.Side.rechts ? linkParallel2.PL[0] : linkParallel2.PL[1];
                        meetPoint = linkSegment1._PrimarySidePoint;
                    }
                    else if (distSP <= 0.01)
                    {
                        anglePoint1 = linkSegment1._Wandseite == HB_WandLinkSegment.Side.rechts ? linkParallel1.PL[0] : linkParallel1.PL[1];
                        anglePoint2 = linkSegment2._Wandseite == HB_WandLinkSegment.Side.rechts ? linkWall2._StartPoint : linkWall2._EndPoint;
                        meetPoint = linkSegment1._SecondarySidePoint;
                    }
                    else if (distSS <= 0.01)
                    {
                        anglePoint1 = linkSegment1._Wandseite == HB_WandLinkSegment.Side.rechts ? linkParallel1.PL[0] : linkParallel1.PL[1];
                        anglePoint2 = linkSegment2._Wandseite == HB_WandLinkSegment.Side.rechts ? linkParallel2.PL[0] : linkParallel2.PL[1];
                        meetPoint = linkSegment1._SecondarySidePoint;
                    }

                    if (meetPoint != null)
                    {
                        // calcInnerAngle returns degrees, rounded to one decimal so that the
                        // equality checks on 90, 180 and 270 in calcWallLinkObject can match.
                        innerAngle = calcInnerAngle(anglePoint1, meetPoint, anglePoint2);
                        // Example: 89.96 becomes 90.0.
                        innerAngle = Math.Round(innerAngle, 1);

                        // The axes are two-point lines from start to end and are used only for the
                        // side test below.
                        CommonDataNamedLine axisLine1 = createWallAxisLine(linkWall1);
                        CommonDataNamedLine axisLine2 = createWallAxisLine(linkWall2);

                        // The midpoint of the two far points is tested against both axes;
                        // SideRight on either turns the angle into its reflex value. Example: 90
                        // becomes 270.
                        GeoPoint midPoint = new GeoPoint();
                        bool rv = GeoTool.Get().CalculateMidPoint(anglePoint1, anglePoint2, ref midPoint);
                        GeoTool.SideDef side1 = GeoTool.SideDef.SideMiddle;
                        getPointOnAxis(axisLine1, midPoint.X, midPoint.Y, out side1);
                        GeoTool.SideDef side2 = GeoTool.SideDef.SideMiddle;
                        getPointOnAxis(axisLine2, midPoint.X, midPoint.Y, out side2);
                        // Only the side result of getPointOnAxis is used here; the projected point
                        // is dropped.
                        if (side1 == GeoTool.SideDef.SideRight || side2 == GeoTool.SideDef.SideRight)
                        {
                            innerAngle = 360 - innerAngle;
                        }

                        // Walls of equal priority raise the angle entry's priority by one through
                        // createAnglePriority.
                        bool samePriority = linkWall1._Priority == linkWall2._Priority;
                        // The base priority depends on the pairing: primary-primary gives 1 to
                        // both, secondary-secondary gives 0 to both, and a mixed pairing gives 0
                        // to the primary side of segment1 and 1 to the other side, or the reverse.
                        if (distPP <= 0.01)
                        {
                            linkSegment1._TempPrimaryAngleCollectionList.Add(createAnglePriority(1, innerAngle, samePriority));
                            linkSegment2._TempPrimaryAngleCollectionList.Add(createAnglePriority(1, innerAngle, samePriority));
                        }
                        else if (distPS <= 0.01)
                        {
                            linkSegment1._TempPrimaryAngleCollectionList.Add(createAnglePriority(0, innerAngle, samePriority));
                            linkSegment2._TempSecondaryAngleCollectionList.Add(createAnglePriority(1, innerAngle, samePriority));
                        }
                        else if (distSP <= 0.01)
                        {
                            linkSegment1._TempSecondaryAngleCollectionList.Add(createAnglePriority(1, innerAngle, samePriority));
                            linkSegment2._TempPrimaryAngleCollectionList.Add(createAnglePriority(0, innerAngle, samePriority));
                        }
                        else if (distSS <= 0.01)
                        {
                            linkSegment1._TempSecondaryAngleCollectionList.Add(createAnglePriority(0, innerAngle, samePriority));
                            linkSegment2._TempSecondaryAngleCollectionList.Add(createAnglePriority(0, innerAngle, samePriority));
                        }
                    }
                }
            }

            // The collected entries are sorted with AnglePriorityComparer, and the one placed
            // first becomes the segment's angle. Lists are cleared so nothing carries over to the
            // next call.
            foreach (HB_WandLinkSegment linkSegment in linkObject._LinkSegmentList)
            {
                // A segment without entries keeps the angle it already had.
                AnglePriorityComparer anglePriorityComparer = new AnglePriorityComparer();
                if (linkSegment._TempPrimaryAngleCollectionList.Count > 0)
                {
                    linkSegment._TempPrimaryAngleCollectionList.Sort(anglePriorityComparer);
                    // Only the primary angle is read by CalculateWallLinkSlopes and by the first
                    // two phases of calcWallLinkObject.
                    linkSegment._PrimaryWinkelGrad = linkSegment._TempPrimaryAngleCollectionList[0]._Angle;
                    linkSegment._TempPrimaryAngleCollectionList.Clear();
                }
                if (linkSegment._TempSecondaryAngleCollectionList.Count > 0)
                {
                    linkSegment._TempSecondaryAngleCollectionList.Sort(anglePriorityComparer);
                    linkSegment._SecondaryWinkelGrad = linkSegment._TempSecondaryAngleCollectionList[0]._Angle;
                    linkSegment._TempSecondaryAngleCollectionList.Clear();
                }
            }

            // The final segment order comes from LinkSegmentComparer, so the wall passed in need
            // not stay at index 0.
            LinkSegmentComparer linkSegmentComparer = new LinkSegmentComparer();
            linkObject._LinkSegmentList.Sort(linkSegmentComparer);
            return linkObject;

            // The parallel is built from the two-point start-to-end axis, so every wall in this
            // method uses the same construction for its second face.
            GeoObjectPolyline createWallParallel(HB_Bauteil axisWall, double thickness)
            {
                GeoObjectPolyline wallAxis = new GeoObjectPolyline();
                wallAxis.PL.Add(new GeoPoint(axisWall._StartPoint.X, axisWall._StartPoint.Y));
                wallAxis.PL.Add(new GeoPoint(axisWall._EndPoint.X, axisWall._EndPoint.Y));
                return wallAxis.CreateParallel(thickness);
            }

            // Primary points come from the axis, secondary points from the parallel; links takes
            // the start ends and rechts the end ends.
            HB_WandLinkSegment createLinkSegment(HB_Bauteil segmentWall, HB_WandLinkSegment.Side segmentSide, GeoObjectPolyline segmentParallel)
            {
                HB_WandLinkSegment segment = new HB_WandLinkSegment();
                segment._WandLink = new HB_GuidBauteil_LinkToWallLinkSegment(segmentWall._MyID);
                segment._Wandseite = segmentSide;
                // PL[0] and PL[1] of the parallel match the axis start and end because the
                // parallel is built from a two-point axis.
                if (segmentSide == HB_WandLinkSegment.Side.links)
                {
                    segment._PrimarySidePoint = new GeoPoint(segmentWall._StartPoint.X, segmentWall._StartPoint.Y);
                    segment._SecondarySidePoint = new GeoPoint(segmentParallel.PL[0].X, segmentParallel.PL[0].Y);
                }
                else
                {
                    segment._PrimarySidePoint = new GeoPoint(segmentWall._EndPoint.X, segmentWall._EndPoint.Y);
                    segment._SecondarySidePoint = new GeoPoint(segmentParallel.PL[1].X, segmentParallel.PL[1].Y);
                }
                return segment;
            }

            // Returns null when no end is within 0.01; when both ends match, the start (links)
            // wins because it is tested first.
            HB_WandLinkSegment createLinkSegmentAtPoint(GeoPoint checkPoint, HB_Bauteil segmentWall, GeoObjectPolyline segmentParallel)
            {
                double distStart = GeoTool.Get().CoordDistance2D(checkPoint.X, checkPoint.Y, segmentWall._StartPoint.X, segmentWall._StartPoint.Y);
                double distEnd = GeoTool.Get().CoordDistance2D(checkPoint.X, checkPoint.Y, segmentWall._EndPoint.X, segmentWall._EndPoint.Y);
                double distParallelStart = GeoTool.Get().CoordDistance2D(checkPoint.X, checkPoint.Y, segmentParallel.PL[0].X, segmentParallel.PL[0].Y);
                double distParallelEnd = GeoTool.Get().CoordDistance2D(checkPoint.X, checkPoint.Y, segmentParallel.PL[1].X, segmentParallel.PL[1].Y);
                // A match on the axis end or on the parallel end gives the same side; the segment
                // still stores both points of that end.
                if (distStart <= 0.01 || distParallelStart <= 0.01)
                {
                    return createLinkSegment(segmentWall, HB_WandLinkSegment.Side.links, segmentParallel);
                }
                if (distEnd <= 0.01 || distParallelEnd <= 0.01)
                {
                    return createLinkSegment(segmentWall, HB_WandLinkSegment.Side.rechts, segmentParallel);
                }
                return null;
            }

            // Only X and Y are set, so the axis lies at the vertices' default Z.
            CommonDataNamedLine createWallAxisLine(HB_Bauteil axisWall)
            {
                CommonDataNamedLine axisLine = new CommonDataNamedLine();
                CommonDataLineVertex axisVertex = new CommonDataLineVertex();
                axisVertex.X = axisWall._StartPoint.X;
                axisVertex.Y = axisWall._StartPoint.Y;
                axisLine.VertexList.Add(axisVertex);
                axisVertex = new CommonDataLineVertex();
                axisVertex.X = axisWall._EndPoint.X;
                axisVertex.Y = axisWall._EndPoint.Y;
                axisLine.VertexList.Add(axisVertex);
                return axisLine;
            }

            // The raise is applied after construction, so equal-priority walls get base + 1.
            HB_AnglePriority createAnglePriority(int priority, double angleValue, bool raisePriority)
            {
                HB_AnglePriority anglePriority = new HB_AnglePriority(priority, angleValue);
                if (raisePriority)
                {
                    anglePriority._Priority += 1;
                }
                return anglePriority;
            }
        }

        /// <summary>
        /// calculates all wallLinkSegments
        /// </summary>
        /// <param name="linkObject"></param>
        public static void calcWallLinkObject(HB_WandLinkObject linkObject)
        {
            
            // Offsets and angles are added to the current values, so calling this twice without
            // resetWallOffset between calls changes them twice.
            if (linkObject == null) return;
            // Ids of walls whose offset has been set by the first two phases; the last phase only
            // adjusts walls missing from this list against walls in it.
            List<Guid> solvedWallList = new List<Guid>();
            bool loop = true;
            // Set by an equal-priority 270 case; it blocks the 90 case and the standard angle, and
            // it skips the second phase.
            bool gegenLokalenWandWinkel = false;

            // First phase: pairs on opposite sides with the same _ParentLink whose primary points
            // meet within 0.01 are handled by segment1's primary angle.
            foreach (HB_WandLinkSegment linkSegment1 in linkObject._LinkSegmentList)
            {
                HB_Bauteil? wall1 = linkSegment1.GetWall();
                if (wall1 == null) continue;
                HB_GeoWand geo1 = (HB_GeoWand)wall1.GetGeoObject();
                GeoObjectPolyline polyline1_left = new GeoObjectPolyline();
                GeoObjectPolyline polyline1_right = null;
                polyline1_left.PL.Add(new GeoPoint(wall1._StartPoint.X, wall1._StartPoint.Y));
                polyline1_left.PL.Add(new GeoPoint(wall1._EndPoint.X, wall1._EndPoint.Y));
                polyline1_right = polyline1_left.CreateParallel(geo1._Thickness);

                // The check comes after the parallels are built; once a 90 or 270 case has ended
                // the search, no further segment is looked at.
                if (loop == false) break;
                for (int j = 0; j < linkObject._LinkSegmentList.Count; j++)
                {
                    if (linkSegment1 != linkObject._LinkSegmentList[j])
                    {
                        HB_Bauteil? wall2 = linkObject._LinkSegmentList[j].GetWall();
                        if (wall2 == null) continue;
                        HB_GeoWand geo2 = (HB_GeoWand)wall2.GetGeoObject();

                        GeoObjectPolyline polyline2_left = new GeoObjectPolyline();
                        GeoObjectPolyline polyline2_right = null;
                        polyline2_left.PL.Add(new GeoPoint(wall2._StartPoint.X, wall2._StartPoint.Y));
                        polyline2_left.PL.Add(new GeoPoint(wall2._EndPoint.X, wall2._EndPoint.Y));
                        polyline2_right = polyline2_left.CreateParallel(geo2._Thickness);
                        // Segments on the same side are not handled in this phase.
                        if (linkObject._LinkSegmentList[j]._Wandseite != linkSegment1._Wandseite)
                        {
                            //check if parallel wall is part of the same link
                            if (wall1._ParentLink._InternalGuid == wall2._ParentLink._InternalGuid)
                            {
                                
                                //check equal points
                                if (GeoTool.Get().CoordDistance2D(linkSegment1._PrimarySidePoint.X, linkSegment1._PrimarySidePoint.Y, linkObject._LinkSegmentList[j]._PrimarySidePoint.X, linkObject._LinkSegmentList[j]._PrimarySidePoint.Y) <= 0.01
                                    )
                                {
                                    //---------------------------------------------------------
                                    //equal wand start point, angle 90
                                    //---------------------------------------------------------
                                    if (linkSegment1._PrimaryWinkelGrad == 90)
                                    {
                                        //priorisation (we start from the other side)
                                        if (wall2._Priority > wall1._Priority || gegenLokalenWandWinkel == true) continue;
                                        // The 90 case is reached only when wall1 has at least
                                        // wall2's priority. A links segment pulls its start back
                                        // by wall2's thickness, and a rechts segment pushes its
                                        // end out by it. Example: thickness 0.24 gives
                                        // _StartOffsetX -0.24.
                                        if (wall1._Priority >= wall2._Priority)
                                        {
                                            if (linkSegment1._Wandseite == HB_WandLinkSegment.Side.links)
                                            {
                                                geo1._StartOffsetX = geo1._StartOffsetX - geo2._Thickness;
                                            }
                                            else
                                            {
                                                geo1._EndOffsetXInclusiveWidth = geo1._EndOffsetXInclusiveWidth + geo2._Thickness;
                                            }
                                        }
                                        else
                                        {
                                            geo1._EndOffsetXInclusiveWidth = geo1._EndOffsetXInclusiveWidth + geo2._Thickness;
                                        }

                                        // Both walls count as set, and the first phase stops
                                        // completely after one 90 join.
                                        solvedWallList.Add(wall1._MyID);
                                        solvedWallList.Add(wall2._MyID);

                                        loop = false;
                                        break;
                                        
                                    }
                                    //---------------------------------------------------------
                                    //equal wand start point, angle 270
                                    //---------------------------------------------------------

                                    else if (linkSegment1._PrimaryWinkelGrad == 270)
                                    {
                                        //priorisation
                                        if (wall2._Priority > wall1._Priority
                                            || gegenLokalenWandWinkel == true && (gegenLokalenWandWinkel == false || wall1._Priority != wall2._Priority) || linkSegment1._Wandseite != HB_WandLinkSegment.Side.links)
                                        {
                                            // A 270 join is skipped when wall2 has higher
                                            // priority, when the flag is already set and
                                            // priorities differ, or when segment1 is not on its
                                            // links side.
                                            continue;
                                        }

                                        // A 270 join moves the start forward by wall2's thickness,
                                        // the opposite sign of the 90 case.
                                        geo1._StartOffsetX = geo1._StartOffsetX + geo2._Thickness;
                                        solvedWallList.Add(wall1._MyID);
                                        solvedWallList.Add(wall2._MyID);
                                        // For the first equal-priority join with priority 1 or
                                        // more, the flag is set and the scan goes on, so the
                                        // partner's own 270 join can be handled too; otherwise the
                                        // phase stops.
                                        if (gegenLokalenWandWinkel == false)
                                        {
                                            if (wall1._Priority == wall2._Priority)
                                            {
                                                if (wall1._Priority >= 1)
                                                {
                                                    gegenLokalenWandWinkel = true;
                                                    continue;
                                                }
                                            }
                                        }
                                        loop = false;
                                        break;
                                        
                                    }
                                    //---------------------------------------------------------
                                    //standard winkel
                                    //---------------------------------------------------------
                                    if (linkSegment1._PrimaryWinkelGrad < 180 && gegenLokalenWandWinkel == false)
                                    {
                                        // Other angles below 180 set only the side angle, as in
                                        // CalculateWallLinkSlopes: 90 minus half the angle.
                                        // Example: 120 gives 30.
                                        double negWinkel = linkSegment1._PrimaryWinkelGrad / 2;
                                        double posWinkel = 90 - negWinkel;


                                        if (linkSegment1._Wandseite == HB_WandLinkSegment.Side.links)
                                        {
                                            geo1._AngleLeft = posWinkel;
                                        }
                                        else
                                        {
                                            geo1._AngleRight = posWinkel;
                                        }
                                    }
                                }

                            }
                            
                        }
                    }
                }

            }

            // A set flag with the loop still running ends the scan here, so the second phase is
            // skipped.
            if (gegenLokalenWandWinkel == true && loop == true)
            {
                loop = false;
            }

            //---------------------------------------------------------
            //no connections between wallType-Wands
            //---------------------------------------------------------

            if (loop == true)
            {
                // Second phase, run only when the first phase ended without a 90 or 270 join:
                // walls whose link points touch another wall's face but do not lie on its line get
                // an offset.
                foreach (HB_WandLinkSegment linkSegment1 in linkObject._LinkSegmentList)
                {
                    HB_Bauteil? wall1 = linkSegment1.GetWall();
                    if (wall1 == null) continue;

                    HB_GeoWand geo1 = (HB_GeoWand)wall1.GetGeoObject();
                    GeoObjectPolyline polyline1_left = new GeoObjectPolyline();
                    GeoObjectPolyline polyline1_right = null;
                    polyline1_left.PL.Add(new GeoPoint(wall1._StartPoint.X, wall1._StartPoint.Y));
                    polyline1_left.PL.Add(new GeoPoint(wall1._EndPoint.X, wall1._EndPoint.Y));
                    polyline1_right = polyline1_left.CreateParallel(geo1._Thickness);

                    // Same placement as in the first phase: once a join is handled, no further
                    // segment is examined.
                    if (loop == false) break;
                    for (int j = 0; j < linkObject._LinkSegmentList.Count; j++)
                    {
                        if (linkSegment1 != linkObject._LinkSegmentList[j])
                        {
                            HB_Bauteil? wall2 = linkObject._LinkSegmentList[j].GetWall();
                            if (wall2 == null) continue;

                            // Each angle is compared with 180 through GeoTool.Diff, and values
                            // under 0.5 count as straight.
                            double restAngle1 = GeoTool.Get().Diff(linkSegment1._PrimaryWinkelGrad, 180);
                            double restAngle2 = GeoTool.Get().Diff(linkObject._LinkSegmentList[j]._PrimaryWinkelGrad, 180);
                            double restAngle3 = GeoTool.Get().Diff(linkSegment1._SecondaryWinkelGrad, 180);
                            double restAngle4 = GeoTool.Get().Diff(linkObject._LinkSegmentList[j]._SecondaryWinkelGrad, 180);


                            // A pair is skipped when any primary or secondary combination of the
                            // two segments is straight on both sides, e.g. 179.7 and 180.2.
                            if ((restAngle1 < 0.5 && restAngle2 < 0.5) || (restAngle3 < 0.5 && restAngle4 < 0.5) || (restAngle1 < 0.5 && restAngle4 < 0.5) || (restAngle2 < 0.5 && restAngle3 < 0.5))
                            {
                                continue;
                            }

                            HB_GeoWand geo2 = (HB_GeoWand)wall2.GetGeoObject();
                            GeoObjectPolyline polyline2_left = new GeoObjectPolyline();
                            GeoObjectPolyline polyline2_right = null;
                            polyline2_left.PL.Add(new GeoPoint(wall2._StartPoint.X, wall2._StartPoint.Y));
                            polyline2_left.PL.Add(new GeoPoint(wall2._EndPoint.X, wall2._EndPoint.Y));
                            polyline2_right = polyline2_left.CreateParallel(geo2._Thickness);

                            // 99 is a start value well above the 0.01 tolerance; it stays when no
                            // projected point is returned.
                            double start1_1 = 99;
                            double start1_2 = 99;
                            // dist1_1 pairs segment1's primary with the other's secondary, and
                            // dist1_2 the reverse; dist2_1 is secondary to secondary and dist2_2
                            // primary to primary.
                            double dist1_1 = GeoTool.Get().CoordDistance2D(linkSegment1._PrimarySidePoint.X, linkSegment1._PrimarySidePoint.Y, linkObject._LinkSegmentList[j]._SecondarySidePoint.X, linkObject._LinkSegmentList[j]._SecondarySidePoint.Y);
                            double dist1_2 = GeoTool.Get().CoordDistance2D(linkSegment1._SecondarySidePoint.X, linkSegment1._SecondarySidePoint.Y, linkObject._LinkSegmentList[j]._PrimarySidePoint.X, linkObject._LinkSegmentList[j]._PrimarySidePoint.Y);
                            double dist2_1 = GeoTool.Get().CoordDistance2D(linkSegment1._SecondarySidePoint.X, linkSegment1._SecondarySidePoint.Y, linkObject._LinkSegmentList[j]._SecondarySidePoint.X, linkObject._LinkSegmentList[j]._SecondarySidePoint.Y);
                            double dist2_2 = GeoTool.Get().CoordDistance2D(linkSegment1._PrimarySidePoint.X, linkSegment1._PrimarySidePoint.Y, linkObject._LinkSegmentList[j]._PrimarySidePoint.X, linkObject._LinkSegmentList[j]._PrimarySidePoint.Y);

                            // Both crossed pairs meeting means the walls share both faces at the
                            // link, and nothing is changed.
                            if (dist1_1 <= 0.01)
                            {
                                //parallel all the same
                                if (dist1_2 <= 0.01)
                                {
                                    continue;
                                }
                                else
                                {
                                    // The other's primary point is projected onto wall1's axis and
                                    // segment1's secondary point onto wall2's parallel; a foot
                                    // within 0.01 means that point already lies on the other line.
                                    GeoTool.SideDef side = GeoTool.SideDef.SideMiddle;
                                    // getPointOnAxis projects onto the unextended two-point line,
                                    // so the foot lies on the segment's stations.
                                    GeoPoint? point = getPointOnAxis(ConvertPolylineToNamedLine(polyline1_left), linkObject._LinkSegmentList[j]._PrimarySidePoint.X, linkObject._LinkSegmentList[j]._PrimarySidePoint.Y, out side);
                                    GeoPoint? point2 = getPointOnAxis(ConvertPolylineToNamedLine(polyline2_right), linkSegment1._SecondarySidePoint.X, linkSegment1._SecondarySidePoint.Y, out side);
                                    if (point != null) start1_1 = GeoTool.Get().PointDistance(point, linkObject._LinkSegmentList[j]._PrimarySidePoint);
                                    if (point2 != null) start1_2 = GeoTool.Get().PointDistance(point2, linkSegment1._SecondarySidePoint);
                                    // When either point already lies on the other wall's line, the
                                    // pair needs no offset and is skipped.
                                    if (start1_2 <= 0.01 || start1_1 <= 0.01)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        // Same sign rule as the 90 case: a links segment's start
                                        // goes back and a rechts segment's end goes out by wall2's
                                        // thickness.
                                        if (linkSegment1._Wandseite == HB_WandLinkSegment.Side.links)
                                            geo1._StartOffsetX = geo1._StartOffsetX - geo2._Thickness;
                                        else
                                            geo1._EndOffsetXInclusiveWidth = geo1._EndOffsetXInclusiveWidth + geo2._Thickness;

                                        solvedWallList.Add(wall1._MyID);
                                        solvedWallList.Add(wall2._MyID);
                                        loop = false;
                                        break;
                                    }
                                }
                            }
                            // Mirror of the block above, with axis and parallel swapped on both
                            // walls.
                            if (dist1_2 <= 0.01)
                            {
                                //parallel all the same
                                if (dist1_1 <= 0.01)
                                {
                                    continue;
                                }
                                else
                                {
                                    // Here wall1's parallel receives the other's secondary point
                                    // and wall2's axis receives segment1's primary point.
                                    GeoTool.SideDef side = GeoTool.SideDef.SideMiddle;
                                    GeoPoint? point = getPointOnAxis(ConvertPolylineToNamedLine(polyline1_right), linkObject._LinkSegmentList[j]._SecondarySidePoint.X, linkObject._LinkSegmentList[j]._SecondarySidePoint.Y, out side);
                                    GeoPoint? point2 = getPointOnAxis(ConvertPolylineToNamedLine(polyline2_left), linkSegment1._PrimarySidePoint.X, linkSegment1._PrimarySidePoint.Y, out side);
                                    if (point != null) start1_1 = GeoTool.Get().PointDistance(point, linkObject._LinkSegmentList[j]._SecondarySidePoint);
                                    if (point2 != null) start1_2 = GeoTool.Get().PointDistance(point2, linkSegment1._PrimarySidePoint);
                                    if (start1_2 <= 0.01 || start1_1 <= 0.01)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        if (linkSegment1._Wandseite == HB_WandLinkSegment.Side.links)
                                            geo1._StartOffsetX = geo1._StartOffsetX - geo2._Thickness;
                                        else
                                            geo1._EndOffsetXInclusiveWidth = geo1._EndOffsetXInclusiveWidth + geo2._Thickness;

                                        solvedWallList.Add(wall1._MyID);
                                        solvedWallList.Add(wall2._MyID);
                                        loop = false;
                                        break;
                                    }
                                }
                            }


                            // Secondaries meeting while primaries stay apart; both points are
                            // projected onto the parallels.
                            if (dist2_1 <= 0.01 && dist2_2 > 0.01)
                            {
                                GeoTool.SideDef side = GeoTool.SideDef.SideMiddle;
                                GeoPoint? point = getPointOnAxis(ConvertPolylineToNamedLine(polyline1_right), linkObject._LinkSegmentList[j]._PrimarySidePoint.X, linkObject._LinkSegmentList[j]._PrimarySidePoint.Y, out side);
                                GeoPoint? point2 = getPointOnAxis(ConvertPolylineToNamedLine(polyline2_right), linkSegment1._PrimarySidePoint.X, linkSegment1._PrimarySidePoint.Y, out side);
                                if (point != null) start1_1 = GeoTool.Get().PointDistance(point, linkObject._LinkSegmentList[j]._PrimarySidePoint);
                                if (point2 != null) start1_2 = GeoTool.Get().PointDistance(point2, linkSegment1._PrimarySidePoint);
                                if (start1_2 <= 0.01 || start1_1 <= 0.01)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (linkSegment1._Wandseite == HB_WandLinkSegment.Side.links)
                                        geo1._StartOffsetX = geo1._StartOffsetX - geo2._Thickness;
                                    else
                                        geo1._EndOffsetXInclusiveWidth = geo1._EndOffsetXInclusiveWidth + geo2._Thickness;

                                    solvedWallList.Add(wall1._MyID);
                                    solvedWallList.Add(wall2._MyID);
                                    loop = false;
                                    break;
                                }
                            }

                        }
                    }

                }
            }


            // Third phase: a wall not adjusted so far is fitted against each wall that was
            // adjusted, with the opposite sign.
            foreach (HB_WandLinkSegment linkSegment in linkObject._LinkSegmentList)
            {
                HB_Bauteil? WandType = linkSegment.GetWall();
                if (WandType == null) continue;

                // A linear search over the solved ids; the flag is reused for the partner check
                // below.
                bool found = false;
                foreach (Guid guid in solvedWallList)
                {
                    if (guid == WandType._MyID) found = true;
                }
                // When nothing was solved in the first two phases, the list is empty and this
                // phase changes nothing.
                if (found == false)
                {
                    HB_GeoWand WandGeo = (HB_GeoWand)WandType.GetGeoObject();
                    GeoObjectPolyline polyLeft = new GeoObjectPolyline();
                    polyLeft.PL.Add(new GeoPoint(WandType._StartPoint.X, WandType._StartPoint.Y));
                    polyLeft.PL.Add(new GeoPoint(WandType._EndPoint.X, WandType._EndPoint.Y));
                    GeoObjectPolyline polyRight = polyLeft.CreateParallel(WandGeo._Thickness);

                    // Every solved partner is tried with no early exit, so several partners can
                    // each shift the same wall.
                    for (int j = 0; j < linkObject._LinkSegmentList.Count; j++)
                    {
                        if (linkSegment != linkObject._LinkSegmentList[j])
                        {
                            HB_Bauteil? nextWall = linkObject._LinkSegmentList[j].GetWall();
                            if (nextWall == null) continue;
                            // Only partners whose id is in the solved list take part.
                            found = false;
                            foreach (Guid guid in solvedWallList)
                            {
                                if (guid == nextWall._MyID) found = true;
                            }
                            if (found == true)
                            {
                                HB_GeoWand nextGeo = (HB_GeoWand)nextWall.GetGeoObject();
                                GeoObjectPolyline nextPolyLeft = new GeoObjectPolyline();
                                nextPolyLeft.PL.Add(new GeoPoint(nextWall._StartPoint.X, nextWall._StartPoint.Y));
                                nextPolyLeft.PL.Add(new GeoPoint(nextWall._EndPoint.X, nextWall._EndPoint.Y));
                                GeoObjectPolyline nextPolyRight = nextPolyLeft.CreateParallel(nextGeo._Thickness);

                                // Same start value and meaning as in the second phase.
                                double start1_1 = 99;
                                double dist1_1 = GeoTool.Get().CoordDistance2D(linkSegment._PrimarySidePoint.X, linkSegment._PrimarySidePoint.Y, linkObject._LinkSegmentList[j]._SecondarySidePoint.X, linkObject._LinkSegmentList[j]._SecondarySidePoint.Y);
                                double dist1_2 = GeoTool.Get().CoordDistance2D(linkSegment._SecondarySidePoint.X, linkSegment._SecondarySidePoint.Y, linkObject._LinkSegmentList[j]._PrimarySidePoint.X, linkObject._LinkSegmentList[j]._PrimarySidePoint.Y);
                                double dist2_1 = GeoTool.Get().CoordDistance2D(linkSegment._SecondarySidePoint.X, linkSegment._SecondarySidePoint.Y, linkObject._LinkSegmentList[j]._SecondarySidePoint.X, linkObject._LinkSegmentList[j]._SecondarySidePoint.Y);

                                // The first matching pairing wins through the else-if chain.
                                if (dist1_1 <= 0.01)
                                {
                                    GeoTool.SideDef side = GeoTool.SideDef.SideMiddle;
                                    GeoPoint? point = getPointOnAxis(ConvertPolylineToNamedLine(polyLeft), linkObject._LinkSegmentList[j]._PrimarySidePoint.X, linkObject._LinkSegmentList[j]._PrimarySidePoint.Y, out side);
                                    if (point != null) start1_1 = GeoTool.Get().PointDistance(point, linkObject._LinkSegmentList[j]._PrimarySidePoint);

                                    // Only a point lying on this wall's own line (within 0.01)
                                    // leads to a change.
                                    if (start1_1 <= 0.01)
                                    {
                                        // The signs are the reverse of the second phase: a links
                                        // start moves forward and a rechts end moves back by the
                                        // partner's thickness. Example: partner 0.24 gives
                                        // _EndOffsetXInclusiveWidth -0.24.
                                        if (linkSegment._Wandseite == HB_WandLinkSegment.Side.links)
                                        {
                                            WandGeo._StartOffsetX = WandGeo._StartOffsetX + nextGeo._Thickness;
                                        }
                                        else
                                        {
                                            WandGeo._EndOffsetXInclusiveWidth = WandGeo._EndOffsetXInclusiveWidth - nextGeo._Thickness;
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else if (dist1_2 <= 0.01)
                                {
                                    // The partner's secondary point is projected onto this wall's
                                    // parallel.
                                    GeoTool.SideDef side = GeoTool.SideDef.SideMiddle;
                                    GeoPoint? point = getPointOnAxis(ConvertPolylineToNamedLine(polyRight), linkObject._LinkSegmentList[j]._SecondarySidePoint.X, linkObject._LinkSegmentList[j]._SecondarySidePoint.Y, out side);
                                    if (point != null) start1_1 = GeoTool.Get().PointDistance(point, linkObject._LinkSegmentList[j]._SecondarySidePoint);

                                    if (start1_1 <= 0.01)
                                    {
                                        if (linkSegment._Wandseite == HB_WandLinkSegment.Side.links)
                                        {
                                            WandGeo._StartOffsetX = WandGeo._StartOffsetX + nextGeo._Thickness;
                                        }
                                        else
                                        {
                                            WandGeo._EndOffsetXInclusiveWidth = WandGeo._EndOffsetXInclusiveWidth - nextGeo._Thickness;
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else if (dist2_1 <= 0.01)
                                {
                                    // Secondaries meeting: the partner's primary point is
                                    // projected onto this wall's parallel.
                                    GeoTool.SideDef side = GeoTool.SideDef.SideMiddle;
                                    GeoPoint? point = getPointOnAxis(ConvertPolylineToNamedLine(polyRight), linkObject._LinkSegmentList[j]._PrimarySidePoint.X, linkObject._LinkSegmentList[j]._PrimarySidePoint.Y, out side);
                                    if (point != null) start1_1 = GeoTool.Get().PointDistance(point, linkObject._LinkSegmentList[j]._PrimarySidePoint);

                                    if (start1_1 <= 0.01)
                                    {
                                        if (linkSegment._Wandseite == HB_WandLinkSegment.Side.links)
                                        {
                                            WandGeo._StartOffsetX = WandGeo._StartOffsetX + nextGeo._Thickness;
                                        }
                                        else
                                        {
                                            WandGeo._EndOffsetXInclusiveWidth = WandGeo._EndOffsetXInclusiveWidth - nextGeo._Thickness;
                                        }

                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }

                            }
                        }
                    }
                }
            }

            
        }
        #endregion

        #region PutzFunctions
        /// <summary>
        /// Searches every HB_GeoPutz object for one whose end meets putz's link end. It returns the
        /// chosen link and the partner through linkSchicht, or null and null; stored links may be
        /// removed as a side effect.
        /// </summary>
        public static HB_PutzLink getPutzLink(HB_Schicht putz, HB_PutzLink.Side side, out HB_Schicht linkSchicht)
        {
           
            // Out values start empty, and the partner is assigned together with the chosen link at
            // the end.
            linkSchicht = null;
            HB_Schicht? linkingPutz = null;
            HB_PutzLink? linkResult = null;

            HB_Schicht? solvedLinkingPutz = null;
            HB_PutzLink? solvedPutzLink = null;

            // All HB_Schicht objects of the project are scanned, whatever room or floor they
            // belong to.
            foreach (HB_Schicht linkingPutzTmp in Fachkonzept._Instance._HBData._SchichtList.Values)
            {
              
                linkingPutz = null;
                linkResult = null;

                // Only HB_GeoPutz geometry is linked; other objects are skipped.
                if (linkingPutzTmp.GetGeoObject() is not HB_GeoPutz) continue;
                //---------------------------------------------------------
                //equal point primary side
                //---------------------------------------------------------
                if (side == HB_PutzLink.Side.links && GeoTool.Get().CoordDistance3D(putz._StartPoint.X, putz._StartPoint.Y, putz._StartPoint.Z + putz._LinkZOffset, linkingPutzTmp._EndPoint.X, linkingPutzTmp._EndPoint.Y, linkingPutzTmp._EndPoint.Z + linkingPutzTmp._LinkZOffset) <= 0.01)
                {
                    // links: putz's start meets the candidate's end in 3D, each Z raised by its
                    // own _LinkZOffset, within 0.01.
                    HB_PutzLink newLink = new HB_PutzLink();
                    newLink._PutzLink1 = new HB_GuidSchicht(putz._MyID);
                    newLink._PutzLink2 = new HB_GuidSchicht(linkingPutzTmp._MyID);
                    newLink._SidePutz1 = HB_PutzLink.Side.links;

                    //get angle!
                    double winkelGrad1 = calcInnerAngle(putz._EndPoint, putz._StartPoint, linkingPutzTmp._StartPoint);
                    // The angle is taken at putz's start between its end and the candidate's
                    // start, in degrees rounded to two decimals.
                    winkelGrad1 = Math.Round(winkelGrad1, 2);
                    // The putz axis from start to end, in plan, is used only for the side test
                    // below.
                    CommonDataNamedLine polyline = new CommonDataNamedLine();
                    CommonDataLineVertex localVertex = new CommonDataLineVertex();
                    localVertex.X = putz._StartPoint.X;
                    localVertex.Y = putz._StartPoint.Y;
                    polyline.VertexList.Add(localVertex);
                    localVertex = new CommonDataLineVertex();
                    localVertex.X = putz._EndPoint.X;
                    localVertex.Y = putz._EndPoint.Y;
                    polyline.VertexList.Add(localVertex);

                    GeoPoint? newPoint = new GeoPoint();
                    // The midpoint between putz's far end and the candidate's far end decides the
                    // side. Example: 90 on the right side becomes 270.
                    bool res = GeoTool.Get().CalculateMidPoint(putz._EndPoint, linkingPutzTmp._StartPoint, ref newPoint);

                    GeoTool.SideDef res3 = GeoTool.SideDef.SideMiddle;
                    // Only the side is used; the projected point is not needed.
                    GeoPoint3D? result = getPointOnAxis(polyline, newPoint.X, newPoint.Y, out res3);

                    // SideRight turns the angle into its reflex value, as in getWallLinkObject.
                    if (res3 == GeoTool.SideDef.SideRight)
                    {
                        winkelGrad1 = 360 - winkelGrad1;
                    }

                    newLink._WinkelGrad = winkelGrad1;
                    // A result of exactly 360 is rejected and the next candidate is tried.
                    if (winkelGrad1 == 360) //unzulässig
                    {
                        continue;
                    }
                    // The candidate is kept for the selection step below.
                    linkResult = newLink;
                    linkingPutz = linkingPutzTmp;
                }
                //---------------------------------------------------------
                //equal point unprimary side
                //---------------------------------------------------------
                else if (side == HB_PutzLink.Side.rechts && GeoTool.Get().CoordDistance3D(putz._EndPoint.X, putz._EndPoint.Y, putz._EndPoint.Z + putz._LinkZOffset, linkingPutzTmp._StartPoint.X, linkingPutzTmp._StartPoint.Y, linkingPutzTmp._StartPoint.Z + linkingPutzTmp._LinkZOffset) <= 0.01)
                {
                    // rechts: putz's end meets the candidate's start, mirror of the links case.
                    HB_PutzLink newLink = new HB_PutzLink();
                    newLink._PutzLink1 = new HB_GuidSchicht(putz._MyID);
                    newLink._PutzLink2 = new HB_GuidSchicht(linkingPutzTmp._MyID);
                    newLink._SidePutz1 = HB_PutzLink.Side.rechts;

                    //get angle!
                    double winkelGrad1 = calcInnerAngle(putz._StartPoint, putz._EndPoint, linkingPutzTmp._EndPoint);
                    // The angle is taken at putz's end between its start and the candidate's end.
                    winkelGrad1 = Math.Round(winkelGrad1, 2);
                    CommonDataNamedLine polyline = new CommonDataNamedLine();
                    CommonDataLineVertex localVertex = new CommonDataLineVertex();
                    localVertex.X = putz._StartPoint.X;
                    localVertex.Y = putz._StartPoint.Y;
                    polyline.VertexList.Add(localVertex);
                    localVertex = new CommonDataLineVertex();
                    localVertex.X = putz._EndPoint.X;
                    localVertex.Y = putz._EndPoint.Y;
                    polyline.VertexList.Add(localVertex);

                    GeoPoint? newPoint = new GeoPoint();
                    // The midpoint between putz's start and the candidate's end decides the side.
                    bool res = GeoTool.Get().CalculateMidPoint(putz._StartPoint, linkingPutzTmp._EndPoint, ref newPoint);

                    GeoTool.SideDef res3 = GeoTool.SideDef.SideMiddle;
                    GeoPoint3D? result = getPointOnAxis(polyline, newPoint.X, newPoint.Y, out res3);

                    if (res3 == GeoTool.SideDef.SideRight)
                    {
                        winkelGrad1 = 360 - winkelGrad1;
                    }

                    newLink._WinkelGrad = winkelGrad1;
                    if (winkelGrad1 == 360) //unzulässig
                    {
                        continue;
                    }
                    linkResult = newLink;
                    linkingPutz = linkingPutzTmp;
                }



                // The first accepted candidate is checked against stored links. Later candidates
                // replace it only when they share putz's room.
                if (linkResult != null)
                {
                    if (solvedPutzLink == null)
                    {
                        // Stored links of the candidate are counted, and those to be removed are
                        // gathered apart, so the list is not changed while it is iterated.
                        List<HB_PutzLink> removeLinkList = new List<HB_PutzLink>();
                        int count = 0;
                        // Each stored link may involve the candidate as its first or its second
                        // putz; both cases are checked.
                        foreach (HB_PutzLink putzLinkIterator in Fachkonzept._Instance._HBData._PutzLinkList)
                        {
                            // The candidate is the first putz of this stored link.
                            if (putzLinkIterator._PutzLink1._InternalGuid == linkingPutz._MyID)
                            {
                                // count is the number of stored links on the candidate; a
                                // removable link resets it to 0, so only links counted after the
                                // last removable one decide the limit.
                                count++;
                                HB_Schicht putz1 = putzLinkIterator.GetPutz1();
                                HB_Schicht putz2 = putzLinkIterator.GetPutz2();


                                //check if they are in the same raum
                                if (putz1._ParentRaumLink != null && putz2._ParentRaumLink != null && putz._ParentRaumLink != null)
                                {
                                    // Removal needs room links on all three putz, a stored link
                                    // between different rooms, and the candidate in putz's room.
                                    if (putz1._ParentRaumLink._InternalGuid != putz2._ParentRaumLink._InternalGuid)
                                    {
                                        if (putz1._ParentRaumLink._InternalGuid == putz._ParentRaumLink._InternalGuid)
                                        {
                                            // The stored link is removed only when it uses the
                                            // same side of the candidate as the new link would.
                                            if (putzLinkIterator.getSideByPutzGuid(putzLinkIterator._PutzLink1._InternalGuid) == linkResult.getSideByPutzGuid(linkResult._PutzLink2._InternalGuid))
                                            {
                                                // Marked links are removed below only if the
                                                // candidate is accepted.
                                                removeLinkList.Add(putzLinkIterator);
                                                count = 0;
                                            }
                                        }
                                    }
                                }
                            }
                            // Same test when the candidate is the second putz of the stored link.
                            if (putzLinkIterator._PutzLink2._InternalGuid == linkingPutz._MyID)
                            {
                                count++;

                                HB_Schicht putz1 = putzLinkIterator.GetPutz1();
                                HB_Schicht putz2 = putzLinkIterator.GetPutz2();

                                //check if they are in the same raum
                                if (putz1._ParentRaumLink != null && putz2._ParentRaumLink != null && putz._ParentRaumLink != null)
                                {
                                    if (putz1._ParentRaumLink._InternalGuid != putz2._ParentRaumLink._InternalGuid)
                                    {
                                        if (putz2._ParentRaumLink._InternalGuid == putz._ParentRaumLink._InternalGuid)
                                        {
                                            if (putzLinkIterator.getSideByPutzGuid(putzLinkIterator._PutzLink2._InternalGuid) == linkResult.getSideByPutzGuid(linkResult._PutzLink2._InternalGuid))
                                            {
                                                removeLinkList.Add(putzLinkIterator);
                                                count = 0;
                                            }
                                        }
                                    }
                                }
                            }
                            
                        }
                        // With fewer than two remaining stored links the candidate is accepted;
                        // otherwise it is dropped and the next candidate is again checked as a
                        // first one.
                        if (count < 2)
                        {
                            // Each removed link first has its offsets reset, is then taken out of
                            // the project list, and both of its putz are recalculated.
                            if (removeLinkList.Count > 0)
                            {
                                foreach (HB_PutzLink wallLinkRemove in removeLinkList)
                                {
                                    // Resetting before removal uses the link's own sides, so both
                                    // ends lose the offsets this link added.
                                    resetPutzOffset(wallLinkRemove);
                                    Fachkonzept._Instance._HBData._PutzLinkList.Remove(wallLinkRemove);
                                    HB_Schicht Putz1 = wallLinkRemove.GetPutz1();
                                    HB_Schicht Putz2 = wallLinkRemove.GetPutz2();

                                    Putz1.CalculateMe();
                                    bool putz2 = Putz2.CalculateMe();
                                }
                            }
                            // From now on later candidates only pass through the room check in the
                            // else branch.
                            solvedPutzLink = linkResult;
                            solvedLinkingPutz = linkingPutz;
                        }
                    }
                    else
                    {
                        // A later candidate replaces the chosen one only when both have room links
                        // and share the room; the last such candidate wins.
                        if (linkingPutz._ParentRaumLink != null && putz._ParentRaumLink != null)
                        {
                            // No stored links are removed on this path.
                            if (linkingPutz._ParentRaumLink._InternalGuid == putz._ParentRaumLink._InternalGuid)
                            {
                                solvedPutzLink = linkResult;
                                solvedLinkingPutz = linkingPutz;
                            }
                        }

                    }
                }


            }

            //return putzLink!!
            linkSchicht = solvedLinkingPutz;
            // linkSchicht holds the partner of the returned link, or null when no candidate
            // passed.
            return solvedPutzLink;
        }
        #endregion

        #region Putz
        /// <summary>
        /// resets the putz offset
        /// </summary>
        /// <param name="link"></param>
        public static void resetPutzOffset(HB_PutzLink link)
        {
            // Null is ignored; each putz is reset on the side the link records for it.
            if (link == null) return;
            // getSideByPutzGuid gives the side of that putz in the link, so two different fields
            // may be cleared on the two putz.
            resetPutzOffset(link.GetPutz1(), link.getSideByPutzGuid(link._PutzLink1._InternalGuid));
            resetPutzOffset(link.GetPutz2(), link.getSideByPutzGuid(link._PutzLink2._InternalGuid));
        }

        /// <summary>
        /// resets the putzOffset
        /// </summary>
        /// <param name="putz"></param>
        /// <param name="seite"></param>
        public static void resetPutzOffset(HB_Schicht putz, HB_PutzLink.Side seite)
        {
            // The geometry must be HB_GeoPutz, or the cast throws.
            if (putz == null) return;
            HB_GeoPutz geoPutz = (HB_GeoPutz)putz.GetGeoObject();
            // Only the offset of the given side is cleared; unlike walls, putz geometry has no
            // side angles here.
            if (seite == HB_PutzLink.Side.links)
            {
                geoPutz._StartOffsetX = 0;
            }
            else
            {
                geoPutz._EndOffsetXInclusiveWidth = 0;
            }

        }

        /// <summary>
        /// calculate the putzLink
        /// </summary>
        /// <param name="link"></param>
        public static void calcPutzLink(HB_PutzLink link)
        {
            // Each putz of the link is handled alone: its side in the link selects which offset
            // may grow by the other putz's thickness.
            HB_Schicht putz1 = link.GetPutz1();
            HB_GeoPutz Putzgeo1 = (HB_GeoPutz)putz1.GetGeoObject();
            // A rechts end grows only at about 90 degrees.
            if (link.getSideByPutzGuid(putz1._MyID) == HB_PutzLink.Side.rechts)
            {
                // rest is the absolute distance of the angle from 90. Example: 89.995 gives 0.005,
                // which passes the 0.01 limit.
                double rest = 90 - link._WinkelGrad > 0 ? 90 - link._WinkelGrad : link._WinkelGrad - 90;
                // Angles further from 90 leave the end offset unchanged.
                if (rest <= 0.01)
                {
                    HB_GeoBase geo = link.GetPutz2().GetGeoObject();
                    // The offset grows by the partner's thickness relative to its current value,
                    // so resetPutzOffset must run before a repeat.
                    Putzgeo1._EndOffsetXInclusiveWidth += geo._Thickness;
                }
            }
            else
            {
                // A links start grows only at about 270 degrees, using the same tolerance.
                double rest = 270 - link._WinkelGrad > 0 ? 270 - link._WinkelGrad : link._WinkelGrad - 270;
                if (rest <= 0.01)
                {
                    HB_GeoBase geo = link.GetPutz2().GetGeoObject();
                    Putzgeo1._StartOffsetX += geo._Thickness;
                }
            }

            // The second putz uses the same link angle and the first putz's thickness.
            HB_Schicht putz2 = link.GetPutz2();
            HB_GeoPutz Putzgeo2 = (HB_GeoPutz)putz2.GetGeoObject();
            if (link.getSideByPutzGuid(putz2._MyID) == HB_PutzLink.Side.rechts)
            {
                double rest = 90 - link._WinkelGrad > 0 ? 90 - link._WinkelGrad : link._WinkelGrad - 90;
                if (rest <= 0.01)
                {
                    HB_GeoBase geo = link.GetPutz1().GetGeoObject();
                    Putzgeo2._EndOffsetXInclusiveWidth += geo._Thickness;
                }
            }
            else
            {
                double rest = 270 - link._WinkelGrad > 0 ? 270 - link._WinkelGrad : link._WinkelGrad - 270;
                if (rest <= 0.01)
                {
                    HB_GeoBase geo = link.GetPutz1().GetGeoObject();
                    Putzgeo2._StartOffsetX += geo._Thickness;
                }
            }

        }
        #endregion

        #region calculate

        /// <summary>
        /// calculate the point(dist 0) from point1 to point2 (dist greater 0)
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="interpolStation"></param>
        private static GeoPoint calcInterpolation(GeoPoint point1, GeoPoint point2, double interpolStation)
        {

            // The direction from point1 to point2 is combined with the given distance, so the
            // result lies on that ray at distance interpolStation from point1.
            double direction = GeoTool.Get().PointDirection(point1, point2);
            GeoPoint result = new GeoPoint();
            // The success flag of CalculatePointVector is not checked; result stays as constructed
            // when nothing is written.
            bool res = GeoTool.Get().CalculatePointVector(point1, interpolStation, direction, ref result);
            return result;
        }

        /// <summary>
        /// calculate the innerAngle form point2
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="point3"></param>
        public static double calcInnerAngle(GeoPoint point1, GeoPoint point2, GeoPoint point3)
        {
            // GeoTool gives the angle at point2 in radians; the result is converted to degrees.
            // Example: π/2 gives 90.
            double result = GeoTool.Get().CalculateInnerAngle(point1, point2, point3);
            return result * 180 / Math.PI;
        }

        #endregion

        /// <summary>
        /// returns if the polygon is clockwise set.
        /// </summary>
        /// <param name="line"></param>
        public static bool isNamedLineClockwise(CommonDataNamedLine line)
        {
            // The line is flattened with the same arc arguments as the other conversions.
            GeoObjectPolyline polyline = line.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline();
            // The negation means any outline not reported as counter-clockwise counts as
            // clockwise.
            return !polyline.IsCounterClockwise();
        }


        #region Transform

        /// <summary>
        /// transforms a vertex with the passpoint or transform a point from a starting passpoint to a new passpoint
        /// </summary>
        /// <param name="basePoint"></param>
        /// <param name="passPoint"></param>
        /// <param name="directionPoint"></param>
        public static GeoPoint3D transformPointToPasspoint(GeoPoint3D basePoint, GeoPoint3D passPoint, GeoPoint3D directionPoint)
        {
            // Without a direction point, one 10 units along +X from the pass point is used, so the
            // frame is not rotated.
            if (directionPoint == null)
            {
                directionPoint = new GeoPoint3D(passPoint.X + 10, passPoint.Y, passPoint.Z);
            }

            // Create solution-vertex:
            GeoPoint3D sol = new GeoPoint3D();
            // l is the plan distance of the base point from the pass point. Example: 3 and 4 units
            // away along the axes give 5.
            double l = GeoTool.Get().CoordDistance2D(basePoint.X, basePoint.Y, passPoint.X, passPoint.Y);
            // d is the base point's direction relative to the frame direction, so the point keeps
            // its distance and turns with the frame.
            double d = GeoTool.Get().PointDirection(passPoint, basePoint) - GeoTool.Get().PointDirection(passPoint, directionPoint);
            // The point is rebuilt from the origin with length l and direction d, giving its
            // position in the pass-point frame.
            bool rv = GeoTool.Get().CalculatePointVector(new GeoPoint(0.0, 0.0), l, d, ref sol);
            // Z is carried over unchanged; only the plan position is transformed.
            sol.Z = basePoint.Z;
            return sol;
        }

        /// <summary>
        /// transforms the basePoint with the transformation-difference-lengtes from oldPassPoint and newPassPoint
        /// </summary>
        /// <param name="basePoint"></param>
        /// <param name="oldPassPoint"></param>
        /// <param name="oldDirectionPoint"></param>
        /// <param name="newPassPoint"></param>
        /// <param name="newDirectionPoint"></param>
        public static GeoPoint3D transformPointToNewPasspoint(GeoPoint3D basePoint, GeoPoint3D oldPassPoint, GeoPoint3D oldDirectionPoint, GeoPoint3D newPassPoint, GeoPoint3D newDirectionPoint)
        {
            // Both frames default to no rotation when their direction point is missing.
            if (oldDirectionPoint == null)
            {
                oldDirectionPoint = new GeoPoint3D(oldPassPoint.X + 10, oldPassPoint.Y, oldPassPoint.Z);
            }
            if (newDirectionPoint == null)
            {
                newDirectionPoint = new GeoPoint3D(newPassPoint.X + 10, newPassPoint.Y, newPassPoint.Z);
            }
            // Create solution-vertex:
            GeoPoint3D sol = new GeoPoint3D();
            // Distance and relative direction are measured in the old frame.
            double l = GeoTool.Get().CoordDistance2D(basePoint.X, basePoint.Y, oldPassPoint.X, oldPassPoint.Y);
            double d = GeoTool.Get().PointDirection(oldPassPoint, basePoint) - GeoTool.Get().PointDirection(oldPassPoint, oldDirectionPoint);

            // Adding d to the new frame's direction puts the point at the same relative angle
            // around the new pass point.
            double t = GeoTool.Get().PointDirection(newPassPoint, newDirectionPoint) + d;
            // Starting from newPassPoint, a point with no rotation between the frames is shifted
            // by the same offset as the pass points.
            bool rv = GeoTool.Get().CalculatePointVector(newPassPoint, l, t, ref sol);
            sol.Z = basePoint.Z;
            return sol;
        }

        /// <summary>
        /// update from the parent geschoss
        /// </summary>
        /// <param name="geschoss"></param>
        public static void calculateGeschoss(HB_Geschoss geschoss)
        {
            // A null storey is ignored.
            if (geschoss != null)
            {
                // The building is found by searching every building's storey list for this exact
                // object.
                HB_Gebaeude gebaeude = null;
                foreach (var gebaeudeTmp in Fachkonzept._Instance._HBData._GebaeudeList)
                {
                    foreach (var geschossTmp in gebaeudeTmp._GeschossList)
                    {
                        // Reference comparison, so a copy of the storey is not found.
                        if (geschossTmp == geschoss)
                        {
                            gebaeude = gebaeudeTmp;
                            break;
                        }
                    }
                    if (gebaeude != null)
                    {
                        break;
                    }
                }
                // When no building is found, the storey falls back to CreateCoordSystem3D without
                // parameters.
                HB_Geschoss erdGeschoss = null;
                // Without braces the if covers only the following foreach.
                if (gebaeude != null)

                    foreach (var geschossTmp in gebaeude._GeschossList)
                    {
                        // The first storey with Ebene.EG gives the pass point and direction point;
                        // it may be this storey itself.
                        if (geschossTmp._MyEbene == HB_Geschoss.Ebene.EG)
                        {
                            erdGeschoss = geschossTmp;
                            break;
                        }
                    }
                // Every storey of a building is placed from the ground storey's pass point and
                // direction point.
                if (erdGeschoss != null)
                {
                    geschoss.CreateCoordSystem3D(erdGeschoss._PassPoint, erdGeschoss._DirectionPoint);
                }
                else
                {
                    // Without an EG storey the parameterless overload is used.
                    geschoss.CreateCoordSystem3D();
                }

                // CreateCoordSystem runs after the 3D system in both branches.
                geschoss.CreateCoordSystem();
            }
        }

        /// <summary>
        /// update from the erdgeschoss
        /// </summary>
        /// <param name="geschoss"></param>
        /// <param name="erdgeschoss"></param>
        public static void calculateGeschoss(HB_Geschoss geschoss, HB_Geschoss erdgeschoss)
        {
            // Same as the overload above but the ground storey is given directly; null selects the
            // parameterless overload.
            if (geschoss != null)
            {
                if (erdgeschoss != null)
                {
                    // The ground storey's pass point and direction point are passed to
                    // CreateCoordSystem3D.
                    geschoss.CreateCoordSystem3D(erdgeschoss._PassPoint, erdgeschoss._DirectionPoint);
                }
                else
                {
                    geschoss.CreateCoordSystem3D();
                }
                // The plain coordinate system is built last, as in the other overload.
                geschoss.CreateCoordSystem();
            }
        }

        /// <summary>
        /// compares the structure of both named lines
        /// </summary>
        /// <param name="line1"></param>
        /// <param name="line2"></param>
        public static bool CompareLineStructure(CommonDataNamedLine line1, CommonDataNamedLine line2)
        {
            // Different vertex counts fail at once; two empty lines count as equal.
            if(line1.VertexList.Count != line2.VertexList.Count)
            {
                return false;
            }
             
            // Each entry is the direction from one vertex to the next, the last one wrapping to
            // the first, so the closing edge is compared too.
            double[] angleArray = new double[line1.VertexList.Count];

            // Positions and lengths are ignored, so a shifted or scaled copy with the same start
            // vertex matches. Example: the 1×1 and 2×2 squares listed in the same order match.
            for (int i = 0; i < line1.VertexList.Count; i++)
            {
                if (i + 1 < line1.VertexList.Count)
                {
                    angleArray[i] = Math.Round(GeoTool.Get().PointDirection(line1.VertexList[i], line1.VertexList[i + 1]), 9);
                }                  
                else
                {
                    // The wrap edge from the last to the first vertex.
                    angleArray[i] = Math.Round(GeoTool.Get().PointDirection(line1.VertexList[i], line1.VertexList[0]), 9);
                }    
            }
            // The second line's directions are compared at the same indices, so the same outline
            // listed from another start vertex does not match.
            for (int i = 0; i < line2.VertexList.Count; i++)
            {
                if (i + 1 < line2.VertexList.Count)
                {
                    if (Math.Round(GeoTool.Get().PointDirection(line2.VertexList[i], line2.VertexList[i + 1]), 9) != angleArray[i])
                    {
                        return false;
                    }
                }
                else
                {
                    if (Math.Round(GeoTool.Get().PointDirection(line2.VertexList[i], line2.VertexList[0]), 9) != angleArray[i])
                    {
                        return false;
                    }
                }
            }


            // Every direction agreed after rounding to nine decimals.
            return true;
        }

        /// <summary>
        /// Returns the largest Y extent and the largest X extent over all polygons; the two may
        /// come from different polygons.
        /// </summary>
        public static bool CalculateDeltaDimensions(List<CommonDataNamedLine> polygonList, out double length, out double width)
        {
            // The out values stay 0 for an empty list.
            length = 0;
            width = 0;

            // Each polygon call overwrites length and width, so the maxima are kept in separate
            // variables.
            if (polygonList.Count > 0)
            {
                // Starting at double.MinValue lets the first successful polygon set both maxima.
                double maxLength = double.MinValue;
                double maxWidth = double.MinValue;
                bool success = false;
                foreach (CommonDataNamedLine polygon in polygonList)
                {
                    // Empty polygons return false and do not count.
                    if (CalculateDeltaDimensions(polygon, out length, out width))
                    {
                        if (length > maxLength)
                        {
                            maxLength = length;
                        }

                        if (width > maxWidth)
                        {
                            maxWidth = width;
                        }
                        success = true;
                    }
                }

                // Without any non-empty polygon, length and width hold the zeros of the last call.
                if (success)
                {
                    length = maxLength;
                    width = maxWidth;
                }

                return success;
            }

            // Empty list.
            return false;
        }

        /// <summary>
        /// length is the Y extent and width the X extent of the vertices, arc bulges not included.
        /// Example: (0,0), (4,0), (4,2) give length 2 and width 4.
        /// </summary>
        public static bool CalculateDeltaDimensions(CommonDataNamedLine polygon, out double length, out double width)
        {
            length = 0;
            width = 0;

            // No vertices: false with both values 0.
            if (polygon.VertexList.Count > 0)
            {
                // Extremes start at the opposite limits so the first vertex sets all four.
                double posLength = double.MinValue;
                double minLength = double.MaxValue;
                double posWidth = double.MinValue;
                double minWidth = double.MaxValue;

                foreach (CommonDataLineVertex vertex in polygon.VertexList)
                {
                    if (vertex.Y > posLength)
                    {
                        posLength = vertex.Y;
                    }

                    if (vertex.Y < minLength)
                    {
                        minLength = vertex.Y;
                    }

                    if (vertex.X > posWidth)
                    {
                        posWidth = vertex.X;
                    }


                    if (vertex.X < minWidth)
                    {
                        minWidth = vertex.X;
                    }

                }

                // A single vertex gives 0 for both.
                length = posLength - minLength;
                width = posWidth - minWidth;

                return true;
            }

            return false;
        }



        #endregion


        #region cliplines

        #region publicFunctions
        /// <summary>
        /// returns the clipping line inside of the objects
        /// </summary>
        /// <param name="hullcurve"></param>
        /// <param name="cuttingLine"></param>
        public static CommonDataNamedLine GetClippingHullcurveInside(CommonDataNamedLine hullcurve, CommonDataNamedLine cuttingLine, out HB_FloorEdgeLine resultEdgeLine, out bool isClipped)
        {

            // Takes the first polygon and first edge line of the list result; null when none.
            resultEdgeLine = null;

            List<HB_FloorEdgeLine> resultEdgeLineList = new List<HB_FloorEdgeLine>();
            // isClipped is passed straight through from the list overload.
            List<CommonDataNamedLine> polygonList = GetClippingHullcurvesInside(hullcurve, cuttingLine, out resultEdgeLineList, out isClipped);

            // Edge lines are added in step with the polygons, so index 0 of both belongs together.
            if (resultEdgeLineList.Count > 0)
            {
                resultEdgeLine = resultEdgeLineList[0];
            }

            // Further polygons are dropped.
            if (polygonList.Count > 0)
            {
                return polygonList[0];
            }
            return null;
        }

        /// <summary>
        /// returns the clipping line inside of the objects
        /// </summary>
        /// <param name="hullcurve"></param>
        /// <param name="cuttingLine"></param>
        public static List<CommonDataNamedLine> GetClippingHullcurvesInside(CommonDataNamedLine hullcurve, CommonDataNamedLine cuttingLine, out List<HB_FloorEdgeLine> resultEdgeLineList, out bool isClipped)
        {

            // inside true keeps the area shared by hullcurve and cutting line; forceValidHullcurve
            // is passed as true.
            return GetClippingHullcurvesPolygon(hullcurve, cuttingLine, out resultEdgeLineList, out isClipped, true, true);
        }


        /// <summary>
        /// returns the clipping line outside of the objects
        /// </summary>
        /// <param name="hullcurve"></param>
        /// <param name="cuttingLine"></param>
        public static CommonDataNamedLine GetClippingHullcurveOutside(CommonDataNamedLine hullcurve, CommonDataNamedLine cuttingLine, out HB_FloorEdgeLine resultEdgeLine, out bool isClipped)
        {

            // Outside variant of GetClippingHullcurveInside: first polygon and first edge line, or
            // null.
            resultEdgeLine = null;

            List<HB_FloorEdgeLine> resultEdgeLineList = new List<HB_FloorEdgeLine>();
            List<CommonDataNamedLine> polygonList = GetClippingHullcurvesOutside(hullcurve, cuttingLine, out resultEdgeLineList, out isClipped);

            if (resultEdgeLineList.Count > 0)
            {
                resultEdgeLine = resultEdgeLineList[0];
            }

            if (polygonList.Count > 0)
            {
                return polygonList[0];
            }
            return null;
        }

        /// <summary>
        /// returns the clipping line outside of the objects
        /// </summary>
        /// <param name="hullcurveList"></param>
        /// <param name="cuttingLine"></param>
        public static List<CommonDataNamedLine> GetClippingHullcurvesOutside(List<CommonDataNamedLine> hullcurveList, CommonDataNamedLine cuttingLine, out List<HB_FloorEdgeLine> resultEdgeLineList, out bool isClipped)
        {
            // Results of all hullcurves are concatenated in input order.
            resultEdgeLineList = new List<HB_FloorEdgeLine>();
            List<HB_FloorEdgeLine> resultEdgeLineListLocal = new List<HB_FloorEdgeLine>();
            List<CommonDataNamedLine> resultLineListFULL = new List<CommonDataNamedLine>();
            isClipped = false;
            bool isClippedLocal = false;

            // Each hullcurve is clipped alone against the same cutting line.
            foreach (CommonDataNamedLine hullcurve in hullcurveList)
            {
                resultLineListFULL.AddRange(GetClippingHullcurvesOutside(hullcurve, cuttingLine, out resultEdgeLineListLocal, out isClippedLocal));
                resultEdgeLineList.AddRange(resultEdgeLineListLocal);

                // isClipped is true when at least one hullcurve was actually cut.
                if (isClippedLocal == true)
                {
                    isClipped = true;
                }
            }

            return resultLineListFULL;
        }

        /// <summary>
        /// returns the clipping line outside of the objects
        /// </summary>
        /// <param name="hullcurve"></param>
        /// <param name="cuttingLine"></param>
        public static List<CommonDataNamedLine> GetClippingHullcurvesOutside(CommonDataNamedLine hullcurve, CommonDataNamedLine cuttingLine, out List<HB_FloorEdgeLine> resultEdgeLineList, out bool isClipped)
        {

            // inside false keeps the part of the hullcurve outside the cutting line.
            return GetClippingHullcurvesPolygon(hullcurve, cuttingLine, out resultEdgeLineList, out isClipped, false, true);
        }

        #endregion


        #region calculate



        #region GetClippingLines_NEW

        /// <summary>
        /// returns an list of polygons and an edgelinelist, generated by clippoing the hullcurve by the cuttingline, 
        /// </summary>
        /// <param name="hullcurve"></param>
        /// <param name="cuttingLine"></param>
        /// <param name="inside"></param>
        public static List<CommonDataNamedLine> GetClippingHullcurvesPolygon(CommonDataNamedLine hullcurve, CommonDataNamedLine cuttingLine, out List<HB_FloorEdgeLine> resultEdgeLineList, out bool isClipped, bool inside, bool forceValidHullcurve = true)
        {
            // Returns the traced polygons and an edge line per polygon. When the outlines do not
            // produce at least two crossings, or nothing was traced, a whole outline is returned
            // instead and isClipped stays false.
            resultEdgeLineList = new List<HB_FloorEdgeLine>();
            List<HB_FloorEdgeLine> resultEdgeLineListFULL = new List<HB_FloorEdgeLine>();
            List<CommonDataNamedLine> resultLineListFULL = new List<CommonDataNamedLine>();
            List<CommonDataNamedLine> localLineList = new List<CommonDataNamedLine>();

            // Set only at the end when real clipping produced polygons.
            isClipped = false;

            // force clockwise namedLines

            CommonDataNamedLine mainNamedLine = new CommonDataNamedLine();
            // Working copies so that reversing orientation does not alter the inputs.
            CommonDataNamedLine cuttingNamedLine = new CommonDataNamedLine();
            CommonDataNamedLine offsetedMainNamedLine = new CommonDataNamedLine();
            CommonDataNamedLine offsetedCuttingNamedLine = new CommonDataNamedLine();
            // Set when the hullcurve had to be reversed in outside mode, so the results are turned
            // back at the end.
            bool reverseResultLines = false;


            // Reused below for each copied vertex.
            CommonDataLineVertex tmpVertex = null;
            // The hullcurve is made clockwise by copying its vertices in reverse order.
            if (!isNamedLineClockwise(hullcurve))
            {
                for (int i = hullcurve.VertexList.Count - 1; i >= 0; i--)
                {
                    tmpVertex = hullcurve.VertexList[i].CreateCopy();
                    mainNamedLine.VertexList.Add(tmpVertex);
                }
                // In inside mode no reversal flag is set, so results stay clockwise.
                if (!inside)
                {
                    reverseResultLines = true;
                }
            }
            else
            {
                mainNamedLine = hullcurve.CreateCopy();
            }


            // The cutting line is made clockwise in inside mode and counter-clockwise in outside
            // mode, so the traced walk runs the right way round both outlines.
            if ((!isNamedLineClockwise(cuttingLine) && inside == true) || (!inside && isNamedLineClockwise(cuttingLine)))
            {
                for (int i = cuttingLine.VertexList.Count - 1; i >= 0; i--)
                {
                    tmpVertex = cuttingLine.VertexList[i].CreateCopy();
                    cuttingNamedLine.VertexList.Add(tmpVertex);
                }
            }
            else
            {
                cuttingNamedLine = cuttingLine.CreateCopy();
            }


            // create offset-lines
            offsetedMainNamedLine = ConvertPolylineToNamedLine(ConvertNamedLineToPolyline3D(mainNamedLine).CreateParallel(0.001, true));
            // The hullcurve is offset by 0.001 and the cutting line by -0.001. These offset copies
            // serve as tolerant outlines for the inside tests during tracing and in the fallback.
            offsetedCuttingNamedLine = ConvertPolylineToNamedLine(ConvertNamedLineToPolyline3D(cuttingNamedLine).CreateParallel(-0.001, true));


            // create intersectionPointlist
            List<GeoPoint> intersectionPoints = new List<GeoPoint>();
            // Crossings between the normalized cutting line and hullcurve, both flattened to 2D.
            GeoToolIntersection intersectionTool = new GeoToolIntersection();
            // The cutting line is passed first.
            intersectionTool.SetData(ConvertNamedLineToPolyline(cuttingNamedLine), ConvertNamedLineToPolyline(mainNamedLine));
            // Only absolute crossing points are requested.
            intersectionTool.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            // A failed Perform leaves the list empty, which leads to the fallback below.
            if (intersectionTool.Perform())
            {
                for (int i = 0; i < intersectionTool.GetCutCount(); i++)
                {
                    intersectionPoints.Add((GeoPoint)intersectionTool.GetCutPoint(i));
                }
            }
            // Crossings closer than 0.0003 to one already kept are merged, keeping the first.
            List<GeoPoint> switchedIntersectionPoint = new List<GeoPoint>();

            // Quadratic scan in input order.
            foreach (GeoPoint intersectionPointTmp in intersectionPoints)
            {
                bool add = true;
                foreach (GeoPoint intersectionPointTmp2 in switchedIntersectionPoint)
                {
                    // This tolerance is wider than the 0.00001 used for vertices, so
                    // near-duplicate crossings from adjacent segments merge.
                    if (GeoTool.Get().PointDistance(intersectionPointTmp2, intersectionPointTmp) <= 0.0003)
                    {
                        add = false;
                    }
                }
                if (add)
                {
                    switchedIntersectionPoint.Add(intersectionPointTmp);
                }
            }

            // Tracing needs at least two distinct crossings; with fewer the fallback decides the
            // result.
            if (switchedIntersectionPoint.Count > 1)
            {
                // Working polygon and its edges, replaced for every start point.
                CommonDataNamedLine localLine = new CommonDataNamedLine();
                HB_FloorEdgeLine localEdgeLines = new HB_FloorEdgeLine();
                List<HB_CutPoint> sortedCutPointList = new List<HB_CutPoint>();

                HB_CutPoint currentCutPoint = null;
                // Inside mode takes Z from the cutting line's first vertex and outside mode from
                // the hullcurve's, so every traced vertex gets that one Z.
                double localZ = cuttingLine.VertexList[0].Z;
                // The input lines are read here, not the reordered copies.
                if (inside == false)
                {
                    localZ = hullcurve.VertexList[0].Z;
                }

                // Each crossing is recorded once per outline it was stationed on, with station and
                // segment indices on that outline.
                List<HB_CutPoint> calculatedMainCutPointList = new List<HB_CutPoint>();
                List<HB_CutPoint> calculatedSecondCutPointList = new List<HB_CutPoint>();
                GeoPoint cutPoint = null;
                GeoPoint cutPointStation = new GeoPoint();
                double station = 0;
                int startIndex = 0;
                int endIndex = 0;
                int outerLineStartIndex = 0;
                int innerLineStartIndex = 0;
                int lastVertexCount = 0;
                // The walk gives up after this many switches in a row that added no vertex.
                int innerIterator_OFFSETADAPTIONTypeCounter = 4;
                // insideLine true means the walk currently follows the hullcurve; false means the
                // cutting line.
                bool insideLine = false;
                // Outside mode starts on the hullcurve, inside mode on the cutting line.
                if (inside == false)
                {
                    insideLine = true;
                }
                // Marks that the current trace has ended, either closed or abandoned.
                bool endlesslooper = false;

                // Counts switches between outlines that added no vertex.
                int CounterLocallyNoGain_endless = 0;
                HB_CutPoint? newCutPoint = null;
                // Axis definitions of both normalized outlines for stationing the crossings.
                EQPTAxisDef axisLine1 = baseModuleLineTool._Instance.GetAxisDef(mainNamedLine);
                EQPTAxisDef axisLine2 = baseModuleLineTool._Instance.GetAxisDef(cuttingNamedLine);

                // Each crossing is stationed on both outlines; one that fails on an outline is
                // missing from that outline's list.
                foreach (GeoPoint cutPointTmp in switchedIntersectionPoint)
                {
                    cutPoint = new GeoPoint();
                    cutPoint.X = cutPointTmp.X;
                    cutPoint.Y = cutPointTmp.Y;

                    cutPointStation = new GeoPoint();
                    // The station on the hullcurve plus the closest segment give the indices of
                    // the segment the crossing lies on.
                    bool resu = axisLine1.GetStationByPoint(cutPoint, out station, false);
                    if (resu)
                    {
                        // startIndex is the segment's first vertex, which the walk uses to find
                        // crossings per segment.
                        if (mainNamedLine.GetClosestSegment(station, ref cutPointStation, out startIndex, out endIndex))
                        {
                            newCutPoint = new HB_CutPoint(cutPointTmp, startIndex, endIndex, station);
                            calculatedMainCutPointList.Add(newCutPoint);
                        }
                    }
                    // The cutting line's station lookup is called with true and the hullcurve's
                    // with false.
                    resu = axisLine2.GetStationByPoint(cutPoint, out station, true);
                    if (resu)
                    {
                        if (cuttingNamedLine.GetClosestSegment(station, ref cutPointStation, out startIndex, out endIndex))
                        {
                            newCutPoint = new HB_CutPoint(cutPointTmp, startIndex, endIndex, station);
                            calculatedSecondCutPointList.Add(newCutPoint);
                        }
                    }
                }


                // Start points come from the outline the walk begins on: the cutting line in
                // inside mode, the hullcurve in outside mode.
                sortedCutPointList = calculatedSecondCutPointList;
                // Same condition as the starting mode, since insideLine still holds its first
                // value here.
                if (insideLine)
                {
                    sortedCutPointList = calculatedMainCutPointList;
                }




                // A trace is started from every crossing; the same polygon is usually found
                // several times and is filtered below.
                foreach (HB_CutPoint cutPointTmp in sortedCutPointList)
                {
                    currentCutPoint = cutPointTmp;

                    // Fresh polygon and edge line for this start point.
                    localLine = new CommonDataNamedLine();
                    localEdgeLines = new HB_FloorEdgeLine();

                    // All per-trace counters and flags are reset so each start point traces alone.
                    lastVertexCount = 0;
                    CounterLocallyNoGain_endless = 0;
                    innerIterator_OFFSETADAPTIONTypeCounter = 4;
                    insideLine = false;
                    if (inside == false)
                    {
                        insideLine = true;
                    }
                    endlesslooper = false;


                    // The trace starts at the crossing itself, at the chosen Z.
                    CommonDataLineVertex secondVertex = new CommonDataLineVertex();
                    secondVertex.X = currentCutPoint._CutPoint.X;
                    secondVertex.Y = currentCutPoint._CutPoint.Y;
                    secondVertex.Z = localZ;

                    localLine.VertexList.Add(secondVertex);



                    #region FOREVER LOOP
                    // Each pass walks one outline until it switches to the other or the trace
                    // ends.
                    while (true)
                    {
                        // Exact equality of the last and first vertex ends the trace as closed.
                        if (localLine.VertexList.Count > 1)
                        {
                            if (localLine.VertexList[0].X == localLine.VertexList[localLine.VertexList.Count - 1].X)
                            {
                                if (localLine.VertexList[0].Y == localLine.VertexList[localLine.VertexList.Count - 1].Y)
                                {
                                    endlesslooper = true;
                                    break;
                                }
                            }
                        }

                        // Too many switches in a row without a new vertex abandon the trace.
                        if (CounterLocallyNoGain_endless >= innerIterator_OFFSETADAPTIONTypeCounter)
                        {
                            endlesslooper = true;
                        }
                        else
                        {
                            // Otherwise the newest vertex is checked against earlier ones for a
                            // repeat.
                            int iterator_X = 0;
                            // Index of the newest vertex.
                            int lastNonChanged_Length_BUG = localLine.VertexList.Count - 1;
                            // The two entries just before the newest vertex are not compared.
                            for (iterator_X = 0; iterator_X < lastNonChanged_Length_BUG-1; iterator_X++)
                            {
                                // A repeat within 0.00001 ends the trace.
                                if (GeoTool.Get().PointDistance(localLine.VertexList[iterator_X], localLine.VertexList[lastNonChanged_Length_BUG]) <= 0.00001)
                                {
                                    // Returning to the first vertex closes the polygon; a repeat
                                    // elsewhere ends the trace unclosed, and such traces are
                                    // dropped below.
                                    if(iterator_X == 0)
                                    {
                                        // Close is only called here, because the polygon is traced
                                        // from a crossing and needs its first point repeated at
                                        // the end.
                                        localLine.Close(); // SCHLIEßEN; DA AM ANFANG GANZ SPEZIFISCH GEARBERITET WIRD... TINE BEDARF KEIN LETZTESGLEICHES PUNKTE; ABER AM ENDE GUT
                                    }
                                    endlesslooper = true;
                                    break;                                
                                }
                            }

                        }
                        // Ends the trace for any of the reasons above.
                        if (endlesslooper)
                        {
                            break;
                        }
                        //#########DETERMINED PART ON OUTSIDE / INSIDE LINE
                        if (insideLine)
                        {
                            #region LOOP INSIDE TRUE
                            // normal
                            outerLineStartIndex = currentCutPoint._StartIndex;
                            // The walk along the hullcurve starts at the segment of the current
                            // crossing.
                            innerLineStartIndex = outerLineStartIndex;
                            // The index after the start, wrapped to 0, is used to detect a full
                            // loop.
                            int nextVertexIndexMain = innerLineStartIndex + 1;
                            if (nextVertexIndexMain == mainNamedLine.VertexList.Count)
                            {
                                nextVertexIndexMain = 0;
                            }

                            // Counts vertex steps in this walk.
                            int oneViewInnerSolvedCOUNTER = 0;
                            // The index wraps back to 0 below, so this bound holds and the loop
                            // ends only through a break.
                            while (innerLineStartIndex < mainNamedLine.VertexList.Count)
                            {
                                // Incremented on every pass.
                                oneViewInnerSolvedCOUNTER++;
                                // After two steps, arriving at the index after the start means the
                                // hullcurve was walked round, and the trace is abandoned.
                                if (oneViewInnerSolvedCOUNTER > 2)
                                {

                                    // Full loop detected.
                                    if (nextVertexIndexMain == innerLineStartIndex)
                                    {
                                        endlesslooper = true;
                                        break;
                                    }
                                }

                                // On the starting segment the vertex is skipped because the walk
                                // begins mid-segment at the crossing.
                                if (innerLineStartIndex != outerLineStartIndex)
                                {
                                    // Marks that the starting segment has been left, so later
                                    // segments take all their crossings.
                                    outerLineStartIndex = -1;

                                    // A vertex equal to the last traced one is not added again.
                                    if (GeoTool.Get().PointDistance(mainNamedLine.VertexList[innerLineStartIndex], localLine.VertexList[localLine.VertexList.Count - 1]) > 0.00001)
                                    {
                                        // Inside mode takes every hullcurve vertex; outside mode
                                        // only those not inside the cutting line.
                                        if (inside == true || (!inside && !isPointInsidePolyline(cuttingNamedLine, new GeoPoint(mainNamedLine.VertexList[innerLineStartIndex]))))
                                        {

                                            // Hullcurve vertices are added with edge flag false.
                                            addClippingVertex(mainNamedLine.VertexList[innerLineStartIndex].X, mainNamedLine.VertexList[innerLineStartIndex].Y, localZ, ref localLine, ref localEdgeLines, mainNamedLine, false);

                                        }
                                        else
                                        {
                                            // A hullcurve vertex inside the cutting line switches
                                            // the walk to the cutting line at the current
                                            // crossing's counterpart.
                                            currentCutPoint = findCutPointCoordinates(calculatedSecondCutPointList, currentCutPoint);

                                            // A switch that added nothing since the previous one
                                            // raises the no-gain counter.
                                            if (localLine.VertexList.Count != lastVertexCount)
                                            {
                                                lastVertexCount = localLine.VertexList.Count;
                                                CounterLocallyNoGain_endless = 0;
                                            }
                                            else
                                            {
                                                CounterLocallyNoGain_endless++;
                                            }
                                            // Continue on the cutting line.
                                            insideLine = false;
                                            break;
                                        }
                                    }
                                }

                                // mit den Schnittpunkten auffüllen...
                                List<HB_CutPoint> sortedCutPoitns22 = sortCutPointList(calculatedMainCutPointList, innerLineStartIndex);

                                // Set when the trace restarts from a crossing on the hullcurve.
                                bool internalBreak = false;
                                // Crossings on this segment in comparer order; only the first one
                                // that passes is used.
                                foreach (HB_CutPoint tmpVertexTmp in sortedCutPoitns22)
                                {
                                    // On the starting segment only crossings beyond the current
                                    // station count.
                                    if (innerLineStartIndex == outerLineStartIndex)
                                    {
                                        // Crossings behind or at the current one are passed over.
                                        if (tmpVertexTmp._Station <= currentCutPoint._Station)
                                        {
                                            continue;
                                        }
                                    }

                                    // The crossing is added unless it repeats the last vertex.
                                    if (GeoTool.Get().PointDistance(tmpVertexTmp._CutPoint, localLine.VertexList[localLine.VertexList.Count - 1]) > 0.00001)
                                    {
                                        addClippingVertex(tmpVertexTmp._CutPoint.X, tmpVertexTmp._CutPoint.Y, localZ, ref localLine, ref localEdgeLines, mainNamedLine, false);
                                    }

                                    // In outside mode a vertex that ended up inside the shrunken
                                    // cutting line is removed, and the walk goes on from this
                                    // crossing on the hullcurve.
                                    if (inside == false)
                                    {
                                        // The vertex before the crossing is tested against the
                                        // offset cutting line, with tolerance 0.
                                        if (isPointInsideOrOnPolyline(offsetedCuttingNamedLine, new GeoPoint(localLine.VertexList[localLine.VertexList.Count - 2]),0))
                                        {
                                            currentCutPoint = tmpVertexTmp;
                                            // Removes that vertex.
                                            localLine.VertexList.RemoveAt(localLine.VertexList.Count - 2); //offset
                                            internalBreak = true;
                                            break;
                                        }
                                    }
                                    // Otherwise the walk switches to the cutting line at this
                                    // crossing's counterpart.
                                    currentCutPoint = findCutPointCoordinates(calculatedSecondCutPointList, tmpVertexTmp);
                                    insideLine = false;
                                    break;
                                }


                                // A switch ends this hullcurve walk.
                                if (!insideLine)
                                {
                                    break;
                                }
                                if (internalBreak)
                                {
                                    break;
                                }

                                // Next hullcurve vertex, wrapping past the end.
                                innerLineStartIndex++;
                                if (innerLineStartIndex == mainNamedLine.VertexList.Count)
                                {
                                    innerLineStartIndex = 0;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region LOOP INSIDE FALSE
                            // normal
                            outerLineStartIndex = currentCutPoint._StartIndex;
                            // The walk along the cutting line mirrors the hullcurve walk, using
                            // the cutting line's indices.
                            innerLineStartIndex = outerLineStartIndex;
                            int nextVertexIndexMain = innerLineStartIndex + 1;
                            if (nextVertexIndexMain == cuttingNamedLine.VertexList.Count)
                            {
                                nextVertexIndexMain = 0;
                            }


                            // Same loop guard as the hullcurve walk.
                            int oneViewInnerSolvedCOUNTER = 0;
                            while (innerLineStartIndex < cuttingNamedLine.VertexList.Count)
                            {
                                oneViewInnerSolvedCOUNTER++;
                                if (oneViewInnerSolvedCOUNTER > 2)
                                {

                                    if (nextVertexIndexMain == innerLineStartIndex)
                                    {
                                        endlesslooper = true;
                                        break;
                                    }
                                }

                                // The starting segment's vertex is skipped, as above.
                                if (innerLineStartIndex != outerLineStartIndex)
                                {
                                    outerLineStartIndex = -1;

                                    // Repeats of the last vertex are not added.
                                    if (GeoTool.Get().PointDistance(cuttingNamedLine.VertexList[innerLineStartIndex], localLine.VertexList[localLine.VertexList.Count - 1]) > 0.00001)
                                    {
                                        // Cutting-line vertices inside or on the enlarged
                                        // hullcurve are kept.
                                        if (isPointInsideOrOnPolyline(offsetedMainNamedLine, new GeoPoint(cuttingNamedLine.VertexList[innerLineStartIndex]), 0))
                                        {
                                            // Added with edge flag true, so the edge's inside
                                            // state is worked out against the hullcurve.
                                            addClippingVertex(cuttingNamedLine.VertexList[innerLineStartIndex].X, cuttingNamedLine.VertexList[innerLineStartIndex].Y, localZ, ref localLine, ref localEdgeLines, mainNamedLine, true);
                                        }
                                        else
                                        {
                                            // A vertex outside switches back to the hullcurve at
                                            // the counterpart of the current crossing.
                                            currentCutPoint = findCutPointCoordinates(calculatedMainCutPointList, currentCutPoint);                                                                                        
                                            if (localLine.VertexList.Count != lastVertexCount)
                                            {
                                                lastVertexCount = localLine.VertexList.Count;
                                                CounterLocallyNoGain_endless = 0;
                                            }
                                            else
                                            {                                              
                                                CounterLocallyNoGain_endless++;
                                            }
                                            // Continue on the hullcurve.
                                            insideLine = true;
                                            break;
                                        }
                                    }
                                }

                                // mit den Schnittpunkten auffüllen...
                                List<HB_CutPoint> sortedCutPoitns23 = sortCutPointList(calculatedSecondCutPointList, innerLineStartIndex);

                                // Set when the walk stays on the cutting line from a new crossing.
                                bool internalBreak = false;
                                // Crossings on this cutting-line segment, filtered as on the
                                // hullcurve.
                                foreach (HB_CutPoint tmpVertexTmp in sortedCutPoitns23)
                                {
                                    if (innerLineStartIndex == outerLineStartIndex)
                                    {
                                        if (tmpVertexTmp._Station <= currentCutPoint._Station)
                                        {
                                            continue;
                                        }
                                    }

                                    // The crossing is added unless it repeats the last vertex.
                                    if (GeoTool.Get().PointDistance(tmpVertexTmp._CutPoint, localLine.VertexList[localLine.VertexList.Count - 1]) > 0.00001)
                                    {
                                        addClippingVertex(tmpVertexTmp._CutPoint.X, tmpVertexTmp._CutPoint.Y, localZ, ref localLine, ref localEdgeLines, mainNamedLine, true);
                                    }

                                    // In inside mode the walk stays on the cutting line and
                                    // continues from this crossing.
                                    if (inside == true)
                                    {
                                        // The crossing becomes the new start of the walk.
                                        currentCutPoint = tmpVertexTmp;
                                        internalBreak = true;
                                        break;
                                    }
                                    // Outside mode switches to the hullcurve here.
                                    currentCutPoint = findCutPointCoordinates(calculatedMainCutPointList, tmpVertexTmp);
                                    insideLine = true;
                                    break;
                                }


                                // A switch ends the cutting-line walk.
                                if (insideLine)
                                {
                                    break;
                                }
                                if (internalBreak)
                                {
                                    break;
                                }

                                // Next cutting-line vertex with wrap-around.
                                innerLineStartIndex++;
                                if (innerLineStartIndex == cuttingNamedLine.VertexList.Count)
                                {
                                    innerLineStartIndex = 0;
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion






                    // Only traces with at least three vertices whose end returns to the start
                    // within 0.00001 become result polygons.
                    if (localLine.VertexList.Count > 2)
                    {
                        // Unclosed traces are dropped with their edges.
                        if (GeoTool.Get().PointDistance(localLine.VertexList[0], localLine.VertexList[localLine.VertexList.Count - 1]) <= 0.00001)
                        {
                            localLineList.Add(localLine);
                            resultEdgeLineListFULL.Add(localEdgeLines);
                        }
                    }
                }



                // Traced polygons are merged into the result, skipping repeats of one already
                // kept.
                if (localLineList.Count > 0)
                {
                    #region SAME LINKS
                    // Position of the kept polygon, used to take its edge line.
                    int iterator = 0;
                    bool add55 = true;
                    bool sameLinkCounter = false;
                    int LocalIteratorEdgeLine = 0;
                    bool iteratedToSameVertices = false;
                    // Each polygon is compared with every polygon already accepted.
                    foreach (CommonDataNamedLine tmpLine in localLineList)
                    {
                        add55 = true;


                        // The lists start empty, so the first traced polygon is always accepted.
                        foreach (CommonDataNamedLine line2 in resultLineListFULL)
                        {
                            sameLinkCounter = false;


                            // A different vertex count means a different polygon.
                            if (tmpLine.VertexList.Count != line2.VertexList.Count)
                            {
                                sameLinkCounter = true;
                            }
                            else
                            {
                                // Finds where the first vertex occurs in the accepted polygon and
                                // checks the rest in order from there.
                                LocalIteratorEdgeLine = 0;
                                iteratedToSameVertices = false;
                                // Compares vertex by vertex from that offset.
                                for (int i = 0; i < tmpLine.VertexList.Count; i++)
                                {
                                    // The offset is set once, at the first vertex.
                                    if (i == 0)
                                    {
                                        // Scans the accepted polygon for the first match.
                                        for (int j = 0; j < line2.VertexList.Count; j++)
                                        {
                                            if (GeoTool.Get().PointDistance(tmpLine.VertexList[i], line2.VertexList[j]) <= 0.00001)
                                            {
                                                // The first match fixes the offset.
                                                iteratedToSameVertices = true;
                                                // The offset is the index difference between the two
                                                // polygons.
                                                LocalIteratorEdgeLine = j - i;
                                                break;
                                            }
                                        }
                                    }
                                    // Without a match for the first vertex the polygons differ.
                                    if (iteratedToSameVertices)
                                    {
                                        // Past the end the comparison goes on at index 1, since
                                        // closed polygons repeat index 0 at the end. Example:
                                        // offset 3 in a five-vertex list checks i = 2 against
                                        // index 1.
                                        if (i + LocalIteratorEdgeLine >= line2.VertexList.Count)
                                        {
                                            // From then on i + offset is 1.
                                            LocalIteratorEdgeLine = 0 - i + 1;
                                        }
                                        // Any vertex pair further apart than 0.00001 makes the
                                        // polygons differ.
                                        if (GeoTool.Get().PointDistance(tmpLine.VertexList[i], line2.VertexList[i + LocalIteratorEdgeLine]) > 0.00001)
                                        {
                                            sameLinkCounter = true;
                                            break;
                                        }

                                    }
                                    else
                                    {
                                        sameLinkCounter = true;
                                        break;
                                    }
                                }
                            }


                            // Equal to an accepted polygon: this one is not added.
                            if (sameLinkCounter == false)
                            {
                                add55 = false;
                                break;
                            }
                        }

                        // New polygons are added with their own edge line, found through the
                        // polygon's position in localLineList.
                        if (add55)
                        {
                            // IndexOf uses reference equality, so it returns this polygon's own
                            // position.
                            iterator = localLineList.IndexOf(tmpLine);
                            resultLineListFULL.Add(tmpLine);
                            resultEdgeLineList.Add(resultEdgeLineListFULL[iterator]);
                        }
                    }
                    #endregion
                }
            }


            #region REVERSE LIST
            // Outside mode with a reversed hullcurve turns each result polygon and edge line back
            // to the input's orientation.
            if (reverseResultLines == true)
            {
                // localLineList is reused to hold the reversed polygons.
                CommonDataNamedLine localLineInverse = null;
                // The traced polygons are no longer needed.
                localLineList.Clear();
                foreach (CommonDataNamedLine reverseLine in resultLineListFULL)
                {
                    localLineInverse = new CommonDataNamedLine();
                    for (int j = reverseLine.VertexList.Count - 1; j >= 0; j--)
                    {
                        tmpVertex = reverseLine.VertexList[j].CreateCopy();
                        localLineInverse.VertexList.Add(tmpVertex);
                    }
                    localLineList.Add(localLineInverse);
                }
                resultLineListFULL.Clear();
                resultLineListFULL.AddRange(localLineList);

                // edgeline
                HB_FloorEdgeLine localEdgeLineInverse2;
                // The edge lines are rebuilt in reverse order with start and end swapped.
                resultEdgeLineListFULL.Clear();
                foreach (HB_FloorEdgeLine edgeLine in resultEdgeLineList)
                {
                    // One reversed edge line per result edge line.
                    localEdgeLineInverse2 = new HB_FloorEdgeLine();
                    // Edges are walked from the last to the first.
                    for (int j = edgeLine.EdgeList.Count - 1; j >= 0; j--)
                    {
                        HB_FloorEdge localEdge = edgeLine.EdgeList[j].CreateCopy();
                        localEdge.SP = edgeLine.EdgeList[j].EP;
                        localEdge.EP = edgeLine.EdgeList[j].SP;



                        // Each edge is added with start and end points swapped and its two indices
                        // swapped, keeping its inside flag.
                        localEdgeLineInverse2.AddEdge(edgeLine.EdgeList[j].EP, edgeLine.EdgeList[j].SP, edgeLine.EdgeList[j].Indexe, edgeLine.EdgeList[j].Indexa, edgeLine.EdgeList[j].Inside);
                    }
                    resultEdgeLineListFULL.Add(localEdgeLineInverse2);
                }



                resultEdgeLineList.Clear();
                resultEdgeLineList.AddRange(resultEdgeLineListFULL);
            }

            #endregion


            #region IF LISTE NULL, GESAMTE FLÄCHE ÜBERGEBEN
            // Fallback when clipping did not run or produced nothing.
            var invalidHullcurve = false;
            // Fewer than two distinct crossings.
            if (switchedIntersectionPoint.Count < 2)
            {
                invalidHullcurve = true;
            }
            else if (resultLineListFULL.Count == 0)
            {
                invalidHullcurve = true;
            }

            // The fallback runs after the reversal, so its polygons keep the normalized
            // orientation.
            if (invalidHullcurve)
            {
                // True when every cutting-line vertex lies inside or on the enlarged hullcurve.
                bool internalInside = true;
                foreach (CommonDataLineVertex tmpVertex2 in cuttingNamedLine.VertexList)
                {
                    if (!isPointInsideOrOnPolyline(offsetedMainNamedLine, new GeoPoint(tmpVertex2), 0))
                    {
                        internalInside = false;
                        break;
                    }
                }
                
                // True when every hullcurve vertex lies inside or on the cutting line.
                var insideOutOnFull = true;
                foreach (CommonDataLineVertex vertex in mainNamedLine.VertexList)
                {
                    if (!isPointInsideOrOnPolyline(cuttingNamedLine, new GeoPoint(vertex), 0))
                    {
                        insideOutOnFull = false;
                        break;
                    }
                }


                // Cutting line inside the hullcurve: inside mode returns the cutting line with
                // inside edges, outside mode the hullcurve with outside edges.
                if (internalInside)
                {
                    if (inside)
                    {
                        resultLineListFULL.Add(cuttingNamedLine);
                        resultEdgeLineList.Add(HB_FloorEdgeLine.CreateNewEdgeLineInside(resultLineListFULL[0]));
                    }
                    else
                    {
                        resultLineListFULL.Add(mainNamedLine);
                        resultEdgeLineList.Add(HB_FloorEdgeLine.CreateNewEdgeLineOutside(resultLineListFULL[0]));
                    }
                }
                else
                {
                    // Hullcurve inside the cutting line: inside mode returns the hullcurve with
                    // inside edges, outside mode the cutting line with outside edges.
                    if(insideOutOnFull)
                    {
                        if (inside)
                        {
                            resultLineListFULL.Add(mainNamedLine);
                            resultEdgeLineList.Add(HB_FloorEdgeLine.CreateNewEdgeLineInside(resultLineListFULL[0]));
                        }
                        else
                        {
                            resultLineListFULL.Add(cuttingNamedLine);
                            resultEdgeLineList.Add(HB_FloorEdgeLine.CreateNewEdgeLineOutside(resultLineListFULL[0]));
                        }
                    }
                    else
                    { 
                        // Neither contains the other: both modes return one whole outline with
                        // outside edges, the cutting line for inside mode and the hullcurve for
                        // outside mode.
                        if (inside)
                        {
                            resultLineListFULL.Add(cuttingNamedLine);
                            resultEdgeLineList.Add(HB_FloorEdgeLine.CreateNewEdgeLineOutside(resultLineListFULL[0]));
                        }
                        else
                        {
                            resultLineListFULL.Add(mainNamedLine);
                            resultEdgeLineList.Add(HB_FloorEdgeLine.CreateNewEdgeLineOutside(resultLineListFULL[0]));
                        }
                    }
                }
            }
            else
            {
                // Reached only when tracing produced at least one polygon.
                isClipped = true;
            }

            // Returns the normalized copies or the traced polygons, never the input objects.
            return resultLineListFULL;
            #endregion
        }


        /// <summary>
        /// compares both namedlines and tranfers the codes, contructionCodes and edgeTypes
        /// </summary>
        /// <param name="originalLine"></param>
        /// <param name="changedLine"></param>
        public static void TransferLineCode(CommonDataNamedLine originalLine, CommonDataNamedLine changedLine)
        {
            // Every changed vertex takes Code, EdgeType and ConstructionType from any original
            // vertex within 0.00001 in 3D; later matches overwrite earlier ones.
            foreach(CommonDataLineVertex changedVertex in changedLine.VertexList)
            {
                foreach(CommonDataLineVertex originalVertex in originalLine.VertexList)
                {
                    // Vertices with no match keep their own values.
                    if(GeoTool.Get().PointDistance3D(changedVertex, originalVertex) <= 0.00001)
                    {
                        changedVertex.Code = originalVertex.Code;
                        changedVertex.EdgeType = originalVertex.EdgeType;
                        changedVertex.ConstructionType = originalVertex.ConstructionType;
                    }
                }
            }
        }


        /// <summary>
        /// add the clippingPoint and add its edge
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="resultClippingLine"></param>
        /// <param name="resultEdgeLine"></param>
        /// <param name="hullcurve"></param>
        /// <param name="inside"></param>
        private static void addClippingVertex(double x, double y, double z, ref CommonDataNamedLine resultClippingLine, ref HB_FloorEdgeLine resultEdgeLine, CommonDataNamedLine hullcurve, bool inside)
        {
            // The vertex gets only coordinates; codes and types stay empty until TransferLineCode
            // copies them.
            CommonDataLineVertex vertexTmp = new CommonDataLineVertex();

            vertexTmp.X = x;
            vertexTmp.Y = y;
            vertexTmp.Z = z;
            resultClippingLine.VertexList.Add(vertexTmp);



            // The edge from the previous vertex to this one is added right away, so edges stay in
            // step with vertices.
            addClippingEdge(ref resultEdgeLine, resultClippingLine, hullcurve, inside);
        }

        /// <summary>
        /// adds the edges to the edgeLine
        /// </summary>
        /// <param name="resultEdgeLine"></param>
        /// <param name="resultClippingLine"></param>
        /// <param name="hullcurve"></param>
        /// <param name="inside"></param>
        private static void addClippingEdge(ref HB_FloorEdgeLine resultEdgeLine, CommonDataNamedLine resultClippingLine, CommonDataNamedLine hullcurve, bool inside)
        {
            // No edge is added for the first vertex.
            if (resultClippingLine.VertexList.Count > 1)
            {
                // The edge indices are the positions of the last two vertices.
                int startEdgeIndex = resultClippingLine.VertexList.Count - 2;
                int endEdgeIndex = resultClippingLine.VertexList.Count - 1;

                // The flag passed in is the edge's origin: true for cutting-line edges, false for
                // hullcurve edges.
                resultEdgeLine.AddEdge(resultClippingLine.VertexList[startEdgeIndex], resultClippingLine.VertexList[endEdgeIndex], startEdgeIndex, endEdgeIndex, inside);
                if (inside)
                {
                    // For cutting-line edges the flag is replaced by IsInsidePolygon against the
                    // hullcurve.
                    resultEdgeLine.EdgeList[resultEdgeLine.EdgeList.Count - 1].Inside = resultEdgeLine.EdgeList[resultEdgeLine.EdgeList.Count - 1].IsInsidePolygon(hullcurve);
                }
            }

        }

        /// <summary>
        /// gets a list of CutPoints, and checks, if the startIndex is equal to the checkIndex
        /// </summary>
        /// <param name="cutPointList"></param>
        /// <param name="checkIndex"></param>
        private static List<HB_CutPoint> sortCutPointList(List<HB_CutPoint> cutPointList, int checkIndex)
        {
            // Without a distance point the comparer gets null.
            return sortCutPointList(cutPointList, null, checkIndex);
        }

        /// <summary>
        /// gets a list of CutPoints, and checks, if the startIndex is equal to the checkIndex
        /// </summary>
        /// <param name="cutPointList"></param>
        /// <param name="distancePoint"></param>
        /// <param name="checkIndex"></param>
        private static List<HB_CutPoint> sortCutPointList(List<HB_CutPoint> cutPointList, GeoPoint distancePoint, int checkIndex)
        {
            // Only crossings whose segment starts at checkIndex are kept, so the walk handles one
            // segment at a time.
            List<HB_CutPoint> localCutPointList = new List<HB_CutPoint>();

            foreach (HB_CutPoint cutPointTmp in cutPointList)
            {
                // Crossings on other segments are left out.
                if (checkIndex == cutPointTmp._StartIndex)
                {
                    localCutPointList.Add(cutPointTmp);
                }
            }


            // The order is set by CutPointComparer, built with the given distance point.
            CutPointComparer cutPointComparer = new CutPointComparer(distancePoint);
            localCutPointList.Sort(cutPointComparer);

            return localCutPointList;

        }

        /// <summary>
        /// returns the correct cutPoint from the cutPointList
        /// </summary>
        /// <param name="cutPointList"></param>
        /// <param name="cutPoint"></param>
        private static HB_CutPoint findCutPointCoordinates(List<HB_CutPoint> cutPointList, HB_CutPoint cutPoint)
        {
            // Finds the entry with exactly the same coordinates in the other outline's list; both
            // lists are built from the same crossing points.
            foreach (HB_CutPoint tmpCutPoint in cutPointList)
            {
                if (cutPoint._CutPoint.X == tmpCutPoint._CutPoint.X)
                {
                    if (cutPoint._CutPoint.Y == tmpCutPoint._CutPoint.Y)
                    {
                        return tmpCutPoint;
                    }
                }
            }

            // No counterpart: the input is returned, so the walk continues from the same crossing.
            return cutPoint;
        }
        #endregion





        #endregion

        #endregion


        #region stationAreas
        /// <summary>
        /// returns the station areas of the wall line which lie inside the hullcurve of the height offset
        /// </summary>
        /// <param name="heightOffsetObject"></param>
        /// <param name="localGeschossversatzHullcurve"></param>
        /// <param name="localWallLine"></param>
        public static List<HB_Stationsbereich> getLinkedWallStationAreaList(HB_interface_heightOffsetObject heightOffsetObject, CommonDataNamedLine localGeschossversatzHullcurve, GeoLine localWallLine)
        {
            // Returns the wall stations between crossings whose midpoint lies inside or on the
            // hullcurve; each area is tied to heightOffsetObject.
            List<HB_Stationsbereich> stationAreaList = new List<HB_Stationsbereich>();
            List<GeoPoint> cutPointList = new List<GeoPoint>();
            // The wall line is crossed with the flattened hullcurve.
            GeoToolIntersection intersectionTool = new GeoToolIntersection();
            intersectionTool.SetData(localWallLine, ConvertNamedLineToPolyline(localGeschossversatzHullcurve));
            intersectionTool.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            if (intersectionTool.Perform())
            {
                for (int i = 0; i < intersectionTool.GetCutCount(); i++)
                {
                    cutPointList.Add((GeoPoint)intersectionTool.GetCutPoint(i));
                }
            }
            // Merges crossings within 0.00001.
            List<GeoPoint> singleCutPointList = RemoveDoublePoints(cutPointList);

            // Tolerance for the inside-or-on tests below.
            double tolerance = 0.001;
            // The wall axis is a two-point line at Z 0, so stations run from its start point.
            CommonDataNamedLine wallAxisLine = new CommonDataNamedLine();
            wallAxisLine.AddPoint(localWallLine.SP.X, localWallLine.SP.Y, 0, 0);
            wallAxisLine.AddPoint(localWallLine.EP.X, localWallLine.EP.Y, 0, 0);

            // Each crossing gives one station.
            List<double> stationList = new List<double>();
            foreach (GeoPoint cutPoint in singleCutPointList)
            {
                stationList.Add(getStationOnAxis(wallAxisLine, cutPoint.X, cutPoint.Y, false));
            }

            // A wall start inside or on the hullcurve adds station 0-end unless it is already a
            // crossing.
            if (isPointInsideOrOnPolyline(localGeschossversatzHullcurve, localWallLine.SP, tolerance))
            {
                // Avoids a double station at a crossing that lies on the wall end.
                if (!isPointAlreadyInList(singleCutPointList, localWallLine.SP))
                {
                    stationList.Add(getStationOnAxis(wallAxisLine, localWallLine.SP.X, localWallLine.SP.Y, false));
                }
            }
            if (isPointInsideOrOnPolyline(localGeschossversatzHullcurve, localWallLine.EP, tolerance))
            {
                if (!isPointAlreadyInList(singleCutPointList, localWallLine.EP))
                {
                    stationList.Add(getStationOnAxis(wallAxisLine, localWallLine.EP.X, localWallLine.EP.Y, false));
                }
            }

            // Stations are sorted ascending.
            List<double> sortedStationList = stationList.OrderBy(station => station).ToList();
            // Each pair of neighbouring stations forms a candidate interval.
            for (int i = 1; i < sortedStationList.Count; i++)
            {
                double startStation = sortedStationList[i - 1];
                double endStation = sortedStationList[i];
                // The interval counts only if its midpoint lies inside or on the hullcurve.
                // Example: crossings at 3 and 7 on a 10-long wall with both ends outside give one
                // area 3-7.
                double midStation = startStation + (endStation - startStation) / 2;
                GeoPoint midPoint = getPointOnAxis(wallAxisLine, midStation);
                // The midpoint test tells inside stretches from outside stretches between the same
                // crossings.
                if (isPointInsideOrOnPolyline(localGeschossversatzHullcurve, midPoint, tolerance))
                {
                    stationAreaList.Add(new HB_Stationsbereich(heightOffsetObject, startStation, endStation));
                }
            }

            return stationAreaList;
        }

        /// <summary>
        /// returns the overlapping station areas of both lists
        /// </summary>
        /// <param name="mainStationAreaList"></param>
        /// <param name="parallelStationAreaList"></param>
        public static List<HB_Stationsbereich> getCommonStationAreaList(List<HB_Stationsbereich> mainStationAreaList, List<HB_Stationsbereich> parallelStationAreaList)
        {
            // Returns the overlaps between each main area and each parallel area, without
            // duplicates.
            List<HB_Stationsbereich> commonStationAreaList = new List<HB_Stationsbereich>();
            HB_Stationsbereich commonStationArea = null;

            // Every main area is compared with every parallel area.
            foreach (HB_Stationsbereich mainStationArea in mainStationAreaList)
            {
                foreach (HB_Stationsbereich parallelStationArea in parallelStationAreaList)
                {
                    // Areas of different height offsets are skipped only when both carry a link.
                    if (mainStationArea._HeightOffsetLink != null && parallelStationArea._HeightOffsetLink != null)
                    {
                        if (mainStationArea._HeightOffsetLink._InternalGuid != parallelStationArea._HeightOffsetLink._InternalGuid)
                        {
                            continue;
                        }
                    }

                    // Overlap cases are tried in order; the first match is taken.
                    bool found = false;
                    // parallel area inside the main area
                    if (parallelStationArea._StartStation >= mainStationArea._StartStation && parallelStationArea._StartStation <= mainStationArea._EndStation
                        && parallelStationArea._EndStation >= mainStationArea._StartStation && parallelStationArea._EndStation <= mainStationArea._EndStation)
                    {
                        // Parallel area inside the main area: the parallel area is copied with its
                        // own height offset.
                        commonStationArea = new HB_Stationsbereich(parallelStationArea.GetHeightOffset(), parallelStationArea._StartStation, parallelStationArea._EndStation);
                        found = true;
                    }

                    // main area inside the parallel area
                    if (!found)
                    {
                        // Main area inside the parallel area: the main area is copied.
                        if (mainStationArea._StartStation >= parallelStationArea._StartStation && mainStationArea._StartStation <= parallelStationArea._EndStation
                            && mainStationArea._EndStation >= parallelStationArea._StartStation && mainStationArea._EndStation <= parallelStationArea._EndStation)
                        {
                            // Uses the main area's height offset.
                            commonStationArea = new HB_Stationsbereich(mainStationArea.GetHeightOffset(), mainStationArea._StartStation, mainStationArea._EndStation);
                            found = true;
                        }
                    }

                    // partial overlapping
                    if (!found)
                    {
                        // Partial overlap where the parallel area starts inside the main area.
                        // Example: main 2-8 and parallel 5-12 give 5-8 with the parallel's height
                        // offset.
                        if (parallelStationArea._StartStation >= mainStationArea._StartStation && parallelStationArea._StartStation <= mainStationArea._EndStation)
                        {
                            // The overlap ends at the main area's end.
                            commonStationArea = new HB_Stationsbereich(parallelStationArea.GetHeightOffset(), parallelStationArea._StartStation, mainStationArea._EndStation);
                            found = true;
                        }
                        else if (parallelStationArea._EndStation >= mainStationArea._StartStation && parallelStationArea._EndStation <= mainStationArea._EndStation)
                        {
                            // Parallel area ends inside the main area. Example: main 2-8 and
                            // parallel 0-4 give 2-4 with the main area's height offset.
                            commonStationArea = new HB_Stationsbereich(mainStationArea.GetHeightOffset(), mainStationArea._StartStation, parallelStationArea._EndStation);
                            found = true;
                        }
                    }

                    // Disjoint areas yield nothing; exact repeats are skipped.
                    if (found && !isStationAreaAlreadyInList(commonStationAreaList, commonStationArea))
                    {
                        commonStationAreaList.Add(commonStationArea);
                    }
                }
            }

            return commonStationAreaList;
        }
        #endregion


        #region OtherPointLineTests
        /// <summary>
        /// check if the stationArea is already in the list
        /// </summary>
        /// <param name="stationAreaList"></param>
        /// <param name="stationArea"></param>
        public static bool isStationAreaAlreadyInList(List<HB_Stationsbereich> stationAreaList, HB_Stationsbereich stationArea)
        {
            // An area counts as present only when both carry a height-offset link with the same
            // guid and exactly equal start and end stations; areas without a link never match.
            foreach (HB_Stationsbereich stationAreaTmp in stationAreaList)
            {
                // Entries without a link are passed over.
                if (stationAreaTmp._HeightOffsetLink != null)
                {
                    if (stationArea._HeightOffsetLink != null)
                    {
                        if (stationAreaTmp._HeightOffsetLink._InternalGuid == stationArea._HeightOffsetLink._InternalGuid)
                        {
                            if (stationAreaTmp._StartStation == stationArea._StartStation)
                            {
                                if (stationAreaTmp._EndStation == stationArea._EndStation)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

            }
            // No match found.
            return false;
        }

        /// <summary>
        /// checks if the point is already in the list
        /// </summary>
        /// <param name="pointList"></param>
        /// <param name="point"></param>
        public static bool isPointAlreadyInList(List<GeoPoint> pointList, GeoPoint point)
        {
            // Same 0.00001 tolerance as RemoveDoublePoints.
            foreach (GeoPoint pointTmp in pointList)
            {
                if (GeoTool.Get().PointDistance(pointTmp, point) <= 0.00001)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// returns if the point is inside the founded polyline
        /// </summary>
        /// <param name="line"></param>
        /// <param name="point"></param>
        public static bool isPointInsidePolyline(CommonDataNamedLine line, GeoPoint point)
        {
            // The named line is flattened with the same arc arguments as elsewhere before the
            // test.
            return isPointInsidePolyline(line.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline(), point);
        }

        /// <summary>
        /// returns if the point is inside the founded polyline
        /// </summary>
        /// <param name="polyline"></param>
        /// <param name="point"></param>
        public static bool isPointInsidePolyline(GeoObjectPolyline polyline, GeoPoint point)
        {
            // A fresh inside tester holding only this polyline.
            GeoToolInside geoInside = new GeoToolInside();

            // The AddLine result does not change the outcome.
            bool add = geoInside.AddLine(polyline);
            // The answer is CheckPointInside's result.
            if (!geoInside.CheckPointInside(point))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// returns if the point is inside or onOffset fo the founded polyline
        /// </summary>
        /// <param name="line"></param>
        /// <param name="point"></param>
        public static bool isPointInsideOrOnPolyline(CommonDataNamedLine line, GeoPoint point, double toleranceRange = 0)
        {
            // SideMiddle is only the start value; getPointOnAxis writes the side it finds.
            GeoTool.SideDef side = GeoTool.SideDef.SideMiddle;
            // The side is read from the closest position on the outline: inside is right of a
            // clockwise outline and left of a counter-clockwise one. If that test says no, the
            // point may still lie on an edge within the tolerance, or exactly on a vertex.
            if (isNamedLineClockwise(line))
            {
                // Only the side is used from the projection.
                GeoPoint3D? result = getPointOnAxis(line, point.X, point.Y, out side);
                if (side == GeoTool.SideDef.SideRight)
                {
                    return true;
                }
            }
            else
            {
                GeoPoint3D? result = getPointOnAxis(line, point.X, point.Y, out side);
                if (side == GeoTool.SideDef.SideLeft)
                {
                    return true;
                }
            }

            // ON POLYLINE
            for (int i1 = 1; i1 < line.VertexList.Count; i1++)
            {
                // Only pairs of consecutive entries are checked, so a closing edge is covered when
                // the last vertex repeats the first.
                CommonDataLineVertex vtx1 = line.VertexList[i1 - 1];
                CommonDataLineVertex vtx2 = line.VertexList[i1];

                GeoPoint res = new GeoPoint();
                double diff = 0.0;
                // diff is the point's distance from the segment's line.
                MeetPointDef sol = GeoTool.Get().CheckPointOnLineDistance(vtx1, vtx2, point, ref res, out diff);
                // With the default tolerance 0 only points exactly on the line pass.
                if (diff <= toleranceRange)
                {
                    // A two-point axis of this segment for stationing the point.
                    CommonDataNamedLine axisLineTMP = new CommonDataNamedLine();
                    var test = axisLineTMP.AddPoint(vtx1.X, vtx1.Y, 0, 0);
                    var test2 = axisLineTMP.AddPoint(vtx2.X, vtx2.Y, 0, 0);
                    // Stations on the extended axis let points beyond the segment ends be
                    // measured.
                    double station1 = getStationOnAxis(axisLineTMP, vtx1.X, vtx1.Y, true);
                    double station2 = getStationOnAxis(axisLineTMP, vtx2.X, vtx2.Y, true);
                    double stationPoint = getStationOnAxis(axisLineTMP, point.X, point.Y, true);

                    // The point must lie between the segment's end stations, widened by the
                    // tolerance.
                    if(station1 - toleranceRange <= stationPoint && stationPoint <= station2 + toleranceRange)
                    {
                        return true;
                    }
                }
            }

            // Last check: exact equality with a vertex.
            foreach (CommonDataLineVertex vertex in line.VertexList)
            {
                if (vertex.X == point.X)
                {
                    if (vertex.Y == point.Y)
                    {
                        return true;
                    }
                }
            }


            return false;
        }

        /// <summary>
        /// returns if the point is outside or on the founded polyline
        /// </summary>
        /// <param name="line"></param>
        /// <param name="point"></param>
        public static bool isPointOutsideOrOnPolyline(CommonDataNamedLine line, GeoPoint point)
        {
            // Returns true for SideRight on a clockwise outline, for SideLeft on a
            // counter-clockwise one, or for an exact vertex match.
            GeoTool.SideDef side = GeoTool.SideDef.SideMiddle;
            // Orientation comes from the flattened outline.
            if (isNamedLineClockwise(line))
            {
                GeoPoint3D? result = getPointOnAxis(line, point.X, point.Y, out side);
                if (side == GeoTool.SideDef.SideRight)
                {
                    return true;
                }
            }
            else
            {
                GeoPoint3D? result = getPointOnAxis(line, point.X, point.Y, out side);
                if (side == GeoTool.SideDef.SideLeft)
                {
                    return true;
                }
            }

            // ON POLYLINE
            foreach (CommonDataLineVertex vertex in line.VertexList)
            {
                // Exact coordinate equality only; points on an edge between vertices are not
                // matched here.
                if (vertex.X == point.X)
                {
                    if (vertex.Y == point.Y)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// returns if the line is on the given Offset of the other line
        /// </summary>
        /// <param name="line"></param>
        /// <param name="otherLine"></param>
        public static bool isLineOnOtherLine(GeoObjectPolyline line, GeoObjectPolyline otherLine)
        {
            // The first test requires line to lie on otherLine within 0.000001.
            if (line.CheckIsOnLine(otherLine, 0.000001))
            {
                // The directions of the first segments must agree within 0.000001; CoordDistance2D
                // on (dir,0) pairs gives their difference, so lines running the opposite way do
                // not match.
                if (0.000001 > GeoTool.Get().CoordDistance2D(GeoTool.Get().PointDirection(line.PL[0], line.PL[1]), 0, GeoTool.Get().PointDirection(otherLine.PL[0], otherLine.PL[1]), 0))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

    }
}
