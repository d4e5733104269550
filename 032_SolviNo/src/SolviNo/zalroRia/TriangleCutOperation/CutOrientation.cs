/*
 * Names a cut side: Undefined, Negative and Positive, numbered 0 to 2 by default.
 */
namespace solvino.zalroRia.TriangleCutOperation
{
    public enum CutOrientation
    {
        Undefined,
        Negative,
        Positive

    }
}
