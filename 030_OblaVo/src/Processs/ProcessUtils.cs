/*
 * Runs a program on a thread-pool work item: it calls the before hook, starts the program, calls
 * the started hook, waits for exit and reports the exit code. The closing callback runs in
 * finally, so it fires even when start or wait throws, with exit code 0 in that case.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace OblaVo.Processs;

public class ProcessUtils {
	public static bool runProcess(string filePath, string argument
		, Action<Process> userBefore
		, Action<Process> userStarted, Action<int> userClosed) {
		bool retVal = false;

		retVal = ThreadPool.QueueUserWorkItem((object arg) => {
			using var process = new Process();
			process.StartInfo.FileName = filePath;
			process.StartInfo.Arguments = argument;

			int exitcode = 0;
			try {
				if (userBefore != null) {
					userBefore(process);
				}

				if (process.Start()) {
					if (userStarted != null) {
						userStarted(process);
					}

					process.WaitForExit();
				}
				exitcode = process.ExitCode;
				retVal = true;
			} catch (Exception) {
			} finally {
				if (userClosed != null) {
					userClosed(exitcode);
				}
			}
		});
		// The result is whether the work item was queued, not whether the process ran.
		return retVal;
	}
}
