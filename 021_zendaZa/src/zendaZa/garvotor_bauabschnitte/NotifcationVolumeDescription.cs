/*
 * Notification that carries a volume description object. CallVolumeDescriptionNotification stores
 * the object and fires it through NotificationObjectManager. If that returns false and the object
 * is a dalbetia_interface, it calls CallOnNotification(null) on the object directly.
 */
using dalbetia;


namespace zendaZa.garvotor_bauabschnitte
{
    class NotifcationVolumeDescription : NotificationBaseClass
    {
        private object internalObject;

        public NotifcationVolumeDescription()
            : base()
        {
        }

        public object InternalObject
        {
            get 
            {
                return this.internalObject;
            }
        }

        public bool CallVolumeDescriptionNotification(object obj)
        {
            this.internalObject = obj;

            if (!NotificationObjectManager._Instance.FireNotification(obj, this))
            {
                if (obj is dalbetia_interface)
                {
                    ((dalbetia_interface)obj).CallOnNotification(null);
                    return true;
                }
            }
            else
                return true;

            // False only when no notification was taken and the object offers no fallback.
            return false;
        }

    }
}
