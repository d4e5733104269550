/*
 * Describes a band at one station between upperLevel and lowerLevel, reaching leftWidth to one
 * side of the axis and rightWidth to the other. Instances sort by station alone. They can be
 * copied, either unchanged or with another deepestLayerIndexLV. Their lower level can be limited
 * to a set depth below an elevation taken from a GarvotorHaltung, and they can be turned into a
 * four-point outline.
 */
using GeometrieManager;
using zendaZa;
using System;

namespace WeldeLin
{
    public class areaAtStation : System.IComparable<areaAtStation>
    {
        public double station = 0;
        public double PavementThicknessOld { get; set; } = 0;
        public double PavementThicknessNew { get; set; } = 0;
        public WidthPair pitWidth;
        public double upperLevel = 0;
        public double lowerLevel = 0;
        public int deepestLayerIndexLV = -1;

        /// <summary>
        /// Only one of the two levels is set here; the other stays 0 until assigned, so a band
        /// built from the constructor alone spans from 0 to the given level.
        /// </summary>
        public areaAtStation(double stat, double level, bool isUpper)
        {
            this.station = stat;
            if (isUpper) this.upperLevel = level;
            else this.lowerLevel = level;
        }
        public areaAtStation createCopy()
        {
            return new areaAtStation(0, 0, true)
            {
                station = this.station,
                pitWidth = this.pitWidth.createCopy(),
                upperLevel = this.upperLevel,
                lowerLevel = this.lowerLevel,
                deepestLayerIndexLV = this.deepestLayerIndexLV,
                PavementThicknessOld = this.PavementThicknessOld,
                PavementThicknessNew = this.PavementThicknessNew
            };
        }
        public areaAtStation createCopyWithNewIndex(int layerIndex)
        {
            areaAtStation copy = createCopy();
            copy.deepestLayerIndexLV = layerIndex;
            return copy;
        }
        /// <summary>
        /// Levels closer than 0.0011 count as equal, so a band thinner than about a millimetre is
        /// reported as having no area.
        /// </summary>
        public bool HasRelevantArea()
        {
            if (Math.Abs(upperLevel - lowerLevel) < 0.0011)
            {
                return false;
            }
            return true;
        }

        public void setLowerLevelByDepth(GarvotorHaltung pipe, double depth)
        {
            double elevGround = pipe.getSignificantTopSoilElevation(this.station);
            // The test uses the absolute difference, so lowerLevel is also reset when it lies more
            // than depth above the ground elevation. Example: ground 100, lowerLevel 97, depth 2
            // gives a difference of 3, and lowerLevel becomes 98.
            if (Math.Abs(elevGround - this.lowerLevel) > depth)
            {
                this.lowerLevel = elevGround - depth;
            }
        }
        /// <summary>
        /// Points run from right-top to right-bottom, then left-bottom to left-top. The left width
        /// is negated so the left side lies at negative x.
        /// </summary>
        public GeoObjectPolyline GetAsPolyline()
        {
            return new GeoObjectPolyline()
            {
                PL = {
                                new GeoPoint(pitWidth.rightWidth,upperLevel),
                                new GeoPoint(pitWidth.rightWidth,lowerLevel),
                                new GeoPoint(pitWidth.leftWidth*-1,lowerLevel),
                                new GeoPoint(pitWidth.leftWidth*-1,upperLevel)
                            }
            };
        }

        /// <summary>
        /// Only the station is compared, so two bands at the same station sort as equal whatever
        /// their levels.
        /// </summary>
        public int CompareTo(areaAtStation otherLayer)
        {
            int returnValue = 0;

            if (this.station < otherLayer.station)
            {
                returnValue = -1;
            }
            else
            {
                if (this.station > otherLayer.station)
                {
                    returnValue = 1;
                }
            }

            return returnValue;
        }
        public override string ToString()
        {
            return $"BB: {station} mit UG = {lowerLevel}";
        }
    }
}
