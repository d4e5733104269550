/*
 * Starts external programs, or java -jar runs, under caller-chosen ids and tracks each running
 * Process in a dictionary, so it can kill them all on Dispose. It wraps the caller's callbacks:
 * the started hook registers the id, and the closed hook removes it before the user callbacks run.
 * The actual start and wait happen on a pool thread in ProcessUtils, so registration is
 * asynchronous: an id appears only once the process has started. A true result means only that the
 * work was queued.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using OblaVo.Cores.Strings;

namespace OblaVo.Processs;

public class ProcessManager : IDisposable {
	public void Dispose() {
		killAllProcess();
	}

	/// <summary>
	/// Entries are added and removed from pool threads as processes start and exit, under a
	/// lock on the dictionary.
	/// </summary>
	private Dictionary<string, Process> processArray = new Dictionary<string, Process>();

	public bool runJarProcess(string id, string jarPath
		, List<string> arguments
		, Action<Process> userBefore, Action<Process> userStarted, Action<int> userClosed) {

		// The jar path and each argument are quoted, then joined with spaces.
		string argument = string.Format("-jar \"{0}\" {1}", jarPath, StringUtils.combineString(arguments.ConvertAll(a => "\"" + a + "\"").ToArray(), " "));
		return runProcess(id, "java", argument
			, userBefore, userStarted, userClosed);
	}

	public bool runProcess(string id, string filePath, string argument
		, Action<Process> userBefore, Action<Process> userStarted, Action<int> userClosed) {
		// This checks only ids that are already registered; an id whose process is still starting
		// is not in the dictionary yet.
		if (processArray.ContainsKey(id)) {
			return false;
		}

		Action<Process> OnBefore = (Process process) => {
			if (userBefore != null) {
				userBefore(process);
			}
		};
		Action<Process> OnStarted = (Process process) => {
			// These hooks run on the pool thread, so the dictionary is locked here.
			lock (processArray) {
				processArray.Add(id, process);
			}
			if (userStarted != null) {
				userStarted(process);
			}
		};
		Action<int> OnClosed = (int exitcode) => {
			lock (processArray) {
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

	/// <summary>
	/// Snapshots and clears under the lock, then kills outside it; the later close hooks remove ids
	/// that are already gone, and Remove treats those as a no-op.
	/// </summary>
	public void killAllProcess() {
		List<Process> running;
		lock (processArray) {
			running = new List<Process>(processArray.Values);
			processArray.Clear();
		}
		foreach ( var p in running ) {
			try {
				p.Kill();
			} catch (Exception) {
			}
		}
	}

}
