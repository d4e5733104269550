using System.Collections.Generic;
using System.ComponentModel;

namespace selneVo
{
    /// <summary>TypeConverter, wenn als Editor eine Combobox eingebunden werden soll.<br />
    /// Die Werte in der Combobox ergeben sich aus der Value-Property in diesem Converter.</summary>
    public class BaseComboboxTypeConverter : TypeConverter
    {
        /// <summary>Constructor</summary>
        public BaseComboboxTypeConverter() { }

        /// <summary>Ermöglicht, dass der Editor als Combobox dargestellt wird.</summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }

        /// <summary>Ermöglicht, dass der Standardwert in der Combobox sich unter der als Value-Property beschriebenen Liste befindet.</summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

        /// <summary>Gibt die im Editor gestellten Values entsprechend der Properties der Value-Property zurück.</summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        { return new StandardValuesCollection(GetValues().ToArray()); }

        /// <summary>Hinzufügen des als Parameter beschriebenen Values in diese Liste.</summary>
        protected virtual List<object> GetValues() { return new List<object>(); }
    }
}
