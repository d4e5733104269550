/*
 * Flag set for storage validation results; the values are powers of two, so faults combine, e.g.
 * VolumeGuidCollision | VolumeDeleted = 2 + 8 = 10.
 */
using System;
using System.ComponentModel;

namespace zalroRia
{
    [Flags]
    public enum VolumeObjectStorageValidationState
    {
        None = 0,
        OK = 1,
        [Description("Volumenkörper GUID Kollision")]
        VolumeGuidCollision = 2,
        [Description("Container GUID Kollision")]
        ContainerGuidCollision = 4,
        [Description("Volumenkörper korrumpiert")]
        VolumeDeleted = 8,
        [Description("Eigenschaften unstimmig")]
        MetaInfoMisplaced = 16
    }
}
