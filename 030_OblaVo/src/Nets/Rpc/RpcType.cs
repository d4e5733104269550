using OblaVo.Nets;
namespace OblaVo.Nets.Rpc
{
    /// <summary>
    ///   rpc type , this set to distinguish data from where
    /// </summary>
    public enum RpcType
    {
        /// <summary>
        /// The same value 0 means http here as in NetType.
        /// </summary>
        http = 0x00,
        // <summary>
        //  netref nzmq
        //  此方式 需要 在Nzmq 协议理转换。收到Nzmq 长度 + redpcType + json
        // addr = tcp://10.10.1.10:7788
        // else addr = ipcs:/fetcher
        // </summary>
        tcpzmq = 0x01
    }
}
