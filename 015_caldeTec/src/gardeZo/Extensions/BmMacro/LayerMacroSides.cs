/*
 * Selects which side of a layer cross-section the import uses.
 */
namespace gardeZo.Extensions.BmMacro
{
    public enum LayerMacroSides
    {
        Left = 0,
        Right = 1
    }
}
