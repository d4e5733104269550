/*
 * Stores where a vertex came from, as a distance, an offset, a slope, a vertexType and a picked
 * flag, and can duplicate itself.
 */
using System;

namespace WeldeLin
{

    [System.Serializable]
    public class vertexSource
    {
        public double dist;
        public double offSet;
        public vertexType vType;
        public double slopeVal;
        /// <summary>
        /// Starts as true under every constructor.
        /// </summary>
        public bool isPicked = true;

        public vertexSource(double newDist, double newOffset, double slope, vertexType extType)
        {
            dist = newDist;
            offSet = newOffset;
            vType = extType;
            slopeVal = slope;
        }

        /// <summary>
        /// Only the type is set; dist, offSet and slopeVal stay at 0.0.
        /// </summary>
        public vertexSource(vertexType extType)
        {
            vType = extType;
        }

        public vertexSource()
        {
        }

        /// <summary>
        /// Copies all five fields into a new object.
        /// </summary>
        public vertexSource createCopy()
        {
            vertexSource retSource = new vertexSource();
            retSource.dist = this.dist;
            retSource.offSet = this.offSet;
            retSource.slopeVal = this.slopeVal;
            retSource.isPicked = this.isPicked;
            retSource.vType = this.vType;
            return retSource;
        }
    }
}
