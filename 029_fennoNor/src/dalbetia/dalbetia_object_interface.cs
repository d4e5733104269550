/*
 * Receiver contract for object-level notifications that arrive as ObjectNotificationBaseClass
 * data.
 */
namespace dalbetia
{
    public interface dalbetia_object_interface
    {
        void CallObjectOnNotification(ObjectNotificationBaseClass data);
    }
}
