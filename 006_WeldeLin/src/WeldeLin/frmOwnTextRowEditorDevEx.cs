/*
 * Edits the texts of a section profile's named text rows in place, with the row names on the left
 * and the text of the selected row on the right. Edits are written straight into the row objects
 * the profile returns, so there is no separate result to copy back.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ELRILIN;

namespace WeldeLin
{
    /// <summary>
    /// Texts of the user text rows of a long section: pick a row (registered by addUsertextName)
    /// and edit the text it shows.
    /// </summary>
    public class frmOwnTextRowEditorDevEx : XtraForm
    {
        private readonly ISL_SectionProfile profile;
        private readonly ListBoxControl listRows = new ListBoxControl();
        private readonly MemoEdit textRow = new MemoEdit();
        private garvotor_textRow currentRow;

        public frmOwnTextRowEditorDevEx(ISL_SectionProfile profile)
        {
            this.profile = profile;
            Text = "Benutzer-Textzeilen";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 300);
            listRows.SetBounds(12, 12, 160, 240);
            textRow.SetBounds(180, 12, 288, 240);
            listRows.SelectedIndexChanged += (s, e) =>
            {
                // The text of the row being left is saved before the new row is looked up; without
                // this step, switching rows would lose the edit.
                store();
                currentRow = listRows.SelectedItem == null ? null : profile.getTextRowbyName(listRows.SelectedItem.ToString());
                // When no row is returned, the editor is emptied and store writes nothing until
                // another row is chosen.
                textRow.Text = currentRow?._LineText ?? "";
            };
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(376, 264, 92, 26);
            // Closing without OK drops only the edit of the row still shown, because rows left
            // earlier are already saved.
            ok.Click += (s, e) => store();
            Controls.AddRange(new Control[] { listRows, textRow, ok });
        }

        private void store()
        {
            if (currentRow != null)
                currentRow._LineText = textRow.Text;
        }

        public void addUsertextName(string name)
        {
            listRows.Items.Add(name);
        }
    }
}
