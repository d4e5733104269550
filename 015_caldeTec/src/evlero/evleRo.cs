using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using selbeLor;
using static selbeLor.objectIdentityFramework;
using callator;
namespace evlero
{
    /// <summary>
    /// This is the main data class which is capable for the handeling with the sitemanagement.
    /// </summary>
    public class evleRo : caldero.SerializationInterface
    {
        #region member
        private static evleRo instance = null;
        private Guid myID;
        private List<garvotor_site> sitesList = new List<garvotor_site>();
        private Dictionary<Guid, garvotorAppointment> mainSiteManagementDictionary = new Dictionary<Guid, garvotorAppointment>();
        private Dictionary<Guid, garvotorResource> resourceDictionary = new Dictionary<Guid, garvotorResource>();
        private Dictionary<Guid, garvotorDependencies> dependenciesDictionary = new Dictionary<Guid, garvotorDependencies>();
        private Guid latestEntry = new Guid();
        private int OrtId = 99;
        private string arbeitspaketString = "Arbeitspaket";
        private string vorgangString = "Vorgang";
        private bool isArbeitspaket = false;
        private DateTime timeOfSave = new DateTime();
        private bool isCopy = false;
        private bool isDraged = false;
        private bool isDragedChangeConsidered;
        private bool isDataRestore;
        #endregion
        #region construktor
        public evleRo()
        {
            myID = Guid.NewGuid();
        }
        #endregion
        #region SerializationInterface

        /// <summary>
        /// Writes the members of the evleRo to serialize them to a xml.
        /// </summary>
        /// <param name="cb"></param>
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // The Add calls below set the file layout. Write and read go through this same method,
            // so any change to their order or count must stay identical for both, and it changes
            // the layout of version 1 files.
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                myID = cb.AddGUID(myID);
                timeOfSave = cb.AddDateTime(timeOfSave);
                cb.AddGenericObjectList(sitesList);

                cb.AddInt(ref OrtId);
                latestEntry = cb.AddGUID(latestEntry);
                cb.AddBool(ref isArbeitspaket);
                cb.AddString(ref arbeitspaketString);
                cb.AddString(ref vorgangString);

                List<garvotorResource> plist = new List<garvotorResource>();
                List<garvotorDependencies> mockpList = new List<garvotorDependencies>();

                // The resource and dependency dictionaries are not written directly. On write they
                // are first copied into the lists that are serialized; on read the lists are
                // filled and then copied back below.
                if (cb.CurrentTool.CurrentMode == caldero.SerializationTool.SerializationModeDef.SerializationModeWrite)
                {
                    writeDictionaryToList(resourceDictionary, plist);
                    writeDictionaryToList(dependenciesDictionary, mockpList);
                }

                if (cb.CurrentTool.CurrentMode == caldero.SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    // While the two lists are read during a data restore, the singleton's _IsCopy
                    // flag is set. It is reset right after reading, so it only covers the creation
                    // of those resource and dependency objects.
                    if (evleRo._Instance.IsDataRestore)
                    {
                        evleRo._Instance._IsCopy = true;
                    }
                }
                cb.AddGenericObjectList(plist);
                cb.AddGenericObjectList(mockpList);
                if (cb.CurrentTool.CurrentMode == caldero.SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    if (evleRo._Instance.IsDataRestore)
                    {
                        evleRo._Instance._IsCopy = false;
                    }
                }

                if (cb.CurrentTool.CurrentMode == caldero.SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    // Dictionary.Add throws on a key that is already present, so reading into an
                    // instance whose dictionaries already hold the same IDs fails here.
                    writeListToDictionary(plist, resourceDictionary);
                    writeListToDictionary(mockpList, dependenciesDictionary);
                }
            }
        }




        #endregion

        #region datamanagement
        /// <summary>
        /// Save all serializable data of sitemanagement into a serialized file format.
        /// </summary>
        /// <param name="savePath">The savepath as a string.</param>
        /// <returns>True if save</returns>
        public bool saveData(string savePath)
        {
            caldero.SerializationTool ser = new caldero.SerializationTool();
            return ser.WriteToFile(this, savePath);
        }

        /// <summary>
        /// load all serializable data from serialize format and fills the garvotorSitemanamgegemt.
        /// </summary>
        /// <param name="loadPath">the load path as a string.</param>
        /// <param name="fillDictionary">True if while loading the entire tree should be filled into the MainSiteManagementDictionary.</param>
        /// <returns></returns>
        public bool loadData(string loadPath, bool fillDictionary = false)
        {
            caldero.SerializationTool ser = new caldero.SerializationTool();
            // Only sitesList and the other serialized members are restored. The main dictionary
            // stays as it was unless fillDictionary is true.
            ser.ReadFromFile(this, loadPath, true, false);
            if (fillDictionary)
            {
                fillMainSitemanagementDictionaryOutOfSiteList();
            }
            return true;
        }
        #region try to convert collections into readable stream
        /// <summary>
        /// Copies a dictionary of type Guid, GarvotorAppointment into a list of this type.
        /// </summary>
        /// <param name="dictionary">Guid, GarvotorAppointment</param>
        /// <param name="list">List GarvotorAppointment</param>
        protected void writeDictionaryToList(Dictionary<Guid, garvotorAppointment> dictionary, List<garvotorAppointment> list)
        {
            foreach (var item in dictionary)
            {
                list.Add(item.Value);
            }
        }

        /// <summary>
        /// Copies a list of type GarvotorAppointment into a list of this type.
        /// </summary>
        /// <param name="list">List GarvotorAppointment</param>
        /// <param name="dictionary">Guid, GarvotorAppointment</param>
        protected void writeListToDictionary(List<garvotorAppointment> list, Dictionary<Guid, garvotorAppointment> dictionary)
        {
            foreach (var item in list)
            {
                // Keys are taken from each item's _MyID. A duplicate ID in the list makes
                // Dictionary.Add throw.
                dictionary.Add(item._MyID, item);
            }
        }

        /// <summary>
        /// Copies a dictionary of type Guid, GarvotorResource into a list of this type.
        /// </summary>
        /// <param name="dictionary">Guid, GarvotorResource</param>
        /// <param name="list">List GarvotorResource</param>
        protected void writeDictionaryToList(Dictionary<Guid, garvotorResource> dictionary, List<garvotorResource> list)
        {
            foreach (var item in dictionary)
            {
                list.Add(item.Value);
            }
        }

        /// <summary>
        /// Copies a list of type GarvotorResource into a list of this type.
        /// </summary>
        /// <param name="list">List GarvotorResource</param>
        /// <param name="dictionary">Guid, GarvotorResource</param>
        protected void writeListToDictionary(List<garvotorResource> list, Dictionary<Guid, garvotorResource> dictionary)
        {
            foreach (var item in list)
            {
                dictionary.Add(item._MyID, item);
            }
        }

        /// <summary>
        /// Copies a dictionary of type Guid, GarvotorDepenencies into a list of this type.
        /// </summary>
        /// <param name="dictionary">Guid, GarvotorDepenencies </param>
        /// <param name="list">List GarvotorDepenencies</param>
        protected void writeDictionaryToList(Dictionary<Guid, garvotorDependencies> dictionary, List<garvotorDependencies> list)
        {
            foreach (var item in dictionary)
            {
                list.Add(item.Value);
            }
        }

        /// <summary>
        /// Copies a list of type GarvotorDepenencies into a list of this type.
        /// </summary>
        /// <param name="list">List GarvotorDepenencies</param>
        /// <param name="dictionary">Guid, GarvotorDepenencies </param>
        protected void writeListToDictionary(List<garvotorDependencies> list, Dictionary<Guid, garvotorDependencies> dictionary)
        {
            foreach (var item in list)
            {
                dictionary.Add(item._MyID, item);
            }
        }
        #endregion
        #endregion

        #region properties

        #region evleRo properties

        /// <summary>
        /// A static member of the evleRo to use as singelton
        /// </summary>
        public static evleRo _Instance
        {
            get
            {
                // Created lazily on first read. The setter can replace the instance, and every
                // later use of _Instance then works on the new object.
                if (instance == null)
                    instance = new evleRo();
                return instance;
            }
            set
            {
                instance = value;
            }
        }
        #endregion
        #region SiteManagement properties

        /// <summary>
        /// Gives back the ID of the sitemangagment.
        /// </summary>
        public Guid _MyID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Indicates if a deep copy is in progress.
        /// </summary>
        public bool _IsCopy
        {
            get { return isCopy; }
            set { isCopy = value; }
        }

        /// <summary>
        /// Gives back a list of sitesList
        /// </summary>
        public List<garvotor_site> _SitesList
        {
            get { return sitesList; }
            private set { sitesList = value; }
        }

        /// <summary>
        /// Gives back a dictionary with main appointments.
        /// </summary>
        public Dictionary<Guid, garvotorAppointment> _MainSitemanagementdictionary
        {
            get { return mainSiteManagementDictionary; }
            internal set { mainSiteManagementDictionary = value; }
        }

        /// <summary>
        /// gives back a dictionary with resourceData
        /// </summary>
        public Dictionary<Guid, garvotorResource> _ResourceDictionary
        {
            get { return resourceDictionary; }
            private set { resourceDictionary = value; }
        }

        /// <summary>
        /// Gives back a list should with the dependencies between the different appointments
        /// </summary>
        public Dictionary<Guid, garvotorDependencies> _DependenciesDictionary
        {
            get { return dependenciesDictionary; }
            private set { dependenciesDictionary = value; }
        }

        /// <summary>
        /// gives back the last created Appointment Object.
        /// </summary>
        public Guid _LatestEntry
        {
            get { return latestEntry; }
        }


        /// <summary>
        /// Gives back a list of all alraedy used ObjektLinks
        /// </summary>
        public List<ID_LongLink> _AllUsedObjectLink
        {
            get { return getAllUsedObjectLink(); }
        }


        /// <summary>
        /// Gets or sets if the controlls do operate to requests for arbeitspaket (true) or vorgaenge(false)
        /// </summary>
        public bool _IsArbeitspaket
        {
            get { return isArbeitspaket; }
            set { isArbeitspaket = value; }
        }

        /// <summary>
        /// Gives back a string constand
        /// </summary>
        public string _ArbeitspaketString
        {
            get { return arbeitspaketString; }
        }

        /// <summary>
        /// Gives back a string constand
        /// </summary>
        public string _VorgangString
        {
            get { return vorgangString; }
        }

        /// <summary>
        /// Indicates if an appointment is droping into a constructionphase.
        /// </summary>
        public bool _IsDraged
        {
            get { return isDraged; }
            set { isDraged = value; }
        }

        /// <summary>
        /// Indicates if a drag and drop event was evaluated.
        /// </summary>
        public bool _IsDragedChangeConsidered
        {
            get { return isDragedChangeConsidered; }
            set { isDragedChangeConsidered = value; }
        }

        public Boolean IsDataRestore
        {
            get { return isDataRestore; }
            set { isDataRestore = value; }
        }
        public DateTime _TimeOfSave
        {
            get { return timeOfSave; }
            set { timeOfSave = value; }
        }
        #endregion
        #endregion PRIVATE

        #region private methods
        /// <summary>
        /// Sets the latest object wich is creaed
        /// </summary>
        /// <param name="Id">The id of the simple element which is last created.</param>
        private void setLatestObjekt(Guid Id)
        {
            latestEntry = Id;
        }

        /// <summary>
        /// Creates a list of all construction phases of the given site.
        /// </summary>
        /// <param name="siteId">The construction site Id.</param>
        /// <param name="constructionPhase">List<Object> of type ConstructionPhase</param>
        private void getConstructionPhasesOfSiteAsList(Guid siteId, out List<Object> constructionPhase)
        {
            constructionPhase = new List<Object>();
            constructionPhase.AddRange(((garvotor_site)mainSiteManagementDictionary[siteId])._ConstructionPhases);
        }
        /// <summary>
        /// This method gibes back the construcitonphase which is containing the activity
        /// </summary>
        /// <param name="Id">Id of the activity</param>
        /// <param name="constructionID"></param>
        /// <returns></returns>
        private bool getConstructionPhaseIDByActivityID(Guid Id, out Guid constructionID)
        {
            // Returns false and Guid.Empty when no phase holds the activity. The search scans
            // every phase in the main dictionary.
            constructionID = new Guid();
            foreach (garvotorAppointment appointment in _MainSitemanagementdictionary.Values)
            {
                if (appointment is garvotor_constructionPhase)
                {
                    foreach (activity doactivity in ((garvotor_constructionPhase)appointment)._ActivityDictionary.Values)
                    {
                        if (doactivity._MyID == Id)
                        {
                            constructionID = appointment._MyID;
                            return true;
                        }
                    }

                }

            }
            return false;
        }

        private bool getActivityIDByWorkStepID(Guid Id, out Guid activityID)
        {
            activityID = new Guid();
            foreach (garvotorAppointment appointment in _MainSitemanagementdictionary.Values)
            {
                if (appointment is activity)
                {
                    foreach (workStep doWorkStep in ((activity)appointment)._WorkStepDictionary.Values)
                    {
                        if (doWorkStep._MyID == Id)
                        {
                            activityID = appointment._MyID;
                            return true;
                        }
                    }
                }

            }
            return false;
        }

        private bool getWorkStepIDByPartialWorkID(Guid Id, out Guid workStepID)
        {
            workStepID = new Guid();
            foreach (garvotorAppointment appointment in _MainSitemanagementdictionary.Values)
            {
                if (appointment is workStep)
                {
                    foreach (partialWork doPartialWork in ((workStep)appointment)._PartialWorkDictionary.Values)
                    {
                        if (doPartialWork._MyID == Id)
                        {
                            workStepID = appointment._MyID;
                            return true;
                        }
                    }
                }

            }
            return false;
        }
        /// <summary>
        /// gives back a list of all alraedy used ObjektLinks
        /// </summary>
        /// <returns>List<ID_LongLink>: a list of the already used objekt links</returns>
        private List<ID_LongLink> getAllUsedObjectLink()
        {
            List<ID_LongLink> ObjektLinks = new List<ID_LongLink>();
            foreach (KeyValuePair<Guid, garvotorAppointment> appointment in mainSiteManagementDictionary)
            {
                if (appointment.Value is activity)
                {
                    activity dappointment = (activity)appointment.Value;
                    ObjektLinks.AddRange(dappointment._ObjektLinks);
                }
            }
            return ObjektLinks;
        }
        /// <summary>
        /// gives back the last end date of an activity
        /// </summary>
        /// <returns></returns>
        private DateTime getLatestActivityEndDate(Guid addedActivityId)
        {
            // Stays DateTime.MinValue when no other activity exists, and a caller using the result
            // as a start date then gets year one.
            DateTime activityLatestEndDate = new DateTime();
            foreach (var iappointment in mainSiteManagementDictionary)
            {
                garvotorAppointment appointment = iappointment.Value;
                if (appointment is activity)
                {
                    activity doappointment = (activity)appointment;
                    // The activity being added is skipped, so its own placeholder end date does
                    // not count as the latest. All activities in the main dictionary count, from
                    // every site.
                    if (doappointment._MyID != addedActivityId)
                    {
                        if (activityLatestEndDate != DateTime.MinValue)
                        {
                            var timeremain = activityLatestEndDate.Subtract(doappointment._EndeDatum);
                            if (timeremain.CompareTo(TimeSpan.Zero) == -1)
                            {
                                activityLatestEndDate = doappointment._EndeDatum;
                            }
                        }
                        else
                        {
                            activityLatestEndDate = doappointment._EndeDatum;
                        }
                    }
                }
            }
            return activityLatestEndDate;
        }
        /// <summary>
        /// gathers specific display names from the changedPropertyDictionary and creates string with all display names.
        /// </summary>
        /// <param name="changedPropertyInfoList">A list with propertyInfos of a specific appointment.</param>
        private string gatherDisplayNamesFromPropertyInfoList(List<PropertyInfo> changedPropertyInfoList)
        {
            string displayNamesString = string.Empty;
            foreach (PropertyInfo propertyInfo in changedPropertyInfoList)
            {
                foreach (Attribute attribute in propertyInfo.GetCustomAttributes(true))
                {
                    DisplayNameAttribute displayNameAttribute = attribute as DisplayNameAttribute;
                    if (displayNameAttribute != null)
                    {
                        displayNamesString = displayNamesString + displayNameAttribute.DisplayName + ", ";
                    }
                }
            }
            // Every display name is followed by ", ", and the last separator is cut off. Example:
            // "Name, Start". Properties without DisplayNameAttribute are left out.
            if (displayNamesString.Length > 0)
            {
                displayNamesString = displayNamesString.Remove(displayNamesString.Length - 2);
            }
            return displayNamesString;
        }
        /// <summary>
        /// This method changed the resource caption a arbeistpaket to vorgang.
        /// </summary>
        /// <param name="appointment"></param>
        private bool renameRecourceOfAppointmentToArbeitsPaket(garvotorAppointment appointment)
        {
            bool renamed = false;
            string caption = string.Empty;
            try
            {
                // A missing resource leaves the caption empty, and an empty caption is never
                // written back.
                caption = _ResourceDictionary[appointment._ResourceId]._Caption;
            }
            catch (KeyNotFoundException)
            {//ignore this failur
                renamed = false;
            }
            catch (NullReferenceException)
            {//ignore this failur
                renamed = false;
            }
            // if the resource caption is not empty we can go on renaming it.
            if (_IsArbeitspaket)
            {
                // Swaps one label for the other in the caption depending on _IsArbeitspaket.
                // Example: with _IsArbeitspaket true, "Vorgang 3" becomes "Arbeitspaket 3".
                caption = caption.Replace(_VorgangString, _ArbeitspaketString);
            }
            else
            {
                caption = caption.Replace(_ArbeitspaketString, _VorgangString);
            }
            if (caption != string.Empty)
            {
                _ResourceDictionary[appointment._ResourceId]._Caption = caption;
                renamed = true;
            }

            return renamed;
        }
        /// <summary>
        /// this method is calculating the resulting endtime of the given activity.
        /// </summary>
        /// <param name="newactivity">The activity wich should calculate its meeting time.</param>
        /// <param name="siteID"></param>
        public void terminberechnungDEBUGTEST(activity newactivity, Guid siteID)
        {
            terminBerechnung(newactivity, siteID);
        }
        /// <summary>
        /// this method is calculating the resulting endtime of the given activity.
        /// </summary>
        /// <param name="newactivity">The activity wich should calculate its meeting time.</param>
        /// <param name="siteID"></param>
        private void terminBerechnung(activity newactivity, Guid siteID)
        {
            garvotor_site site = (garvotor_site)mainSiteManagementDictionary[siteID];
            int emlployees = site._Gang.Count();
            // A site with no crew members is calculated as if it had a crew of 4, so the division
            // in calculateWorkTime never divides by zero.
            if (emlployees == 0)
                emlployees = 4;

            // For a time-offset activity the offset is folded into _StartDatum first, so every
            // later step, including the weekend count, starts from the shifted date.
            if (newactivity.isZeitversatzVorgang())
            {// do not forget to add the timeoffset to the start date
              newactivity._StartDatum =  newactivity.addTimeOffSetToStartDate(true);
            }

            TimeSpan worktimeTimeSpan = calculateWorkTime(newactivity, site, emlployees);
            newactivity._Duration = worktimeTimeSpan;
            DateTime vorläufigesEnddatum = newactivity._StartDatum;
            // Whole days and the remaining clock time are added separately, because
            // calculateWorkTime stores the remainder as a part of a 24-hour day.
            vorläufigesEnddatum = vorläufigesEnddatum.AddDays(worktimeTimeSpan.Days);
            TimeSpan justTimeWithoutDate = justTimeValue(worktimeTimeSpan);
            vorläufigesEnddatum = vorläufigesEnddatum.Add(justTimeWithoutDate);
            vorläufigesEnddatum = checkforNonWorkingTime(vorläufigesEnddatum, site); // for daily workbreaks
            vorläufigesEnddatum = checkForAfterWorkHours(vorläufigesEnddatum, newactivity, site);  // for end of a working day
            // Weekends are added last because they are counted over the whole span from start to
            // the provisional end; the break and after-hours shifts must already be in that end,
            // or days pushed past a Saturday or Sunday would be missed.
            vorläufigesEnddatum = checkForWeekends(newactivity._StartDatum, vorläufigesEnddatum, !site._IsWorkingOnSaturday);
            newactivity._EndeDatum = vorläufigesEnddatum;
        }
        /// <summary>
        /// this method shifts the provisional end date by the weekend days between start and end date.
        /// </summary>
        /// <param name="startdatum">The start date.</param>
        /// <param name="vorläufigesEnddatum">The provisional end date.</param>
        /// <param name="countSaturday">True if saturdays count as weekend days.</param>
        private DateTime checkForWeekends(DateTime startdatum, DateTime vorläufigesEnddatum, bool countSaturday)
        {
            int weekendDays = countWeekendDays(startdatum, vorläufigesEnddatum, countSaturday);

            return vorläufigesEnddatum.AddDays(weekendDays);
        }
        /// <summary>
        /// This method counts recursive the sunday (and saturdays if required)
        /// between startdatum and enddatum.
        /// </summary>
        /// <param name="startdatum"></param>
        /// <param name="enddatum"></param>
        /// <param name="countSaturday"></param>
        /// <returns></returns>
        private int countWeekendDays(DateTime startdatum, DateTime enddatum, bool countSaturday)
        {
            int weekendDays = 0;

            // Both ends are compared by date only, so a start or end that falls on a Sunday counts
            // that Sunday even if only part of it lies inside the span.
            for (DateTime day = startdatum.Date; day <= enddatum.Date; day = day.AddDays(1))
            {
                if (countSaturday)
                {
                    if (day.DayOfWeek == DayOfWeek.Saturday)
                    {
                        weekendDays++;
                        continue;
                    }
                }
                if (day.DayOfWeek == DayOfWeek.Sunday)
                {
                    weekendDays++;
                }
            }
            if (weekendDays != 0)
            {
                DateTime newStartDate = enddatum.AddDays(1);
                DateTime newEnddatum = enddatum.AddDays(weekendDays);

                // Skipping weekend days moves the end further out, and that added stretch can
                // itself contain a weekend. So the method counts again over the new days, from the
                // day after the old end through old end plus the days found. Example with
                // Saturdays counted: start Friday, end Monday gives 2 (Sat, Sun). The recursion
                // checks Tuesday to Wednesday and finds none, so the total stays 2.
                weekendDays = weekendDays + countWeekendDays(newStartDate, newEnddatum, countSaturday);
            }

            return weekendDays;
        }
        /// <summary>
        /// Check if the calculated time fits exactly the workTime of a working - day
        /// </summary>
        /// <param name="vorläufigesEnddatum">The calculated time</param>
        /// <param name="newactivity">The activity</param>
        /// <param name="site">the site which contains the activity</param>
        private DateTime checkForAfterWorkHours(DateTime vorläufigesEnddatum, activity newactivity, garvotor_site site)
        {
            TimeSpan endOfday = justTimeValue(vorläufigesEnddatum);
            TimeSpan endOfWorkday = site.getArbeitsEndeAsTimespanInFavorBlankDate();
            TimeSpan overHeadTime;
            // Only a clock time strictly after the workday end is moved; an end exactly at the
            // workday end stays on the same day.
            int val = TimeSpan.Compare(endOfday, endOfWorkday); // endOfDay>endOfWorkday
            if (val == 1)
            {//if endOfday is bigger than WorkDayEnd
                overHeadTime = endOfday.Subtract(endOfWorkday); // get overhead time of a work day

                bool overHeadIsBiggerOrEqualTHanTimeOffsett = userOffsetIsBiggerOrEqualThanOverHead(newactivity, overHeadTime);

                // Time past the end of the working day is carried over to the next calendar day,
                // starting from the work begin time. Example: end 17:30, workday end 16:00, begin
                // 07:00 gives an overhead of 1:30 and a new end of 08:30 the next day. The next
                // day may be a weekend; checkForWeekends deals with that afterwards.
                vorläufigesEnddatum = vorläufigesEnddatum.Date.AddDays(1);
                vorläufigesEnddatum = vorläufigesEnddatum.Add(justTimeValue(site._ArbeitsBeginn));
                vorläufigesEnddatum = vorläufigesEnddatum.Add(overHeadTime);
            }

            return vorläufigesEnddatum;
        }
        /// <summary>
        /// returns just the time value of a given timespan.
        /// </summary>
        /// <param name="worktimeTimeSpan"></param>
        /// <returns></returns>
        private TimeSpan justTimeValue(TimeSpan worktimeTimeSpan)
        {
            // Drops the whole days and keeps the rest. Example: 2 days 04:00 gives 04:00. For a
            // negative span the rest is negative too.
            TimeSpan justTime = worktimeTimeSpan.Subtract(TimeSpan.FromDays(worktimeTimeSpan.Days));
            return justTime;
        }
        /// <summary>
        /// returns just the time value of a given date.
        /// </summary>
        /// <param name="pDateTime"></param>
        /// <returns></returns>
        private TimeSpan justTimeValue(DateTime pDateTime)
        {
            // The time of day as a span since midnight. Example: 14:15 on any date gives 14:15:00.
            TimeSpan justTime = pDateTime.Subtract(pDateTime.Date);
            return justTime;
        }
        /// <summary>
        /// Check for the endDate if it is bigger than the startOfNonWorking Time of a day. If it is, the time of 
        /// a day break is added to pass this endDate.
        /// </summary>
        /// <param name="toCheckEndDate"></param>
        /// <param name="site"></param>
        /// <returns></returns>
        private DateTime checkforNonWorkingTime(DateTime toCheckEndDate, garvotor_site site)
        {
            TimeSpan toCheckEndDateTimeOfDay = justTimeValue(toCheckEndDate);
            TimeSpan siteStartOfDailyWorkBreakTimeOfDay = justTimeValue(site._PausenBeginn);

            int val = TimeSpan.Compare(toCheckEndDateTimeOfDay, siteStartOfDailyWorkBreakTimeOfDay);
            // An end strictly after the start of the daily break is pushed back by the whole break
            // length. Example: break begins 12:00 and lasts 0:30, so an end of 13:00 becomes
            // 13:30. An end exactly at 12:00 is not moved.
            if (val == 1)
            {
                toCheckEndDate = toCheckEndDate.Add(site._DailyWorkbreak);
            }
            return toCheckEndDate;
        }
        /// <summary>
        /// This method calculates the workingtime without regarding the breaks and the weekends.
        /// </summary>
        /// <param name="newactivity">The activity which contains work and worker defintion.</param>
        /// <param name="site">The site (employer jobsite) which contains workingday values.</param>
        /// <param name="employees">the amount of employees.</param>
        /// <returns></returns>
        private TimeSpan calculateWorkTime(activity newactivity, garvotor_site site, int employees)
        {
            TimeSpan value = TimeSpan.Zero;
            // The result is calendar days of crew work. Example: 80 total hours, 4 employees, 8
            // work hours per day gives 80 / 4 / 8 = 2.5 days. A zero _WorkHoursPerDay divides by
            // zero and gives an infinite or NaN double.
            double days = (double)((newactivity._TotalWorkTimeDuration.TotalHours / employees) / site._WorkHoursPerDay);
            int fulldays = (int)days;
            TimeSpan totalDays = TimeSpan.FromDays(fulldays);
            // The fractional day is turned into work hours and stored as a fraction of a 24-hour
            // day, so it can be added to a clock time. Example: 0.5 of an 8-hour day = 4 hours =
            // 4/24 day, so 2.5 becomes 2 days 04:00.
            TimeSpan remainingDayValue = TimeSpan.FromDays((days - fulldays) * (site._WorkHoursPerDay / 24d));
            value = totalDays.Add(remainingDayValue);
            return value;
        }
        /// <summary>
        /// this method is trying to reduce the workingtime muliplying it with the numbers of workers.
        /// </summary>
        /// <param name="alteredActivity">The activity which is going to optimatiate in time and costs.</param>
        /// <param name="siteId">The site of the construction the calculation should act on.</param>
        /// <returns></returns>
        private int timezückermittlung(activity alteredActivity, Guid siteId)
        {
            return 0;
        }
        private bool userOffsetIsBiggerOrEqualThanOverHead(activity newactivity, TimeSpan overHead)
        {
            bool isbiggerOrEqual = false;
            int val = TimeSpan.Compare((newactivity._InternalUserOffset), overHead);
            if (val == -1)
            {
                isbiggerOrEqual = false;
            }
            else if(val == 0 || val == 1)
            {
                isbiggerOrEqual = true;
            }
            return isbiggerOrEqual;
        }


        #endregion

        #region public methods

        /// <summary>
        /// Copies the sitemanagement data to another location in RAM.
        /// </summary>
        /// <returns></returns>
        public evleRo createCopy()
        {
            // Clones the whole object graph through the serialization tool.
            return caldero.SerializationTool.DeepClone<evleRo>(this);
        }
        /// <summary>
        /// This Method gives back a single appointment
        /// </summary>
        /// <param name="appointmentId"></param>
        /// <returns></returns>
        public garvotorAppointment getAppointmentById(Guid appointmentId)
        {
            try
            {
                return this.mainSiteManagementDictionary[appointmentId];
            }
            catch (KeyNotFoundException)
            {
                throw;
            }
        }
        /// <summary>
        /// Gets all activitys (vorgaenger) of a defined construction.
        /// </summary>
        /// <param name="siteID">The id of the disired site</param>
        /// <param name="constructionPhaseID">The id of the disired construction phase</param>
        /// <returns></returns>
        public List<activity> getActivityListVorgaenger(Guid siteID, Guid constructionPhaseID)
        {
            List<activity> arbeitsPaketList = new List<activity>();
            garvotor_site site = (garvotor_site)mainSiteManagementDictionary[siteID];
            List<object> constructionPhases = new List<object>();
            getConstructionPhasesOfSiteAsList(site._MyID, out constructionPhases);
            if (constructionPhases.Contains(this.mainSiteManagementDictionary[constructionPhaseID]))
            {
                foreach (var item in ((garvotor_constructionPhase)this.mainSiteManagementDictionary[constructionPhaseID])._ActivityDictionary)
                {
                    if (!item.Value._IsGlobal)
                    {
                        // Only non-global activities that are not free are offered as
                        // predecessors.
                        if(item.Value.isNotFreeVorgang())
                        arbeitsPaketList.Add(item.Value);
                    }
                }
            }
            return arbeitsPaketList;
        }
        /// <summary>
        /// Prepares for deepcopy.
        /// </summary>
        /// <param name="appointment"></param>
        public void prepareDeepCopy( garvotorAppointment appointment)
        {
            // The flag stays set until endDeepCopy. performDeepCopy does both steps around
            // createCopy, so a caller doing them by hand must call endDeepCopy itself.
            this.isCopy = true;
            appointment.fillChangedPropertyDictinary();
            appointment.changedProperyDictionaryAllToFalse();
        }

        /// <summary>
        /// Ends deepcopy for appointment.
        /// </summary>
        public void endDeepCopy()
        {
            this.isCopy = false;
        }

        /// <summary>
        /// Performs a deepcopy of an appointment and does all preparing and ending itself.
        /// </summary>
        /// <param name="appointment"></param>
        /// <returns></returns>
        public garvotorAppointment performDeepCopy(garvotorAppointment appointment)
        {
            prepareDeepCopy(appointment);
            garvotorAppointment deepCopy = appointment.createCopy();
            endDeepCopy();
            return deepCopy;
        }
        /// <summary>
        /// Deletes an appointment on calling the methods in the hierarchie from down to upside.
        /// </summary>
        /// <param name="Id">Id</param>
        public void deleteAppointmentByID(Guid Id)
        {
            // The parent is found by searching the main dictionary. If none is found, nothing is
            // deleted and no error is raised. Sites and phases are not handled here.
            if (_MainSitemanagementdictionary[Id] is activity)
            {
                Guid constructionID = new Guid();
                if (getConstructionPhaseIDByActivityID(Id, out constructionID))
                    delActivity(constructionID, Id);
            }
            else if (_MainSitemanagementdictionary[Id] is workStep)
            {
                Guid aId = new Guid();
                if (getActivityIDByWorkStepID(Id, out aId))
                    delWorkstep(aId, Id);
            }
            else if (_MainSitemanagementdictionary[Id] is partialWork)
            {
                Guid wId = new Guid();
                if (getWorkStepIDByPartialWorkID(Id, out wId))
                    deletePartialWork(wId, Id);
            }
            else
            {
                throw new NotImplementedException();
            }
        }
        #region site
        /// <summary>
        /// this method is adding a new site object.
        /// </summary>
        /// <param name="data">data derived from a data transfer object.</param>
        /// <param name="messText">not used actually</param>
        public void addSite(DatacontainerAppointments data, out string messText)
        {
            messText = string.Empty;
            garvotor_site newSite = new garvotor_site();
            newSite._StartDatum = data._AnfangsDatum;
            newSite._EndeDatum = data._EndDatum;
            newSite._WorkHoursPerDay = data._ArbeitsStundenTag;
            newSite._WorkHoursPerWeek = data._ArbeitsStundenWoche;
            newSite._Name = data._Name;
            newSite._Baustellentyp = data._BaustellenTyp;
            newSite._ArbeitsBeginn = data._ArbeitsBeginn;
            newSite._DailyWorkbreak = data._DailyWorkBreak;
            newSite._PausenBeginn = data._PausenBeginn;
            newSite.addResourceForSite();
            sitesList.Add(newSite);
            setLatestObjekt(newSite._MyID);
        }
        /// <summary>
        /// Deletes an garvotor_site object.
        /// </summary>
        /// <param name="siteID">The guid id of the site object to delete</param>
        public void deleteSite(Guid siteID)
        {
            // Phases are deleted one at a time through deleteConstrPhase, which in turn clears
            // their activities, before the site itself leaves both collections.
            while(((garvotor_site)mainSiteManagementDictionary[siteID])._ConstructionPhases.Count != 0)
            {
                deleteConstrPhase(siteID, ((garvotor_site)mainSiteManagementDictionary[siteID])._ConstructionPhases.First()._MyID);
            }
            sitesList.Remove((garvotor_site)mainSiteManagementDictionary[siteID]);
            _MainSitemanagementdictionary.Remove(siteID);
        }
        /// <summary>
        /// this method is adding a new construction phase object to a site
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="data">data derived from a data transfer object</param>
        /// <param name="messText">not used actually</param>
        public bool addConstrPhase(Guid siteID, DatacontainerAppointments data, out string messText)
        {
            messText = string.Empty;
            garvotor_constructionPhase newConstrPahse = new garvotor_constructionPhase();
            newConstrPahse._StartDatum = data._AnfangsDatum;
            newConstrPahse._EndeDatum = data._EndDatum;
            newConstrPahse._Name = data._Name;
            // The new phase's index is the number of phases before it, so indices start at 0.
            newConstrPahse._Index = ((garvotor_site)mainSiteManagementDictionary[siteID])._ConstructionPhases.Count;
            newConstrPahse.addResourceForConstructionPhase();
            ((garvotor_site)mainSiteManagementDictionary[siteID]).addConstrPhase(newConstrPahse);
            setLatestObjekt(newConstrPahse._MyID);
            return true;
        }
        /// <summary>
        /// Deletes an garvotor_constructionPhase object.
        /// </summary>
        /// <param name="siteID">The guid id of the site object which contains the construction as element</param>
        /// <param name="constrPhaseID">The guid id of the construction to delete</param>
        public void deleteConstrPhase(Guid siteID, Guid constrPhaseID)
        {
            while (((garvotor_constructionPhase)_MainSitemanagementdictionary[constrPhaseID])._ActivityDictionary.Count != 0)
            {
                delActivity(constrPhaseID, (((garvotor_constructionPhase)_MainSitemanagementdictionary[constrPhaseID])._ActivityDictionary.First()).Value._MyID);
            }
            ((garvotor_site)_MainSitemanagementdictionary[siteID]).deleteConstrPhase((garvotor_constructionPhase)_MainSitemanagementdictionary[constrPhaseID]);
            _MainSitemanagementdictionary.Remove(constrPhaseID);
        }
        #endregion site
        #region Vorgang
        /// <summary>
        /// this method is adding a new activity object to a construction as affected element.
        /// </summary>
        /// <param name="constructionPhaseID">The construction dfefined to be the parent object of this activity.</param>
        /// <param name="data">Data derived from a data transfer object.</param>
        /// <param name="messText">Message to give back to the controller (GUI).</param>
        public void addactivityFromObjektSelection(Guid constructionPhaseID, DatacontainerAppointments data, out string messText)
        {
            bool prepareDataComplete = false;
            messText = string.Empty;
            Guid id;

            activity newactivity = neuerVorgangDurchObjektWahlDatenübergabe(data);
            newactivity._IsGlobal = false;

            exportAusführenViaDA11(data);
            GeschossNameToActivity(data, newactivity);
            bool firstActivity = IsFirstActivity(newactivity._MyID);
            try
            {
                System.Data.DataTable vonBauteilKategorieAbhängigeBauZeiten = new System.Data.DataTable();

                if (getSiteIDByConsturctionPhaseID(constructionPhaseID, out id))
                {
                    // The start date depends on the start type. The very first activity starts at
                    // site start plus work begin. A free one starts after the latest end of all
                    // activities. A simultaneous one starts with its predecessor. Any other starts
                    // at its predecessor's end, or after the latest end when no predecessor is
                    // given.
                    if (firstActivity) newactivity._StartDatum = siteGetArbeitsbeginnWithStartdate((garvotor_site)mainSiteManagementDictionary[id]); // nur wenn auf Anweisung des Controllers kommt
                    else
                    {
                        DateTime ttemp = new DateTime();
                        if (newactivity.isFreeVorgang())
                        {
                            ttemp = getLatestActivityEndDate(newactivity._MyID);
                        }
                        else if (newactivity.isSimulatanVorgang())
                        {
                            // The simultaneous case requires _VorgängerID to be a key in the main
                            // dictionary; otherwise this indexer throws KeyNotFoundException.
                            ttemp = mainSiteManagementDictionary[data._VorgängerID]._StartDatum;
                        }
                        else
                        {
                            if (data._VorgängerID == Guid.Empty)
                            {
                                ttemp = getLatestActivityEndDate(newactivity._MyID);
                            }
                            else
                                ttemp = mainSiteManagementDictionary[data._VorgängerID]._EndeDatum;
                        }
                        newactivity._StartDatum = ttemp;
                    }


                    vonBauteilKategorieAbhängigeBauZeiten = clsBRZ._Instance.getProcessTime(1, mainSiteManagementDictionary[id]._StartDatum);
                }
                else //here are non sitemanagemnt elements
                {
                    vonBauteilKategorieAbhängigeBauZeiten = clsBRZ._Instance.getProcessTime(1, newactivity._StartDatum);
                }
                
                // An empty process-time table leaves prepareDataComplete false, so the activity is
                // aborted below and the message about a missing default location is returned.
                if (vonBauteilKategorieAbhängigeBauZeiten.Rows.Count != 0)
                {

                    // The first floor link decides whether location data is available. An empty
                    // _GeschossLinks throws ArgumentOutOfRangeException here, which the
                    // NullReferenceException handler does not catch.
                    if (IsObjektFromIBauablaufplanung(newactivity._GeschossLinks[0].IDGetOriginal()))
                    {
                       valneDor.IBauablaufplanungDaten bauAblaufplanungsDaten = new valneDor.IBauablaufplanungDaten();

                        bool getDataBauAblaufplanung = ((valneDor.IBauablaufplanung)newactivity._GeschossLinks[0].IDGetOriginal()).IGetBauablaufplanungDaten(bauAblaufplanungsDaten);

                        string selectedChildObjectsOrtId;
                        bool selectedObjectsHaveTheSameOrtId = SelectedObjectsHaveTheSameOrtId(newactivity._ObjektLinks, out selectedChildObjectsOrtId);

                        foreach (System.Data.DataRow item in vonBauteilKategorieAbhängigeBauZeiten.Rows)
                        {
                            // If the floor's location ID equals the shared location of the
                            // selected objects, the row for the floor's location is used;
                            // otherwise the row for the objects' shared location is used. Column 0
                            // of the table holds the location ID, and only the first matching row
                            // is read.
                            if (bauAblaufplanungsDaten._OrtID == selectedChildObjectsOrtId)
                            {
                                if (item.ItemArray[0].ToString() == bauAblaufplanungsDaten._OrtID)
                                {
                                    prepareDataComplete = LoadDataFromDataTabeIntoActivity(prepareDataComplete, newactivity, item);
                                    break;
                                }
                            }
                            else
                            {
                                if (item.ItemArray[0].ToString() == selectedChildObjectsOrtId)
                                {
                                    prepareDataComplete = LoadDataFromDataTabeIntoActivity(prepareDataComplete, newactivity, item);
                                    break;
                                }
                            }

                        }

                        // The end date is only calculated when the floor object supplies location
                        // data. Otherwise the activity keeps the placeholder dates set when it was
                        // created.
                        terminBerechnung(newactivity, id);
                    }
                }
            }
            catch (NullReferenceException)
            {
                // A null reference anywhere in the preparation discards the new activity.
                prepareDataComplete = false;
            }

            if (prepareDataComplete)
            {
                if (getSiteIDByConsturctionPhaseID(constructionPhaseID, out id))
                {
                    bool endDateOverSteped = isSiteEndDateOverSteped(id, newactivity._EndeDatum);
                    bool beginDateUndercuted = isSiteBeginDateUndercuted(id, newactivity._StartDatum);
                    // An activity outside the site bounds is not added here. An event is raised
                    // instead, carrying phase ID, data and activity, so a handler can decide and
                    // call addPreparedActivity later.
                    if ((endDateOverSteped == true) && (beginDateUndercuted == true))
                    {// both cases at the same time are a safety issue for the program
                        RaiseSiteDateUnderCutedAndOverStepedEvent(constructionPhaseID, data, newactivity);
                    }
                    else if(endDateOverSteped)
                    {
                        RaiseSiteDateOverStepedEvent(constructionPhaseID, data, newactivity);
                    }
                    else if(beginDateUndercuted)
                    {
                        RaiseSiteDateUnderCutedEvent(constructionPhaseID, data, newactivity);
                    }
                    else
                    {
                        addPreparedActivity(constructionPhaseID, data, newactivity);
                    }
                }
            }
            else
            {
                abortAddActivity(constructionPhaseID, newactivity._MyID);
                // User-facing German text shown when no process time row was found for the
                // location.
                messText = "Der angelegte Vorgang konnte nicht erstellt werden, weil kein Default-ORT für ihn gefunden wurde.";
            }
        }
        /// <summary>
        /// Sets the Name of geschoss which to the activity.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="newactivity"></param>
        private void GeschossNameToActivity(DatacontainerAppointments data, activity newactivity)
        {
            foreach(ID_LongLink longLink in data._SelectedGeschosseLink)
            {
                object ibauablauforject = longLink.IDGetOriginal();
                if(IsObjektFromIBauablaufplanung(ibauablauforject))
                {
                    valneDor.IBauablaufplanungDaten bauAblaufplanungsDaten = new valneDor.IBauablaufplanungDaten();
                    ((valneDor.IBauablaufplanung)ibauablauforject).IGetBauablaufplanungDaten(bauAblaufplanungsDaten);
                    // If several floor links carry location data, the last one sets the name. The
                    // number is the current OrtId counter, for example "Floor A, 100".
                    newactivity._Name = bauAblaufplanungsDaten._Name +", "+ OrtId.ToString();
                }
            }
        }
        /// <summary>
        /// This method can only use for the property change of a form.
        /// It gives back a message depending on what the changes are in the form.
        /// </summary>
        /// <param name="newAppointmentData"></param>
        /// <param name="settings"></param>
        /// <param name="messg"></param>
        public void propertyGrid_CellValueChanged_Event(garvotorAppointment newAppointmentData, DataContainerSettings settings, out string messg)
        {
            messg = string.Empty;
            List<PropertyInfo> changedPropertyInfos = new List<PropertyInfo>();
            changedPropertyInfos = newAppointmentData.changedPropertyDictionaryGetChangedProperties();
            bool recalculate = newAppointmentData.recalculationNecessary();

            // The text is German and shown to the user: one changed property lists its display
            // name, several list the count and names.
            if (changedPropertyInfos.Count <= 0)
            {// means the property or properties does not change.
                messg = String.Empty;
            }
            else if (changedPropertyInfos.Count == 1)
            {
                messg = "Folgende Eigenschaft wurde geändert:\n";
                messg = messg + gatherDisplayNamesFromPropertyInfoList(changedPropertyInfos) + ".";
                messg = messg + "\n Änderungen werden direkt wirksam!";
                if (recalculate)
                {
                    messg = messg + "\n Dies wird eine Neuberechnung nach sich ziehen!";
                }
            }
            else
            {
                string propertynames = gatherDisplayNamesFromPropertyInfoList(changedPropertyInfos);
                messg = "Es wurden " + changedPropertyInfos.Count + " Eigenschaften geändert:\n" + propertynames + ".";
                messg = messg + "\n Änderungen werden direkt wirksam!";
                if (recalculate)
                {
                    messg = messg + "\n Dies wird eine Neuberechnung nach sich ziehen!";
                }
            }
            // With _ImportantMessage set, only changes that lead to a recalculation produce a
            // message.
            if ((messg != string.Empty) &&  !recalculate && (settings._ImportantMessage == true))
            {
                messg = string.Empty;
            }
        }
        /// <summary>
        /// Recovers old Appointment datat, if the new data is no valid. This method must called after the "PropertyGrid_CellValueChanged_Event(...)".
        /// </summary>
        /// <param name="newAppointmentData"></param>
        /// <param name="oldAppointment"></param>
        public void recoverOldAppointmentData(garvotorAppointment newAppointmentData, garvotorAppointment oldAppointment)
        {
            List<PropertyInfo> changedPropertyInfos = new List<PropertyInfo>();
            changedPropertyInfos = newAppointmentData.changedPropertyDictionaryGetChangedProperties();

            oldAppointment.fillChangedPropertyDictinary();
            List<PropertyInfo> copypropertyDictionaryGetProperties = oldAppointment.changedPropertyDictionaryGetProperties();

            foreach (PropertyInfo copy in copypropertyDictionaryGetProperties)
            {
                foreach (PropertyInfo element in changedPropertyInfos)
                {
                    if (copy.Equals(element))
                    {
                        if (element.CanWrite)
                        {
                            MethodInfo mi = element.GetSetMethod();
                        }
                        try
                        {// hier muss eine Eigenschaft geändert werden.
                            // Each changed property gets back the old value. A property that
                            // cannot be set is skipped silently.
                            object oriValue = copy.GetValue(oldAppointment);
                            element.SetValue(newAppointmentData, oriValue);
                        }
                        catch(Exception )
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Renames the resource of an appointment
        /// </summary>
        /// <param name="appointment"></param>
        /// <param name="copy"></param>
        public bool renameRecourceOfAppointment(garvotorAppointment appointment, garvotorAppointment copy)
        {
            bool renamed = false;
            string caption = string.Empty;
            try
            {
                caption = _ResourceDictionary[appointment._ResourceId]._Caption;
            }
            catch (KeyNotFoundException)
            {//ignore this failur
                renamed = false;
            }
            catch (NullReferenceException)
            {//ignore this failur
                renamed = false;
            }
            
            // if the resource caption is not empty we can go on renaming it.
            caption = caption.Replace(copy._Name, appointment._Name);
            if (caption != string.Empty)
            {
                this._ResourceDictionary[appointment._ResourceId]._Caption = caption;
                renamed = true;
            }

            return renamed;
        }
        /// <summary>
        /// this method is renaming all resources of a site (arbeitspaket) to in changing a global variable 'arbeitsPaketString' to an equivalent vorgang.
        /// </summary>
        public void renameToArbeitspaket()
        {
            List<object> activityList = new List<object>();
            foreach (var isite in sitesList)
            {
                getActivitysOfSiteAsList(isite._MyID, out activityList);
                foreach (activity item in activityList)
                {
                    bool iRenamed = renameRecourceOfAppointmentToArbeitsPaket(item);
                }
            }
        }
        /// <summary>
        /// Do recalculation of all sitemangement appointments and their dependencies, if the start/enddate is changed.
        /// </summary>
        /// <param name="modifiedAppointment"></param>
        public void recalculateAppointments(garvotorAppointment modifiedAppointment, garvotorAppointment copy)
        {

            if (modifiedAppointment is garvotor_site)
            {
                garvotor_site site = (garvotor_site)modifiedAppointment;
                List<object> activityList = new List<object>();
                getActivitysOfSiteAsList(site._MyID, out activityList);
                if(activityList.Count != 0)
                {
                    Guid earliestApointment = FindEarliestAppointment(activityList);
                    activity firstActivity = (activity)_MainSitemanagementdictionary[earliestApointment];
                    /*
                     * set the starttime of the first appointment at start date of the site
                     */
                    if(firstActivity._StartDatum == siteGetArbeitsbeginnWithStartdate((garvotor_site)copy))
                    {
                        DateTime newStartDate = siteGetArbeitsbeginnWithStartdate(site);
                        firstActivity._StartDatum = newStartDate;
                    }
                    calculateEarliestApointmentInList(site._MyID, activityList);
                    int i = activityList.Count;
                    // A site with activities returns here after the recalculation; a site without
                    // activities just falls through.
                    return;
                }
            }
            else if (modifiedAppointment is garvotor_constructionPhase)
            {
            }
            else if (modifiedAppointment is activity)
            {
                activity modifiedActivity = (activity)modifiedAppointment; // the existing original changing Appointment


                garvotor_constructionPhase constructionPhase = null;
                garvotor_site site = null;
                getSiteAndConstructionByActivity(modifiedActivity, out constructionPhase, out site);
                activityPropertiesChangedValidation(modifiedActivity, (activity)copy);
                calculateAppointmentAndDependence(site._MyID, modifiedActivity, (activity)copy);
            }
        }
        /// <summary>
        /// Checks the changed properties of the modified activity i.e. startDate, endDate, resouce and modifies them.
        /// </summary>
        /// <param name="modifiedActivity"></param>
        /// <param name="copy"></param>
        private void activityPropertiesChangedValidation(activity modifiedActivity, activity copy)
        {
            List<PropertyInfo> changedPropertyDictionaryGetChangedProperties = new List<PropertyInfo>();
            changedPropertyDictionaryGetChangedProperties = checkForRealChangeAndSetIsChangedFlag(modifiedActivity, copy);
            
            foreach (PropertyInfo item in changedPropertyDictionaryGetChangedProperties)
            {
                if (
                    (item.Name == PropertyHelper<activity>.GetProperty(p => p._TimeOffsetDirection).Name)
                    ||
                    (item.Name == PropertyHelper<activity>.GetProperty(p => p._TimeOffset).Name)
                    )

                {
                    if (modifiedActivity._StartType == startTypeActivity.timeOffset)
                    {// here the startDatum with offset should evaluated and duplicated to the intern startDatum
                        modifiedActivity._StartDatum = modifiedActivity._StartDatumWithOutOffSet;
                    }
                }
                else if(item.Name == PropertyHelper<activity>.GetProperty(p => p._StartType).Name)
                {
                    if(copy._StartType == startTypeActivity.timeOffset)
                    {// means is before there was a Start type timeoffset now there is none.
                        if(modifiedActivity._StartType != startTypeActivity.timeOffset)
                        {
                            modifiedActivity._StartDatum = modifiedActivity._StartDatumWithOutOffSet;
                        }
                    }
                    if ((copy._StartType != startTypeActivity.timeOffset) && (modifiedActivity._StartType == startTypeActivity.timeOffset))
                    {// means is before there was not a Start type timeoffset now there is one
                        modifiedActivity._StartDatumWithOutOffSet = modifiedActivity._StartDatum;
                    }
                }
            }
        }
        /// <summary>
        /// Does the calculación and dependence search to the intern appointment and its children (Arbeitsaufgaenge as subs).
        /// </summary>
        /// <param name="modifiedActivity">The modified activity.</param>
        /// <param name="siteId">The site id of ankerd primarily garvotor_site.</param>
        /// <param name="copy">The copyied activity. (before the property grid event was raised)</param>
        private void calculateAppointmentAndDependence(Guid siteId, activity modifiedActivity, activity copy)
        {
            // Recalculates this activity, then pushes its new dates to every activity that depends
            // on it, and recursively on to their dependents. The dependency graph must contain no
            // cycle, or this recursion never ends. The same copy is handed down to every level.
            terminBerechnung(modifiedActivity, siteId);  // Here is the correction of the appointment made with its calculation.

            List<garvotorDependencies> modifiedAppointmentParentDependencies = new List<garvotorDependencies>();
            List<garvotorDependencies> modifiedAppointmentDependendDependencies = new List<garvotorDependencies>();

            getDependenciesFromAppointment(modifiedActivity, out modifiedAppointmentParentDependencies, out modifiedAppointmentDependendDependencies);
            // this are the resulting new start and endtimes for the sub appointments (sub activities) and their dependencies to call 
            //the calculation recursiv
            foreach (var item in modifiedAppointmentParentDependencies)
            {
                Guid dependendId = item._DependendId;

                // Type 0 (AE) means the dependent starts at the parent's end. Any other type (AA)
                // means it starts together with the parent.
                if (item._Type == 0) //AE
                {
                    _MainSitemanagementdictionary[dependendId]._StartDatum = modifiedActivity._EndeDatum;
                    calculateAppointmentAndDependence(siteId, (activity)_MainSitemanagementdictionary[dependendId], copy);
                }
                else // AA
                {
                    _MainSitemanagementdictionary[dependendId]._StartDatum = modifiedActivity._StartDatum;
                    calculateAppointmentAndDependence(siteId, (activity)_MainSitemanagementdictionary[dependendId], copy);
                }
            }
        }
        /// <summary>
        /// Does a recalculation of the activity given.
        /// </summary>
        /// <param name="modifiedActivity"></param>
        public void preCalculateAppointmentOnly(activity modifiedActivity)
        {
            garvotor_constructionPhase constructionPhase = null;
            garvotor_site site = null;
            getSiteAndConstructionByActivity(modifiedActivity, out constructionPhase, out site);
            terminBerechnung(modifiedActivity, site._MyID);
        }
        /// <summary>
        /// Gets the site and the construction of a defined activity.
        /// </summary>
        /// <param name="modifiedActivity"></param>
        /// <param name="constructionPhase"></param>
        /// <param name="site"></param>
        private void getSiteAndConstructionByActivity(activity modifiedActivity, out garvotor_constructionPhase constructionPhase, out garvotor_site site)
        {// parent objects
            Guid constructionPhaseID = new Guid();
            Guid siteId = new Guid();
            constructionPhase = null;
            site = null;
            getConstructionPhaseIDByActivityID(modifiedActivity._MyID, out constructionPhaseID);
            // Leaves both outputs null when the activity belongs to no phase. Callers that read
            // site._MyID then throw.
            if (constructionPhaseID != new Guid())
            {
                constructionPhase = (garvotor_constructionPhase)mainSiteManagementDictionary[constructionPhaseID];
                getSiteIDByConsturctionPhaseID(constructionPhaseID, out siteId);
            }
            if (siteId != new Guid())
            {
                site = (garvotor_site)mainSiteManagementDictionary[siteId];
            }
        }
        /// <summary>
        /// Gives back a DateTime of the composed sites _StartDatum with the _ArbeitsbeginnTime
        /// </summary>
        /// <param name="site"></param>
        /// <returns></returns>
        public DateTime siteGetArbeitsbeginnWithStartdate(garvotor_site site)
        {
            // Site start date plus work begin time. Example: start on a given day at 00:00 with
            // work begin 07:00 gives 07:00 that day.
            TimeSpan timeSpan = justTimeValue(site._ArbeitsBeginn);
            return site._StartDatum.Add(timeSpan);
        }
        /// <summary>
        /// Verifies if the given dropped Appointment is allowed to be dropped on the destination.
        /// </summary>
        /// <param name="dropedAppointmentId"></param>
        /// <param name="newDropedAppointment"></param>
        /// <returns></returns>
        public bool isAppointmentDropAllowed(Guid dropedAppointmentId, DatacontainerAppointments newDropedAppointment)
        {
            bool isAllowed = true;
            garvotorAppointment ifDropedAppointment = this.mainSiteManagementDictionary[dropedAppointmentId];

            List<garvotorDependencies> modifiedAppointmentParentDependencies = new List<garvotorDependencies>();
            List<garvotorDependencies> modifiedAppointmentDependendDependencies = new List<garvotorDependencies>();
            List<garvotorDependencies> dependencies = 
                getDependenciesFromAppointment(ifDropedAppointment, out modifiedAppointmentParentDependencies, out modifiedAppointmentDependendDependencies);
            foreach (var itemdependency in modifiedAppointmentParentDependencies)
            {
                DateTime startOfDependend = mainSiteManagementDictionary[itemdependency._DependendId]._StartDatum;
                // The drop is checked against the start of each dependent activity.
                int val = newDropedAppointment._EndDatum.CompareTo(startOfDependend);
                if (val == 1)
                {
                    isAllowed = false;
                }
            }
            foreach (var itemdependency in modifiedAppointmentDependendDependencies)
            {
                DateTime endOfParent = mainSiteManagementDictionary[itemdependency._ParentID]._EndeDatum;
            }

            return isAllowed;
        }
        /// <summary>
        /// Do a recalculation of all activties in a list form.
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="activityList"></param>
        private void calculateEarliestApointmentInList(Guid siteId, List<object> activityList)
        {
            // Works through the site's activities in order of start date. Each call calculates the
            // earliest one, moves its type 0 dependents to its new end, removes it from the list
            // and recurses. The list passed in is emptied, so the caller's list is consumed. A
            // dependency of any type other than 0 throws here.
            if (activityList.Count != 0)
            {
                Guid efa = FindEarliestAppointment(activityList);
                activity firstActivity = (activity)mainSiteManagementDictionary[efa];
                terminBerechnung(firstActivity, siteId);
                List<garvotorDependencies> firstActivityParentDependencies = new List<garvotorDependencies>();
                List<garvotorDependencies> firstActivityDependendDependencies = new List<garvotorDependencies>();
                getDependenciesFromAppointment(firstActivity, out firstActivityParentDependencies, out firstActivityDependendDependencies);

                foreach (var item in firstActivityParentDependencies)
                {
                    Guid dependendStartID= item._DependendId;

                    if (item._Type == 0)
                    {
                        _MainSitemanagementdictionary[dependendStartID]._StartDatum = firstActivity._EndeDatum;
                    }
                    else 
                    {
                        throw new NotImplementedException();
                    }
                }
                // the calculated activity is removed from the list before the next recursion step
                activity ifEfa = new activity(true);
                foreach (activity item in activityList)
                {
                    if (firstActivity._MyID == item._MyID)
                    {
                        ifEfa = item;
                        break;
                    }
                }
                try
                {
                    // Only the activity matching the earliest ID is removed. If none matched, the
                    // placeholder is not in the list, nothing is removed, and the same item would
                    // be found again.
                    activityList.Remove(ifEfa);
                }
                catch (Exception)
                {
                    throw;
                }
                calculateEarliestApointmentInList(siteId, activityList);
            }
        }
        /// <summary>
        /// Gives back all dependencies from an appointment.
        /// </summary>
        /// <param name="firstActivity">The appointment to ansearch for dependencies.</param>
        /// <param name="modifiedAppointmentParentDependencies">The dependencies of the models parents childs).</param>
        /// <param name="modifiedAppointmentDependendDependencies">The dependencies of the model as a child.</param>
        /// <returns></returns>
        private List<garvotorDependencies> getDependenciesFromAppointment(garvotorAppointment firstActivity, out List<garvotorDependencies> modifiedAppointmentParentDependencies, out List<garvotorDependencies> modifiedAppointmentDependendDependencies)
        {
            List<garvotorDependencies> dependancyCollection = new List<garvotorDependencies>();
            modifiedAppointmentParentDependencies = new List<garvotorDependencies>();
            modifiedAppointmentDependendDependencies = new List<garvotorDependencies>();
            // A dependency is sorted as parent if the appointment is its parent, otherwise as
            // dependent. The returned list holds all parent ones first and then all dependent
            // ones.
            foreach (var item in dependenciesDictionary)
            {
                if (item.Value._ParentID == firstActivity._MyID)
                {
                    modifiedAppointmentParentDependencies.Add((garvotorDependencies)item.Value);
                }
                else if (item.Value._DependendId == firstActivity._MyID)
                {
                    modifiedAppointmentDependendDependencies.Add((garvotorDependencies)item.Value);
                }
            }
            foreach (var item in modifiedAppointmentParentDependencies)
            {
                dependancyCollection.Add(item);
            }
            foreach (var item in modifiedAppointmentDependendDependencies)
            {
                dependancyCollection.Add(item);
            }
            return dependancyCollection;
        }
        /// <summary>
        /// Gives back the id of the earliest Appointment (mostly Vorgang.
        /// </summary>
        /// <param name="activityList">The List of appointments.</param>
        /// <returns></returns>
        private Guid FindEarliestAppointment(List<object> activityList)
        {
            Guid efa = new Guid();
            DateTime fdate = new DateTime();

            foreach (var appointment in activityList)
            {
                if (appointment is activity)
                {
                    activity item = (activity)appointment;
                    // An unset DateTime.MinValue marks that no candidate was found yet. An
                    // activity that itself starts at MinValue is treated the same way and is
                    // replaced by the next one.
                    if (fdate == DateTime.MinValue)
                    {
                        efa = item._MyID;
                        fdate = item._StartDatum;
                    }
                    else
                    {
                        int val = fdate.CompareTo(item._StartDatum);
                        // Only a strictly earlier start replaces the current choice, so on equal
                        // starts the first activity in list order wins. An empty list, or one
                        // without activities, gives Guid.Empty.
                        if (val == 1)
                        {
                            efa = item._MyID;
                            fdate = item._StartDatum;
                        }
                        else
                        {
                            //do nothing
                        }
                    }
                }
            }
            return efa;
        }
        /// <summary>
        /// Returns all activites a List<> which is used for the iteration in methods that involve them.
        /// </summary>
        /// <param name="siteId">The site to retrive its children activities from.</param>
        /// <param name="activityList">The outcoming List of activities.</param>
        private void getActivitysOfSiteAsList(Guid siteId, out List<object> activityList)
        {
            garvotor_site siteObject = (garvotor_site)mainSiteManagementDictionary[siteId];
            activityList = new List<object>();
            List<object> constructionPhaseList = new List<object>();
            getConstructionPhasesOfSiteAsList(siteObject._MyID, out constructionPhaseList);
            foreach (var constructionphase in constructionPhaseList)
            {
                if (constructionphase is garvotor_constructionPhase)
                {
                    foreach (var activityDictionaryItem in ((garvotor_constructionPhase)constructionphase)._ActivityDictionary)
                    {
                        activityList.Add(activityDictionaryItem.Value);
                    }
                }
            }
        }
        /// <summary>
        /// Creats a new activity object with simple parameter calcuated.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private activity neuerVorgangDurchObjektWahlDatenübergabe(DatacontainerAppointments data)
        {
            activity newactivity = new activity();
            newactivity._StartDatum = DateTime.Now;
            // Placeholder values: one day per selected object, starting now. For 3 objects the end
            // is three days later. addactivityFromObjektSelection overwrites the start and, when
            // data is found, the end.
            TimeSpan dauer = new TimeSpan(data._SelectedObjekte.Count, 0, 0, 0);
            newactivity._Duration = dauer;
            newactivity._EndeDatum = newactivity._StartDatum.Add(dauer);
            newactivity._Name = data._Name;
            newactivity._ModulLinks = data._SelectedModuleLink;
            newactivity._GeschossLinks = data._SelectedGeschosseLink;
            newactivity._ObjektLinks = data._SelectedObjekteLink;
            newactivity._GlobalStartType = data._StartTypeGlobalAktivitaet;
            newactivity._StartType = data._StartTypeAktivitaet;
            return newactivity;
        }
        /// <summary>
        /// Exports the required site data into da11.
        /// </summary>
        /// <param name="data"></param>
        private void exportAusführenViaDA11(DatacontainerAppointments data)
        {
            DA11ExportOrtIdFestlegungFuerEinzelneBauteile(data);

            bool prepareExport = caltaBex.projectManagermentInterface._Instance.PreparePartExportDA11(true);
           
            #region subFormBauteil D11 Export
            selectedObjectsAddToExport(data);
            bool doExport = caltaBex.projectManagermentInterface._Instance.PerformPartExportDA11(true);
            #endregion subFormBauteil D11 Export
        }
        /// <summary>
        /// This is an error handler of an aborted activity creation.
        /// </summary>
        /// <param name="construtionPhaseID"></param>
        /// <param name="activityID"></param>
        public void abortAddActivity(Guid construtionPhaseID, Guid activityID)
        {
            // Gives back the location number taken by
            // DA11ExportOrtIdFestlegungFuerEinzelneBauteile for this attempt, so the next activity
            // reuses it.
            OrtId--;//there are no activity inside for the current ORT_ID so the ID is again free to use.
            delActivity(construtionPhaseID, activityID);
        }
        /// <summary>
        /// Add an actual selected Objekt (derived from IF_D11Export) to the data, which should be exported in da11
        /// </summary>
        /// <param name="data"></param>
        private void selectedObjectsAddToExport(DatacontainerAppointments data)
        {
            foreach (ID_LongLink item in data._SelectedObjekteLink)
            {
                try
                {
                    object selectedObject = item.IDGetOriginal();
                    if (IsObjektFromIF_D11export(selectedObject))
                    {
                        ((IF_D11export)(selectedObject)).IF_AddDa11Data();
                    }
                }
                catch (NullReferenceException)
                {
                    //do nothing, because the exsit check do it
                }
                catch(Exception )
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// this method determines if any other activity exists,
        /// so if there is no activity the given activity will considered to be the first activity.
        /// </summary>
        /// <param name="pNewActivityId"></param>
        private bool IsFirstActivity(Guid pNewActivityId)
        {
            // True when the main dictionary holds no activity other than the given one, across all
            // sites, not only the target site.
            foreach (var item in mainSiteManagementDictionary)
            {
                garvotorAppointment appointment = item.Value;
                if (appointment is activity)
                {
                    if (appointment._MyID != pNewActivityId)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// this method gives back the ID of the activity with the latest enddate.
        /// </summary>
        /// <param name="newActivityId"></param>
        /// <returns></returns>
        private Guid getActivityIDFromlatestActivityEndDate(Guid newActivityId)
        {
            Guid activityID = new Guid();
            DateTime latestnEndDate = new DateTime();
            foreach (var item in mainSiteManagementDictionary)
            {
                garvotorAppointment appointment = item.Value;
                if (appointment is activity)
                {
                    if (appointment._MyID != newActivityId)
                    {
                        if (latestnEndDate == DateTime.MinValue)
                        {
                            latestnEndDate = appointment._EndeDatum;
                            activityID = appointment._MyID;
                        }
                        else if (latestnEndDate < appointment._EndeDatum)
                        {
                            latestnEndDate = appointment._EndeDatum;
                            activityID = appointment._MyID;
                        }
                        else if (latestnEndDate >= appointment._EndeDatum)
                        {//do nothing
                        }
                    }
                }
            }
            return activityID;
        }
        /// <summary>
        /// Adds a prepared activity to the construction phase and links it to its previous activity.
        /// </summary>
        /// <param name="constructionPhaseID"></param>
        /// <param name="data"></param>
        /// <param name="newactivity"></param>
        public void addPreparedActivity(Guid constructionPhaseID, DatacontainerAppointments data, activity newactivity)
        {
            // The activity stores the location number that was current when it was added.
            newactivity._OrtID = OrtId.ToString();

            Guid previousActivityId = data._VorgängerID;
            Guid previousReourceId = previousResourceID(previousActivityId);
            // When the predecessor is an activity, the new activity joins its crew resource;
            // otherwise a new crew resource is created.
            if (hasGuidAValue(previousReourceId))
            {
                newactivity._ResourceId = previousReourceId;
            }
            else
            {
                newactivity._ResourceId = this.addKolonnenResource();
            }
            if (previousActivityId != new Guid())
            {
                garvotorDependencies dependence = new garvotorDependencies();
                dependence._DependendId = newactivity._MyID;
                dependence._ParentID = previousActivityId;
                if (newactivity._StartType == startTypeActivity.newStart
                    ||
                    (newactivity._StartType== startTypeActivity.timeOffset))
                {
                    // Start types newStart and timeOffset make an end-to-start link (0, AE),
                    // simultan makes a start-to-start link (1, AA). Any other start type with a
                    // predecessor throws.
                    dependence._Type = 0; // AE
                }
                else if (newactivity._StartType == startTypeActivity.simultan)
                {
                    dependence._Type = 1; // AA
                }
                else if (newactivity._StartType == startTypeActivity.free)
                {
                    _DependenciesDictionary.Remove(dependence._MyID);
                }
                else
                {
                    throw new NotImplementedException();
                }
            }

            ((garvotor_constructionPhase)mainSiteManagementDictionary[constructionPhaseID]).addActivity(newactivity);
            setLatestObjekt(newactivity._MyID);
        }
        /// <summary>
        /// This method gives back the resoure ID of the parent activity depending on the start type of the new activity.
        /// </summary>
        /// <param name="previousactivityId"></param>
        /// <returns></returns>
        private Guid previousResourceID(Guid previousactivityId)
        {
            Guid prID = new Guid();
            if (hasGuidAValue(previousactivityId))
            {
                garvotorAppointment ipreviousActivity = _MainSitemanagementdictionary[previousactivityId];
                if (ipreviousActivity is activity)
                {
                    activity previousActivity = (activity)ipreviousActivity;
                    Guid parentResource = previousActivity._ResourceId;
                    prID = previousActivity._ResourceId;
                }
            }
            return prID;
        }
        /// <summary>
        /// This method determines if the Guid has a typical value or not.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private bool hasGuidAValue(Guid ID)
        {
            return ((ID != new Guid()) || (ID != Guid.Empty));
        }
        /// <summary>
        /// Add a new  Resource for an activity
        /// </summary>
        private Guid addKolonnenResource()
        {
            // The caption is numbered by the current count of resources. With 3 resources the new
            // one is "Kolonne-3". The same number can recur after a resource was deleted.
            Guid id = new garvotorResource() { _Caption = "Kolonne-" + resourceDictionary.Count.ToString(), _Color = System.Drawing.KnownColor.Yellow }._MyID;
            return id;
        }
        /// <summary>
        /// This method gets the work Duration for an activity.
        /// </summary>
        /// <param name="prepareDataComplete"></param>
        /// <param name="newactivity"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool LoadDataFromDataTabeIntoActivity(bool prepareDataComplete, activity newactivity, System.Data.DataRow item)
        {
            try
            {
                TimeSpan constructionCalculatedTime = new TimeSpan();
                // Column 2 of the row holds the hours of work. Example: 12.5 becomes 12:30. The
                // same span is stored as both duration and total work time; terminBerechnung later
                // replaces the duration.
                constructionCalculatedTime = TimeSpan.FromHours(Convert.ToDouble(item.ItemArray[2]));

                newactivity._Duration = constructionCalculatedTime;
                newactivity._TotalWorkTimeDuration = constructionCalculatedTime;
                prepareDataComplete = true;
            }
            catch (Exception)
            {
                throw;
            }
            return prepareDataComplete;
        }
        /// <summary>
        /// Determines if the selected objekt (selected by the user) have the same Ort-Id.
        /// </summary>
        /// <param name="ObjektLinks">List of objekt links wich was selected in the form.</param>
        /// <param name="OrtId">The iterated OrtId</param>
        /// <returns></returns>
        private bool SelectedObjectsHaveTheSameOrtId(List<ID_LongLink> ObjektLinks, out string OrtId)
        {
            string firstOrtId = string.Empty;
            OrtId = string.Empty;
            bool objectHaveTheSameOrtId = false;

            valneDor.IBauablaufplanungDaten bauAblaufplanungsDaten = new valneDor.IBauablaufplanungDaten();

            // Requires at least one object link; an empty list throws here.
            object firstIBauablaufObject = ObjektLinks[0].IDGetOriginal();

            if (IsObjektFromIBauablaufplanung(firstIBauablaufObject))
            {
                GetBauablaufplanungDatenFromObject(firstIBauablaufObject, bauAblaufplanungsDaten);
                firstOrtId = bauAblaufplanungsDaten._OrtID;
            }


            foreach (ID_LongLink item in ObjektLinks)
            {
                object objectFromIBauablaufplanung =  item.IDGetOriginal();

                // Objects without location data are skipped. The result is true only if at least
                // one object has data and every one of them matches the first object's location.
                // On the first mismatch it is false and OrtId stays as it was last set.
                if (IsObjektFromIBauablaufplanung(objectFromIBauablaufplanung))
                {
                    GetBauablaufplanungDatenFromObject(objectFromIBauablaufplanung, bauAblaufplanungsDaten);
                    if (bauAblaufplanungsDaten._OrtID == firstOrtId)
                    {
                        objectHaveTheSameOrtId = true;
                        OrtId = firstOrtId;
                    }
                    else
                    {
                        objectHaveTheSameOrtId = false;
                        break;
                    }
                }
            }
            return objectHaveTheSameOrtId;
        }
        /// <summary>
        /// Get the data of a IBauablaufplanung implemented member.
        /// </summary>
        /// <param name="objectFromIBauablaufplanung">The implemented object.</param>
        /// <param name="objetBauablaufDaten">The datastoragebject of the implemented object.</param>
        private void GetBauablaufplanungDatenFromObject(object objectFromIBauablaufplanung, valneDor.IBauablaufplanungDaten objetBauablaufDaten)
        {
            ((valneDor.IBauablaufplanung)objectFromIBauablaufplanung).IGetBauablaufplanungDaten(objetBauablaufDaten);
        }
        /// <summary>
        /// Determines if the given objetc is implemented with the interface (and is part of) of IBauAblaufplanung.
        /// </summary>
        /// <param name="pObject">Object</param>
        /// <returns></returns>
        private bool IsObjektFromIBauablaufplanung(object pObject)
        {
            return pObject is valneDor.IBauablaufplanung;
        }
        /// <summary>
        /// Determines if the given object is implemented with the Interface of (and is part of) IDatenArt11OrtId.
        /// </summary>
        /// <param name="bauteilObjekt">Object</param>
        /// <returns></returns>
        private bool IsObjektFromIDatenArt11OrtId(object bauteilObjekt)
        {
            return bauteilObjekt is valneDor.IDatenArt11OrtId;
        }
        /// <summary>
        /// Determines if the given object is implemented with the Interface of (and is part of) IF_D11export.
        /// </summary>
        /// <param name="bauteilObjekt"></param>
        /// <returns></returns>
        private bool IsObjektFromIF_D11export(object bauteilObjekt)
        {
            return bauteilObjekt is callator.IF_D11export;
        }
        /// <summary>
        /// Cycles to any child object and set the OrtId.
        /// </summary>
        /// <param name="data"></param>
        private void DA11ExportOrtIdFestlegungFuerEinzelneBauteile(DatacontainerAppointments data)
        {
            // The counter is raised before use, so each export gets a fresh number. Starting from
            // 99, the first export uses "100". abortAddActivity lowers it again when the activity
            // is dropped.
            OrtId++;

            foreach (ID_LongLink objekListItem in data._SelectedObjekteLink)
            {
                object ibauablauforject = objekListItem.IDGetOriginal();

                if (IsObjektFromIDatenArt11OrtId(ibauablauforject))
                {
                    bool isExportOpt = ((valneDor.IDatenArt11OrtId)ibauablauforject).IDatenArt11OrtIdExport(OrtId.ToString());
                }
            }
        }
        /// <summary>
        /// Gives back the site Id, wich is keeping the construction phase with its given ID.
        /// </summary>
        /// <param name="constructionPhaseID"></param>
        /// <param name="siteID"></param>
        /// <returns></returns>
        private bool getSiteIDByConsturctionPhaseID(Guid constructionPhaseID, out Guid siteID)
        {
            siteID = new Guid();
            foreach (var item in mainSiteManagementDictionary)
            {
                if (item.Value is garvotor_site)
                {
                    foreach (var constructionPhase in ((garvotor_site)item.Value)._ConstructionPhases)
                    {
                        if (constructionPhase._MyID == constructionPhaseID)
                        {
                            siteID = item.Value._MyID;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Determines if for an appointment during a change the end date is over the end date of the site.
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="AppointmentEndDate"></param>
        /// <returns></returns>
        public bool isSiteEndDateOverSteped(Guid siteID, DateTime AppointmentEndDate)
        {
            bool isSteped = false;
            // Only an end strictly after the site end counts as overstepping; an equal end is
            // allowed.
            TimeSpan castTimespan = mainSiteManagementDictionary[siteID]._EndeDatum.Subtract(AppointmentEndDate);
            int val = castTimespan.CompareTo(TimeSpan.Zero);
            if (val == -1)
            {
                isSteped = true;
            }
            else
            {
                isSteped = false;
            }
            return isSteped;
        }
        /// <summary>
        /// Determines if for an appointment during a change the begin date is lower the earliest start data of all parent nodes.
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="AppointmentBeginDate"></param>
        /// <returns></returns>
        public bool isSiteBeginDateUndercuted(Guid siteID, DateTime AppointmentBeginDate)
        {
            bool isSteped = false;
            // Only a start strictly before the site start counts as undercutting; an equal start
            // is allowed.
            TimeSpan castTimespan = mainSiteManagementDictionary[siteID]._StartDatum.Subtract(AppointmentBeginDate);
            int val = castTimespan.CompareTo(TimeSpan.Zero);
            if (val == 1)
            {
                isSteped = true;
            }
            else
            {
                isSteped = false;
            }
            return isSteped;
        }
        /// <summary>
        /// Check if the corresond objeckts are already in use (if else open a messageBox which should be opened earlyer)
        /// </summary>
        /// <param name="objectLink"></param>
        /// <returns></returns>
        public bool checkIfObjectLinkIsUsed(ID_LongLink objectLink)
        {
            bool isUsed = false;
            foreach (var item in mainSiteManagementDictionary)
            {
                garvotorAppointment appointment = item.Value;
                if (appointment is activity)
                {
                    foreach (ID_LongLink activityLink in ((activity)appointment)._ObjektLinks)
                    {
                        // An object link counts as used if it matches by Equals, by reference, or
                        // by the original object either way. The scan stops at the first activity
                        // that uses it.
                        if (activityLink.Equals(objectLink))
                        {
                            isUsed = true;
                            break;
                        }
                        else if ((object)activityLink == (object)objectLink)
                        {
                            isUsed = true;
                            break;
                        }
                        else if (activityLink.IDGetOriginal().Equals(objectLink.IDGetOriginal()))
                        {
                            isUsed = true;
                            break;
                        }
                        else if (activityLink.IDGetOriginal() == objectLink.IDGetOriginal())
                        {
                            isUsed = true;
                            break;
                        }
                        else
                        {
                            // do nothing
                            isUsed = false;
                        }
                    }
                    if (isUsed == true)
                    {// quit loop
                        break;
                    }
                }
            }
            return isUsed;
        }
        /// <summary>
        /// This method adds a simple activity to a constructionphase.
        /// </summary>
        /// <param name="data">Data derived from a data transfer object.</param>
        /// <param name="messText">not used actually</param>
        /// <returns name="True">always True</returns>
        public bool addActivity(Guid constructionPhaseID, DatacontainerAppointments data, out string messText)
        {
            messText = string.Empty;
            activity newactivity = new activity();
            newactivity._Name = data._Name;
            newactivity._StartDatum = data._AnfangsDatum;
            newactivity._Duration = data._BearbeitungsDauer;
            newactivity._TimeOffset = data._ZeitVersatz;
            newactivity._Typ = data._AktivitaetTyp;
            newactivity._StartType = data._StartTypeAktivitaet;
            newactivity._Unit = data._Unit;
            if (newactivity._StartType == startTypeActivity.simultan)
            {
                // The start comes from the construction phase: simultan starts with the phase,
                // newStart at the phase's end, timeOffset at the phase's start plus whole offset
                // days. Any other start type keeps _AnfangsDatum.
                newactivity._StartDatum = mainSiteManagementDictionary[constructionPhaseID]._StartDatum;
            }
            if (newactivity._StartType == startTypeActivity.newStart)
            {
                newactivity._StartDatum = mainSiteManagementDictionary[constructionPhaseID]._EndeDatum;
            }
            if (newactivity._StartType == startTypeActivity.timeOffset)
            {
                // Only the whole days of the offset count here, and below only the whole days of
                // the duration. Example: a duration of 2 days 12:00 gives an end two days after
                // the start.
                newactivity._StartDatum = mainSiteManagementDictionary[constructionPhaseID]._StartDatum.AddDays(newactivity._TimeOffset.Days);
            }
            newactivity._EndeDatum = newactivity._StartDatum.AddDays(newactivity._Duration.Days);
            newactivity.addResourceForActivity();

            bool wasActivityAdded = ((garvotor_constructionPhase)_MainSitemanagementdictionary[constructionPhaseID]).addActivity(newactivity);
            setLatestObjekt(newactivity._MyID);
            return true;
        }
        /// <summary>
        /// Deletes an garvotor_activity object.
        /// </summary>
        /// <param name="construtionPhaseID">The guid id of the site object which contains the construction as element</param>
        /// <param name="activityID">The guid id of the activity to delete</param>
        public void delActivity(Guid construtionPhaseID, Guid activityID)
        {
            // Children are removed first, bottom up. Each pass deletes the first remaining work
            // step, so the loop ends only when the work step dictionary is empty.
            while (((activity)_MainSitemanagementdictionary[activityID])._WorkStepDictionary.Count != 0)
            {// so lange Schleifendurchläufe bis alle im activity enthaltenen workStepDictionary gelöscht wurden.
                delWorkstep(activityID, ((((activity)_MainSitemanagementdictionary[activityID])._WorkStepDictionary.First().Value))._MyID);
            }

            // Must run before the activity is removed from the main dictionary, because the
            // resource check reads its resource ID and scans the dictionary.
            deleteSelectedVorgangRessource((activity)mainSiteManagementDictionary[activityID]); // activity should stll data inside which are necassery

            ((garvotor_constructionPhase)_MainSitemanagementdictionary[construtionPhaseID]).deleteActivity((activity)_MainSitemanagementdictionary[activityID]);
            _MainSitemanagementdictionary.Remove(activityID);
        }
        /// <summary>
        /// NOT USED
        /// This method is adding globalactivity into the dictionary
        /// </summary>
        /// <param name="data">Data derived from a data transfer object.</param>
        /// <param name="messText">not used actually</param>
        /// <returns name="True">always True</returns>
        public bool addGlobalActivity(DatacontainerAppointments data, out string messText)
        {// global activity is not added to something
            messText = string.Empty;
            activity newactivity = new activity();
            newactivity._Name = data._Name;
            newactivity._StartDatum = data._AnfangsDatum;
            newactivity._Duration = data._BearbeitungsDauer;
            newactivity._Typ = data._AktivitaetTyp;
            newactivity._GlobalStartType = data._StartTypeGlobalAktivitaet;
            newactivity._Unit = data._Unit;
            newactivity.addResourceForActivity();
            setLatestObjekt(newactivity._MyID);
            return true;
        }
        #endregion Vorgang
        #region Arbeitsabschnitt
        /// <summary>
        /// NOT used at the moment
        /// </summary>
        /// <param name="activityID">Id of the activity</param>
        /// <param name="data">Data derived from a data transfer object</param>
        /// <param name="messText">not used actually</param>
        /// <returns></returns>
        public bool addWorkstep(Guid activityID, DatacontainerAppointments data, out string messText)
        {
            messText = string.Empty;
            activity baseactivity = (activity)mainSiteManagementDictionary[activityID];
            workStep newWorkstep = new workStep();
            newWorkstep._Name = data._Name;
            newWorkstep._StartDatum = data._AnfangsDatum;
            newWorkstep._StartType = data._StartTypeWorkStep;
            newWorkstep._Duration = data._BearbeitungsDauer;
            newWorkstep._TimeOffset = data._ZeitVersatz;
            if (newWorkstep._StartType == startTypeWorkStep.newStart)
            {// das neu angelegte planergebniss wird an das ende der bereits bestehenden planergebnisse angehängt.
                // A new step is appended after the latest end among the existing work steps, or
                // starts with the activity if it has none yet.
                if (baseactivity._WorkStepDictionary.Count > 0)
                {// bei mehreren planergebnissen wird von dem planergebniss mit dem spätesten endedatum ausgegangen.
                    DateTime activityLatestTime = ((activity)mainSiteManagementDictionary[activityID]).getLatestEndTimeFromWorksteps();
                    newWorkstep._StartDatum = activityLatestTime;
                }
                else
                {
                    newWorkstep._StartDatum = baseactivity._StartDatum;
                }
            }
            if (newWorkstep._StartType == startTypeWorkStep.simultan)
            {
                // A simultaneous step is only supported as the first step of an activity.
                if (baseactivity._WorkStepDictionary.Count > 0)
                {
                    throw new NotImplementedException();
                }
                else
                {
                    newWorkstep._StartDatum = baseactivity._StartDatum;
                }
            }
            if (newWorkstep._StartType == startTypeWorkStep.timeOffset)
            {// planergebniss muss mit einem bestimmten timeOffset versetzt beginnen
                // Only the Hours component (0 to 23) of the offset and of the duration is used.
                // Example: a duration of 1 day 03:00 adds 3 hours.
                newWorkstep._StartDatum = newWorkstep._StartDatum.AddHours(newWorkstep._TimeOffset.Hours);
            }
            newWorkstep._EndeDatum = newWorkstep._StartDatum.AddHours(newWorkstep._Duration.Hours);
            ((activity)mainSiteManagementDictionary[activityID])._WorkStepDictionary.Add(newWorkstep._MyID, newWorkstep);
            setLatestObjekt(newWorkstep._MyID);
            return true;
        }
        /// <summary>
        /// Deletes an garvotor_workStep object.
        /// </summary>
        /// <param name="activityID">The guid id of the site object which contains the construction as element</param>
        /// <param name="workStepID">The guid id of the workestep to delete</param>
        public void delWorkstep(Guid activityID, Guid workStepID)
        {
            // Partial works are removed first so none stays in the main dictionary after its work
            // step is gone.
            while (((workStep)_MainSitemanagementdictionary[workStepID])._PartialWorkDictionary.Count != 0)
            {// so lange Schleifendurchläufe bis alle im workstep enthaltenen partialWorkDictionary gelöscht wurden.
                deletePartialWork(workStepID, ((((workStep)_MainSitemanagementdictionary[workStepID])._PartialWorkDictionary.First().Value))._MyID);
            }
            ((activity)_MainSitemanagementdictionary[activityID]).deleteWorkStep((workStep)_MainSitemanagementdictionary[workStepID]);
            _MainSitemanagementdictionary.Remove(workStepID);
        }
        #endregion Arbeitsabschnitt
        #region Part of Work
        /// <summary>
        /// NOT used at the moment.
        /// </summary>
        /// <param name="workStepID"> The worstep who get the partialwork</param>
        /// <param name="data">Data derived from a data transfer object.</param>
        /// <param name="messText">not used actually</param>
        /// <returns></returns>
        public bool addPartialWork(Guid workStepID, DatacontainerAppointments data, out string messText)
        {
            messText = string.Empty;
            workStep basistWorkstep = (workStep)mainSiteManagementDictionary[workStepID];
            partialWork  newPatialWork = new partialWork();
            newPatialWork._Name = data._Name;
            newPatialWork._CostType = data._CostTypePartialWork;
            newPatialWork._Cost = data._CostPartialWork;
            newPatialWork._Unit = data._Unit;
            newPatialWork._Duration = data._BearbeitungsDauer;
            newPatialWork._StartDatum = data._AnfangsDatum;
            ((workStep)mainSiteManagementDictionary[workStepID])._PartialWorkDictionary.Add(newPatialWork._MyID, newPatialWork);
            setLatestObjekt(newPatialWork._MyID);
            return true;
        }
        /// <summary>
        /// Deletes an garvotor_partialWork object.
        /// </summary>
        /// <param name="workStepID"> The guid id of the workestep which contains the parialWork as an element</param>
        /// <param name="partialWorkID">The guid id of the partialWork to delete</param>
        public void deletePartialWork(Guid workStepID, Guid partialWorkID)
        {
            ((workStep)_MainSitemanagementdictionary[workStepID]).deletePartialWork((partialWork)_MainSitemanagementdictionary[partialWorkID]);
            _MainSitemanagementdictionary.Remove(partialWorkID);
        }
        #endregion Part of Work
        #endregion public methods

        #region events
        /// <summary>
        /// This method updates the appointments inside the list to a given value.
        /// </summary>
        /// <param name="mappingList">List of appointments and their new properties.</param>
        /// <param name="appointmentInModification">The appointment which will be modified.</param>
        /// <returns></returns>
        public garvotorAppointment updateAppointmentWhileChangingEvent(List<MappingContainerAppointments> mappingList, garvotorAppointment appointmentInModification)
        {
            List<PropertyInfo> properties = appointmentInModification.changedPropertyDictionaryGetProperties();
            try
            {
                foreach (var itemList in mappingList)
                {
                    foreach (var property in properties)
                    {
                        // For each mapping entry, only the first property with the same name is
                        // set. A value of the wrong type makes SetValue throw, and the exception
                        // is passed on.
                        if (itemList._PropertyName == property.Name)
                        {
                            property.SetValue(appointmentInModification, itemList._PropertyValue);
                            break;
                        }
                    }
                }
            }
            catch (Exception )
            {
                throw;
            }
            return appointmentInModification;
        }
        /// <summary>
        /// Determines if the new appointment has another unique name as the old one.
        /// </summary>
        /// <param name="newChangedAppointment"></param>
        /// <returns></returns>
        public bool isNameChanged(garvotorAppointment newChangedAppointment)
        {
            bool isNameHaveTobeChanged = false;
            List<PropertyInfo> changedPropertyInfos = new List<PropertyInfo>();

            // Sites and construction phases always report no name change; appointments other than
            // activities throw.
            if (!(newChangedAppointment is garvotor_site) && !(newChangedAppointment is garvotor_constructionPhase))
            {
                if (newChangedAppointment is activity)
                {
                    changedPropertyInfos = ((garvotorAppointment)newChangedAppointment).changedPropertyDictionaryGetChangedProperties();
                    PropertyInfo name8 = PropertyHelper<activity>.GetProperty(activity => activity._Name);
                    foreach (PropertyInfo item in changedPropertyInfos)
                    {
                        if (name8.Name == item.Name)
                        {
                            isNameHaveTobeChanged = true;
                            break;
                        }
                    }
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            return isNameHaveTobeChanged;
        }
        /// <summary>
        /// This method decides if there a constraints against the changings of to the given appointment that violates the the validation
        /// of constraints againts the appointment.
        /// </summary>
        /// <param name="newChangedAppointment"></param>
        /// <returns></returns>
        public bool considerChangingAppointment(garvotorAppointment newChangedAppointment, garvotorAppointment oldCopiedAppointment)
        {
            bool changesExecutable = false;

            List<PropertyInfo> changedPropertyDictionaryGetChangedProperties = new List<PropertyInfo>();

            changedPropertyDictionaryGetChangedProperties = checkForRealChangeAndSetIsChangedFlag(newChangedAppointment, oldCopiedAppointment);

            if (newChangedAppointment is activity)
            {
                activity checkedChangedAppointment = (activity)newChangedAppointment;

                // parent objects
                garvotor_constructionPhase constructionPhase = null;
                garvotor_site site = null;
                getSiteAndConstructionByActivity(checkedChangedAppointment, out constructionPhase, out site);


                bool endDateOverSteped = isSiteEndDateOverSteped(site._MyID, checkedChangedAppointment._EndeDatum);
                bool beginDateUndercuted = isSiteBeginDateUndercuted(site._MyID, checkedChangedAppointment._StartDatum);

                if ((endDateOverSteped == true) && (beginDateUndercuted == true))
                {// both cases at the same time are a safety issue for the program
                    RaiseSiteDateUnderCutedAndOverStepedEvent(checkedChangedAppointment);
                }
                else if (endDateOverSteped)
                {
                    RaiseSiteDateOverStepedEvent(checkedChangedAppointment);
                }
                else if (beginDateUndercuted)
                {
                    RaiseSiteDateUnderCutedEvent(checkedChangedAppointment);
                }
            }

            // Fill dependency lists 
            List<garvotorDependencies> modifiedAppointmentParentDependencies = new List<garvotorDependencies>();
            List<garvotorDependencies> modifiedAppointmentDependendDependencies = new List<garvotorDependencies>();
            List<garvotorDependencies> dependenciesList = getDependenciesFromAppointment(newChangedAppointment, out modifiedAppointmentParentDependencies, out modifiedAppointmentDependendDependencies);
            // The site bound events above only notify. The change is rolled back only when a
            // dependency rule fails, and then only the start and end dates are restored.
            if (CheckFilledListOfAffectedDependencies(newChangedAppointment, dependenciesList) == false)
            {
                newChangedAppointment._StartDatum = oldCopiedAppointment._StartDatum;
                newChangedAppointment._EndeDatum = oldCopiedAppointment._EndeDatum;
                changesExecutable = false;
            }
            else
            {
                changesExecutable = true;
            }
            return changesExecutable;
        }
        /// <summary>
        /// This method chek all property dictionary items if there are really changed elements and checks if they have differnent values if they are changed.
        /// If not all elements are set False.
        /// If yes the changed element are returned as an list of proper infos.
        /// </summary>
        /// <param name="newChangedAppointment"></param>
        /// <param name="oldCopiedAppointment"></param>
        /// <returns></returns>
        private List<PropertyInfo> checkForRealChangeAndSetIsChangedFlag(garvotorAppointment newChangedAppointment,  garvotorAppointment oldCopiedAppointment)
        {
            List<PropertyInfo> changedPropertyInfos = new List<PropertyInfo>();
            int changedItem = 0;
            int datafilled = 0;
            int countChangedItems = 0;
            // A property counts as changed only if the copy holds a property of the same name
            // whose value differs. Equals is called on the new value, so a changed property whose
            // new value is null throws NullReferenceException.
            foreach (PropertyInfo item in newChangedAppointment.changedPropertyDictionaryGetChangedProperties())
            {
                countChangedItems++;
                foreach (PropertyInfo copiedProperty in oldCopiedAppointment.changedPropertyDictionaryGetProperties())
                {
                    if (item.Name.Equals(copiedProperty.Name))
                    {
                        datafilled++;
                        if (!(item.GetValue(newChangedAppointment).Equals(copiedProperty.GetValue(oldCopiedAppointment))))
                        {
                            changedPropertyInfos.Add(item);
                            changedItem++;
                            break;
                        }
                    }
                }
            }
            
            //unchange all changed elements.
            newChangedAppointment.changedProperyDictionaryAllToFalse();
            // evaluate all real changed elements and set them true.
            foreach (PropertyInfo item in changedPropertyInfos)
            {
                item.SetValue(newChangedAppointment, item.GetValue(newChangedAppointment));
            }

            // this is to return 
            List<PropertyInfo> propertyChecked = new List<PropertyInfo>();
            propertyChecked = newChangedAppointment.changedPropertyDictionaryGetChangedProperties();

            return propertyChecked;
        }
        /// <summary>
        /// This method is checking if for each modified dependency (can realised with overgiven list) the rule of that dependency is still true.
        /// </summary>
        /// <param name="changingAppointment"></param>
        /// <param name="modifiedAppointmentDependencies"></param>
        /// <returns></returns>
        private bool CheckFilledListOfAffectedDependencies(garvotorAppointment changingAppointment, List<garvotorDependencies> modifiedAppointmentDependencies)
        {
            bool changesExecutable = false;
            // An appointment without dependencies can always change. Otherwise checking stops at
            // the first dependency that fails.
            if (modifiedAppointmentDependencies.Count != 0)
            {
                foreach (var item in modifiedAppointmentDependencies)
                {
                    if (changingAppointment._MyID == item._ParentID)
                    {
                        changesExecutable = changeValidForParentIdDependency(changingAppointment, item);
                    }
                    else if (changingAppointment._MyID == item._DependendId)
                    {
                        changesExecutable = changeValidForDependendIdDependency(changingAppointment, item);
                    }

                    if (changesExecutable == false)
                    {
                        break;
                    }
                }
            }
            else
            {
                changesExecutable = true;
            }
            return changesExecutable;
        }
        /// <summary>
        /// Checking a dependency if this is still valid, if the dependent key is changing.
        /// </summary>
        /// <param name="changingAppointment"></param>
        /// <param name="dependency"></param>
        /// <returns></returns>
        private bool changeValidForDependendIdDependency(garvotorAppointment changingAppointment, garvotorDependencies dependency)
        {
            return changeValidForDependency(false, changingAppointment, dependency);
        }
        /// <summary>
        /// Checking a dependency if this is still valid, if the parent key is changing.
        /// </summary>
        /// <param name="changingAppointment"></param>
        /// <param name="dependency"></param>
        /// <returns></returns>
        private bool changeValidForParentIdDependency(garvotorAppointment changingAppointment, garvotorDependencies dependency)
        {
            return changeValidForDependency(true, changingAppointment, dependency);
        }
        /// <summary>
        /// Checking a dependency if this is still valid, if the parent key ("true") is changing not change is of the dependent ID ("false") is chainging.
        /// </summary>
        /// <param name="IsParentId">True if ParentId is changing.</param>
        /// <param name="changingAppointment"> The appointment which should change.</param>
        /// <param name="dependency">The governing rule to determines the problem free change of a date of an appointment.</param>
        /// <returns></returns>
        private bool changeValidForDependency(bool IsParentId, garvotorAppointment changingAppointment, garvotorDependencies dependency)
        {
            bool valid = false;
            // A dependency not touching the changing appointment is reported as invalid.
            if (!(dependency._ParentID == changingAppointment._MyID) && !(dependency._DependendId == changingAppointment._MyID))
            {
                valid = false;
                return valid;
            }
            Guid parentkeyID = dependency._ParentID;
            Guid dependendkeyID = dependency._DependendId;
            garvotorAppointment parentAppointment = null;
            garvotorAppointment dependendAppointment = null;
            //falls der connected appointment geändert wird und nicht dependency
            if (parentkeyID != changingAppointment._MyID)
            {
                // The side being changed is taken from the passed object, not from the dictionary,
                // so the check sees the new dates.
                parentAppointment = mainSiteManagementDictionary[parentkeyID];
            }
            else
            {
                parentAppointment = changingAppointment;
            }
            //falls der dependende appointment geändert wird und nicht dependency
            if (dependendkeyID != changingAppointment._MyID)
            {
                dependendAppointment = mainSiteManagementDictionary[dependendkeyID];
            }
            else
            {
                dependendAppointment = changingAppointment;
            }
            if (parentAppointment != null && dependendAppointment != null)
            {
                if (dependency._Type == 0) //AE
                {
                    valid = validationDependencyTypeZero(IsParentId, valid, parentAppointment, dependendAppointment);
                }
                else if (dependency._Type == 1) //AA
                {
                    valid = validationDependencyTypeOne(IsParentId, valid, parentAppointment, dependendAppointment);
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            return valid;
        }
        private bool validationDependencyTypeOne(bool IsParentId, bool valid, garvotorAppointment parentAppointment, garvotorAppointment dependendAppointment)
        {
            TimeSpan onseSpan;
            TimeSpan secondSpan;
            // A start-to-start link is valid only when both starts are exactly equal, the
            // dependent taken without its offset.
            onseSpan = parentAppointment._StartDatum.Subtract(dependendAppointment.getStartDateWithOUTPossibleOffset());
            secondSpan = TimeSpan.Zero;
            if (IsParentId)
            {
                if (onseSpan == secondSpan)
                {
                    valid = true;
                }
                else
                {
                    valid = false;
                }
            }
            else //wenn dependenend ID geändert wird bzw überprüft
            {
                if (onseSpan == secondSpan)
                {
                    valid = true;
                }
                else
                {
                    valid = false;
                }
            }
            return valid;
        }

        private bool validationDependencyTypeZero(bool isParentId, bool valid, garvotorAppointment parentAppointment, garvotorAppointment dependendAppointment)
        {
            // An end-to-start link is valid when the parent's end is not after the dependent's
            // start without offset. Example: parent ends 16:00, dependent starts 16:00 is valid;
            // 15:00 is not.
            TimeSpan onseSpan = parentAppointment._EndeDatum.Subtract(dependendAppointment.getStartDateWithOUTPossibleOffset());
            TimeSpan secondSpan;
            secondSpan = TimeSpan.Zero;
            if (isParentId)
            {
                if (onseSpan <= secondSpan)
                {
                    valid = true;
                }
                else
                {
                    valid = false;
                }
            }
            else //wenn dependend ID geändert wird bzw überprüft
            {
                if (onseSpan <= secondSpan)
                {
                    valid = true;
                }
                else
                {
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Fills a list of all dependencies that have the primary appointment as their aimed ID (parent or depdend ID)
        /// </summary>
        /// <param name="changingAppointment"></param>
        /// <param name="ListOfDependencies"></param>
        private void FillListOfAffectedDependencies(garvotorAppointment changingAppointment, List<Guid> ListOfDependencies)
        {
            foreach (var item in dependenciesDictionary)
            {
                garvotorDependencies ds = item.Value;
                Guid parentId = ds._ParentID;
                Guid dependendId = ds._DependendId;
                if (changingAppointment._MyID == parentId)
                {
                    ListOfDependencies.Add(ds._MyID);
                }
                else if (changingAppointment._MyID == dependendId)
                {
                    ListOfDependencies.Add(ds._MyID);
                }
            }
        }
        #endregion events
        /// <summary>
        /// This method should be done before the main dictionary is exported as serialized file.
        /// </summary>
        /// <param name="newAppointment"></param>
        public void addAppointmentToMainDictionary(garvotorAppointment newAppointment)
        {
            _MainSitemanagementdictionary.Add(newAppointment._MyID, newAppointment);
        }
        /// <summary>
        /// Add a dependency to the dependancy dictionary 
        /// </summary>
        /// <param name="newDependency"></param>
        public void addDependency(garvotorDependencies newDependency)
        {
            _DependenciesDictionary.Add(newDependency._MyID, newDependency);
        }
        /// <summary>
        /// It will use this method during deepcopy to delete objects the copy
        /// should not contain but would be also cloned copied by the serialisation
        /// process due to the use of nested objects.
        /// </summary>
        /// <param name="dependency">the dependency that should be deleted</param>
        public void deleteDependency(garvotorDependencies dependency)
        {
            _DependenciesDictionary.Remove(dependency._MyID);
        }

        /// <summary>
        /// When a dependency ID is used but not set to technical needed type. This method is deleting only
        /// the dependency using the the ID of the dependency.
        /// </summary>
        /// <param name="toBeDeletedDependencyID"></param>
        public void deleteDependency(object toBeDeletedDependencyID)
        {
            foreach (var item in _DependenciesDictionary.Values)
            {
                // The argument must be a boxed Guid; any other type makes the cast throw
                // InvalidCastException.
                if (item._MyID == (Guid)toBeDeletedDependencyID)
                {
                    deleteDependency(item);
                    break;
                }
            }
        }
        /// <summary>
        /// Add a new resource ti the resource dictionary.
        /// </summary>
        /// <param name="newResource">The resource to add.</param>
        public void addResource(garvotorResource newResource)
        {
            _ResourceDictionary.Add(newResource._MyID, newResource);
        }
        /// <summary>
        /// This method deletes the resource inside the resource dictionary.
        /// </summary>
        /// <param name="resource">The resource to delete</param>
        public void deleteResource(garvotorResource resource)
        {
            _ResourceDictionary.Remove(resource._MyID);
        }
        /// <summary>
        /// Delete a vorgang-resource (main "boxes" inside the graphical user interface) but 
        /// if there is only the vorgang having that resource i.e. no construction, site can exist without vorgang
        /// note: to track to reason why not: G13372
        /// </summary>
        /// <param name="activity"></param>
        private void deleteSelectedVorgangRessource(activity activity)
        {
            Guid recourseId = activity._ResourceId;
            foreach (garvotorResource item in _ResourceDictionary.Values)
            {
                if (activity._ResourceId == item._MyID)
                {
                    if (onlyActivityWithThisRescoure(activity, item._MyID))
                    {//vorgang ist der einzige der diese Ressource besitzt und kann gelöscht werden

                        _ResourceDictionary.Remove(item._MyID);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Determines if the activity is the only one with the chechked resource
        /// note: to track to reason why not: G13372
        /// </summary>
        /// <param name="checkedActivity"></param>
        /// <param name="resourceID"></param>
        /// <returns></returns>
        private bool onlyActivityWithThisRescoure(activity checkedActivity, Guid resourceID)
        {
            bool isOnlyActivityWithThisRescoure = true;
            foreach (var item in mainSiteManagementDictionary.Values)
            {
                if (item is activity)
                {
                    if (((activity)item)._ResourceId == resourceID)
                    {
                        // The activity being deleted is still in the main dictionary at this
                        // point, so it is excluded by Equals. Any other activity on the same
                        // resource keeps the resource.
                        if (!((activity)item).Equals(checkedActivity))
                        {
                            isOnlyActivityWithThisRescoure = false;
                        }
                    }
                }
            }
            return isOnlyActivityWithThisRescoure;
        }

        public string dependencyPropertyIDName()
        {
            garvotorDependencies depend = new garvotorDependencies(true);
            return depend.getPropertyNameOfID();
        }
        /// <summary>
        /// This method sets the DisplayOption of the GARVOTORAppointment Properties.
        /// </summary>
        /// <param name="appointment"></param>
        /// <param name="propertyCollection"></param>
        /// <returns></returns>
        public PropertyDescriptorCollection setGARVOTORAppointmentPropertyVisibility(garvotorAppointment appointment, PropertyDescriptorCollection propertyCollection)
        {
            PropertyDescriptorCollection PropertyDescriptorCollection = new PropertyDescriptorCollection(null);

            if (appointment is garvotor_site)
            {
                PropertyDescriptorCollection = ((garvotor_site)appointment).setPropertyVisibility(propertyCollection);
            }
            else if (appointment is garvotor_constructionPhase)
            {
                PropertyDescriptorCollection = ((garvotor_constructionPhase)appointment).setPropertyVisibility(propertyCollection);
            }
            //activity Visibility
            else if (appointment is activity)
            {
                PropertyDescriptorCollection = ((activity)appointment).setPropertyVisibility(propertyCollection);
            }
            return PropertyDescriptorCollection;
        }
        /// <summary>
        /// One argument type is used for all three site date events; the first constructor carries
        /// what is needed to add the activity later.
        /// </summary>
        public class MyEventArgsSiteDateOverSteped : EventArgs
        {
            private Guid constructionPhaseID;
            private DatacontainerAppointments data;
            private activity newactivity;
            public MyEventArgsSiteDateOverSteped( Guid _constructionPhaseID,DatacontainerAppointments _data, activity _newactivity)
            {
                this.constructionPhaseID = _constructionPhaseID;
                this.data = _data;
                this.newactivity = _newactivity;
            }
            
            /// <summary>
            /// Used for changes to an existing activity. ConstructionPhaseID stays Guid.Empty and
            /// Data stays null.
            /// </summary>
            public MyEventArgsSiteDateOverSteped (activity _newactivity)
            {
                this.newactivity = _newactivity;
            }
            public Guid ConstructionPhaseID
            {
                get { return this.constructionPhaseID; }
            }
            public DatacontainerAppointments Data
            {
                get { return data; }
            }

            public activity Newactivity
            {
                get { return newactivity; }
            }
        }
        public event EventHandler SiteDateOverSteped;
        public event EventHandler SiteDateUnderCuted;
        public event EventHandler SiteDateUnderCutedAndOverSteped;
        protected virtual void RaiseSiteDateOverStepedEvent(Guid constructionPhaseID, DatacontainerAppointments data, activity newactivity)
        {
            if (SiteDateOverSteped != null)
                SiteDateOverSteped(this, new MyEventArgsSiteDateOverSteped(constructionPhaseID, data, newactivity));
        }
        protected virtual void RaiseSiteDateOverStepedEvent(activity pactivity)
        {
            if (SiteDateOverSteped != null)
                SiteDateOverSteped(this, new MyEventArgsSiteDateOverSteped(pactivity));
        }
        protected virtual void RaiseSiteDateUnderCutedEvent(Guid constructionPhaseID, DatacontainerAppointments data, activity newactivity)
        {
            if (SiteDateUnderCuted != null)
                SiteDateUnderCuted(this, new MyEventArgsSiteDateOverSteped(constructionPhaseID, data, newactivity));
        }
        protected virtual void RaiseSiteDateUnderCutedEvent(activity pactivity)
        {
            if (SiteDateUnderCuted != null)
                SiteDateUnderCuted(this, new MyEventArgsSiteDateOverSteped(pactivity));
        }
        protected virtual void RaiseSiteDateUnderCutedAndOverStepedEvent(Guid constructionPhaseID, DatacontainerAppointments data, activity newactivity)
        {
            if (SiteDateUnderCutedAndOverSteped != null)
                SiteDateUnderCutedAndOverSteped(this, new MyEventArgsSiteDateOverSteped(constructionPhaseID, data, newactivity));
        }
        protected virtual void RaiseSiteDateUnderCutedAndOverStepedEvent(activity pactivity)
        {
            if (SiteDateUnderCutedAndOverSteped != null)
                SiteDateUnderCutedAndOverSteped(this, new MyEventArgsSiteDateOverSteped(pactivity));
        }

        internal void fillMainSitemanagementDictionaryOutOfSiteList()
        {
            foreach (garvotor_site site in sitesList)
            {
                // Adds the whole tree site, phase, activity, work step, partial work into the main
                // dictionary. Add throws on a duplicate ID, so this must run only on an empty or
                // freshly loaded dictionary, not twice for the same data.
                addAppointmentToMainDictionary(site);
                foreach (garvotor_constructionPhase construktionPhase in site._ConstructionPhases)
                {
                    addAppointmentToMainDictionary(construktionPhase);
                    foreach (activity planWork in construktionPhase._ActivityDictionary.Values)
                    {
                        addAppointmentToMainDictionary(planWork);
                        foreach (workStep workStep in planWork._WorkStepDictionary.Values)
                        {
                            addAppointmentToMainDictionary(workStep);
                            foreach (partialWork partWork in workStep._PartialWorkDictionary.Values)
                            {
                                addAppointmentToMainDictionary(partWork);
                            }
                        }
                    }
                }
            }
            // This second pass reads the sites of the singleton _Instance, not of this object.
            // Each site's _Activitys must not repeat an activity already added above, or Add
            // throws.
            for (int i=0;i< evleRo._Instance._SitesList.Count;i++)
            {
                foreach (activity activity in evleRo._Instance._SitesList[i]._Activitys.Values)
                {
                    addAppointmentToMainDictionary(activity);
                }
            }
        }
    }
}
