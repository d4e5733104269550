/*
 * Declares pit horizon creation: horizon data collects 3D pit polylines, a horizon is created from
 * such data, a union runs over a list of them, and a separate getter returns the union result.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface isl_interface_dgmFunctionPit
    {
        void IF_CreateHorizon(isl_interface_dgmFunctionPit_HorizonData dgm);

        void IF_PerformUnion(List<isl_interface_dgmFunctionPit_HorizonData> dgmlist, bool isMirrored);

        isl_interface_dgmHorizon IF_GetUnionResultHorizon();
    }

    public interface isl_interface_dgmFunctionPit_HorizonData
    {
        void IF_AddCreationPolylines(List<garvotor_interface_dgmFunctionPit_Polyline3D> linelist);
    }
}
