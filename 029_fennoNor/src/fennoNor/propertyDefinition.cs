/*
 * Describes a single property by its type and a list of string values, with name handling that
 * depends on the serialization version. propertyDefinitionDisplay shows such a definition by its
 * name.
 */
using caldero;
using System.Collections.Generic;

namespace fennoNor
{
    public class propertyDefinitionDisplay : propertyDefinition
    {
        public propertyDefinitionDisplay()
        {

        }
        public override string ToString()
        {
            return _name;
        }
    }

    public class propertyDefinition : garvotorPropertyCategorieBase, SerializationInterface
    {
        protected PropertyTypes _propertyType;
        protected List<string> _valueList = new List<string>();

        public propertyDefinition()
        {

        }

        public PropertyTypes PropertyType
        {
            get { return _propertyType; }
            set { _propertyType = value; }
        }
        public List<string> ValueList
        {
            get { return _valueList; }
            set { _valueList = value; }
        }

        public override string DisplayType => "Allgemeine Eigenschaft";

        public override IEnumerable<garvotorPropertyContainer> GetContainers() { yield break; }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The branches follow the stored data's version. Version 3 delegates the name to the
            // base class after the type and values. Version 2 stores the type, then the name, then
            // the values. Version 1 has no type, so _propertyType keeps its default.
            cb.HandleVersion(3);
            if(cb.SerializationVersion>= 3)
            {
                _propertyType =(PropertyTypes)cb.AddEnum((int)_propertyType);

                // The ref lets the callback replace _valueList when reading.
                cb.AddGenericValueListString(ref _valueList);
                base.DefineSerializationData(cb);

            }
            else if(cb.SerializationVersion >= 2)
            {
                _propertyType = (PropertyTypes)cb.AddEnum((int)_propertyType);
                cb.AddString(ref _name);
                cb.AddGenericValueListString(ref _valueList);
            }
            else
            {
                cb.AddString(ref _name);
                cb.AddGenericValueListString(ref _valueList);
            }
        }
    }
}
