using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Verlängern bis Punkt": Verlängerung einer Linie bis zur Lage eines Punktes.
    /// </summary>
    public class XctrlVerlängernPunkt : XctrlKonstruktion
    {
        private readonly ComboBoxEdit p1;
        private readonly ComboBoxEdit p2;
        private readonly ComboBoxEdit p3;

        public XctrlVerlängernPunkt() : base("Verlängern bis Punkt", false, GARVOTOR_profilePointConstrType.Verlängern_bis_Punkt)
        {
            p1 = AddField("Linie Punkt 1", FieldKind.Point);
            p2 = AddField("Linie Punkt 2", FieldKind.Point);
            p3 = AddField("Zielpunkt", FieldKind.Point);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getElongationToPointConstruction(out string a, out string b, out string c);
            p1.Text = a; p2.Text = b; p3.Text = c;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.setElongationToPointConstruction(Point, p1.Text, p2.Text, p3.Text);
        }
    }
}
