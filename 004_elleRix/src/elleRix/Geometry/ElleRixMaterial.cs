using System;

namespace elleRix.Geometry
{
    /// <summary>
    /// Material of rendered triangles: a colour and a name. Used as key when triangles are sorted by material.
    /// </summary>
    public class ElleRixMaterial : IEquatable<ElleRixMaterial>
    {
        private ElleRixColor _color;
        private string _name;

        /// <summary>
        /// Constructor of the material
        /// </summary>
        /// <param name="color">colour, null if none</param>
        /// <param name="name">name, null or empty if none</param>
        public ElleRixMaterial(ElleRixColor color, string name)
        {
            _color = color;
            _name = name;
        }

        /// <summary>
        /// Overrides Object.Equals
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as ElleRixMaterial);
        }

        /// <summary>
        /// Overrides IEquatable.Equals. Colour and name must be the same.
        /// </summary>
        public virtual bool Equals(ElleRixMaterial other)
        {
            if (other == null)
                return false;
            return Equals(_color, other._color) && string.Equals(_name, other._name);
        }

        /// <summary>
        /// Overrides Object.GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            return (_color, _name).GetHashCode();
        }

        /// <summary>
        /// Overrides Object.ToString
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        /// <summary>
        /// Colour of the material, null if none.
        /// </summary>
        public ElleRixColor Color => _color;
        /// <summary>
        /// Name of the material.
        /// </summary>
        public string Name => _name;
        /// <summary>
        /// True when the material has neither colour nor name.
        /// </summary>
        public bool IsEmpty => _color == null && string.IsNullOrEmpty(_name);
    }
}
