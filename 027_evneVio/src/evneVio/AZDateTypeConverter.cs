using System;
using System.ComponentModel;
using System.Globalization;

namespace evneVio
{
    /// <summary>
    /// Converter of the billing period date, kept as text: a date picked in AZDateTypeEditor
    /// becomes its short date text.
    /// </summary>
    public class AZDateTypeConverter : StringConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(DateTime) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is DateTime date)
                return date.ToString("d", culture ?? CultureInfo.CurrentCulture);
            return base.ConvertFrom(context, culture, value);
        }
    }
}
