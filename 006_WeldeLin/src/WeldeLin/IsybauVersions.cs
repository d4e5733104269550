/*
 * Names the ISYBAU data format versions with display texts and attaches the SelroRo type
 * converter. undefined is value 0, the default.
 */
using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    [TypeConverter(typeof(SelroRo))]
    public enum IsybauVersions
    {
        [Description("unbekannt")]
        undefined,
        [Description("ISYBAU K 1996")]
        ASCII_1996,
        [Description("ISYBAU XML 2006")]
        ISYBAU_2006,
        [Description("ISYBAU XML 2013")]
        ISYBAU_2013,
        [Description("ISYBAU XML 2017")]
        ISYBAU_2017
    }
}
