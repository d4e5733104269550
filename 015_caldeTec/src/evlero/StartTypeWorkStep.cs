using fennoNor;
using System.ComponentModel;

namespace evlero
{
    /// <summary>
    /// Eine Starttyp eines Schrittes
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    [Description("Starttyp des Arbeitsschrittes")]
    public enum startTypeWorkStep
    {
        /// <summary>
        /// Ein Arbeitsschritt beginnt zeitgleich mit dem Vorgänger
        /// </summary>
        [Description("Zeitgleich mit Vorgänger")]
        simultan = 0,

        /// <summary>
        /// Ein Arbeitsschritt beginnt im Anschluss an den Vorgänger
        /// </summary>
        [Description("neue Aktivität im Anschluss")]
        newStart = 1,

        /// <summary>
        /// Eine Aktivität ist zeitversetzt
        /// </summary>
        [Description("Zeitversetzt")]
        timeOffset = 2,

        /// <summary>
        /// Ein Arbeitsschritt ist zu einer Gemeinkostenspanne zusammengefasst
        /// </summary>
        [Description("Sammelarbeitsschritt")]
        collect = 3,

        /// <summary>
        /// Ein Arbeitsschritt ist frei definiert
        /// </summary>
        [Description("Freier Arbeitsschritt")]
        free = 4,
    }
}
