/*
 * Edits a Bankett point from a reference point, the two carriageway edge points, widths and slopes
 * for the high and low side, an offset and a unit, and uses the side box. loadValues reads all of
 * these from the construction in one call, and changeConstructionValues writes them back in the
 * same order, so the two argument lists must stay aligned.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Bankett": Bankett am Fahrbahnrand.
    /// </summary>
    public class XctrlBankett : XctrlKonstruktion
    {
        /// <summary>
        /// constOption has no input of its own. It is set only by loadValues and passed back
        /// unchanged by changeConstructionValues, so a panel that never loaded a construction sends
        /// false.
        /// </summary>
        private bool constOption;

        private readonly ComboBoxEdit refPoint;
        private readonly ComboBoxEdit leftPoint;
        private readonly ComboBoxEdit rightPoint;
        private readonly ComboBoxEdit widthHigh;
        private readonly ComboBoxEdit widthDeep;
        private readonly ComboBoxEdit slopeHigh;
        private readonly ComboBoxEdit slopeDeep;
        private readonly ComboBoxEdit offset;
        private readonly ComboBoxEdit unit;

        public XctrlBankett() : base("Bankett", true, GARVOTOR_profilePointConstrType.Bankett)
        {
            refPoint = AddField("Bezugspunkt", FieldKind.Point);
            leftPoint = AddField("Fahrbahnrand links", FieldKind.Point);
            rightPoint = AddField("Fahrbahnrand rechts", FieldKind.Point);
            widthHigh = AddField("Breite hohe Seite", FieldKind.Value);
            widthDeep = AddField("Breite tiefe Seite", FieldKind.Value);
            slopeHigh = AddField("Neigung hohe Seite", FieldKind.Value);
            slopeDeep = AddField("Neigung tiefe Seite", FieldKind.Value);
            offset = AddField("Versatz", FieldKind.Value);
            unit = AddField("Einheit", FieldKind.Unit);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getBankettConstruction(out GARVOTOR_profileSide side, out string a, out string b, out string c, out string d, out string e, out string f, out string g, out string h, out GARVOTOR_profileUnit u, out constOption);
            // SetUnit can only select an entry that is already in the unit list, and the base
            // class fills that list before calling loadValues. The side goes to the shared side
            // box.
            Side = side; refPoint.Text = a; leftPoint.Text = b; rightPoint.Text = c; widthHigh.Text = d; widthDeep.Text = e; slopeHigh.Text = f; slopeDeep.Text = g; offset.Text = h; SetUnit(unit, u);
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // Side is read back from the shared side box, so a change made there is saved even
            // though this panel has no side input of its own.
            construction.setBankett(Point, Side, refPoint.Text, leftPoint.Text, rightPoint.Text, widthHigh.Text, widthDeep.Text, slopeHigh.Text, slopeDeep.Text, offset.Text, GetUnit(unit), constOption);
        }
    }
}
