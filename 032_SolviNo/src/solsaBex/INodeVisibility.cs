/*
 * Sets a tree node's visibility, returning a breakup flag through out, and redraws at once only
 * when instantRedraw is true.
 */
namespace solsaBex
{
    public interface INodeVisibility
    {
        void SetNodeVisibility(bool isVisible, isl_interface_commonData_ObjectNode node, out bool breakup, bool instantRedraw = false);
        void RefreshNodeGraphic();
    }
}
