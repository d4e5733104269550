/*
 * Small data holders for rectangle sizes, summary buffers and width per station; garvotorRectangle
 * derives its thickness and area on each read.
 */
using System;
using GeometrieManager;

namespace WeldeLin
{
    public class garvotorRectangle
    {
        public double width;
        /// <summary>
        /// Rounded to three decimals: upperLevel 2.5 and lowerLevel 1.2 give 1.3, and a width of
        /// 0.8 then gives an Area of 1.04.
        /// </summary>
        public double thickness { get { return System.Math.Round(this.upperLevel - this.lowerLevel,3); } }
        public double upperLevel;
        public double lowerLevel;
        public double Area { get { return System.Math.Round(this.width * this.thickness,3); } }
    }
    // buffer object for summery
    public class sumBuffer
    {
        public string type = "";
        public QuantityContainer quantityExtra;
    }

    public class widthStat
    {
        public double station;
        public double width;

        public widthStat(double stat, double w)
        {
            this.station = stat;
            this.width = w;
        }
    }
}
