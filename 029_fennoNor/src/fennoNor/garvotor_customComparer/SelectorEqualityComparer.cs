using System;
using System.Collections;
using System.Collections.Generic;

namespace fennoNor.garvotor_customComparer {
    public static class SelectorEqualityComparer {
        public static SelectorEqualityComparer<TIn, TOut> Create<TIn, TOut>(Func<TIn, TOut> selector, Func<TOut, TOut, Boolean> equals, Func<TOut, Int32> getHashCode) =>
            new SelectorEqualityComparer<TIn, TOut>( selector, equals, getHashCode );
    }

    /// <summary>
    /// Custom comparer for handling keys as sub-values based on the provided selector.
    /// </summary>
    /// <typeparam name="T">Type of keys to compare with stored key type in the <see cref="Dictionary{K,V}"/>.
    /// </typeparam>
    /// <typeparam name="TSelector">Type of how key compared as.</typeparam>
    public class SelectorEqualityComparer<T, TSelector> : IEqualityComparer<T> {
        private readonly Func<T, TSelector> _selector;
        private readonly Func<TSelector, TSelector, Boolean> _equals;
        private readonly Func<TSelector, Int32> _hashcode;

        /// <summary>
        /// Creates new instance.
        /// </summary>
        /// <param name="selector">Selector for key for comparing within provided functions.</param>
        /// <param name="equals">Function for comparing keys of type <typeparamref name="T"/> per
        /// type <typeparamref name="TSelector"/>, especially <see cref="object.Equals(object, object)"/>.</param>
        /// <param name="hashCode">Function for hashing keys of type <typeparamref name="T"/> per
        /// type <typeparamref name="TSelector"/>, especially <see cref="object.GetHashCode()"/>.</param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="selector"/> or
        /// <paramref name="equals"/> or <paramref name="hashCode"/> is <c>null</c>.</exception>
        public SelectorEqualityComparer(Func<T, TSelector> selector, Func<TSelector, TSelector, bool> equals, Func<TSelector, Int32> hashCode) {
            this._selector = selector ?? throw new ArgumentNullException( "selector" );
            this._equals = equals ?? throw new ArgumentNullException( "equals" );
            this._hashcode = hashCode ?? throw new ArgumentNullException( "hashCode" );
        }

        /// <summary>
        /// The selector runs on both arguments for every comparison. It must handle nulls itself if
        /// the keys can be null.
        /// </summary>
        public Boolean Equals(T x, T y) => _equals( _selector( x ), _selector( y ) );
        /// <summary>
        /// The hash function must agree with the equality function on the selected values, or
        /// hashed collections will break.
        /// </summary>
        public Int32 GetHashCode(T obj) => _hashcode( _selector( obj ) );
    }
}
