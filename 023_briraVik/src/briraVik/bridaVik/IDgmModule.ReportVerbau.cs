/*
 * Specialises the settlement-area report for Verbau areas. It supplies only the header text and
 * the file description, while the layout and data come from ReportAbrechnungsflaeche.
 */
using bridaVik;
using briraVik.bridaVik.Abrechnungsflaechen;
using zalroRia;
using Root.Reports;
using valtenia.VectorGeometry;

namespace briraVik.bridaVik
{
    public class ReportVerbau : ReportAbrechnungsflaeche
    {
        public ReportVerbau(Abrechnungsflaeche _abrechnungsflaeche) : base(_abrechnungsflaeche)
        {
        }
        protected override string GetDescription()
        {
            return ("Abrechnungsreport Verbauflächen");
        }
        protected override string fileDescription()
        {
            return ("Abrechnung Verbaufläche");
        }
    }
}
