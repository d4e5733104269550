/*
 * Gives group data a read-only Name.
 */
namespace solsaBex
{
    public interface ICommonGroupData
    {
        string Name { get; }
    }
}
