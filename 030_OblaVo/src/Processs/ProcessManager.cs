using System;
using System.Collections.Generic;
using System.Diagnostics;
using OblaVo.Cores.Strings;

namespace OblaVo.Processs;

/// <summary>
/// Tracks running processes by id; Dispose kills every one of them.
/// </summary>
public class ProcessManager : IDisposable {
	public void Dispose() {
		killAllProcess();
	}

	/// <summary>
	/// Entries are added and removed from pool threads as processes start and exit, with no
	/// locking.
	/// </summary>
	private Dictionary<string, Process> processArray = new Dictionary<string, Process>();

	public bool runJarProcess(string id, string jarPath
		, List<string> arguments
		, Action<Process> userBefore, Action<Process> userStarted, Action<int> userClosed) {

		// Arguments are joined with spaces and not quoted, so a jar path containing spaces splits
		// into several arguments.
		string argument = string.Format("-jar {0} {1}", jarPath, StringUtils.combineString(arguments.ToArray(), " "));
		return runProcess(id, "java", argument
			, userBefore, userStarted, userClosed);
	}

	public bool runProcess(string id, string filePath, string argument
		, Action<Process> userBefore, Action<Process> userStarted, Action<int> userClosed) {
		// An id that is already running is refused. The id is only added once the process has
		// started, so two quick calls with the same id can both get past this check.
		if (processArray.ContainsKey(id)) {
			return false;
		}

		Action<Process> OnBefore = (Process process) => {
			if (userBefore != null) {
				userBefore(process);
			}
		};
		Action<Process> OnStarted = (Process process) => {
			// Add throws if the id was added in the meantime. That exception is caught in
			// ProcessUtils and ends in userClosed.
			processArray.Add(id, process);
			if (userStarted != null) {
				userStarted(process);
			}
		};
		// Runs even when the start fails, so the user always gets one close callback.
		Action<int> OnClosed = (int exitcode) => {
			if (processArray.ContainsKey(id)) {
				processArray.Remove(id);
			}
			if (userClosed != null) {
				userClosed(exitcode);
			}
		};

		if (ProcessUtils.runProcess(filePath, argument, OnBefore, OnStarted, OnClosed) == true) {
			return true;
		}
		return false;
	}

	public void killAllProcess() {
		// Kill errors are ignored, for example when the process has already exited.
		foreach ( var p in processArray ) {
			try {
				p.Value.Kill();
			} catch (Exception) {
			}
		}
		processArray.Clear();
	}

}
