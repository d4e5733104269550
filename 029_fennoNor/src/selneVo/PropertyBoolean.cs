/*
 * Boolean property: the value is kept in one field, serialized ahead of the common PropertyBase
 * fields, and exposed both typed through Value and untyped through GetValue and SetValue.
 */
using selneVo;
using caldero;
using System;

namespace selneVo
{
    public class PropertyBoolean : PropertyBase, SerializationInterface, IProperty<System.Boolean>
    {
        private bool internalValue = false;

        public PropertyBoolean()
            : base() { }
        public PropertyBoolean(bool isFix) : base(isFix) { }
        public PropertyBoolean(string name, bool value, string comment = "", bool isActive = true, bool isFix = true, PropertySources propertySource = PropertySources.Default)
            : base(name, comment, isActive, isFix, propertySource)
        {
            this.internalValue = value;
        }
        public override string TypeDisplayName
        {
            get { return "boolean"; }
        }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The own version marker and value come before base.DefineSerializationData, so on
            // reading the bool is taken from the stream before the name and the other shared
            // fields.
            cb.HandleVersion(1);
            cb.AddBool(ref internalValue);
            base.DefineSerializationData(cb);
        }
        public System.Boolean Value
        {
            get { return internalValue; }
            set { internalValue = value; }
        }
        public override string GetDisplayString()
        {
            return Name + ": " + this.Value.ToString();
        }
        public override System.Object GetValue()
        {
            return Value;
        }
        public override string GetValueString()
        {
            // Uses bool.ToString, giving "True" or "False" regardless of culture.
            return FormatHelper.GetValueBool(Value);
        }
        public override string XMLGetTypeString()
        {
            return "boolean";
        }
        public override void SetValue(System.Object obj)
        {
            // Only a boxed bool or another PropertyBoolean changes the value; null, strings such
            // as "true" and any other type leave it as it is.
            if (obj is bool)
            {
                Value = (bool)obj;
            }
            else if (obj is PropertyBoolean)
            {
                Value = ((PropertyBoolean)obj).Value;
            }
        }

        public override PropertyBase CloneBase()
        {
            return new PropertyBoolean(Name, Value, Comment, IsActive, IsFix, PropertySource);
        }
    }
}
