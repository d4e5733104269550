/*
 * Collects a template name and two save flags. OK accepts only a name with non-blank text, stores
 * it trimmed together with both check states, and closes with OK. There is no cancel button:
 * closing the window leaves isCanceled true and every field at its default.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Asks for the name of a new template file and whether the positions (OZ) and the bill of
    /// quantities (LV) are saved with it.
    /// </summary>
    public class frmTemplateNameDevEx : XtraForm
    {
        public string templateName = "";
        public bool SaveOZ = false;
        public bool SaveLV = false;
        public bool isCanceled = true;
        private readonly TextEdit textName = new TextEdit();
        private readonly CheckEdit checkOZ = new CheckEdit();
        private readonly CheckEdit checkLV = new CheckEdit();

        public frmTemplateNameDevEx()
        {
            Text = "Vorlagenname";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 136);
            textName.SetBounds(12, 12, 336, 22);
            checkOZ.Properties.Caption = "OZ speichern";
            checkOZ.SetBounds(12, 42, 336, 22);
            checkLV.Properties.Caption = "LV speichern";
            checkLV.SetBounds(12, 68, 336, 22);
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(256, 102, 92, 26);
            ok.Click += (s, e) =>
            {
                // A name of spaces only counts as empty and keeps the form open without a message;
                // "  Vorlage1 " is stored as "Vorlage1".
                if (textName.Text.Trim().Length == 0)
                    return;
                templateName = textName.Text.Trim();
                // The flags are copied only here, so they hold the check states at the moment OK
                // was accepted.
                SaveOZ = checkOZ.Checked;
                SaveLV = checkLV.Checked;
                isCanceled = false;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.AddRange(new Control[] { textName, checkOZ, checkLV, ok });
        }
    }
}
