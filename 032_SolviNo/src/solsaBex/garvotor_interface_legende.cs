/*
 * A legend draws its geometry into a display list supplied by the caller.
 */
namespace solsaBex
{
    public interface garvotor_interface_legende
    {
        void IF_DrawGeometry(garvotor_interface_graphic_displaylist GL);
    }
}
