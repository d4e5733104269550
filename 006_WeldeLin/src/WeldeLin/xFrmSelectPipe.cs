/*
 * The caller creates the form, adds each candidate with addEntry, shows it, then reads selectedID
 * and selectedDescr. A double-click or OK runs choose, which copies the ID and descr of the
 * selected pipeSelect and closes with OK. With no selection the form stays open.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Several catalogue pipes fit a description: the user picks one. selectedID stays -1 and
    /// selectedDescr empty when none is picked.
    /// </summary>
    public class xFrmSelectPipe : XtraForm
    {
        public int selectedID = -1;
        public string selectedDescr = "";
        private readonly ListBoxControl listPipes = new ListBoxControl();

        public xFrmSelectPipe(string description)
        {
            Text = description;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 280);
            listPipes.SetBounds(12, 12, 396, 220);
            listPipes.DoubleClick += (s, e) => choose();
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(316, 244, 92, 26);
            ok.Click += (s, e) => choose();
            Controls.AddRange(new Control[] { listPipes, ok });
        }

        /// <summary>
        /// The constructor adds no entries, so every list item comes from this method; the item is
        /// the pipeSelect itself, so choose can cast it back.
        /// </summary>
        public void addEntry(pipeSelect p)
        {
            listPipes.Items.Add(p);
        }

        private void choose()
        {
            pipeSelect p = listPipes.SelectedItem as pipeSelect;
            if (p == null)
                return;
            selectedID = p.ID;
            selectedDescr = p.descr;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
