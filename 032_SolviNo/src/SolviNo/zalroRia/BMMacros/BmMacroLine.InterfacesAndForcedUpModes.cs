/*
 * Declares, inside the partial class, the nested contracts that line macros work with. A
 * four-value enum says how a station change treats the forced up vector. Interfaces cover
 * exporting polylines, post-triangulation effects applied to volume constructions, changes between
 * stations along the line, and lines taken from an external source. Only declarations appear here,
 * with no state or logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GeometrieManager;
using solsaBex;
using solvino.CalleVia;
using lorlaZa;
using caldero;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacroLine : IPostInitializationSerialization<BmMacroLineGroup>, SerializationInterface, IPostInitializationSerialization<IBmMacroLookup>,
                                         garvotor_interface_bufferedDrawable, garvotor_interface_drawable, ICalleViaImportUpdatable, garvotor_interface_node_iconname, IGraphicDataSourceConnectedObject
    {
        /// <summary>
        /// Each member has an explicit number, so NoChange is 0 and is the value of an unset field.
        /// The German Description attributes supply the display texts.
        /// </summary>
        public enum ForcedUpVectorModeChanges
        {
            [Description("Keine Änderung")]
            NoChange = 0,

            [Description("Linienstandard")]
            LineDefault = 1,

            [Description("Erzwingen")]
            ForceUp = 2,

            [Description("Nicht erzwingen")]
            DontForceUp = 3,
        }

        public interface ILineExport
        {
            /// <summary>
            /// AddLine returns a Guid and RemoveLine takes one, so a caller keeps the returned Guid
            /// to remove that line later.
            /// </summary>
            Guid AddLine(BmMacro.PointIdentity point, GeoObjectPolyline3D poly, string groupName);

            bool RemoveLine(Guid lineGuid);

            void UpdateUI();
        }

        public interface IPostTriangulationEffect : IPostInitializationSerialization<BmMacroLine.PostTriangulationEffects>, SerializationInterface
        {
            string Name { get; }

            bool IsValid { get; }

            PostTriangulationEffects Parent { get; }

            IReadOnlyList<BmMacro.IVolumeObjectConstruction> ApplicableVolumes { get; }

            /// <summary>
            /// Takes one triangulation, returns success as a bool, and can hand back further volume
            /// objects through the out list.
            /// </summary>
            bool ApplyPostEffect(global::zalroRia.VolumeObject3D triangulation, out IReadOnlyList<global::zalroRia.VolumeObject3D> additional);

            /// <summary>
            /// Together with ApplicableVolumes, these members query, add to, remove from or replace
            /// the volume constructions this effect targets.
            /// </summary>
            bool IsApplicable(BmMacro.IVolumeObjectConstruction volume);

            bool AddApplicable(BmMacro.IVolumeObjectConstruction volume);

            bool RemoveApplicable(BmMacro.IVolumeObjectConstruction volume);

            void SetApplicables(IEnumerable<BmMacro.IVolumeObjectConstruction> volumes);
        }

        public interface IStationChange
        {
            Guid Guid { get; }

            BmMacro.IStation StationPrev { get; set; }

            BmMacro.IStation StationNext { get; set; }

            BmMacro.IStation StationNewDefault { get; set; }

            UpReferenceModeChanges UpReferenceMode { get; set; }

            /// <summary>
            /// Because this is a change enum, a station change can state NoChange instead of a new
            /// forced-up setting.
            /// </summary>
            ForcedUpVectorModeChanges ForcedUpVector { get; set; }

            BmMacroLine Line { get; }

            /// <summary>
            /// The TypeConverter attribute attaches a converter to this property for
            /// component-model consumers such as property grids.
            /// </summary>
            [TypeConverter(typeof(fennoNor.garvotor_common.PropertyGridNested))]
            FollowUpStationChange FollowUpStation { get; set; }

            /// <summary>
            /// OverridesPrev and OverridesNext have no setters, so the interface exposes these
            /// objects but cannot replace them.
            /// </summary>
            BmMacro.ExpressionOverrides OverridesPrev { get; }

            BmMacro.ExpressionOverrides OverridesNext { get; }
        }

        public interface IExternalLine : SerializationInterface
        {
            bool CanUpdate { get; }
            bool AutoUpdate { get; }
            int VertexCount { get; }
            string Name { get; }
            string Source { get; }
            IReadOnlyList<valtenia.VectorGeometry.Point> Vertices { get; }
            bool TryUpdate();
        }
    }
}
