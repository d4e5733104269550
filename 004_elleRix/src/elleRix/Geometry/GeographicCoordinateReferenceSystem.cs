namespace elleRix.Geometry
{
    /// <summary>
     /// Geographic coordinate system class, which is a mixture of 
     /// an actual IFC element and mixes up types with XML data types.
     /// </summary>
     /// <seealso cref="elleRix.Geometry.CoordinateReferenceSystem"/>
    public class GeographicCoordinateReferenceSystem : CoordinateReferenceSystem
    {
        /// <summary>
        /// Kept as strings, not parsed into units or numbers.
        /// </summary>
        private string _primeMeridian;
        private string _angleUnit;
        private string _heightUnit;
        /// <summary>
        /// Internal constructor
        /// </summary>
        /// <param name="name">name of the element.</param>
        /// <param name="description">full text explanation</param>
        /// <param name="geodetic">name of the geodetic datum applied</param>
        /// <param name="vertical">name of the vertical datum applied</param>
        /// <param name="primeMeridian">official name of the prime meridian</param>
        /// <param name="angleUnit">unit of the angle used</param>
        /// <param name="heightUnit">height unit used</param>
        internal GeographicCoordinateReferenceSystem(string name, string description, string geodetic, string vertical, string primeMeridian, string angleUnit, string heightUnit) 
            : base(name, description, geodetic, vertical)
        {
            // Passes the shared datum fields to the base and keeps only the geographic ones here.
            _primeMeridian = primeMeridian;
            _angleUnit = angleUnit;
            _heightUnit = heightUnit;
        }

        /// <summary>
        /// Official name of the prime meridian.
        /// </summary>
        public string PrimeMeridian => _primeMeridian;
        /// <summary>
        /// Unit of angle.
        /// </summary>
        public string AngleUnit => _angleUnit;
        /// <summary>
        /// Short bane of height unit.
        /// </summary>
        public string HeightUnit => _heightUnit;
    }
}
