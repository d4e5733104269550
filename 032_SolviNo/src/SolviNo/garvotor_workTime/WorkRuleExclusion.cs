/*
 * Describes dates excluded from work: a start date, a repeat rule (yearly, monthly or weekly) and
 * a repetition count. ExclusionDates expands these into concrete dates. Each subclass only fixes
 * the rule in its constructors, and the yearly one never sets a count, so it keeps -1. All three
 * fields are serialised in one versioned block.
 */
using caldero;
using System;
using System.Collections.Generic;

namespace solvino.garvotor_workTime
{
    public class WorkRuleExclusion : SerializationInterface
    {
        #region Member
        internal ExclusionRule _exclusion;
        protected DateTime _exclusionDate = DateTime.MinValue;
        /// <summary>
        /// -1 means the start date alone, and 1 or more means that many dates. Zero and values
        /// below -1 give no dates.
        /// </summary>
        protected int _repetition = -1;
        #endregion Member

        #region Construction
        protected WorkRuleExclusion() { }
        protected WorkRuleExclusion(DateTime exclusionDate, int repetition = -1)
        {
            _exclusionDate = exclusionDate;
            _repetition = repetition;
        }
        internal WorkRuleExclusion(DateTime exclusionDate, ExclusionRule exclusionRule, int repetition = -1)
        {
            _exclusionDate = exclusionDate;
            _exclusion = exclusionRule;
            _repetition = repetition;
        }

        #endregion Construction

        #region Serialisation
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // Field order fixes the stored layout: rule, date, count.
                _exclusion = (ExclusionRule)cb.AddEnum((int)_exclusion);
                _exclusionDate = cb.AddDateTime(_exclusionDate);
                cb.AddInt(ref _repetition);
            }
        }
        #endregion Serialisation

        /// <summary>
        /// Each date is counted from the start date, not from the one before, so nothing drifts.
        /// For example, monthly from 31 January with a count of 3 gives 31 January, the last day of
        /// February (AddMonths clamps to month end) and 31 March.
        /// </summary>
        public IList<DateTime> ExclusionDates
        {
            get
            {
                var times = new List<DateTime>();
                if (_repetition >= 1)
                {
                    for (int i = 0; i < _repetition; i++)
                    {
                        DateTime next;
                        switch (_exclusion)
                        {
                            case ExclusionRule.yearly:
                                next = _exclusionDate.AddYears(i);
                                break;
                            case ExclusionRule.monthly:
                                next = _exclusionDate.AddMonths(i);
                                break;
                            case ExclusionRule.weekly:
                                next = _exclusionDate.AddDays(7 * i);
                                break;
                            default:
                                next = DateTime.MinValue; break;
                        }
                        times.Add(next);
                    }
                }
                else if(_repetition == -1)
                {
                    // With -1 the rule is ignored and only the start date is returned.
                    times.Add(_exclusionDate);
                }

                return times;
            }
        }

        internal void SetStartDate(DateTime date)
        {
            // Keeps only the date part; the constructors store the date as given.
            _exclusionDate = date.Date;
        }

    }

    public class WorkRuleExclusionYearly : WorkRuleExclusion
    {
        public WorkRuleExclusionYearly() : base()
        {
            _exclusion = ExclusionRule.yearly;
        }
        public WorkRuleExclusionYearly(DateTime exclusionDate) : base(exclusionDate, -1)
        {
            _exclusion = ExclusionRule.yearly;
        }
    }
    public class WorkRuleExclusionMonthly : WorkRuleExclusion
    {
        public WorkRuleExclusionMonthly() : base()
        {
            _exclusion = ExclusionRule.monthly;
        }
        public WorkRuleExclusionMonthly(DateTime exclusionDate, int repetition = -1) : base(exclusionDate, repetition)
        {
            _exclusion = ExclusionRule.monthly;
        }
    }
    public class WorkRuleExclusionWeeky : WorkRuleExclusion
    {
        public WorkRuleExclusionWeeky() : base()
        {
            _exclusion = ExclusionRule.weekly;
        }
        public WorkRuleExclusionWeeky(DateTime exclusionDate, int repetition = -1) : base(exclusionDate, repetition)
        {
            _exclusion = ExclusionRule.weekly;
        }
    }
}
