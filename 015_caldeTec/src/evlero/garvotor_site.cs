/*
 * Models a construction site as a scheduled appointment: it holds work-time settings (hours per
 * day and week, start of work, break start and length, Saturday work), a crew list, a machine
 * list, a list of construction phases and two activity dictionaries keyed by activity ID.
 * Activities are split by their global start type into a before-and-while dictionary and an
 * after-end dictionary, and scheduleAllActivitys runs the former, then each phase's own activities
 * in list order, then the latter. DefineSerializationData writes and reads a fixed sequence of
 * fields and carries the two dictionaries through temporary lists. The property block exposes the
 * settings to a property grid: each setter raises the changed-property flag, and several helper
 * overrides list which properties trigger recalculation or need special editors.
 */
using zendaZa;
using solvino;
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace evlero
{
    public partial class garvotor_site : garvotorAppointment, SerializationInterface
    {
        #region privateFields

        private garvotor_constructionPhase basicPhase;
        /// <summary>
        /// Default of 8 hours; together with dailyWorkbreak it sets the length of the working day
        /// in getArbeitsEndeAsTimespanInFavorBlankDate.
        /// </summary>
        private double workHoursPerDay = 8;
        private double workHoursPerWeek = 40;
        private BaustellenType baustellentyp;
        private bool isWorkingOnSaturday;
        /// <summary>
        /// Only the time-of-day part of this value is used when the workday start is turned into a
        /// TimeSpan.
        /// </summary>
        private DateTime arbeitsBeginn;
        private DateTime pausenBeginn;
        /// <summary>
        /// Default break of one hour, added on top of the working hours when the end of the workday
        /// is computed.
        /// </summary>
        private TimeSpan dailyWorkbreak = TimeSpan.FromHours(1);
        private List<garvotor_man> gang = new List<garvotor_man>();
        private List<garvotor_machine> machines = new List<garvotor_machine>();
        private List<garvotor_constructionPhase> constructionPhases = new List<garvotor_constructionPhase>();
        /// <summary>
        /// Activities keyed by their _MyID; Dictionary.Add throws on a key that is already present,
        /// so each activity can be entered only once per dictionary.
        /// </summary>
        private Dictionary<Guid, activity> activitysBeforeAndWhileDictionary = new Dictionary<Guid, activity>();
        private Dictionary<Guid, activity> activitysAfterDictionary = new Dictionary<Guid, activity>();

        #endregion
        #region ctor
        public garvotor_site()
        {
        }
        #endregion

        #region serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // HandleVersion(1) fixes the version for this class's block; the branch below only
            // runs when that version matches.
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                // Read and write walk the same sequence, so fields must stay in this order;
                // inserting or moving one changes what is read back from stored data.
                cb.AddDouble(ref this.workHoursPerDay);
                cb.AddDouble(ref this.workHoursPerWeek);
                cb.AddBool(ref this.isWorkingOnSaturday);
                // These calls return the value to keep rather than taking a ref, so the field is
                // assigned from the result in both modes.
                this.arbeitsBeginn = cb.AddDateTime(this.arbeitsBeginn);
                this.pausenBeginn = cb.AddDateTime(this.pausenBeginn);
                this.dailyWorkbreak = cb.AddTimeSpan(this.dailyWorkbreak);

                cb.AddGenericObjectList(this.gang);
                cb.AddGenericObjectList(this.constructionPhases);

                // Dictionaries are not passed to the callback directly; they travel as lists of
                // activities, and the keys are rebuilt on reading.
                List<activity> activitysBeforeAndWhileList = new List<activity>();
                List<activity> activitysAfterList = new List<activity>();

                // In write mode the lists must be filled before AddGenericObjectList is called,
                // otherwise empty lists would be written.
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                {
                    writeDictionaryToList(this.activitysBeforeAndWhileDictionary, activitysBeforeAndWhileList);
                    writeDictionaryToList(this.activitysAfterDictionary, activitysAfterList);
                }

                cb.AddGenericObjectList(activitysBeforeAndWhileList);
                cb.AddGenericObjectList(activitysAfterList);

                // In read mode AddGenericObjectList has just filled the lists, so only now can
                // their contents be copied into the dictionaries.
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    writeListToDictionary(activitysBeforeAndWhileList, this.activitysBeforeAndWhileDictionary);
                    writeListToDictionary(activitysAfterList, this.activitysAfterDictionary);
                }
            }

            // The base class data follows this class's block in the stream, after the version-1
            // fields.
            base.DefineSerializationData(cb);
        }

        #endregion

        #region mydataField

        /// <summary>
        /// Crew list; its length is the worker count shown through _ArbeiterAnzahl.
        /// </summary>
        internal List<garvotor_man> _Gang { get => gang; set { gang = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._Gang)); } }

        internal List<garvotor_machine> _Machines { get => machines; set { machines = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._Machines)); } }

        [DisplayName("Baustelle")]
        [Description("Name der Baustelle")]
        [Browsable(true)]
        public new string _Name { get => base._Name; set { name = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._Name)); } }

        [DisplayName("Arbeiteranzahl")]
        [Category("Baustelle")]
        [Description("Anzahl der zugeteilten Arbeiter")]
        [Browsable(true)]
        public int _ArbeiterAnzahl { get => this._Gang.Count; set { if (value >= 0) { setArbeiterAnzahl(value); changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._ArbeiterAnzahl)); } } }

        [DisplayName("Startdatum")]
        [Description("Startdatum der Baustelle")]
        [Browsable(true)]
        public new DateTime _StartDatum { get => base._StartDatum; set { startDate = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._StartDatum)); } }

        [DisplayName("Enddatum")]
        [Description("Enddatum der Baustelle")]
        [Browsable(true)]
        public new DateTime _EndeDatum { get => base._EndeDatum; set { endDate = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._EndeDatum)); } }

        [DisplayName("Samstag werktag")]
        [Category("Baustelle")]
        [Description("Den Samstag als Arbeitstag werten")]
        [Browsable(true)]
        public bool _IsWorkingOnSaturday { get => isWorkingOnSaturday; set { isWorkingOnSaturday = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._IsWorkingOnSaturday)); } }

        [DisplayName("Stunden/Tag")]
        [Category("Baustelle")]
        [Description("Arbeitsstunden am Tag")]
        [Browsable(true)]
        public double _WorkHoursPerDay { get => workHoursPerDay; set { workHoursPerDay = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._WorkHoursPerDay)); } }

        [DisplayName("Stunden/Woche")]
        [Category("Baustelle")]
        [Description("Arbeitsstunden pro Woche")]
        [Browsable(true)]
        public double _WorkHoursPerWeek { get => workHoursPerWeek; set { workHoursPerWeek = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._WorkHoursPerWeek)); } }

        [DisplayName("Vorgänge")]
        [Description("Vorgänge der Baustelle")]
        [Browsable(false)]
        public Dictionary<Guid, activity> _Activitys { get => activitysBeforeAndWhileDictionary; set { activitysBeforeAndWhileDictionary = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._Activitys)); } }

        [DisplayName("Bauabschnitte")]
        [Description("Bauabschnitte der Baustelle")]
        [Browsable(false)]
        public List<garvotor_constructionPhase> _ConstructionPhases { get => constructionPhases; set { constructionPhases = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._ConstructionPhases)); } }

        [DisplayName("Baustellentyp")]
        [Category("Baustelle")]
        [Description("Typ der Baustelle")]
        [Browsable(true)]
        public BaustellenType _Baustellentyp { get => baustellentyp; set { baustellentyp = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._Baustellentyp)); } }

        [DisplayName("Arbeitsbeginn")]
        [Category("Baustelle")]
        [Description("Arbeitsbeginn auf der Baustelle")]
        [Browsable(true)]
        public DateTime _ArbeitsBeginn { get => arbeitsBeginn; set { arbeitsBeginn = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._ArbeitsBeginn)); } }

        [DisplayName("Pausenbeginn")]
        [Category("Baustelle")]
        [Description("Pausenbeginn auf der Baustelle")]
        [Browsable(true)]
        public DateTime _PausenBeginn { get => pausenBeginn; set { pausenBeginn = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._PausenBeginn)); } }

        [DisplayName("Pausendauer")]
        [Category("Baustelle")]
        [Description("Pausendauer auf der Baustelle")]
        [Browsable(true)]
        public TimeSpan _DailyWorkbreak { get => dailyWorkbreak; set { dailyWorkbreak = value; changedPropertyFlagTrue(PropertyHelper<garvotor_site>.GetProperty(x => x._DailyWorkbreak)); } }

        #endregion

        #region functions

        #region AddRemove
        public void addResourceForSite()
        {
        }

        /// <summary>
        /// On success the new phase gets _Index equal to the phase count before it was added, e.g.
        /// the third phase added to an empty list gets index 2; if createBorder fails the phase is
        /// discarded and messText stays empty.
        /// </summary>
        public bool addConstrPhase(string newName, DateTime start, DateTime end, out string messText)
        {
            messText = "";

            garvotor_constructionPhase newConstrPhase = new garvotor_constructionPhase();
            newConstrPhase._Name = newName;
            newConstrPhase._StartDatum = start;
            newConstrPhase._EndeDatum = end;
            newConstrPhase._Index = this.constructionPhases.Count;

            if (!newConstrPhase.createBorder())
            {
                return false;
            }

            this.constructionPhases.Add(newConstrPhase);
            return true;
        }

        /// <summary>
        /// Appends the phase as given: no index is set and createBorder is not called.
        /// </summary>
        public bool addConstrPhase(garvotor_constructionPhase newConstructionPhase)
        {
            this.constructionPhases.Add(newConstructionPhase);
            return true;
        }

        public bool deleteConstrPhase(garvotor_constructionPhase delConstrPhase)
        {
            try
            {
                _ConstructionPhases.Remove(delConstrPhase);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public bool ChangeBasicPhase(string newName, DateTime start, DateTime end)
        {
            this.basicPhase._Name = newName;
            this.basicPhase._StartDatum = start;
            this.basicPhase._EndeDatum = end;
            if (!basicPhase.createBorder())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The start type chooses the target dictionary: beforeStart and whileDuration go to the
        /// before-and-while dictionary, afterEnd to the after-end dictionary, each with
        /// _GlobalStartType set.
        /// </summary>
        public bool addGlobalActivity(string name, DateTime startDate, TimeSpan duration, activityType type, startTypeGlobalActivity startTypeGlobal, workUnits unit)
        {
            activity newActivity = new activity();
            newActivity._Name = name;
            newActivity._StartDatum = startDate;
            newActivity._Duration = duration;
            newActivity._Typ = type;
            newActivity._Unit = unit;

            if (startTypeGlobal == startTypeGlobalActivity.beforeStart || startTypeGlobal == startTypeGlobalActivity.whileDuration)
            {
                newActivity._GlobalStartType = startTypeGlobal;
                activitysBeforeAndWhileDictionary.Add(newActivity._MyID, newActivity);
            }
            else if (startTypeGlobal == startTypeGlobalActivity.afterEnd)
            {
                newActivity._GlobalStartType = startTypeGlobal;
                activitysAfterDictionary.Add(newActivity._MyID, newActivity);
            }
            else
            {
                // _Activitys returns the before-and-while dictionary, so any other start type also
                // ends up there, without _GlobalStartType being set.
                _Activitys.Add(newActivity._MyID, newActivity);
            }

            return true;
        }

        public bool deleteGlobalActivity(activity a)
        {
            try
            {
                // Removal is attempted in the before-and-while and the after-end dictionary; the
                // method returns true whether or not the ID was found.
                bool t = activitysBeforeAndWhileDictionary.Remove(a._MyID);
                // Placing the Remove call first keeps it from being skipped by short-circuit
                // evaluation, so the after-end dictionary is checked even when the first removal
                // succeeded.
                t = activitysAfterDictionary.Remove(a._MyID) || t;
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        #endregion

        #region CalcAndSchedule

        /// <summary>
        /// Sums calcCost over the before-and-while dictionary only; activities of the after-end
        /// dictionary and of the phases are not included, and an empty dictionary yields 0.
        /// </summary>
        public double calculateCosts()
        {
            double ergebniss = 0;

            foreach (KeyValuePair<Guid, activity> a in this.activitysBeforeAndWhileDictionary)
            {
                ergebniss += a.Value.calcCost();
            }

            return ergebniss;
        }

        public bool scheduleAllActivitys()
        {
            // Scheduling order is before-and-while activities, then each construction phase in
            // list order, then after-end activities; the method returns true regardless of the
            // individual results.
            bool t = scheduleActivitys(this.activitysBeforeAndWhileDictionary);
            foreach (garvotor_constructionPhase currConstrPhase in this.constructionPhases)
            {
                scheduleActivitys(currConstrPhase._ActivityDictionary);
            }
            bool k = scheduleActivitys(this.activitysAfterDictionary);
            return true;
        }

        /// <summary>
        /// Each activity is scheduled from its own _StartDatum; an empty dictionary returns true.
        /// </summary>
        private bool scheduleActivitys(Dictionary<Guid, activity> activitys)
        {
            bool retVal = true;
            foreach (activity a in activitys.Values)
                retVal &= a.scheduleMe(a._StartDatum);
            return retVal;
        }

        #endregion

        #endregion

        #region PropertyHelper

        public override string ToString()
        {
            // Shows the start date in the current culture's short date format.
            return this._StartDatum.ToShortDateString();
        }

        /// <summary>
        /// Eight properties are listed; changing _Name or _WorkHoursPerWeek does not appear here.
        /// </summary>
        protected override List<System.Reflection.PropertyInfo> getPropertiesWhichMakeARecalculationNecessary()
        {
            var list = new List<System.Reflection.PropertyInfo>();
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._StartDatum));
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._EndeDatum));
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._ArbeiterAnzahl));
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._ArbeitsBeginn));
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._DailyWorkbreak));
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._WorkHoursPerDay));
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._PausenBeginn));
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._IsWorkingOnSaturday));
            return list;
        }

        public override List<System.Reflection.PropertyInfo> getPropertiesWhichNeedTheTimePaternEditor()
        {
            List<System.Reflection.PropertyInfo> list = new List<System.Reflection.PropertyInfo>();
            // The base list replaces the freshly created one, and the workday start and break
            // start are appended to it.
            list = base.getPropertiesWhichNeedTheTimePaternEditor();
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._ArbeitsBeginn));
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._PausenBeginn));
            return list;
        }

        public override List<System.Reflection.PropertyInfo> getPropertiesWhichNeedTheDatePaternEditor()
        {
            return base.getPropertiesWhichNeedTheDatePaternEditor();
        }

        public override List<System.Reflection.PropertyInfo> getPropertiesWhichNeedTheTimeSpanEditEditor()
        {
            List<System.Reflection.PropertyInfo> list = new List<System.Reflection.PropertyInfo>();
            list = base.getPropertiesWhichNeedTheTimePaternEditor();
            // The break length is added as a TimeSpan-edited property to the list taken from the
            // base.
            list.Add(PropertyHelper<garvotor_site>.GetProperty(x => x._DailyWorkbreak));
            return list;
        }

        public override PropertyDescriptorCollection setPropertyVisibility(PropertyDescriptorCollection propertyCollection)
        {
            return base.setPropertyVisibility(propertyCollection);
        }

        protected override List<System.Reflection.PropertyInfo> getFilteredProperties()
        {
            return base.getFilteredProperties();
        }

        #endregion

        #region private functions

        /// <summary>
        /// Returns the last phase in list order, or null when there are no phases.
        /// </summary>
        public garvotor_constructionPhase getObjektWithMaxIndexFromList()
        {
            if (constructionPhases.Count > 0)
            {
                return constructionPhases[constructionPhases.Count - 1];
            }
            return null;
        }

        /// <summary>
        /// Resizes the crew in place: growing appends new garvotor_man objects, shrinking removes
        /// from the end, e.g. 3 members set to 5 adds two, set to 1 removes the last two, and 0
        /// empties the list.
        /// </summary>
        private void setArbeiterAnzahl(int anzahl)
        {
            if (anzahl >= 0)
            {
                // Equal counts skip both loops, which matters because each do-while runs its body
                // once before testing.
                if (this._Gang.Count != anzahl)
                {
                    if (this._Gang.Count < anzahl)
                    {
                        do
                        {
                            this._Gang.Add(new garvotor_man());
                        } while (this._Gang.Count != anzahl);
                    }
                    else if (this._Gang.Count > anzahl)
                    {
                        do
                        {
                            this._Gang.RemoveAt(this._Gang.Count - 1);
                        } while (this._Gang.Count != anzahl);
                    }
                }
            }
        }

        /// <summary>
        /// Strips the date from arbeitsBeginn and keeps the time of day, e.g. a value at 07:30
        /// gives 7 h 30 min.
        /// </summary>
        public TimeSpan getArbeitsbeginnAsTimespanInFavorBlankDate()
        {
            return this.arbeitsBeginn.Subtract(this.arbeitsBeginn.Date);
        }

        /// <summary>
        /// Workday end as time of day: start plus working hours plus break, e.g. 07:30 + 8 h + 1 h
        /// = 16:30; pausenBeginn plays no part in this.
        /// </summary>
        public TimeSpan getArbeitsEndeAsTimespanInFavorBlankDate()
        {
            return this.calculateArbeitsEnde(this.getArbeitsbeginnAsTimespanInFavorBlankDate(), this.convertWorkHoursPerDayInTimespan(), this.dailyWorkbreak);
        }

        /// <summary>
        /// A fractional value converts directly, e.g. 7.5 becomes 7 h 30 min.
        /// </summary>
        private TimeSpan convertWorkHoursPerDayInTimespan()
        {
            return TimeSpan.FromHours(this.workHoursPerDay);
        }

        private TimeSpan calculateArbeitsEnde(TimeSpan arbeitsBeginn, TimeSpan workHoursPerDay, TimeSpan pausenDauer)
        {
            // The result is a plain TimeSpan and may exceed 24 hours when the inputs are large; no
            // wrap to the next day is applied.
            return arbeitsBeginn.Add(workHoursPerDay.Add(pausenDauer));
        }

        #endregion
    }
}
