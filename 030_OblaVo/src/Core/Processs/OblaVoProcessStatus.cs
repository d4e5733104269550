/*
 * Enum of three process states with the explicit codes 1, 7 and 9.
 */
using OblaVo.Cores;

namespace OblaVo.Core.Processs
{
    public enum OblaVoProcessStatus
    {
        begin = 0x01,
        end = 0x07,
        close = 0x09
    }
}
