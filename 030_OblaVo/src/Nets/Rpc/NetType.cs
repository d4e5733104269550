using OblaVo.Nets;
namespace OblaVo.Nets.Rpc
{
    /// <summary>
    ///  网路协议类型
    /// </summary>
    public enum NetType
    {
        /// <summary>
        /// 例如  lmsd http 或者代理http
        /// 此时 http+json
        /// </summary>
        http = 0x00,
        /// <summary>
        /// 局域网http（websocket) 或者代理http
        /// 此时接收方 需要有 http+ 命令+json
        /// 即  http + 命令 + json
        /// </summary>
        https = 0x01,

        // <summary>
        //  netref nzmq
        //  此方式 需要 在Nzmq 协议理转换。收到Nzmq 长度 + redpcType + json
        // addr = tcp://10.10.1.10:7788
        // else addr = ipcs:/fetcher
        // </summary>
        zmqTcp = 0x02
    }
}
