/*
 * Indexed access to positions through a count, a single position by index, and the whole list.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface garvotor_interface_oberbauten3D_PositionList
    {
        int IF_GetPositionCount();
        garvotor_interface_oberbauten3D_Position IF_GetPosition(int index);
        System.Collections.Generic.List<garvotor_interface_oberbauten3D_Position> IF_GetPositionList();
    }
}
