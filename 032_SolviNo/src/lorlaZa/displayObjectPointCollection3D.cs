using GeometrieManager;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using solsaBex;
using lorlaZa;
using alveRo;

namespace lorlaZa
{
    /// <summary>
    /// Class to display Point.
    /// </summary>
    public sealed class DisplayObjectPointCollection3D : displayObjectBase3D
    {
        /// <summary>
        /// Initializes a new instance of ".
        /// </summary>
        /// <param name="points"></param>
        /// <param name="radius"></param>
        /// <param name="color"></param>
        /// <param name="connectedObject"></param>
        /// <param name="groupSpace"></param>
        /// <param name="basePlateRelevant"></param>
        public DisplayObjectPointCollection3D(IEnumerable<System.Windows.Media.Media3D.Point3D> points, float radius, System.Drawing.Color color, object connectedObject, IGroupSpace groupSpace, bool basePlateRelevant)
        {
            // Immutable set of 3D points with one shared radius and color for the viewer.
            ConnectedObject = connectedObject;
            // Copies the points once, so the source sequence is enumerated exactly once and later
            // changes to it are not seen.
            Points = points.ToList().AsReadOnly();
            Radius = radius;
            Color = color;
            GroupSpace = groupSpace;
            BasePlateRelevant = basePlateRelevant;
        }

        /// <summary>
        /// Gets the points.
        /// </summary>
        public IReadOnlyList<System.Windows.Media.Media3D.Point3D> Points { get; }

        /// <summary>
        /// Gets the radius.
        /// </summary>
        public float Radius { get; }

        /// <summary>
        /// Gets the point color.
        /// </summary>
        public System.Drawing.Color Color { get; }

        /// <summary>
        /// Gets the group space.
        /// </summary>
        public IGroupSpace GroupSpace { get; }

        /// <summary>
        /// Gets a value indicating whether something is needed on the base plate.
        /// </summary>
        public bool BasePlateRelevant { get; }
    }
}
