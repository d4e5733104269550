/*
 * Edits a point placed by distance and height from a reference point, and uses the side box.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Relativpunkt": Abstand und Höhe relativ zu einem Bezugspunkt.
    /// </summary>
    public class XctrlRelativ : XctrlKonstruktion
    {
        private readonly ComboBoxEdit refPoint;
        private readonly ComboBoxEdit distance;
        private readonly ComboBoxEdit hight;

        public XctrlRelativ() : base("Relativpunkt", true, GARVOTOR_profilePointConstrType.Relativ)
        {
            refPoint = AddField("Bezugspunkt", FieldKind.Point);
            distance = AddField("Abstand", FieldKind.Value);
            hight = AddField("Höhe", FieldKind.Value);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getRelativConstruction(out GARVOTOR_profileSide side, out string a, out string b, out string c);
            // Side is set before the inputs and goes to the shared side box in XctrlEditPoint, not
            // into this panel.
            Side = side; refPoint.Text = a; distance.Text = b; hight.Text = c;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // Distance and height are passed as box text, either as typed numbers or as variable
            // names from the list.
            construction.setRelativConstruction(Point, Side, refPoint.Text, distance.Text, hight.Text);
        }
    }
}
