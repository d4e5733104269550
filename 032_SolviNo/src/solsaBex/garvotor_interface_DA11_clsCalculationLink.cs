/*
 * Calculation link holding a location id string and three Guids, each with its own getter and
 * setter.
 */
using System;

namespace solsaBex
{
    public interface garvotor_interface_DA11_clsCalculationLink
    {
        string IF_GetBrzOrtID();
        void IF_SetBrzOrtID(string id);
        Guid IF_GetKTID();
        void IF_SetKTID(Guid id);
        Guid IF_GetLocationID();
        void IF_SetLocationID(Guid id);
        Guid IF_GetObjID();
        void IF_SetObjID(Guid id);
    }
}
