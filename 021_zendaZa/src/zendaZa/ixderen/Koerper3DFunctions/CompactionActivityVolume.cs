/*
 * Wraps a compaction activity as a drawable, comparable item. The constructor turns each of the
 * activity's lines into a triangulation keyed by its compaction point. drawObject and
 * GetCompactionAreas both read that list. Most properties forward activity values under display
 * names for a property grid, while Visible goes to the draw buffer. Equality uses a Guid created
 * per instance, so two wrappers of the same activity are unequal.
 */
using valtenia.VectorGeometry;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Point = valtenia.VectorGeometry.Point;

namespace zendaZa.ixderen.Koerper3DFunctions
{
    public sealed class CompactionActivityVolume : lorlaZa.garvotor_interface_bufferedDrawable, IEquatable<CompactionActivityVolume>
    {

        public const string DISPLAY_STRING_AKCTIVITY_KEY = "Aktivität";
        public const string DISPLAY_STRING_START_DATE = "Start";
        public const string DISPLAY_STRING_COMPACTOR = "Verdichter";
        public const string DISPLAY_STRING_CONSTRUCTION_TRADE = "Gewerk";
        public const string DISPLAY_STRING_MACHINE = "Maschine";
        public const string DISPLAY_STRING_BALLAST_PLANNED = "Auflast Soll";
        public const string DISPLAY_STRING_LENGTH = "Länge";
        public const string DISPLAY_STRING_WIDTH = "Breite";



        /// <summary>
        /// Pairs one compaction point with its triangles and the activity; ToList copies the given
        /// triangles, and Color is read from the point on each access.
        /// </summary>
        public sealed class CompactionArea
        {
            public CompactionArea(ObmenoCompactionPoint center, ObmenoCompactionActivity activity, IEnumerable<Triangle> triangles)
            {
                CenterPoint = center;
                Activity = activity;
                Triangulation = triangles.ToList().AsReadOnly();

            }

            public ObmenoCompactionPoint CenterPoint { get; }

            public Color Color => CenterPoint.GetColor();
            public IReadOnlyList<Triangle> Triangulation { get; }
            public ObmenoCompactionActivity Activity { get; }
        }



        private readonly DrawDataBuffer _buffer;
        /// <summary>
        /// One entry per entry of activity.Lines, in the same order, built once in the constructor.
        /// </summary>
        private readonly List<(ObmenoCompactionPoint, zalroRia.TriangulationContainer)> _triangulation;
        public CompactionActivityVolume(ObmenoCompactionActivity activity)
        {
            if (activity is null) throw new ArgumentNullException(nameof(activity));
            Activity = activity;
            _buffer = new DrawDataBuffer();
            _triangulation = new List<(ObmenoCompactionPoint, zalroRia.TriangulationContainer)>();
            foreach ((ObmenoCompactionPoint md, Point[] pts) in activity.Lines)
            {
                _triangulation.Add((md, ConstructTriangulation(pts)));
            }
            // A fresh Guid on every construction is the only identity used by Equals and
            // GetHashCode.
            Guid = Guid.NewGuid();
        }

        /// <summary>
        /// Exactly four points are split along the diagonal from points[0] to points[2]; for
        /// corners A, B, C, D this gives ABC and CDA. Any other count yields an empty container, so
        /// that line draws nothing.
        /// </summary>
        private static zalroRia.TriangulationContainer ConstructTriangulation(Point[] points)
        {
            //Create Two triangles
            if (points.Length != 4)
            {
                return new zalroRia.TriangulationContainer();
            }

            Triangle[] triangles = [
                new Triangle(points[0], points[1], points[2]),
                new Triangle(points[2], points[3], points[0]),
                ];
            var container = new zalroRia.TriangulationContainer();
            container.ApplyData(triangles, null);
            return container;
        }

        [Browsable(false)]
        public ObmenoCompactionActivity Activity { get; }



        [Browsable(false)]
        public Guid Guid { get; }

        [DisplayName(DISPLAY_STRING_AKCTIVITY_KEY)]
        public string ActivityKey => Activity.ActivityKey;

        [DisplayName(DISPLAY_STRING_START_DATE)]
        public DateTime StartDate => Activity.StartDate;

        [DisplayName(DISPLAY_STRING_COMPACTOR)]
        public string Compactor => Activity.Compactor;

        [DisplayName(DISPLAY_STRING_CONSTRUCTION_TRADE)]
        public string ConstructionTrade => Activity.ConstructionTrade;

        [DisplayName(DISPLAY_STRING_MACHINE)]
        public string Machine => Activity.Machine;

        [DisplayName(DISPLAY_STRING_BALLAST_PLANNED)]
        public double BallestPlaned => Activity.BallestPlaned;

        [DisplayName(DISPLAY_STRING_LENGTH)]
        public double Length => Activity.Length;

        [DisplayName(DISPLAY_STRING_WIDTH)]
        public double Width => Activity.Width;

        [DisplayName("Sichtbar")]
        public bool Visible { get => _buffer.GetOwnVisibilityFlag(); set { if (value == Visible) return; _buffer.SetVisibility(value); } }

        /// <summary>
        /// Counts the activity's points, not the triangulation vertices.
        /// </summary>
        [DisplayName("Punkte")]
        public int Points => Activity.Points.Count;

        lorlaZa.DrawDataBuffer garvotor_interface_bufferedDrawable.GetDrawDataBuffer() => _buffer;

        /// <summary>
        /// Select is deferred, so each enumeration builds new CompactionArea objects from the
        /// stored triangulations.
        /// </summary>
        public IEnumerable<CompactionArea> GetCompactionAreas() => _triangulation.Select(t => new CompactionArea(t.Item1, Activity, t.Item2.EnumerateAllTriangles()));

        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            foreach ((ObmenoCompactionPoint mp, zalroRia.TriangulationContainer container) in _triangulation)
            {
                // The point's colour is added just before its container, so each area is drawn in
                // its own point's colour.
                GL.AddColorDef3D(mp.GetColor());
                GL.AddTriangulationContainer3DOnly3D(container, false, 0.8, $"{Activity}: {mp}");
            }

            // Returns true even when there are no lines to draw.
            return true;

        }

        /// <summary>
        /// Hashing the Guid keeps hash codes consistent with Equals.
        /// </summary>
        public override int GetHashCode() => Guid.GetHashCode();

        public override bool Equals(object? obj)
        {
            if (obj is not CompactionActivityVolume o)
            {
                return false;
            }

            return Equals(o);
        }

        public bool Equals(CompactionActivityVolume? other)
        {
            if (other is null)
            {
                return false;
            }

            // Compares only the Guid, not the wrapped activity.
            return Guid == other.Guid;
        }
    }
}
