/*
 * Plot settings for plan frames. PlotFormat picks the sheet, either one of five fixed sizes whose
 * descriptions mark A4 as upright and the rest as landscape, or one of two free-size modes.
 * PlotRahmenFormat chooses printing with or without the outer frame.
 */
using System.ComponentModel;

namespace solsaBex
{
    public static class garvotor_definition_planrahmen
    {
        /// <summary>
        /// Values 0 to 4 are the fixed sheets and 5 and 6 the free sizes, so a fixed format is any
        /// value below 5.
        /// </summary>
        [TypeConverter(typeof(fennoNor.SelroRo))]
        [Description("Blattformat der Plotausgabe")]
        public enum PlotFormat
        {
            [Description("A0 Quer")]
            A0 = 0,
            [Description("A1 Quer")]
            A1 = 1,
            [Description("A2 Quer")]
            A2 = 2,
            [Description("A3 Quer")]
            A3 = 3,
            [Description("A4 Hoch")]
            A4 = 4,
            [Description("freie Höhe, Breite aufziehen")]
            freiHoehe = 5,
            [Description("freie Höhe und Breite")]
            freiHoeheUndBreite = 6,
        }

        /// <summary>
        /// 0 prints the outer frame and 1 leaves it out.
        /// </summary>
        [TypeConverter(typeof(fennoNor.SelroRo))]
        [Description("Drucken des Blattrahmens")]
        public enum PlotRahmenFormat
        {
            [Description("mit äusserem Rahmen")]
            withOutline = 0,
            [Description("ohne äusseren Rahmen")]
            withoutOutline = 1,
        }
    }
}
