/*
 * Helpers that turn enum values into display text and back, using each member's Description
 * attribute where present. The text falls back to the member name where a member has none.
 * GetDescription in Erweiterungsmethoden does the per-value lookup, and EnumTools and OwnEnumValue
 * build on it. SelroRo applies the same member-to-text rule inside a TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace fennoNor
{
    public static class EnumTools
    {
        /// <summary>
        /// Matches enumText against each value's ToString, which is the member name, so Description
        /// texts are ignored here. For example, "Red" finds Color.Red, while a description of "Rot"
        /// is not found and the method throws ArgumentException.
        /// </summary>
        public static T getEnumValByOwnText<T>(string enumText)
        {
            foreach (T name in Enum.GetValues(typeof(T)))
            {
                if (name.ToString() == enumText) { return name; }
            }
            throw new ArgumentException("EnumToolsGetEnumValExc", "enumText");
        }

        //Convert  description to Enum
        public static T GetENumValueFromDescription<T>(string description)
        {
            Type type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();

            foreach (var field in type.GetFields())
            {
                DescriptionAttribute attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null)
                {
                    if (attribute.Description == description) return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description) return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException("EnumToolsGetEnumValExc", "enumText");

        }
        /// <summary>
        /// Delegates to GetDescription below, so an undescribed value yields its member name.
        /// </summary>
        public static string GetDescriptionFromEnumVal(this Enum value)
        {
            return value.GetDescription();


        }
        /// <summary>
        /// Builds an OwnEnumValues list, whose ToString gives each value's description or its name.
        /// The method returns true on the first match.
        /// </summary>
        public static bool HasDescription<T>(string description)
        {
            OwnEnumValues valueList = new OwnEnumValues(typeof(T));
            foreach (var item in valueList.EnumValues)
            {
                if (item.ToString() == description) { return true; }
            }
            return false;
        }


    }

    /// <summary>
    /// Converts enum values to and from their Description text, with the member name as the
    /// fallback. It works only in the string direction.
    /// </summary>
    public class SelroRo : EnumConverter
    {
        Type _enumType;
        public SelroRo(Type type) : base(type)
        {
            _enumType = type;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            // Looks up the field by the value's name. The CanConvertFrom call then only tests
            // whether destType is string.
            DescriptionAttribute da = (DescriptionAttribute)Attribute.GetCustomAttribute(_enumType.GetField(
                Enum.GetName(_enumType, value)), typeof(DescriptionAttribute));
            if (CanConvertFrom(context, destType))
            {
                return (da != null) ? da.Description : value.ToString();
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        /// <summary>
        /// Tries Description texts first, then parses the input as a member name. Enum.Parse throws
        /// if neither matches.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            foreach (FieldInfo fi in _enumType.GetFields())
            {
                DescriptionAttribute da = (DescriptionAttribute)
            Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));

                if ((da != null) && ((string)value == da.Description))
                {
                    return Enum.Parse(_enumType, fi.Name);
                }
            }

            return Enum.Parse(_enumType, (string)value);
        }
    }

    public static class Erweiterungsmethoden
    {
        public static string GetDescription(this System.Enum value)
        {
            // Values that are combined flags or undefined numbers have no matching field, so they
            // give "unbekannt".
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null)
            {
                return "unbekannt";
            }
            // Get the Description attribute value for the enum value
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);


            if ((attributes != null) && (attributes.Length > 0))
            {
                return attributes[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }
        /// <summary>
        /// Reads the Description on the enum type itself rather than on the member. Without one it
        /// returns the value's name.
        /// </summary>
        public static string GetEnumerationTypeDescription(this System.Enum value)
        {
            Type enumType = value.GetType();            
            if (enumType == null)
            {
                return "unbekannt";
            }
            // Get the Description attribute value for the enum type
            DescriptionAttribute[] attributes = (DescriptionAttribute[])enumType.GetCustomAttributes(typeof(DescriptionAttribute), false);


            if ((attributes != null) && (attributes.Length > 0))
            {
                return attributes[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }

    }


}
