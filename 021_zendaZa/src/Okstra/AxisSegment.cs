/*
 * Mutable holder for one axis segment's numbers, with no logic of its own: Station, Laenge,
 * Winkel, Parameter, both radii and the begin and end main-point coordinates, each 0 until set.
 */
namespace Okstra
{
    public class AxisSegment
    {

        public double Station { get;  set; }
        public double Laenge { get;  set; }
        public double Winkel { get;  set; }
        public double Parameter { get;  set; }
        public double RadiusAnfang { get; set; }
        public double RadiusEnde { get; set; }
        public double HauptPunktBeginX { get; set; }
        public double HauptPunktBeginY { get; set; }
        public double HauptPunktEndeX { get; set; }
        public double HauptPunktEndeY { get; set; }

    }
}
