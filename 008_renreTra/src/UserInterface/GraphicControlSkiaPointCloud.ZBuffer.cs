/*
 * Projects point-cloud points into a per-pixel depth buffer (ZBuffer) and a 4-byte-per-pixel BGRA
 * image at the same time, then answers pixel queries against that buffer. For each pixel the point
 * with the largest view-space Z is kept. Its source coordinates, colour, filter index and
 * intensity are stored there and its colour is written into the image. A drawing pass is expected
 * to call InitZBufferArrayValues first, then DrawBoxAddZBufferPoints per box and
 * AddSinglePointToZBuffer per extra point. Picking and nearest-point searches then read the filled
 * buffer through the neighbour-index helpers. ResizeZBuffer replaces the buffer and the
 * DrawSize/DrawCenter values that every pixel offset is computed from.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using renreTra.DataStructures;
using renreTra.MemoryFile;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace renreTra.UserInterface
{
    public partial class GraphicControlSkiaPointCloud : UserControl, IGraphicControl
    {
        /// <summary>
        /// Projects four corners of the triangulation's outline extents to screen coordinates and
        /// tests whether their 2D bounding rectangle overlaps screenExtents. The four are the min
        /// and max corners plus two mixed corners, so the other four box corners do not contribute.
        /// The canvas argument is not read.
        /// </summary>
        private bool IntersectsWithDistanzLimitFromViewPoint(Cloud_Triangulation box, GeoExtents screenExtents, PointcloudSkiaCanvas canvas)
        {
            float startX, startY;
            CoordTransformIN(box.OutlineExtents.MinPoint.X, box.OutlineExtents.MinPoint.Y, box.OutlineExtents.MinPoint.Z, out startX, out startY);
            float endX, endY;
            CoordTransformIN(box.OutlineExtents.MaxPoint.X, box.OutlineExtents.MaxPoint.Y, box.OutlineExtents.MaxPoint.Z, out endX, out endY);
            float p1X, p1Y;
            CoordTransformIN(box.OutlineExtents.MinPoint.X, box.OutlineExtents.MaxPoint.Y, box.OutlineExtents.MinPoint.Z, out p1X, out p1Y);
            float p2X, p2Y;
            CoordTransformIN(box.OutlineExtents.MaxPoint.X, box.OutlineExtents.MinPoint.Y, box.OutlineExtents.MaxPoint.Z, out p2X, out p2Y);
            // A fresh extents object that grows to cover the projected corners, so the result is
            // the screen-space rectangle of those four points.
            GeoExtents extBox = new GeoExtents();
            bool a1 = extBox.ExtendByCoord(startX, startY);
            bool a2 = extBox.ExtendByCoord(endX, endY);
            bool a3 = extBox.ExtendByCoord(p1X, p1Y);
            bool a4 = extBox.ExtendByCoord(p2X, p2Y);
            return screenExtents.CheckOverlapping(extBox);
        }

        /// <summary>
        /// Turns on depth clipping for DrawBoxAddZBufferPoints: from then on, points whose absolute
        /// view-space Z is larger than value are skipped.
        /// </summary>
        public void SetViewDepthOn(double value)
        {
            UseDepthOfField = true;
            DepthOfFieldValue = value;
        }

        public void SetViewDepthOff()
        {
            UseDepthOfField = false;
        }

        /// <summary>
        /// Writes one box's points into ZBuffer and into the BGRA image at dst, starting at point
        /// startIndex and advancing pointDisplayFactor points per step. It returns true if at least
        /// one iterated point got past the filter and depth-of-field skips, whether or not that
        /// point landed on screen. It returns false when drawing was cancelled, or when the box is
        /// inactive, empty or off screen. The useSelectionMode and useforMarking arguments are not
        /// read.
        /// </summary>
        private unsafe bool DrawBoxAddZBufferPoints(CloudBox box,
            byte* dst,
            bool useHighlighColors, bool useSelectionMode,
            int startIndex,
            long pointDisplayFactor,
            bool useforMarking,
            int neighbourPixelCount)
        {
            // Cancellation is checked before any work and again before iterating, so a restart
            // stops a long draw promptly.
            if (HasDrawingCancelledOrRestart())
            {
                return false;
            }

            if (!box.OriginalBox.IsActive)
            {
                return false;
            }

            if (box.OriginalBox.BoxPointCount == 0)
            {
                return false;
            }

            // A startIndex equal to the point count is not rejected here; it is left to the
            // iterator.
            if (startIndex > box.OriginalBox.BoxPointCount)
            {
                return false;
            }

            // Visibility is computed once per drawing loop and cached on the box through
            // DrawLoopCounter, so later calls for the same box in that loop reuse IsVisible
            // instead of calling IsBoxOnScreen again.
            if (box.DrawLoopCounter != drawingLoopIndex)
            {
                if (IsBoxOnScreen(box))
                {
                    box.IsVisible = true;
                    box.DrawLoopCounter = drawingLoopIndex;
                }
                else
                {
                    box.IsVisible = false;
                    box.DrawLoopCounter = drawingLoopIndex;
                    return false;
                }
            }
            else
            {
                if (!box.IsVisible)
                {
                    return false;
                }
            }

            if (HasDrawingCancelledOrRestart())
            {
                return false;
            }

            long displayFactor = pointDisplayFactor;
            bool hasPoints = false;
            double cloudX, cloudY, cloudZ;
            int pixelX, pixelY;
            // StartWithIndex positions the iterator at startIndex, so one box can be drawn over
            // several calls in chunks.
            IteratorCloudPointBase pointIterator = box.OriginalBox.CreateCloudPointIterator();
            int newIndex =  pointIterator.StartWithIndex(startIndex);
            while ( !pointIterator.IsEndOfIteration())
            {
                if (HasDrawingCancelledOrRestart())
                {
                    break;
                }

                // In DisplayFiltered mode only points with a non-zero FilterIndex are drawn;
                // unfiltered points are stepped over without touching the buffer.
                if (Settings.PointDisplayMode == DisplaySettings.PointDisplayModeDef.DisplayFiltered)
                {
                    if (pointIterator.FilterIndex == 0)
                    {
                        int counterZ = pointIterator.StepNext((int)displayFactor);
                        continue;
                    }
                }
                cloudX = pointIterator.X;
                cloudY = pointIterator.Y;
                cloudZ = pointIterator.Z;
                // Transforms the point into view coordinates in place. After this, cloudZ is the
                // depth that is compared against ViewPlaneZ.
                ViewCS.ViewTransformIN.Transform(ref cloudX, ref cloudY, ref cloudZ);
                // Scales view units to pixels and shifts by the draw centre. For example, with
                // DrawingScale 2 and DrawCenterX 400, view x = 50 maps to pixel 500. The int cast
                // truncates toward zero.
                pixelX = (int)(cloudX * ViewCS.DrawingScale) + DrawCenterX;
                pixelY = (int)(cloudY * ViewCS.DrawingScale) + DrawCenterY;
                // Flips Y so that view Y upward becomes image rows downward. With DrawSizeY 600
                // and DrawCenterY 300, view y = 0 gives row 300 and scaled y = 100 gives row 200.
                // A computed value of 0 becomes 600 and is rejected by the range check below.
                pixelY = DrawSizeY - pixelY;
                if (pixelX >= 0 &&
                    pixelX < DrawSizeX)
                {
                    if (pixelY >= 0 &&
                        pixelY < DrawSizeY)
                    {
                        // The depth-of-field test uses the absolute view Z, so it clips
                        // symmetrically on both sides of the view plane.
                        if (UseDepthOfField &&
                            Math.Abs(cloudZ) > DepthOfFieldValue)
                        {
                            int counterZ = pointIterator.StepNext((int)displayFactor);
                            continue;
                        }
                        // Row-major pixel index; the same index times 4 gives the byte offset into
                        // dst.
                        int zOffset = width * pixelY + pixelX;
                        ZBufferPoint zbpoint = ZBuffer[zOffset];
                        double pointZ;
                        // The local refers to the buffer element itself (the searches below return
                        // null for ZBufferPoint, so it is a reference type). The increment
                        // therefore counts every in-range point hitting this pixel, whether or not
                        // it wins the depth test.
                        int pointCounter = zbpoint.Counter++;

                        pointZ = cloudZ;
                        // Filtered points get 1000 added to their depth, so they win over
                        // unfiltered points in the same pixel unless the unfiltered point is more
                        // than 1000 units nearer in Z.
                        if (pointIterator.FilterIndex > 0)
                        {
                            pointZ = pointZ + 1000;
                        }

                        totalDrawnPixels++;

                        // A larger Z wins. Because InitZBufferArrayValues resets ViewPlaneZ to
                        // float.MinValue, the first point in a pixel always wins.
                        if (pointZ > ZBuffer[zOffset].ViewPlaneZ)
                        {
                            ZBuffer[zOffset].SetSelection(pointIterator, Settings.CurrentDisplayColorValues);
                            ZBuffer[zOffset].ViewPlaneZ = (float)pointZ;
                            ZBuffer[zOffset].FilterIndex = pointIterator.FilterIndex;
                            ZBuffer[zOffset].Intensity = pointIterator.Intensity;
                            ZBuffer[zOffset].HasCloudPoint = true;

                            // Bytes are written in B, G, R, A order, 4 per pixel, starting at the
                            // pixel's byte offset.
                            int poffset = zOffset * 4;
                            byte* d = dst;
                            d += poffset;

                            // Highlighting takes precedence over every colour mode: it applies to
                            // all points when useHighlighColors is set, and to filtered points
                            // when the highlight filter colour is configured.
                            if (useHighlighColors ||
                                (pointIterator.FilterIndex > 0 && Settings.FilteredPointColor == DisplaySettings.FilteredPointColorDef.HighlightColor))
                            {
                                *d++ = 0xff;
                                *d++ = 0x00;
                                *d++ = 0xff;
                                *d++ = 0xff;
                            }
                            else
                            if (Settings.PointDisplayMode == DisplaySettings.PointDisplayModeDef.DisplayFilteredWithShadow)
                            {
                                // PrimaryColorValues selects the stored original colours; any
                                // other setting uses the current colour channels.
                                if (Settings.CurrentDisplayColorValues == DisplaySettings.DisplayColorValuesDefinition.PrimaryColorValues)
                                {
                                    *d++ = pointIterator.OriginalColorB;
                                    *d++ = pointIterator.OriginalColorG;
                                    *d++ = pointIterator.OriginalColorR;
                                }
                                else
                                {
                                    *d++ = pointIterator.ColorB;
                                    *d++ = pointIterator.ColorG;
                                    *d++ = pointIterator.ColorR;
                                }
                                // In shadow mode, unfiltered points get a low alpha while filtered
                                // points stay opaque, so the filtered points stand out.
                                if (pointIterator.FilterIndex == 0)
                                {
                                    *d++ = 0x32;
                                }
                                else
                                {
                                    *d++ = 0xff;
                                }
                            }
                            else
                            {
                                if (Settings.CurrentDisplayColorValues == DisplaySettings.DisplayColorValuesDefinition.PrimaryColorValues)
                                {
                                    *d++ = pointIterator.OriginalColorB;
                                    *d++ = pointIterator.OriginalColorG;
                                    *d++ = pointIterator.OriginalColorR;
                                    *d++ = 0xff;
                                }
                                else
                                {
                                    *d++ = pointIterator.ColorB;
                                    *d++ = pointIterator.ColorG;
                                    *d++ = pointIterator.ColorR;
                                    *d++ = 0xff;
                                }
                            }

                            // Widens the point by painting up to neighbourPixelCount square rings
                            // around it with the point's original colour, whatever colour mode was
                            // used for the centre pixel.
                            if (neighbourPixelCount > 0)
                            {
                                for (int neighbor = 1; neighbor <= neighbourPixelCount; neighbor++)
                                {
                                    // Ring corners appear twice in the list, so those pixels may
                                    // be written twice with the same values.
                                    foreach (Tuple<int, int, int> tup in GetNeighbourPixelIndicesWithOffset(pixelX, pixelY, neighbor))
                                    {
                                        zOffset = tup.Item1;
                                        // Only neighbours holding a selected point are protected
                                        // by the depth test. Other neighbours are overwritten even
                                        // if an earlier fill wrote a larger depth.
                                        if (ZBuffer[zOffset].HasSelectedPoint)
                                        {
                                            if (pointZ <= ZBuffer[zOffset].ViewPlaneZ)
                                            {
                                                //es liegt schon ein höherer punkt in der zbuffer.
                                                continue;
                                            }
                                        }
                                        // Neighbour fills update only the depth and the image
                                        // bytes. HasSelectedPoint, HasCloudPoint and the stored
                                        // point data stay as they were, so picking does not find
                                        // the widened pixels.
                                        ZBuffer[zOffset].ViewPlaneZ = (float)pointZ;

                                        poffset = zOffset * 4;
                                        d = dst;
                                        d += poffset;

                                        *d++ = pointIterator.OriginalColorB;
                                        *d++ = pointIterator.OriginalColorG;
                                        *d++ = pointIterator.OriginalColorR;
                                        *d++ = 0xff;
                                    }
                                }
                            }
                        }
                    }
                }
                // Also reached by points that fell outside the image, so a true result does not
                // mean anything was drawn.
                hasPoints = true;

                // Advancing by displayFactor thins the cloud; for example, a factor of 4 visits
                // every fourth point from startIndex.
                int counter = pointIterator.StepNext((int)displayFactor);
            }
            return hasPoints;
        }

        /// <summary>
        /// Places one point with an explicit colour into ZBuffer and the image, using the same
        /// projection, flip and largest-Z rule as DrawBoxAddZBufferPoints, but with no filter or
        /// depth-of-field handling. The return value is true whether or not the point landed on
        /// screen.
        /// </summary>
        private unsafe bool AddSinglePointToZBuffer(float sourceX, float sourceY, float sourceZ,
            byte colorR, byte colorG, byte colorB,
            byte* dst)
        {
            Point point = new Point();
            point.SetCoord(sourceX, sourceY, sourceZ);
            // Transforms a copy of the source coordinates, so the untransformed values stay
            // available for SetSelection.
            ViewCS.ViewTransformIN.Transform(point);

            int pixelX = (int)(point.X * ViewCS.DrawingScale) + DrawCenterX;
            int pixelY = (int)(point.Y * ViewCS.DrawingScale) + DrawCenterY;
            pixelY = DrawSizeY - pixelY;
            if (pixelX >= 0 &&
                    pixelX < DrawSizeX)
            {
                if (pixelY >= 0 &&
                    pixelY < DrawSizeY)
                {
                    int zOffset = width * pixelY + pixelX;
                    ZBufferPoint zbpoint = ZBuffer[zOffset];
                    double pointZ;
                    int pointCounter = zbpoint.Counter++;

                    pointZ = point.Z;

                    // Unlike box points, a single point gets no filter offset, so it competes with
                    // raw view Z.
                    if (pointZ > ZBuffer[zOffset].ViewPlaneZ)
                    {
                        ZBuffer[zOffset].SetSelection(sourceX, sourceY,sourceZ,colorR,colorG,colorB);
                        ZBuffer[zOffset].ViewPlaneZ = (float)pointZ;
                        ZBuffer[zOffset].HasCloudPoint = true;

                        int poffset = zOffset * 4;
                        byte* d = dst;
                        d += poffset;

                        *d++ = colorB;
                        *d++ = colorG;
                        *d++ = colorR;
                        *d++ = 0xff;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Adds a rectangle centred on the origin whose half-sizes are the draw centre in pixels.
        /// For an 800 by 600 view this gives (-400,-300) to (400,300). The values are not divided
        /// by DrawingScale.
        /// </summary>
        public void GetViewExtentsInViewCS(Extents3D ext)
        {
            // These locals hide any class member named width or height for the rest of the method.
            int width = DrawCenterX;
            int height = DrawCenterY;
            ext.ExtendByCoord(-width, -height);
            ext.ExtendByCoord(width, height);
        }

        /// <summary>
        /// Extends ext by the view-space corners of every active, non-empty display box of every
        /// runtime-active cloud. It returns false if no box contributed, in which case ext is left
        /// untouched.
        /// </summary>
        public bool GetCloudExtentsInViewCS(Extents3D ext)
        {
            bool found = false;
            Point pt = new Point();
            foreach (ISinglePointCloud cloud in PointCloudApplication.Instance.Project.PointClouds)
            {
                if (!cloud.RuntimeIsActive)
                    continue;
                foreach ( ICloudBox box in cloud.InternalCloudHeader.GetDisplayCloudBoxList() )
                {
                    if (box.BoxPointCount <= 0)
                        continue;
                    if (!box.IsActive)
                        continue;
                    foreach (GeoPoint3D gp in box.BoxPointExtents.GetCornerPoints3D())
                    {
                        pt.SetCoord(gp);
                        ViewCS.ViewTransformIN.Transform(pt);
                        ext.ExtendByCoord(pt.X, pt.Y, pt.Z); 
                    }

                    // Set per contributing box, so the result is true as soon as one box was
                    // transformed.
                    found = true;
                }
            }
            return found;
        }
        /// <summary>
        /// Snapshots the currently winning point of every pixel into RenderingPoints and switches
        /// UseRenderingPoints on. Each stored colour is copied into both the current and the
        /// original colour fields.
        /// </summary>
        public void SaveRenderingPoints()
        {
            RenderingPoints.Clear();
            foreach (var z in ZBuffer)
            {
                if (z.HasSelectedPoint)
                {
                    CloudPoint p = new CloudPoint();
                    p.X = z.SelectedPointX;
                    p.Y = z.SelectedPointY;
                    p.Z = z.SelectedPointZ;
                    p.ColorR = p.OriginalColorR = z.ColorR;
                    p.ColorG = p.OriginalColorG = z.ColorG;
                    p.ColorB = p.OriginalColorB = z.ColorB;
                    p.FilterIndex = z.FilterIndex;
                    p.Intensity = z.Intensity;
                    RenderingPoints.Add(p);
                }
            }

            // The flag is set even if no pixel held a point, leaving an empty list in use.
            UseRenderingPoints = true;
        }

        public void ClearRenderingPoints()
        {
            RenderingPoints.Clear();
            UseRenderingPoints = false;
        }

        /// <summary>
        /// Switches between drawing from the saved snapshot and drawing from the clouds, then
        /// redraws.
        /// </summary>
        public void ToggleUseRenderingPoints()
        {
            // Drawing is stopped first so the buffer is not being written while it is copied into
            // RenderingPoints.
            StopAllDrawingActions(true);

            if (UseRenderingPoints)
            {
                ClearRenderingPoints();
            }
            else
            {
                SaveRenderingPoints();
            }
            RedrawAll();
        }

        /// <summary>
        /// Returns the buffer entry at the pixel if it holds a selected point. Otherwise it returns
        /// the first of the eight neighbours that does, or failing that the centre entry itself,
        /// which may have no selection. resultx and resulty always come back unchanged.
        /// </summary>
        public ZBufferPoint SelectPointAtZBuffer(int selectx, int selecty,
            out int resultx, out int resulty)
        {
            resultx = selectx;
            resulty = selecty;

            // Indexes with DrawSizeX, while the drawing methods index with width.
            int offset = DrawSizeX * selecty + selectx;
            if (!ZBuffer[offset].HasSelectedPoint)
            {
                // The neighbour list is empty on the image border, so border pixels fall through
                // to the centre entry.
                foreach (int n in GetNeighbourPixelIndices(selectx, selecty))
                {
                    if (ZBuffer[n].HasSelectedPoint)
                    {
                        return ZBuffer[n];
                    }
                }
            }
            return ZBuffer[offset];
        }
        /// <summary>
        /// Looks for the nearest selectable pixel around the given one. If the centre qualifies it
        /// is returned at once. Otherwise it searches square rings of radius 1 to 24 and returns
        /// the entry closest in Euclidean pixel distance within the first ring that has a hit, with
        /// its position in resultx/resulty. It returns null when nothing is found or when the
        /// handler reports cancellation.
        /// </summary>
        public ZBufferPoint SearchNearestPointAtZBuffer(InputHandlerInteractive handler, int selectx, int selecty,
            out int resultx, out int resulty)
        {
            resultx = selectx;
            resulty = selecty;

            int offset = DrawSizeX * selecty + selectx;
            if (ZBuffer[offset].HasSelectedPoint)
            {
                // In SelectFiltered mode only entries with a non-zero FilterIndex qualify; a
                // centre pixel holding an unfiltered point falls through to the ring search.
                if (Settings.PointSelectionMode == DisplaySettings.PointSelectionModeDef.SelectFiltered)
                {
                    if (ZBuffer[offset].FilterIndex != 0)
                    {
                        return ZBuffer[offset];
                    }
                }
                else
                {
                    return ZBuffer[offset];
                }
            }

            int found = -1;
            // The loop ends after the first ring with a hit, so a corner hit at distance i·√2 is
            // kept even if ring i+1 has a hit directly beside the centre at distance i+1.
            for (int i = 1; (found < 0) && i < 25; i++)
            {
                if (handler.HasCancelled())
                {
                    return null;
                }
                double minLenght = double.MaxValue;
                foreach (Tuple<int, int, int> tup in GetNeighbourPixelIndicesWithOffset(selectx, selecty, i))
                {
                    if (handler.HasCancelled())
                    {
                        return null;
                    }
                    offset = tup.Item1;
                    int tx = tup.Item2;
                    int ty = tup.Item3;
                    if (ZBuffer[offset].HasSelectedPoint)
                    {
                        if (Settings.PointSelectionMode == DisplaySettings.PointSelectionModeDef.SelectFiltered)
                        {
                            if (ZBuffer[offset].FilterIndex == 0)
                            {
                                continue;
                            }
                        }
                        // Distance from the clicked pixel to the candidate pixel, in pixels.
                        double len = GeoTool.Get().CoordDistance2D(tx, ty, selectx, selecty);
                        if (len < minLenght)
                        {
                            minLenght = len;
                            found = offset;
                            resultx = tx;
                            resulty = ty;
                        }
                    }
                }
            }
            if ( found >= 0)
            {
                return ZBuffer[found];
            }

            return null;
        }

        /// <summary>
        /// Same ring search as the overload above, but it has no cancellation and searches rings up
        /// to radius 1999. On a sparse or empty buffer it can therefore scan most of the image
        /// before returning null.
        /// </summary>
        public ZBufferPoint SearchNearestPointAtZBuffer(
           int selectx, int selecty,
            out int resultx, out int resulty)
        {
            resultx = selectx;
            resulty = selecty;

            int offset = DrawSizeX * selecty + selectx;
            if (ZBuffer[offset].HasSelectedPoint)
            {
                if (Settings.PointSelectionMode == DisplaySettings.PointSelectionModeDef.SelectFiltered)
                {
                    if ( ZBuffer[offset].FilterIndex != 0)
                    {
                        return ZBuffer[offset];
                    }
                }
                else
                {
                    return ZBuffer[offset];
                }
            }

            int found = -1;
            for (int i = 1; (found < 0) && i < 2000; i++)
            {
                double minLenght = double.MaxValue;
                foreach (Tuple<int, int, int> tup in GetNeighbourPixelIndicesWithOffset(selectx, selecty, i))
                {
                    offset = tup.Item1;
                    int tx = tup.Item2;
                    int ty = tup.Item3;
                    if (ZBuffer[offset].HasSelectedPoint)
                    {
                        if (Settings.PointSelectionMode == DisplaySettings.PointSelectionModeDef.SelectFiltered)
                        {
                            if (ZBuffer[offset].FilterIndex == 0)
                            {
                                continue;
                            }
                        }
                        double len = GeoTool.Get().CoordDistance2D(tx, ty, selectx, selecty);
                        if (len < minLenght)
                        {
                            minLenght = len;
                            found = offset;
                            resultx = tx;
                            resulty = ty;
                        }
                    }
                }
            }
            if (found >= 0)
            {
                return ZBuffer[found];
            }

            return null;
        }

        /// <summary>
        /// Lists the pixels on the square ring at Chebyshev distance indexoffset around (selectx,
        /// selecty) as tuples of (buffer index, x, y). The four corners are added twice, and
        /// CheckPixel drops pixels outside the image and on its border. For example, offset 1 at
        /// (10,10) gives 12 tuples covering 8 distinct pixels.
        /// </summary>
        public List<Tuple<int, int, int>> GetNeighbourPixelIndicesWithOffset(int selectx, int selecty, int indexoffset)
        {
            List<Tuple<int, int, int>> nl = new List<Tuple<int, int, int>>();
            // The top and bottom edges, including their corners.
            for (int x = selectx - indexoffset; x <= selectx + indexoffset; x++)
            {
                CheckPixel(x, selecty - indexoffset, ref nl); ;
                CheckPixel(x, selecty + indexoffset, ref nl); ;
            }
            // The left and right edges, including the same corners again.
            for (int y = selecty - indexoffset; y <= selecty + indexoffset; y++)
            {
                CheckPixel(selectx - indexoffset, y, ref nl); ;
                CheckPixel(selectx + indexoffset, y, ref nl); ;
            }

            return nl;
        }

        /// <summary>
        /// Adds a pixel only if it lies strictly inside the image. Column 0, column DrawSizeX-1,
        /// row 0 and row DrawSizeY-1 are excluded along with anything outside.
        /// </summary>
        void CheckPixel(int x, int y, ref List<Tuple<int, int, int>> r)
        {
            if (x <= 0)
            {
                return;
            }
            if (x >= DrawSizeX - 1)
            {
                return;
            }
            if (y <= 0)
            {
                return;
            }
            if (y >= DrawSizeY - 1)
            {
                return;
            }
            // The tuple holds the row-major buffer index together with the pixel's own x and y.
            var tup = new Tuple<int, int, int>(DrawSizeX * y + x, x, y);
            r.Add(tup);
        }


        /// <summary>
        /// Returns the buffer indices of the eight surrounding pixels, or an empty list when the
        /// pixel is on or outside the image border.
        /// </summary>
        public List<int> GetNeighbourPixelIndices(int selectx, int selecty)
        {
            List<int> nl = new List<int>(8);
            if (selectx > 0 &&
                selectx < DrawSizeX - 1 &&
                selecty > 0 &&
                selecty < DrawSizeY - 1)
            {
                nl.Add(DrawSizeX * selecty + selectx - 1);
                nl.Add(DrawSizeX * (selecty + 1) + selectx - 1);
                nl.Add(DrawSizeX * (selecty - 1) + selectx - 1);
                nl.Add(DrawSizeX * (selecty + 1) + selectx);
                nl.Add(DrawSizeX * (selecty - 1) + selectx);
                nl.Add(DrawSizeX * selecty + selectx + 1);
                nl.Add(DrawSizeX * (selecty + 1) + selectx + 1);
                nl.Add(DrawSizeX * (selecty - 1) + selectx + 1);
            }
            return nl;
        }

        /// <summary>
        /// Array form of the eight-neighbour lookup. It fills result in the same order as the list
        /// form, throws unless the array has exactly 8 slots, and returns false, leaving result
        /// untouched, for border or outside pixels.
        /// </summary>
        bool GetNeighbourPixelIndices(int selectx, int selecty, ref int[] result )
        {
            if (result.Length != 8)
            {
                throw new ArgumentException("result array invalid size");
            }
            if (selectx <= 0)
            {
                return false;
            }
            if (selectx >= DrawSizeX - 1)
            {
                return false;
            }
            if (selecty <= 0)
            {
                return false;
            }
            if (selecty >= DrawSizeY - 1)
            {
                return false;
            }

            result[0] = DrawSizeX * selecty + selectx - 1;
            result[1] = DrawSizeX * (selecty+1) + selectx - 1;
            result[2] = DrawSizeX * (selecty-1) + selectx - 1;
            result[3] = DrawSizeX * (selecty + 1) + selectx ;
            result[4] = DrawSizeX * (selecty - 1) + selectx ;
            result[5] = DrawSizeX * selecty + selectx + 1;
            result[6] = DrawSizeX * (selecty + 1) + selectx + 1;
            result[7] = DrawSizeX * (selecty - 1) + selectx + 1;
            return true;
        }


        /// <summary>
        /// Sets the image size and centre, then replaces ZBuffer with one fresh entry per pixel.
        /// For 800 by 600 that is 480000 entries with centre (400,300). The new entries are not
        /// passed through InitZBufferArrayValues here.
        /// </summary>
        public void ResizeZBuffer( int width, int height)
        {
            DrawSizeX = width;
            DrawSizeY = height; 
            DrawCenterX = width / 2;
            DrawCenterY = height / 2;
            ZBufferSize = DrawSizeX * DrawSizeY;

            // Any running object selection or point snap is cancelled before the buffer it reads
            // from is replaced. The field is copied to a local so the null check and the call use
            // the same instance.
            InputHandlerInteractive c = cInputHandlerInteractive;
            if (c != null)
            {
                c.CancelObjectSelectionAndPointSnap();
            }

            // Dropping the old buffer and forcing a collection lets its memory be reclaimed before
            // the new array of the same kind is allocated.
            ZBuffer = null;
            GC.Collect();
            ZBuffer = new ZBufferPoint[ZBufferSize];
            for (int i = 0; i < ZBufferSize; i++)
            {
                ZBuffer[i] = new ZBufferPoint();
            }
        }

        /// <summary>
        /// Resets every entry for a new drawing pass and returns the total of the per-pixel hit
        /// counters from the previous pass. The selected-point coordinates and colours are left in
        /// place but hidden by clearing HasSelectedPoint.
        /// </summary>
        public long InitZBufferArrayValues()
        {
            long zsum = 0;
            for (int i = 0; i < ZBufferSize; i++)
            {
                zsum = zsum + ZBuffer[i].Counter;
                ZBuffer[i].Counter = 0;
                ZBuffer[i].HasSelectedPoint = false;
                ZBuffer[i].HasCloudPoint = false;
                ZBuffer[i].HasFilledPixel = false;
                ZBuffer[i].FilledPixelLoop = 0;
                ZBuffer[i].FilterIndex = 0;
                ZBuffer[i].Intensity = 0;
                // The lowest float depth makes the first point in each pixel always pass the
                // largest-Z test.
                ZBuffer[i].ViewPlaneZ = float.MinValue;
            }

            return zsum;
        }

        /// <summary>
        /// Sums the per-pixel hit counters without resetting them, giving the number of in-range
        /// points projected since the last InitZBufferArrayValues.
        /// </summary>
        public long GetZBufferArrayPointCount()
        {
            long zsum = 0;
            for (int i = 0; i < ZBufferSize; i++)
            {
                zsum = zsum + (long)ZBuffer[i].Counter;
            }
            return zsum;
        }

        /// <summary>
        /// Walks every box of every project cloud, whether or not the cloud is runtime-active, and
        /// marks it inactive. DrawBoxAddZBufferPoints and GetCloudExtentsInViewCS then skip these
        /// boxes.
        /// </summary>
        public void SetAllBoxesInactive()
        {
            foreach (ISinglePointCloud cloud in PointCloudApplication.Instance.Project.PointClouds)
            {
                IteratorCloudBoxBase boxit = cloud.InternalCloudHeader.CreateCloudBoxIterator();
                while (!boxit.IsEndOfIteration())
                {
                    boxit.IsActive = false;
                    int boxindex = boxit.StepNext(1);
                }
            }
        }

        /// <summary>
        /// Clears each cloud's active box list, marks every box active, and starts a complete
        /// redraw.
        /// </summary>
        public void SetAllBoxesActiveAndVisible()
        {
            foreach ( ISinglePointCloud cloud in PointCloudApplication.Instance.Project.PointClouds)
            {
                cloud.InternalCloudHeader.ClearActiveCloudBoxList();
                IteratorCloudBoxBase boxit = cloud.InternalCloudHeader.CreateCloudBoxIterator();
                while (!boxit.IsEndOfIteration())
                {
                    boxit.IsActive = true;
                    int boxindex = boxit.StepNext(1);
                }
            }
            // A zero target update cycle is set before the redraw starts, so that the redraw uses
            // this value.
            TargetUpdateCycleMs = 0f;
            StartRedrawComplete(false);
        }

    }
}
