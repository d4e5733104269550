/*
 * Reports the objects that act as parents of the implementer.
 */
namespace telsaLor
{
    using System.Collections.Generic;

    public interface IParentObjects
    {
        IEnumerable<object> GetParentObjects();
    }
}
