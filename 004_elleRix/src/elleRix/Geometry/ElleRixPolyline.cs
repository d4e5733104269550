using System.Collections.Generic;

namespace elleRix.Geometry
{
    /// <summary>
    /// Geometric container representing a Polyline. Provides read only access to its points and name.
    /// </summary>
    public class ElleRixPolyline : ILayer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">step Id</param>
        /// <param name="name">name of it</param>
        /// <param name="points">the path</param>
        /// <param name="layer">name of the layer</param>
        public ElleRixPolyline(ulong id, string name, IReadOnlyList<ElleRixPoint> points, string layer)
        {
            // The list is stored as given, not copied, so later changes by the caller's owner of
            // that list show through Points.
            _points = points;
            _id = id;
            _name = name;
            _layer = layer;
        }

        /// <summary>
        /// The Polyline's point path contained by a read only list.
        /// </summary>
        public IReadOnlyList<ElleRixPoint> Points => _points;
        /// <summary>
        /// Step id of this rep item.
        /// </summary>
        public ulong StepId => _id;
        /// <summary>
        /// Name of this Polyline
        /// </summary>
        public string Name => _name;

        /// <summary>
        /// Virtual so a derived polyline can resolve its layer differently than the stored name.
        /// </summary>
        public virtual string Layer => _layer;

        private IReadOnlyList<ElleRixPoint> _points;
        private ulong _id;
        private string _name;
        private string _layer;
    }
}
