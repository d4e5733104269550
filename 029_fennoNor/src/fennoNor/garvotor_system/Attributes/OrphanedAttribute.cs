/*
 * Marks a class or struct with a TypeStatus set at construction; the default AllowMultiple of
 * false limits each type to one.
 */
using System;

namespace fennoNor.garvotor_system.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class OrphanedAttribute : Attribute
    {
        public enum TypeStatus
        {
            Unknown, NotYetUsed, Deprecated, NoReferences
        }

        public OrphanedAttribute(TypeStatus s)
        {
            Status = s;
        }

        public TypeStatus Status { get; }
    }
}
