/*
 * Edits the foot of a perpendicular dropped from a reference point onto a horizon, and uses the
 * side box. The horizon travels as a number: SetHorizonKZ selects the listed horizon carrying it
 * on load, and GetHorizonKZ reads it back on save.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Lot auf Horizont": Lotpunkt des Bezugspunktes auf einem Horizont.
    /// </summary>
    public class XctrlLotHorizont : XctrlKonstruktion
    {
        private readonly ComboBoxEdit refPoint;
        private readonly ComboBoxEdit horizon;

        public XctrlLotHorizont() : base("Lot auf Horizont", true, GARVOTOR_profilePointConstrType.Lot_auf_Horizont)
        {
            refPoint = AddField("Bezugspunkt", FieldKind.Point);
            horizon = AddField("Horizont", FieldKind.Horizon);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getPerpendicularToHorizonConstruction(out GARVOTOR_profileSide side, out string a, out int kz);
            Side = side; refPoint.Text = a; SetHorizonKZ(horizon, kz);
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // A horizon box with nothing selected and blank text gives the number 0 through
            // GetHorizonKZ.
            construction.setPerpendicularToHorizonConstruction(Point, Side, refPoint.Text, GetHorizonKZ(horizon));
        }
    }
}
