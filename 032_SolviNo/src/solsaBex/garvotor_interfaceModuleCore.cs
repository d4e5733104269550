
/*
 * Four single-method interfaces let a node supply a display description, display name, icon name
 * and sort string. Only the description and sort methods carry the IF_ prefix.
 */
namespace solsaBex
{
    public interface garvotor_interface_node_displaydescription
    {
        string IF_GetNodeDisplayDescription();
    }

    public interface garvotor_interface_node_displayname
    {
        string GetNodeDisplayName();
    }

    public interface garvotor_interface_node_iconname
    {
        string GetNodeIconName();
    }

    public interface garvotor_interface_node_sortEnabled
    {
        string IF_GetNodeSortString();
    }
}
