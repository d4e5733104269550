/*
 * Holds plan area, volume and mean height for two named surfaces, plus the base elevation both
 * volumes are measured from.
 */
using TriangulationPoint = zalroRia.TriangulationPoint;

namespace zendaZa
{
    public class horionContainer
    {
        public double Area1;
        public double Vol1;
        public double MidHeight1;

        public double Area2;
        public double Vol2;
        public double MidHeight2;

        public double referenzElevation;

        public string HorName1 = "";
        public string HorName2 = "";


    }
}
