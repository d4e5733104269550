using System;
using System.Collections;
using System.Collections.Generic;

namespace fennoNor.garvotor_customComparer {
    public static class ProxyEqualityComparer {
        public static ProxyEqualityComparer<TIn, TOut> Create<TIn, TOut>(Func<TIn, TOut> proxySelector) where TOut : IEquatable<TOut>
            => new ProxyEqualityComparer<TIn, TOut>( proxySelector );
    }

    /// <summary>
    /// Custom comparer based on the interim proxy type.
    /// </summary>
    /// <typeparam name="T">Type of keys to compare with stored key type in the <see cref="Dictionary{K,V}"/>.
    /// </typeparam>
    /// <typeparam name="TProxy">Proxy type, must implement <see cref="IEquatable{T}"/> to compare objects.</typeparam>
    public class ProxyEqualityComparer<T, TProxy> : IEqualityComparer<T>, IEqualityComparer where TProxy : IEquatable<TProxy> {
        private readonly Func<T, TProxy> _proxySelector;

        /// <summary>
        /// The comparer class that generates <see cref="IEqualityComparer{T}"/> by using <see cref="Func{T,TResult}"/> for interim proxy comparison.
        /// </summary>
        /// <param name="proxySelector">Function for converting type of <typeparamref name="T"/> to proxy type of
        /// <typeparamref name="TProxy"/>.</param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="proxySelector"/> is <c>null</c>.
        /// </exception>
        public ProxyEqualityComparer(Func<T, TProxy> proxySelector) {
            this._proxySelector = proxySelector ?? throw new ArgumentNullException( "proxySelector" );
        }

        /// <summary>
        /// Throws NullReferenceException if the proxy for x is null and TProxy is a reference type.
        /// </summary>
        public Boolean Equals(T x, T y) => _proxySelector( x ).Equals( _proxySelector( y ) );

        /// <summary>
        /// The non-generic path throws InvalidCastException for any argument that is not a T,
        /// including null.
        /// </summary>
        public Boolean Equals(Object x, Object y) {
            if ((x is T t1) && (y is T t2))
                return Equals( t1, t2 );
            else
                throw new InvalidCastException();
        }

        public Int32 GetHashCode(T obj) => _proxySelector( obj ).GetHashCode();

        public Int32 GetHashCode(Object obj) {
            if (obj is T t) {
                return GetHashCode( t );
            } else
                throw new InvalidCastException();
        }
    }
}
