using valtenia.VectorGeometry;
using solvino.drareTra;
using fennoNor.garvotor_common;
using zalroRia;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace solvino.zalroRia
{
    /// <summary>
    /// Pseudotriangulation für 2D Ausgangslinien.
    /// Erzeugt direkt ein Dreiecksnetz für die Ausgangslinie.
    /// Es kann über 2 Seiten definiert werden, also links oder rechts der Ausgangslinie. Und in welche höhe die Ausgangslinie zeigen soll.
    /// Es wird dabei für jedes Segment der Ausgangslinie x-Dreiecke pro y-Dreiecke erstellt, also im Durchschnitt 2 Dreiecke pro Ausgangsliniensegment.
    /// </summary>
    public static partial class LineOffsetTriangulator
    {
        /// <summary>
        /// Links oder Rechts
        /// </summary>
        public enum HorizontalOffsetDirection
        {
            [Description("Rechts")]
            Right,
            [Description("Links")]
            Left
        }
        /// <summary>
        /// Gobal verschiebt auf Höhe des höchsten Punktes
        /// Bei Punktweise wird jeder Punkt einzeln angehoben.
        /// </summary>
        public enum OffsetMode
        {
            [Description("Jeder Punkt einzeln")]
            PerPoint,
            [Description("Von Unterkante DeltaZ")]
            Global,
            [Description("Absolute Höhe")]
            GlobalAbsolute
        }
        /// <summary>
        /// Bei Reduce, werden die Dreiecke die aus den korrigiernden Offset resultierren, wenn sie nicht zur Reduzierung benötigt werden, nicht in das Ergebnis aufgenommen
        /// Ein Dreieck wird nicht zur Reduzierung benötigt, wenn aus der Ausgangslinie ein anderes Dreieck erzeugt wird, welches ohne reduzierung ist, dies ist explit für die Reduzierung notwendig.
        /// </summary>
        public enum OffsetReduction
        {
            [Description("Keine")]
            None,
            [Description("Reduzieren")]
            Reduce,
            [Description("Reduzieren und wiederherstellen")]
            ReduceAndReconnect,
        }
        /// <summary>
        /// Handling of narrow angles between neighbouring outline segments.
        /// </summary>
        public enum NarrowAngleHandling
        {
            [Description("Keine")]
            None,
            [Description("Über Innenradius")]
            RoundInner,
            [Description("Über Außenradius")]
            RoundOuter,
            [Description("Kappen")]
            Truncate,
        }
        public enum OutlineTypes
        {
            [Description("Effektive Ausgangslinie")]
            EffectiveOffsetOutline,
            [Description("Ergebnis Outline")]
            ResultOutline
        }

        /// <summary>
        /// Offset Optionen
        /// </summary>
        public interface IOffsetOptions : ICommonOptions
        {
            OffsetMode Mode { get; }
            double Height { get; }
            /// <summary>
            /// Clipping factor; stepped heaps use 0.001.
            /// </summary>
            double ClippingFactor { get; }
        }

        /// <summary>
        /// Optionen-Interface für alle Einstellungen der LineOffsetTriangulator.
        /// </summary>
        public interface ICommonOptions
        {
            HorizontalOffsetDirection Direction { get; }
            OffsetReduction Reduction { get; }
            NarrowAngleOptions NarrowAngleOptions { get; }
            double PointReductionDelta { get; }
            double PointSnappingDistance { get; }
            double SelfIntersectionDistance { get; }
            bool IgnoreDirtyConnections { get; }
            bool ShowDebugger { get; }
            bool CreateClosedTriangulation { get; }
            bool CreateOutlines { get; }
            ICustomExport CustomExport { get; }
            IResultMeshValidator MeshValidator { get; }
        }

        /// <summary>
        /// Generates the triangulation of the top surface using the given polygon (clockwise).
        /// Optionally the angle selector can be used to customize horizontal angles.
        /// </summary>
        public static IEnumerable<VolumeObject3D> TriangulateHeapsIterative(
            IReadOnlyList<Point> src,
            string baseName,
            Triangle[] basePlate,
            PointSnappingTree pointSnapping,
            Angle angle,
            double baseHeight,
            double stepHeight,
            int iteration)
        {
            // Fixed options for stepped heaps: offset to the inside of the clockwise outline (right), global mode from the lower edge, no
            // reduction, and no custom export or mesh validator.
            var paras = new OffsetOptions(
                 direction: HorizontalOffsetDirection.Right, 
                 mode: OffsetMode.Global, 
                 height: baseHeight, 
                 pointSnappingDistance: pointSnapping.SnappingDistance, 
                 reduction: OffsetReduction.None,
                 pointReductionDelta: 0.1,
                 clippingFactor: 0.001
                 );
            // The offset is materialised once because it is enumerated both for the top borders
            // and for the final volume.
            var plate = Offset(src, angle, paras).ToList();

            var resultingTriangles = new List<Triangle>();

            // Only closed border loops are filled and stepped further; open borders are skipped.
            foreach (var graph in GetTopBorderGraphs(plate, src).Where(t => t.IsLoop))
            {
                // The root point is appended through the snapping tree after the distinct
                // traversal, so the loop closes on the snapped instance of its start point.
                var subsolutionPoints = graph.Root.Traverse().Select(t => t.Point).Distinct(Point.ExactPointEquality).Append((pointSnapping.GetOrAdd(graph.Root.Point, false))).ToList();

                // The closed top opening is filled here; these triangles also serve as the base
                // plate of the next level up.
                var triangulation = Triangulate(subsolutionPoints.ToEdges().ToList(), pointSnapping);

                resultingTriangles.AddRange(triangulation);

                // Each nested level uses stepHeight for both its base height and step height, so
                // only the outermost call uses baseHeight; recursion stops only when a step yields
                // no closed top border loop.
                foreach (var heap in TriangulateHeapsIterative(subsolutionPoints, baseName, triangulation, pointSnapping, angle, stepHeight, stepHeight, iteration + 1))
                {
                    yield return heap;
                }
            }

            // The plate of this level is yielded after all deeper levels, so results arrive from
            // the topmost step down to the first.
            yield return new VolumeObject3D()
            {
                _Name = $"{baseName}_Iteration_{iteration}",
                _Container = pointSnapping.SnapTriangulation(plate.Concat(resultingTriangles).Concat(basePlate.Select(t => t.DeepCopy())), keepColinear: false)
            };
        }

        public interface IAngleProvider
        {
            /// <summary>
            /// Angle between two 2D Points, within circle
            /// </summary>
            Angle this[Edge e] { get; }

            IEnumerable<Point> PointsToTransform { get; }

            bool ContainsKey(Edge e);
            void Update();
        }

        public interface ICustomExport
        {
            /// <summary>
            /// Index and overallCount give the position of this outline among all outlines exported
            /// in one run.
            /// </summary>
            void ExportOutline(IList<Point> points, int index, int overallCount, OutlineTypes outlineType);
        }

        public interface IResultMeshValidator
        {
            /// <summary>
            /// Gets the mesh together with the source outline and returns the triangle list to use
            /// in its place.
            /// </summary>
            IReadOnlyList<Triangle> ValidateMesh(IReadOnlyList<Triangle> triangles, IReadOnlyList<Point> source);
        }

        public interface IIndexer<TKey, TValue>
            : IEnumerable<TValue>
        {
            TValue this[TKey e] { get; }

            IEqualityComparer<TKey> Comparer { get; }

            bool ContainsKey(TKey key);
            bool TryGet(TKey key, out TValue value);
        }

        public interface IOptionsFactory
        {
            /// <summary>
            /// Erzeugt die Optionen für die Schichtung.
            /// </summary>
            /// <returns>Erzeugtes Optionen-Objekt.</returns>
            IOffsetOptions CreateOptions();
        }

        public interface IPolyTransform
        {
            IEnumerable<Point> TransformInput(IList<Point> points);

            IEnumerable<Point> AdditionalPoints { get; }

            /// <summary>
            /// Maps a segment index of the transformed input back to the index space of the input
            /// before transformation.
            /// </summary>
            SegmentIndex TransformOutput(SegmentIndex index);

            void TransformAngleProvider(IAngleProvider provider);


            /// <summary>
            /// Gets the input point from which a transformed point was created.
            /// </summary>
            Point GetOriginal(Point point);
        }
    }
}
