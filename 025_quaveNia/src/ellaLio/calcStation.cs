/*
 * Wraps a station value with a main-point flag. Sorting orders by statVal alone, and ToString
 * prints the value rounded to three decimals after a "P>" prefix.
 */
using solsaBex;
using caldero;
using System;

namespace ellaLio
{
    public class calcStation : IComparable<calcStation>
    {
        public double statVal;

        public bool isMainPoint;

        public calcStation(double stat)
        {
            statVal = stat;
        }

        public override string ToString()
        {
            return "P>" + Math.Round(statVal, 3).ToString();

        }




        /// <summary>
        /// The isMainPoint flag plays no part in ordering, so a main point and a plain point at the
        /// same value compare as equal.
        /// </summary>
        public int CompareTo(calcStation other)
        {
            int back = 0;
            if (statVal < other.statVal)
            {
                back = -1;
            }
            else if (statVal > other.statVal)
            {
                back = 1;
            }
            return back;
        }
    }
}
