/*
 * Runs a supplied callback either on a background thread or inline on the caller's thread, and
 * lets it be paused, resumed and aborted in both modes. Thread mode suspends, resumes and aborts
 * InternalThread directly. Inline mode pauses by waiting on an auto-reset event inside a delegate
 * started through BeginInvoke, while the calling thread keeps pumping Windows Forms messages.
 * Because of that pumping, the window stays responsive and can call Resume or Abort, which set the
 * event. All state is static, so every instance shares one callback, one thread and one mode.
 */
using GraphicWindowInterface;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using UMXL9eH8cGmyMfegUO;

namespace GraphicManager_TORBEDEX
{
	public partial class SubApplicationThread
	{
		/// <summary>
		/// Matches WaitForEndWaiting so the wait can run asynchronously through BeginInvoke.
		/// </summary>
		private delegate void WaitDelegate();

		public static CallApplicationFunction recallFunction;

		public static Thread InternalThread;

		/// <summary>
		/// Auto-reset, so one Set releases one pending wait and the event then returns to
		/// unsignaled.
		/// </summary>
		private static AutoResetEvent waitEvent;

		public static bool UseThread;

		public static GraphicCanvas GC;

		public static GraphicWindow MW;

		public static double xc;

		public static double yc;

		/// <summary>
		/// True only while an inline Suspend is waiting; StartWithoutThread refuses to switch mode
		/// while it is set, and Abort releases the wait.
		/// </summary>
		public static bool IsSubfunctionRunnig;

		[method: MethodImpl(MethodImplOptions.NoInlining)]
		public SubApplicationThread()
		{
			InitializeRuntime();
			vPbhy6gQGDVCKap2iry(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static SubApplicationThread()
		{
			InitializeRuntime();
			waitEvent = new AutoResetEvent(initialState: false);
			InternalThread = null;
			UseThread = true;
			IsSubfunctionRunnig = false;
			xc = (yc = 0.0);
			recallFunction = null;
			GC = null;
			MW = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			snVXXBUBfyykHiiWCp.gto4BlG0GB1Ww();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StartThread()
		{
			UseThread = true;
			// recallFunction must be assigned first; its Invoke becomes the thread's start method,
			// so it must take no arguments and return nothing.
			InternalThread = new Thread(recallFunction.Invoke);
			// A background thread does not keep the process running once the foreground threads
			// end.
			SetIsBackground(InternalThread, value: true);
			StartInternalThread(InternalThread);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool StartWithoutThread()
		{
			if (!IsSubfunctionRunnig)
			{
				UseThread = false;
				InternalThread = null;
				return true;
			}
			// An inline pause is in progress, so the mode is left as it is.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Suspend()
		{
			// With UseThread set but no thread created yet, control falls through to the inline
			// pause below.
			if (InternalThread != null && UseThread)
			{
				if (IsThreadAlive(InternalThread))
				{
					// Thread mode suspends the worker; if the worker calls this on itself, it
					// stops here until Resume.
					SuspendThread(InternalThread);
				}
				return;
			}
			IsSubfunctionRunnig = true;
			ResetEvent(waitEvent);
			WaitDelegate waitDelegate = WaitForEndWaiting;
			object asyncResult = BeginWait(waitDelegate, null, null);
			// MW must be assigned before an inline pause, because static initialization leaves it
			// null.
			MW.Focus();
			ProcessEvents();
			// Polls every 5 ms and pumps messages in between, so UI events such as a click that
			// calls Resume are still handled on this thread.
			while (!IsCompleted(asyncResult))
			{
				Thread.Sleep(5);
				ProcessEvents();
			}
			// Completes the asynchronous call and rethrows any exception raised during the wait.
			EndWait(waitDelegate, asyncResult);
			IsSubfunctionRunnig = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Resume()
		{
			if (UseThread && InternalThread != null)
			{
				if (IsThreadAlive(InternalThread))
				{
					try
					{
						// Resuming a thread that is not suspended throws, and that exception is
						// ignored here.
						ResumeThread(InternalThread);
					}
					catch
					{
					}
				}
			}
			else
			{
				// Inline mode signals the event so the loop in Suspend ends; with no pause
				// pending, the signal stays set until the next Suspend resets it.
				EndWaiting();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Abort()
		{
			if (UseThread && InternalThread != null && IsThreadAlive(InternalThread))
			{
				try
				{
					// The thread is resumed first so the abort can reach it if it is currently
					// suspended.
					ResumeThread(InternalThread);
				}
				catch
				{
				}
				try
				{
					AbortThread(InternalThread);
				}
				catch
				{
				}
			}
			// An inline pause still waiting is released; Suspend clears the flag once its loop ends,
			// so StartWithoutThread can then accept a new inline run.
			if (IsSubfunctionRunnig)
			{
				EndWaiting();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WaitForEndWaiting()
		{
			// Suspend resets the event before this starts, so a Set left over from an earlier
			// Resume cannot release this pause at once, and a Resume that arrives before the wait
			// begins is kept.
			WaitForEvent(waitEvent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EndWaiting()
		{
			SetEvent(waitEvent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsBackground(object thread, bool value)
		{
			((Thread)thread).IsBackground = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartInternalThread(object thread)
		{
			((Thread)thread).Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsThreadAlive(object thread)
		{
			return ((Thread)thread).IsAlive;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendThread(object thread)
		{
			((Thread)thread).Suspend();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BeginWait(object waitDelegate, object callback, object state)
		{
			return ((WaitDelegate)waitDelegate).BeginInvoke((AsyncCallback)callback, state);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ProcessEvents()
		{
			Application.DoEvents();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCompleted(object asyncResult)
		{
			return ((IAsyncResult)asyncResult).IsCompleted;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndWait(object waitDelegate, object asyncResult)
		{
			((WaitDelegate)waitDelegate).EndInvoke((IAsyncResult)asyncResult);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeThread(object thread)
		{
			((Thread)thread).Resume();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AbortThread(object thread)
		{
			((Thread)thread).Abort();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ResetEvent(object waitHandle)
		{
			return ((EventWaitHandle)waitHandle).Reset();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool WaitForEvent(object waitHandle)
		{
			// Blocks with no timeout; only SetEvent, reached through EndWaiting, ends it.
			return ((WaitHandle)waitHandle).WaitOne();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetEvent(object waitHandle)
		{
			return ((EventWaitHandle)waitHandle).Set();
		}
	}
}
