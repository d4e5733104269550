/*
 * Turns any enum value into its Description text, or into its member name when it has none. The
 * attribute is read from the value's own runtime type, so one parameterless instance serves every
 * enum, unlike EnumToStringConverter, which is bound to a single type. Conversion from other types
 * is handed to the base TypeConverter.
 */
using System;
using System.ComponentModel;

namespace solsaBex
{
    public class EnumToStringUsingDescription : System.ComponentModel.TypeConverter
    {
        public EnumToStringUsingDescription()
        { }

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            // Only the exact type System.Enum counts here, not a concrete enum type such as
            // BillingCriteriaType.
            return (sourceType.Equals(typeof(System.Enum)));
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType.Equals(typeof(string)));
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context,
                                            System.Globalization.CultureInfo culture,
                                            object value)
        {
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context,
                                          System.Globalization.CultureInfo culture,
                                          object value,
                                          Type destinationType)
        {
            if (!destinationType.Equals(typeof(string)))
            {
                throw new System.ArgumentException("Can only convert to string.", "destinationType");
            }

            // The value must be a non-null instance of a concrete enum, whose direct base type is
            // System.Enum.
            if (!value.GetType().BaseType.Equals(typeof(System.Enum)))
            {
                throw new System.ArgumentException("Can only convert an enumeration.", "value");
            }

            string name = value.ToString();

            // Only the first DescriptionAttribute is used, and inherited attributes are not
            // searched.
            object[] attribute = value.GetType().GetField(name).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            return attribute.Length == 0 ? name : ((System.ComponentModel.DescriptionAttribute)attribute[0]).Description;

        }
    }
}
