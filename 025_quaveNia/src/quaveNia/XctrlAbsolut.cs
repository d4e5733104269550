/*
 * Edits an absolute point from an axis distance and a height. Each can be picked from the cross
 * section's variables or typed in. No side is used, so the base class disables the shared side box
 * for this panel.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Absolutpunkt": absolute Lage zur Achse.
    /// </summary>
    public class XctrlAbsolut : XctrlKonstruktion
    {
        private readonly ComboBoxEdit axisDistance;
        private readonly ComboBoxEdit hight;

        public XctrlAbsolut() : base("Absolutpunkt", false, GARVOTOR_profilePointConstrType.Absolut)
        {
            axisDistance = AddField("Achsabstand", FieldKind.Value);
            hight = AddField("Höhe", FieldKind.Value);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getAbsolutConstruction(out string a, out string b);
            axisDistance.Text = a; hight.Text = b;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // Values go out as the raw text of each box, so a typed number and a chosen variable
            // name reach the construction the same way.
            construction.setAbsolutConstruction(Point, axisDistance.Text, hight.Text);
        }
    }
}
