/*
 * Lists the four finish/start link kinds between scheduled items; IGanttDependencySourceEntry
 * holds one of these next to a plain int field.
 */
namespace solsaBex
{
    public enum DependencyType
    {
        FinishToStart = 0,
        FinishToFinish = 1,
        StartToFinish = 2,
        StartToStart = 3,
    }
}
