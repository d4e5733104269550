using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using evneVio;

namespace evmeVia
{
    /// <summary>
    /// UI zum Setzen der gemeinsamen Höhe einer Dachlinie.
    /// </summary>
    public class xctrlEditLineZValue : XtraUserControl
    {
        private HB_DachLine editLine;
        internal SpinEdit spinEditHoehe = new SpinEdit();
        internal SimpleButton simpleButtonUebernehmen = new SimpleButton();

        public xctrlEditLineZValue()
        {
            simpleButtonUebernehmen.Text = "Übernehmen";
            simpleButtonUebernehmen.Click += (s, e) => { if (editLine != null) editLine._Z = (double)spinEditHoehe.Value; };
            foreach (Control c in new Control[] { simpleButtonUebernehmen, spinEditHoehe, new LabelControl { Text = "Höhe (m)" } })
            {
                c.Dock = DockStyle.Top;
                Controls.Add(c);
            }
        }

        public HB_DachLine _EditLine
        {
            get { return editLine; }
            set
            {
                editLine = value;
                if (value != null)
                    spinEditHoehe.Value = (decimal)value._Z;
            }
        }
    }
}
