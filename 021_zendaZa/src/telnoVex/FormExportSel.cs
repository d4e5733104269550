using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace telnoVex
{
    /// <summary>
    /// Asks how the drawing is exported: 0 exports at once, 1 opens the layer definitions first.
    /// The choice stays in the static fields for the export tool.
    /// </summary>
    public class FormExportSel : XtraForm
    {
        public static int ExportMode = 0;
        public static bool ExportAll = false;

        private readonly RadioButton radioDirect;
        private readonly RadioButton radioDefinition;
        private readonly CheckBox checkAll;

        public FormExportSel()
        {
            Text = "DWG/DXF Export";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 150);

            radioDirect = new RadioButton { Text = "Direkt exportieren", Left = 12, Top = 12, Width = 290, Checked = ExportMode == 0 };
            radioDefinition = new RadioButton { Text = "Mit Layerdefinition exportieren", Left = 12, Top = 38, Width = 290, Checked = ExportMode == 1 };
            checkAll = new CheckBox { Text = "Alle Objekte (auch nicht sichtbare)", Left = 12, Top = 70, Width = 290, Checked = ExportAll };
            Button ok = new Button { Text = "OK", Left = 140, Top = 110, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Abbrechen", Left = 225, Top = 110, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                ExportMode = radioDefinition.Checked ? 1 : 0;
                ExportAll = checkAll.Checked;
            };
            // A cancelled dialog leaves a mode that neither exports nor opens the definitions.
            cancel.Click += (s, e) => ExportMode = -1;
            Controls.AddRange(new Control[] { radioDirect, radioDefinition, checkAll, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
