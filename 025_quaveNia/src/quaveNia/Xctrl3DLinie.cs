/*
 * Edits a point built on a 3D line. The shared side box stays disabled, and both inputs are plain
 * text because the base class fills no choice list for text fields.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "3D-Linie": Punkt auf einer 3D-Linie des Projekts.
    /// </summary>
    public class Xctrl3DLinie : XctrlKonstruktion
    {
        private readonly ComboBoxEdit lineGroup;
        private readonly ComboBoxEdit lineName;

        public Xctrl3DLinie() : base("3D-Linie", false, GARVOTOR_profilePointConstrType.Linie3D)
        {
            lineGroup = AddField("Liniengruppe", FieldKind.Text);
            lineName = AddField("Linie", FieldKind.Text);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.get3DLlineConstruction(out string a, out string b);
            lineGroup.Text = a; lineName.Text = b;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // Both names are passed exactly as typed, without trimming, together with the point
            // being edited.
            construction.set3DLlineConstruction(Point, lineGroup.Text, lineName.Text);
        }
    }
}
