/*
 * Tracks which public properties of a type have changed, keyed by property name.
 * FillChangedPropertyDictionary must run first to create one unflagged entry per property;
 * ChangePropertyFlagTrue then marks entries, CountChanges and GetChangedProperties read the marks,
 * and ChangedProperyDictionaryEntriesToFalse clears them for the next round.
 */
using System.Collections.Generic;
using System.Reflection;

namespace evlero
{

    public class garvotor_PropertyInfoChanged
    {
        Dictionary<string, PropertyMappingIsChangedBoolean> changedPropertyDictionary = new Dictionary<string, PropertyMappingIsChangedBoolean>();

        public Dictionary<string, PropertyMappingIsChangedBoolean> _ChangedPropertyDictionary { get => changedPropertyDictionary; set => changedPropertyDictionary = value; }
        public bool FillChangedPropertyDictionary(System.Type classObjectType)
        {
            System.Type subjectType = classObjectType;


            // Clearing first lets the same instance be refilled for another type; Add throws
            // ArgumentException if two properties report the same name, such as overloaded
            // indexers.
            _ChangedPropertyDictionary.Clear();

            foreach (PropertyInfo info in subjectType.GetProperties())
            {
                _ChangedPropertyDictionary.Add(info.Name, new PropertyMappingIsChangedBoolean(info, false));
            }

            return true;

        }
        public bool ChangedProperyDictionaryEntriesToFalse()
        {
            try
            {
                foreach (KeyValuePair<string, PropertyMappingIsChangedBoolean> pair in changedPropertyDictionary)
                {
                    // Only the flag inside each stored object changes, not the dictionary itself,
                    // so writing while enumerating does not throw.
                    pair.Value._IsChangedProperty = false;
                }

            }
            catch (KeyNotFoundException)
            {
                return false;
            }

            catch (System.Exception)
            {
                throw;
            }



            return true;

        }

        public void ChangePropertyFlagTrue(PropertyInfo prop)
        {
            // Lookup is by name only, so the entry must exist from FillChangedPropertyDictionary
            // or the indexer throws KeyNotFoundException; marking the same property twice still
            // counts once.
            _ChangedPropertyDictionary[prop.Name]._IsChangedProperty = true;
        }

        public int CountChanges()
        {
            // Example: after filling a type with five properties and marking two different ones,
            // this returns 2.
            int c = 0;
            foreach (KeyValuePair<string, PropertyMappingIsChangedBoolean> pair in changedPropertyDictionary)
            {
                if (pair.Value._IsChangedProperty)
                {
                    ++c;
                }

            }

            return c;
        }


        public List<PropertyInfo> GetChangedProperties()
        {
            List<PropertyInfo> returnList = new List<PropertyInfo>();

            foreach (KeyValuePair<string, PropertyMappingIsChangedBoolean> pair in changedPropertyDictionary)
            {
                if (pair.Value._IsChangedProperty)
                {

                    returnList.Add(pair.Value._Property);
                }

            }

            return returnList;
        }

        public List<PropertyInfo> GetProperties()
        {
            List<PropertyInfo> returnList = new List<PropertyInfo>();

            foreach (KeyValuePair<string, PropertyMappingIsChangedBoolean> pair in changedPropertyDictionary)
            {
                returnList.Add(pair.Value._Property);
            }

            return returnList;
        }



    }
}
