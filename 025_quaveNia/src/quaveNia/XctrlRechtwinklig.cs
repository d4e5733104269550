/*
 * Edits a point at right angles to the line through two points, at a given distance. No side is
 * used. Both line points have pick buttons, and the distance box lists the cross section's
 * variables.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Rechtwinklig": Punkt im rechten Winkel zur Linie zweier Punkte.
    /// </summary>
    public class XctrlRechtwinklig : XctrlKonstruktion
    {
        private readonly ComboBoxEdit startPoint;
        private readonly ComboBoxEdit endPoint;
        private readonly ComboBoxEdit distance;

        public XctrlRechtwinklig() : base("Rechtwinklig", false, GARVOTOR_profilePointConstrType.Rechtwinklig)
        {
            startPoint = AddField("Linie Punkt 1", FieldKind.Point);
            endPoint = AddField("Linie Punkt 2", FieldKind.Point);
            distance = AddField("Abstand", FieldKind.Value);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getRectangularConstruction(out string a, out string b, out string c);
            startPoint.Text = a; endPoint.Text = b; distance.Text = c;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // The two line points keep the order in which they were entered in the inputs.
            construction.setRectangularConstruction(Point, startPoint.Text, endPoint.Text, distance.Text);
        }
    }
}
