/*
 * Four filter choices by sewer object kind; all is the default.
 */
namespace WeldeLin
{
    public enum SewerObjetsFilterTypes
    {
        all,
        manholes,
        pipes,
        connectors
    }
}
