/*
 * Edits a rounded pit beside a reference point from width, depth and topsoil thickness, and uses
 * the side box.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Mulde": gerundete Mulde neben dem Bezugspunkt.
    /// </summary>
    public class XctrlMulde : XctrlKonstruktion
    {
        private readonly ComboBoxEdit refPoint;
        private readonly ComboBoxEdit width;
        private readonly ComboBoxEdit depth;
        private readonly ComboBoxEdit topSoil;

        public XctrlMulde() : base("Mulde", true, GARVOTOR_profilePointConstrType.Mulde)
        {
            refPoint = AddField("Bezugspunkt", FieldKind.Point);
            width = AddField("Breite", FieldKind.Value);
            depth = AddField("Tiefe", FieldKind.Value);
            topSoil = AddField("Oberbodendicke", FieldKind.Value);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            // The four strings come in the order reference point, width, depth, topsoil, and the
            // setter below repeats that order; swapping two would store values in the wrong role.
            construction.getRoundedPitConstruction(out GARVOTOR_profileSide side, out string a, out string b, out string c, out string d);
            Side = side; refPoint.Text = a; width.Text = b; depth.Text = c; topSoil.Text = d;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // Side comes from the shared side box, which setConstructionVisibilityAndDatasource
            // enables for this panel.
            construction.setRoundedPitConstruction(Point, Side, refPoint.Text, width.Text, depth.Text, topSoil.Text);
        }
    }
}
