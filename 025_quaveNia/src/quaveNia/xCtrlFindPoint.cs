using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Finds a point of the active station by name and shows its position (distance from the
    /// axis and height).
    /// </summary>
    public class xCtrlFindPoint : XtraUserControl
    {
        private readonly TextEdit textEditName = new TextEdit();
        private readonly LabelControl labelResult = new LabelControl();

        public xCtrlFindPoint()
        {
            textEditName.Dock = DockStyle.Top;
            labelResult.Dock = DockStyle.Top;
            SimpleButton buttonFind = new SimpleButton() { Text = "Suchen", Dock = DockStyle.Top };
            buttonFind.Click += buttonFind_Click;
            Controls.Add(labelResult);
            Controls.Add(buttonFind);
            Controls.Add(textEditName);
            Controls.Add(new LabelControl() { Text = "Punktname", Dock = DockStyle.Top });
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            string name = textEditName.Text.Trim();
            GARVOTOR_HorizonPoint found = dynamicCrossProfile._Instance._ListOfRefPoints.FirstOrDefault(p => string.Equals(p.name, name, StringComparison.OrdinalIgnoreCase));
            labelResult.Text = found == null
                ? "Punkt nicht gefunden"
                : string.Format(CultureInfo.CurrentCulture, "{0}: Abstand {1:0.000} m, Höhe {2:0.000} m", found.name, found.y, found.z);
        }
    }
}
