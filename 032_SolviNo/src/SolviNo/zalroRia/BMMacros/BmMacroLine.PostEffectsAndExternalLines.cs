/*
 * Nested types of BmMacroLine: an embankment post-triangulation effect tied to one volume and one
 * point identity, a container that holds such effects for a line, a fixed external polyline, and a
 * private holder of the running state during stationization. Serialization works in two steps:
 * DefineSerializationData writes or reads each object's own data, and PostDefineSerializationData
 * hands each object its parent and resolves GUID references. The container's post step sets its
 * Line first and then forwards to every effect, because each effect looks up its volume and point
 * through parent.Line.Macro.
 */
using valtenia.VectorGeometry;
using DotSpatial.Projections.Transforms;
using GeometrieManager;
using solsaBex;
using solvino.drareTra;
using solvino.CalleVia;
using lorlaZa;
using caldero;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.fenreNo;
using zalroRia;
using telneDor.Client;
using static solvino.zalroRia.LineOffsetTriangulator;
using SharpDX;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Point = valtenia.VectorGeometry.Point;
using Vector3 = SharpDX.Vector3;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacroLine : IPostInitializationSerialization<BmMacroLineGroup>, IPostInitializationSerialization<IBmMacroLookup>, garvotor_interface_bufferedDrawable, garvotor_interface_drawable, ICalleViaImportUpdatable, garvotor_interface_node_iconname, IGraphicDataSourceConnectedObject
    {
        public sealed partial class PostTriangulationEmbankment : IPostTriangulationEffect, IPostInitializationSerialization<PostTriangulationEffects>
        {
            public PostTriangulationEmbankment()
            {
                // Options comes from the registered factory and has no setter, so it is never null
                // after construction, and serialization fills this same instance instead of
                // replacing it.
                Options = ImplementationContainer<IOptionsFactory>.Instance.Implementation.CreateOptions();
            }

            [Browsable(false)]
            IReadOnlyList<BmMacro.IVolumeObjectConstruction> IPostTriangulationEffect.ApplicableVolumes
            {
                // Builds a new list on each call: one element holding Target, or an empty list
                // when Target is null, so callers cannot change Target through it.
                get
                {
                    if (Target != null)
                    {
                        return new List<BmMacro.IVolumeObjectConstruction>
                        {
                            Target
                        }.AsReadOnly();
                    }

                    return new List<BmMacro.IVolumeObjectConstruction>().AsReadOnly();
                }
            }

            /// <summary>
            /// Stays null on a freshly built effect until PostDefineSerializationData assigns it.
            /// </summary>
            [Browsable(false)]
            public PostTriangulationEffects Parent { get; private set; }

            [DisplayName(nameof(Name))]
            public string Name => "Böschung auf Punkt";

            /// <summary>
            /// Always true; Target and Point are not checked.
            /// </summary>
            [DisplayName("Gültig")]
            public bool IsValid => true;

            [DisplayName("Volumendefinition")]
            public BmMacro.IVolumeObjectConstruction Target { get; set; }

            [DisplayName("Auf Punkt")]
            public BmMacro.PointIdentity Point { get; set; }

            [DisplayName("Optionen")]
            [TypeConverter(typeof(PropertyGridNested))]
            public IOffsetOptions Options { get; }

            public bool AddApplicable(BmMacro.IVolumeObjectConstruction volume)
            {
                // The applicable volume is changed only through Target, so adding through this
                // interface never succeeds.
                return false;
            }

            public bool IsApplicable(BmMacro.IVolumeObjectConstruction volume)
            {
                // With a null Target no volume matches; otherwise the match is decided by
                // Target.Equals.
                if (Target != null)
                {
                    return Target.Equals(volume);
                }

                return false;
            }

            /// <summary>
            /// The offset options carry no slope angle, which the offset needs, so no embankment
            /// is built: the volume stays as it is and no further volumes are added.
            /// </summary>
            public bool ApplyPostEffect(VolumeObject3D triangulation, out IReadOnlyList<VolumeObject3D> additional)
            {
                // Callers get an empty, non-null list, and false tells them the triangulation was
                // left unchanged.
                additional = Array.Empty<VolumeObject3D>();
                return false;
            }

            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                // Options are stored inline through their SerializationInterface cast; a factory
                // result that does not implement it throws InvalidCastException here.
                if (cb.SerializationVersion == 1)
                {
                    ((SerializationInterface)Options).DefineSerializationData(cb);
                }
            }

            public void PostDefineSerializationData(SerializationCallback cb, PostTriangulationEffects parent)
            {
                cb.HandleVersion(1);

                // Parent is assigned before the version check, so it is set even when no version-1
                // data follows.
                Parent = parent;

                if (cb.SerializationVersion == 1)
                {
                    // Both GUIDs pass through AddGUID in either mode; in read mode the returned
                    // values are the keys used below.
                    var tguid = cb.AddGUID(((BmMacro.IMacroComponentId)Target).Guid);
                    var pguid = cb.AddGUID(Point.Guid);

                    if (cb.IsReadMode())
                    {
                        // Needs parent.Line to be set, which PostTriangulationEffects does before
                        // it forwards to its effects.
                        Target = parent.Line.Macro.Volumes[tguid];
                        Point = parent.Line.Macro.PointIdentities[pguid];
                    }
                }
            }

            public bool RemoveApplicable(BmMacro.IVolumeObjectConstruction volume)
            {
                return false;
            }

            public void SetApplicables(IEnumerable<BmMacro.IVolumeObjectConstruction> volumes)
            {
            }
        }

        public sealed class PostTriangulationEffects : IPostInitializationSerialization<BmMacroLine>
        {
            public PostTriangulationEffects(BmMacroLine line)
            {
                // Created once and exposed without a setter, so serialization and the property
                // grid work on this same list.
                Effects = new List<IPostTriangulationEffect>();
                Line = line;
            }

            [DisplayName("Elemente")]
            public List<IPostTriangulationEffect> Effects { get; }

            [Browsable(false)]
            public BmMacroLine Line { get; private set; }

            [Browsable(false)]
            public bool HasEffects => Effects.Count > 0;

            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                if (cb.SerializationVersion == 1)
                {
                    // Only the effects themselves are handled here; their links to volumes and
                    // points are resolved later in PostDefineSerializationData.
                    cb.AddGenericObjectList(Effects);
                }
            }

            public void PostDefineSerializationData(SerializationCallback cb, BmMacroLine parent)
            {
                cb.HandleVersion(1);

                // Must come before the loop, because every effect resolves Target and Point
                // through this Line.
                Line = parent;

                if (cb.SerializationVersion == 1)
                {
                    // Each effect is cast to the post-serialization interface; an effect that does
                    // not implement it throws InvalidCastException.
                    foreach (var effect in Effects)
                    {
                        ((IPostInitializationSerialization<PostTriangulationEffects>)effect).PostDefineSerializationData(cb, this);
                    }
                }
            }

            public override string ToString()
            {
                // For example, three effects give "3 Element(e)", and no effects give an empty
                // string.
                return Effects.Count == 0 ? "" : $"{Effects.Count} Element(e)";
            }
        }

        public sealed class StaticExternalLine : IExternalLine
        {
            /// <summary>
            /// Every constructor copies the incoming points, and Vertices hands out copies, so
            /// outside code cannot change the stored geometry.
            /// </summary>
            private readonly List<Point> _poly;

            private StaticExternalLine()
            {
                // Starts empty so that DefineSerializationData can fill the list in read mode.
                _poly = new List<Point>();
            }

            public StaticExternalLine(GeoObjectPolyline3D poly)
            {
                // Each entry of the polyline's PL is turned into a new Point.
                _poly = poly.PL.Select(p => new Point(p)).ToList();
            }

            public StaticExternalLine(IReadOnlyList<Point> points)
            {
                _poly = points.Select(p => p.DeepCopy()).ToList();
            }

            /// <summary>
            /// Together with AutoUpdate and TryUpdate returning false, the line never changes after
            /// it is built.
            /// </summary>
            [Browsable(false)]
            public bool CanUpdate => false;

            [DisplayName("Punktanzahl")]
            public int VertexCount => _poly.Count;

            [DisplayName("Name")]
            public string Name => "Statische Linie";

            [Browsable(false)]
            public string Source => "";

            /// <summary>
            /// Deep-copies every vertex on each access, so a line of N points costs N copies per
            /// read.
            /// </summary>
            [Browsable(false)]
            public IReadOnlyList<Point> Vertices => _poly.Select(p => p.DeepCopy()).AsReadOnly();

            [Browsable(false)]
            public bool AutoUpdate => false;

            public bool TryUpdate()
            {
                return false;
            }

            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                if (cb.SerializationVersion == 1)
                {
                    cb.AddGenericObjectList(_poly);
                }
            }

            public override string ToString()
            {
                // For example, four points give "Statische Linie - Anzahl 4".
                return $"Statische Linie - Anzahl {VertexCount}";
            }
        }

        /// <summary>
        /// Mutable state carried through stationization: the current station, the up-reference and
        /// forced-up modes, and the up vector can each be replaced as stations are passed.
        /// </summary>
        private sealed class StationizationState
        {
            public StationizationState(BmMacro.IStation currentStation, BmMacro.ExpressionOverrides currentOverrides, UpReferenceModeChanges currentUpRefMode, ForcedUpVectorModeChanges currentForcedUpMode, Vector3d currentUpVector)
            {
                CurrentStation = currentStation;
                CurrentOverrides = currentOverrides;
                CurrentUpRefMode = currentUpRefMode;
                CurrentForcedUpMode = currentForcedUpMode;
                CurrentUpRefVector = currentUpVector;
            }

            public BmMacro.IStation CurrentStation { get; set; }
            /// <summary>
            /// Has no setter, so the same overrides object is kept throughout; Override merges new
            /// values into it through OverrideValues.
            /// </summary>
            public BmMacro.ExpressionOverrides CurrentOverrides { get; }

            public UpReferenceModeChanges CurrentUpRefMode { get; set; }
            public ForcedUpVectorModeChanges CurrentForcedUpMode { get; set; }
            public Vector3d CurrentUpRefVector { get; set; }

            public void Override(BmMacro.ExpressionOverrides expressionOverrides)
            {
                CurrentOverrides.OverrideValues(expressionOverrides);
            }
        }
    }
}
