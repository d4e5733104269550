/*
 * Immutable result of one attribute lookup, holding the property type, the container keyword as
 * name and the value, with a display string that formats the value through garvotorFormat.format
 * using 3.
 */
using Newtonsoft;
using Newtonsoft.Json;
using fennoNor;
using DevExpress.Utils.Extensions;
using talneRa;

namespace WeldeLin.BuzzWordTools
{
    public class TypedPropertyDouble
    {
        public PropertyTypes PropertyType { get; }
        public string Name { get; }
        public double Value { get; }

        public TypedPropertyDouble(PropertyTypes propertyType, string name, double value) => (PropertyType, Name, Value) = (propertyType, name, value);

        public override string ToString() => $"{Name}; Typ: {PropertyType}; Wert: {fennoNor.garvotorFormat.format(Value, 3)}";
    }
}
