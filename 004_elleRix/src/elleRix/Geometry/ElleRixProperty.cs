using System;

namespace elleRix.Geometry
{
    /// <summary>
    /// Implementation of a template class, which is required for the abi to be wrapped into a single package.
    /// This class is the property part of the pair, see ElleRixAttribute.
    /// </summary>
    /// <typeparam name="T">What type to hold</typeparam>
    public class ElleRixProperty<T> : IElleRixProperty
    {
        /// <summary>
        /// The value, which the class is tasked to store.
        /// </summary>
        public T Value => _value;
        /// <inheritdoc/>
        public virtual object Object => _value;
        /// <inheritdoc/>
        public String Name => _name;
        /// <inheritdoc/>
        public ulong StepId => _stepId;

        /// <summary>
        /// Constructor of the property
        /// </summary>
        /// <param name="name">name of the property</param>
        /// <param name="value">value of the property</param>
        /// <param name="stepId">step id of the element</param>
        public ElleRixProperty(string name, T value, ulong stepId)
        {
            _name = name;
            _value = value;
            _stepId = stepId;
        }

        /// <summary>
        /// Overrides Object.ToString
        /// </summary>
        /// <returns>A string with the name and the value of this property.</returns>
        public override string ToString()
        {
            return string.Format("P[{0} : {1}]", _name, _value);
        }

        private T _value;
        private string _name;
        private ulong _stepId;
    }
}
