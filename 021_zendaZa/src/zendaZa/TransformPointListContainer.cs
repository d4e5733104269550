/*
 * Serializable wrapper used by LoadPoints and SavePoints: it writes a version number followed by
 * the point pair list, and reading fills the same list through the same definition.
 */
using System.Collections.Generic;

namespace zendaZa
{
    public class TransformPointListContainer : caldero.SerializationInterface
    {
        public static string FielExt = "shifttrans";

        private List<PointPairTransform> pointList = new List<PointPairTransform>();

        public TransformPointListContainer()
        {
        }

        /// <summary>
        /// The setter replaces the list object that the serializer fills.
        /// </summary>
        public List<PointPairTransform> PointList
        {
            get { return pointList; }
            set { pointList = value; }
        }

        #region SerializationInterface Members

        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(pointList);
        }

        #endregion SerializationInterface Members
    }
}
