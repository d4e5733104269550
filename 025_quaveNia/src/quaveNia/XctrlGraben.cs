/*
 * Edits a ditch point beside a reference point from top width, bottom width, depth and topsoil
 * thickness, and uses the side box. loadValues and changeConstructionValues move the same values,
 * side first, between the construction and the inputs.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Graben": Graben neben dem Bezugspunkt.
    /// </summary>
    public class XctrlGraben : XctrlKonstruktion
    {
        private readonly ComboBoxEdit refPoint;
        private readonly ComboBoxEdit widthTop;
        private readonly ComboBoxEdit widthBottom;
        private readonly ComboBoxEdit depth;
        private readonly ComboBoxEdit topSoil;

        public XctrlGraben() : base("Graben", true, GARVOTOR_profilePointConstrType.Graben)
        {
            refPoint = AddField("Bezugspunkt", FieldKind.Point);
            widthTop = AddField("Breite oben", FieldKind.Value);
            widthBottom = AddField("Breite unten", FieldKind.Value);
            depth = AddField("Tiefe", FieldKind.Value);
            topSoil = AddField("Oberbodendicke", FieldKind.Value);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getPitConstruction(out GARVOTOR_profileSide side, out string a, out string b, out string c, out string d, out string e);
            Side = side; refPoint.Text = a; widthTop.Text = b; widthBottom.Text = c; depth.Text = d; topSoil.Text = e;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // All four numeric inputs go out as raw box text. Each box lists the cross section's
            // variables, so a variable name may arrive here instead of a number.
            construction.setPitConstruction(Point, Side, refPoint.Text, widthTop.Text, widthBottom.Text, depth.Text, topSoil.Text);
        }
    }
}
