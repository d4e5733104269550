/*
 * Fills one AxisSegment through chained setters. Each Set method writes one field of the shared
 * instance and returns the builder, so calls can come in any order and a repeated setter
 * overwrites the earlier value. Build hands out that same instance.
 */
namespace Okstra
{
    public class AxisSegmentBuilder
    {
        /// <summary>
        /// Created once per builder and never replaced, so every Build call on this builder returns
        /// this one object.
        /// </summary>
        private readonly AxisSegment _axisElem = new AxisSegment();

        public AxisSegmentBuilder SetStation(double station)
        {
            _axisElem.Station = station;
            return this;
        }

        public AxisSegmentBuilder SetLaenge(double laenge)
        {
            _axisElem.Laenge = laenge;
            return this;
        }

        public AxisSegmentBuilder SetWinkel(double winkel)
        {
            _axisElem.Winkel = winkel;
            return this;
        }

        public AxisSegmentBuilder SetParameter(double parameter)
        {
            _axisElem.Parameter = parameter;
            return this;
        }

        public AxisSegmentBuilder SetRadiusAnfang(double radiusAnfang)
        {
            _axisElem.RadiusAnfang = radiusAnfang;
            return this;
        }
        public AxisSegmentBuilder SetRadiusEnde(double radiusEnde)
        {
            _axisElem.RadiusEnde = radiusEnde;
            return this;
        }

        public AxisSegmentBuilder SetHauptPunktBeginX(double x)
        {
            _axisElem.HauptPunktBeginX = x;
            return this;
        }

        public AxisSegmentBuilder SetHauptPunktBeginY(double y)
        {
            _axisElem.HauptPunktBeginY = y;
            return this;
        }


        public AxisSegmentBuilder SetHauptPunktEndeX(double x)
        {
            _axisElem.HauptPunktEndeX = x;
            return this;
        }

        public AxisSegmentBuilder SetHauptPunktEndeY(double y)
        {
            _axisElem.HauptPunktEndeY = y;
            return this;
        }

        /// <summary>
        /// Returns the live instance, not a copy. Setters called after Build still change a segment
        /// that has already been returned, and fields never set stay 0.
        /// </summary>
        public AxisSegment Build()
        {
            return _axisElem;
        }
    }
}
