/*
 * Base for links from a view to an object, a module or a module object. Every query answers false
 * here; each subclass overrides only the query for its own link kind. Only a version number is
 * serialized at this level.
 */
using System;

using caldero;
using telsaLor;

namespace zendaZa.torvaRel
{
    public class ViewLinkBase : SerializationInterface
    {
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }

        public virtual bool IsObjectLinkTo(InterfaceReferenceGUID original)
        {
            return false;
        }

        public virtual bool IsModuleLinkTo(string modulname)
        {
            return false;
        }
        public virtual bool IsModuleObjectLinkTo(Guid guid)
        {
            return false;
        }
    }
}
