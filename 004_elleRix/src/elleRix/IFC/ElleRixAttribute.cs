using elleRix.Geometry;
using System;

namespace elleRix.IFC
{
    /// <summary>
    /// Implementation of a template class, which is required for the abi to be wrapped into a single package.
    /// Any C++ templates should be implemented like this. This class is the auxiliary part of the pair.
    /// </summary>
    /// <typeparam name="T">What type to hold</typeparam>
    internal class ElleRixAttribute<T> : IElleRixAttribute
    {
        /// <summary>
        /// The value, which the class is tasked to store.
        /// </summary>
        public T Value => _value;
        /// <inheritdoc/>
        public virtual object Object => _value;
        
        /// <inheritdoc/>
        public String Name => _name;
        
        /// <summary>
        /// Constructor of the attribute
        /// </summary>
        /// <param name="name">name of the attribute</param>
        /// <param name="value">value of the attribute</param>
        public ElleRixAttribute(string name, T value)
        {
            _value = value;
            _name = name;
        }

        /// <inheritdoc/>
        public virtual IElleRixProperty Promote(string name, ulong stepId)
        {
            // Promotion keeps the value and its type, taking the new name and step id; the
            // attribute's own name is not carried over.
            return new ElleRixProperty<T>(name, _value, stepId);
        }

        /// <summary>
        /// Overrides Object.ToString
        /// </summary>
        /// <returns>A string with the name and the value of this attribute.</returns>
        public override string ToString()
        {
            var name = this._name;
            // Throws NullReferenceException when T is a reference type and the value is null.
            var ret = string.Format("A[{0} : {1}]", name, _value.ToString());
            GC.KeepAlive(this);
            return ret;
        }

        private T _value;
        private string _name;
    }
}
