/*
 * Calls a user function periodically on a background task, which TaskUtils polls every 21 ms.
 * Elapsed time advances by 21 per tick, and the function runs once the total exceeds the interval;
 * with 100 ms, that is the fifth tick, at 105. The loop ends when stop clears running, when the
 * function returns false or when it throws.
 */
using System;
using System.Threading.Tasks;

namespace OblaVo.Threads;

public class Repeator : IDisposable {
	static int loopTime = 21;

	private bool running = false;
	private Task task = null;

	public void Dispose() {
		stop();
	}

	public void stop() {
		running = false;

		if (task != null) {
			// Waits at most one tick, so stop can return while the task is still finishing.
			task.Wait(loopTime);
			task = null;
		}
	}
	public bool run(Func<string, bool> userFunc, int milliseconds = 100) {
		int elapsedTime = 0;
		running = true;

		var t = TaskUtils.runWithRepeat(() => {
			if (running) {
				elapsedTime += loopTime;
				if (elapsedTime > milliseconds) {
					elapsedTime = 0;
					try {
						return userFunc(null);
					} catch (Exception) {
						task = null;
						return false;
					}
				} else
					return true;
			} else {
				task = null;
				return false;
			}
		}, loopTime);

		if (t != null) {
			task = t;
		} else
			running = false;

		// run returns false whether or not the task started.
		return false;
	}
}
