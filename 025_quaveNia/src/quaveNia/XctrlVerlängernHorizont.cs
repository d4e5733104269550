using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Verlängern bis Horizont": Verlängerung einer Linie bis zum Schnitt mit einem Horizont.
    /// </summary>
    public class XctrlVerlängernHorizont : XctrlKonstruktion
    {
        private GARVOTOR_CutLocation cutLocation = GARVOTOR_CutLocation.first;

        private readonly ComboBoxEdit p1;
        private readonly ComboBoxEdit p2;
        private readonly ComboBoxEdit horizon;

        public XctrlVerlängernHorizont() : base("Verlängern bis Horizont", false, GARVOTOR_profilePointConstrType.Verlängern_bis_HZ)
        {
            p1 = AddField("Linie Punkt 1", FieldKind.Point);
            p2 = AddField("Linie Punkt 2", FieldKind.Point);
            horizon = AddField("Horizont", FieldKind.Horizon);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getElongationToHorizonConstruction(out string a, out string b, out int kz, out cutLocation);
            p1.Text = a; p2.Text = b; SetHorizonKZ(horizon, kz);
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.setElongationToHorizonConstruction(Point, p1.Text, p2.Text, cutLocation, GetHorizonKZ(horizon));
        }
    }
}
