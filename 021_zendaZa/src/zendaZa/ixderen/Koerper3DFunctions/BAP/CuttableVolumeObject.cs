/*
 * A cuttable body over a VolumeObject3D that uses the volume itself as its reference. The first
 * constructor names the body after the volume with " (Körper)" appended. It attaches quantity info
 * only for volumes that have a component type and a TriangulationContainerExtended container.
 * ExportD11 scales those source quantities by the fraction value and merges them into the shared
 * export instance.
 */
using static solvino.Einheiten;
using ralvelin;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    public sealed class CuttableVolumeObject : CuttableReferenceBody<VolumeObject3D>
    {
        public override solsaBex.ICuttable Parent { get; }

        public CuttableVolumeObject(VolumeObject3D volume, CuttableTypes cuttableType)
            : base(volume, volume._Name + " (Körper)", cuttableType)
        {
            //Wir können nur die quantities von den Objekten nehmen, die wir auch bearbeiten können (VolumeObject3D ZU)
            if (volume.ComponentType != null && volume._Container is TriangulationContainerExtended)
            {
                QtyInfo = new VolumeObjectSourceQtyInfo(volume, GetNodeDisplayName());
            }
        }

        public CuttableVolumeObject(VolumeObject3D volume, Guid sourceBodyGuid, ISourceFractionNamer namer, CuttableTypes cuttableType, solsaBex.ICuttable parent)
            :  base(volume, sourceBodyGuid, namer, cuttableType)
        {
            // This constructor sets no QtyInfo, so ExportD11 falls back to the base export.
            Parent = parent;
        }
        protected override VolumeObject3D GetVolumeObject(VolumeObject3D reference) => reference;

        public override IReadOnlyList<solsaBex.garvotor_interface_DA11_mengenObj> ExportD11()
        {
            if (QtyInfo == null)
                return base.ExportD11();

            callator.exportD11 ex = callator.exportD11._Instance;
            // The existing entries are copied before ClearAllData and added back ahead of the new
            // ones, so they stay at the front.
            List<callator.mengenObj> before = ex._ListOfObj.ToList();
            ex.ClearAllData();

            // Null entries are dropped before the new quantities are merged and returned.
            var localMengen = QtyInfo.GetPartialQtyFromSource(GetFractionValue(), GetNodeDisplayName()).Where(p => p is not null).ToList();

            ex._ListOfObj.AddRange(before.Concat(localMengen));

            // Returns only this body's new quantities, not the whole merged list.
            return localMengen.AsReadOnly();
        }

    }
}
