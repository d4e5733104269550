/*
 * Edits the cut point of two lines, each given by two points plus a distance value. No side is
 * used. isV5Calculation has no input: loadValues sets it from the construction and
 * changeConstructionValues passes it back unchanged, or false if nothing was loaded.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Schnitt zweier Linien": Schnittpunkt zweier (paralleler) Linien.
    /// </summary>
    public class XctrlLinienschnitt : XctrlKonstruktion
    {
        private bool isV5Calculation;

        private readonly ComboBoxEdit p1;
        private readonly ComboBoxEdit p2;
        private readonly ComboBoxEdit p3;
        private readonly ComboBoxEdit p4;
        private readonly ComboBoxEdit dist1;
        private readonly ComboBoxEdit dist2;

        public XctrlLinienschnitt() : base("Schnitt zweier Linien", false, GARVOTOR_profilePointConstrType.SP_2_Neigungen)
        {
            p1 = AddField("Linie 1 Punkt 1", FieldKind.Point);
            p2 = AddField("Linie 1 Punkt 2", FieldKind.Point);
            p3 = AddField("Linie 2 Punkt 1", FieldKind.Point);
            p4 = AddField("Linie 2 Punkt 2", FieldKind.Point);
            dist1 = AddField("Abstand Linie 1", FieldKind.Value);
            dist2 = AddField("Abstand Linie 2", FieldKind.Value);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            // The outs arrive as four points and then two distances, which is the same order the
            // setter below expects.
            construction.getCutTwoLinesConstruction(out string a, out string b, out string c, out string d, out string e, out string f, out isV5Calculation);
            p1.Text = a; p2.Text = b; p3.Text = c; p4.Text = d; dist1.Text = e; dist2.Text = f;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // Point is the profile point held by XctrlEditPoint, not a value from this panel.
            construction.setCutTwoLinesConstruction(Point, p1.Text, p2.Text, p3.Text, p4.Text, dist1.Text, dist2.Text, isV5Calculation);
        }
    }
}
