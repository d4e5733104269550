/*
 * Describes an inclusive range within one enum type, either a single value or a min and max, and
 * tests values against it with MatchEnum; ordering follows Enum.CompareTo.
 */
using System;

namespace fennoNor.garvotor_system.Attributes
{
    public sealed class ValidEnumValueAttribute : Attribute
    {
        readonly Type _enumType;
        readonly Enum _minValue, _maxValue;

        public ValidEnumValueAttribute(Enum value)
        {
            _minValue = value;
            _maxValue = value;
            _enumType = value.GetType();
        }

        public ValidEnumValueAttribute(Enum min, Enum max)
        {
            _enumType = min.GetType();
            if (max.GetType() != _enumType)
            {
                throw new ArgumentException("Min and max must use the same type!");
            }

            // Reversed bounds are swapped, so (5, 2) is stored as min 2 and max 5.
            if (min.CompareTo(max) > 0)
            {
                var c = max;
                max = min;
                min = c;
            }

            _minValue = min;
            _maxValue = max;
        }

        public bool MatchEnum(Enum e)
        {
            // A value of another enum type throws rather than returning false.
            if (e.GetType() != _enumType)
            {
                throw new ArgumentException("Min and max must use the same type!");
            }

            return e.CompareTo(_minValue) >= 0 && e.CompareTo(_maxValue) <= 0;
        }
    }
}
