/*
 * Lets a KeyValuePair be split by deconstruction, as in foreach (var (key, value) in dictionary).
 */
using System.Collections.Generic;

namespace fennoNor.garvotor_Extensions.Generic {
    public static class ValueTupleDeconstructionExtensions {
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> kv, out TKey key, out TValue value) {
            key = kv.Key;
            value = kv.Value;
        }
    }
}
