/*
 * Declares one method that returns an integer class identifier.
 */
namespace OblaVo.Cores
{
    public interface IClassID
    {
        int getClassID();
    }
}
