/*
 * Keeps one lazily created PropertyList, which can be null, and passes every read and write
 * through Get(), so callers never see a null list. Only Clear reads the field directly. It leaves
 * a missing list missing, while every other member creates one first. DefineSerializationData
 * writes a version tag and then the nullable list, and stores the callback's result back into the
 * field.
 */
using System.Collections.Generic;
using System.Linq;
using caldero;

namespace selneVo
{
    public class PropertyContainer : SerializationInterface, IFPropertyProvider
    {
        private PropertyList propertyListObject;
        public PropertyContainer()
        {

        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The nullable variant is used because the list may never have been created; the
            // returned object replaces the field.
            this.propertyListObject = cb.AddObjectNullable(this.propertyListObject);
        }

        public void Clear()
        {
            // Uses a null-conditional so that clearing does not allocate a list that was never
            // created.
            this.propertyListObject?.Clear();
        }

        public void ClearOnlyFree()
        {
            // clean the list from all not fixed properties
            Get().ListOfProperties.RemoveWhere(p => !p.IsFix);
        }

        public PropertyList Get()
        {
            // The list is created on first access and is then reused by every later call.
            if (propertyListObject == null) { propertyListObject = new PropertyList(); }
            return propertyListObject;
        }

        public IReadOnlyList<PropertyBase> GetPropertyList()
        {
            // ToList makes a snapshot, so properties added or removed afterwards do not appear in
            // the returned read-only list.
            return this.Get().GetPropertyList().ToList().AsReadOnly();
        }

        public string GetPropertyValueAsString(string name)
        {
            return Get().GetPropertyValueAsString(name);
        }

        public void SetPropertyValueAsString(string name, string value)
        {
            Get().SetPropertyValueAsString(name, value);
        }

        public void AddProperty(PropertyBase prop)
        {
            Get().ListOfProperties.Add(prop);
        }

        public void DeleteProperty(PropertyBase prop)
        {
            Get().ListOfProperties.Remove(prop);
        }




    }
}
