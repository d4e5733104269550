/*
 * Lists the fields a search can target: name, material or diameter.
 */
namespace WeldeLin.toolClasses
{
    public enum searchItem
    {
        name,
        material,
        diameter
    }

}
