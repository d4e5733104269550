/*
 * Draws a planar cut through a point cloud onto a canvas: the plane outline, optional connection
 * lines, the cut points of each active group, and a boxed cross around a highlighted point in the
 * plane. Cut points are drawn in interleaved passes, so each early pass covers the whole object
 * thinly, and the cancel flag of the canvas is checked at every loop level. PlaneData must be set
 * before drawing, because every draw step reads it without a null check. The highlight marker is
 * built in the plane's own 2D coordinates and mapped to world coordinates through the cut's
 * TransformOUT.
 */
using System;
using System.Drawing;
using valtenia.VectorGeometry;
using Point = valtenia.VectorGeometry.Point;

namespace renreTra.DataStructures
{
    public class PlaneVisualization : garvotor_drawableObject
    {
        /// <summary>
        /// Stays null until PlaneData is assigned; drawing before that throws
        /// NullReferenceException.
        /// </summary>
        private renreTra.Functions.PointCloudToolCutAtPlane3D m_planeData = null;

        /// <summary>
        /// Given in plane 2D coordinates with z taken as 0; when null, no marker is drawn.
        /// </summary>
        private solsaBex.InterfacePointBase m_highlightPlanePoint = null;
        private bool m_drawStationLines = false;

        public PlaneVisualization()
        {
            ;
        }

        public renreTra.Functions.PointCloudToolCutAtPlane3D PlaneData
        {
            get { return m_planeData; }
            set { m_planeData = value; }
        }

        public solsaBex.InterfacePointBase HighlightPlanePoint2D
        {
            get { return m_highlightPlanePoint; }
            set { m_highlightPlanePoint = value; }
        }

        public Boolean DrawStationLines
        {
            get { return m_drawStationLines; }
            set { m_drawStationLines = value; }
        }

        /// <summary>
        /// With null settings the point loops still visit every cut point even though none is
        /// drawn.
        /// </summary>
        public void drawObject(renreTra.DataStructures.garvotor_drawingCanvas canvas)
        {
            drawObject(canvas, null);
        }


        /// <summary>
        /// When settings is null, no cut points are drawn: the highlight and both colour branches
        /// take their choice from settings.
        /// </summary>
        public void drawObject(renreTra.DataStructures.garvotor_drawingCanvas canvas, 
                               renreTra.UserInterface.GraphicControlSkiaPointCloud.DisplaySettings settings = null)
        {
            // A wide magenta pass followed by a thinner light-blue pass over the same outline, so
            // the magenta shows as an edge around the light-blue line.
            bool ok = canvas.DrawPolylineWCS(m_planeData.Outline3D, 1.5f, true, SkiaSharp.SKColors.Magenta, true, SkiaSharp.SKColors.LightBlue);
            canvas.DrawPolylineWCS(m_planeData.Outline3D, 1.0f, true, SkiaSharp.SKColors.LightBlue, true, SkiaSharp.SKColors.LightBlue);

            // The two connection lines use the same wide-then-thin two-colour pass as the outline.
            if (m_drawStationLines)
            {
                ok = canvas.DrawPolylineWCS(m_planeData.ConnectionLineONE, 1.5f, true, SkiaSharp.SKColors.Magenta, false, SkiaSharp.SKColors.LightBlue);
                ok = canvas.DrawPolylineWCS(m_planeData.ConnectionLineONE, 1.0f, true, SkiaSharp.SKColors.LightBlue, false, SkiaSharp.SKColors.LightBlue);
                ok = canvas.DrawPolylineWCS(m_planeData.ConnectionLineTWO, 1.5f, true, SkiaSharp.SKColors.Magenta, false, SkiaSharp.SKColors.LightBlue);
                ok = canvas.DrawPolylineWCS(m_planeData.ConnectionLineTWO, 1.0f, true, SkiaSharp.SKColors.LightBlue, false, SkiaSharp.SKColors.LightBlue);
            }


            // Highlight colour takes precedence over both colour-value choices checked per point
            // below.
            Boolean useHighlightColor = false;
            if (settings != null && settings.FilteredPointColor == renreTra.UserInterface.GraphicControlSkiaPointCloud.DisplaySettings.FilteredPointColorDef.HighlightColor)
                useHighlightColor = true;

            foreach (var pointList in m_planeData.GroupList)
            {
                if (canvas.HasDrawingCancelled())
                    break;

                if (pointList.IsActive == false)
                    continue;

                foreach (var obj in pointList.CutObjectList)
                {
                    // A direct cast, so an entry of any other type throws InvalidCastException.
                    var objPointCont = (renreTra.Functions.PointCloudDataContainer)obj;
                    if (canvas.HasDrawingCancelled())
                        break;

                    // About one pass per 100 points. Example: 250 points give 2 passes, pass 0
                    // drawing indices 0, 2, 4... and pass 1 drawing 1, 3, 5...; 99 points give 0,
                    // clamped to a single pass. Each point is still drawn exactly once.
                    int displayParts = objPointCont.CutPoints.Count / 100;
                    if (displayParts < 1)
                        displayParts = 1;

                    for (int iPart = 0; iPart < displayParts; iPart++)
                    {
                        if (canvas.HasDrawingCancelled())
                            break;
                                             
                        // Starting at iPart and stepping by displayParts, so a cancel after any
                        // pass leaves an evenly thinned subset rather than one drawn end.
                        for (int i = iPart; i < objPointCont.CutPoints.Count; i += displayParts)
                        {
                            if (canvas.HasDrawingCancelled())
                                break;

                            
                            var point = (objPointCont.CutPoints[i]);
                            
                            if (useHighlightColor)
                            {
                                canvas.DrawPointWCS(point.OriginX, point.OriginY, point.OriginZ, 1.5, Color.Magenta, 1.0f);
                            }
                            else if (settings?.CurrentDisplayColorValues == renreTra.UserInterface.GraphicControlSkiaPointCloud.DisplaySettings.DisplayColorValuesDefinition.PrimaryColorValues)
                            {
                                // Alpha 255 makes the point opaque in its stored primary RGB
                                // colour.
                                canvas.DrawPointWCS(point.OriginX, point.OriginY, point.OriginZ, 1.5, Color.FromArgb(255, point.PrimaryColorR, point.PrimaryColorG, point.PrimaryColorB), 1.0f);
                            }
                            else if (settings?.CurrentDisplayColorValues == renreTra.UserInterface.GraphicControlSkiaPointCloud.DisplaySettings.DisplayColorValuesDefinition.SecondaryColorValues)
                            {
                                canvas.DrawPointWCS(point.OriginX, point.OriginY, point.OriginZ, 1.5, Color.FromArgb(255, point.SecondaryColorR, point.SecondaryColorG, point.SecondaryColorB), 1.0f);
                            }
                        }
                    }
                }
            }

            // A wider red cross box with a narrower yellow one drawn over it, leaving a red border
            // around the yellow marker.
            if (m_highlightPlanePoint != null)
            {
                drawCrossRectangle2D(canvas, m_highlightPlanePoint, Color.Red, 4.0f);
                drawCrossRectangle2D(canvas, m_highlightPlanePoint, Color.Yellow, 2.0f);
            }
        }

        /// <summary>
        /// Draws an X of two diagonals across a square around the point in plane coordinates; each
        /// endpoint is mapped to world coordinates by TransformOUT before the line is drawn.
        /// </summary>
        public void drawCross2D(renreTra.DataStructures.garvotor_drawingCanvas canvas, solsaBex.InterfacePointBase pointInPlane2D, Color col, float linewidth)
        {
            Point pointPlaneA = new Point();
            Point pointPlaneB = new Point();
            // Half the square's side in plane units, so the cross spans 0.6 in each direction.
            double addGrad = 0.3;
            // SetCoord overwrites the coordinates TransformOUT left from the previous line, so
            // both points can be reused for every line.
            pointPlaneA.SetCoord(pointInPlane2D.X - addGrad, pointInPlane2D.Y - addGrad, 0);
            pointPlaneB.SetCoord(pointInPlane2D.X + addGrad, pointInPlane2D.Y + addGrad, 0);
            m_planeData.TransformOUT(pointPlaneA);
            m_planeData.TransformOUT(pointPlaneB);
            canvas.DrawLineWCS(pointPlaneA, pointPlaneB, col, linewidth);
            pointPlaneA.SetCoord(pointInPlane2D.X - addGrad, pointInPlane2D.Y + addGrad, 0);
            pointPlaneB.SetCoord(pointInPlane2D.X + addGrad, pointInPlane2D.Y - addGrad, 0);
            m_planeData.TransformOUT(pointPlaneA);
            m_planeData.TransformOUT(pointPlaneB);
            canvas.DrawLineWCS(pointPlaneA, pointPlaneB, col, linewidth);
        }

        /// <summary>
        /// Draws the same two diagonals as drawCross2D plus the four sides of the square (edges at
        /// y - 0.3, x + 0.3, y + 0.3 and x - 0.3), six world-space lines in total.
        /// </summary>
        public void drawCrossRectangle2D(renreTra.DataStructures.garvotor_drawingCanvas canvas, solsaBex.InterfacePointBase pointInPlane2D, Color col, float linewidth)
        {
            Point pointPlaneA = new Point();
            Point pointPlaneB = new Point();

            double addGrad = 0.3;


            pointPlaneA.SetCoord(pointInPlane2D.X - addGrad, pointInPlane2D.Y - addGrad, 0);
            pointPlaneB.SetCoord(pointInPlane2D.X + addGrad, pointInPlane2D.Y + addGrad, 0);
            m_planeData.TransformOUT(pointPlaneA);
            m_planeData.TransformOUT(pointPlaneB);
            canvas.DrawLineWCS(pointPlaneA, pointPlaneB, col, linewidth);

            pointPlaneA.SetCoord(pointInPlane2D.X - addGrad, pointInPlane2D.Y + addGrad, 0);
            pointPlaneB.SetCoord(pointInPlane2D.X + addGrad, pointInPlane2D.Y - addGrad, 0);
            m_planeData.TransformOUT(pointPlaneA);
            m_planeData.TransformOUT(pointPlaneB);
            canvas.DrawLineWCS(pointPlaneA, pointPlaneB, col, linewidth);

            // From here on the four sides of the square, each starting where the previous one
            // ended.
            pointPlaneA.SetCoord(pointInPlane2D.X - addGrad, pointInPlane2D.Y - addGrad, 0);
            pointPlaneB.SetCoord(pointInPlane2D.X + addGrad, pointInPlane2D.Y - addGrad, 0);
            m_planeData.TransformOUT(pointPlaneA);
            m_planeData.TransformOUT(pointPlaneB);
            canvas.DrawLineWCS(pointPlaneA, pointPlaneB, col, linewidth);

            pointPlaneA.SetCoord(pointInPlane2D.X + addGrad, pointInPlane2D.Y - addGrad, 0);
            pointPlaneB.SetCoord(pointInPlane2D.X + addGrad, pointInPlane2D.Y + addGrad, 0);
            m_planeData.TransformOUT(pointPlaneA);
            m_planeData.TransformOUT(pointPlaneB);
            canvas.DrawLineWCS(pointPlaneA, pointPlaneB, col, linewidth);

            pointPlaneA.SetCoord(pointInPlane2D.X + addGrad, pointInPlane2D.Y + addGrad, 0);
            pointPlaneB.SetCoord(pointInPlane2D.X - addGrad, pointInPlane2D.Y + addGrad, 0);
            m_planeData.TransformOUT(pointPlaneA);
            m_planeData.TransformOUT(pointPlaneB);
            canvas.DrawLineWCS(pointPlaneA, pointPlaneB, col, linewidth);

            pointPlaneA.SetCoord(pointInPlane2D.X - addGrad, pointInPlane2D.Y + addGrad, 0);
            pointPlaneB.SetCoord(pointInPlane2D.X - addGrad, pointInPlane2D.Y - addGrad, 0);
            m_planeData.TransformOUT(pointPlaneA);
            m_planeData.TransformOUT(pointPlaneB);
            canvas.DrawLineWCS(pointPlaneA, pointPlaneB, col, linewidth);
        }
    }
}
