/*
 * Plain data holder pairing two reference id strings and a description with an arc length, a
 * radius and a Z value; line3D.writeFormula fills all of them except ArcLength, one per curve
 * vertex, and reads them back pairwise.
 */
namespace callator {
    public class PointReferences {
        public PointReferences() {
        }

        public string RefIdX { get; set; }
        public string RefIdY { get; set; }
        public string Descr { get; set; }

        public double ArcLength { get; set; }
        public double Radius { get; set; }
        public double Z { get; set; }
    }
}
