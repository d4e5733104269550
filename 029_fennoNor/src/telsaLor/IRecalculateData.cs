/*
 * Contract for objects that can recalculate their data on request.
 */
namespace telsaLor
{
    public interface IRecalculateData
    {
        void RecalculateData();
    }
}
