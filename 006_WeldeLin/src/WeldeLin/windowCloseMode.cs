/*
 * Three outcomes when a window closes; saveData, value 0, is the default.
 */
namespace WeldeLin
{
    public enum windowCloseMode
    {
        saveData,
        cancelChanges,
        cancelClosing
    }
}
