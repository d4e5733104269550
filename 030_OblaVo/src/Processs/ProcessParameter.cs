/*
 * Formats key:=value strings from the listed key names; generateParameter(s_tcpPort, 5000) gives
 * "tcpPort:=5000", and bool values print as True or False.
 */
using System;

namespace OblaVo.Processs;

public class ProcessParameter {
	public static readonly string s_pairPort = "pairPort";
	public static readonly string s_tcpPort = "tcpPort";
	public static readonly string s_waitTimeOut = "waitTimeOut";
	public static readonly string s_daemonMode = "daemonMode";

	public static string generateParameter(string key, int value) {
		return String.Format("{0}:={1}", key, value);
	}
	public static string generateParameter(string key, string value) {
		return String.Format("{0}:={1}", key, value);
	}
	public static string generateParameter(string key, bool set) {
		return String.Format("{0}:={1}", key, set);
	}
}
