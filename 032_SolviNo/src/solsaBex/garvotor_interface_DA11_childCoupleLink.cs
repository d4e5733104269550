/*
 * Link from a child to a coupled DA11 object, held by an internal reference id. IsBrokenLink can
 * be set, and IF_HasLinkedObject reports whether a linked object exists.
 */
using System;

namespace solsaBex
{
    public interface garvotor_interface_DA11_childCoupleLink
    {
        bool IsBrokenLink { get; set; }

        garvotor_interface_DA11_childCoupleObject IF_GetOriginal();
        Guid IF_GetInternalReferenceID();
        void IF_SetInternalReferenceID(Guid id);
        bool IF_HasLinkedObject();
    }
}
