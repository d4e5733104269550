/*
 * Declares a custom attribute whose string constructor argument is discarded.
 */
using System;

namespace EmbeddedAssemblies
{
    class AssemblyInfoAttribute:Attribute 
    {
        public AssemblyInfoAttribute(string str)
        {
            
        }

    }
  }
