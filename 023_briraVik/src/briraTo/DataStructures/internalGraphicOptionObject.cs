/*
 * Marks one data object, referenced by its Guid, as checked or unchecked for a sheet's graphic
 * options. Both values are serialized: the flag through a ref parameter and the Guid through the
 * callback's return value.
 */
using caldero;
using System;

namespace briraTo.DataStructures
{
    public class internalGraphicOptionObject : SerializationInterface
    {
        bool isChecked = false;
        /// <summary>
        /// Guid.Empty means that no data object is referenced.
        /// </summary>
        Guid referenzIDDatenObject = Guid.Empty;
        public internalGraphicOptionObject()
        {
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                cb.AddBool(ref isChecked);
                referenzIDDatenObject = cb.AddGUID(referenzIDDatenObject);
            }
        }

        public bool IsChecked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                this.isChecked = value;
            }
        }
        public Guid ReferenzIDDatenObject
        {
            get
            {
                return this.referenzIDDatenObject;
            }
            set
            {
                this.referenzIDDatenObject = value;
            }
        }

        /// <summary>
        /// Convertierung von Externem Object zu Datenobject
        /// </summary>
        public Guid GetInternalDataObjectID()
        {
            // Returns the stored reference, or Guid.Empty when none is set, so callers test the
            // result against Guid.Empty before looking the object up.
            if (this.ReferenzIDDatenObject != Guid.Empty)
            {
                return this.ReferenzIDDatenObject;
            }
            return Guid.Empty;
        }
    }
}
