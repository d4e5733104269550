/*
 * Specialises the settlement-area report for Planum areas. It supplies only the header text and
 * the file description, while the layout and data come from ReportAbrechnungsflaeche.
 */
using bridaVik;
using briraVik.bridaVik.Abrechnungsflaechen;
using zalroRia;
using Root.Reports;
using valtenia.VectorGeometry;

namespace briraVik.bridaVik
{
    public class ReportPlanum : ReportAbrechnungsflaeche
    {
        public ReportPlanum(Abrechnungsflaeche _abrechnungsflaeche) : base(_abrechnungsflaeche)
        {
        }
        protected override string GetDescription()
        {
            return ("Abrechnungsreport Planumsflächen");
        }
        protected override string fileDescription()
        {
            return ("Abrechnung Planumsfläche");
        }
    }
}
