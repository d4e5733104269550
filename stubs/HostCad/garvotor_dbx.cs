// Stand-in for the message and selection dialogs of the host CAD program's wrapper, shown here as
// plain WinForms dialogs.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace garvotor_dbx
{
    public static class garvotor_dbx
    {
        public static DialogResult LastMessageBox(string text)
        {
            return LastMessageBox(text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, false, false);
        }

        /// <summary>Shows the message; email and fireEventLog (report to the host's log) have no host here.</summary>
        public static DialogResult LastMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool email, bool fireEventLog)
        {
            return MessageBox.Show(text, Application.ProductName, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Lets the user choose from the items; returns the chosen items, or null when the dialog
        /// is cancelled.
        /// </summary>
        public static object ListBoxForObjects(object[] items, string caption, bool multiSelect, object[] preselectedItems = null)
        {
            using (Form form = new Form { Text = caption, StartPosition = FormStartPosition.CenterParent, Width = 400, Height = 300 })
            {
                ListBox listBox = new ListBox { Dock = DockStyle.Fill, SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                listBox.Items.AddRange(items);
                foreach (object item in preselectedItems ?? new object[0])
                {
                    int index = listBox.Items.IndexOf(item);
                    if (index >= 0) listBox.SetSelected(index, true);
                }
                form.Controls.Add(listBox);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog() != DialogResult.OK) return null;
                return new List<object>(listBox.SelectedItems.Cast<object>());
            }
        }
    }
}
