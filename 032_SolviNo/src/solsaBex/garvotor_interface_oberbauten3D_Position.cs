/*
 * A position exposes its number, color, short text, style comment and position level.
 */
using System.Drawing;

namespace solsaBex
{
    public interface garvotor_interface_oberbauten3D_Position
    {
        string IF_GetPosNr();
        Color IF_GetColor();
        string IF_GetKurztext();
        string IF_GetStyleComment();
        isl_interface_positionsStufe IF_GetPositionsStufe();
    }
}
