/*
 * Unsigned 16-bit command codes, mostly written in hex. For example, 0x67 is 103, 0xA4 is 164,
 * 0x044D is 1101, and the model codes 0x07D1 to 0x07D3 are 2001 to 2003.
 */
using System;

namespace OblaVo.Nets.OblaVoTransfer
{
    public enum CommandCodes : UInt16
    {
        none = 0x0000,
        shutdown = 0X04,

        hello = 0X0A,

        // json serial
        u8string = 0x00000067,

        u8json = 0x00000068,

        userString = 0x000000A4,

        userJsonString = 0x000000A5,

        to_GltfPipeline = 0x044D,

        model_convert = 0x07D1,

        model_compress = 0x07D2,

        model_lod = 0x07D3
    }
}
