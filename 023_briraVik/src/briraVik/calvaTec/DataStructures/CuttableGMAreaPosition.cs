/*
 * Turns each position of an area into a cuttable body, named after the area and the position's OZ.
 * Positions with zero thickness become flat Area bodies built from the area's triangulation.
 * Thicker ones are paired in order with entries of the area's volume list. Hidden thick positions
 * still use up a volume slot, so later positions stay aligned. Tags add one LV entry with the
 * position's short text and unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using torvaRel;
using solsaBex;
using solvino;
using calvaTec.DataStructures;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;

namespace briraVik.calvaTec.DataStructures;

public sealed class CuttableGMAreaPosition : CuttableReferenceBody<gmObjectArea>, IPostionLayerBody, IVolumeInformation,
    ICuttableBody, ICuttable, IConstructionTaggable
{
    private readonly VolumeObject3D _volume;

    public CuttableGMAreaPosition(gmObjectArea area, CommonDataPosition position, VolumeObject3D volume,
        CuttableTypes cuttableType) : base(area,
        area.GetNodeDisplayName() + " (pos: " + position.GetInternalPosition().ValueOZ + ")", cuttableType)
    {
        // Built before Position is set; this still works because the predicate reads Position only
        // when it runs. The fraction uses the volume argument, not the field.
        QtyInfo = new PartialGMObjectSourceQtyInfo(
            new GMObjectSourceQtyInfo(BodySource, GetFractionValue(volume, CuttableType), BodySource.Name),
            ptr => ptr.Tag is CommonDataPosition dosPos && dosPos == Position);

        Position = position;
        _volume = volume;
    }


    public CommonDataPosition Position { get; }
    public string PositionOZ => Position.GetPosNr();
    public string PositionName => Position.GetDisplayName();
    public Color PositionColor => Position.GetDisplayColor();

    public override string ModuleDescription => "Tiefbauten";

    public override bool IncludeComponentTypePositions => false;

    public override ICuttable Parent => null;

    public static IEnumerable<CuttableGMAreaPosition> FromArea(gmObjectArea area)
    {
        var volumes = area.GetVolumeContainer();

        var dosPositions = GmPosHelper.GetPositonNodes(area).Select(n => (n, (CommonDataPosition)n.InternalObject))
            .ToList();

        // Thick positions need volumes; when none exist yet, the area's object data is built first
        // so the list can be filled.
        if (dosPositions.Any(t => t.Item2.Thickness > 0) && volumes.volumeObjectList.Count == 0)
            area.BuildObjectData();

        // Only thick positions advance this index. For thick-visible, flat, thick-hidden,
        // thick-visible the bodies use volume 0, a flat surface, a skipped slot 1, then volume 2.
        var volumeIndex = 0;

        foreach (var (node, dosPosition) in dosPositions)
        {
            if (dosPosition.Thickness == 0)
            {
                if (!node.IsVisible)
                    continue;

                var voDos = new VolumeObject3D
                {
                    _Name = "Volume - " + area.GetDisplayName() + " (pos: " + dosPosition.GetInternalPosition().ValueOZ +
                            ")"
                };
                            
                // Uses the existing display triangles, or builds a triangulation from the area's
                // outline if there are none.
                voDos._Container.ApplyData(area.DisplayTriangulation.EnumerateAllTriangles().Any()
                    ? area.DisplayTriangulation.EnumerateAllTriangles()
                    : area.CreateDisplayTriangulation(area.InternalLine));
                                
                voDos.volumeState = VolumeObject3D.closeStatus.closed;
                                
                yield return new CuttableGMAreaPosition(area, dosPosition, voDos, CuttableTypes.Area);
                continue;
            }

            // A hidden thick position still owns a volume slot, so the index moves past it.
            if (!node.IsVisible)
            {
                volumeIndex++;
                continue;
            }
            
            // A missing volume is logged and the position is skipped without moving the index.
            if (!volumes.volumeObjectList.InBounds(volumeIndex))
            {
                GARVOTOR_errorList._Instance.addError($"Das Volumen Array von Areas: '{area.Name}' enthält weniger als die für " +
                $"den Positionstext '{dosPosition.ReconstructionOZ}' erforderlichen Einträge.");
                continue;
            }

            var volumeObject = volumes.volumeObjectList[volumeIndex];
            yield return new CuttableGMAreaPosition(area, dosPosition, volumeObject.InternalVolume,
                CuttableTypes.Volume);
            volumeIndex++;
        }
    }

    public override bool HasVolume()
    {
        return BodySource.HasVolume();
    }

    protected override VolumeObject3D GetVolumeObject(gmObjectArea reference)
    {
        return _volume;
    }

    public override IEnumerable<ConstructionTag> GetTags()
    {
        // Adds one LV tag carrying the position's OZ and short text, with the unit as a " / unit"
        // suffix.
        return base.GetTags().Append(new ConstructionTag(ConstructionTagType.LV, PositionOZ,
            Position.GetInternalPosition().Kurztext)
        {
            Suffix = $" / {Position.GetUnit()}"
        });
    }
}
