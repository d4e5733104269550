/*
 * Declares the small nested types the renderer queues and passes around, along with helpers that
 * convert colours and points. Queued actions derive from CalledRedrawParams, whose Execute leads
 * into DoControlStuff, so a subclass changes its behaviour by overriding that method. The override
 * in GCMouseMove resets the drawing scale and fits the stored extents through the control's
 * ViewSettings. TriangleCollectionGeometry gathers the triangles of successive rings into one list
 * for a single draw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SkiaSharp;
using renreTra.DataStructures;

namespace renreTra.UserInterface
{
    /// <summary>
    /// Queued view actions and helper data of the renderer.
    /// </summary>
    public partial class GraphicControlSkiaPointCloud : UserControl, IGraphicControl
    {
        private delegate void ddelegateRefreshThread();

        /// <summary>
        /// A view action that is queued and run later by FreeMouseDoubleClickList.
        /// </summary>
        private class CalledRedrawParams : BaseMouseWork
        {
            /// <summary>
            /// Virtual, but by default it only forwards to DoControlStuff, so an override of either
            /// method decides what a queued action does.
            /// </summary>
            public virtual void Execute()
            {
                DoControlStuff();
            }
        }

        private class ViewCommand : CalledRedrawParams
        {
        }

        private class OnGraphicControlMouseWheelComplexData : GCZoomWheel
        {
        }

        private class CalledRedrawDoubleClick : GCMouseMove3D
        {
            /// <summary>
            /// No storage of its own: reading or setting rotationPoint reads or sets
            /// ViewCenterPoint.
            /// </summary>
            public valtenia.VectorGeometry.Point rotationPoint { get { return ViewCenterPoint; } set { ViewCenterPoint = value; } }
        }

        private partial class ZoomToExtentsCommand
        {
            private Extents3D c7840def68dbee81a2aeb11c3ec0a5661 = new Extents3D();
        }

        private partial class GCMouseMove
        {
            public Extents3D Extents { get { return _Extents; } set { _Extents = value; } }

            /// <summary>
            /// Fits the stored extents at the base scale, as CalculateZoomAll does, and redraws.
            /// </summary>
            public override void DoControlStuff()
            {
                // Set before the zoom so that ZoomToViewExtents runs at scale 1; in the reverse
                // order the scale would end at 1 whatever the zoom computed.
                OnControl.ViewSettings.DrawingScale = 1f;
                OnControl.ZoomToViewExtents(Extents);
            }
        }

        private class ZoomWindowArgs
        {
            /// <summary>
            /// Get-only with an initialiser, so Extents is never null and stays the same instance
            /// for the object's lifetime.
            /// </summary>
            public Extents3D Extents { get; } = new Extents3D();
        }

        private class DragDropZoomArgs
        {
        }

        private class PixelCollector
        {
            public List<Tuple<int, int, int>> Pixels { get; } = new List<Tuple<int, int, int>>();
        }

        private class DrawingActivity
        {
        }

        private class MeasurementComponentView
        {
        }

        private class LaserboxData
        {
        }

        private class Point3DCollection : List<valtenia.VectorGeometry.Triangle>
        {
            public Point3DCollection(int capacity) : base(capacity)
            {
            }
        }

        private enum TriangleModeEnum
        {
            TriangleMode_Arbitrary
        }

    }

    /// <summary>A colour in the byte layout the pixel loops write.</summary>
    internal struct DisplayListColor
    {
        public byte r;
        public byte g;
        public byte b;
    }

    internal static class DisplayListColorExtensions
    {
        public static lorlaZa.displayListTriangleModeHeight.ColorValue ToDisplayListColor(this System.Drawing.Color color)
        {
            return new lorlaZa.displayListTriangleModeHeight.ColorValue() { R = color.R, G = color.G, B = color.B };
        }

        public static DisplayListColor ToDisplayListColor(this SKColor color)
        {
            // Alpha is dropped: SKColor(10, 20, 30, 128) gives r 10, g 20, b 30.
            return new DisplayListColor() { r = color.Red, g = color.Green, b = color.Blue };
        }

        internal static bool IsPureGarvotorPoint(this valtenia.VectorGeometry.Point point)
        {
            // True for every point that is not a PointCloudPoint, including null, since an is-test
            // on null is false.
            return !(point is PointCloudPoint);
        }

        internal static valtenia.VectorGeometry.Point ToPoint3D(this valtenia.VectorGeometry.Point point)
        {
            // Returns the same instance, not a copy.
            return point;
        }
    }
}

namespace GeometrieManager
{
    /// <summary>
    /// Triangles collected ring by ring for one batched draw.
    /// </summary>
    internal class TriangleCollectionGeometry
    {
        /// <summary>
        /// The argument is ignored.
        /// </summary>
        public TriangleCollectionGeometry(object c373b2f28183753456cadd8e018488907)
        {
        }

        public List<valtenia.VectorGeometry.Triangle> Triangles { get; } = new List<valtenia.VectorGeometry.Triangle>();

        public void AddPointsRing(IEnumerable<valtenia.VectorGeometry.Triangle> ring)
        {
            // Appends the triangles in ring order and keeps duplicates; a null ring makes AddRange
            // throw ArgumentNullException.
            Triangles.AddRange(ring);
        }
    }
}
