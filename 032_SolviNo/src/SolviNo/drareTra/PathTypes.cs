/*
 * Two path modes; Connected is first, so it is the default value.
 */
namespace solvino.drareTra
{
    public enum PathTypes
    {
        Connected,
        ClosestHeuristic,
    }
}
