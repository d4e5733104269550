/*
 * Draws point-cloud triangulations and then spreads colors across an off-screen pixel buffer, with
 * the work split into parallel loop bodies. ProcessCloudTriangulation prepares one triangulation
 * and hands each triangle of each group to ProcessCloudTriangle, counting those it accepts.
 * _HandleFilteredTranspTriangulation takes one vertical strip of the pixel grid and copies depth
 * and color into the eight neighbors of cloud-point pixels or of pixels filled earlier, updating
 * both the transparentPixels records and the raw bitmap bytes. Both methods poll
 * HasDrawingCancelledOrRestart and stop their loop state, so a cancel or restart ends the work
 * early.
 */
using System.Windows.Forms;
using valtenia;
using valtenia.VectorGeometry;
using solsaBex;
using solvino;
using renreTra.DataStructures;
using zalroRia;
using SkiaSharp;
using SkiaSharp.Views.WindowsForms;
using System.Threading.Tasks;
using DevExpress.XtraEditors;

namespace renreTra.UserInterface
{
    public partial class GraphicControlSkiaPointCloud : UserControl, IGraphicControl
    {
        #region Nested Enumerations
        public enum SideViewDefinition
        {
            Left,
            Right,
            Front,
            Back,
            Top,
            Bottom,
            NO_Top,
            NO_Bottom,
            NW_Top,
            NW_Bottom,
            SO_Top,
            SO_Bottom,
            SW_Top,
            SW_Bottom,
            BottomFront,
            BottomLeft,
            BottomRight,
            BottomBack,
            TopFront,
            TopLeft,
            TopRight,
            TopBack,
            FrontLeft,
            FrontRight,
            BackLeft,
            BackRight
        }
        #endregion

        private delegate void InvokeDelegate();

        #region Private Fields & Properties
        /// <summary>
        /// Number of triangles for which ProcessCloudTriangle returned true; it is incremented from
        /// inside the parallel triangle loop.
        /// </summary>
        private int processCount = 0;
        #endregion

        /// <summary>
        /// Runs once per triangulation as a parallel-loop body, and its loop state lets it halt the
        /// whole outer loop when drawing is cancelled or restarted.
        /// </summary>
        private void ProcessCloudTriangulation(ICloudTriangulation cloudTriangulation, ParallelLoopState loopState)
        {
            if (HasDrawingCancelledOrRestart())
            {
                loopState.Stop();
                return;
            }

            Cloud_Triangulation cloudTri = (Cloud_Triangulation)cloudTriangulation;

            cloudTri.SetData();

            // Triangles are processed only when this call returns true; a false result skips the
            // whole triangulation.
            if (CancelCloudTriangulation(cloudTri, clippingCoordinateSystem, viewCoordinateSystem))
            {
                foreach (var triGroupp in ((TriangulationContainer)cloudTri.TriangulationContainer).Groups.Groups)
                {
                    // Triangles within one group run in parallel while groups run one after
                    // another, and each body checks for cancel again so a large group can stop
                    // midway.
                    Parallel.ForEach(triGroupp.Triangles, (triangle, loopStatee) =>
                    {
                        if (HasDrawingCancelledOrRestart())
                        {
                            loopStatee.Stop();
                            return;
                        }

                        // This uses triangleViewCoordinateSystem rather than the
                        // viewCoordinateSystem passed to the check above, and draws into
                        // transparentTrianglesPixel.
                        if (this.ProcessCloudTriangle(triangle, cloudTri, this.clippingCoordinateSystem,
                            this.triangleViewCoordinateSystem, this.transparentTrianglesPixel))
                        {
                            processCount++;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Handles strip number loopCount, loopWidth columns wide, and there are
        /// transparentComputingCount strips in all.
        /// </summary>
        private void _HandleFilteredTranspTriangulation(int loopCount, int loopWidth, ParallelLoopState loopState)
        {
            int colorPixelLength = 4;

            int start = loopCount * loopWidth;

            // Column 0 is skipped so that every visited pixel has a left neighbor, and rows
            // likewise run only from 1 to wbmpHeight - 2; for example, loopWidth 100 and loopCount
            // 0 give columns 1 to 100.
            if (start == 0)
            {
                start = 1;
            }

            int stop;

            // The last strip ends at a fixed offset from the right edge instead of at start +
            // loopWidth, so columns left over by the division are still visited while the border
            // is not; for example, strip 2 of 4 with width 100 covers columns 200 to 299.
            if (loopCount == this.transparentComputingCount - 1)
            {
                stop = this.wbmpWidth - 2;
            }
            else
            {
                stop = start + loopWidth;
            }

            for (int middleWidth = start; middleWidth < stop; middleWidth++)
            {
                if (HasDrawingCancelledOrRestart())
                {
                    loopState.Stop();
                    return;
                }

                int[] nbs = new int[8];

                for (int middleHeight = 1; middleHeight < this.wbmpHeight - 1; middleHeight++)
                {
                    int index = this.wbmpWidth * middleHeight + middleWidth;

                    if (this.transparentPixels[index].HasCloudPoint)
                    {
                        bool result = GetNeighborIndices(middleWidth, middleHeight, ref nbs);

                        // An empty neighbor is always filled, and a neighbor filled only by
                        // spreading is left alone. A neighbor with its own cloud point is
                        // overwritten only when its ViewPlaneZ is more than 1.5 below this pixel's
                        // and this pixel's FilledPixelLoop is below transparentLoop; with own z
                        // 10, a neighbor at z 8 is replaced, since 8 < 8.5, but one at z 9 is
                        // kept.
                        foreach (var nb in nbs)
                        {
                            if (this.transparentPixels[nb].HasCloudPoint ||
                                this.transparentPixels[nb].HasFilledPixel)
                            {
                                if (this.transparentPixels[nb].HasCloudPoint)
                                {
                                    if (this.transparentPixels[nb].ViewPlaneZ < this.transparentPixels[index].ViewPlaneZ - 1.5)
                                    {
                                        if (this.transparentPixels[index].FilledPixelLoop >= transparentLoop)
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }

                            // Stamping the current transparentLoop keeps this neighbor from acting
                            // as a source later in the same pass.
                            this.transparentPixels[nb].ViewPlaneZ = this.transparentPixels[index].ViewPlaneZ;
                            this.transparentPixels[nb].HasFilledPixel = true;
                            this.transparentPixels[nb].FilledPixelLoop = this.transparentLoop;
                            this.transparentPixels[nb].ColorB = this.transparentPixels[index].ColorB;
                            this.transparentPixels[nb].ColorG = this.transparentPixels[index].ColorG;
                            this.transparentPixels[nb].ColorR = this.transparentPixels[index].ColorR;

                            // The bitmap holds 4 bytes per pixel, so the byte offset is the pixel
                            // index times 4, and the bytes are written as blue, green, red and
                            // then 255 for opaque alpha.
                            int nbIndex = nb * colorPixelLength;

                            unsafe
                            {
                                byte* tempPtrTransp = transparentPtrWbmp;

                                tempPtrTransp = tempPtrTransp + nbIndex;

                                *tempPtrTransp++ = this.transparentPixels[nb].ColorB;
                                *tempPtrTransp++ = this.transparentPixels[nb].ColorG;
                                *tempPtrTransp++ = this.transparentPixels[nb].ColorR;
                                *tempPtrTransp++ = 255;
                            }

                            this.transparentTransparentSize++;
                        }
                    }
                    else
                    {
                        // A pixel without a cloud point spreads only if it was filled in an
                        // earlier pass, so each pass grows a filled region by at most one pixel
                        // ring.
                        if (!(this.transparentPixels[index].HasFilledPixel)) continue;

                        if (!(this.transparentPixels[index].FilledPixelLoop < transparentLoop)) continue;

                        bool result = GetNeighborIndices(middleWidth, middleHeight, ref nbs);

                        // A neighbor is a candidate if it is empty or was filled in an earlier
                        // pass, and it is skipped if it was filled this pass or holds a cloud
                        // point without a fill flag. A candidate takes this pixel's depth and
                        // color only when its ViewPlaneZ is more than 1.5 below this pixel's.
                        foreach (var nb in nbs)
                        {
                            if (this.transparentPixels[nb].HasCloudPoint ||
                                this.transparentPixels[nb].HasFilledPixel)
                            {
                                if (this.transparentPixels[nb].HasFilledPixel)
                                {
                                    if (this.transparentPixels[nb].FilledPixelLoop >= this.transparentLoop)
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }

                            if (this.transparentPixels[nb].ViewPlaneZ < this.transparentPixels[index].ViewPlaneZ - 1.5)
                            {
                                this.transparentPixels[nb].ViewPlaneZ = this.transparentPixels[index].ViewPlaneZ;
                                this.transparentPixels[nb].HasFilledPixel = true;
                                this.transparentPixels[nb].FilledPixelLoop = this.transparentLoop;
                                this.transparentPixels[nb].ColorB = this.transparentPixels[index].ColorB;
                                this.transparentPixels[nb].ColorG = this.transparentPixels[index].ColorG;
                                this.transparentPixels[nb].ColorR = this.transparentPixels[index].ColorR;

                                int nbIndex = nb * colorPixelLength;

                                unsafe
                                {
                                    byte* tempPtrTransp = this.transparentPtrWbmp;

                                    tempPtrTransp = tempPtrTransp + nbIndex;

                                    *tempPtrTransp++ = this.transparentPixels[nb].ColorB;
                                    *tempPtrTransp++ = this.transparentPixels[nb].ColorG;
                                    *tempPtrTransp++ = this.transparentPixels[nb].ColorR;
                                    *tempPtrTransp++ = 255;
                                }

                                this.transparentTransparentSize++;
                            }
                        }
                    }
                }
            }
        }

    }
}
