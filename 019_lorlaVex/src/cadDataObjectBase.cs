/*
 * Base for CAD data objects. Each carries a numeric ID that is serialized and, when read back with
 * a value above zero, is registered with the container currently being deserialized, so references
 * by ID can resolve. Notifications redraw the shared draw buffer, and copies are made by a
 * serialization deep clone.
 */
using caldero;
using dalbetia;
using solsaBex;

namespace lorlaVex
{
    public class cadDataObjectBase : SerializationInterface, dalbetia_interface, garvotor_interface_cadDataObjectBase, isl_interface_cad_copy
    {
        public cadDataObjectID objectID = new cadDataObjectID();

        public cadDataObjectBase()
        {
        }

        public void CallSerializationObjectRegistration()
        {
            // Does nothing when no container is currently being deserialized.
            cadDataModelContainerBase container = cadDataModelContainerBase.CurrentSerializationInstance;
            if (container == null)
            {
                return;
            }
            container.CallObjectRegistration(this);
        }

        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddObject(this.objectID);

            if (cb.IsReadMode())
            {
                // An ID of 0 means unassigned, so such objects are not registered.
                if (this.objectID.InternalID > 0)
                {
                    this.CallSerializationObjectRegistration();
                }
            }
        }

        public virtual void CallOnNotification(NotificationBaseClass data)
        {
            cadDataConnection._Instance.GetDrawDataBuffer().Redraw();
        }

        #region isl_interface_cad_copy
        public virtual garvotor_interface_cadDataObjectBase CADPerformCopy()
        {
            return caldero.SerializationTool.DeepClone(this);
        }
        #endregion

        public override string ToString()
        {
            return this.GetType().Name;
        }
    }
}
