/*
 * Maps enum constants to the integer export values declared on them with FbsValueAttribute, and
 * maps those values back. Enum-to-number reads the attribute straight from the constant's field by
 * reflection. Number-to-enum goes through a dictionary per enum type that is built by reflection
 * on first use and then cached.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using WeldeLin;

namespace WeldeLin.EnunAttributes
{
    /// <summary>
    /// Read by reflection from the field of each enum constant; a constant carries at most one
    /// value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class FbsValueAttribute : Attribute
    {
        public FbsValueAttribute(int exportValue)
        {
            ExportValue = exportValue;
        }

        public int ExportValue { get; }
    }
    
    internal static class ExportValueConverter // convert garvotor enun values to fbs values and vice versa
    {
        
        /// <summary>
        /// Holds a map from export value to constant for each enum type, filled lazily by
        /// GetFBS_ExportValueMap; entries are never removed.
        /// </summary>
        private static Dictionary<Type, Dictionary<int, Enum>> _exportValuesToEnum = new Dictionary<Type, Dictionary<int, Enum>>();

        static Dictionary<int, Enum> GetFBS_ExportValueMap(Type t)
        {
            if (_exportValuesToEnum.TryGetValue(t, out Dictionary<int, Enum> result))
            {
                return result;
            }

            else
            {
                result = new Dictionary<int, Enum>();
                Dictionary<int, Enum> output = result;
                FieldInfo[] fields = t.GetFields();

                // An enum type also exposes an instance field that holds the underlying value, and
                // the FieldType check skips it so only the constants are mapped. If two constants
                // share an export value, Add throws and the map for that type is not cached.
                foreach (FieldInfo f in fields)
                    if (f.FieldType == t)
                        output.Add(f.GetCustomAttribute<FbsValueAttribute>().ExportValue, (Enum)f.GetValue(null));
                
                    _exportValuesToEnum.Add(t, output);

                return output;
            }
        }

        public static IslSchachtbauteilTyp GetImportValue(int fbsValue)
        {
            // Subtracts one and casts, with no range check: an import value of 1 becomes
            // underlying value 0.
            return (IslSchachtbauteilTyp)(fbsValue - 1);
        }

        static Enum ExportValueToEnum(Type t, int exportValue)
        {
            // The indexer throws KeyNotFoundException for a value that is not in the map.
            return GetFBS_ExportValueMap(t)[exportValue];
        }

        public static int GetExportValue(this Enum e)
        {
            Type t = e.GetType();

            // IsDefined rejects values that have no named constant, such as combined flag values,
            // because the attribute lookup below needs a field with exactly that name.
            if (!Enum.IsDefined(t, e))
                throw new ArgumentException();

            return t.GetField(e.ToString()).GetCustomAttribute<FbsValueAttribute>().ExportValue;
        }

        public static TEnum ToEnum<TEnum>(int exportValue) where TEnum : Enum
        {
            // An unknown export value raises ArgumentException rather than the dictionary's
            // KeyNotFoundException.
            if (!GetFBS_ExportValueMap(typeof(TEnum)).TryGetValue(exportValue, out Enum result))
                throw new ArgumentException();

            return (TEnum)result;
        }
    }
}
