/*
 * Wraps one layer of an area's layer build-up as a cuttable volume body, named after the area, the
 * build-up and the layer. FromArea walks every build-up in the area's layer list and every layer
 * in each one, pairing them in order with the area's volume list. Quantity data is narrowed to the
 * share tagged with this layer, and the tags add one LV entry per position of the layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using solsaBex;
using calvaTec.DataStructures;
using fennoNor.garvotor_common;
using zalroRia;

namespace briraVik.calvaTec.DataStructures;

public sealed class CuttableGMAreaLayer : CuttableReferenceBody<gmObjectArea>, ILayerBody, IVolumeInformation,
    ICuttableBody, ICuttable, IConstructionTaggable
{
    /// <summary>
    /// Volume handed in by FromArea; returned in place of anything derived from the area.
    /// </summary>
    private readonly VolumeObject3D _volume;

    public CuttableGMAreaLayer(gmObjectArea area, garvotor_interface_oberbauten3D_oberbau macro,
        garvotor_interface_oberbauten3D_schicht layer, VolumeObject3D volume) : base(area,
        area.GetNodeDisplayName() + "_" + macro.Name + "_" + layer.IF_GetName(), CuttableTypes.Volume)
    {
        // Only areas in OberbauSchichten layer mode have layer build-ups, so any other mode is
        // rejected before any state is set.
        if (area.LayerMode != gmObjectBase.LayerModes.OberbauSchichten)
            throw new ArgumentException("The provided moving part is not of type 'GPStartegy.emsAbtrag'");

        _volume = volume;

        LayerMacro = macro;
        Layer = layer;

        // The predicate reads Layer only when it runs, so it matches quantity parts whose tag
        // equals this layer.
        QtyInfo = new PartialGMObjectSourceQtyInfo(
            new GMObjectSourceQtyInfo(BodySource, GetFractionValue(), BodySource.Name),
            ptr => ptr.Tag.Equals(Layer));
    }

    public garvotor_interface_oberbauten3D_oberbau LayerMacro { get; }
    public garvotor_interface_oberbauten3D_schicht Layer { get; }

    /// <summary>
    /// Null when the layer reports no main position, which in turn makes LayerOZ null.
    /// </summary>
    public garvotor_interface_DA11_lvPosition Position => Layer.IF_GetMainPosition(out var pos) ? pos : null;

    public string LayerName => Layer.IF_GetName();
    public string LayerOZ => Position?.IF_GetOZ();
    public Color LayerColor => Layer.IF_GetFarbe();
    public Guid LayerMacroGuid => LayerMacro.ID;

    public override string ModuleDescription => "Tiefbauten";

    public override bool IncludeComponentTypePositions => false;

    public override ICuttable Parent => null;

    public static IEnumerable<CuttableGMAreaLayer> FromArea(gmObjectArea area)
    {
        var layerMacro = area.LayerMacroObject;
        var volumes = area.GetVolumeContainer();

        // A single counter runs across all build-ups, so volume n belongs to the n-th layer
        // overall: two build-ups with 2 and 3 layers use volumes 0–4.
        var volumeIndex = 0;

        foreach (var macro in layerMacro.LayerList.Select(connection => connection.InternalLayerDef))
        for (var index = 0; index < macro.IF_getSchichtenCount(); index++)
        {
            var layer = macro.IF_GetSchicht(index);
            yield return new CuttableGMAreaLayer(area, macro, layer, volumes.volumeObjectList[volumeIndex++].InternalVolume);
        }
    }

    public override bool HasVolume()
    {
        return BodySource.HasVolume();
    }

    /// <summary>
    /// Ignores the reference and returns the volume paired with this layer.
    /// </summary>
    protected override VolumeObject3D GetVolumeObject(gmObjectArea reference)
    {
        return _volume;
    }

    public override IEnumerable<ConstructionTag> GetTags()
    {
        // Sets the layer's component type on the volume each time tags are read, before the base
        // tags are built.
        VolumeObject.ComponentType = Layer.IF_GetComponentType();

        return base.GetTags().Concat(Layer.IF_GetPositionListComplete().Select(p =>
            new ConstructionTag(ConstructionTagType.LV, p.OZ, p.ShortText)
                { Suffix = " (" + p.IF_GetUnit() + ")" }));
    }
}
