namespace elleRix.Geometry
{
    /// <summary>
    /// Basic container of a coordinate system in an IFC world. It doesnt account for c++ multi inheritance, mixes up types with XML data types.
    /// </summary>
    public class CoordinateReferenceSystem
    {
        private string _name;
        private string _description;
        private string _geodeticDatum;
        private string _verticalDatum;
        /// <summary>
        /// Internal constructor, to be used by the inherited classes.
        /// </summary>
        /// <param name="name">name of the element.</param>
        /// <param name="description">full text explanation</param>
        /// <param name="geodetic">name of the geodetic datum applied</param>
        /// <param name="vertical">name of the vertical datum applied</param>
        protected CoordinateReferenceSystem(string name, string description, string geodetic, string vertical)
        {
            // Values are stored as given; nulls are not checked.
            _name = name;
            _description = description;
            _geodeticDatum = geodetic;
            _verticalDatum = vertical;
        }

        /// <summary>
        /// Name of this coordinate system.
        /// </summary>
        public string Name => _name;
        /// <summary>
        /// Short description of the coordinate system.
        /// </summary>
        public string Description => _description;
        /// <summary>
        /// Name of the geodetic datum.
        /// </summary>
        public string GeodeticDatum => _geodeticDatum;
        /// <summary>
        /// Name of the vertical datum.
        /// </summary>
        public string VerticalDatum => _verticalDatum;
    }
}
