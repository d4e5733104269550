/*
 * Holds one cut point with its distance along the cut and sorts by that distance; the interface
 * getters return the same fields.
 */
using GeometrieManager;
using solsaBex;
using System;

namespace bridaVik.FunctionHorizonCut
{
    public class CutResultPoint : IComparable<CutResultPoint>
        , isl_interface_dgmFunctionFreeCut_CutResultPoint
    {
        public GeoPoint3D CutPoint = new GeoPoint3D();
        public double Distance;

        public CutResultPoint()
        {
        }

        /// <summary>
        /// Compares by Distance only, ascending; equal distances, or any NaN, give 0, so List.Sort
        /// leaves such points in unspecified relative order.
        /// </summary>
        public int CompareTo(CutResultPoint other)
        {
            if (Distance > other.Distance)
            {
                return 1;
            }

            if (Distance < other.Distance)
            {
                return -1;
            }

            return 0;
        }

        public double IF_GetDistance()
        {
            return Distance;
        }

        public InterfacePointBase IF_GetCutPoint()
        {
            return CutPoint;
        }
    }
}
