/*
 * Supplies the comparer used to decide equality of T for serialization.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface ISerializationEquality<T>
    {
        IEqualityComparer<T> SerializationEqualityComparer { get; }
    }
}
