/*
 * Holds a 2D polyline together with a display name and a type tag, and can be drawn, serialized
 * and deep-copied. Setting Polyline fires a NotifcationVolumeDescription for this object. Polyline
 * is virtual, so drawing and callers reading the property can get a line computed by a subclass
 * instead of the stored field. The type defaults to PickedPolyline.
 */
using static selbeLor.objectIdentityFramework;
using caldero;
using GeometrieManager;
using lorlaZa;
using welteRa;
using torvaRel;
using dalbetia;

namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Kann vom Umring eines Raeumlichen Kriteriums erzeugt werden, 
    /// um darzustellen, welcher Umring für die Erzeugung des Bauabschnitts
    /// genommen wird.
    /// Enhält einen generischen Linienzug.
    /// </summary>
    public class VolumeDescriptionPolyline : ObjectWithLongID_BaseClass , garvotor_interface_objectIdentity , SerializationInterface, garvotor_interface_drawable
    {
        private GeoObjectPolyline polyline = new GeoObjectPolyline();

        protected VolumeDescriptionPolylineType polylineType = VolumeDescriptionPolylineType.PickedPolyline;

        protected string displayname = string.Empty;
        public VolumeDescriptionPolyline()
        {
            
        }

        public VolumeDescriptionPolyline(VolumeDescriptionPolylineType type)
        {
            this.polylineType = type;
        }

        /// <summary>
        /// Every assignment, even of the same value or null, sends a notification.
        /// </summary>
        public virtual GeoObjectPolyline Polyline
        {
            get
            {
                return this.polyline;
            }
            set
            {
                this.polyline = value;
                this.CallNotification();
            }
        }

        public string Displayname
        {
            get
            {
                return this.displayname;
            }
            set
            {
                this.displayname = value;
            }
        }

        internal VolumeDescriptionPolylineType PolylineType
        {
            get
            {
                return this.polylineType;
            }
            set
            {
                this.polylineType = value;
            }
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 order is polyline, type as int, display name, then the base class data.
            // The same calls both write and read the data, so this order must stay fixed.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                SerializationInterface si = cb.AddObject(this.polyline);
                this.polylineType = (VolumeDescriptionPolylineType)cb.AddEnum((int)this.polylineType);
                cb.AddString(ref this.displayname);
            }
            base.DefineSerializationData(cb);
        }

        public bool drawObject(localDisplayList graphiclist)
        {
            
            graphiclist.AddBorderFillModes(true, false);
            // Falls back to the stored field if an override of Polyline returns null.
            graphiclist.AddPolyline2D(this.Polyline ?? this.polyline);
            return true;
        }

        protected void CallNotification()
        {
            NotifcationVolumeDescription nvd = new NotifcationVolumeDescription();
            bool res = nvd.CallVolumeDescriptionNotification(this);
        }

        public override string ToString()
        {
            return this.Displayname;
        }

        /// <summary>
        /// Subclasses override this and call the protected overload to fill in the shared fields.
        /// </summary>
        public virtual VolumeDescriptionPolyline CreateCopy()
        {
            VolumeDescriptionPolyline copy = new VolumeDescriptionPolyline();
            this.CreateCopy(copy);
            return copy;
        }

        protected void CreateCopy(VolumeDescriptionPolyline copy)
        {
            // The polyline is copied, so edits to the copy's line do not reach the original.
            copy.polyline = this.polyline.CreateCopy();
            copy.displayname = this.displayname;
            copy.polylineType = this.polylineType;
        }

    }
}
