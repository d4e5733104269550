namespace OblaVo.Nets.Rpc
{
    public enum ServiceTarget
    {
        /// <summary>
        /// Selects which backend service a request is routed to.
        /// </summary>
        res = 0x00,
        tiles = 0x01,
        // db service  v3+
        db = 0x02
    }
}
