/*
 * Holds a list of 3D volume objects and serializes it through a versioned callback before the base
 * class's data. It draws each item into a display list and shows the item count, read-only, in a
 * property view. SetVolumeList swaps in the caller's list, which is not copied, so later changes
 * to it reach drawing, serialization and the count.
 */
using System.Collections.Generic;
using System.ComponentModel;
using solsaBex;
using lorlaZa;
using caldero;
using zalroRia;

namespace zalroRia
{
    public class VolumeObject3DGroupContainer : VolumeObjectGroupContainerBase
    {
        
        /// <summary>
        /// Starts empty, so a new container draws nothing and shows a count of zero.
        /// </summary>
        List<VolumeObject3D> volumeList = new List<global::zalroRia.VolumeObject3D>();

        public VolumeObject3DGroupContainer()
        {

        }

        /// <summary>
        /// Serialisierungs-Implementation
        /// </summary>
        /// <param name="cb"></param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // The list is added only when the callback reports version 1; any other version adds
            // nothing here.
            switch (cb.SerializationVersion)
            {
                case 1:
                    cb.AddGenericObjectList(volumeList);
                    break;

            }
            // The base class's data comes after this class's list.
            base.DefineSerializationData(cb);
        }
        /// <summary>
        /// Darstellungs-Methode
        /// </summary>
        /// <param name="graphiclist"></param>
        /// <returns></returns>
        public override bool drawObject(localDisplayList graphiclist)
        {
            foreach (var itm in volumeList)
            {
                // Each item's result is discarded.
                bool erg=itm.drawObject(graphiclist);
            }
            // Returns true for any list, including an empty one.
            return true;
        }
        /// <summary>
        /// Eigenschaftsschnittstelle
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // The wrapper keeps a reference to this container, so the count it shows reads the
            // current list.
            return graphicInteractivePropertyData.Create(new VolumeObject3DGroupContainerPropertyData(this));

        }

        public void SetVolumeList(List<VolumeObject3D> volumeList)
        {
            this.volumeList = volumeList;
        }

        /// <summary>
        /// Eigenschaftsschnittstelle
        /// </summary>
        [DefaultProperty("")]
        public class VolumeObject3DGroupContainerPropertyData : graphicInteractivePropertyDataBase
        {

            protected VolumeObject3DGroupContainer internalObject;

            public VolumeObject3DGroupContainerPropertyData(VolumeObject3DGroupContainer volume)
            {
                internalObject = volume;
            }

            [Description("Anzahl Volumenkörper")]
            [ReadOnly(true), Category("Objektdaten")]
            [DisplayName("Anzahl")]
            public double VolumenCount
            {
                get
                {
                    // The int Count is widened to double, so three volumes show as 3.
                    return internalObject.volumeList.Count;
                }
            }

            /// <summary>
            /// Nothing is written back because the only property is read-only.
            /// </summary>
            public override void SaveChanges()
            {
            }
        }
    }
}
