/*
 * Holds a fixed pair of object GUIDs, one for an original and one for its copy; both are set once
 * in the constructor and can only be read afterwards.
 */
using caldero;
using System;

namespace evneVio
{
    public class HB_CopyLink
    {
        private Guid originalObjektID;
        private Guid copyObjektID;

        public HB_CopyLink(Guid originalID, Guid copyID)
        {
            this.originalObjektID = originalID;
            this.copyObjektID = copyID;
        }

        public Guid _OriginalObjektID
        {
            get { return originalObjektID; }
        }

        public Guid _CopyObjektID
        {
            get { return copyObjektID; }
        }
    }
}
