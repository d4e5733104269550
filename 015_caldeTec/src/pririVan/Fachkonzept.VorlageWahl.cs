/*
 * Shows the given template paths by file name in a modal list and returns the full path of the
 * chosen entry through selectedFilepath.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace pririVan
{
    public partial class Fachkonzept
    {
        /// <summary>
        /// Lets the user choose one of several template files; false when the choice is cancelled.
        /// </summary>
        protected virtual bool ShowVorlageWahl(string[] files, out string selectedFilepath)
        {
            // Assigned first so the out parameter holds an empty string on every false return.
            selectedFilepath = string.Empty;
            using (var form = new Form { Text = "Vorlage wählen", StartPosition = FormStartPosition.CenterScreen, Size = new System.Drawing.Size(400, 300) })
            {
                var list = new ListBox { Dock = DockStyle.Fill };
                list.Items.AddRange(files.Select(Path.GetFileName).ToArray());
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog() != DialogResult.OK || list.SelectedIndex < 0)
                    return false;
                // The list keeps the order of files, so the selected index maps straight back:
                // picking the second name gives files[1].
                selectedFilepath = files[list.SelectedIndex];
                return true;
            }
        }
    }
}
