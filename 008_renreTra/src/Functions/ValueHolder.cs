/*
 * Wraps a single value of type T in a reference object whose Value can be read and replaced.
 */
namespace renreTra.Functions
{
    /// <summary>
    /// Hält einen einzelnen Wert.
    /// </summary>
    internal class ValueHolder<T>
    {
        private T _value;

        public ValueHolder(T value)
        {
            _value = value;
        }

        internal T Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
