using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace telnezo
{
    /// <summary>
    /// To be applied on property, which contains the name
    /// The first property with this Name is used as SearchObjectName
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SearchObjectName : System.Attribute
    {
        public SearchObjectName()
        {
        }
    }

    /// <summary>
    /// A List which can Search Objects not only by index,
    /// but also by a name propertym which must be denoted with Attribute
    /// <para/>
    /// Optionally the object can be stored in a fast Dictionary
    /// with a boolan weth flag
    /// </summary>
    /// <typeparam name="T">Generic name for the objects to store</typeparam>
    public class NamedList<T> : List<T> where T : new()
    {
        //
        // Dictionary Data
        //
        private Boolean UseDictionary;
        /// <summary>
        /// Keyed by the name string; a duplicate name makes Add or AddRange throw after the item is
        /// already in the list.
        /// </summary>
        private Dictionary<Object, T> NamedDictionary;
        //
        // Property name and Info
        //
        private String NameOfProperty = String.Empty;

        private PropertyInfo NamePropertyInfo;
        //
        // Construktor, searchs the NameProperty with attribute
        //
        public NamedList()
        {
            // When several properties carry the attribute, the last one found wins; none leaves
            // NamePropertyInfo null.
            typeof(T).GetProperties().ToList().ForEach(member =>
            {
                member.GetCustomAttributes(true).ToList().ForEach(attr =>
                {
                    if (attr is SearchObjectName)
                    {
                        NameOfProperty = member.Name;
                        NamePropertyInfo = typeof(T).GetProperty(NameOfProperty);
                    }
                });
            });
        }

        //
        // Construktor, with Name definition and optionally dictinoary forr search
        //
        public NamedList(String name, Boolean useDictionary = false)
        {
            NameOfProperty = name;
            NamePropertyInfo = typeof(T).GetProperty(NameOfProperty);
            UseDictionary = useDictionary;
            if (UseDictionary)
            {
                NamedDictionary = new Dictionary<Object, T>();
            }
        }
        //
        // Get name from Object
        //
        private String GetNameValue(Object obj)
        {
            // Throws if the name property holds null.
            return (NamePropertyInfo.GetValue(obj, null).ToString());
        }
        
        // 
        // Set name of object
        //
        private void SetNameValue(Object obj, String name)
        {
            NamePropertyInfo.SetValue(obj, name, null);
        }

        //
        // Get Object by name
        //
        public T GetObject(String name)
        {
            // Linear search returning the first match, or default(T) when none matches; the
            // dictionary is not consulted.
            return Find(item => GetNameValue(item) == name);
        }

        //
        // Standard Operator for direct access
        //
        public T this[String name]
        {
            get
            {
                return GetObject(name);
            }
           
        }
        //
        // override add
        //
        new public void Add(T item)
        {
            base.Add(item);
            //
            // Add also in dictionary
            //
            if (NamedDictionary != null)
            {
                NamedDictionary.Add(GetNameValue(item), item);
            }
        }
        //
        // Override AddRange
        //
        new public void AddRange(IEnumerable<T> collection)
        {
            // The collection is copied once, so a one-shot sequence is added to both.
            List<T> items = new List<T>(collection);
            base.AddRange(items);
            //
            // Add also in dictionary
            //
            if (NamedDictionary != null)
            {
                foreach (T item in items)
                {
                    NamedDictionary.Add((GetNameValue(item)), item);

                }
            }
        }
        //
        // New operation: get or create an element
        public T GetOrCreate(String name)
        {
            T getObj = GetObject(name);
            // Relies on default(T) being null, so for value types a missing name is never
            // detected.
            if (getObj == null)
            {
                getObj = new T();
                SetNameValue(getObj, name);
                this.Add(getObj);
                 
             }
            return getObj;
        }
        //
        // Is the object with name available
        //
        public Boolean Contains(String name)
        {
            return (GetObject(name) != null);
        }
        //
        // Remove object, in this case we have to remove it also from the dictionary
        //
        new public Boolean Remove(T item)
        {
            RemoveDictionaryObject(item);
            return base.Remove(item);
        }

        //
        // Remove all objects with a predicate, in this case we have to remove also from the dictionary
        //
        new public int RemoveAll(Predicate<T> match)
        {
            // Snapshots matches first, because removing while FindAll enumerates would invalidate
            // it.
            List<T> removeList = FindAll(match);
            int retVal = removeList.Count;
            for (int i = 0; i < removeList.Count; i++)
            {
                // Remove already clears the dictionary entry; the second call finds nothing.
                Boolean removed=Remove(removeList[i]);
                RemoveDictionaryObject(removeList[i]);
            }
            removeList = null;
            return retVal;
        }
        //
        // Remove object by index, in this case we have to remove also from the dictionary
        //
        new public void RemoveAt(int index)
        {
            // The item must be read before base.RemoveAt shifts the indexes.
            RemoveDictionaryObject(this[index]);
            base.RemoveAt(index);

        }
        //
        // Remove a range by count, in this case we have to remove also from the dictionary
        //
        new public void RemoveRange(int index, int count)
        {
            if (UseDictionary)
            {
                for (int i = index; i < index + count; i++)
                {
                    RemoveDictionaryObject(this[i]);
                }
            }
            base.RemoveRange(index, count);
            
        }
        //
        // Clear all objects, in this case we have to clear also the dictionary
        //
        new public void Clear()
        {
            base.Clear();
            if (NamedDictionary != null)
            {
                NamedDictionary.Clear();
            }
        }
        //
        // Remove the ovbject with a tpye argument also from the dictionary
        //
        public void RemoveDictionaryObject(T removeobj)
        {
            if (UseDictionary)
            {
                // Scans all entries by value, so removal is linear in the dictionary size.
                var elementsToRemove = NamedDictionary.Where(kvp => kvp.Value.Equals(removeobj)).ToList();
                foreach (var element in elementsToRemove)
                {
                    Boolean removed = NamedDictionary.Remove(element.Key);
                }
            }
        }

        //
        // Sort the list by Name in alphabetic order
        //
        public void SortByName()
        {
            // Ordinal-culture string CompareTo on names; a null name throws.
            Sort((t1, t2) => GetNameValue(t1).CompareTo(GetNameValue(t2)));
        }
    }
}
