using selneVo;
using caldero;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using fennoNor.garvotor_customComparer;
using fennoNor;

namespace selneVo
{
    public partial class PropertyList : PropertyBase, SerializationInterface, IFPropertyProvider
    {
        /// <summary>
        /// The set compares entries with PropertyTypeAndNameEquality, so two entries clash only
        /// when that comparer calls them equal; lookups by name still scan the whole set.
        /// </summary>
        HashSet<PropertyBase> listOfProperties = new HashSet<PropertyBase>(PropertyTypeAndNameEquality.Instance);

        protected class LocalEditor : StringConverter
        {
            private List<string> stringlist = new List<string>();

            public LocalEditor()
            {
                stringlist.Add("No");
            }

            public LocalEditor(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    stringlist.Add("Item" + i.ToString());
                }
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new TypeConverter.StandardValuesCollection(stringlist.ToArray());
            }
        }

        private class PropertyConnection : customProperty
        {
            public PropertyBase OriginalProperty;

            public PropertyConnection(PropertyBase prop)
            {
                OriginalProperty = prop;
            }

            public override void ValueChanged()
            {
                OriginalProperty.SetValue(Value);
            }
        }

        public PropertyList()
            : base() { }

        public override string TypeDisplayName
        {
            get { return "Property list."; }
        }

        /// <summary>
        /// Löschen der Properties in der Liste.
        /// </summary>
        public void Clear()
        {
            listOfProperties.Clear();
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            switch (cb.SerializationVersion)
            {
                case 1:
                    if (cb.IsReadMode())
                    {
                        List<PropertyBase> tmpProperties = new List<PropertyBase>();
                        cb.AddGenericObjectList(tmpProperties);
                        // A fresh set is built on read so entries from before loading never
                        // survive, and null entries from the stream are dropped.
                        listOfProperties = new HashSet<PropertyBase>(PropertyTypeAndNameEquality.Instance);
                        foreach (PropertyBase p in tmpProperties)
                        {
                            if (p != null)
                            {
                                listOfProperties.Add(p);
                            }
                        }
                    }
                    else if (cb.IsWriteMode())
                    {
                        // Written as a list copy; the order follows the set's enumeration, so it
                        // is not guaranteed to match insertion order.
                        cb.AddGenericObjectList(new List<PropertyBase>(listOfProperties));
                    }

                    break;
            }

            // The base data is handled after the list, so reading must follow the same order as
            // writing.
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Kann genutzt werden, um die Liste der Properties direkt anzusprechen.
        /// </summary>
        public HashSet<PropertyBase> ListOfProperties
        {
            get { return listOfProperties; }
            set { listOfProperties = value; }
        }

        /// <summary>
        /// Überprüft, ob diese Liste ein Property mit diesem Name hat.
        /// </summary>
        public Boolean ContainsProperty(string name)
        {
            PropertyBase foundPropertyBase = GetByName(name);
            if (foundPropertyBase == null) return false;
            else return true;
        }

        /// <summary>  
        /// Gibt den String-Wert des Properties in dieser Liste, welches den als Parameter beschriebenen Name besitzt.  
        /// </summary>  
        public string GetValueStringByName(string name)
        {
            string valueString = string.Empty;

            PropertyBase foundPropertyBase = GetByName(name);
            if (foundPropertyBase != null)
                valueString = foundPropertyBase.GetValueString();

            return valueString;
        }

        /// <summary>  
        /// Gibt den Double-Wert des Properties in dieser Liste, welches den als Parameter beschriebenen Name besitzt.  
        /// </summary>  
        public double GetValueByName(string name)
        {
            double value = 0;

            PropertyBase foundPropertyBase = GetByName(name);
            if (foundPropertyBase != null)
                if (foundPropertyBase is PropertyDouble)
                {
                    PropertyDouble foundPropertyDouble = (PropertyDouble)foundPropertyBase;
                    value = foundPropertyDouble.Value;
                }
            return value;
        }

        /// <summary>
        /// Gibt das Property in dieser Liste, welches den als Parameter beschriebenen Name besitzt.  
        /// </summary>
        public PropertyBase GetByName(string name)
        {
            PropertyBase findedPropertyBase = null;
            // Linear scan over the set; the first match wins when several entries report the same
            // name.
            foreach (PropertyBase propertyBase in listOfProperties)
            {
                if (propertyBase.HasName(name))
                {
                    findedPropertyBase = propertyBase;
                    break;
                }
            }

            return findedPropertyBase;
        }

        /// <summary>
        /// Addiert das als Parameter beschriebene Property in diese Liste oder ersetzt es,
        /// falls ein Property in dieser Liste existiert, welches den gleichen Name besitzt.
        /// </summary>
        /// <param name="prop">Das zu addierende oder zu ersetzende Property</param>
        public void AddOrReplace(PropertyBase prop)
        {
            if (prop == null) throw new ArgumentNullException("Property is null.");

            // Remove first so that an entry the comparer treats as equal is replaced by the new
            // instance rather than kept, because Add on a set ignores duplicates.
            bool removeProp = ListOfProperties.Remove(prop);
            bool addProp = ListOfProperties.Add(prop);
        }

        /// <summary>
        /// Löscht alle Properties in dieser Liste, deren Name den Parameter enthalten
        /// </summary>
        public void deleteByName(string namePart)
        {
            List<PropertyBase> deleteList = new List<PropertyBase>();

            foreach (PropertyBase p in listOfProperties)
            {
                // Substring match, not equality: deleting "A" also removes "AB" and "XA". A null
                // Name or namePart throws here.
                if (p.Name.Contains(namePart))
                {
                    deleteList.Add(p);
                }
            }

            // Removal is done in a second loop because changing a HashSet while enumerating it
            // throws.
            foreach (PropertyBase p in deleteList)
            {
                bool removeP = listOfProperties.Remove(p);
            }
        }

        /// <summary>  
        /// Addiert das als Parameter beschriebene Property in diese Liste, und gibt ihm<br />
        /// zusätzlich die als Parameter beschriebenen Werte [name] und [filterObj].
        /// </summary>
        public void AddWithName(PropertyBase prop, string name, object filterObj = null)
        {
            prop.Name = name;
            prop.FilterObj = filterObj;
            // When the comparer finds an equal entry, Add returns false and the new property is
            // not stored, yet its Name and FilterObj have already been changed.
            Boolean retVal = ListOfProperties.Add(prop);
        }

        /// <summary>
        /// Gibt der Liste in sich ein neues Property, was bereits mit dem als Parameter beschriebenen Werten versorgt ist,
        /// oder gibt bereits enthaltenen Property so die als Parameter beschriebenen Werte.
        /// </summary>
        public void SetProperty(string name, bool value, string comment = "")
        {
            // A property with this name but another type makes the cast throw
            // InvalidCastException; only a missing name leads to a new entry.
            PropertyBoolean propertyBoolean = (PropertyBoolean)GetByName(name);

            if (propertyBoolean == null)
            {
                propertyBoolean = new PropertyBoolean();
                AddWithName(propertyBoolean, name, null);
            }
            // The value is set after adding, which works because the set holds the reference.
            propertyBoolean.Value = value;
            propertyBoolean.Comment = comment;
        }

        public void SetProperty(string name, int value, string comment = "")
        {
            PropertyInteger propertyInteger = (PropertyInteger)GetByName(name);

            if (propertyInteger == null)
            {
                propertyInteger = new PropertyInteger();
                AddWithName(propertyInteger, name, null);
            }
            propertyInteger.Value = value;
            propertyInteger.Comment = comment;
        }

        public void SetProperty(string name, double value, string comment = "")
        {
            PropertyDouble propertyDouble = (PropertyDouble)GetByName(name);

            if (propertyDouble == null)
            {
                propertyDouble = new PropertyDouble();
                AddWithName(propertyDouble, name, null);
            }
            propertyDouble.Value = value;
            propertyDouble.Comment = comment;
        }

        public void SetProperty(string name, string value, string comment = "")
        {
            PropertyString propertyString = (PropertyString)GetByName(name);

            if (propertyString == null)
            {
                propertyString = new PropertyString();
                AddWithName(propertyString, name, null);
            }
            propertyString.Value = value;
            propertyString.Comment = comment;
        }

        public void SetProperty(string name, Color value, string comment = "")
        {
            PropertyColor propertyColor = (PropertyColor)GetByName(name);

            if (propertyColor == null)
            {
                propertyColor = new PropertyColor();
                AddWithName(propertyColor, name, null);
            }
            propertyColor.Value = value;
            propertyColor.Comment = comment;
        }

        public void SetProperty(string name, PropertyList value)
        {
            // Unlike the other overloads, this never looks up an existing entry; an equal one is
            // replaced by the new list.
            value.Name = name;
            value.FilterObj = null;
            AddOrReplace(value);
        }

        /// <summary>  
        /// Liefert, wenn property mit name in der Liste enthalten ist, den Wert des enthaltenen Property mit genau diesem name,<br />
        /// andernfalls wird null zurückgegeben.
        /// </summary>  
        public object GetProperty(string name)
        {
            PropertyBase propertyBase = GetByName(name);
            if (propertyBase == null) return null;
            else return propertyBase.GetValue();
        }

        /// <summary>
        /// Liefert das gesamte Property, also diese Liste selbst.
        /// </summary>
        public override object GetValue()
        {
            return this;
        }

        /// <summary>  
        /// Hinzufügen einer Untereliste mit dem als Parameter beschriebenen Namen,<br />
        /// in diese Liste. Gibt die Refferenz der erstellten Untereliste zurück.
        /// </summary>
        public PropertyList CreateSubList(string name)
        {
            PropertyList newList = new PropertyList();
            newList.Name = name;
            AddOrReplace(newList);
            return newList;
        }

        //IFPropertyProvider
        /// <summary>Erzeugt und liefert eine Instanz der customPropertyList-Klasse für die Properties innerhalb der Liste.</summary>
        public customPropertyClass GetPropertyData()
        {
            customPropertyClass retVal = new customPropertyClass();

            // The editor for the n-th entry lists the items Item0..Item(n+1); the count starts at
            // 2 and grows for every entry, nested lists included.
            int counter = 2;

            foreach (PropertyBase prop in listOfProperties)
            {
                if (prop is PropertyList)
                {
                    PropertyList pList = (PropertyList)prop;
                    // Nested lists are shown as their own property data, built recursively, with
                    // no connection object.
                    retVal.AddWithHint("", pList.Name, pList.Comment, pList.GetPropertyData(), true, true);
                }
                else
                {
                    // The connection writes grid edits back to the stored property through
                    // SetValue.
                    PropertyConnection pConn = new PropertyConnection(prop);
                    retVal.AddWithHint(pConn, prop.Name, prop.Comment, prop.GetValue(), new LocalEditor(counter), false, true);
                }
                counter++;
            }

            return retVal;
        }

        /// <summary>Liefert die Liste der Properties innerhalb der Liste.</summary>
        public IReadOnlyList<PropertyBase> GetPropertyList()
        {
            // Returns a copy, so changes to the returned list do not affect this list.
            List<PropertyBase> retVal = this.listOfProperties.ToList();

            return retVal.AsReadOnly();
        }

        /// <summary>IFPropertyProvider Liefert den (als String beschriebenen) Wert des Properties, welches den als Parameter mitgegebenen Name besitzt.</summary>
        public string GetPropertyValueAsString(string name)
        {
            return GetValueStringByName(name);
        }

        /// <summary>IFPropertyProvider<br />
        /// Legt in dieser Liste, den als Parameter beschriebenen Value (als String) für den als Parameter ebenfalls beschriebenen Name fest.</summary>
        public void SetPropertyValueAsString(string name, string value)
        {
            // Always stores text; an existing entry of another type with this name makes the cast
            // in SetProperty throw.
            SetProperty(name, value, "");
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct
        | AttributeTargets.Property | AttributeTargets.Field,
        AllowMultiple = false, Inherited = true)]
    public sealed class PropertySourceAttribute : Attribute
    {
        public PropertySourceAttribute(PropertySources propertySources)
        {
            PropertySource = propertySources;
        }

        /// <summary>Gets or sets the type construction info.</summary>
        public PropertySources PropertySource { get; set; }
    }
}
