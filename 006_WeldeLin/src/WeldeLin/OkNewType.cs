using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Endtyp für Berechnung des Schachtkonus
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum OkNewType
    {
        /// <summary>
        /// in der Baumaßnahme soll der Kanalstrang bis zur Urgeländeoberkante (Bestand 
        /// erhaltend) gebaut werden.
        /// </summary>
        [Description("Bestand: Urgelände")]
        Urgelaende,
        /// <summary>
        /// in der Baumaßnahme soll der Kanalstrang bis zur Linie Gelände - Deckel gebaut werden.
        /// </summary>
        [Description("Neubau: Linie Deckel-Deckel")]
        Neuzustand
    }

}
