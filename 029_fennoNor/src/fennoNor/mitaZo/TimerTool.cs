/*
 * Times work with a Stopwatch and keeps the saved durations for count, average, minimum and
 * maximum. Watch starts as null, so StartWatch must run first, either directly or through the
 * constructor flag, before any stop call or GetCurrentMilliseconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace fennoNor.mitaZo

{
	public class TimerTool {
		public class TimeSpanEntry {
			public TimeSpan UsedTimeSpan;

			public TimeSpanEntry() {
			}

			public double GetTotalMilliseconds() {
				return UsedTimeSpan.TotalMilliseconds;
			}
		}

		public Stopwatch Watch = null;
		public TimeSpan LastTimeSpan = new TimeSpan();
		public List<TimeSpanEntry> TimeSpanEntryList = new List<TimeSpanEntry>();

		public TimerTool() {
		}

		public TimerTool(bool starttimernow) {
			if (starttimernow) {
				StartWatch();
			}
		}

		public void StartWatch() {
			// Each start creates a fresh Stopwatch, so every saved entry is a separate
			// measurement, not a running total.
			Watch = new Stopwatch();

			Watch.Start();
		}

		public void StopWatch() {
			Watch.Stop();
			LastTimeSpan = Watch.Elapsed;
		}

		public void StopWatchAndSave() {
			Watch.Stop();
			LastTimeSpan = Watch.Elapsed;
			TimeSpanEntry entry = new TimeSpanEntry();
			entry.UsedTimeSpan = Watch.Elapsed;
			TimeSpanEntryList.Add(entry);
		}

		public double GetTotalMilliseconds() {
			return LastTimeSpan.TotalMilliseconds;
		}

		public double GetCurrentMilliseconds() {
			return Watch.Elapsed.TotalMilliseconds;
		}

		public int GetMeasureCount() {
			return TimeSpanEntryList.Count;
		}

		/// <summary>
		/// Adds the entries and divides by their count; for example, 10 ms and 30 ms give 20. With
		/// no entries the result is 0/0, which is NaN.
		/// </summary>
		public double GetAverageTotalMilliseconds() {
			double average = 0;

			foreach (var entry in TimeSpanEntryList) {
				average += entry.GetTotalMilliseconds();
			}

			return average / GetMeasureCount();
		}

		public double GetMinimumTotalMilliseconds() {
			// With no entries the seed is returned: double.MaxValue here, and double.MinValue for
			// the maximum.
			double min = double.MaxValue;

			foreach (var entry in TimeSpanEntryList) {
				min = Math.Min(min, entry.GetTotalMilliseconds());
			}

			return min;
		}

		public double GetMaximumTotalMilliseconds() {
			double max = double.MinValue;

			foreach (var entry in TimeSpanEntryList) {
				max = Math.Max(max, entry.GetTotalMilliseconds());
			}

			return max;
		}
	}
}
