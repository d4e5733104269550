/*
 * Edits the cut point of a line given by two points with a slope from a third reference point,
 * plus one distance for the line and one for the slope. No side is used. Three inputs are points
 * with pick buttons, and the slope has its own unit box.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Schnitt Linie und Neigung": Schnittpunkt einer Linie mit der Neigung eines Bezugspunktes.
    /// </summary>
    public class XctrlPolarschnitt : XctrlKonstruktion
    {
        private readonly ComboBoxEdit startPoint;
        private readonly ComboBoxEdit endPoint;
        private readonly ComboBoxEdit refPoint;
        private readonly ComboBoxEdit slope;
        private readonly ComboBoxEdit unit;
        private readonly ComboBoxEdit dist1;
        private readonly ComboBoxEdit dist2;

        public XctrlPolarschnitt() : base("Schnitt Linie und Neigung", false, GARVOTOR_profilePointConstrType.SP_Neigung_polar)
        {
            startPoint = AddField("Linie Punkt 1", FieldKind.Point);
            endPoint = AddField("Linie Punkt 2", FieldKind.Point);
            refPoint = AddField("Bezugspunkt Neigung", FieldKind.Point);
            slope = AddField("Neigung", FieldKind.Value);
            unit = AddField("Einheit", FieldKind.Unit);
            dist1 = AddField("Abstand Linie", FieldKind.Value);
            dist2 = AddField("Abstand Neigung", FieldKind.Value);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getCutLineSlopeConstruction(out string a, out string b, out string c, out string d, out string e, out string f, out GARVOTOR_profileUnit u);
            // The unit arrives last from the construction but sits between the slope and the
            // distances on screen; it is set after the lists are filled.
            startPoint.Text = a; endPoint.Text = b; refPoint.Text = c; slope.Text = d; dist1.Text = e; dist2.Text = f; SetUnit(unit, u);
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // The setter again expects the unit last, after both distances.
            construction.setCutLineSlopeConstruction(Point, startPoint.Text, endPoint.Text, refPoint.Text, slope.Text, dist1.Text, dist2.Text, GetUnit(unit));
        }
    }
}
