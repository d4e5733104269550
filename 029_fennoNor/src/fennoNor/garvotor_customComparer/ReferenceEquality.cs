/*
 * Compares class instances by identity only, ignoring any overridden Equals or GetHashCode.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace fennoNor.garvotor_customComparer {
    public sealed class ReferenceEquality<T> : IEqualityComparer<T> where T : class {
        public static ReferenceEquality<T> Default { get; } = new ReferenceEquality<T>();

        public bool Equals(T x, T y) => ReferenceEquals( x, y );

        /// <summary>
        /// RuntimeHelpers.GetHashCode gives the identity hash, which stays consistent with
        /// ReferenceEquals even when T overrides GetHashCode.
        /// </summary>
        public int GetHashCode(T obj) => RuntimeHelpers.GetHashCode( obj );
    }

    public static class ReferenceEquality {
        public static ReferenceEquality<T> Create<T>() where T : class => new ReferenceEquality<T>();
    }
}
