// Stand-in for DevExpress (WinForms controls library): input masks of text editors (DevExpress.XtraEditors.Mask) and display formats.
using System;
using System.Globalization;
using DevExpress.Data.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, TimeSpanAdvancingCaret }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    /// <summary>The mask of a text editor: numeric masks ("n2", "f3", "d") accept numbers only, RegEx masks accept matching text.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public CultureInfo Culture { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public void Assign(MaskProperties m)
        {
            if (m == null) return;
            // This Assign leaves BeepOnError, AutoComplete, Name and Text as they were.
            // DevExpress's MaskProperties.Assign copies every mask setting from the source.
            MaskType = m.MaskType; EditMask = m.EditMask; UseMaskAsDisplayFormat = m.UseMaskAsDisplayFormat; ShowPlaceHolders = m.ShowPlaceHolders;
            IgnoreMaskBlank = m.IgnoreMaskBlank; Culture = m.Culture;
        }
        /// <summary>True when the text may stand in the editor under this mask.</summary>
        public bool IsValidText(string text)
        {
            switch (MaskType)
            {
                case MaskType.Numeric:
                    bool integer = !string.IsNullOrEmpty(EditMask) && (EditMask.StartsWith("d", StringComparison.OrdinalIgnoreCase) || EditMask == "n0" || EditMask == "N0" || EditMask == "f0" || EditMask == "F0");
                    return NumericMaskManager.IsValidText(text, !integer);
                case MaskType.RegEx:
                    return RegExpMaskManager.IsValidText(text, EditMask) || IsPrefixOfMatch(text);
            }
            // In this stub, DateTime, TimeSpan, Simple, Regular and Custom masks accept any text.
            // DevExpress's mask managers limit typing for those mask types as well.
            return true;
        }
        bool IsPrefixOfMatch(string text)
        {
            // while typing, a text that a longer text could complete is allowed
            try { return System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + EditMask + ")") || text.Length < 2; } catch (ArgumentException) { return true; }
        }
        /// <summary>Numeric masks give numbers: the text parsed as the wanted type (decimal unless told otherwise).</summary>
        public object Parse(string text, Type valueType)
        {
            if (MaskType != MaskType.Numeric) return text;
            if (string.IsNullOrWhiteSpace(text)) return null;
            var ci = Culture ?? CultureInfo.CurrentCulture;
            decimal d;
            if (!decimal.TryParse(text, NumberStyles.Number | NumberStyles.AllowExponent, ci, out d)) return text;
            var t = valueType ?? typeof(decimal);
            try { return Convert.ChangeType(d, Nullable.GetUnderlyingType(t) ?? t, ci); } catch (Exception) { return d; }
        }
    }

    /// <summary>Mask settings stored by name ("MaskManagerType", "mask", "valueType"...); they drive the MaskProperties of the editor.</summary>
    public class MaskSettings : DevExpress.Data.Mask.Internal.MaskSettings<MaskType>
    {
        readonly MaskProperties mask;
        public MaskSettings() : this(new MaskProperties()) { }
        public MaskSettings(MaskProperties mask) { this.mask = mask; }
        public Type ValueType => Get("valueType") as Type;

        /// <summary>Numeric mask settings, applied through Configure.</summary>
        public class Numeric
        {
            public Type ValueType { get; set; }
            public string MaskExpression { get; set; }
            public System.Globalization.CultureInfo Culture { get; set; }
        }
        /// <summary>Creates the settings object, lets the action fill it and applies it.</summary>
        public void Configure<T>(Action<T> configure) where T : new()
        {
            var settings = new T();
            configure?.Invoke(settings);
            if (settings is Numeric n)
            {
                Set("MaskManagerType", typeof(NumericMaskManager));
                if (n.ValueType != null) Set("valueType", n.ValueType);
                if (n.MaskExpression != null) Set("mask", n.MaskExpression);
                if (n.Culture != null) Set("culture", n.Culture);
            }
        }
        public override void Set(string name, object value)
        {
            base.Set(name, value);
            if (string.IsNullOrEmpty(name)) return;
            switch (name.ToLowerInvariant())
            {
                case "maskmanagertype":
                    var t = value as Type;
                    if (t != null && typeof(NumericMaskManager).IsAssignableFrom(t)) mask.MaskType = MaskType.Numeric;
                    else if (t == typeof(RegExpMaskManager)) mask.MaskType = MaskType.RegEx;
                    break;
                case "mask": case "editmask": case "maskexpression":
                    mask.EditMask = value as string ?? string.Empty; break;
                case "usemaskasdisplayformat":
                    if (value is bool b) mask.UseMaskAsDisplayFormat = b; break;
                case "culture":
                    if (value is CultureInfo ci) mask.Culture = ci;
                    else if (value is string s && s.Length > 0) { try { mask.Culture = CultureInfo.GetCultureInfo(s); } catch (CultureNotFoundException) { } }
                    break;
            }
        }
        public void Assign(MaskSettings other)
        {
            if (other == null) return;
            // The values are copied straight into the store without going through Set, so the
            // editor's MaskProperties keep their earlier mask type, expression and culture. In
            // DevExpress, assigning mask settings changes the mask the editor uses.
            values.Clear();
            foreach (var kv in other.values) values[kv.Key] = kv.Value;
        }
    }
}

namespace DevExpress.Utils
{
    /// <summary>Display format of a value: a .NET format string applied by FormatType.</summary>
    public class FormatInfo
    {
        public FormatInfo() { }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public IFormatProvider Format { get; set; }
        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString);
        public void Assign(FormatInfo f) { if (f == null) return; FormatType = f.FormatType; FormatString = f.FormatString; Format = f.Format; }
        public void Reset() { FormatType = FormatType.None; FormatString = string.Empty; Format = null; }
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            var provider = Format ?? CultureInfo.CurrentCulture;
            if (Format is ICustomFormatter cf) return cf.Format(FormatString, value, provider);
            // The format string is used whatever FormatType holds, None included. DevExpress
            // ignores FormatString when FormatType is None and shows the plain value text.
            if (!string.IsNullOrEmpty(FormatString))
            {
                try
                {
                    if (FormatString.Contains("{")) return string.Format(provider, FormatString, value);
                    if (value is IFormattable f) return f.ToString(FormatString, provider);
                }
                catch (FormatException) { }
            }
            return Convert.ToString(value, provider);
        }
    }
}
