/*
 * Declares a query for whether something is running and a call to close it.
 */
namespace OblaVo.Servers
{
    public interface IDaemon
    {
        bool isRun();
        void close();
    }
}
