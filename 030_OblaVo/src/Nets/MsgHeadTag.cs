/*
 * Bracketed tag strings for marking message kinds.
 */
namespace OblaVo.Nets;

public class MsgHeadTag {
	public static readonly string COMPLETE = "[COMPLETE]";
	public static readonly string ERROR = "[ERROR]";
	public static readonly string INFO = "[INFO]";
	public static readonly string WARNING = "[WARNING]";
	public static readonly string ABORT = "[ABORT]";
}
