/*
 * Base class for data objects that each get a Guid from the shared ID singleton and keep it
 * through serialization. Drawing, property editing and internal-data setup are virtual defaults
 * that derived classes can override.
 */
using briraTo.Interfaces;
using lorlaZa;
using caldero;
using System;
using System.ComponentModel;

namespace briraTo.DataStructures
{
    public class Aufmassassistent_DataObjectBase : SerializationInterface, garvotor_interface_drawable, solsaBex.isl_interface_property, garvotor_interface_aufmassassistent_IdentifikationsNummer
    {
        private Guid myID = Aufmassassistent_IDVerwaltung._Instance.GetNewID();

        public Aufmassassistent_DataObjectBase() { }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // The ID is passed to AddGUID and overwritten with what that call returns, so
                // afterwards myID holds the callback's value rather than the one from
                // construction.
                this.myID = cb.AddGUID(this.myID);
            }
        }
        public Guid IF_GetID()
        {
            return myID;
        }
        public virtual bool drawObject(localDisplayList graphiclist)
        {
            return true;
        }
        public virtual solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            // Wraps this object in a PropertyDataBase whose SaveChanges does nothing, so edits go
            // nowhere unless a subclass supplies its own property data.
            return graphicInteractivePropertyData.Create(new PropertyDataBase(this));
        }
        public virtual bool SetInternalData()
        {
            return false;
        }


        [DefaultProperty("")]
        public class PropertyDataBase : lorlaZa.graphicInteractivePropertyDataBase
        {
            private Aufmassassistent_DataObjectBase currentDataObject;

            public PropertyDataBase(Aufmassassistent_DataObjectBase dataObjectBase)
            {
                this.currentDataObject = dataObjectBase;
            }
            public override void SaveChanges()
            {
            }
        }
    }
}
