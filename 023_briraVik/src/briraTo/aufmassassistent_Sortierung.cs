using fennoNor;
using System.ComponentModel;

namespace briraTo
{
    /// <summary>
    /// Sort order offered by the takeoff assistant. SelroRo supplies the display text
    /// for the property grid.
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    [Description("Sortierung")] 
    public enum aufmassassistent_Sortierung
    {
        Code,
        Datum,
        Element,
        Layer
    }
}
