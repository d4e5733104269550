/*
 * Declares sending either a string or raw bytes, each with a callback that receives the reply
 * bytes.
 */
using System;

namespace OblaVo.Nets
{
    public interface IRequester
    {
        bool sendStringMsg(string userMsgUtf8,Action<byte[]> received);
        bool sendBytesMsg(byte[] userMsg, Action<byte[]> received);
    }
}
