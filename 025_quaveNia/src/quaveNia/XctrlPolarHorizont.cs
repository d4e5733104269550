/*
 * Edits a point reached from a reference point along a slope until it cuts a horizon, and uses the
 * side box. Both the reference point and the horizon have pick buttons, and the horizon's button
 * is the one getHorizontComboBox answers for.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Polarpunkt Horizontschnitt": Neigung vom Bezugspunkt bis zum Schnitt mit einem Horizont.
    /// </summary>
    public class XctrlPolarHorizont : XctrlKonstruktion
    {
        private readonly ComboBoxEdit refPoint;
        private readonly ComboBoxEdit horizon;
        private readonly ComboBoxEdit slope;
        private readonly ComboBoxEdit unit;

        public XctrlPolarHorizont() : base("Polarpunkt Horizontschnitt", true, GARVOTOR_profilePointConstrType.PolarHorizontschnitt)
        {
            refPoint = AddField("Bezugspunkt", FieldKind.Point);
            horizon = AddField("Horizont", FieldKind.Horizon);
            slope = AddField("Neigung", FieldKind.Value);
            unit = AddField("Einheit", FieldKind.Unit);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getPolarHorizonCutConstruction(out GARVOTOR_profileSide side, out string a, out int kz, out string b, out GARVOTOR_profileUnit u);
            // The horizon number kz becomes a list selection; if no listed horizon carries it,
            // nothing is selected.
            Side = side; refPoint.Text = a; SetHorizonKZ(horizon, kz); slope.Text = b; SetUnit(unit, u);
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.setPolarHorizonCutConstruction(Point, Side, refPoint.Text, GetHorizonKZ(horizon), slope.Text, GetUnit(unit));
        }
    }
}
