/*
 * Holds plain data for an export tree: a station value owns a list of horizons, and each horizon
 * owns a list of named points with Y and Z values. Each list starts empty rather than null, but
 * every setter takes any value, null included, so a reader can't assume a list is present after
 * assignment.
 */
using System.Collections.Generic;

namespace AchsManager
{
    public sealed partial class Data
    {
        public class ExportQPStation
        {
            /// <summary>
            /// The parameterless constructor leaves the station value at zero.
            /// </summary>
            private double stationValue;

            private List<ExportQPHorizon> horizonList = new List<ExportQPHorizon>();

            public ExportQPStation()
            {
            }

            public ExportQPStation(double stationValue)
            {
                this.stationValue = stationValue;
            }

            public double StationValue
            {
                get { return stationValue; }
                set { stationValue = value; }
            }

            public List<ExportQPHorizon> HorizonList
            {
                get { return horizonList; }
                set { horizonList = value; }
            }
        }

        public class ExportQPHorizon
        {
            /// <summary>
            /// A horizon made with the parameterless constructor keeps 10 as its code until it is
            /// set.
            /// </summary>
            private int horizonKZ = 10;

            private List<ExportQPPoint> pointList = new List<ExportQPPoint>();

            public ExportQPHorizon()
            {
            }

            public ExportQPHorizon(int horizonKZ)
            {
                this.horizonKZ = horizonKZ;
            }

            public int HorizonKZ
            {
                get { return horizonKZ; }
                set { horizonKZ = value; }
            }

            public List<ExportQPPoint> PointList
            {
                get { return pointList; }
                set { pointList = value; }
            }
        }

        public class ExportQPPoint
        {
            /// <summary>
            /// A point made with the parameterless constructor has an empty name, not null, and Y
            /// and Z of zero.
            /// </summary>
            private string pointName = "";

            private double y;

            private double z;

            public ExportQPPoint()
            {
            }

            public ExportQPPoint(string pointName, double yValue, double zValue)
            {
                this.pointName = pointName;
                this.y = yValue;
                this.z = zValue;
            }

            public double Z
            {
                get { return z; }
                set { z = value; }
            }

            public double Y
            {
                get { return y; }
                set { y = value; }
            }

            public string PointName
            {
                get { return pointName; }
                set { pointName = value; }
            }
        }
    }
}
