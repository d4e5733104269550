/*
 * Holds a set of responsibility type flags and tests it against other flags or against other
 * responsibilities.
 */
using System;

namespace caltaBex
{
    public class ModuleResponsibility
    {
        public ModuleResponsibility(ResponsibilityType type)
        {
            Type = type;
        }

        public ResponsibilityType Type { get; }

        public string Description { get; set; }

        public virtual bool Specific => false;

        public bool MatchAny(ResponsibilityType type)
        {
            // True if any flag is shared: for Type A|B, the argument B|C matches, and an empty
            // argument never matches.
            return (type & Type) != 0;
        }

        public bool MatchAll(ResponsibilityType type)
        {
            // True only if every flag of the argument is in Type: for Type A|B, A matches and B|C
            // does not; an empty argument always matches.
            return (type & Type) == type;
        }

        public virtual bool MatchAny(ModuleResponsibility other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            return MatchAny(other.Type);
        }

        public virtual bool MatchAll(ModuleResponsibility other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            return MatchAll(other.Type);
        }
    }
}
