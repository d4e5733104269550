/*
 * Models a scheduled activity that extends the scheduler appointment base with a type, a work
 * unit, durations, a start type and a list of time offsets, and owns a dictionary of work steps
 * keyed by each step's ID. Nearly every property setter stores the value and then reports the
 * change through changedPropertyFlagTrue, using PropertyHelper to turn a lambda into the matching
 * PropertyInfo. addWorkStep places each new step in time relative to the activity start or to the
 * latest step end, scheduleMe rebuilds the activity's duration from its steps, and calcCost adds
 * up the cost of every partial work. DefineSerializationData reads or writes the fields in one
 * fixed order, flattening the step dictionary to a list for writing and rebuilding it after
 * reading. Several overrides hand property lists to the base class, which uses them for
 * recalculation, read-only editors and property filtering.
 */
using DevExpress.XtraScheduler;
using static selbeLor.objectIdentityFramework;
using caldero;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace evlero
{
    /// <summary>
    /// Vorgangsklasse mit Speziellen Eigenschaften und Mitgliedsfunktion
    /// </summary>
    public class activity : garvotorAppointment, SerializationInterface
    {
        /// <summary>
        /// Datum 
        /// </summary>
        DateTime startDatumWithOutOffSet;

        /// <summary>
        /// Start type of the activity, newStart by default; getFilteredProperties,
        /// substractTimeOffSetToStartDate and the is...Vorgang helpers all branch on it.
        /// </summary>
        startTypeActivity locStartType = startTypeActivity.newStart;

        /// <summary>
        /// Typ des Vorgangs
        /// </summary>
        activityType typ;

        /// <summary>
        /// Zeitspanne von Start bis Ende
        /// </summary>
        TimeSpan duration;

        /// <summary>
        /// Target work time, shown as "Soll Zeit"; it is serialized right after duration and
        /// belongs to the properties that trigger a recalculation.
        /// </summary>
        TimeSpan TotalWorkTimeDuration;

        /// <summary>
        /// Zeitversatz
        /// </summary>
        TimeSpan timeOffset;

        /// <summary>
        /// Reached only through _InternalUserOffset, whose setter raises no change flag; this
        /// class's DefineSerializationData does not write it.
        /// </summary>
        TimeSpan internalUserOffset;

        /// <summary>
        /// Serialized by reference through AddInt, after the three time spans.
        /// </summary>
        int index;

        /// <summary>
        /// Decides which start-type property getFilteredProperties adds; its setter raises no
        /// change flag and this class does not serialize it.
        /// </summary>
        bool isGlobal;

        startTypeGlobalActivity locGlobalStartType;

        /// <summary>
        /// Defaults to Stck until _Unit is set.
        /// </summary>
        workUnits unit = workUnits.Stck;

        /// <summary>
        /// Has no initializer, so it stays null until _selectedModulObjectGuIDList is assigned;
        /// checkAllGUIDs and deleteGUIDNotFoundAnymore enumerate it directly and need it set first.
        /// </summary>
        List<Guid> selectedModulObjectGuIDList;

        /// <summary>
        /// Stored by the _OrtID setter padded with leading zeros to at least three characters, and
        /// serialized as a string.
        /// </summary>
        string OrtID;

        /// <summary>
        /// Dictionary zum Zugriff auf die Subvorgänge des Vorgangs
        /// </summary>
        Dictionary<System.Guid, workStep> workStepDictionary = new Dictionary<Guid, workStep>();

        /// <summary>
        /// Liste der Linkserstelleninformationen
        /// </summary>
        List<ID_LongLink> modulLinks = new List<ID_LongLink>();

        /// <summary>
        /// Liste der Linkserstelleninformationen
        /// </summary>
        List<ID_LongLink> geschossLinks = new List<ID_LongLink>();

        /// <summary>
        /// Liste der Linkserstelleninformationen
        /// </summary>
        List<ID_LongLink> objektLinks = new List<ID_LongLink>();

        /// <summary>
        /// Each constructor adds one default entry so that element 0, which _TimeOffset and
        /// _TimeOffsetDirection read and write, exists; a list assigned through _TimeOffsetList
        /// needs at least one entry for the same reason.
        /// </summary>
        List<TimeOffSetBase.TimeOffSetInfo> timeOffsetList = new List<TimeOffSetBase.TimeOffSetInfo>();



        /// <summary>
        /// vorgangs kosntruktor
        /// </summary>
        public activity()
        {
            // Creates the element 0 entry that backs the offset properties.
            this.timeOffsetList.Add(new TimeOffSetBase.TimeOffSetInfo());
        }

        /// <summary>
        /// Passes the copy flag to the base class and, like the default constructor, seeds element
        /// 0 of the offset list.
        /// </summary>
        public activity(bool isCopy) : base(isCopy)
        {
            this.timeOffsetList.Add(new TimeOffSetBase.TimeOffSetInfo());
        }






        #region serialization
        /// <summary>
        /// The same method serves reading and writing, so the order of the Add calls is the stored
        /// format; moving one call breaks every previously written stream.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Declares version 1; this class's fields are handled only when the callback's version
            // is 1, while the base data is handled in every case.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // The returned value is assigned back, so the same line also restores the field
                // when the callback is reading.
                duration = cb.AddTimeSpan(duration);
                TotalWorkTimeDuration = cb.AddTimeSpan(TotalWorkTimeDuration);
                // This writes the timeOffset field; the offset shown through _TimeOffset lives in
                // timeOffsetList, which is serialized separately at the end.
                timeOffset = cb.AddTimeSpan(timeOffset);
                cb.AddInt(ref index);
                cb.AddGenericObjectList(modulLinks);
                cb.AddGenericObjectList(geschossLinks);
                cb.AddGenericObjectList(objektLinks);

                cb.AddString(ref OrtID);
                // The dictionary itself is not serialized; this temporary list carries the steps
                // through AddGenericObjectList.
                List<workStep> workStepList = new List<workStep>();

                // In write mode the list is filled from the dictionary before the call below
                // stores it.
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                {
                    writeDictionaryToList(workStepDictionary, workStepList);
                }

                cb.AddGenericObjectList(workStepList);

                // In read mode the list was filled by the call above, and only then can the
                // dictionary be rebuilt from it, so both conversions must stay on either side of
                // that call.
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    writeListToDictionary(workStepList, workStepDictionary);
                }


                // The offset list follows the work steps in the stream.
                cb.AddGenericObjectList(timeOffsetList);
            }

            // Base data comes after this class's data, so the base part follows the offset list in
            // the stream.
            base.DefineSerializationData(cb);
        }
        #endregion

        #region databinding properties
        /// <summary>
        /// Hidden from the property grid; the setter still flags the change.
        /// </summary>
        [Browsable(false)]
        public int _Index
        {
            get { return index; }
            set
            {
                index = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._Index));
            }
        }

        /// <summary>
        /// Holds the start date before an offset was applied; addTimeOffSetToStartDate fills it
        /// when called with startDateRAWFromPrevious, and the setter raises no change flag.
        /// </summary>
        [Browsable(false)]
        internal DateTime _StartDatumWithOutOffSet
        {
            get { return startDatumWithOutOffSet; }
            set { startDatumWithOutOffSet = value; }
        }

        /// <summary>
        /// PadLeft only adds zeros on the left up to length 3: "7" becomes "007", "12" becomes
        /// "012", and "1234" stays "1234". The property is also on the read-only list from
        /// getPropertiesWhichNeedTheTextEditReadOnly.
        /// </summary>
        [Description("Ort Identifikationsnummer des Vorgangs")]
        [Browsable(true)]
        [DisplayName("BRZ Ort")]
        [Category("Information")]
        public string _OrtID
        {
            get { return OrtID; }
            set
            {
                OrtID = value.PadLeft(3, '0');
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._OrtID));
            }
        }


        /// <summary>
        /// Hides the base _Name: it reads through the base property but writes the inherited name
        /// field, then raises the flag under this class's property.
        /// </summary>
        [Description("Name des Vorgangs")]
        [Browsable(true)]
        [DisplayName("Name")]
        [Category("Information")]
        public new string _Name
        {
            get { return base._Name; }
            set
            {
                name = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._Name));
            }
        }


        /// <summary>
        /// setter getter eigenschaft typ
        /// </summary>
        [DisplayName("Typ")]
        [Category("Information")]
        [Browsable(true)]
        [Description("Typ des Vorgangs")]
        public activityType _Typ
        {
            // Sets the activity type and flags the change.
            get { return typ; }
            set
            {
                typ = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._Typ));
            }
        }


        /// <summary>
        /// setter getter eigenschaft Anfangsdatum
        /// </summary>
        [Browsable(true)]
        [DisplayName("Startdatum")]
        [Category("Zeit")]
        [Description("Startdatum des Vorgangs")]
        public new DateTime _StartDatum
        {
            // Hides the base property and writes the inherited startDate field directly;
            // scheduleMe sets the start through this setter, so a reschedule raises the flag.
            get { return base._StartDatum; }
            set
            {
                startDate = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._StartDatum));
            }

        }


        /// <summary>
        /// setter getter eigenschaft endzeitpunkt
        /// </summary>
        [Category("Zeit")]
        [DisplayName("Enddatum")]
        [Description("Enddatum des Termins")]
        [Browsable(true)]
        public new DateTime _EndeDatum
        {
            // Writes the inherited endDate field; the end is not derived from start and duration
            // here.
            get
            {
                return base._EndeDatum;
            }
            set
            {
                endDate = value;

                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._EndeDatum));
            }
        }


        /// <summary>
        /// setter getter eigenschaft Dauer
        /// </summary>
        [Browsable(true)]
        [Description("Bearbeitungsdauer des Vorgangs")]
        [Category("Zeit")]
        [DisplayName("Bearbeitungsdauer")]
        public TimeSpan _Duration
        {
            // scheduleMe overwrites this value whenever the activity has at least one work step.
            get { return duration; }
            set
            {
                duration = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._Duration));
            }
        }

        /// <summary>
        /// setter getter eigenschaft Dauer
        /// </summary>
        [Category("Zeit")]
        [DisplayName("Soll Zeit")]
        [Description("Bearbeitungsdauer des Bauvorhabens")]
        [Browsable(false)]
        public TimeSpan _TotalWorkTimeDuration
        {
            // Hidden in the property grid, yet it is one of the properties that make a
            // recalculation necessary.
            get { return TotalWorkTimeDuration; }
            set
            {
                TotalWorkTimeDuration = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._TotalWorkTimeDuration));
            }
        }


        /// <summary>
        /// setter getter eigenschaft ZeitVersatz
        /// </summary>
        [Browsable(true)]
        [Description("Zeitversatz des Vorgangs")]
        [DisplayName("Zeitversatz")]
        [Category("Zeit")]
        public TimeSpan _TimeOffset
        {
            // Reads element 0 of the offset list, not the serialized timeOffset field.
            get { return timeOffsetList[0]._TimeOffSetStart; }
            set
            {
                timeOffsetList[0]._TimeOffSetStart = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._TimeOffset));
            }
        }

        /// <summary>
        /// setter getter eigenschaft ZeitVersatzRichtung
        /// </summary>
        [DisplayName("Zeitversatzrichtung")]
        [Category("Zeit")]
        [Description("Zeitversatzrichtung des Vorgangs")]
        [Browsable(true)]
        public TimeOffSetBase.TimeOffSetInfo.Timedirection _TimeOffsetDirection
        {
            // Direction of the element 0 offset; addTimeOffSetToStartDate and
            // substractTimeOffSetToStartDate choose add, subtract or no change from it.
            get { return timeOffsetList[0]._ZeitrichtungStart; }
            set
            {
                timeOffsetList[0]._ZeitrichtungStart = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._TimeOffsetDirection));
            }
        }

        /// <summary>
        /// setter getter eigenschaft ZeitVersatzListe
        /// </summary>
        [Category("Zeit")]
        [DisplayName("Zeitversatzliste")]
        [Description("Zeitversatzliste des Vorgangs")]
        [Browsable(false)]
        internal List<TimeOffSetBase.TimeOffSetInfo> _TimeOffsetList
        {
            // Replaces the whole list without raising a change flag.
            get { return timeOffsetList; }
            set
            {
                timeOffsetList = value;
            }
        }



        /// <summary>
        /// setter getter eigenschaft ZeitVersatz
        /// </summary>
        [Browsable(false)]
        [Description("interner Zeitversatz des Vorgangs")]
        [DisplayName("interner Zeitversatz")]
        [Category("Zeit")]
        public TimeSpan _InternalUserOffset
        {
            // Plain accessor with no change notification.
            get { return internalUserOffset; }
            set
            {
                internalUserOffset = value;
            }
        }


        /// <summary>
        /// setter getter eigenschaft StartTyp
        /// </summary>
        [Description("Zeitversatz des Vorgangs")]
        [Browsable(true)]
        [DisplayName("Zeitversatz")]
        [Category("Information")]
        public startTypeActivity _StartType
        {
            // Changing the start type changes which offset properties getFilteredProperties
            // returns and whether getStartDateWithOUTPossibleOffset removes the offset.
            get { return locStartType; }
            set
            {
                locStartType = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._StartType));
            }
        }


        /// <summary>
        /// setter getter eigenschaft Global
        /// </summary>
        [Browsable(false)]
        public bool _IsGlobal
        {
            // Plain accessor; changing it swaps which start-type property getFilteredProperties
            // returns.
            get { return isGlobal; }
            set
            {
                isGlobal = value;
            }
        }


        /// <summary>
        /// setter getter eigenschaft Einheit
        /// </summary>
        [Description("Einheit des Vorgangs")]
        [Category("Information")]
        [DisplayName("Einheit")]
        [Browsable(true)]
        public workUnits _Unit
        {
            // Sets the work unit and flags the change.
            get { return unit; }
            set
            {
                unit = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._Unit));
            }
        }


        /// <summary>
        /// setter getter eigenschaft globaler Starttyp
        /// </summary>
        [Category("Information")]
        [Browsable(true)]
        [Description("globaler Starttyp des Vorgangs")]
        [DisplayName("Starttyp")]
        public startTypeGlobalActivity _GlobalStartType
        {
            // Start type used for global activities; for a non-global activity
            // getFilteredProperties lists this property.
            get { return locGlobalStartType; }
            set
            {
                locGlobalStartType = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._GlobalStartType));
            }
        }


        /// <summary>
        /// setter getter eigenschaft selektierte Objekt GUIDs
        /// </summary>
        [Browsable(true)]
        [DisplayName("GuID(s)")]
        [Description("Selektierte Objekte des Vorgangs")]
        [Category("Information")]
        public List<Guid> _selectedModulObjectGuIDList
        {
            // The setter takes the caller's list itself; adding or removing entries on the
            // returned list raises no flag.
            get { return selectedModulObjectGuIDList; }
            set
            {
                selectedModulObjectGuIDList = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._selectedModulObjectGuIDList));
            }
        }


        /// <summary>
        /// zugriffsmethode fuer dictornary je GUID der Objekte im Arbeitspaket
        /// </summary>
        [Browsable(false)]
        public Dictionary<System.Guid, workStep> _WorkStepDictionary
        {
            // The getter hands out the live dictionary, so steps added or removed through it raise
            // no flag; only replacing the whole dictionary does.
            get { return workStepDictionary; }
            set
            {
                workStepDictionary = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._WorkStepDictionary));
            }
        }

        /// <summary>
        /// String zum Setzen der VorgangsSpezifischen Links
        /// </summary>
        [Browsable(false)]
        public List<ID_LongLink> _ModulLinks
        {
            // Same pattern as the other link lists: the live list is returned and only replacing
            // it flags a change.
            get { return modulLinks; }
            set
            {
                modulLinks = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._ModulLinks));
            }
        }

        /// <summary>
        /// String zum Setzen der VorgangsSpezifischen Links
        /// </summary>
        [Browsable(false)]
        public List<ID_LongLink> _GeschossLinks
        {
            // Live list of the Geschoss links; replacing it flags the change.
            get
            {
                return geschossLinks;
            }
            set
            {
                geschossLinks = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._GeschossLinks));
            }
        }


        /// <summary>
        /// String zum Setzen der VorgangsSpezifischen Links
        /// </summary>
        [Browsable(false)]
        public List<ID_LongLink> _ObjektLinks
        {
            // Live list of the object links; replacing it flags the change.
            get { return objektLinks; }
            set
            {
                objektLinks = value;
                changedPropertyFlagTrue(PropertyHelper<activity>.GetProperty(x => x._ObjektLinks));
            }
        }
        #endregion

        #region member functions


        public void addAppointmentsFromObjects()
        {

        }

        /// <summary>
        /// gibt des bis dato spätesten endzeitpunkt aus
        /// </summary>
        /// <returns>datum zeit</returns>
        public DateTime getLatestEndTimeFromWorksteps()
        {
            // Starts from the activity's own start, so with no steps, or with all steps ending
            // earlier, the start date is returned. Example: start 08:00, steps ending 10:00 and
            // 09:00 give 10:00.
            DateTime retVal = _StartDatum;
            foreach (KeyValuePair<Guid, workStep> item in this._WorkStepDictionary)
            {
                if (DateTime.Compare(retVal, item.Value._EndeDatum) < 0)
                {
                    retVal = item.Value._EndeDatum;
                }
            }
            return retVal;
        }

        /// <summary>
        /// akualisieren der Unterlänge des startvorganges
        /// </summary>
        /// <returns>true worksteps wurden gefunden false nicht</returns>
        public bool scheduleMe(DateTime startDate)
        {
            // Sets the start through _StartDatum, then sums the steps into duration; it returns
            // true in every case.
            this._StartDatum = startDate;
            // Holds the duration of the previous step in enumeration order, zero before the first
            // step.
            TimeSpan dings = new TimeSpan();
            dings = TimeSpan.Zero;
            // The duration is rebuilt from the steps, so calling this again gives the same
            // length; without steps the activity keeps its own duration. The order is the
            // dictionary's enumeration order.
            if (this._WorkStepDictionary.Count > 0)
                this.duration = TimeSpan.Zero;
            // Example: A newStart 2h, B simultan 1h, C timeOffset 1h with 0.5h offset. A adds 2h
            // (total 2h, dings 2h); B adds the larger of dings 2h and 1h, so total 4h and dings
            // 1h; C compares dings 1h with 1.5h and adds 1.5h, giving 5.5h. Any other start type
            // adds nothing.
            foreach (var workstep in this._WorkStepDictionary.Values)
            {
                if (workstep._StartType == startTypeWorkStep.newStart)
                {
                    this.duration += workstep._Duration;
                }
                else if (workstep._StartType == startTypeWorkStep.simultan)
                {
                    if (dings > workstep._Duration)
                    {
                        this.duration += dings;
                    }
                    else
                    {
                        this.duration += workstep._Duration;
                    }
                }
                else if (workstep._StartType == startTypeWorkStep.timeOffset)
                {
                    if (dings > workstep._Duration + workstep._TimeOffset)
                    {
                        this.duration += dings;
                    }
                    else
                    {
                        this.duration = this.duration + workstep._Duration + workstep._TimeOffset;
                    }
                }

                // Updated after each step, so each comparison uses only the immediately previous
                // step.
                dings = workstep._Duration;
            }

            return true;
        }

        /// <summary>
        /// vorgang fügt worksteps einem vorgang hinzu
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="Anfangsdatum">anfang</param>
        /// <param name="startType">starttyp</param>
        /// <param name="Bearbeitungsdauer">dauer</param>
        /// <param name="Zeitversatz">zeitversatz</param>
        public void addWorkStep(string name, DateTime Anfangsdatum, startTypeWorkStep startType, TimeSpan Bearbeitungsdauer, TimeSpan Zeitversatz)
        {
            // Builds the step from the arguments, moves its start according to its start type,
            // sets its end to start plus duration, stores it under its ID and then gives it this
            // activity's resource ID.
            workStep newWorkStep = new workStep(name);
            newWorkStep._StartDatum = Anfangsdatum;
            newWorkStep._StartType = startType;
            newWorkStep._TimeOffset = Zeitversatz;
            newWorkStep._Duration = Bearbeitungsdauer;


            // newStart runs after the latest end of the existing steps, or from the activity start
            // if there are none. Example: activity start 08:00, existing step ending 11:00, new 2h
            // step runs 11:00 to 13:00.
            if (newWorkStep._StartType == startTypeWorkStep.newStart)
            {
                if (this.workStepDictionary.Count > 0)
                {
                    DateTime str = this.getLatestEndTimeFromWorksteps();
                    newWorkStep._StartDatum = str;
                }
                else
                {
                    newWorkStep._StartDatum = this._StartDatum;
                }
            }
            else if (newWorkStep._StartType == startTypeWorkStep.simultan)
            {
                // A simultan step keeps the given start date unless it is the first step, in which
                // case it starts with the activity.
                if (this.workStepDictionary.Count <= 0)
                {
                    newWorkStep._StartDatum = this._StartDatum;
                }
            }
            else if (newWorkStep._StartType == startTypeWorkStep.timeOffset)
            {
                // A timeOffset step shifts the given start date, not another step's date, by the
                // offset: 08:00 with 1.5h becomes 09:30.
                newWorkStep._StartDatum = newWorkStep._StartDatum.AddHours(newWorkStep._TimeOffset.TotalHours);
            }

            // The end date is derived for every start type, including types that none of the
            // branches above matched.
            newWorkStep._EndeDatum = newWorkStep._StartDatum.AddHours(newWorkStep._Duration.TotalHours);

            // Dictionary.Add throws on a duplicate key, so a step whose _MyID is already present
            // ends the method here, before the resource ID is copied.
            this.workStepDictionary.Add(newWorkStep._MyID, newWorkStep);

            // Copies the activity's current resource ID; a later change to the activity's resource
            // does not reach steps added earlier.
            newWorkStep._ResourceId = this._ResourceId;
        }

        /// <summary>
        /// löschen eines arbeitsschrittes
        /// </summary>
        /// <param name="wS">zu löschender arbeitsschritt</param>
        public bool deleteWorkStep(workStep wS)
        {
            // Dictionary.Remove does not throw for a missing key, so true comes back whether or
            // not the step was stored; false comes only from an exception, for example when wS is
            // null.
            try
            {
                this._WorkStepDictionary.Remove(wS._MyID);
                return true;
            }
            catch (Exception)
            {

                return false;
            }
            
            
        }


        /// <summary>
        /// vorgang berechnet kosten des vorganges
        /// </summary>
        /// <returns>kosten</returns>
        public double calcCost()
        {
            // Adds getCost of every partial work in every step; an activity without steps or
            // without partial works yields 0.0.
            double retCost = 0.0;
            foreach (workStep work in this._WorkStepDictionary.Values)
            {
                foreach (partialWork partWork in work._ListOfWork)
                {
                    retCost += partWork._Cost.getCost();
                }
            }
            return retCost;
        }


        /// <summary>
        /// Bestimmen die noch in GUIDList verzeichneten noch im Plan vorhandenen Objkte und deren Subvorgänge und
        /// löschen der GUIDS im IDlist welche nicht mehr im Plan existieren.
        /// </summary>
        /// <returns>liste an nicht gefundenen GUIDS.</returns>
        public List<Guid> checkAllGUIDs()
        {
            // A selected GUID counts as found if it equals a step's module object GUID or the
            // object GUID of any of its partial works; unmatched GUIDs are returned and nothing is
            // removed here.
            List<Guid> retList = new List<Guid>();

            foreach (var item in _selectedModulObjectGuIDList)
            {
                bool found = false;
                foreach (var wS in this._WorkStepDictionary.Values)
                {
                    if (wS._GuidOfTheModulObject.Equals(item))
                    {
                        found = true;
                        break;
                    }

                    // This break leaves only the partial-work loop, which is why found is checked
                    // again below to leave the step loop as well.
                    foreach (var pW in wS._ListOfWork)
                    {
                        if (pW._GuidOfTheObject.Equals(item))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        break;
                    }
                }

                if (!found)
                {
                    retList.Add(item);
                }
            }
            return retList;
        }

        /// <summary>
        /// methode fuegt einen resourceneintrag in den resourcelist des site managements hinzu.
        /// </summary>
        public void addResourceForActivity()
        {
            // Builds a yellow resource whose caption is the work-package or activity prefix from
            // the evleRo instance, a colon and this activity's name, then takes the resource's ID
            // as this activity's _ResourceId.
            garvotorResource locresource = new garvotorResource();

            if (evleRo._Instance._IsArbeitspaket)
            {
                locresource._Caption = evleRo._Instance._ArbeitspaketString + ": " + this._Name;
            }
            else
            {
                locresource._Caption = evleRo._Instance._VorgangString + ": " + this._Name;
            }

            locresource._Color = System.Drawing.KnownColor.Yellow;

            this._ResourceId = locresource._MyID;
        }

        /// <summary>
        /// Die GUIDs in der IdListe wurden nicht mehr gefunden also löschen.
        /// </summary>
        /// <param name="IdList"></param>
        private void deleteGUIDNotFoundAnymore(List<Guid> IdList)
        {
            // List.Remove drops only the first match, so a GUID listed twice keeps one copy after
            // this call.
            foreach (var item in IdList)
            {
                bool succ = this._selectedModulObjectGuIDList.Remove(item);
            }
        }

        /// <summary>
        /// Changing any of these seven properties makes the base class recalculate; _Name, _Typ and
        /// _Unit are not among them.
        /// </summary>
        protected override List<PropertyInfo> getPropertiesWhichMakeARecalculationNecessary()
        {
            List<PropertyInfo> retPropertiesList = new List<PropertyInfo>();

            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._StartDatum));
            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._EndeDatum));
            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._Duration));
            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._TotalWorkTimeDuration));
            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._TimeOffset));
            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._TimeOffsetDirection));
            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._StartType));
            return retPropertiesList;
        }

        /// <summary>
        /// Extends the base list of read-only text properties with _OrtID.
        /// </summary>
        public override List<PropertyInfo> getPropertiesWhichNeedTheTextEditReadOnly()
        {
            List<PropertyInfo> retPropertiesList = new List<PropertyInfo>();
            retPropertiesList = base.getPropertiesWhichNeedTheTextEditReadOnly();

            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._OrtID));
            return retPropertiesList;
        }


        /// <summary>
        /// Passes the collection to the base implementation and returns its result unchanged.
        /// </summary>
        public override PropertyDescriptorCollection setPropertyVisibility(PropertyDescriptorCollection propertyCollection)
        {
            PropertyDescriptorCollection collections = base.setPropertyVisibility(propertyCollection);
            return collections;
        }
        /// <summary>
        /// muss überschreiben.
        /// </summary>
        /// <returns></returns>
        public override List<PropertyInfo> getPropertiesWhichNeedTheDateAndTimePaternEditor()
        {
            // The list starts from the base time-pattern list and then gets the start and end
            // dates.
            List<PropertyInfo> retPropertiesList = new List<PropertyInfo>();
            retPropertiesList = base.getPropertiesWhichNeedTheTimePaternEditor();

            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._StartDatum));
            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._EndeDatum));

            return retPropertiesList;
        }

        /// <summary>
        /// muss überschreiben.
        /// </summary>
        /// <returns></returns>
        public override List<PropertyInfo> getPropertiesWhichNeedTheTimeSpanEditReadOnlyEditor()
        {
            // Starts from the same base time-pattern list and adds _Duration.
            List<PropertyInfo> retPropertiesList = new List<PropertyInfo>();
            retPropertiesList = base.getPropertiesWhichNeedTheTimePaternEditor();

            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._Duration));
            return retPropertiesList;
        }


        /// <summary>
        /// Returns the base filtered properties plus the GUID list, plus both offset properties
        /// unless the start type is timeOffset, plus exactly one start-type property: _StartType
        /// for a global activity, _GlobalStartType otherwise.
        /// </summary>
        protected override List<PropertyInfo> getFilteredProperties()
        {
            List<PropertyInfo> retPropertiesList = new List<PropertyInfo>();
            retPropertiesList.AddRange(base.getFilteredProperties());
            retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._selectedModulObjectGuIDList));

            if (this._StartType != startTypeActivity.timeOffset)
            {
                retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._TimeOffset));
                retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._TimeOffsetDirection));
            }

            if (this.isGlobal)
            {
                retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._StartType));
            }
            else
            {
                retPropertiesList.Add(PropertyHelper<activity>.GetProperty(x => x._GlobalStartType));
            }


            return retPropertiesList;
        }

        /// <summary>
        /// Gives the start date with the offset undone; only timeOffset activities differ from
        /// _StartDatum.
        /// </summary>
        internal override DateTime getStartDateWithOUTPossibleOffset()
        {
            DateTime retVal = this.substractTimeOffSetToStartDate();
            return retVal;
        }


        /// <summary>
        /// funktion addiert den zeitoffset auf das startdatum
        /// </summary>
        /// <returns>startdatum mit zeitoffset</returns>
        internal DateTime addTimeOffSetToStartDate(bool startDateRAWFromPrevious = false)
        {
            // Applies the offset whatever the start type and only returns the result; it does not
            // change _StartDatum. Example: start 10:00 with a 2h offset gives 12:00 for plus,
            // 08:00 for minus and 10:00 for nichtDefiniert. A direction outside these three
            // returns DateTime's default value.
            DateTime retVal = new DateTime();
            if(startDateRAWFromPrevious)
            {
                this.startDatumWithOutOffSet = this._StartDatum;
            }
            
            if (this._TimeOffsetDirection == TimeOffSetBase.TimeOffSetInfo.Timedirection.plus)
            {
                retVal = this._StartDatum.Add(this._TimeOffset);
            }
            else if (this._TimeOffsetDirection == TimeOffSetBase.TimeOffSetInfo.Timedirection.minus)
            {
                retVal = this._StartDatum.Subtract(this._TimeOffset);
            }
            else if (this._TimeOffsetDirection == TimeOffSetBase.TimeOffSetInfo.Timedirection.nichtDefiniert)
            {
                retVal = this._StartDatum;
            }

            return retVal;
        }

        /// <summary>
        /// Inverse of addTimeOffSetToStartDate, applied only when the start type is timeOffset.
        /// Example: start 12:00, 2h plus gives 10:00; other start types return the start unchanged.
        /// </summary>
        private DateTime substractTimeOffSetToStartDate()
        {
            DateTime retVal = new DateTime();
            if (_StartType == startTypeActivity.timeOffset)
            {

                if (this._TimeOffsetDirection == TimeOffSetBase.TimeOffSetInfo.Timedirection.plus)
                {
                    retVal = this._StartDatum.Subtract(this._TimeOffset);
                }
                else if (this._TimeOffsetDirection == TimeOffSetBase.TimeOffSetInfo.Timedirection.minus)
                {
                    retVal = this._StartDatum.Add(this._TimeOffset);
                }
                else if (this._TimeOffsetDirection == TimeOffSetBase.TimeOffSetInfo.Timedirection.nichtDefiniert)
                {
                    retVal = this._StartDatum;
                }
            }
            else
            {
                retVal = this._StartDatum;
            }


            return retVal;
        }


        /// <summary>
        /// funktion prüft ob der vorgang kein freier Vorgang ist.
        /// </summary>
        /// <returns>free = false</returns>
        internal bool isNotFreeVorgang()
        {
            // Each is/isNot pair tests one start type, and the two methods of a pair always return
            // opposite values.
            return !(this._StartType == startTypeActivity.free);
        }

        /// <summary>
        /// funktion prüft ob der vorgang ein freier Vorgang ist
        /// </summary>
        /// <returns>free = true</returns>
        internal bool isFreeVorgang()
        {
            return (this._StartType == startTypeActivity.free);
        }
        /// <summary>
        /// funktion prüft ob der vorgang kein Zeitversatz Vorgang ist.
        /// </summary>
        /// <returns>zeitversatz = false</returns>
        internal bool isNotZeitversatzVorgang()
        {
            return !(this._StartType == startTypeActivity.timeOffset);
        }

        /// <summary>
        /// funktion prüft ob der vorgang ein Zeitversatz Vorgang ist
        /// </summary>
        /// <returns>zeitversatz = true</returns>
        internal bool isZeitversatzVorgang()
        {
            // True only for the timeOffset start type, the same case in which
            // substractTimeOffSetToStartDate moves the date.
            return (this._StartType == startTypeActivity.timeOffset);
        }
        /// <summary>
        /// funktion prüft ob der vorgang kein simultan Vorgang ist
        /// </summary>
        /// <returns>simultan = false</returns>
        internal bool isNotSimulatanVorgang()
        {
            return !(this._StartType == startTypeActivity.simultan);
        }

        /// <summary>
        /// funktion prüft ob der vorgang ein simultan Vorgang ist
        /// </summary>
        /// <returns>simultan = true</returns>
        internal bool isSimulatanVorgang()
        {
            // True only for the simultan start type.
            return (this._StartType == startTypeActivity.simultan);
        }

        #endregion
    }
}
