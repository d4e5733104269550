using System.ComponentModel;

namespace braleVex.weldelinModule.Functions.userControls
{
    /// <summary>
    /// Upper limit of the trench sketch: the terrain, or the underside of a pavement.
    /// </summary>
    [TypeConverter(typeof(fennoNor.SelroRo))]
    public enum TopLineType
    {
        [Description("Gelände")]
        Terrain = 0,
        [Description("Oberbau")]
        Pavement = 1
    }
}
