using System.Collections.Generic;
using System.Windows.Media.Media3D;
using System.Drawing.Drawing2D;
using lorlaZa;
using alveRo;
using System.Linq;

namespace lorlaZa
{
    /// <summary>
    /// This file defines various classes to display graphics in 3D context.
    /// </summary>

    /// <summary>
    /// Class to display edge.
    /// </summary>
    public sealed class DisplayObjectEdgeCollection3D : displayObjectBase3D
    {
        /// <summary>
        /// Initializes a new instance of ".
        /// </summary>
        /// <param name="edges"></param>
        /// <param name="color"></param>
        /// <param name="thickness"></param>
        /// <param name="connectedObject"></param>
        /// <param name="groupSpace"></param>
        /// <param name="dashStyle"></param>
        /// <param name="arrowTips"></param>
        /// <param name="arrowSize"></param>
        /// <param name="fixedSize"></param>
        /// <param name="xRay"></param>
        /// <param name="basePlateRelevant"></param>
        public DisplayObjectEdgeCollection3D(IEnumerable<(Point3D from, Point3D to)> edges, System.Drawing.Color color, double thickness, object connectedObject, IGroupSpace groupSpace,
                                           DashStyle dashStyle, ArrowTips arrowTips, double arrowSize, bool fixedSize, bool xRay, bool basePlateRelevant)
        {
            // Immutable 3D line-set description for the viewer. Nothing here is serialized beyond
            // the base version bytes.
            ConnectedObject = connectedObject;
            Color = color;
            Thickness = thickness;
            // Copies the edges once, so later changes to the source sequence do not affect this
            // object and a lazy query is evaluated exactly once.
            Edges = edges.ToList().AsReadOnly();
            GroupSpace = groupSpace;
            DashStyle = dashStyle;
            ArrowTips = arrowTips;
            // ArrowSize only matters when ArrowTips requests tips.
            ArrowSize = arrowSize;
            FixedSize = fixedSize;
            // XRay marks edges drawn transparently. BasePlateRelevant marks edges that matter for
            // the base plate.
            XRay = xRay;
            BasePlateRelevant = basePlateRelevant;
        }

        /// <summary>
        /// Gets the edges.
        /// </summary>
        public IReadOnlyList<(Point3D from, Point3D to)> Edges { get; }

        /// <summary>
        /// Gets the edge color.
        /// </summary>
        public System.Drawing.Color Color { get; }

        /// <summary>
        /// Gets the thickness.
        /// </summary>
        public double Thickness { get; }

        /// <summary>
        /// Gets the group space.
        /// </summary>
        public IGroupSpace GroupSpace { get; }

        /// <summary>
        /// Gets the dash style.
        /// </summary>
        public DashStyle DashStyle { get; }

        /// <summary>
        /// Gets the arrow tips.
        /// </summary>
        public ArrowTips ArrowTips { get; }

        /// <summary>
        /// Gets the arrow size.
        /// </summary>
        public double ArrowSize { get; }

        /// <summary>
        /// Gets a value indicating whether the object has a fixed size.
        /// </summary>
        public bool FixedSize { get; }

        /// <summary>
        /// Gets a value indicating whether the object is displayed transparently.
        /// </summary>
        public bool XRay { get; }

        /// <summary>
        /// Gets a value indicating whether something is needed on the base plate.
        /// </summary>
        public bool BasePlateRelevant { get; }
    }
}
