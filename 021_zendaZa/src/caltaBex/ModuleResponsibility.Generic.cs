/*
 * Adds a typed value to ModuleResponsibility, so two responsibilities match only when their flags
 * match and their values are equal.
 */
using System;

namespace caltaBex
{
    public class ModuleResponsibility<TResponsibility> : ModuleResponsibility
    {
        public ModuleResponsibility(ResponsibilityType type, TResponsibility responsibility) : base(type)
        {
            Responsibility = responsibility;
        }

        public TResponsibility Responsibility { get; }

        /// <summary>
        /// Marks this responsibility as carrying a value, unlike the base class.
        /// </summary>
        public override bool Specific => true;

        public bool MatchAny(ResponsibilityType type, TResponsibility value)
        {
            if (MatchAny(type))
            {
                // Flags are checked first, and the value is compared only if they match;
                // Responsibility.Equals is used, so reference types without an Equals override
                // match by identity.
                return Responsibility.Equals(value);
            }

            return false;
        }

        public bool MatchAll(ResponsibilityType type, TResponsibility value)
        {
            if (MatchAll(type))
            {
                return Responsibility.Equals(value);
            }

            return false;
        }

        public override bool MatchAny(ModuleResponsibility other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            // A responsibility with the same TResponsibility is matched on both flags and value;
            // any other kind, such as a plain ModuleResponsibility, is matched on flags only.
            var responsibility = other as ModuleResponsibility<TResponsibility>;
            if (responsibility != null)
            {
                return MatchAny(responsibility.Type, responsibility.Responsibility);
            }

            return MatchAny(other.Type);
        }

        public override bool MatchAll(ModuleResponsibility other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            var responsibility = other as ModuleResponsibility<TResponsibility>;
            if (responsibility != null)
            {
                return MatchAll(responsibility.Type, responsibility.Responsibility);
            }

            return MatchAll(other.Type);
        }
    }
}
