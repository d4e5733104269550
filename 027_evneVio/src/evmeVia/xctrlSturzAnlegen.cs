using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace evmeVia
{
    /// <summary>
    /// Eingabe der Sturzdaten einer Öffnung: Sturzhöhe, Auflagerbreite und Zulage.
    /// </summary>
    public class xctrlSturzAnlegen : XtraUserControl
    {
        internal SpinEdit spinEditSturzhoehe = new SpinEdit();
        internal SpinEdit spinEditAuflagerbreite = new SpinEdit();
        internal CheckEdit checkEditZulage = new CheckEdit();

        public xctrlSturzAnlegen()
        {
            checkEditZulage.Text = "Zulage";
            foreach (Control c in new Control[] { checkEditZulage, spinEditAuflagerbreite, new LabelControl { Text = "Auflagerbreite (m)" },
                spinEditSturzhoehe, new LabelControl { Text = "Sturzhöhe (m)" } })
            {
                c.Dock = DockStyle.Top;
                Controls.Add(c);
            }
        }

        public double _Sturzhoehe
        {
            get { return (double)spinEditSturzhoehe.Value; }
            set { spinEditSturzhoehe.Value = (decimal)value; }
        }

        public double _Auflagerbreite
        {
            get { return (double)spinEditAuflagerbreite.Value; }
            set { spinEditAuflagerbreite.Value = (decimal)value; }
        }

        public bool _Zulage
        {
            get { return checkEditZulage.Checked; }
            set { checkEditZulage.Checked = value; }
        }

        /// <summary>
        /// Ein Sturz braucht eine Höhe größer 0; sonst wird das Feld als Fehler markiert.
        /// </summary>
        public bool CheckSturzhoehe()
        {
            bool ok = _Sturzhoehe > 0;
            spinEditSturzhoehe.ErrorText = ok ? "" : "Die Sturzhöhe muss größer 0 sein.";
            return ok;
        }
    }
}
