/*
 * Marks a single field with a quantity unit given as a string.
 */
using System;

namespace solvino
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class QtyUnitAttribute : Attribute
    {
        public QtyUnitAttribute(string unit)
        {
            Unit = unit;
        }

        public string Unit { get; }
    }
}
