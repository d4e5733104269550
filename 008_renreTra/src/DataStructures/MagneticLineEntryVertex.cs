/*
 * A magnetic line entry that holds a single point; it draws nothing and serializes only version
 * numbers, its own first and then the base's.
 */
using lorlaZa;
using GeometrieManager;
using caldero;

namespace renreTra.DataStructures
{
    public class MagneticLineEntryVertex : MagneticLineEntryBase
    {
        private GeometrieManager.GeoPoint m_localPoint = new GeoPoint();

        public MagneticLineEntryVertex()
        {
            ;
        }

        public GeoPoint Point
        {
            get { return m_localPoint; }
            // The field is never reassigned: the setter passes value to set on the held instance,
            // so the getter always returns that same object.
            set { m_localPoint.set(value); }
        }

        /// <summary>
        /// Defines Data Elements to be serialized
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        public override bool drawObject(localDisplayList GL)
        {
            return true;
        }
    }
}
