/*
 * Color property that stores the color as a 32-bit ARGB integer, so serialization needs only
 * AddInt and Value rebuilds a Color on every read.
 */
using System;
using caldero;

namespace selneVo
{
    public class PropertyColor : PropertyBase, SerializationInterface, IProperty<System.Drawing.Color>
    {
        /// <summary>
        /// ARGB value; the default 0 is fully transparent black.
        /// </summary>
        private int internalValue = 0;

        public PropertyColor()
            : base() { }
        public PropertyColor(bool isFix) : base(isFix) { }
        public PropertyColor(string name, System.Drawing.Color value, string comment = "", bool isActive = true, bool isFix = true, PropertySources propertySource = PropertySources.Default)
            : base(name, comment, isActive, isFix, propertySource)
        {
            internalValue = value.ToArgb();
        }
        public PropertyColor(string name, int valueARGB, string comment = "", bool isActive = true, bool isFix = true, PropertySources propertySource = PropertySources.Default)
            : base(name, comment, isActive, isFix, propertySource)
        {
            internalValue = valueARGB;
        }
        public override string TypeDisplayName
        {
            get { return "color"; }
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddInt(ref internalValue);
            base.DefineSerializationData(cb);
        }
        public System.Drawing.Color Value
        {
            // FromArgb yields an unnamed color, so Color.Red set here reads back with the same
            // ARGB value (-65536) but with IsKnownColor false.
            get { return System.Drawing.Color.FromArgb(internalValue); }
            set { internalValue = value.ToArgb(); }
        }
        public override string GetDisplayString()
        {
            // Because Value is unnamed, Name is the hex ARGB text, e.g. "ffff0000" for red, not
            // "Red".
            return Name + ": " + Value.Name;
        }
        public override Object GetValue()
        {
            return this.Value;
        }
        public override string GetValueString()
        {
            // Color.ToString of the rebuilt color, e.g. "Color [A=255, R=255, G=0, B=0]" for red.
            return System.Drawing.Color.FromArgb(internalValue).ToString();
        }
        public override string XMLGetTypeString()
        {
            return "color";
        }
        public override void SetValue(System.Object obj)
        {
            // Accepts a Color or another PropertyColor; an int ARGB value, null or any other
            // object is ignored and the stored color stays unchanged.
            if (obj is System.Drawing.Color)
            {
                this.Value = (System.Drawing.Color)obj;
            }
            else if (obj is PropertyColor)
            {
                this.Value = ((PropertyColor)obj).Value;
            }
        }

        public override PropertyBase CloneBase()
        {
            // Value is rebuilt from ARGB, so the copy holds the same ARGB number as an unnamed
            // color.
            return new PropertyColor(Name, Value, Comment, IsActive, IsFix, PropertySource);
        }
    }
}
