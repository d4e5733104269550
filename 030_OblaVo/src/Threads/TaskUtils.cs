/*
 * Calls userF on a new task, sleeping the given milliseconds between calls, until it returns
 * false; the first call is immediate, and a null function returns null.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace OblaVo.Threads;

public class TaskUtils {
	public static Task runWithRepeat(Func<bool> userF, int milliseconds = 100) {
		if (userF == null) return null;
		var t = new Task(() => {
			while (true == userF()) {
				Thread.Sleep(milliseconds);
			}
			return;
		});
		t.Start();
		return t;
	}
}
