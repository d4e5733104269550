/*
 * An appointment record that hands its fields to a versioned serialization callback, shows them as
 * attributed properties in a property editor, and tracks which properties changed since the last
 * reset. Each public setter flags its own PropertyInfo in a per-instance change-tracking helper.
 * recalculationNecessary checks those flags against the start and end date properties, and
 * resetProperyDictionaryAfterEdit clears them. The parameterless constructor fills the helper from
 * the runtime type and registers the instance with evleRo._Instance unless data is being restored
 * or a copy is in progress. Virtual list methods tell the editor which properties to hide and
 * which editor each one gets.
 */
using System;
using DevExpress.XtraScheduler;

using System.Collections.Generic;
using caldero;
using System.Reflection;
using System.ComponentModel;

namespace evlero
{
	/// <summary>
	/// Subclasses share the protected fields and change behaviour by overriding the virtual
	/// editor-list, filter, recalculation and serialization methods.
	/// </summary>
	public class garvotorAppointment:SerializationInterface
	{
		#region protected and private fields 
		private Guid myID;
		protected DateTime startDate;
		protected DateTime endDate;
		protected string name;
		protected string descrption;
		protected int label;
		protected string location;
		protected int percentComplete;
		protected string recurrenceInfo;
		protected string reminderInfo;
		protected int status;
		protected string timeZoneId;
		/// <summary>
		/// Read and written only through _Type.
		/// </summary>
		protected int fz;
		protected Guid resourceId;
		protected bool allDay;
		/// <summary>
		/// Serialized first of all fields but reachable only through the protected _IsEditable,
		/// whose setter raises no change flag.
		/// </summary>
		private bool isEditable;
		/// <summary>
		/// The field initializer runs for both constructors, but only the parameterless one fills
		/// the helper through fillChangedPropertyDictinary.
		/// </summary>
		protected garvotor_PropertyInfoChanged propertyInfoChangedInstance = new garvotor_PropertyInfoChanged();
		#endregion

		#region constructors
		public garvotorAppointment ()
		{
			myID = Guid.NewGuid();
			// The helper is filled before any setter can run, and with GetType(), so properties
			// declared by subclasses get entries too.
			fillChangedPropertyDictinary();
			// Registration is skipped while a restore runs or while _IsCopy is set, so instances
			// built in those phases are not added to the main dictionary by this constructor.
			if (!evleRo._Instance.IsDataRestore) {
				if (!evleRo._Instance._IsCopy) {
					evleRo._Instance.addAppointmentToMainDictionary(this);
				}
			}
		}

		/// <summary>
		/// Does nothing, so the instance has an empty GUID, default field values, an unfilled
		/// change helper and no registration.
		/// </summary>
		protected garvotorAppointment (bool isCopy)
		{
		}
		#endregion
		/// <summary>
		/// Serves as the single field list for the callback. GUIDs and dates go by value and take
		/// back the returned value, the others go by ref. Fields are assigned directly, so no
		/// change flags are raised.
		/// </summary>
		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			// Any version other than 1 leaves every field untouched.
			if (cb.SerializationVersion==1) {
				cb.AddBool(ref isEditable);
				myID = cb.AddGUID(myID);
				startDate = cb.AddDateTime(startDate);
				endDate = cb.AddDateTime(endDate);
				cb.AddString(ref name);
				cb.AddString(ref descrption);
				cb.AddInt(ref label);
				cb.AddString(ref location);
				cb.AddInt(ref percentComplete);
				cb.AddString(ref recurrenceInfo);
				cb.AddString(ref reminderInfo);
				cb.AddInt(ref status);
				cb.AddString(ref timeZoneId);
				cb.AddInt(ref fz);
				resourceId = cb.AddGUID(resourceId);
				cb.AddBool(ref allDay);

			}
		}

	
		#region listManagement
		/// <summary>
		/// writes the items of a dictionary into a list
		/// </summary>
		protected void writeDictionaryToList(Dictionary<Guid, activity> dictionary, List<activity> list)
		{
			// Appends to the list without clearing it, so calling twice duplicates entries.
			foreach (KeyValuePair<Guid, activity> kvp in dictionary) {
				list.Add(kvp.Value);
			}
		}

		/// <summary>
		/// writes the items of a dictionary into a list
		/// </summary>
		protected void writeDictionaryToList(Dictionary<Guid, workStep> dictionary, List<workStep> list)
		{
			foreach (KeyValuePair<Guid, workStep> kvp in dictionary) {
				list.Add(kvp.Value);
			}
		}

		/// <summary>
		/// writes the items of a list into a dictionary
		/// </summary>
		protected void writeListToDictionary(List<activity> list, Dictionary<Guid, activity> dictionary)
		{
			foreach (activity act in list) {
				// Dictionary.Add throws ArgumentException on a duplicate _MyID, and the items
				// added before the duplicate stay in the dictionary.
				dictionary.Add(act._MyID, act);
			}
		}

		/// <summary>
		/// writes the items of a list into a dictionary
		/// </summary>
		protected void writeListToDictionary(List<workStep> list, Dictionary<Guid, workStep> dictionary)
		{
			foreach (workStep ws in list) {
				dictionary.Add(ws._MyID, ws);
			}
		}
		#endregion

		#region properties

		/// <summary>
		/// indicates whether the appointment can still be edited
		/// </summary>
		[Category("Information"), DisplayName("Abänderbar"), Browsable(true), Description("Ist der Termin noch abänderbar")]
		protected bool _IsEditable {
			// Unlike the public properties, this setter does not flag a change.
			get { return isEditable; }
			set	{ isEditable = value; }
		}

		[DisplayName("GUID"), Category("Information"), Browsable(true), Description("GUID des Termins")]
		public Guid _MyID {
			get { return myID; }
			set { myID = value; 
				// Every public setter flags itself even when the new value equals the old one.
				// GetCurrentMethod().DeclaringType is always garvotorAppointment here, including
				// on subclass instances.
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_MyID"));
			}
		}
		[DisplayName("Startdatum"), Category("Zeit"), Browsable(true), Description("Startdatum des Termins")]
		public DateTime _StartDatum {
			get { return startDate; }
			set { startDate = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_StartDatum"));
			}
		}
		[DisplayName("Enddatum"), Category("Zeit"), Browsable(true), Description("Enddatum des Termins")]
		public DateTime _EndeDatum {
			get { return endDate; }
			set { endDate = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_EndeDatum"));
			}
		}
		[DisplayName("Name"), Category("Information"), Browsable(true), Description("Name des Termins")]
		public string _Name {
			get { return name; }
			set { name = value;
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_Name"));
			}
		}
		[DisplayName("Beschreibung"), Category("Information"), Browsable(true), Description("Beschreibung des Termins")]
		public string _Description {
			get { return descrption; }
			set { descrption = value;
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_Description"));
			}
		}
		[DisplayName("Kennzeichung"), Category("Information"), Browsable(true), Description("Kennzeichung des Termins")]
		public int _Label {
			get { return label; }
			set { label = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_Label"));
			}
		}
		[DisplayName("Ort"), Category("Information"), Browsable(true), Description("Ort des Termins")]
		public string _Location {
			get { return location; }
			set { location = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_Location"));
			}
		}
		[DisplayName("Abschluss in Prozent"), Category("Information"), Browsable(true), Description("Abschluss des Termins in Prozent")]
		public int _PercentComplete {
			get { return percentComplete; }
			set { percentComplete = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_PercentComplete"));
			}
		}
		/// <summary>
		/// _RecurrenceInfo, _ResourceId and _Status carry no editor attributes. Together with _MyID
		/// they are removed from the editor by getFilteredProperties.
		/// </summary>
		public string _RecurrenceInfo {
			get { return recurrenceInfo; }
			set { recurrenceInfo = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_RecurrenceInfo"));
			}
		}
		public Guid _ResourceId {
			get { return resourceId; }
			set { resourceId = value;
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_ResourceId"));
			}
		}
		public int _Status {
			get { return status; }
			set { status = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_Status"));
			}
		}
		[DisplayName("Zeitzone"), Category("Information"), Browsable(false), Description("Zeitzone des Termins")]
		public string _TimeZoneId {
			get { return timeZoneId; }
			set { timeZoneId = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_TimeZoneId"));
			}
		}
		[DisplayName("Typ"), Category("Information"), Browsable(false), Description("Typ des Termins. Teil einer Serie, Einzeltermin ...")]
		public int _Type {
			// _Type stores and returns fz.
			get { return fz; }
			set { fz = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_Type"));
			}
		}
		[Browsable(false), Category("Information"), DisplayName("Erinnerungsnachricht"), Description("Erinnerungsnachricht des Termins")]
		public string _ReminderInfo {
			get { return reminderInfo; }
			set { reminderInfo = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_ReminderInfo"));
			}
		}
		[DisplayName("Ganztägiger Termin"), Category("Information"), Browsable(false), Description("Gibt an, ob der Termin ganztägig ist")]
		public bool _AllDay {
			get { return allDay; }
			set { allDay = value; 
				changedPropertyFlagTrue((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_AllDay"));
			}
		}
		#endregion
		#region appointmentManagement

		/// <summary>
		/// creates a copy of this appointment 
		/// </summary>
		internal garvotorAppointment createCopy()
		{
			// The copy comes entirely from SerializationTool.DeepClone. This method sets no field
			// itself.
			garvotorAppointment apCopy = SerializationTool.DeepClone(this);
			return apCopy;
		}
		#endregion

		#region Changed-and Drag-Management
		/// <summary>
		/// properties whose change makes a recalculation necessary
		/// </summary>
		protected virtual List<PropertyInfo> getPropertiesWhichMakeARecalculationNecessary()
		{
			List<PropertyInfo> propList = new List<PropertyInfo>();
			// In the base class, only the start and end dates make recalculationNecessary return
			// true.
			propList.Add((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_StartDatum"));
			propList.Add((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_EndeDatum"));
			return propList;
		}

		/// <summary>
		/// all properties which need a timeEditor
		/// </summary>
		public virtual List<PropertyInfo> getPropertiesWhichNeedTheTimePaternEditor()
		{
			// Empty in the base class, so no property gets this editor unless an override adds it.
			List<PropertyInfo> retList = new List<PropertyInfo>();
			return retList;
		}

		/// <summary>
		/// all properties which need a read-only text editor
		/// </summary>
		public virtual List<PropertyInfo> getPropertiesWhichNeedTheTextEditReadOnly()
		{
			List<PropertyInfo> retList = new List<PropertyInfo>();
			return retList;
		}

		/// <summary>
		/// all properties which need a dateEditor
		/// </summary>
		public virtual List<PropertyInfo> getPropertiesWhichNeedTheDatePaternEditor()
		{
			List<PropertyInfo> retList = new List<PropertyInfo>();
			// In the base class the start and end dates use the date editor. Their time-of-day
			// portion is not addressed by these lists.
			retList.Add((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_StartDatum"));
			retList.Add((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_EndeDatum"));
			return retList;
		}

		/// <summary>
		/// all properties which need a datetimeEditor
		/// </summary>
		public virtual List<PropertyInfo> getPropertiesWhichNeedTheDateAndTimePaternEditor()
		{
			List<PropertyInfo> retList = new List<PropertyInfo>();
			return retList;
		}

		/// <summary>
		/// all properties which need the timeSpanEditor
		/// </summary>
		public virtual List<PropertyInfo> getPropertiesWhichNeedTheTimeSpanEditEditor()
		{
			List<PropertyInfo> retList = new List<PropertyInfo>();
			return retList;
		}

		/// <summary>
		/// all properties which need the read-only timeSpanEditor
		/// </summary>
		public virtual List<PropertyInfo> getPropertiesWhichNeedTheTimeSpanEditReadOnlyEditor()
		{
			List<PropertyInfo> retList = new List<PropertyInfo>();
			return retList;
		}

		/// <summary>
		/// returns the starttime withOUT any possible offset. Needed for completed shifts
		/// reimplemented in inherited classes where necessary
		/// </summary>
		internal virtual DateTime getStartDateWithOUTPossibleOffset()
		{
			// The base class has no offset, so it returns the plain start date. Overrides may
			// differ.
			return _StartDatum;
		}


		public virtual PropertyDescriptorCollection setPropertyVisibility(PropertyDescriptorCollection propertyCollection)
		{
			// Delegates to the name filter. Overrides can post-process or replace the returned
			// collection.
			return removeFilteredProperties(propertyCollection);
		}

		private PropertyDescriptorCollection removeFilteredProperties(PropertyDescriptorCollection propertyCollection)
		{
			// Builds a new collection and leaves the caller's collection unchanged.
			PropertyDescriptorCollection newCollection = new PropertyDescriptorCollection(null);
			List<PropertyInfo> filterItemsList = getFilteredProperties();
			foreach (PropertyDescriptor entry in propertyCollection) {
				// Matching is by property name only. For example, a descriptor named "_Status" is
				// dropped whatever type declared it.
				if (!entryIsinList(entry, filterItemsList))
					newCollection.Add(entry);
			}
			return newCollection;
		}

		private bool entryIsinList(PropertyDescriptor entry, List<PropertyInfo> filterItemsList)
		{
			foreach (PropertyInfo pinf in filterItemsList) {
				// Linear scan, true on the first name match and false for an empty filter list.
				if (entry.Name == pinf.Name)
					return true;
			}
			return false;
		}
		/// <summary>
		/// filtered properties are not visible in the propertyeditor. Increasing UI pleaseness extends the list.
		/// </summary>
		protected virtual List<PropertyInfo> getFilteredProperties()
		{
			List<PropertyInfo> propList = new List<PropertyInfo>();
			// Overrides can call this base list and extend it to hide more properties.
			propList.Add((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_MyID"));
			propList.Add((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_RecurrenceInfo"));
			propList.Add((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_Status"));
			propList.Add((PropertyInfo)MethodBase.GetCurrentMethod().DeclaringType.GetProperty("_ResourceId"));
			return propList;
		}

		/// <summary>
		/// checks all changed properties, if one of them is listes in the getPropertiesWhichMakeARecalculationNecessary method
		/// </summary>
		internal bool recalculationNecessary()
		{
			bool calcNecc = false;
			List<PropertyInfo> changedProp = changedPropertyDictionaryGetChangedProperties();
			List<PropertyInfo> calcProp = getPropertiesWhichMakeARecalculationNecessary();
			// The break below leaves only the inner loop, so the outer loop keeps running, but
			// calcNecc never returns to false. For example, if _Name and _EndeDatum changed, the
			// result is true.
			if (changedProp!=null) {
				foreach (PropertyInfo item in changedProp) {
					foreach (PropertyInfo propinfo in calcProp) {
						if (item.Equals(propinfo)) {
							calcNecc = true;
							break;
						}
					}
				}
			}
			// False when nothing changed or when the helper returns null.
			return calcNecc;
		}

		internal void fillChangedPropertyDictinary()
		{
			// Uses the runtime type, so the tracked set depends on the concrete subclass.
			propertyInfoChangedInstance.FillChangedPropertyDictionary(GetType());
		}

		internal void changedProperyDictionaryAllToFalse()
		{
			propertyInfoChangedInstance.ChangedProperyDictionaryEntriesToFalse();
		}

		public void resetProperyDictionaryAfterEdit()
		{
			// Public entry point after an edit. It clears every change flag, so
			// recalculationNecessary returns false until the next setter runs.
			changedProperyDictionaryAllToFalse();
		}

		protected void changedPropertyFlagTrue(PropertyInfo prop)
		{
			try {
				// Properties the helper has no entry for raise KeyNotFoundException, which is
				// swallowed so the setter still completes.
				propertyInfoChangedInstance.ChangePropertyFlagTrue(prop);
			} catch (KeyNotFoundException) {
				// properties without an entry in the dictionary are not traced
			}
		}

		public int changedPropertyDictionaryCountChanges()
		{
			return propertyInfoChangedInstance.CountChanges();
		}

		public List<PropertyInfo> changedPropertyDictionaryGetChangedProperties()
		{
			return propertyInfoChangedInstance.GetChangedProperties();
		}

		public List<PropertyInfo> changedPropertyDictionaryGetProperties()
		{
			return propertyInfoChangedInstance.GetProperties();
		}

		/// <summary>
		/// returns the PropertyInfo of the property with the given name, null if there is none
		/// </summary>
		protected PropertyInfo gatherPropertyInfoForSearchedProperty(string toSearchProperty)
		{
			PropertyInfo foundProperty = null;
			try {
				// GetProperties() without binding flags returns only public properties, so the
				// protected _IsEditable is never found. The first name match wins.
				foreach (PropertyInfo pinf in GetType().GetProperties()) {
					if (pinf.Name == toSearchProperty) {
						foundProperty = pinf;
						break;
					}
				}
			} catch (Exception) {
			}
			return foundProperty;
		}
		#endregion
	}
}
