/*
 * Marks a single field with a formula number stored as a byte.
 */
using System;

namespace solvino
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class FormulaNumberAttribute : Attribute
    {
        public FormulaNumberAttribute(byte formulaNumber)
        {
            Number = formulaNumber;
        }

        public byte Number { get; }
    }
}
