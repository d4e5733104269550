/*
 * Integer property holding an Int32 that is serialized ahead of the shared PropertyBase fields and
 * converted to and from object only for int and PropertyInteger values.
 */
using selneVo;
using caldero;
using System;

namespace selneVo
{
    public class PropertyInteger : PropertyBase, SerializationInterface, IProperty<System.Int32>
    {
        private System.Int32 internalValue = 0;

        public PropertyInteger()
            : base() { }
        public PropertyInteger(bool isFix) : base(isFix) { }
        public PropertyInteger(string name, int value, string comment = "", bool isActive = true, bool isFix = true, PropertySources propertySource = PropertySources.Default)
            : base(name, comment, isActive, isFix, propertySource)
        {
            this.internalValue = value;
        }
        public override string TypeDisplayName
        {
            get { return "integer"; }
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddInt(ref internalValue);
            base.DefineSerializationData(cb);
        }
        public System.Int32 Value
        {
            get { return internalValue; }
            set { internalValue = value; }
        }
        public override string GetDisplayString()
        {
            return Name + ": " + this.Value.ToString();
        }
        public override Object GetValue()
        {
            return Value;
        }
        public override string GetValueString()
        {
            // The int is widened to double for FormatHelper; whole numbers have no separator, so
            // 42 gives "42".
            return FormatHelper.GetValueString(Value);
        }
        public override string XMLGetTypeString()
        {
            return "integer";
        }
        public override void SetValue(object obj)
        {
            // Only an exact boxed int matches; a boxed long, short, double or a numeric string is
            // ignored, so callers must convert first.
            if (obj is int)
            {
                Value = (int)obj;
            }
            else if (obj is PropertyInteger)
            {
                Value = ((PropertyInteger)obj).Value;
            }
        }

        public override PropertyBase CloneBase()
        {
            // Name is read through its prefixing getter, so the copy stores the prefixed name as
            // its raw name.
            return new PropertyInteger(Name, Value, Comment, IsActive, IsFix, PropertySource);
        }
    }
}
