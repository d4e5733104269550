/*
 * Compares instances of a reference type by identity. Equals casts both sides to Object so that no
 * overloaded operator or Equals override is used, and GetHashCode takes the identity hash, which
 * matches that notion of equality.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace mitaZo
{
    public sealed class ReferenceEqualityComparer<T> : IEqualityComparer<T> where T : class
    {
        public ReferenceEqualityComparer()
        {
        }

        public bool Equals(T left, T right)
        {
            return (Object)left == (Object)right;
        }

        public int GetHashCode(T value)
        {
            return RuntimeHelpers.GetHashCode(value);
        }
    }
}
