/*
 * Abstract equality comparer for T that leaves Equals and GetHashCode to subclasses. Its
 * constructor runs a virtual check that asserts, in debug builds, that a public Equals(T, T) can
 * be found on the runtime type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace solsaBex
{
    public abstract class BaseSerializationEquality<T> : IEqualityComparer<T>
    {
        protected BaseSerializationEquality()
        {
            OverrideCheck();
        }

        /// <summary>
        /// The constructor calls this virtual method, so an override runs before the derived
        /// constructor body and must not rely on state that the body sets.
        /// </summary>
        protected virtual void OverrideCheck()
        {
            var equalsOverride = GetType().GetMethod(nameof(Equals), new Type[] { typeof(T), typeof(T) });
            Debug.Assert(equalsOverride != null, $"{nameof(Equals)} method invalid. please implement in {GetType()}");
        }

        public abstract bool Equals(T x, T y);

        public abstract int GetHashCode(T obj);
    }
}
