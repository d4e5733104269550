/*
 * Represents a named group with a GUID-based ID and a fixed icon, serialized either as ID plus
 * name or as the name alone.
 */
using System;
using caldero;
using solsaBex;
using telsaLor;

namespace torvaRel
{
    public class CommonGroupData : ICommonGroupData, InterfaceReferenceGUID, SerializationInterface, garvotor_interface_node_iconname
    {
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        protected String _name = String.Empty;

        public CommonGroupData()
        {
        }
        public CommonGroupData(string bezeichnung)
        {
            this._name = bezeichnung;
        }
        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 2 writes the ID object before the name. Any other version carries only the
            // name, so the ID stays the one created with the object.
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                SerializationInterface id = cb.AddObject(_internalReferenceID);
                cb.AddString(ref _name);
            }
            else
            {
                cb.AddString(ref _name);
            }
        }
        /// <summary>
        /// Every group gets this same path, whatever its name.
        /// </summary>
        public string GetNodeIconName()
        {
            return "icons/commondata/commonGroupData_16.png";
        }
    }
}
