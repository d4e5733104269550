/*
 * Edits the cut point of two slopes, each starting at its own reference point with its own value
 * and unit. No side is used. Because each slope has its own unit box, the two slopes may be given
 * in different units.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Schnitt zweier Neigungen": Schnittpunkt der Neigungen von zwei Bezugspunkten.
    /// </summary>
    public class XctrlNeigungenschnitt : XctrlKonstruktion
    {
        private readonly ComboBoxEdit p1;
        private readonly ComboBoxEdit p2;
        private readonly ComboBoxEdit slope1;
        private readonly ComboBoxEdit unit1;
        private readonly ComboBoxEdit slope2;
        private readonly ComboBoxEdit unit2;

        public XctrlNeigungenschnitt() : base("Schnitt zweier Neigungen", false, GARVOTOR_profilePointConstrType.SP_2_Neigungen_Punkte)
        {
            p1 = AddField("Bezugspunkt 1", FieldKind.Point);
            p2 = AddField("Bezugspunkt 2", FieldKind.Point);
            slope1 = AddField("Neigung 1", FieldKind.Value);
            unit1 = AddField("Einheit 1", FieldKind.Unit);
            slope2 = AddField("Neigung 2", FieldKind.Value);
            unit2 = AddField("Einheit 2", FieldKind.Unit);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            // The outs come as both points, both slopes and then both units, while the inputs are
            // laid out per slope; these assignments map between the two orders.
            construction.getCutTwoPointsConstruction(out string a, out string b, out string c, out string d, out GARVOTOR_profileUnit u1, out GARVOTOR_profileUnit u2);
            p1.Text = a; p2.Text = b; slope1.Text = c; slope2.Text = d; SetUnit(unit1, u1); SetUnit(unit2, u2);
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // GetUnit converts each unit box's text into a unit through XctrlEditPoint.
            construction.setCutTwoPointsConstruction(Point, p1.Text, p2.Text, slope1.Text, slope2.Text, GetUnit(unit1), GetUnit(unit2));
        }
    }
}
