/*
 * Wraps a VolumeObject3D together with the ID of the layer it belongs to, and reads or writes both
 * through the serialization callback.
 */
using caldero;
using zalroRia;
using System;

namespace calvaTec.DataStructures
{
    /// <summary>
    /// a vaolume object - wrapping the volume 
    /// </summary>
    public class gmVolumeObject : SerializationInterface
    {
        /// <summary>
        /// the internal volume object
        /// </summary>
        public VolumeObject3D InternalVolume;

        Guid usedLayerID = Guid.Empty;

        public Guid UsedLayerID
        {
            get { return usedLayerID; }
            set { usedLayerID = value; }
        }


        public gmVolumeObject()
        {
        }

        public gmVolumeObject(VolumeObject3D vol)
        {
            this.InternalVolume = vol;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 2 data holds both the volume and the layer ID. Version 1 data holds only the
            // volume, so usedLayerID keeps its field value, which is Guid.Empty for a newly made
            // object.
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                this.InternalVolume = cb.AddObjectNullable<VolumeObject3D>(this.InternalVolume);
                this.usedLayerID = cb.AddGUID(this.usedLayerID);
            }
            else if (cb.SerializationVersion == 1)
            {
                this.InternalVolume = cb.AddObjectNullable<VolumeObject3D>(this.InternalVolume);
            }
        }
    }
}
