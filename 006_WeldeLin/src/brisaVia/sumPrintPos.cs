/*
 * Holds one summed row: position OZ, short text, unit and accumulated value.
 */
namespace brisaVia
{
    public class sumPrintPos
    {
        public double val;
        public string oz = "";
        public string shortText = "";
        public string unit = "";

        public sumPrintPos()
        {
        }
    }
}
