/*
 * Pairs a transformed point with a distance so that points can be sorted by that distance.
 * CompareTo orders by ascending distance, so sorting a list puts the smallest distance first.
 */
using System;
using System.Windows.Media.Media3D;
using GeometrieManager;
using solsaBex;
using solvino;
using lorlaZa;
using caldero;
using fennoNor;
using galnono;
using zalroRia;
using fenreNo;

namespace zendaZa
{
	public class verticalSortPoint : IComparable<verticalSortPoint>
	{
		public transformedPoint3D transfPoint;
		public double dist;

		public verticalSortPoint(transformedPoint3D extP, double distE)
		{
            transfPoint = extP;
            dist = distE;
		}

        public override string ToString()
        {
            return garvotorFormat.format(transfPoint.X, 3) + "; " + garvotorFormat.format(transfPoint.Y, 3)  + "; " + garvotorFormat.format(dist, 3);
        }

        /// <summary>
        /// Equal distances compare as 0, and a null otherPoint throws NullReferenceException.
        /// </summary>
        public int CompareTo(verticalSortPoint otherPoint)
        {
            int ret = 0;
            if (this.dist < otherPoint.dist)
            {
                ret = -1;
            }
            else if (this.dist > otherPoint.dist)
            {
                ret = 1;
            }
            return ret;
        }
    }
}
