/*
 * Gives value tuples of two to seven items of one type equality and hashing through a
 * caller-supplied non-generic IEqualityComparer. Each overload boxes the tuple as
 * IStructuralEquatable, and ValueTuple then applies the comparer item by item. A call such as
 * t.Equals(u, comparer) or t.GetHashCode(comparer) has more arguments than the instance methods
 * take, so it resolves to these extensions.
 */
using System;
using System.Collections;

namespace fennoNor.garvotor_Extensions.Generic {
    public static class ValueTupleExtensions {
        /// <summary>
        /// The hash combines the comparer's hash of each item, so with
        /// StringComparer.OrdinalIgnoreCase the tuples ("a", "b") and ("A", "B") hash alike.
        /// </summary>
        public static Int32 GetHashCode<T>(this (T, T) tuple, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).GetHashCode( comparer );

        public static Int32 GetHashCode<T>(this (T, T, T) tuple, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).GetHashCode( comparer );

        public static Int32 GetHashCode<T>(this (T, T, T, T) tuple, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).GetHashCode( comparer );

        public static Int32 GetHashCode<T>(this (T, T, T, T, T) tuple, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).GetHashCode( comparer );

        public static Int32 GetHashCode<T>(this (T, T, T, T, T, T) tuple, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).GetHashCode( comparer );

        public static Int32 GetHashCode<T>(this (T, T, T, T, T, T, T) tuple, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).GetHashCode( comparer );


        /// <summary>
        /// Both tuples are boxed. The structural Equals first checks that other is the same tuple
        /// type, which these signatures guarantee, and then compares each position with
        /// comparer.Equals. Under StringComparer.OrdinalIgnoreCase, ("a", "b") equals ("A", "B").
        /// </summary>
        public static Boolean Equals<T>(this (T, T) tuple, (T, T) other, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).Equals( other, comparer );

        public static Boolean Equals<T>(this (T, T, T) tuple, (T, T, T) other, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).Equals( other, comparer );

        public static Boolean Equals<T>(this (T, T, T, T) tuple, (T, T, T, T) other, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).Equals( other, comparer );

        public static Boolean Equals<T>(this (T, T, T, T, T) tuple, (T, T, T, T, T) other, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).Equals( other, comparer );

        public static Boolean Equals<T>(this (T, T, T, T, T, T) tuple, (T, T, T, T, T, T) other, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).Equals( other, comparer );

        public static Boolean Equals<T>(this (T, T, T, T, T, T, T) tuple, (T, T, T, T, T, T, T) other, IEqualityComparer comparer) =>
            (tuple as IStructuralEquatable).Equals( other, comparer );

    }
}
