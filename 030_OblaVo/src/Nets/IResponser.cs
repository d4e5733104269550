/*
 * Declares replying with either a string or a byte array, each call returning a bool.
 */
using System;

namespace OblaVo.Nets
{
    public interface IResponser
    {
        bool response(String msg);
    
        bool response(byte[] msg);
    }

}
