using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace selneVo
{
	///<summary>
	///CustomPropertyClass is a collection of CustomProperty objects 
	/// that can be inspected at runtime by other objects.
	/// </summary> 
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class customPropertyClass : customProperty, ICustomTypeDescriptor
    {
        /// <summary>
        /// Collection of customProperty entries. Implementing ICustomTypeDescriptor lets a property
        /// grid show each entry as its own row instead of the class members.
        /// </summary>
        public customPropertyClass()
        {

        }

        /// <summary>
        /// These overloads fill in the passed prop and append that same instance, so the caller's
        /// object is changed and stored by reference.
        /// </summary>
        public void Add(customProperty prop, string sName, object value, object editorType, bool bReadOnly, bool bVisible)
        {
            prop.Name = sName;
            prop.Value = value;
            prop.EditorType = editorType;
            prop.ReadOnly = bReadOnly;
            prop.Visible = bVisible;

            Add(prop);
        }

        public void AddWithHint(customProperty prop, string sName, string sHint, object value, object editorType, bool bReadOnly, bool bVisible)
        {
            prop.Name = sName;
            prop.Hint = sHint;
            prop.Value = value;
            prop.EditorType = editorType;
            prop.ReadOnly = bReadOnly;
            prop.Visible = bVisible;

            Add(prop);
        }

        public void Add(customProperty prop, string sName, object value, bool bReadOnly, bool bVisible)
        {
            prop.Name = sName;
            prop.Value = value;
            prop.ReadOnly = bReadOnly;
            prop.Visible = bVisible;

            Add(prop);
        }

        public void AddWithHint(customProperty prop, string sName, string sHint, object value, bool bReadOnly, bool bVisible)
        {
            prop.Name = sName;
            prop.Hint = sHint;
            prop.Value = value;
            prop.ReadOnly = bReadOnly;
            prop.Visible = bVisible;

            Add(prop);
        }

        /// <summary>
        /// Entries added without a category go to "Default".
        /// </summary>
        public void Add(string sName, object value, bool bReadOnly, bool bVisible)
        {
            Add(new customProperty("Default", sName, value, bReadOnly, bVisible));
        }

        public void AddWithHint(string sName, string sHint, object value, bool bReadOnly, bool bVisible)
        {
            Add(new customProperty("Default", sName, sHint, value, bReadOnly, bVisible));
        }

        public void Add(string sCategory, string sName, object value, bool bReadOnly, bool bVisible)
        {
            Add(new customProperty(sCategory, sName, value, bReadOnly, bVisible));
        }

        public void AddWithHint(string sCategory, string sName, string sHint, object value, bool bReadOnly, bool bVisible)
        {
            Add(new customProperty(sCategory, sName, sHint, value, bReadOnly, bVisible));
        }

        public override string ToString()
        {
            return "Custom Property Collection[" + List.Count.ToString();
        }

        public void Add(customProperty Value)
        {
            List.Add(Value);
        }

        /// <summary>
        /// Removes only the first entry with a matching name and does nothing if none matches.
        /// Returning right after Remove is required, because changing List during the foreach would
        /// throw on the next step.
        /// </summary>
        public void Remove(string Name)
        {
            foreach (customProperty prop in List)
            {
                if (prop.Name == Name)
                {
                    List.Remove(prop);
                    return;
                }
            }
        }

        /// <summary>
        /// Cast from CollectionBase storage. An index out of range throws.
        /// </summary>
        public customProperty this[int index]
        {
            get { return (customProperty)List[index]; }
            set { List[index] = value; }
        }

        #region TypeDescriptor Implementation

        /// <summary>
        /// Called to get the class name.
        /// </summary>
        public String GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        /// <summary>
        /// Called to get a collection of type attributes.
        /// </summary>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        /// <summary>
        /// Called to get the name of a component.
        /// </summary>
        public String GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        /// <summary>
        /// Called to get the type converter.
        /// </summary>
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        /// <summary>
        /// Called to get the default event.
        /// </summary>
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        /// <summary>
        /// Called to get the default property.
        /// </summary>
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        /// <summary>
        /// Called to get an editor.
        /// </summary>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        /// <summary>
        /// Called to get the events.
        /// </summary>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        /// <summary>
        /// Called to get the events.
        /// </summary>
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Called to get the properties of an attribute by constructing a custom collection.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // One descriptor per entry, in list order. The attributes are passed on to each
            // descriptor and are not used here to filter entries.
            PropertyDescriptor[] newProps = new PropertyDescriptor[this.Count];
            for (int i = 0; i < this.Count; i++)
            {
                customProperty prop = (customProperty)this[i];
                newProps[i] = new customPropertyDescriptor(ref prop, attributes);
            }

            return new PropertyDescriptorCollection(newProps);
        }

        /// <summary>
        /// Called to get the properties.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            // Returns the reflected members, not the entries. Only the overload with attributes
            // exposes the collection contents.
            return TypeDescriptor.GetProperties(this, true);
        }

        /// <summary>
        /// Called to get a property owner.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor is resolved against this collection.
            return this;
        }

        #endregion TypeDescriptor Implementation
    }
}
