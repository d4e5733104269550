/*
 * Renders the polygons held in Data._Instance into a caller-supplied display list and maintains a
 * separate temporary highlight list on the module's graphic connection. drawPolygones walks each
 * visible BG and each of its visible polygons. For each polygon it emits the vertices, a label,
 * the segments and the extended polylines, and calls SetConnectedObject after the geometry so
 * those items can be identified later. drawCurrentObjectTGL rebuilds the temporary list around one
 * selected object and redraws it. clearCurrentObjectTGL empties that list, and drawPolygones calls
 * it first, so a full redraw always drops the previous highlight.
 */
using System.Drawing;
using lorlaZa;
using GeometrieManager;
using briraTo;

namespace Baugrube
{
    /// <summary>
    /// This class handles the visualization of all graphical elements within the application.
    /// This class is a singleton and can only be instantiated and accessed through its ` _Instance ` property.
    /// It provides methods for drawing the polygons with their segments and extended lines and handles the update of the temporary highlight layer.
    /// </summary>
    public sealed class Graphics
    {
        /// <summary>
        /// The one shared instance; it stays null until _Instance is first read.
        /// </summary>
        private static Graphics instance;

        private Graphics()
        {
        }

        public static Graphics _Instance
        {
            get
            {
                // Lazy creation: the first access builds the instance, and every later access
                // returns that same object.
                if (instance == null)
                {
                    instance = new Graphics();
                }
                return instance;
            }
        }

        /// <summary>
        /// GL receives all drawing commands. selectedObject is compared with each polygon so the
        /// polygon's own segments and extended lines can be drawn in magenta.
        /// </summary>
        public void drawPolygones(localDisplayList GL, object selectedObject)
        {
            // Clears the temporary highlight layer before the permanent list is refilled.
            clearCurrentObjectTGL();
            GL.AddAdaptiveModesOff();
            GL.AddLineWidth(0.01);

            foreach (Data.BG bg in Data._Instance.listOfBG)
            {
                if (!bg.IsVisible)
                    continue;

                foreach (Data.BGPolygon polygon in bg.PolygonList)
                {
                    if (!polygon.IsVisible)
                        continue;

                    GL.AddColorDef(polygon.PolyColor, polygon.PolyColor);
                    GL.SetConnectedObject(polygon);

                    // Each vertex of the current draw object is drawn as a small point and
                    // followed by a new BGPickPoint built from its X, Y and Z.
                    foreach (GeoPoint3D point in polygon.CurrentDrawObject.PL)
                    {
                        GL.AddPoint3D(point, 0.01);
                        GL.SetConnectedObject(new Data.BGPickPoint(point.X, point.Y, point.Z));
                    }

                    GeoObjectPolyline innerLine = polygon.createPoly2dInnerLine();
                    GeoPoint gravityPoint = new GeoPoint();
                    // The gravity point is computed only for inner lines with more than two
                    // points. For example, a two-point inner line gets no label even when ShowText
                    // is true. The label sits one unit above the gravity point's Y.
                    if (innerLine.PL.Count > 2)
                    {
                        innerLine.CalculateGravityPoint(ref gravityPoint);
                        if (bg.ShowText && gravityPoint != null)
                        {
                            GL.AddText2D(polygon.ToString(), gravityPoint.X, gravityPoint.Y + 1d, bg.TextHeight);
                        }
                    }

                    // The check uses the exact runtime type, so an object of a type derived from
                    // BGPolygon is never treated as a selected polygon.
                    bool polygonTypeSelected = selectedObject != null && selectedObject.GetType() == typeof(Data.BGPolygon);

                    foreach (Data.BGSegment segment in polygon.SegmentList)
                    {
                        if (polygonTypeSelected && polygon.Equals(selectedObject))
                            GL.AddColorDef(Color.Magenta, Color.Magenta);
                        else
                            GL.AddColorDef(polygon.PolyColor, polygon.PolyColor);

                        GL.AddLine2D(segment.FirstSegmentPoint.X, segment.FirstSegmentPoint.Y, segment.SecondSegmentPoint.X, segment.SecondSegmentPoint.Y);
                        GL.SetConnectedObject(segment);
                    }

                    // previousPolygon is the last visible extended polygon. Invisible ones are
                    // skipped before this assignment, so they never become the connector target.
                    Data.BGPolygon previousPolygon = null;
                    int segmentIndex = 0;
                    foreach (Data.BGPolygon extendedPolygon in polygon.ExtendedPolyLinesList)
                    {
                        if (!extendedPolygon.IsVisible)
                            continue;

                        // The index restarts for each extended polygon, so segment i is always
                        // paired with segment i of the previous visible one.
                        segmentIndex = 0;
                        foreach (Data.BGSegment segment in extendedPolygon.SegmentList)
                        {
                            // The selection test is made against the owning polygon, not the
                            // extended polygon, so all extended lines of a selected polygon turn
                            // magenta together.
                            if (polygonTypeSelected && polygon.Equals(selectedObject))
                                GL.AddColorDef(Color.Magenta, Color.Magenta);
                            else
                                GL.AddColorDef(extendedPolygon.PolyColor, extendedPolygon.PolyColor);

                            GL.AddLine2D(segment.FirstSegmentPoint.X, segment.FirstSegmentPoint.Y, segment.SecondSegmentPoint.X, segment.SecondSegmentPoint.Y);
                            GL.SetConnectedObject(segment);

                            // Connectors are drawn only for extended polygons whose Type is the
                            // empty string, and never for the first visible one. Each connector
                            // joins this segment's first point to the first point of the previous
                            // polygon's segment at the same index. It always uses the extended
                            // polygon's own colour, even when the polygon is selected.
                            if (extendedPolygon.Type == "" && previousPolygon != null && segmentIndex < previousPolygon.SegmentList.Count)
                            {
                                GL.AddColorDef(extendedPolygon.PolyColor, extendedPolygon.PolyColor);
                                // Segments beyond the end of the previous offset line get no
                                // connector.
                                GL.AddLine2D(segment.FirstSegmentPoint.X, segment.FirstSegmentPoint.Y, previousPolygon.SegmentList[segmentIndex].FirstSegmentPoint.X, previousPolygon.SegmentList[segmentIndex].FirstSegmentPoint.Y);
                                GL.SetConnectedObject(segment);
                            }
                            segmentIndex++;
                        }
                        previousPolygon = extendedPolygon;
                    }
                }
            }
        }

        /// <summary>
        /// A null selection returns at once without creating, clearing or redrawing anything. Only
        /// BGPolygon, BGSegment and GeoObjectPolyline are matched, and only by exact type. Any
        /// other object still gets an empty highlight block and a RedrawTemp call.
        /// </summary>
        public void drawCurrentObjectTGL(object selectedObject)
        {
            if (selectedObject == null)
            {
                return;
            }

            localDisplayList tempList = bgModuleInterface._Instance.graphicConnection.CreateTemporaryDisplayList();
            tempList.Clear();
            tempList.AddLineWidth(0.01);
            tempList.AddBorderFillModes(true, true);
            tempList.StartHighlightMode(false);

            if (selectedObject.GetType() == typeof(Data.BGPolygon))
            {
                Data.BGPolygon polygon = (Data.BGPolygon)selectedObject;
                // Both endpoints of every segment are appended, so a vertex shared by consecutive
                // segments appears twice. The polyline is then filled at 60 percent transparency
                // under the outline.
                GeoObjectPolyline polyline = new GeoObjectPolyline();
                foreach (Data.BGSegment segment in polygon.SegmentList)
                {
                    tempList.AddLine2D(segment.FirstSegmentPoint.X, segment.FirstSegmentPoint.Y, segment.SecondSegmentPoint.X, segment.SecondSegmentPoint.Y);
                    polyline.AddPoint(segment.FirstSegmentPoint);
                    polyline.AddPoint(segment.SecondSegmentPoint);
                }
                tempList.StartTransparencyPercent(60d);
                tempList.AddPolyline2D(polyline);
                tempList.StopTransparencyPercent();
            }
            else if (selectedObject.GetType() == typeof(Data.BGSegment))
            {
                Data.BGSegment segment = (Data.BGSegment)selectedObject;
                tempList.AddLine2D(segment.FirstSegmentPoint.X, segment.FirstSegmentPoint.Y, segment.SecondSegmentPoint.X, segment.SecondSegmentPoint.Y);
            }
            else if (selectedObject.GetType() == typeof(GeoObjectPolyline))
            {
                GeoObjectPolyline polyline = (GeoObjectPolyline)selectedObject;
                // Closes the ring: the last point connects back to PL[0]. A three-point polyline
                // draws 0-1, 1-2 and 2-0. A single point yields one zero-length line, and an empty
                // polyline draws no lines.
                for (int index = 0; index < polyline.PL.Count; index++)
                {
                    if (index == polyline.PL.Count - 1)
                        tempList.AddLine2D(polyline.PL[index].X, polyline.PL[index].Y, polyline.PL[0].X, polyline.PL[0].Y);
                    else
                        tempList.AddLine2D(polyline.PL[index].X, polyline.PL[index].Y, polyline.PL[index + 1].X, polyline.PL[index + 1].Y);
                }
                tempList.StartTransparencyPercent(60d);
                tempList.AddPolyline2D(polyline);
                tempList.StopTransparencyPercent();
            }

            tempList.StopHighlightMode();
            bgModuleInterface._Instance.graphicConnection.RedrawTemp();
        }

        public void clearCurrentObjectTGL()
        {
            // TGL is only cleared when it exists, but RedrawTemp runs in either case.
            if (bgModuleInterface._Instance.graphicConnection.TGL != null)
            {
                bgModuleInterface._Instance.graphicConnection.TGL.Clear();
            }
            bgModuleInterface._Instance.graphicConnection.RedrawTemp();
        }
    }
}
