using System.Globalization;

namespace WeldeLin
{
    public sealed partial class xFrmEditConnector
    {
        // Decimal separator of the current culture, and the other one, which an input may use.
        private static string dec_Separator
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        private static string dec_Separator_Alt
        {
            get { return dec_Separator == "," ? "." : ","; }
        }
    }
}
