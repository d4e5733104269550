/*
 * Receiver contract for notifications that arrive as NotificationBaseClass data.
 */
namespace dalbetia
{
    public interface dalbetia_interface
    {
        void CallOnNotification(NotificationBaseClass data);
    }
}
