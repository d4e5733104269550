/*
 * Keeps a set of locations indexed twice, by name and by Guid, and keeps both indexes in step
 * through the add, delete, rename and fill methods. A shared instance is created on first read of
 * Instance, under a lock. Serialization writes the name-keyed values as one list, and reading
 * rebuilds both dictionaries from that list. A backup list records the current entries so that
 * edits can be dropped by refilling the dictionaries from it. Garvotor_Location holds an ID, a
 * name and a BrzOrtID and serializes them, and its nested TypeConverter offers the shared
 * instance's locations as combobox values.
 */
using solsaBex;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using selneVo;
using caldero;

namespace sytaTec
{
    /// <summary>
    /// Singleton class.
    /// </summary>
    public class Garvotor_Locations : SerializationInterface
    {
        /// <summary>
        /// Distionary for faster speed. 
        /// Key is the location name.
        /// </summary>
        private Dictionary<string, Garvotor_Location> locationDict = new Dictionary<string, Garvotor_Location>();
        /// <summary>
        /// Second index over the same objects, keyed by ID; add, delete and fill change both
        /// dictionaries together so that lookups by name and by ID agree.
        /// </summary>
        private Dictionary<Guid, Garvotor_Location> locationDictGuid = new Dictionary<Guid, Garvotor_Location>();
        /// <summary>
        /// Holds the same object references as the dictionaries, not copies, so RestoreBackup
        /// brings back the set of entries while property changes made since CreateBackup, such as a
        /// rename through ChangeLocation, stay on the objects.
        /// </summary>
        private List<Garvotor_Location> locationListBackup = new List<Garvotor_Location>();
        public Garvotor_Locations() {}
        private static Garvotor_Locations instance = null;
        private static readonly object padlock = new object();
        public static Garvotor_Locations Instance
        {
            get
            {
                // The lock keeps concurrent first callers from each creating an instance; the
                // setter replaces the shared object, which StaticSerializationMapper does when a
                // deserialized one is assigned.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Garvotor_Locations();
                    }
                    return instance;
                }
            }
            set
            {
                instance = value;
            }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<Garvotor_Location> LocationList
        {
            get
            {
                // A new list is built on every call, so the returned collection is a snapshot that
                // later adds or deletes do not change.
                return locationDict.Values.ToList().AsReadOnly();
            }
        }
        public bool HasItems()
        {
            // Checks the shared Instance and not this object, so on a separately created
            // Garvotor_Locations the answer can differ from its own contents.
            if (Instance.LocationList.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// For displaying the Locations in fgLocations
        /// </summary>
        public List<Garvotor_Location> LocationListDisplay
        {
            get
            {
                // A blank first row with an empty name and Guid.Empty is put ahead of the real
                // entries, so n locations give n+1 rows; this row is not stored in either
                // dictionary.
                List<Garvotor_Location> list = new List<Garvotor_Location>();
                Garvotor_Location empty = new Garvotor_Location();
                empty.Name = "";
                empty.ID = Guid.Empty;
                list.Add(empty);
                foreach (Garvotor_Location loc in locationDict.Values)
                    list.Add(loc);
                return list;
            }
        }
        public bool ExistsNewItem(string newName)
        {
            // Names are exact dictionary keys under the default comparer, so case matters: "Hall"
            // and "hall" are different names.
            return locationDict.ContainsKey(newName);
        }
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            //Save or read or GARVOTOR_Locations
            List<Garvotor_Location> tmpList;
            // In write mode the list is filled from the dictionary. In read mode an empty list is
            // passed in, and FillDictonaries then takes the entries from that same list.
            if (cb.IsWriteMode())
                tmpList = locationDict.Values.ToList(); //put the locationDict into a list for serialization
            else
                tmpList = new List<Garvotor_Location>();
            cb.AddGenericObjectList(tmpList);
            if (cb.IsReadMode())
                FillDictonaries(tmpList);
        }
        private void FillDictonaries(List<Garvotor_Location> tmpList)
        {
            // Both indexes are cleared first, so contents are replaced, not merged. Dictionary.Add
            // throws on a repeated name or ID, so a list holding two entries with the same name
            // stops partway, with the earlier entries already added.
            locationDict.Clear();
            locationDictGuid.Clear();
            foreach (Garvotor_Location loc in tmpList)
            {
                locationDict.Add(loc.Name, loc);
                locationDictGuid.Add(loc.ID, loc);
            }
        }
        /// <summary>
        /// Can be used to cancel the current working data with RestoreBackup() 
        /// </summary>
        public void CreateBackup()
        {
            locationListBackup.Clear();
            foreach (KeyValuePair<string, Garvotor_Location> pair in locationDict)
                locationListBackup.Add(pair.Value);
        }
        /// <summary>
        /// Cancel the current datata
        /// </summary>
        public void RestoreBackup()
        {
            FillDictonaries(locationListBackup);
        }
        public Garvotor_Location GetLocationByName(string name)
        {
            // An unknown name gives null, not an exception.
            if (!locationDict.TryGetValue(name, out var location))
            {
                return null;
            }
            return location;
        }
        public Garvotor_Location GetLocationByID(Guid ortID)
        {
            if (locationDictGuid.ContainsKey(ortID))
                return locationDictGuid[ortID];
            else
                return null;
        }
        public string GetBrzOrtID(Guid ortID)
        {
            // An unknown ID gives "", the same result as a known location whose BrzOrtID was never
            // set.
            if (locationDictGuid.ContainsKey(ortID))
                return locationDictGuid[ortID].BrzOrtID;
            else
                return "";
        }
        public Guid GetOrCreateLocation(string brzOrtID)
        {
            // Linear scan with exact Equals, and the first match wins. Without a match,
            // AddLocation is called with brzOrtID as both name and BrzOrtID. If a location already
            // has that name, for example Name "A" with BrzOrtID "", a call with "A" finds no match
            // and AddLocation returns that existing location, whose BrzOrtID stays "".
            foreach (Garvotor_Location loc in locationDict.Values)
            {
                if (loc.BrzOrtID.Equals(brzOrtID))
                    return loc.ID;
            }
            return AddLocation(brzOrtID, brzOrtID).ID;
        }
        /// <summary>
        /// Returns true if the location has a brzOrtID
        /// </summary>
        /// <param name="ortID"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public bool HasBrzOrtID(Guid ortID, out Garvotor_Location location)
        {
            location = GetLocationByID(ortID);
            if (location == null)
                return false;
            // BrzOrtID defaults to "", so a location that was never given one yields false.
            if (location.BrzOrtID == string.Empty)
                return false;
            return true;
        }
        public Garvotor_Location AddLocation(string locationName, string brzOrtID)
        {
            // An existing name returns the stored location unchanged, without updating its
            // BrzOrtID; only a new entry gets a fresh Guid.
            if (locationDict.ContainsKey(locationName))
                return locationDict[locationName];
            Garvotor_Location loc = new Garvotor_Location()
            {
                ID = Guid.NewGuid(),
                Name = locationName,
                BrzOrtID = brzOrtID
            };
            AddLocation(loc);
            return loc;
        }
        private void AddLocation(Garvotor_Location newLocation)
        {
            // Only the name is checked; locationDictGuid.Add throws if another entry already has
            // this ID.
            if (!locationDict.ContainsKey(newLocation.Name))
            {
                locationDict.Add(newLocation.Name, newLocation);
                locationDictGuid.Add(newLocation.ID, newLocation);
            }
        }
        public bool ChangeLocation(Garvotor_Location currentLocation, string newName)
        {
            // The check is by name only, so the entry removed below is whichever object is stored
            // under that name.
            if (!locationDict.ContainsKey(currentLocation.Name))
                return false;
            if (newName != currentLocation.Name && locationDict.ContainsKey(newName))
                return false;
            // Removed under the old name before the rename, because the dictionary key is the
            // name. If newName already belongs to another location, nothing is changed and false
            // is returned.
            DeleteLocation(currentLocation.Name);
            // Keeping the same name also works: the entry is removed and then added again under
            // that name.
            currentLocation.Name = newName;
            AddLocation(currentLocation);
            return true;
        }
        public bool DeleteLocation(string nameToDel)
        {
            if (!locationDict.ContainsKey(nameToDel))
                return false;
            // The ID is read from the stored entry before anything is removed, so the matching
            // Guid entry can be found and dropped.
            Guid locID = locationDict[nameToDel].ID;
            bool resp1 = locationDictGuid.Remove(locID);
            bool resp2 = locationDict.Remove(nameToDel);
            return true;
        }
    }
    public class Garvotor_Location : SerializationInterface, IBillingCriteria
    {
        /// <summary>
        /// Each new location gets a fresh Guid; deserialization overwrites it through AddGUID.
        /// </summary>
        private Guid _locationID = Guid.NewGuid();
        private string _name = "";
        private string _brzOrtID = "";
        public Garvotor_Location() { }
        public Guid ID
        {
            get { return _locationID; }
            set { _locationID = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string BrzOrtID
        {
            get { return _brzOrtID; }
            set { _brzOrtID = value; }
        }
        public override string ToString()
        {
            // A BrzOrtID other than "" or "Neu" is appended after "(id: ", so Name "Hall" with
            // BrzOrtID "7" gives "Hall(id: 7"; in any other case only the name is returned.
            if (_brzOrtID != "")
                if (_brzOrtID != "Neu")
                    return _name + "(id: " + _brzOrtID;
            return _name;
        }
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Fields are handled in the order ID, name, BrzOrtID, and write and read must use this
            // same order. AddGUID's return value is assigned back so that reading replaces the
            // Guid.
            _locationID = cb.AddGUID(_locationID);
            cb.AddString(ref _name);
            cb.AddString(ref _brzOrtID);
        }

        public class TypeConverter : BaseComboboxTypeConverter
        {
            public TypeConverter() : base() { }
            protected override System.Collections.Generic.List<object> GetValues()
            {
                // Values come from the shared Instance, not from a separately created
                // Garvotor_Locations such as the one that CustomSerializationMapper holds.
                return Garvotor_Locations.Instance.LocationList.OfType<object>().ToList();
            }
        }
    }
}
