/*
 * Edits a slope point that runs from a reference point to a horizon, with slope, unit and topsoil
 * thickness, and uses the side box. The panel serves both Böschung and BöschungRASQ. The type in
 * use is kept in konstruktionstyp and sent back on save together with isRounded, which no input
 * shows.
 */
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Point construction "Böschung": Böschung vom Bezugspunkt bis zum Schnitt mit einem Horizont.
    /// </summary>
    public class XctrlBoeschung : XctrlKonstruktion
    {
        /// <summary>
        /// Starts as Böschung. loadValues overwrites it with the loaded construction's type, so a
        /// value set through setConstructinType lasts only until the next load.
        /// </summary>
        private GARVOTOR_profilePointConstrType konstruktionstyp = GARVOTOR_profilePointConstrType.Böschung;
        private bool isRounded;

        public void setConstructinType(GARVOTOR_profilePointConstrType cType)
        {
            this.konstruktionstyp = cType;
        }

        private readonly ComboBoxEdit refPoint;
        private readonly ComboBoxEdit horizon;
        private readonly ComboBoxEdit slope;
        private readonly ComboBoxEdit unit;
        private readonly ComboBoxEdit topSoil;

        public XctrlBoeschung() : base("Böschung", true, GARVOTOR_profilePointConstrType.Böschung, GARVOTOR_profilePointConstrType.BöschungRASQ)
        {
            refPoint = AddField("Bezugspunkt", FieldKind.Point);
            horizon = AddField("Horizont", FieldKind.Horizon);
            slope = AddField("Neigung", FieldKind.Value);
            unit = AddField("Einheit", FieldKind.Unit);
            topSoil = AddField("Oberbodendicke", FieldKind.Value);
        }

        protected override void loadValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.getSlopeConstruction(out GARVOTOR_profileSide side, out konstruktionstyp, out string a, out int kz, out string b, out GARVOTOR_profileUnit u, out string c, out isRounded);
            // The horizon is matched by its number among the listed horizons; a number that
            // matches none leaves the box without a selection.
            Side = side; refPoint.Text = a; SetHorizonKZ(horizon, kz); slope.Text = b; SetUnit(unit, u); topSoil.Text = c;
        }

        public override void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            construction.setSlopeConstruction(Point, Side, konstruktionstyp, refPoint.Text, GetHorizonKZ(horizon), slope.Text, GetUnit(unit), topSoil.Text, isRounded);
        }
    }
}
