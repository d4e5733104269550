/*
 * Offers a text box preset to defaultName + ".xml", a browse button opening a SaveFileDialog
 * filtered to XML, and an OK button. OK accepts non-blank text, trimmed, as filePath and closes
 * with OK. The typed path is checked neither for existence nor for its extension.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Asks for the file a table is saved to; filePath is set when the dialog ends with OK.
    /// </summary>
    public class xFrmFileName : XtraForm
    {
        public string filePath = "";
        private readonly TextEdit textPath = new TextEdit();

        public xFrmFileName(string caption, string defaultName)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 80);
            textPath.SetBounds(12, 12, 400, 22);
            // A defaultName of "Tabelle" gives "Tabelle.xml".
            textPath.Text = defaultName + ".xml";
            SimpleButton browse = new SimpleButton { Text = "..." };
            browse.SetBounds(418, 12, 30, 22);
            browse.Click += (s, e) =>
            {
                // Only the file-name part is preset, so a folder typed into the box is not carried
                // into the dialog; the dialog returns a full path, which replaces the text.
                using (SaveFileDialog sfd = new SaveFileDialog { FileName = Path.GetFileName(textPath.Text), Filter = "XML|*.xml" })
                    if (sfd.ShowDialog(this) == DialogResult.OK)
                        textPath.Text = sfd.FileName;
            };
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(356, 46, 92, 26);
            ok.Click += (s, e) =>
            {
                // Text of spaces only keeps the form open and leaves filePath empty.
                if (textPath.Text.Trim().Length == 0)
                    return;
                filePath = textPath.Text.Trim();
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.AddRange(new Control[] { textPath, browse, ok });
        }
    }
}
