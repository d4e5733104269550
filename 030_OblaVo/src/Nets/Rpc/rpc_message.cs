/*
 * Builds a request as a 4-byte header whose first byte is the command, optionally followed by the
 * UTF-8 text of msg. The response type only holds a status code, a ushort and a string.
 */
using System;
using System.Text;
using OblaVo.Cores;

namespace OblaVo.Nets.Rpc;

public class SimpleRequestMsg {
	public string msg;
	/// <summary>
	/// Only index 0 is written; the other three bytes stay zero.
	/// </summary>
	private byte[] rev = new byte[4];

	public SimpleRequestMsg() {
	}

	public SimpleRequestMsg(byte cmd) {
		setCommand(cmd);
	}

	public void setCommand(byte cmd) {
		rev[0] = cmd;
	}
	public byte getCommand() {
		return rev[0];
	}

	public byte[] serialize() {
		if (String.IsNullOrEmpty(msg)) {
			// With no message, the internal header array itself is returned, so a caller that
			// writes to it changes this request's command.
			return rev;
		}

		return ByteUtils.combine(rev, Encoding.UTF8.GetBytes(msg));
	}
}
public class SimpleResponseMsg {
	public ushort statusCode;
	public ushort rev;
	public string msg;
}
