/*
 * Volume description whose line comes from a linked GARVOTOR_RK_Polygon instead of a stored
 * polyline. The link is set at construction, serialized as nullable ahead of the base data, and
 * shared by copies. The polyline is rebuilt from the polygon's _Umring on every read.
 */
using static selbeLor.objectIdentityFramework;
using caldero;
using GeometrieManager;
using welteRa;
using torvaRel;

namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Kann vom Umring eines Raeumlichen Kriteriums erzeugt werden, 
    /// um darzustellen, welcher Umring für die Erzeugung des Bauabschnitts
    /// genommen wird.
    /// Enhält einen Link des Umrings eines Raeumlichen Kriteriums.
    /// </summary>
    public class VolumeDescriptionPolyline_RK : VolumeDescriptionPolyline, SerializationInterface
    {
        private GARVOTOR_RK_Polygon_Link raeumlichesKriteriumLink;

        public VolumeDescriptionPolyline_RK()
        {
            // The type tag is set here, and the parameterized constructor chains to this one.
            this.polylineType = VolumeDescriptionPolylineType.RaeumlichesKriterium;
        }

        public VolumeDescriptionPolyline_RK(GARVOTOR_RK_Polygon raeumlichesKriterium ) :  this()
        {
            this.raeumlichesKriteriumLink = new GARVOTOR_RK_Polygon_Link(raeumlichesKriterium);
            // The display name is taken from the polygon once and is not refreshed if the polygon
            // is renamed later.
            this.displayname = this.raeumlichesKriteriumLink.GetPolygon()._Name;
        }

        public override GeoObjectPolyline Polyline
        {
            get
            {
                // Returns a new empty polyline when the link, the polygon or its _Umring is
                // missing, so callers never get null.
                GARVOTOR_RK_Polygon rk = this.GetRaeumlichesKriterium();
                GeoObjectPolyline poly;
                poly = rk?._Umring?.CreatePolyline2D();
                if (poly == null)
                    poly = new GeoObjectPolyline();
                return poly;
            }
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                this.raeumlichesKriteriumLink = cb.AddObjectNullable(this.raeumlichesKriteriumLink);
            }
            base.DefineSerializationData(cb);
        }


        public GARVOTOR_RK_Polygon GetRaeumlichesKriterium()
        {
            return this.raeumlichesKriteriumLink?.GetPolygon();
        }

        public override VolumeDescriptionPolyline CreateCopy()
        {
            VolumeDescriptionPolyline_RK copy = new VolumeDescriptionPolyline_RK();
            // Overload resolution picks the VolumeDescriptionPolyline_RK overload, which fills the
            // base fields first and then the link.
            this.CreateCopy(copy);

            return copy;
        }

        protected void CreateCopy(VolumeDescriptionPolyline_RK copy)
        {
            base.CreateCopy(copy);
            // The link object is shared, not copied, so both instances point at the same polygon.
            copy.raeumlichesKriteriumLink = this.raeumlichesKriteriumLink;
        }

    }

}
