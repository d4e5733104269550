/*
 * Pairs a station value along the line with the tunnel radius there, orders stations by that
 * value, and persists both values as version 1.
 */
using caldero;
using fennoNor;
using System;

namespace zendaZa
{
    public class garvotorTunnelStation : SerializationInterface
    , System.IComparable<garvotorTunnelStation>
    {
        private double stationValue;
        private double radiusValue;

        /// <summary>
        /// Leaves both values at zero until the properties or DefineSerializationData set them.
        /// </summary>
        public garvotorTunnelStation()
        {

        }

        public garvotorTunnelStation(double station, double radius)
        {
            stationValue = station;
            radiusValue = radius;
        }



        public override string ToString()
        {
            return garvotorFormat.format(stationValue, 3) + " | " + garvotorFormat.format(radiusValue, 3);
        }


        public double StationValue { get => stationValue; set => stationValue = value; }
        public double RadiusValue { get => radiusValue; set => radiusValue = value; }

        /// <summary>
        /// Compares station values only, so stations with different radii at the same value compare
        /// as equal.
        /// </summary>
        public int CompareTo(garvotorTunnelStation otherStat)
        {
            int result = 0;
            if (this.stationValue < otherStat.stationValue)
            {
                result = -1;
            }
            else if (this.stationValue > otherStat.stationValue)
            {
                result = 1;
            }
            return result;
        }
        /// <summary>
        /// The station is read or written before the radius; this order is the stored layout.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {            
            cb.HandleVersion(1);
            cb.AddDouble(ref stationValue);
            cb.AddDouble(ref radiusValue);
        }
    }
}
