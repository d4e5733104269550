/*
 * Records a former name, namespace and, optionally, assembly of a class, struct or interface; one
 * type may carry several of these, and derived types do not inherit them.
 */
using System;

namespace fennoNor.caldero
{
    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true, Inherited = false)]
    public class TypeAliasAttribute : Attribute
    {
        public TypeAliasAttribute(string oldName, string oldNameSpace, string oldAssembly = null)
        {
            OldName = oldName;
            OldNamespace = oldNameSpace;
            OldAssembly = oldAssembly;
        }

        // Userful if the type is known to not be a serialization container
        public TypeAliasAttribute()
        {

        }

        public string OldName { get; set; }
        public string OldNamespace { get; set; }
        public string OldAssembly { get; set; }
    }
}
