/*
 * A two-coordinate point stored as Xcoord and Zcoord and exposed through the point interface. Y
 * reads and writes Zcoord, while Z always reads 0 and discards anything written to it.
 */
using solsaBex;
using caldero;
using System;


namespace ellaLio
{
    public class CP_Point : IComparable<CP_Point>, InterfacePointBase
    {
        public double Xcoord = new double();
        public double Zcoord = new double();

        public CP_Point()
        {
        }
        public CP_Point(double x, double z)
        {
            Xcoord = x;
            Zcoord = z;
        }

        public bool Is3D => false;

        public double X { get => Xcoord; set => Xcoord = value; }
        public double Y { get => Zcoord; set => Zcoord = value; }
        public double Z { get => 0; set => _ = value; }

        /// <summary>
        /// Orders by Xcoord only, so points with equal Xcoord compare as 0 whatever their Zcoord,
        /// and sorting arranges them by Xcoord alone.
        /// </summary>
        public int CompareTo(CP_Point other)
        {
            int back = 0;
            if (Xcoord < other.Xcoord)
                back = -1;
            else if (Xcoord > other.Xcoord)
                back = 1;

            return back;
        }
    }
}
