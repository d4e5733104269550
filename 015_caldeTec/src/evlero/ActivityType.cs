using fennoNor;
using System.ComponentModel;

namespace evlero
{
    /// <summary>
    /// Ein Aktivitätentyp
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    [Description("Aktivitätentyp")]
    public enum activityType
    {

        /// <summary>
        /// Eine standard Aktivität
        /// </summary>
        [Description("Standard")]
        standard = 0,

        /// <summary>
        /// Eine Aktivität im Erdbau
        /// </summary>
        [Description("Erdarbeiten")]
        earthwork = 1,
        /// <summary>
        /// Eine Aktivität in der Oberfläche
        /// </summary>
        [Description("Oberfläche")]
        pavement = 2,
        /// <summary>
        /// Eine Aktivität im Kanal
        /// </summary>
        [Description("Kanal")]
        sewer = 3,
    }
}
