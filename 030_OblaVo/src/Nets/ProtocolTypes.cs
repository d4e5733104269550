/*
 * Integer codes 1 to 5 for tcp, udp, http, https and grpc.
 */
namespace OblaVo.Nets
{
    public enum ProtocolTypes : int
    {
        tcp = 0x01,
        udp = 0x02,
        http = 0x03,
        https = 0x04,
        grpc = 0x05
    }
}
