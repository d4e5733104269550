/*
 * Combines a triangulated volume with a second triangulation found by SourceGuid in the global
 * GUID registry, which may be a horizon or another volume object. TriangleCut yields the
 * intersection, the union and both differences, and KeepResult chooses which of these replaces the
 * volume's triangles. When no cut is found, NoCutFoundBehaviour decides whether the volume is kept
 * or emptied, in two of its cases by comparing elevations. No extra volumes are ever produced. The
 * applicable volumes are held in a set, saved as GUIDs and resolved through the parent macro when
 * loading.
 */
using valtenia.VectorGeometry;
using solsaBex;
using solvino.drareTra;
using solvino.zalroRia.TriangleCutOperation;
using telsaLor;
using caldero;
using fennoNor.Extensions.Generic;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using static solvino.zalroRia.BMMacros.BmMacro;
using System.ComponentModel;
using System.Linq;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacroLine
    {
        public sealed class PostTriangulationIntersection : IPostTriangulationEffect, IPostInitializationSerialization<PostTriangulationEffects>, SerializationInterface
        {
            /// <summary>
            /// A set, so each volume appears once; adding a present volume or removing an absent
            /// one returns false.
            /// </summary>
            private readonly HashSet<IVolumeObjectConstruction> _applicableVolumes;

            /// <summary>
            /// By default the source is subtracted from this volume, and the volume is kept when
            /// nothing is cut.
            /// </summary>
            private PostTriangulationIntersection()
            {
                KeepResult = Results.SubtractFromMacro;
                NoCutFoundBehaviour = NoCutFoundBehaviours.KeepAlways;
                _applicableVolumes = new HashSet<IVolumeObjectConstruction>();
            }

            public PostTriangulationIntersection(PostTriangulationEffects parent, string name, Guid sourceGuid)
                : this()
            {
                Parent = parent;
                Name = name;
                SourceGuid = sourceGuid;
            }

            #region IPostTriangulationEffect

            [DisplayName("Ergebnis behalten")]
            public Results KeepResult { get; set; }
            
            [DisplayName(nameof(Name))]
            public string Name { get; set; }

            [DisplayName("Triangulations-Guid")]
            public Guid SourceGuid { get; set; }
            
            [DisplayName("Betroffene Volumen")]
            public IReadOnlyList<IVolumeObjectConstruction> ApplicableVolumes => _applicableVolumes.AsReadOnly();

            [DisplayName("Wenn kein Schnitt gefunden wird")]
            public NoCutFoundBehaviours NoCutFoundBehaviour { get; set; }

            [DisplayName("Gültig")]
            public bool IsValid
            {
                get
                {
                    // Resolves the source on every read; true only while it exists and is a
                    // horizon or a VolumeObject3D.
                    return TryGetTriangulation(out _, out _);
                }
            }

            public string TriangulationName
            {
                get
                {
                    if (!TryGetTriangulation(out _, out var name))
                    {
                        // Placeholder text when the source is missing or of an unsupported type.
                        return "???";
                    }

                    return name;
                }
            }

            [Browsable(false)]
            public PostTriangulationEffects Parent { get; private set; }

            public bool AddApplicable(IVolumeObjectConstruction construction)
            {
                return _applicableVolumes.Add(construction);
            }

            public bool RemoveApplicable(IVolumeObjectConstruction construction)
            {
                return _applicableVolumes.Remove(construction);
            }

            /// <summary>
            /// A registered object of any other type gives false and null outputs, the same as a
            /// missing GUID.
            /// </summary>
            private bool TryGetTriangulation(out TriangulationContainer container, out string name)
            {
                if (!GlobalGUIDReferenceTool._Instance.TryGetOriginalByKey(SourceGuid, out InterfaceReferenceGUID obj))
                {
                    container = null;
                    name = null;
                    return false;
                }

                switch (obj)
                {
                    case isl_interface_dgmHorizon horizon:
                        // A direct cast, so it throws if the horizon's container is not a
                        // TriangulationContainer.
                        container = (TriangulationContainer)horizon.IF_GetTriangulationContainer();
                        name = horizon.IF_GetDisplayName();
                        return true;
                    case VolumeObject3D volumeObject3D:
                        container = volumeObject3D._Container;
                        name = volumeObject3D._Name;
                        return true;
                }

                container = null;
                name = null;
                return false;
            }

            /// <summary>
            /// Returns false only when the source cannot be resolved; additional is always empty.
            /// </summary>
            public bool ApplyPostEffect(VolumeObject3D triangulation, out IReadOnlyList<VolumeObject3D> additional)
            {
                additional = new List<VolumeObject3D>().AsReadOnly();

                if (!TryGetTriangulation(out var otherTriangulation, out var name))
                {
                    return false;
                }

                // Exactly one of the four result flags is true, the one matching KeepResult; for
                // example, Union sets only the third.
                TriangleCutOptions options = new TriangleCutOptions(false, KeepResult == Results.Intersection,
                    KeepResult == Results.Union, KeepResult == Results.SubtractFromMacro, KeepResult == Results.SubtractFromPost, false, false,
                    null,
                    null);
                if (!TriangleCut.TryCreateCut(triangulation._Container, otherTriangulation, options, "", out var cutResult))
                {
                    // No cut means the volume and the source do not cross, so the chosen rule
                    // decides about the whole volume. Every case returns true and skips the result
                    // selection below.
                    switch (NoCutFoundBehaviour)
                    {
                        case NoCutFoundBehaviours.KeepAlways:
                            return true;
                        case NoCutFoundBehaviours.DiscardAlways:
                            triangulation._Container.Clear();
                            return true;
                        case NoCutFoundBehaviours.KeepWhenAbovePost:
                            // The volume is kept only when MeshMedic reports it entirely above the
                            // source; any other relation empties it.
                            if (MeshMedic.GetElevationRelation(triangulation._Container.EnumerateAllTriangles().ToList(), otherTriangulation.EnumerateAllTriangles().ToList()) != MeshMedic.ElevationRelations.AllAbove)
                            {
                                triangulation._Container.Clear();
                            }
                            return true;
                        case NoCutFoundBehaviours.KeepWhenBelowPost:
                            // Mirror of the previous case: any relation other than AllBelow
                            // empties the volume.
                            if (MeshMedic.GetElevationRelation(triangulation._Container.EnumerateAllTriangles().ToList(), otherTriangulation.EnumerateAllTriangles().ToList()) != MeshMedic.ElevationRelations.AllBelow)
                            {
                                triangulation._Container.Clear();
                            }
                            return true;
                    }
                }
                
                // The length representation points are copied before Clear so they can be clipped
                // to the new triangles. sourceLine is null unless the container is extended and
                // has a length representation.
                var triangulationHarmonica = triangulation._Container as TriangulationContainerExtended;
                ReadOnlyCollection<Point> sourceLine =
                    (triangulationHarmonica?.LengthRepresentation?.PL
                         .Select(p => new Point(p))
                         .AsReadOnly());
                
                triangulation._Container.Clear();
                // Each KeepResult value takes the matching TriangleCut output: Intersect, Union,
                // Rest1 or Rest2.
                switch (KeepResult)
                {
                    case Results.Intersection:
                        triangulation._Container.ApplyData(cutResult.VolumeObjectIntersect._Container.EnumerateAllTriangles());
                        break;
                    case Results.Union:
                        triangulation._Container.ApplyData(cutResult.VolumeObjectUnion._Container.EnumerateAllTriangles());
                        break;
                    case Results.SubtractFromMacro:
                        triangulation._Container.ApplyData(cutResult.VolumeObjectRest1._Container.EnumerateAllTriangles());
                        break;
                    case Results.SubtractFromPost:
                        triangulation._Container.ApplyData(cutResult.VolumeObjectRest2._Container.EnumerateAllTriangles());
                        break;
                }

                // A non-null sourceLine implies that triangulationHarmonica is non-null, because
                // sourceLine was read through it.
                if (sourceLine != null)
                {
                    MeshMedic.ClipLengthRepresentation(triangulationHarmonica, sourceLine, true);
                }

                return true;
            }

            #endregion IPostTriangulationEffect

            #region ISerializationObject 

            public void DefineSerializationData(SerializationCallback cb)
            {
                // Version 2 writes NoCutFoundBehaviour first and then the version 1 fields.
                // Reading version 1 data leaves NoCutFoundBehaviour untouched, which is KeepAlways
                // for an instance built by the constructors.
                cb.HandleVersion(2);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        Name = cb.AddString(Name);
                        SourceGuid = cb.AddGUID(SourceGuid);
                        KeepResult = cb.AddIntEnum(KeepResult);
                        break;
                    case 2:
                        NoCutFoundBehaviour = cb.AddIntEnum(NoCutFoundBehaviour);
                        Name = cb.AddString(Name);
                        SourceGuid = cb.AddGUID(SourceGuid);
                        KeepResult = cb.AddIntEnum(KeepResult);
                        break;
                }
            }

            /// <summary>
            /// Versioned separately from the main data. Parent is set first because loading
            /// resolves GUIDs through Parent.Line.Macro.Volumes.
            /// </summary>
            public void PostDefineSerializationData(SerializationCallback cb, PostTriangulationEffects parent)
            {
                cb.HandleVersion(1);
                Parent = parent;

                if (cb.SerializationVersion != 1)
                {
                    return;
                }

                var guidList = new List<Guid>();
                if (cb.IsWriteMode())
                {
                    guidList.AddRange(_applicableVolumes.Select(v => v.Guid));
                    cb.AddGenericValueListGuid(ref guidList);
                }
                else
                {
                    // Ladevorgang
                    cb.AddGenericValueListGuid(ref guidList);
                    // Loaded volumes are added to what the set already holds.
                    _applicableVolumes.UnionWith(guidList.Select(guid => Parent.Line.Macro.Volumes[guid]));
                }
            }

            #endregion ISerializationObject

            #region Implementation of IPostTriangulationEffect

            public bool IsApplicable(IVolumeObjectConstruction volume)
            {
                // True only for volumes in the set.
                return _applicableVolumes.Contains(volume);
            }

            #endregion

            public override string ToString()
            {
                return Name;
            }

            public void SetApplicables(IEnumerable<IVolumeObjectConstruction> volumes)
            {
                // Replaces the whole set; duplicates collapse to one entry.
                _applicableVolumes.Clear();
                _applicableVolumes.UnionWith(volumes);
            }

            /// <summary>
            /// Stored as integers through AddIntEnum, so reordering the members would change what
            /// saved data means.
            /// </summary>
            public enum Results
            {
                [Description("Schnitt")] Intersection,
                [Description("Vereinigung")] Union,
                [Description("Von Macro abziehen")] SubtractFromMacro,
                [Description("Von Post-Triangulation abziehen")] SubtractFromPost
            }

            /// <summary>
            /// Also stored as an integer since serialization version 2; KeepAlways is the
            /// constructor default.
            /// </summary>
            public enum NoCutFoundBehaviours
            {
                [Description("Immer behalten")] KeepAlways,
                [Description("Immer ignorieren")] DiscardAlways,
                [Description("Wenn über Post-Triangulation")] KeepWhenAbovePost,
                [Description("Wenn unter Post-Triangulation")] KeepWhenBelowPost,
            }
            
            private IVolumeObjectConstruction GetVolume(Guid guid)
            {
                return Parent.Line.Macro.Volumes[guid];
            }
        }
    }
}
