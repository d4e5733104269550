/*
 * Uses reflection to copy every instance field value from one object into another, without cloning
 * the objects those fields reference.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace OblaVo.Cores
{
    public class GenericShallowCopy
	{
        public static void Copy<T>(T copy, T instance)
        {
            // A null source leaves the target untouched.
            if (instance == null)
                return;
            Type t = instance.GetType();
            List<MemberInfo> memberInfos = new List<MemberInfo>();
            // For types without [Serializable], fields are gathered by walking from the runtime
            // type up through each base class. DeclaredOnly limits each GetFields call to one
            // level, so private fields of base classes are collected this way.
            if (t.GetCustomAttributes(typeof(SerializableAttribute), false).Length == 0)
            {
                Type bt = t;
                while (bt != typeof(object))
                {
                    memberInfos.AddRange(bt.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
                    bt = bt.BaseType;
                }
            }
            else
            {
                // For serializable types, the formatter's serializable-member list is used
                // instead, and it leaves out fields marked NonSerialized.
                memberInfos.AddRange(FormatterServices.GetSerializableMembers(instance.GetType()));
            }
            var data = FormatterServices.GetObjectData(instance, memberInfos.ToArray());
            FormatterServices.PopulateObjectMembers(copy, memberInfos.ToArray(), data);
        }
    }
}
