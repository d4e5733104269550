/*
 * Declares an attribute that can be placed on any code element; its constructor accepts a comment,
 * priority, target, requestors and scope but keeps none of them.
 */
using System;
using System.Linq;

namespace fennoNor
{
    /// <summary>
    /// Attribut mit dem besonderes Refactoringbedarf gekennzeichnet werden kann
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class RefactorAttribute : Attribute
    {
        public RefactorAttribute(string comment = null, RFPriorities priority = RFPriorities.High,RFTargets target = RFTargets.None, RFRequestors requestors = RFRequestors.None, RFScope scope=RFScope.Undefined)
        {
        }
    }
}
