using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendeRa;

namespace caldeTec
{
    /// <summary>
    /// List of the Segmente der Profilmakro; the selected entry is the one the ribbon commands work on.
    /// </summary>
    public class xctrlSegmente : XtraUserControl
    {
        private readonly ListBox listBox = new ListBox();

        public xctrlSegmente()
        {
            listBox.Dock = DockStyle.Fill;
            listBox.SelectedIndexChanged += (s, e) => Graphic._Instance.drawSelectedObject(listBox.SelectedItem);
            Controls.Add(listBox);
        }

        public lineSegment _SelectedSegment => listBox.SelectedItem as lineSegment;

        /// <summary>
        /// Lists the entries of the current macro again; the selection is kept where it still exists.
        /// </summary>
        public void setDataSources()
        {
            object selected = listBox.SelectedItem;
            listBox.BeginUpdate();
            listBox.Items.Clear();
            listBox.Items.AddRange(Data._Instance._ProfileMacro._Segments.Values.Cast<object>().ToArray());
            if (selected != null && listBox.Items.Contains(selected))
                listBox.SelectedItem = selected;
            listBox.EndUpdate();
        }
    }
}
