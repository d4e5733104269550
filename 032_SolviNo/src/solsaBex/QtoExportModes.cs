/*
 * How quantity results go into the export: not at all, as numbered properties, as one shared
 * property, one per position, or calculated but not written. Zero means none.
 */
using System.ComponentModel;

namespace solsaBex
{
    public enum QtoExportModes
    {
        [Description("Nicht exportieren")]
        None = 0,
        [Description("Nummerierte Eigenschaften")]
        Numbered = 1,
        [Description("Gemeinsame Eigenschaft")]
        Categorized = 2,
        [Description("Jede Position einzeln")]
        Verbose = 3,
        [Description("Berrechnen, aber nicht ausgeben")]
        CalculationOnly = 4,
    }
}
