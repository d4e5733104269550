/*
 * Holds a date range and either formats it as text or counts its whole days.
 */
using System;

namespace WeldeLin
{
	public class buildingPeriodSewer
	{
		public DateTime start;
		public DateTime end;
		
		public buildingPeriodSewer(DateTime fromDate, DateTime toDate)
		{
			start = fromDate;
			end = toDate;
		}

		public string getTimeSpan(){ return "Zeitraum: " + start.ToShortDateString() + " bis " + end.ToShortDateString();}
		/// <summary>
		/// Truncates partial days, so 1.5 days gives 1.
		/// </summary>
		public int getDaySpan(){ return end.Subtract(start).Days;}
	}
}
