/*
 * Cuts a triangulated volume with the named line found under SourceGuid, keeping either the part
 * inside or the part outside the line's footprint. The line becomes an open vertical wall of
 * triangles that spans the volume's height, and TriangleCut cuts the volume against that wall. The
 * kept triangles are split into connected pieces: the first refills the given volume and the
 * others are returned as new volumes. The applicable volumes are saved as GUIDs and turned back
 * into volumes through the parent macro on load, so Parent must be set before they are read.
 */
using valtenia.VectorGeometry;
using solsaBex;
using solvino.drareTra;
using solvino.zalroRia.TriangleCutOperation;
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
        public sealed class PostTriangulationCutOut : IPostTriangulationEffect, IPostInitializationSerialization<PostTriangulationEffects>, SerializationInterface
        {
            /// <summary>
            /// A set, so each volume is held at most once; AddApplicable returns false for a volume
            /// already present, and RemoveApplicable returns false for one that is absent.
            /// </summary>
            private readonly HashSet<IVolumeObjectConstruction> _applicableVolumes;

            /// <summary>
            /// Leaves Name, SourceGuid and Parent at their defaults, so the caller or serialization
            /// must fill them in.
            /// </summary>
            private PostTriangulationCutOut()
            {
                _applicableVolumes = new HashSet<IVolumeObjectConstruction>();
            }

            public PostTriangulationCutOut(PostTriangulationEffects parent, string name, Guid sourceGuid)
                : this()
            {
                Parent = parent;
                Name = name;
                SourceGuid = sourceGuid;
            }

            #region IPostTriangulationEffect

            [DisplayName(nameof(Name))]
            public string Name { get; set; }

            [DisplayName("Linien-Guid")]
            public Guid SourceGuid { get; set; }

            [DisplayName("Betroffene Volumen")]
            public IReadOnlyList<IVolumeObjectConstruction> ApplicableVolumes => _applicableVolumes.AsReadOnly();

            [DisplayName("Innen behalten")]
            public bool KeepInside { get; set; }

            [DisplayName("Gültig")]
            public bool IsValid
            {
                get
                {
                    return TryGetLine(out _);
                }
            }

            public string LineName
            {
                get
                {
                    if (!TryGetLine(out var line))
                    {
                        // Placeholder text when the line cannot be found.
                        return "???";
                    }
                    return line.Name;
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
            /// Asks the project singleton each time and caches nothing, so a renamed or deleted
            /// line shows up at once.
            /// </summary>
            private bool TryGetLine(out isl_interface_commonDataNamedLine line)
            {
                line = InterfaceProjectManagement.Instance.GetLine(SourceGuid);
                return line != null;
            }

            /// <summary>
            /// Builds the cutting tool, a wall of triangles standing on the line's outline from min
            /// - 1 up to max + 1, so it reaches past the volume at both ends. With min 10 and max
            /// 20, the bottom edges sit at z 9 and are moved up by 12 to z 21. The wall has no top
            /// or bottom cap.
            /// </summary>
            private bool TryGetTriangulation(double min, double max, out TriangulationContainer container)
            {
                if (!TryGetLine(out var line))
                {
                    container = null;
                    return false;
                }

                // Arcs are replaced by straight segments and every point is put at the bottom
                // height. NonSequential then compares points by X and Y only.
                var boundry = line.CreatePointSequenceWithoutArcs(2).Select(p => new Point(p.X, p.Y, min - 1)).NonSequential(Point.ExactPointEquality2D).ToList();

                // Closes an open outline so that the last edge leads back to the first point.
                if (!Point.ExactPointEquality.Equals(boundry.First(), boundry.Last()))
                {
                    boundry.Add(boundry.First());
                }

                // Forces counter-clockwise order, so the wall faces the same way whichever
                // direction the line was drawn in.
                if (boundry.IsClockWise())
                {
                    boundry.Reverse();
                }

                List<Edge> boundryEdges = boundry.ToEdges().ToList();

                List<Triangle> triangles = new List<Triangle>();
                // Each edge gives one vertical quad made of two triangles: the bottom edge with
                // its raised copy, split along the diagonal from the bottom start to the top end.
                foreach (Edge edge in boundryEdges)
                {
                    var end = edge.Move(Vector3d.Up * (max - min + 2));
                    triangles.Add(new Triangle(edge.StartPoint, edge.EndPoint, end.EndPoint));
                    triangles.Add(new Triangle(end.EndPoint, end.StartPoint, edge.StartPoint));
                }

                container = new TriangulationContainer();
                container.ApplyData(triangles);
                return true;
            }

            /// <summary>
            /// Returns false only when the line is missing. Otherwise the volume is changed in
            /// place and true is returned, even if the volume ends up empty.
            /// </summary>
            public bool ApplyPostEffect(VolumeObject3D triangulation, out IReadOnlyList<VolumeObject3D> additional)
            {
                // The Z range of the volume's points sets the height of the wall.
                var (min, max) = triangulation._Container.PointList.Cast<Point>().Select(p => p.Z).MinMax();

                if (!TryGetTriangulation(min, max, out var otherTriangulation))
                {
                    additional = new List<VolumeObject3D>().AsReadOnly();
                    return false;
                }


                // The second flag asks for the intersection and the fourth for the rest of this
                // volume; exactly one of them is set, following KeepInside.
                TriangleCutOptions options = new TriangleCutOptions(false, KeepInside, false, !KeepInside, false, false, false, null, null);
                if (!TriangleCut.TryCreateCut(triangulation._Container, otherTriangulation, options, "", out var cutResult))
                {
                    // No cut means the volume lies wholly on one side of the wall, and a 2D inside
                    // test decides which side. With KeepInside true and the volume outside,
                    // Intersects returns false, the two values differ and the volume is emptied.
                    var invArea = new MeshMedic.InsideTest2D(otherTriangulation.EnumerateAllTriangles().AsReadOnly());
                    if (KeepInside != invArea.Intersects(triangulation._Container.EnumerateAllTriangles().AsReadOnly(), true))
                    {
                        triangulation._Container.Clear();
                    }
                    additional = new List<VolumeObject3D>().AsReadOnly();
                    return true;
                }
                
                // Only extended containers carry a length representation. Its points are copied
                // before Clear so they can be clipped to the new mesh afterwards.
                var triangulationHarmonica = triangulation._Container as TriangulationContainerExtended;
                ReadOnlyCollection<Point> sourceLine =
                    (triangulationHarmonica?.LengthRepresentation?.PL
                     .Select(p => new Point(p))
                     .AsReadOnly());

                triangulation._Container.Clear();
                // KeepInside takes the intersection; otherwise the rest of this volume is kept.
                var triangles = (KeepInside
                        ? cutResult.VolumeObjectIntersect._Container.EnumerateAllTriangles()
                        : cutResult.VolumeObjectRest1._Container.EnumerateAllTriangles())
                    .ToList();
                // Splits the kept triangles into connected meshes, since one cut can leave several
                // separate pieces.
                IEnumerable<Triangle[]> splitTriangles = MeshMedic.SplitMeshes(triangles, false);

                // The first piece replaces this volume's triangles, and only this piece gets the
                // clipped length representation.
                triangulation._Container.ApplyData(splitTriangles.First());

                if (triangulationHarmonica != null && sourceLine != null)
                {
                    MeshMedic.ClipLengthRepresentation(triangulationHarmonica, sourceLine, true);
                }

                // The further pieces keep the component type, material and name of this volume.
                additional = splitTriangles.Skip(1).Select(a =>
                {
                    VolumeObject3D piece = new VolumeObject3D { ComponentType = triangulation.ComponentType, _Material = triangulation._Material, _Name = triangulation._Name };
                    piece._Container.ApplyData(a);
                    return piece;
                }).AsReadOnly();
                return true;
            }

            #endregion IPostTriangulationEffect

            #region ISerializationObject 

            public void DefineSerializationData(SerializationCallback cb)
            {
                // Version 1 stores Name, SourceGuid and KeepInside in that order, and reading
                // depends on the same order.
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        Name = cb.AddString(Name);
                        SourceGuid = cb.AddGUID(SourceGuid);
                        KeepInside = cb.AddBool(KeepInside);
                        break;
                }
            }

            /// <summary>
            /// Runs after the main data. Parent is set first because loading resolves GUIDs through
            /// Parent.Line.Macro.Volumes.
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
                    // Loaded volumes are added to what the set already holds rather than replacing
                    // it.
                    _applicableVolumes.UnionWith(guidList.Select(guid => Parent.Line.Macro.Volumes[guid]));
                }
            }

            #endregion ISerializationObject

            #region Implementation of IPostTriangulationEffect

            public bool IsApplicable(IVolumeObjectConstruction volume)
            {
                // True only for volumes in the set, using the set's equality.
                return _applicableVolumes.Contains(volume);
            }

            #endregion

            public override string ToString()
            {
                return Name;
            }

            public void SetApplicables(IEnumerable<IVolumeObjectConstruction> volumes)
            {
                // Replaces the whole set; a volume listed twice in volumes ends up as one entry.
                _applicableVolumes.Clear();
                _applicableVolumes.UnionWith(volumes);
            }

            private IVolumeObjectConstruction GetVolume(Guid guid)
            {
                return Parent.Line.Macro.Volumes[guid];
            }
        }
    }
}
