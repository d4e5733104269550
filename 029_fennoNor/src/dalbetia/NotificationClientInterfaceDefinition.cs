/*
 * Callback contract for clients that are told a resource they use has changed.
 */
using dalbetia;

namespace dalbetia
{
    public interface NotificationClientInterfaceDefinition
    {
        void NotifyResourceChanged();
    }
}
