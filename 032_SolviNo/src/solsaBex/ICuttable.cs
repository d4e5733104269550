/*
 * Object that a 2D area test can split into inside and outside pieces, so that pieces form a tree:
 * CutResults and Parent link them, and SourceGuid sits beside each piece's own Guid. GetLeafs
 * yields the body leaves, and InArea tests an object against an area without cutting it. Every
 * piece can export quantity objects, reb results and CPIXML; Free releases it, and Freed reports
 * that.
 */
using System;
using System.Collections.Generic;

namespace solsaBex
{
    public interface ICuttable : fennoNor.garvotor_common.IConstructionTaggable
    {
        IReadOnlyList<garvotor_interface_DA11_mengenObj> ExportD11();
        IReadOnlyList<RebResult> GetRebResults();
        void ExportCPIXML(prirozo.CpixmlExportTool tool, prirozo.CpixmlExportTool.Part parent, ICPIXMLExportOptions options);

        bool IsSingle { get; }

        IEnumerable<ICuttableBody> GetLeafs();
        bool InArea(solvino.zalroRia.MeshMedic.InsideTest2D areaInfo);

        IReadOnlyList<ICuttable> CutResults { get; }
        ICuttable Parent { get; }
        Guid SourceGuid { get; }
        Guid Guid { get; }
        string Name { get; }
        bool Freed { get; }

        /// <summary>
        /// The bool result comes back together with the two out lists that hold the pieces on each
        /// side of areaInfo.
        /// </summary>
        bool TryCut(solvino.zalroRia.MeshMedic.InsideTest2D areaInfo, out IReadOnlyList<ICuttable> inside, out IReadOnlyList<ICuttable> outside);
        void Free();
    }
}
