/*
 * Unsigned 16-bit command codes. Each value matches the CommandCodes member with the same number,
 * for example 103 and 0x67.
 */
using System;

namespace OblaVo.Nets.OblaVoTransfer
{
    public enum CmProtocolCommand : UInt16
    {
        shutdown = 0X04,

        hello = 0X0A,
        transU8String = 103,
        transU8JsonString = 104,
        transString = 164,
        transJsonString = 165
    }
}
