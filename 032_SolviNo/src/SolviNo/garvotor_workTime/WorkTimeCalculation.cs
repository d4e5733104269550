/*
 * Computes dates and durations that count only working time, using a WorkTimeConfiguration made of
 * a weekly schedule of work periods, date exclusions and per-date overrides. CalculateEndDate
 * walks forward from a start and CalculateStartDate walks backward from an end. Each first
 * consumes the periods left on the first working day, then whole or partial later days;
 * CalculateLagDate picks one of the two by the sign of the lag. CalculateWorkDuration sums the
 * working time lying between two instants. Every public calculation validates its arguments and
 * the configuration before resolving any day, and each day is resolved through GetWorkDay.
 */
#region

using System;
using System.Linq;

#endregion

namespace solvino.garvotor_workTime
{
    public class WorkTimeCalculation
    {
        /// <summary>
        /// Calculations read the schedule, exclusions and overrides through this reference when
        /// they run, so later changes to the configuration object passed in apply to later calls.
        /// </summary>
        WorkTimeConfiguration _worktimeConfiguration = new WorkTimeConfiguration();
        public WorkTimeCalculation(WorkTimeConfiguration worktimeConfiguration)
        {
            if (worktimeConfiguration == null)
            {
                throw new ArgumentNullException("WorkTimeConfiguration");
            }
            _worktimeConfiguration = worktimeConfiguration;
        }

        /// <summary>
        /// Moves a date by a span of working time. A negative lag is made positive and measured
        /// backward through CalculateStartDate; a zero or positive one is measured forward through
        /// CalculateEndDate. The return value is the computed far end, and newDate receives the
        /// near end as shifted onto working time by that method.
        /// </summary>
        public DateTime CalculateLagDate(DateTime date, TimeSpan lag, out DateTime newDate)
        {
            var negateTimespan = false;
            if (lag.Ticks < 0)
            {
                negateTimespan = true;
                lag = lag.Negate();
            }

            // Runs after the sign flip, because this overload throws on any negative span.
            ParamAndConfigValidation(date, lag);
            if (negateTimespan)
            {
                return CalculateStartDate(date, lag, out newDate);
            }
            else
            {
                return CalculateEndDate(date, lag, out newDate);
            }
        }

        /// <summary>
        /// Returns the instant at which taskDuration of working time has elapsed after startDate,
        /// and reports through newStartDate where the work actually begins. Example for a day with
        /// periods 8:00–12:00 and 13:00–17:00: a start at 10:00 with 3h uses the remaining 2h of
        /// the morning, leaving 1h, and ends at 13:00 + 1h = 14:00 on the same day.
        /// </summary>
        public DateTime CalculateEndDate(DateTime startDate, TimeSpan taskDuration, out DateTime newStartDate)
        {
            ParamAndConfigValidation(startDate, taskDuration);
            
            DateTime returnEndDate;
            DateTime date = startDate.Date;
            TimeSpan currDuration = new TimeSpan(taskDuration.Ticks);

            newStartDate = startDate; 
            WorkDay sDay = GetWorkDay(date);
            
            // A start on a non-working day is moved to the first period of the next working day;
            // the loop stops only when GetWorkDay returns a day.
            if (sDay == null)
            {
                while (sDay == null)
                {
                    date = date.AddDays(1);
                    sDay = GetWorkDay(date);
                }
                newStartDate = date + sDay.WorkTimes[0].From;
            }

            // Consumes what is left of the start day, and on success the end lies on that day. On
            // failure currDuration holds what is still owed, and newStartDate may have been moved
            // to the From of the first period.
            if (calculateEndDatePartialWorkday(sDay, ref newStartDate, ref currDuration, out returnEndDate))
            {
                return returnEndDate;
            }

            // Only a zero duration can arrive here, when no period of the start day lies after the
            // start; nothing is consumed, so the adjusted start is also the end.
            if (currDuration.Ticks == 0)
            {
                return newStartDate;
            }

            // If the start day gave no time, the reported start is replaced below by the first
            // working instant of the following days; otherwise the start on the first day stands.
            // Example: a start at 16:00 with 6h takes 1h from 13:00–17:00, leaving 5h, so
            // newStartDate stays at 16:00 and the next working day ends at 14:00.
            bool updateStartDate = false;
            if (taskDuration != currDuration)
            {
                updateStartDate = true;
            }

            // Full-day counting begins at midnight of the day after the start day; non-working
            // days from there on are skipped inside the helper.
            date = newStartDate.Date.AddDays(1);
            returnEndDate = calculateEndDateFullWorkdays(ref date, ref currDuration, out DateTime firstWorkingTime);

            if (!updateStartDate)
            {
                newStartDate = firstWorkingTime;
            }

            return returnEndDate;
        }
        
        /// <summary>
        /// Mirror of CalculateEndDate: returns the instant from which taskDuration of working time
        /// runs up to enddate, and reports through newEndDate where the work actually ends. A
        /// non-working end day moves the end back to the last period's To on the previous working
        /// day. Example with periods 8:00–12:00 and 13:00–17:00: an end at 10:00 with 3h takes 2h
        /// from the morning, so the previous working day supplies 1h and the start is 17:00 − 1h =
        /// 16:00.
        /// </summary>
        public DateTime CalculateStartDate(DateTime enddate, TimeSpan taskDuration, out DateTime newEndDate)
        {
            ParamAndConfigValidation(enddate, taskDuration);
            
            DateTime returnStartDate;
            DateTime date = enddate.Date;
            TimeSpan currDuration = new TimeSpan(taskDuration.Ticks);

            newEndDate = enddate;
            WorkDay sDay = GetWorkDay(date);
            if (sDay == null)
            {
                while (sDay == null)
                {
                    date = date.AddDays(-1);
                    sDay = GetWorkDay(date);
                }

                newEndDate = date + sDay.WorkTimes[sDay.WorkTimes.Count - 1].To;
            }

            if (calculateStartDatePartialWorkday(sDay, ref newEndDate, ref currDuration, out returnStartDate))
            {
                return returnStartDate;
            }

            if (currDuration.Ticks == 0)
            {
                return newEndDate;
            }

            // If the end day gave no time, the reported end becomes the last period's To on the
            // previous working day found below. Because a period counts only after its From, an
            // end at exactly 8:00 in the example above gives nothing on its own day.
            bool updateEndDate = false;
            if (taskDuration != currDuration)
            {
                updateEndDate = true;
            }

            // date already holds the working end day found above, so counting backward starts on
            // the day before it.
            date = date.Date.AddDays(-1);
            returnStartDate = calculateStartDateFullWorkdays(ref date, ref currDuration, out DateTime firstWorkingTime);

            if (!updateEndDate)
            {
                newEndDate = firstWorkingTime;
            }

            return returnStartDate;
        }

        /// <summary>
        /// Returns the working time between starteDate and endDate, counting only the parts of
        /// periods on working days. The start is first moved forward onto working time. Then the
        /// rest of its day, the whole days between and the part of the end day up to endDate are
        /// added. Example with periods 8:00–12:00 and 13:00–17:00, from 9:00 on one working day to
        /// 10:00 on the next: 3h + 4h on the first day and 2h on the second, 9h in all.
        /// </summary>
        public TimeSpan CalculateWorkDuration(DateTime starteDate, DateTime endDate)
        {
            ParamAndConfigValidation(starteDate, endDate);
            
            TimeSpan workDuration = new TimeSpan(0, 0, 0);

            DateTime sDate = starteDate;
            WorkDay sDay = GetWorkDay(sDate);

            // A non-working start day moves the start to midnight of the next working day; the
            // original time of day is dropped.
            while (sDay == null)
            {
                sDate = sDate.Date.AddDays(1);
                sDay = GetWorkDay(sDate);
            }

            // Find first worktime in first day and get remarning time
            if (FindFirstWorkTime(sDate, sDay, out WorkTime firstSWorkTime, out TimeSpan restfirstSWorkTime)==false)
            {
                // When the start lies at or after the end of its day's last period, later working
                // days are tried from midnight until one has a period of positive length, and the
                // start becomes that period's From. firstSWorkTime and restfirstSWorkTime come
                // from that last search.
                if (sDate.TimeOfDay >= sDay.WorkTimes[sDay.WorkTimes.Count - 1].To)
                {
                    sDate = sDate.Date;
                    while (firstSWorkTime == null)
                    {
                        sDay = null;
                        while (sDay == null)
                        {
                            sDate = sDate.AddDays(1);
                            sDay = GetWorkDay(sDate);
                        }

                        FindFirstWorkTime(sDate, sDay, out firstSWorkTime, out restfirstSWorkTime);
                    }
                    sDate = sDate.Date.Add(firstSWorkTime.From);
                }
            }

            // Calcualte restduration in first day
            DateTime eDate = endDate;
            // restfirstSWorkTime is the part of the first period from the start onward; for a
            // start before the period it is the whole period, and the start is then moved to its
            // From.
            workDuration = restfirstSWorkTime;
            if (firstSWorkTime != null && sDate.TimeOfDay < firstSWorkTime.From)
            {
                sDate = sDate.Date + firstSWorkTime.From;
            }
            // An end at or before the adjusted start yields zero; this includes equal dates and an
            // end falling in the gap before the first usable period.
            if (sDate >= eDate)
            {
                return new TimeSpan(0, 0, 0);
            }


            // The end falls inside the first period when the period's remainder would run past it
            // and the end's time of day is before the period's To. Example: 9:00 to 11:00 in an
            // 8:00–12:00 period; 9:00 + 3h passes 11:00, so the result is 2h.
            if (sDate + restfirstSWorkTime > eDate)
            {
                if (firstSWorkTime.To > eDate.TimeOfDay)
                {
                    if (eDate.TimeOfDay < firstSWorkTime.From)
                    {
                        workDuration = new TimeSpan(0, 0, 0);
                        return workDuration;
                    }

                    workDuration = eDate - sDate;
                    return workDuration;
                }
            }


            // Adds the remaining periods of the start day. A period ending after endDate adds only
            // its part up to endDate's time, clamped into the period, and the loop continues; a
            // period ending exactly at endDate is added whole and ends the calculation.
            int indexsWorkTime = sDay.WorkTimes.IndexOf(firstSWorkTime);
            for (int i = indexsWorkTime + 1; i < sDay.WorkTimes.Count; i++)
            {
                WorkTime currentsWorkTime = sDay.WorkTimes[i];
                DateTime currentsWorkTimeEnd = sDate.Date + currentsWorkTime.To;
                if (currentsWorkTimeEnd > eDate)
                {
                    TimeSpan sTime;
                    bool useFrom = eDate.TimeOfDay < currentsWorkTime.From;
                    // Example with period 13:00–17:00 on the end day: an end at 12:30 clamps to
                    // 13:00 and adds nothing, while an end at 15:00 adds 2h.
                    sTime = useFrom ? currentsWorkTime.From : (eDate.TimeOfDay > currentsWorkTime.To ? currentsWorkTime.To : eDate.TimeOfDay);

                    workDuration = workDuration + sTime - currentsWorkTime.From;
                }
                else if (currentsWorkTimeEnd == eDate)
                {
                    workDuration = workDuration + currentsWorkTime.DurationTimespan;
                    return workDuration;
                }
                else
                {
                    workDuration = workDuration + currentsWorkTime.DurationTimespan;
                }
            }

            // incerement days until enddate is reached (first day caluclation already done)
            sDate = sDate.AddDays(1);
            
            // Walks the following days by date only; the time of day carried in sDate plays no
            // part. Non-working days are skipped, and passing the end date ends the count.
            for (; sDate.Date <= eDate.Date; sDate = sDate.AddDays(1))
            {
                sDay = GetWorkDay(sDate);
                while (sDay == null)
                {
                    sDate = sDate.AddDays(1);
                    sDay = GetWorkDay(sDate);
                }

                if (sDate.Date > eDate.Date)
                {
                    return workDuration;
                }

                // Days strictly before the end day add their TotalWorkTime whole.
                if (sDate.Date < eDate.Date)
                {
                    workDuration += sDay.TotalWorkTime;
                    continue;
                }
                
                //{sDate.Date == eDate.Date}
                for (int i = 0; i < sDay.WorkTimes.Count; i++)
                {
                    // On the end day, periods are added until the one that reaches or passes
                    // endDate; an end before that period's From adds nothing from it.
                    WorkTime currentsWorkTime = sDay.WorkTimes[i];
                    DateTime currentsWorkTimeEnd = sDate.Date + currentsWorkTime.To;
                    if (currentsWorkTimeEnd > eDate)
                    {
                        if (eDate.TimeOfDay < currentsWorkTime.From)
                        {
                            return workDuration;
                        }
                        else
                        {
                            // Add time from from start worktime until endDate 
                            workDuration += (eDate.TimeOfDay - currentsWorkTime.From);
                            return workDuration;
                        }
                    }
                    else if (currentsWorkTimeEnd == eDate)
                    {
                        // Add last time to worktime
                        workDuration += currentsWorkTime.DurationTimespan;
                        return workDuration;
                    }
                    else
                    {
                        // Add complete time to worktime
                        workDuration += currentsWorkTime.DurationTimespan;
                    }
                }
            }

            return workDuration;
        }

        /// <summary>Helper method to giva a parameter / config validation for methods allready given parameters and usable configuration values.</summary>
        private void ParamAndConfigValidation(DateTime date, TimeSpan taskDuration)
        {
            // Rejects negative spans and a weekly schedule with no working weekday or no working
            // day whose TotalLongWorkTime is positive; exclusions and overrides are not examined.
            if (taskDuration.Ticks < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            if (!_worktimeConfiguration.WorkDays.WorkDaysOfWeek.Any())
            {
                throw new ArgumentException("WorkDaysOfWeek");
            }
            if (!_worktimeConfiguration.WorkDays.WorkDays.Where(x => x.TotalLongWorkTime > 0).Any())
            {
                throw new ArgumentException("WorkTime");
            }
        }

        /// <summary> Helper method to giva a parameter / config validation for methods allready given parameters and usable configuration values.</summary>
        private void ParamAndConfigValidation(DateTime startDate, DateTime endDate)
        {
            // Runs the same configuration checks as the span overload; equal dates pass and lead
            // to a zero duration.
            if (startDate > endDate)
            {
                throw new ArgumentException("startDate > endDate");
            }
            if (!_worktimeConfiguration.WorkDays.WorkDaysOfWeek.Any())
            {
                throw new ArgumentException("WorkDaysOfWeek");
            }
            if (!_worktimeConfiguration.WorkDays.WorkDays.Where(x => x.TotalLongWorkTime > 0).Any())
            {
                throw new ArgumentException("WorkTime");
            }
        }

        /// <summary>Gets the days associated worktime set to work day or null if it's not a work day.</summary>
        private WorkDay GetWorkDay(DateTime sDate)
        {
            // Resolves a date in three steps, and their order sets precedence. The weekday's entry
            // counts when it is a working day. Any exclusion listing the date then forces null.
            // Finally a working override for the date replaces the result, so an override outranks
            // an exclusion. An override whose IsWorkDay is false leaves the result of the first
            // two steps.
            WorkDay returnWorkDay = null;
            if (_worktimeConfiguration.WorkDays.WorkDaysOfWeek.Contains(sDate.DayOfWeek))
            {
                returnWorkDay = _worktimeConfiguration.WorkDays.GetWorkDay(sDate.DayOfWeek);
                if (!returnWorkDay.IsWorkDay)
                {
                    returnWorkDay = null;
                }
            }

            if (_worktimeConfiguration.Exclusions.FirstOrDefault(x => (x.ExclusionDates.IndexOf(sDate.Date) != -1)) != null)
            {
                returnWorkDay = null;
            }

            WorkDayOverride overrideDay = _worktimeConfiguration.TimeOverrides.FirstOrDefault(x => x.OverrideDay.Date == sDate.Date);
            if (overrideDay != null)
            {
                if (overrideDay.IsWorkDay)
                {
                    returnWorkDay = overrideDay;
                }
            }

            return returnWorkDay;
        }
        #region End Calculation
        /// <summary>
        /// Consumes the start day from startDate onward and returns true with calculatedEnd when
        /// restDuration fits on this day. It returns false when no period lies after startDate or
        /// the day runs out. In that case restDuration is reduced by what was used, and startDate
        /// has been moved to the first period's From if it was earlier.
        /// </summary>
        private bool calculateEndDatePartialWorkday(WorkDay startWorkDay, ref DateTime startDate, ref TimeSpan restDuration, out DateTime calculatedEnd)
        {
            calculatedEnd = startDate.Date;

            if (FindFirstWorkTime(startDate, startWorkDay, out WorkTime firstWorkTime,
                    out TimeSpan restfirstWorkTime) == false)
            {
                return false;
            }

            if (firstWorkTime == null)
                throw new ArgumentOutOfRangeException();

            if (firstWorkTime.From > startDate.TimeOfDay)
            {
                startDate = startDate.Date + firstWorkTime.From;
            }

            // Strictly greater: a duration equal to what remains ends at the period's To instead
            // of carrying over.
            if (restDuration > restfirstWorkTime)
            {
                restDuration -= restfirstWorkTime;
            }
            else
            {
                // To minus the unused remainder is the effective start within the period. Example:
                // period 8:00–12:00, start 10:00, remainder 2h, need 1h30: 12:00 − 2h + 1h30 =
                // 11:30.
                calculatedEnd = startDate.Date + firstWorkTime.To - restfirstWorkTime +
                                restDuration;
                return true;
            }

            int indexsWorkTime = startWorkDay.WorkTimes.IndexOf(firstWorkTime);
            for (int i = indexsWorkTime + 1; i < startWorkDay.WorkTimes.Count; i++)
            {
                WorkTime currentWorkTime = startWorkDay.WorkTimes[i];
                // Later periods are entered at From, so the end is From plus what is still owed.
                if (restDuration > currentWorkTime.DurationTimespan)
                {
                    restDuration -= currentWorkTime.DurationTimespan;
                }
                else
                {
                    calculatedEnd = startDate.Date + currentWorkTime.From + restDuration;
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Counts forward over whole days from currentDate until restDuration is used up.
        /// firstWorkingTime receives the first period's From on the first working day visited;
        /// CalculateEndDate uses it when the start day gave no time. With restDuration zero on
        /// entry the loop is skipped, and currentDate is returned with a default firstWorkingTime.
        /// </summary>
        private DateTime calculateEndDateFullWorkdays(ref DateTime currentDate, ref TimeSpan restDuration, out DateTime firstWorkingTime)
        {
            DateTime returnEndDate = currentDate;

            DateTime? firstWorktimeStartDate = null;

            while (restDuration.Ticks > 0)
            {
                WorkDay currDay = GetWorkDay(currentDate);
                if (currDay == null)
                {
                    // Skips non-working days forward; currentDate is advanced by ref and stays at
                    // midnight.
                    if (_worktimeConfiguration.WorkDays.WorkDaysOfWeek.Any())
                    {
                        while (currDay == null)
                        {
                            currentDate = currentDate.AddDays(1);
                            currDay = GetWorkDay(currentDate);
                        }
                    }
                }

                if (firstWorktimeStartDate == null)
                {
                    firstWorktimeStartDate = currentDate + currDay.WorkTimes[0].From;
                }

                // Only a day with strictly less time than is owed is subtracted whole. An exact
                // fit goes through the periods so the end lands on the last period's To; for
                // example, 8h over 8:00–12:00 and 13:00–17:00 ends at 17:00 of that day.
                if (currDay.TotalWorkTime < restDuration)
                {
                    restDuration -= currDay.TotalWorkTime;
                }
                else
                {
                    foreach (var currWordTime in currDay.WorkTimes)
                    {
                        if (restDuration > currWordTime.DurationTimespan)
                        {
                            restDuration -= currWordTime.DurationTimespan;
                        }
                        else
                        {
                            returnEndDate = currentDate + restDuration + currWordTime.From;
                            // Throws when the computed end's time of day differs from From plus
                            // the remaining span, as happens when that sum reaches past midnight.
                            if ((restDuration - (returnEndDate.TimeOfDay - currWordTime.From)).Ticks != 0) // abbrechen bei unschönem ergebnri
                            {
                                throw new Exception("WorkTime; Period is shorter than calculated duration");
                            }
                            firstWorkingTime = firstWorktimeStartDate.Value;
                            return returnEndDate;
                        }
                    } // end foreach-worktime
                }
                currentDate = currentDate.AddDays(1);
            } // end while

            firstWorkingTime = default(DateTime);
            return returnEndDate;
        }
        #endregion End Calc
        #region Start Calculation
        /// <summary>
        /// Picks the first period of positive Duration that contains startDate's time of day or
        /// starts after it. For a containing period the remainder is To minus that time; for a
        /// later period it is the whole Duration. Returns false with a null period when startDate
        /// is at or after the end of every such period. From is inclusive and To exclusive, so a
        /// start at exactly 12:00 skips a period 8:00–12:00.
        /// </summary>
        private bool FindFirstWorkTime(DateTime startDate, WorkDay startWorkDay, out WorkTime firstWorkTime, out TimeSpan restfirstWorkTime)
        {
            firstWorkTime = null;
            restfirstWorkTime = TimeSpan.FromMinutes(-1);
            bool foundWorkTime = false;
            foreach (WorkTime currWorkTime in startWorkDay.WorkTimes)
            {
                if (currWorkTime.Duration > 0)
                {
                    if (startDate.TimeOfDay >= currWorkTime.From && startDate.TimeOfDay < currWorkTime.To)
                    {
                        restfirstWorkTime = currWorkTime.To - startDate.TimeOfDay;
                        firstWorkTime = currWorkTime;
                        foundWorkTime = true;
                        break;
                    }
                    else if (startDate.TimeOfDay < currWorkTime.From)
                    {
                        restfirstWorkTime = TimeSpan.FromTicks(currWorkTime.Duration);
                        firstWorkTime = currWorkTime;
                        foundWorkTime = true;
                        break;
                    }
                }
            }
            return foundWorkTime;
        }

        /// <summary>
        /// Backward twin of calculateEndDatePartialWorkday: consumes the end day from endDate back
        /// to its first period and returns true with calculatedStart when restDuration fits.
        /// Otherwise restDuration is reduced, and endDate may have been moved back to the last
        /// period's To.
        /// </summary>
        private bool calculateStartDatePartialWorkday(WorkDay endWorkDay, ref DateTime endDate, ref TimeSpan restDuration, out DateTime calculatedStart)
        {
            calculatedStart = endDate.Date;
            if (FindLastWorkTime(endDate, endWorkDay, out WorkTime lastWorkTime, out TimeSpan restLastWorkTime) == false)
            {
                return false;
            }

            if (lastWorkTime == null)
                throw new ArgumentOutOfRangeException();

            if (lastWorkTime.To < endDate.TimeOfDay)
            {
                endDate = endDate.Date + lastWorkTime.To;
            }

            // nachschauen ob Dauer zu kurz ist
            if (restDuration > restLastWorkTime)
            {
                restDuration -= restLastWorkTime;
            }
            else
            {
                // From plus the used part of the period gives endDate's time, and the start lies
                // restDuration before it. Example: period 8:00–12:00, end 10:00, remainder 2h,
                // need 1h30: 8:00 + 2h − 1h30 = 8:30.
                calculatedStart = endDate.Date + lastWorkTime.From + restLastWorkTime - restDuration;
                return true;
            }

            int indexsWorkTime = endWorkDay.WorkTimes.IndexOf(lastWorkTime);
            for (int i = indexsWorkTime - 1; i >= 0; i--)
            {
                WorkTime currentWorkTime = endWorkDay.WorkTimes[i];

                // nach schauen ob Dauer zu kurz ist
                if (restDuration > currentWorkTime.DurationTimespan)
                {
                    restDuration -= currentWorkTime.DurationTimespan;
                }
                else
                {
                    // Earlier periods are used from their To backward.
                    calculatedStart = endDate.Date + currentWorkTime.To - restDuration;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Scanning from the last period, picks the first period of positive Duration that contains
        /// endDate's time of day or ends before it. From is exclusive and To inclusive. With
        /// periods 8:00–12:00 and 13:00–17:00, an end at exactly 13:00 takes all of 8:00–12:00, and
        /// an end at or before 8:00 finds nothing.
        /// </summary>
        private bool FindLastWorkTime(DateTime endDate, WorkDay endWorkDay, out WorkTime lastWorkTime, out TimeSpan restResttWorkTime)
        {
            lastWorkTime = null;
            restResttWorkTime = TimeSpan.FromMinutes(-1);
            bool foundWorkTime = false;

            for (int i = endWorkDay.WorkTimes.Count - 1; i >= 0; i--)
            {
                WorkTime currWorkTime = endWorkDay.WorkTimes[i];

                //If Endate time is after the last worktime of the workDay take the timespan of the last worktime period
                //If Endate time is between a worktime take the timespan
                if (currWorkTime.Duration > 0)
                {
                    if (endDate.TimeOfDay > currWorkTime.From && endDate.TimeOfDay <= currWorkTime.To)
                    {
                        restResttWorkTime = endDate.TimeOfDay - currWorkTime.From;
                        lastWorkTime = currWorkTime;
                        foundWorkTime = true;
                        break;
                    }
                    else if (endDate.TimeOfDay > currWorkTime.To)
                    {
                        restResttWorkTime = TimeSpan.FromTicks(currWorkTime.Duration);
                        lastWorkTime = currWorkTime;
                        foundWorkTime = true;
                        break;
                    }
                }
            }
            return foundWorkTime;
        }
        
        /// <summary>
        /// Counts backward over whole days from currDate, mirroring calculateEndDateFullWorkdays.
        /// firstWorkingTime receives the last period's To on the first working day visited, and
        /// each day is taken from its last period toward its first.
        /// </summary>
        private DateTime calculateStartDateFullWorkdays(ref DateTime currDate, ref TimeSpan restDuration, out DateTime firstWorkingTime)
        {
            // Search for first work day
            // - repeat until valid workday is found

            // Search for complete day enough for "rest-workinghours - ticks"

            DateTime returnStartDate = currDate;

            DateTime? first = null;

            while (restDuration.Ticks > 0)
            {
                WorkDay day = GetWorkDay(currDate);
                if (day == null)
                {
                    if (_worktimeConfiguration.WorkDays.WorkDaysOfWeek.Any())
                    {
                        while (day == null)
                        {
                            currDate = currDate.AddDays(-1);
                            day = GetWorkDay(currDate);
                        }
                    }
                }

                if (first == null)
                {
                    first = currDate + day.WorkTimes[day.WorkTimes.Count - 1].To;
                }

                if (day.TotalWorkTime < restDuration)
                {
                    restDuration -= day.TotalWorkTime;
                }
                else
                {
                    for (int i = day.WorkTimes.Count - 1; i >= 0; i--)
                    {
                        var currWordTime = day.WorkTimes[i];

                        if (restDuration > currWordTime.DurationTimespan)
                        {
                            restDuration -= currWordTime.DurationTimespan;
                        }
                        else
                        {
                            returnStartDate = currDate + currWordTime.To - restDuration;
                            // Throws when the computed start's time of day is not exactly
                            // restDuration before the period's To, as when the subtraction reaches
                            // back before midnight.
                            if ((restDuration - (currWordTime.To - returnStartDate.TimeOfDay)).Ticks != 0) // abbrechen bei unschönem ergebnri
                            {
                                throw new Exception("WorkTime; Period is shorter than calculated duration");
                            }
                            firstWorkingTime = first.Value;
                            return returnStartDate;
                        }
                    } // end foreach-worktime
                }

                currDate = currDate.AddDays(-1);
            } // end while
            firstWorkingTime = default(DateTime);
            return returnStartDate;
        }

        #endregion
    }
}
