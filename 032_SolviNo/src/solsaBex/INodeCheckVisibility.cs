/*
 * Decides for a tree node whether it should be visible.
 */
namespace solsaBex
{
    public interface INodeCheckVisibility
    {
        bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node);
    }
}
