/*
 * A named breakline kept as an ordered list of surface points; it serializes the name and then the
 * points under version 1, and can copy the points into a 3D polyline in list order.
 */
namespace LanbeTec
{
    using valtenia;
    using valtenia.VectorGeometry;
    using GeometrieManager;
    using caldero;
    using System.Collections.Generic;

    public class GARVOTOR_SurfaceBreakLine : SerializationInterface
    {
        private string breaklineName = "";
        private List<GARVOTOR_SurfacePoint> listOfPoints = new List<GARVOTOR_SurfacePoint>();

        #region Initialisation

        public GARVOTOR_SurfaceBreakLine()
        {
        }

        #endregion Initialisation

        #region Properties

        public string _BreaklineName
        {
            get
            {
                return breaklineName;
            }

            set
            {
                breaklineName = value;
            }
        }

        public List<GARVOTOR_SurfacePoint> _ListOfPoints
        {
            get
            {
                return listOfPoints;
            }

            set
            {
                listOfPoints = value;
            }
        }

        #endregion Properties

        #region Suraccess

        /// <summary>
        /// Stored order is version, then name, then the point list.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref breaklineName);
            cb.AddGenericObjectList(listOfPoints);
        }

        /// <summary>
        /// Builds a new polyline on every call and copies X, Y and Z of each point into fresh
        /// GeoPoint3D objects, so edits to the polyline leave the stored points unchanged; an empty
        /// list yields an empty polyline.
        /// </summary>
        public GeoObjectPolyline3D getBreakLineAsPolyline3d()
        {
            GeoObjectPolyline3D tmpline = new GeoObjectPolyline3D();
            GeoPoint3D p;
            foreach (GARVOTOR_SurfacePoint sp in listOfPoints)
            {
                p = new GeoPoint3D();
                p.X = sp._PositionX;
                p.Y = sp._PositionY;
                p.Z = sp._PositionZ;
                tmpline.PL.Add(p);
            }
            return tmpline;
        }

        #endregion Suraccess
    }
}
