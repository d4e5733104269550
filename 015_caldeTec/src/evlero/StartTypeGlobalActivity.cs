using fennoNor;
using System.ComponentModel;

namespace evlero
{
    /// <summary>
    /// Ein Starttyp einer globalen Tätigkeit
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    [Description("Starttyp der globalen Aktivität")]
    public enum startTypeGlobalActivity
    {
        /// <summary>
        /// Eine globale Aktivität startet standard.
        /// </summary>
        [Description("Standard")]
        standard = 0,

        /// <summary>
        /// Eine globale Aktivität startet vor dem Start einer Aktivität.
        /// </summary>
        [Description("vor dem Start")]
        beforeStart = 1,

        /// <summary>
        /// Eine globale Aktivität startet während einer Aktivität.
        /// </summary>
        [Description("während der Durchführung")]
        whileDuration = 2,

        /// <summary>
        /// Eine globale Aktivität startet im Anschluss
        /// </summary>
        [Description("nach Ende")]
        afterEnd = 3,
    }
}
