/*
 * Guid identity for allocation data. Full items add an editable Name and a read-only FileName on
 * top of the inherited GetGuid.
 */
using System;

namespace bridaVo
{
    public interface IAllocationDataGuid
    {
        Guid GetGuid();
    }

    public enum AllocationType
    {
        None,
        Layerdefinition,
        Bauteilmakros,
        Leitungstyp,
        ClosedSurface,
        Points,
        Lines,
        SurfaceLines3D
    }

    public interface IAllocationData : IAllocationDataGuid
    {
        string Name { get; set; }

        string FileName { get; }
    }
}
