/*
 * How 3D symbols are exported: not at all, as instances, or as volume bodies.
 */
using System.ComponentModel;

namespace solsaBex
{
    public enum Symbol3DExportModes
    {
        [Description("Nicht exportieren")]
        DontExport = 0,
        [Description("Instanziiert")]
        Instanced = 1,
        [Description("Als Volumenkörper")]
        AsVolumes = 2,
    }
}
