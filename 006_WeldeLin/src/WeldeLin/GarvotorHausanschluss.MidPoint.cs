namespace WeldeLin
{
    public partial class GarvotorHausanschluss
    {
        /// <summary>
        /// The point picked for a new middle point of the connector axis, how its height is found,
        /// whether it is inserted between two existing points, and the vertex createMiddlePoint made.
        /// </summary>
        public class MiddlePointBuffer
        {
            public pickPoint currentPickedPoint;
            public bool isInsert;
            public heightMode hMode;
            public double bottomVal;
            public connVertex cV;
        }

        private readonly MiddlePointBuffer midPointBuffer = new MiddlePointBuffer();

        public MiddlePointBuffer MidPointBuffer
        {
            get { return midPointBuffer; }
        }
    }
}
