/*
 * Holds a link to a CommonDataNamedLine through the BaseClassGUIDLink base. The link is set by the
 * constructor or by SetLink, and GetOriginal reads it back as a line.
 */
using System;
using telsaLor;

namespace torvaRel
{
    public class CommonDataLineLinkGUID : BaseClassGUIDLink
    {
        
        public CommonDataLineLinkGUID()
        {

        }

        public CommonDataLineLinkGUID(CommonDataNamedLine original)
        {
            SetLink(original);
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            if(cb.IsReadMode())
                if (cb.CurrentTool.CurrentFileVersion < new System.Version(9, 0, 20, 1))
                {
                    base.DefineSerializationData(cb);
                    return;
                }

            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        public CommonDataNamedLine GetOriginal()
        {
            return (CommonDataNamedLine)GetLink();
        }
    }
}
