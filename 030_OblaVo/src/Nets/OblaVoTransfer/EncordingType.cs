namespace OblaVo.Nets.OblaVoTransfer
{
    /// <summary>
    /// One byte tag on each message says how the body is encoded; the values are fixed by the wire
    /// format.
    /// </summary>
    public enum EncordingType : byte
    {
        lEndian = 0x01,
        bEndian = 0x02,
        utf8Str = 0X03,

        /// <summary>
        /// application json
        /// </summary>
        utf8Json = 0x04,
        /// <summary>
        /// use command codes to point a command
        /// </summary>
        command = 0x09,
        mPack = 0x0B,


        /// <summary>
        /// Progress request and reply use consecutive codes.
        /// </summary>
        progressReq = 0X0D,
        progressResp = 0X0E,
        cmJsonMessage = 0x15,

        /// <summary>
        /// header+  typeid + protobuf 
        /// <para>for  communications between javascript  backend </para>
        /// </summary>
        protocolBuffer = 0x16,
        /// <summary>
        /// header + cmd + string
        /// </summary>
        userString = 0x40,
        /// <summary>
        /// header+ cmd + jsonstring
        /// </summary>
        userJsonString = 0x41
    }
}
