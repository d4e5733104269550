/*
 * Common base for volume descriptions. It joins the long-ID base class with the notification,
 * filter and serialization interfaces, giving empty or default answers that subclasses can
 * override.
 */
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Columns;
using static talbeNia.filterFramework;
using solvino;
using dalbetia;
using static selbeLor.objectIdentityFramework;
using caldero;

namespace zendaZa.garvotor_bauabschnitte
{
    public class VolumeDescriptionBase : ObjectWithLongID_BaseClass, dalbetia_interface, IF_filterSubObjectData, SerializationInterface
    {


        public VolumeDescriptionBase() : base()
        {

        }


        /// <summary>Calls the on notification with the given data.</summary>
        /// <param name="data">The data.</param>
        public virtual void CallOnNotification(NotificationBaseClass data)
        {

        }



        public virtual bool IF_PerformfilterSubObjectData(filterSubObjectData filter)
        {
            // By default this object reports false for any filter.
            return false;
        }


        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Writes version 1 before the base class data.
            cb.HandleVersion(1);

            base.DefineSerializationData(cb);
        }



       
    }
}
