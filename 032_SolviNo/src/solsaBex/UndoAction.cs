/*
 * Kind of change an undo step records; zero is unknown.
 */
namespace solsaBex
{
    public enum UndoAction
    {
        unknown = 0,
        created = 1,
        edited = 2,
        removed = 3,
    }
}
