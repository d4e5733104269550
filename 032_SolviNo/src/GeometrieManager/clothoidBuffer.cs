/*
 * Holds createBasicValues results: length, centre offset distToCircle and along-line distance XM.
 */
namespace GeometrieManager
{
    public class clothoidBuffer
    {
        public double length;
        public double distToCircle;
        public double XM;
    }
}
