/*
 * Key names "cmd" and "msg" for JSON message fields.
 */
namespace OblaVo.Nets.Grpc;

public class JsonKey {
	public const string cmd = "cmd";
	public const string msg = "msg";
}
