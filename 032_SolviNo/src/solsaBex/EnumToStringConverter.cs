/*
 * Converts enum values to and from strings through their Description attributes, for the one enum
 * type given to the constructor. A member with no description falls back to its member name.
 */
using System;
using System.ComponentModel;



namespace solsaBex
{
	public class EnumToStringConverter : EnumConverter
	{
		private Type _enumType;

		public EnumToStringConverter(Type type) : base(type)
		{
			_enumType = type;
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
		{
			return destType == typeof(string);
		}

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            // The value's member name selects the field whose Description is read; for example,
            // BillingCriteriaType.Kostentraeger yields "Kostenträger".
            DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(_enumType.GetField(Enum.GetName(_enumType, value)), typeof(DescriptionAttribute));
            return attribute != null ? attribute.Description : value.ToString();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Descriptions are compared by exact, case-sensitive equality. Fields without a
            // DescriptionAttribute are skipped.
            foreach (var fi in _enumType.GetFields())
            {
                var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
                if (attribute != null)
                    if ((string)value == attribute.Description)
                        return Enum.Parse(_enumType, fi.Name);
            }
            // When no description matched, the text is parsed as a member name, and Enum.Parse
            // throws ArgumentException for an unknown name.
            return Enum.Parse(_enumType, (string)value);
        }
    }
}
