/*
 * Wraps enum values so that lists and lookups show their Description text. OwnEnumValues takes
 * every value of an enum type, minus an exclusion list, and wraps each one. Its lookups then
 * compare by that text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace fennoNor
{
    public class OwnEnumValue
    {
        private Enum _enumerationValue;
        public OwnEnumValue() { }
        public OwnEnumValue(Enum Enumeration) { _enumerationValue = Enumeration; }

        public Enum EnumerationValue { get => _enumerationValue; }

        public override string ToString()
        {
            // Throws if the instance was built with the parameterless constructor, since the
            // wrapped value stays null.
            return _enumerationValue.GetDescription();
        }
    }

    public class OwnEnumValues
    {
        private List<OwnEnumValue> _enumValues = new List<OwnEnumValue>();

        public OwnEnumValues(Type typeOfEnumeration) : this(typeOfEnumeration, new List<Enum>()) { }

        public OwnEnumValues(Type typeOfEnumeration, IEnumerable<Enum> exceptionalEnums)
        {
            // Except also drops duplicates. Members sharing a numeric value therefore appear once,
            // and the excluded values are removed.
            foreach (var enumVal in Enum.GetValues(typeOfEnumeration).OfType<Enum>().Except(exceptionalEnums))
            {
                _enumValues.Add(new OwnEnumValue(enumVal));
            }
        }
        public List<OwnEnumValue> EnumValues { get => _enumValues; }

        /// <summary>
        /// Compares descriptions, not values. Distinct values with the same description resolve to
        /// the first one in the list. The method returns null when nothing matches.
        /// </summary>
        public OwnEnumValue getOwnEnumValue(Enum enumeration)
        {
            foreach (var enumItem in _enumValues)
            {
                if (enumItem.EnumerationValue.GetDescription() == enumeration.GetDescription()) { return enumItem; }
            }
            return null;
        }
        public OwnEnumValue getOwnEnumValue(string name)
        {
            foreach (var enumItem in _enumValues)
            {
                if (enumItem.ToString() == name) { return enumItem; }
            }
            return null;
        }
    }
}
