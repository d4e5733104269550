namespace OblaVo.Nets
{
    /// <summary>
    /// Covers protocols that keep a connection open.
    /// </summary>
    public interface INetConnect
    {
        /// <summary>
        /// 大部分 协议都是链接的， 比如 https ， tpccp
        /// </summary>
        bool isConnected();
        void disConnect();

    }
}
