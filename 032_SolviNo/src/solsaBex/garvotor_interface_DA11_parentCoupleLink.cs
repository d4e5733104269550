/*
 * Link to a parent couple object, held by an internal reference id, with a check for whether a
 * linked object exists.
 */
using System;

namespace solsaBex
{
    public interface garvotor_interface_DA11_parentCoupleLink
    {
        isl_interface_DA11_parentCoupleObject IF_GetOriginal();
        Guid IF_GetInternalReferenceID();
        void IF_SetInternalReferenceID(Guid id);
        bool IF_HasLinkedObject();
    }
}
