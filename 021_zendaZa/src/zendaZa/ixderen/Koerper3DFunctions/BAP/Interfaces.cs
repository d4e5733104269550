/*
 * Describes cut 3D bodies. Construction, layer and position bodies all combine volume information,
 * cutting and construction tagging. Each adds its own identifying data: macro name and index,
 * layer macro, layer and position, or position OZ, name and colour. ISealable marks objects that
 * Seal turns read-only.
 */
using solsaBex;
using fennoNor.garvotor_common;
using System;
using System.Drawing;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    public interface IConstructionBody : IVolumeInformation, ICuttableBody, IConstructionTaggable
    {
        string ConstructionMacroName { get; }
        int MacroIndex { get; }
    }

    public interface ILayerBody : IVolumeInformation, ICuttableBody, IConstructionTaggable
    {
        string LayerName { get; }
        string LayerOZ { get; }
        Color LayerColor { get; }
        Guid LayerMacroGuid { get; }
        garvotor_interface_oberbauten3D_oberbau LayerMacro { get; }
        garvotor_interface_oberbauten3D_schicht Layer { get; }
        garvotor_interface_DA11_lvPosition Position { get; }
    }

    public interface IPostionLayerBody : IVolumeInformation, ICuttableBody, IConstructionTaggable
    {
        string PositionOZ { get; }
        string PositionName { get; }
        Color PositionColor { get; }
    }

    public interface ISealable
    {
        bool Readonly { get; }

        void Seal();
    }
}
