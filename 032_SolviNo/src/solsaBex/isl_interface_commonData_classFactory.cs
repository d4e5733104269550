/*
 * Declares a factory whose one method creates a 2D building-objects view.
 */
namespace solsaBex
{
    public interface isl_interface_commonData_classFactory
    {

        isl_interface_commonDataBuildingObjectsView2D IF_CreateBuildingObjectsView2D();

    }
}
