/*
 * Shows a list of template files by name inside a garvotorForm dialog and reports the full path of
 * the chosen file. CallDialog resets the static SelectedFile, fills the list in the same order as
 * the path array and preselects the first entry. OK or a double-click maps the selected index back
 * into that array, sets SelectedFile and closes the host form with Yes; Abbrechen closes it with
 * Cancel. Because SelectedFile is static, it keeps the last choice across dialogs until the next
 * CallDialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace talvaTor
{
    /// <summary>
    /// Choice of one of the global point-code templates for a project without its own allocation file.
    /// </summary>
    public class xctrlVorlageLaden : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ListBoxControl listBoxFiles = new ListBoxControl { Dock = DockStyle.Fill, Name = "listBoxFiles" };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Right, Width = 90 };
        private readonly SimpleButton butCancel = new SimpleButton { Name = "butCancel", Text = "Abbrechen", Dock = DockStyle.Right, Width = 90 };
        /// <summary>
        /// Kept parallel to the list box items: list entry i is the file name of _files[i].
        /// </summary>
        private string[] _files = new string[0];

        public xctrlVorlageLaden()
        {
            Name = "xctrlVorlageLaden";
            Width = 400;
            Height = 300;
            panelButtons.Controls.Add(butOK);
            panelButtons.Controls.Add(butCancel);
            Controls.Add(listBoxFiles);
            Controls.Add(panelButtons);
            butOK.Click += butOK_Click;
            butCancel.Click += (s, e) => Close(DialogResult.Cancel);
            listBoxFiles.DoubleClick += butOK_Click;
        }

        /// <summary>
        /// Shows the templates by file name; Yes with SelectedFile set to the chosen file's path.
        /// </summary>
        public static System.Windows.Forms.DialogResult CallDialog(string[] string1)
        {
            SelectedFile = string.Empty;
            var ctrl = new xctrlVorlageLaden();
            ctrl._files = string1;
            ctrl.listBoxFiles.Items.AddRange(string1.Select(Path.GetFileNameWithoutExtension).ToArray());
            if (string1.Length > 0)
                ctrl.listBoxFiles.SelectedIndex = 0;
            using (var form = new garvotorForm("Vorlage laden", false, true, ctrl))
            {
                return form.ShowDialog();
            }
        }

        public static string SelectedFile { get; set; }

        private void butOK_Click(object sender, EventArgs e)
        {
            // With no selection (index -1, as with an empty path array) the dialog stays open and
            // SelectedFile stays empty.
            if (listBoxFiles.SelectedIndex < 0)
                return;
            SelectedFile = _files[listBoxFiles.SelectedIndex];
            Close(DialogResult.Yes);
        }

        private void Close(DialogResult result)
        {
            // ParentForm is the hosting garvotorForm; setting DialogResult before Close makes
            // ShowDialog in CallDialog return this value.
            ParentForm.DialogResult = result;
            ParentForm.Close();
        }
    }
}
