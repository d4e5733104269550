/*
 * Holds one quantity line: its OZ, type, description, formula text, and whether it is cancelled,
 * which starts as false.
 */
namespace WeldeLin
{
    public class QuantityBuffer
    {
        public string OZ = "";
        public string QtType = "";
        public string Description = "";
        public string Formula = "";
        public bool IsCancelled = false;
    }
}
