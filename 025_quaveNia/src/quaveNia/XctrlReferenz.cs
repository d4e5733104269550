/*
 * Edits a Referenzpunkt construction through a single reference point input, which has a pick
 * button and a blank first choice. No side is used.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Referenzpunkt": übernimmt die Lage eines anderen Punktes.
    /// </summary>
    public class XctrlReferenz : XctrlKonstruktion
    {
        private readonly ComboBoxEdit refPoint;

        public XctrlReferenz() : base("Referenzpunkt", false, GARVOTOR_profilePointConstrType.Referenz)
        {
            refPoint = AddField("Bezugspunkt", FieldKind.Point);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getReferenceConstruction(out string a);
            refPoint.Text = a;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // A blank choice counts as a missing value in checkForValidInput.
            construction.setReferenceConstruction(Point, refPoint.Text);
        }
    }
}
