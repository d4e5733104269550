/*
 * Declares an assembly-level attribute whose constructor accepts a string and discards it.
 */
using A;
using System;
using System.Runtime.CompilerServices;

[assembly: AssemblyInfo("9.1.5.9")]
namespace A
{
    class AssemblyInfoAttribute:Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
            
        }
    }
}
