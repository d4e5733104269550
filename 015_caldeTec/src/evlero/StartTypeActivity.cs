using fennoNor;
using System.ComponentModel;

namespace evlero
{
    /// <summary>
    /// Eine Starttyp einer Aktivität
    /// </summary>
    [Description("Starttyp der Aktivität")]
    [TypeConverter(typeof(SelroRo))]
    public enum startTypeActivity
    {
        /// <summary>
        /// Eine Aktivität beginnt simultan mit einem Vorgänger.
        /// </summary>
        [Description("Zeitgleich mit Vorgänger")]
        simultan = 0,
        
        /// <summary>
        /// Eine Aktivität beginnt erst nach dem Vorgänger.
        /// </summary>
        [Description("neue Aktivität im Anschluss")]
        newStart = 1,
        
        /// <summary>
        /// Eine Aktivität beginnt zeitversetzt oder harmoninert 
        /// </summary>
        [Description("Zeitversetzt")]
        timeOffset = 2,
        
        /// <summary>
        /// Eine Aktivität startet zu einem freien Zeitpunkt vom Anwender definiert.
        /// </summary>
        [Description("freier Vorgang")]
        free = 3,
    }
}
