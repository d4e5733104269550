/*
 * Double property and a subclass that adds a unit string. PropertyDouble keeps the number, writes
 * it before the PropertyBase fields, formats it with a dot as decimal separator and accepts
 * several input types in SetValue. PropertyDoubleWithUnit reuses all of that and appends its unit
 * after the complete PropertyDouble data.
 */
using System;
using System.Globalization;
using selneVo;
using fennoNor;
using caldero;

namespace selneVo
{
    public class PropertyDoubleWithUnit : PropertyDouble, IPropertyWithUnit
    {

        public PropertyDoubleWithUnit()
            : base() { }
        public PropertyDoubleWithUnit(string name, double value, string unitVal, string comment = "", bool isActive = true, bool isFix = true, PropertySources propertySource = PropertySources.Default)
            : base(name, value, comment, isActive, isFix, propertySource)
        {
            Unit = unitVal;
        }

        public override string TypeDisplayName
        {
            get { return "DoubleWithUnit"; }
        }

        /// <summary>
        /// Stays null after the parameterless constructor until serialization or a caller sets it.
        /// </summary>
        public string Unit
        {
            get;
            set;
        }

        public override PropertyBase CloneBase()
        {
            return new PropertyDoubleWithUnit(Name, Value, Unit, Comment, IsActive, IsFix, PropertySource);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Base data comes first and then its own version and unit, the reverse of the
            // value-then-base order in PropertyDouble, so the unit is the last item written for
            // this type.
            base.DefineSerializationData(cb);
            cb.HandleVersion(1);
            switch (cb.SerializationVersion)
            {
                case 1:
                    Unit = cb.AddString(Unit);
                    break;
            }
        }
    }

    public class PropertyDouble : PropertyBase, SerializationInterface, IProperty<System.Double>
    {
        private double internalValue = 0;

        public PropertyDouble()
            : base() { }
        public PropertyDouble(bool isFix) : base(isFix) { }
        public PropertyDouble(string name, double value, string comment = "", bool isActive = true, bool isFix = true, PropertySources propertySource = PropertySources.Default)
            : base(name, comment, isActive, isFix, propertySource)
        {
            this.internalValue = value;
        }
        public override string TypeDisplayName
        {
            get { return "double"; }
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref internalValue);
            base.DefineSerializationData(cb);
        }
        public System.Double Value
        {
            get { return internalValue; }
            set { internalValue = value; }
        }
        public override string GetDisplayString()
        {
            return Name + ": " + garvotorFormat.format(this.Value, 3);
        }
        public override System.Object GetValue()
        {
            return Value;
        }
        public override string GetValueString()
        {
            // FormatHelper replaces a comma with a dot, so 1.5 under a German culture yields
            // "1.5"; SetValue reads this form back through its invariant-culture parse.
            return FormatHelper.GetValueString(Value);
        }
        public override string XMLGetTypeString()
        {
            return "double";
        }
        public override void SetValue(System.Object obj)
        {
            // Input is tried as double, PropertyDouble, decimal and string, in that order; a boxed
            // int, null or anything else is ignored and the value stays unchanged.
            if (obj is Double)
            {
                double tmpValue = (double)obj;
                this.Value = tmpValue;
            }
            else
            {
                PropertyDouble pd = obj as PropertyDouble;
                if (pd != null)
                {
                    this.Value = pd.Value;
                }
                else if (obj is Decimal)
                {
                    decimal tmpValue = (decimal)obj;
                    // The decimal-to-double conversion can round values that need more digits than
                    // a double holds.
                    this.Value = (double)tmpValue;
                }
                else
                {
                    string v = obj as string;
                    // With NumberStyles.Float a comma is not allowed, so "1,5" fails the invariant
                    // parse and is read as 1.5 only if the current culture uses a comma as decimal
                    // separator; text that fails both parses is ignored.
                    if (v != null)
                    {
                        // GetValueString writes a dot, so the invariant culture is tried first
                        // and the current culture second.
                        if (double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out double result)
                            || double.TryParse(v, out result))
                        {
                            this.Value = result;
                        }
                    }
                }
            }
        }

        public override PropertyBase CloneBase()
        {
            return new PropertyDouble(Name, Value, Comment, IsActive, IsFix, PropertySource);
        }
    }
}
