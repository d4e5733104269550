/*
 * Keeps one implementation object of reference type T, reached through the lazily created Instance
 * that is shared per T. SetImplementationInstance rejects null and fixes the first object it is
 * given; later calls succeed only with that same reference.
 */
using System;

namespace fennoNor.fenreNo
{
    public sealed class ImplementationContainer<T> where T : class
    {
        public ImplementationContainer() { }
        private static readonly Lazy<ImplementationContainer<T>> _lazyInstance = new Lazy<ImplementationContainer<T>>(() => new ImplementationContainer<T>());

        public static ImplementationContainer<T> Instance { get { return _lazyInstance.Value; } }

        public T Implementation { get; private set; }

        public void SetImplementationInstance(T implementationInstance)
        {
            if (implementationInstance == null)
            {
                throw new ArgumentNullException();
            }

            if (Implementation != null)
            {
                // This is a reference comparison, so an equal but distinct object still throws.
                if (implementationInstance != Implementation)
                {
                    throw new InvalidOperationException();
                }
            }

            Implementation = implementationInstance;
        }
    }
}
