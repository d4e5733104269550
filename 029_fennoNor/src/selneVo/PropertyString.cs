/*
 * String property whose text is serialized ahead of the shared PropertyBase fields and returned
 * unchanged by both GetValue and GetValueString.
 */
using caldero;
using System;

namespace selneVo
{
    public class PropertyString : PropertyBase, SerializationInterface, IProperty<System.String>
    {
        /// <summary>
        /// Starts empty; the Value setter and the full constructor both accept null.
        /// </summary>
        private System.String internalValue = "";

        public PropertyString()
            : base() { }
        public PropertyString(bool isFix) : base(isFix) { }
        public PropertyString(string name, string value, string comment = "", bool isActive = true, bool isFix = true, PropertySources propertySource = PropertySources.Default)
            : base(name, comment, isActive, isFix, propertySource)
        {
            this.internalValue = value;
        }
        public override string TypeDisplayName
        {
            get { return "string"; }
        }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref internalValue);
            base.DefineSerializationData(cb);

        }
        public System.String Value
        {
            get { return internalValue; }
            set { internalValue = value; }
        }
        public override string GetDisplayString()
        {
            // Concatenation turns a null Value into nothing, giving e.g. "Title: ".
            return Name + ": " + Value;
        }
        public override Object GetValue()
        {
            return Value;
        }
        public override string GetValueString()
        {
            return Value;
        }
        public override string XMLGetTypeString()
        {
            return "string";
        }
        public override void SetValue(object obj)
        {
            // A null argument matches neither branch, so SetValue(null) keeps the current text,
            // while Value = null clears it.
            if (obj is string)
            {
                Value = (string)obj;
            }
            else if (obj is PropertyString)
            {
                Value = ((PropertyString)obj).Value;
            }
        }

        public override PropertyBase CloneBase()
        {
            // Copies all shared fields; strings are immutable, so the copy and the original cannot
            // affect each other through Value.
            return new PropertyString(Name, Value, Comment, IsActive, IsFix, PropertySource);
        }
    }
}
