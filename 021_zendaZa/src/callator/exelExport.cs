/*
 * Holds one position's measured values, OZ, unit and texts for export. CompareTo sorts instances
 * by OZ as text.
 */
using solsaBex;
using solvino;
using ralvelin;
using caldero;
using fennoNor;
using System;

namespace callator
{
    public class exelExport : System.IComparable<exelExport>
    {
  
        public double area = 0;
        public double length = 0;
        public double width = 0;
        public double thickness = 0;
        public double weight = 0;

        public bool isLine = false;

        public string OZ = "";
        public string PosNumber = "";
        public string unit = "";
        public string shortText = "";
        public string name = "";


        public exelExport() { }

        /// <summary>
        /// Compares OZ as strings, not as numbers, so "10" sorts before "9".
        /// </summary>
        public int CompareTo(exelExport other)
        {
            return this.OZ.CompareTo(other.OZ);
        }
    }
}
