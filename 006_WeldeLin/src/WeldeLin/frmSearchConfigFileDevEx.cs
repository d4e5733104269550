/*
 * Lists the names of the files matching "*." + extension in the given folder, without their folder
 * part. OK or a double-click calls choose, which rebuilds the full path from the stored folder and
 * closes the form with OK. With nothing selected choose returns and the form stays open. Cancel
 * closes through the button's DialogResult and leaves _fileName empty.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Lists the files with the given extension in a folder; _fileName is the full path of the
    /// chosen one. _isCanceled stays true unless a file is chosen.
    /// </summary>
    public class frmSearchConfigFileDevEx : XtraForm
    {
        public string _fileName = "";
        public bool _isCanceled = true;
        private readonly ListBoxControl listFiles = new ListBoxControl();
        /// <summary>
        /// The folder is kept because the list shows bare file names and choose has to join them
        /// back to a full path.
        /// </summary>
        private readonly string folder;

        public frmSearchConfigFileDevEx(string path, string extension, string caption)
        {
            folder = path;
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 320);
            listFiles.SetBounds(12, 12, 396, 260);
            // A missing folder gives an empty list instead of an exception from
            // Directory.GetFiles; extension is passed without its dot, so "xml" becomes the
            // pattern "*.xml".
            if (Directory.Exists(path))
                foreach (string f in Directory.GetFiles(path, "*." + extension))
                    listFiles.Items.Add(Path.GetFileName(f));
            listFiles.DoubleClick += (s, e) => choose();
            // This button has no DialogResult, so clicking it does not close the form by itself;
            // choose decides whether to close.
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(216, 284, 92, 26);
            ok.Click += (s, e) => choose();
            SimpleButton cancel = new SimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(316, 284, 92, 26);
            Controls.AddRange(new Control[] { listFiles, ok, cancel });
        }

        private void choose()
        {
            if (listFiles.SelectedItem == null)
                return;
            _fileName = Path.Combine(folder, listFiles.SelectedItem.ToString());
            _isCanceled = false;
            // Setting DialogResult ends a modal dialog, and Close also ends the form when it was
            // shown modeless.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
