/*
 * Edits a point reached from a reference point along a slope until it meets a 3D line, which is
 * named by line group and line name as free text. No side is used. Only the reference point has a
 * pick button; the two line inputs have no choice list.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Polarpunkt 3D-Linie": Neigung vom Bezugspunkt bis zu einer 3D-Linie.
    /// </summary>
    public class XctrlPolar3D : XctrlKonstruktion
    {
        private readonly ComboBoxEdit refPoint;
        private readonly ComboBoxEdit lineGroup;
        private readonly ComboBoxEdit lineName;
        private readonly ComboBoxEdit slope;
        private readonly ComboBoxEdit unit;

        public XctrlPolar3D() : base("Polarpunkt 3D-Linie", false, GARVOTOR_profilePointConstrType.Polar3D)
        {
            refPoint = AddField("Bezugspunkt", FieldKind.Point);
            lineGroup = AddField("Liniengruppe", FieldKind.Text);
            lineName = AddField("Linie", FieldKind.Text);
            slope = AddField("Neigung", FieldKind.Value);
            unit = AddField("Einheit", FieldKind.Unit);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getPolar3DConstruction(out string a, out string b, out string c, out string d, out GARVOTOR_profileUnit u);
            // The unit comes last from the construction and is selected in the unit list, which is
            // filled before loading.
            refPoint.Text = a; lineGroup.Text = b; lineName.Text = c; slope.Text = d; SetUnit(unit, u);
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.setPolar3DConstruction(Point, refPoint.Text, lineGroup.Text, lineName.Text, slope.Text, GetUnit(unit));
        }
    }
}
