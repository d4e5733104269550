/*
 * A point element that keeps point geometry but never draws.
 */
using GeometrieManager;
namespace GraphicManager_TORBEDEX
{
    public class GMGeomExtents : GMGeomPoint
    {
        /// <summary>
        /// Empty, unlike the base Draw, so IsVisible is never updated here.
        /// </summary>
        public override void Draw(GraphicCanvas canvas)
        {
        }

        public GMGeomExtents() { }
    }
}
