/*
 * Holds one compaction activity: its descriptive data, its measured points, and for each usable
 * point a four-corner outline. The constructor stores the points first and then computes Lines
 * once from them and from Length and Width, so the outlines are fixed at creation. Each outline is
 * a rectangle of the given length and width, centred on the point and turned by the point's
 * AngleDegree.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using valtenia.VectorGeometry;

using GeometrieManager;

using ObreDex;

using torvaRel;

namespace zendaZa.ixderen.Koerper3DFunctions
{
    public class ObmenoCompactionActivity
    {
        public ObmenoCompactionActivity(string key, DateTime start, string compactor, string trade, string machine, double ballestPlanned, double length, double width, IEnumerable<ObmenoCompactionPoint> points)
        {
            ActivityKey = key;
            StartDate = start;
            Compactor = compactor;
            ConstructionTrade = trade;
            Machine = machine;
            BallestPlaned = ballestPlanned;
            Length = length;
            Width = width;
            // Points must be set before Lines because GetLines3D reads Points. ToList copies the
            // input, so later changes to the passed sequence don't affect the activity.
            Points = points.ToList().AsReadOnly();
            Lines = this.GetLines3D().ToList().AsReadOnly();
        }

        public string ActivityKey { get; }
        public DateTime StartDate { get; }
        public string Compactor { get; }
        public string ConstructionTrade { get; }
        public string Machine { get; }
        public double BallestPlaned { get; }
        public double Length { get; }
        public double Width { get; }
        public IReadOnlyList<ObmenoCompactionPoint> Points { get; }
        public IReadOnlyList<(ObmenoCompactionPoint Point, Point[] WaitingLine)> Lines { get; }
        
        public override string ToString() => $"{this.ActivityKey} {this.StartDate} {this.Compactor} {this.ConstructionTrade} {this.Machine} {this.BallestPlaned} {this.Length} {this.Width}";

        private IEnumerable<(ObmenoCompactionPoint Point, Point[] WaitingLine)> GetLines3D()
        {
            // The corners lie at half the diagonal from the centre, offset by ±atan(Width/Length)
            // from the point's angle. Example: Length 4 and Width 3 give an offset of about 0.6435
            // rad (36.87°) and a distance of 2.5.
            var diffAngleRad = Math.Atan(this.Width / this.Length);
            var diagonalLength = Math.Sqrt(this.Width * this.Width + this.Length* this.Length) /2.0  ;
            foreach (var point in this.Points)
            {
                if (TryGetLine(point,diffAngleRad,diagonalLength,out var line))
                {
                    yield return (point , line);
                }
            }
        }

        private bool TryGetLine(ObmenoCompactionPoint compactionPoint, double diffAngleRad, double diagonalLength, out Point[] newLine)
        {
            // Points with an X value below 1000 get no outline and are left out of Lines.
            if (compactionPoint.Point.X < 1000)
            {
                newLine = null;
                return false;
            }

            var angleRad = compactionPoint.AngleDegree * Math.PI / 180;
            // The corner angles run in increasing order: angle minus offset, angle plus offset,
            // then the same two turned by π. The four vertices therefore go around the rectangle.
            newLine = new []
            {
                GetVertex(compactionPoint.Point , diagonalLength , angleRad - diffAngleRad),
                GetVertex(compactionPoint.Point , diagonalLength , angleRad + diffAngleRad),
                GetVertex(compactionPoint.Point , diagonalLength , angleRad - diffAngleRad + Math.PI),
                GetVertex(compactionPoint.Point , diagonalLength , angleRad + diffAngleRad + Math.PI),               
            };
            return true;
        }

        private static CommonDataLineVertex GetVertex(GeoPoint3D Center, double diagonalLength, double angleRad)
        {
            GeoPoint3D startPointsOnLine = new GeoPoint3D();
            // The direction passed to CalculatePointVector is turned a quarter turn from the given
            // angle. The corner then takes the centre's Z rather than any computed height.
            angleRad += Math.PI / 2;
            var flag =
            GeoTool.Get()
                .CalculatePointVector(Center, diagonalLength, angleRad, ref startPointsOnLine);
            startPointsOnLine.Z = Center.Z;
            return new CommonDataLineVertex(startPointsOnLine);
        }

        

        private static GARVOTORStyle GetOrCreateLineStyle(ObmenoCompactionPoint compactionPoint)
        {
            // Builds a solid line style of width 0.03, coloured from the point's valuation, and
            // returns the result of StyleManagement.GetOrCreateStyle for it.
            var lineStyle = new GARVOTORStyleLine
            {
                Linienfarbe = compactionPoint.GetColor(),
                Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid,
                Linienbreite = 0.03f
            };
            return StyleManagement._Instance.GetOrCreateStyle(lineStyle);
        }
    }
}
