/*
 * CAD layer text: insert vertex, string, size, color and font.
 */
using System.Drawing;

namespace solsaBex
{
    public interface garvotor_interface_CADLAYER_Text
    {
        garvotor_interface_CADLAYER_Vertex3D IF_GetInsertVertex();
        string IF_GetTextString();
        double IF_GetTextSize();
        Color IF_GetTextColor();
        Font IF_GetTextFont();
    }
}
