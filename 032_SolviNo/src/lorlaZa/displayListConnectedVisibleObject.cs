/*
 * Base for display objects that carry a link to any application object and to a notification
 * object. The overrides return ConnectedObject directly or replace it, and GetNotificationObject
 * returns the public field as callers set it. DefineSerializationData describes only the version
 * and the base data, so neither reference belongs to the stored state.
 */
using dalbetia;
using caldero;

namespace lorlaZa
{
    public class displayListConnectedVisibleObject : displayListVisibleObjectBase
    {
        public object ConnectedObject = null;
        public dalbetia.dalbetia_interface NotificationObject = null;

        public displayListConnectedVisibleObject()
            : base()
        {

        }

        public displayListConnectedVisibleObject(object obj)
            : base()
        {
            ConnectedObject = obj;
        }


        #region SERIALIZATION

        /// <summary>
        /// Zentrale Beschreibung der Speicherung und Ladungsproceduren
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            //Versionsnummer:
            byte intBaseVersion = 1;
            cb.HandleVersion(intBaseVersion);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }

        #endregion


        public override object GetConnectedObject()
        {
            return ConnectedObject;
        }
        public override bool SetConnectedObject(object obj)
        {
            ConnectedObject = obj;
            // Any object, including null, is accepted, and the call reports success.
            return true;
        }
        public override dalbetia_interface GetNotificationObject()
        { 
            return NotificationObject; 
        }
    }
}
