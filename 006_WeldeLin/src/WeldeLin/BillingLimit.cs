/*
 * Holds one layer's index, thickness and maximum depth, set by the constructor, plus flags,
 * elevation and oZ, which stay at their defaults until set directly. ToString reports the
 * thickness, oZ and isZulage.
 */
namespace WeldeLin
{
    public class BillingLimit
    {
        public int layerIndex = 0;
        public double thickness = 0;
        public double maxDepth = 0;
        public bool isZulage = false;
        public string oZ = "";
        public double elevation = 0;
        public BillingLimit(int newIndex, double newThickness, double newDepth)
        {
            this.layerIndex = newIndex;
            this.thickness = newThickness;
            this.maxDepth = newDepth;
        }

        public override string ToString()
        {
            return $"thickness={thickness} oz={oZ} iszu={isZulage}";
        }
    }


}
