/*
 * Holds small helpers for strings, enums, lists and XmlSerializer overrides. Every SetNamespace
 * overload ends in the Type-based one, which registers copies of a type's XmlType and XmlRoot
 * attributes under a new namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace solvino.MultimodelContainer
{
    public static class Extensions
    {
        public static string RemoveStart(this string source, string remove)
        {
            // Compares only the first remove.Length characters, so "abc".RemoveStart("ab") gives
            // "c" and "abc".RemoveStart("x") gives "abc"; a source shorter than remove never
            // matches.
            return source.Take(remove.Length).SequenceEqual(remove)
                ? source.Remove(0, remove.Length)
                : source;
        }

        public static string GetXmlEnumValue(this Enum e)
        {
            // For MultiModelTypeFormatVersion.Item210 this gives "2.1.0"; a member without an
            // XmlEnum attribute makes .Name throw NullReferenceException.
            return e.GetType()
                .GetField(e.ToString())
                .GetCustomAttribute<XmlEnumAttribute>().Name;
        }

        public static void AddRange<T>(this List<T> list, params T[] range)
        {
            list.AddRange(range);
        }

        public static void SetNamespace<T>(this XmlAttributeOverrides overrides, string @namespace)
        {
            SetNamespace(overrides, typeof(T), @namespace);
        }

        public static void SetNamespace(this XmlAttributeOverrides overrides, string @namespace, params Type[] types)
        {
            Array.ForEach(types, t => SetNamespace(overrides, t, @namespace));
        }

        public static void SetNamespace(this XmlAttributeOverrides overrides, Type type, string @namespace)
        {
            if (overrides == null)
            {
                throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(61779));
            }

            var typeAttribute = type.GetCustomAttribute<XmlTypeAttribute>();
            var attributes = new XmlAttributes();
            // A type without one of the two attributes gets no override for that part; for a type
            // that has it, every listed property except Namespace is copied unchanged.
            if (typeAttribute != null)
            {
                attributes.XmlType = new XmlTypeAttribute
                {
                    Namespace = @namespace,
                    AnonymousType = typeAttribute.AnonymousType,
                    IncludeInSchema = typeAttribute.IncludeInSchema,
                    TypeName = typeAttribute.TypeName,
                };
            }

            var rootAttribute = type.GetCustomAttribute<XmlRootAttribute>();
            if (rootAttribute != null)
            {
                attributes.XmlRoot = new XmlRootAttribute
                {
                    Namespace = @namespace,
                    DataType = rootAttribute.DataType,
                    ElementName = rootAttribute.ElementName,
                    IsNullable = rootAttribute.IsNullable,
                };
            }

            // XmlAttributeOverrides.Add throws if this type is already registered, so set each
            // type only once per overrides instance.
            overrides.Add(type, attributes);
        }
    }
}
