/*
 * Holds, in a replaceable singleton, the list of named description objects such as
 * GAEBObjectDescriptionBordstein. GetDescriptionByName returns the first entry whose name compares
 * equal under String.CompareTo, which is culture-sensitive, and returns null when none matches.
 */
using System;
using caldero;
using System.Collections.Generic;

namespace sytaTec
{
    public class GAEBObjectDescriptionContainer : SerializationInterface
    {
        /// <summary>
        /// Created eagerly and replaceable through the setter.
        /// </summary>
        private static GAEBObjectDescriptionContainer _instance = new GAEBObjectDescriptionContainer();
        public List<GAEBObjectDescriptionBase> DescriptionList = new List<GAEBObjectDescriptionBase>();

        public static GAEBObjectDescriptionContainer _Instance { get => _instance; set => _instance = value; }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(DescriptionList);
        }

        public GAEBObjectDescriptionBase GetDescriptionByName(string name)
        {
            GAEBObjectDescriptionBase ret = null;
            foreach (var item in DescriptionList)
            {
                // The first match wins, so a duplicate name is shadowed by the entry earlier in
                // the list.
                if (item.Name.CompareTo(name) == 0)
                {
                    ret = item;
                    break;
                }
            }
            return ret;
        }
    }
    public class GAEBObjectDescriptionBase : SerializationInterface
    {
        private string name = string.Empty;

        public string Name { get => name; set => name = value; }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Derived classes call this last, so the name follows their own data in the stream.
            cb.AddString(ref name);
        }
    }

}
