/*
 * HB module contract: registration, editing and removing OK points of a wall, and listing internal
 * position layers filtered by HB object types.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface garvotor_interface_moduleHB
    {
        void IF_RegisterModule();
        void IF_EditWallOKPoints(garvotor_interface_HB_Bauteil wall);
        void IF_RemoveWallOKPoints(garvotor_interface_HB_Bauteil wall);

        List<garvotor_interface_oberbauten3D_externalSchicht> IF_GetInternalPositionLayerList(List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList);
    }
}
