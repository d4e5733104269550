/*
 * Wraps a child couple link with a description and an export flag, and can make a copy of itself.
 */
namespace solsaBex
{
    public interface garvotor_interface_DA11_childCoupleLinkContainer
    {
        garvotor_interface_DA11_childCoupleLink Link { get; set; }
        string Description { get; set; }

        bool IF_GetIsExport();
        void IF_SetIsExport(bool flag);
        garvotor_interface_DA11_childCoupleLinkContainer CreateCopy();
    }
}
