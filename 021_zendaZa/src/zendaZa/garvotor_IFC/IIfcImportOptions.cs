/*
 * Extends the IFC import options with splitting volumes by material, an import mode and a line
 * group prefix.
 */
using elleRix.IFC;
using System;
using System.ComponentModel;

namespace zendaZa.garvotor_IFC
{
    public interface IIfcImportOptionsExtended : IIfcImportOptions
    {
        bool SplitVolumesByMaterial { get; set; }
        IfcImportModes Mode { get; set; }
        string LineGroupPrefix { get; set; }
    }

    /// <summary>
    /// Importart des IFC-Import
    /// </summary>
    [Flags]
    public enum IfcImportModes
    {
        /// <summary>
        /// One bit per mode, so modes combine with bitwise or. None is 0; HasFlag(None) is always
        /// true, so test for None by comparing with it.
        /// </summary>
        [Description("Keine Daten Importieren")]
        None = 0,

        [Description("Als Linienspeicherlinien")]
        LinesAsCommonData = 1,

        [Description("Als Hintergrundlinien")]
        LinesAsLayer = 1 << 1,

        [Description("Als Hintergrund- und Linienspeicherlinie")]
        TextsAsLayer = 1 << 2,

        [Description("Triangulationen als Volumenkörper")]
        VolumesInStorage = 1 << 3
    }
}
