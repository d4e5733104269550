namespace elleRix.Geometry
{
    /// <summary>
    /// Projected coordinate system class, which is a mixture of 
    /// an actual IFC element and tries to resolve C++ issues like multi-inheritance or XSD data types, like string.
    /// </summary>
    /// <seealso cref="elleRix.Geometry.CoordinateReferenceSystem"/>
    public class ProjectedCoordinateReferenceSystem : CoordinateReferenceSystem
    {
        /// <summary>
        /// Kept as strings, not parsed into units or numbers.
        /// </summary>
        private string _mapProjection;
        private string _mapZone;
        private string _mapUnit;
        /// <summary>
        /// Internal constructor
        /// </summary>
        /// <param name="name">name of the element.</param>
        /// <param name="description">full text explanation</param>
        /// <param name="geodetic">name of the geodetic datum applied</param>
        /// <param name="vertical">name of the vertical datum applied</param>
        /// <param name="mapProjection">official name of the map projection</param>
        /// <param name="mapZone">the applied zone name</param>
        /// <param name="mapUnit">mapping of raw coordinates to this unit</param>
        internal ProjectedCoordinateReferenceSystem(string name, string description, string geodetic, string vertical, string mapProjection,
            string mapZone, string mapUnit) 
            : base(name, description, geodetic, vertical)
        {
            // Passes the shared datum fields to the base and keeps only the projection ones here.
            _mapProjection = mapProjection;
            _mapZone = mapZone;
            _mapUnit = mapUnit;
        }

        /// <summary>
        /// Official name of the applied map projection.
        /// </summary>
        public string MapProjection => _mapProjection;
        /// <summary>
        /// Name of the applied map zone.
        /// </summary>
        public string MapZone => _mapZone;
        /// <summary>
        /// The official unit to raw coordinates mapping.
        /// </summary>
        public string MapUnit => _mapUnit;
    }
}
