/*
 * Bundles a display list of its own with the station it belongs to and a set of bounds values:
 * minimum and maximum X and Y, two location points and a base start level. The class has no logic
 * of its own. Every value is stored exactly as a caller sets it and read back unchanged, so
 * keeping the bounds consistent with the list's content is up to the callers.
 */
using GeometrieManager;
using lorlaZa;

namespace renriRel
{
    public class GARVOTOR_LocalDisplayListContainer
    {
        /// <summary>
        /// Each container starts with a fresh localDisplayListImplementation; assigning _InternalGL
        /// replaces that list instead of merging into it.
        /// </summary>
        localDisplayList internalGL = new localDisplayListImplementation();

        /// <summary>
        /// Stays null until _RefStation is assigned.
        /// </summary>
        QP_Station refStation = null;
        /// <summary>
        /// All numeric bounds start at zero, so an unset container reports a zero-sized area at the
        /// origin.
        /// </summary>
        double minX = 0;
        double minY = 0;
        double maxX = 0;
        double maxY = 0;
        GeoPoint minLocationPoint;
        GeoPoint maxLocationPoint;
        double baseStartLevel = 0;

        public GARVOTOR_LocalDisplayListContainer() { }


        #region "Properties"

            public localDisplayList _InternalGL
            {
                get { return internalGL; }
                set { internalGL = value; }
            }


            public QP_Station _RefStation
            {
                get { return refStation; }
                set { refStation = value; }
            }


            public double _MinX
            {
                get { return minX; }
                set { minX = value; }
            }


            public double _MinY
            {
                get { return minY; }
                set { minY = value; }
            }


            public double _MaxX
            {
                get { return maxX; }
                set { maxX = value; }
            }


            public double _MaxY
            {
                get { return maxY; }
                set { maxY = value; }
            }

            

            public GeoPoint _MinLocationPoint
            {
                get { return minLocationPoint; }
                set { minLocationPoint = value; }
            }


            public GeoPoint _MaxLocationPoint
            {
                get { return maxLocationPoint; }
                set { maxLocationPoint = value; }
            }


            public double _BaseStartLevel
            {
                get { return baseStartLevel; }
                set { baseStartLevel = value; }
            }

        #endregion

    } // End of class GARVOTOR_LocalDisplayListContainer
}
