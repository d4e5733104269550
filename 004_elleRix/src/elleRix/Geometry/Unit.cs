using System;

namespace elleRix.Geometry
{
    /// <summary>
    /// A designator class, which tells what is a unit.
    /// </summary>
    public class Unit : IEquatable<Unit>
    {
        private UnitType _type;
        private UnitPrefix _prefix;
        private UnitName _name;

        /// <summary>
        /// Constructor of the unit
        /// </summary>
        /// <param name="type">What physical property this unit measures in</param>
        /// <param name="prefix">Prefix</param>
        /// <param name="name">Name</param>
        public Unit(UnitType type, UnitPrefix prefix, UnitName name)
        {
            _type = type;
            _prefix = prefix;
            _name = name;
        }

        /// <summary>
        /// Overrides IEquatable.Equals. Unit types don't repeat the same unit, but they don't have to be the same by prefix and name.
        /// </summary>
        /// <param name="other">the other object</param>
        /// <returns>True the type of the other unit is same as the type of this</returns>
        public virtual bool Equals(Unit other)
        {
            if (other == null)
                return false;
            // Units are equal when their physical type matches, regardless of prefix and name,
            // which lets a per-type dictionary hold one unit each.
            return this._type == other._type ? true : false;
        }

        /// <summary>
        /// Overrides Object.GetHashCode
        /// </summary>
        /// <returns>A hash code value for this instance.</returns>
        public override int GetHashCode()
        {
            // Hashes the type only, matching Equals.
            var a = _type.GetHashCode();
            GC.KeepAlive(this);
            return a;
        }

        /// <summary>
        /// Type of the physical property
        /// </summary>
        public UnitType Type => _type;
        /// <summary>
        /// Name of the unit of measurement, such as meter, hectare, etc...
        /// </summary>
        public UnitName Name => _name;
        /// <summary>
        /// Prefix of the unit of measurement, such as deci, hecto, etc...
        /// </summary>
        public UnitPrefix Prefix => _prefix;
    }
}
