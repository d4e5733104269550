/*
 * Edits a Planumsknick point placed between the left and right carriageway edges, using a kink
 * distance, a minimum thickness, a minimum slope and a kink slope. No side is used. The two edge
 * boxes list reference points and have pick buttons, while the four value boxes list the cross
 * section's variables.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Planumsknick": Planum mit Knick zwischen den Fahrbahnrändern.
    /// </summary>
    public class XctrlPlanumsknick : XctrlKonstruktion
    {
        private readonly ComboBoxEdit leftPoint;
        private readonly ComboBoxEdit rightPoint;
        private readonly ComboBoxEdit kinkDistance;
        private readonly ComboBoxEdit minThickness;
        private readonly ComboBoxEdit minSlope;
        private readonly ComboBoxEdit kinkSlope;

        public XctrlPlanumsknick() : base("Planumsknick", false, GARVOTOR_profilePointConstrType.Planumsknick)
        {
            leftPoint = AddField("Fahrbahnrand links", FieldKind.Point);
            rightPoint = AddField("Fahrbahnrand rechts", FieldKind.Point);
            kinkDistance = AddField("Abstand Knick", FieldKind.Value);
            minThickness = AddField("Mindestdicke", FieldKind.Value);
            minSlope = AddField("Mindestneigung", FieldKind.Value);
            kinkSlope = AddField("Neigung Knick", FieldKind.Value);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getPlanumWithKink(out string a, out string b, out string c, out string d, out string e, out string f);
            leftPoint.Text = a; rightPoint.Text = b; kinkDistance.Text = c; minThickness.Text = d; minSlope.Text = e; kinkSlope.Text = f;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // checkForValidInput treats all six inputs as required. They are passed in the same
            // order in which getPlanumWithKink returns them.
            construction.setPlanumWithKink(Point, leftPoint.Text, rightPoint.Text, kinkDistance.Text, minThickness.Text, minSlope.Text, kinkSlope.Text);
        }
    }
}
