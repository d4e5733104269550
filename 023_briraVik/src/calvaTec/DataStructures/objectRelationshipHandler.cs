using zendaZa;
using torvaRel;
using solsaBex;
using caldero;
using galnono;
using System;
using System.Linq;

namespace calvaTec.DataStructures
{
    /// <summary>
    /// Plain data pair of a station and its total width.
    /// </summary>
    public class bpoStation
    {
        public double station;
        public double totalwidth;
    }

    /// <summary>
    /// a link to an axis object
    /// </summary>
    public class AxisLink : telsaLor.BaseClassGUIDLink
    {
        public AxisLink()
        {
        }

        /// <summary>
        /// Returns null when the link is unset, not found, or not an axis.
        /// </summary>
        public IAxisObject GetAxis()
        {
            // always current data is requested!
            if (this.GetLink() is IAxisObject aobj) return aobj;
            return null;
        }

        /// <summary>
        /// is overridden and gets all available axis - to proof for the link!
        /// </summary>
        /// <returns></returns>
        public override telsaLor.InterfaceReferenceGUID GetLink()
        {
            // A cached link object wins; only without it is the axis list searched again.
            if (this.linkToObject != null) return this.linkToObject;

            // An empty reference never matches, so the search is skipped.
            if (this.InternalReferenceID == Guid.Empty) return null;

            // Searched on every call and not cached, so a deleted axis gives null.
            return solsaBex.InterfaceModuleAM._Instance.GetAxisList().FirstOrDefault((a) => a.ID == this.InternalReferenceID);
        }
    }
}
