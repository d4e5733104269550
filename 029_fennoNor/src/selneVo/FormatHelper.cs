using fennoNor;
using System;
using System.Text;

namespace selneVo
{
    /// <summary>Klasse zum Überführen von Werten in sämtliche Strings auf Englisch.</summary>
    public static class FormatHelper
    {
        private static string namePrefix = "";

        /// <summary>Prefix for formatting part name</summary>
        public static string NamePrefix
        {
            get { return namePrefix; }
            set { namePrefix = value; }
        }

        /// <summary>Gibt eine Formatierung von date an die auschdrücklich keine Feststellung in Systemsprache macht</summary>
        public static string GetDateString(DateTime date)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(date.Year.ToString() + "-" + String.Format("{0:00}", date.Month) + "-" + String.Format("{0:00}", date.Day)
              + "_" + String.Format("{0:00}", date.Hour) + "-" + String.Format("{0:00}", date.Minute) + "-" + String.Format("{0:00}", date.Second));
            return (sb.ToString());
        }

        /// <summary>Properties werden im Property-Dialog nach diesem Schema mit Prefix angezeigt.</summary>
        public static string GetNameString(string name)
        {
            // The stored name counts as already prefixed only when its first three characters,
            // uppercased, equal NamePrefix; any other prefix length is added again on every read.
            if (name.Length >= 3)
            { if (name.Substring(0, 3).ToUpper().CompareTo(NamePrefix) == 0) { return name; } }

            // A null name throws above; an empty name gives just the prefix.
            return NamePrefix + name;
        }

        /// <summary>Die als Parameter gegebenen Wert wird überführt, dass das Dezimaltrennzeichen ein Punkt ist, und dann als String zurückgegeben.</summary>
        public static string GetValueString(double value)
        {
            // Uses the current culture, then turns commas into dots; in a culture with a dot as
            // group separator, 1234.5 could still give "1234.5" since no group separators are
            // written.
            return value.ToString().Replace(',', '.');
        }

        /// <summary>Der als Parameter gegebenen bool-Wert wird als String zurückgegeben.</summary>
        public static string GetValueBool(bool value)
        {
            return value.ToString();
        }
    }
}
