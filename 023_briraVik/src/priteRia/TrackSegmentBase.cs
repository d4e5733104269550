/*
 * Common base for track segments; the default members do nothing and return null or false, and
 * each subclass overrides the ones it supports.
 */
using GeometrieManager;
using torvaRel;
using lorlaZa;
using caldero;
using zalroRia;
using System.Collections.Generic;

namespace priteRia
{
    public abstract class TrackSegmentBase
    {
        #region ctor


        #endregion

        #region Funktionen

        /// <summary>
        /// Empty by default, so a segment type without its own data writes nothing.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb) {}

        public virtual List<CommonDataLineVertex> GetOriVertexList()
        {
            return null;
        }

        public virtual List<constrainedTriangulationVertex> GetPointList()
        {
            return null;
        }

        public virtual bool drawObject(localDisplayList graphiclist)
        {
            return false;
        }

        public virtual List<GeoPoint3D> GetGeoPoints3D()
        {
            return null;
        }

        #endregion
    }
}
