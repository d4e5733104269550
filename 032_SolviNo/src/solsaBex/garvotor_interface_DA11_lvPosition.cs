/*
 * LV position exposing its short text and OZ, the OZ again through IF_GetOZ, and its unit.
 */
namespace solsaBex
{
    public interface garvotor_interface_DA11_lvPosition
    {
        string ShortText { get; }
        string OZ { get; }

        string IF_GetOZ();
        string IF_GetUnit();
    }
}
