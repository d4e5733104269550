/*
 * Parent module that exports linked child objects to DA11 and runs a step after a couple object is
 * created.
 */
namespace solsaBex
{
    public interface garvotor_interface_DA11_ParentCoupleModule
    {
        bool IF_PerformDA11_Export_linkedChild_objects();
        void IF_PerformAfterCoupleCreation(garvotor_interface_DA11_childCoupleObject coupleObject);
    }
}
