/*
 * Extends the ICCdLog message contract with separate warn, err and debug entry points.
 */
using OblaVo.Log;

namespace OblaVo.Core.Log
{
    public interface ICCdLogEx : ICCdLog
    {
        void warn(string msg);
        void err(string msg);
        void debug(string msg);
    }
}
