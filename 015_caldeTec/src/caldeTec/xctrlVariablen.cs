using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendeRa;

namespace caldeTec
{
    /// <summary>
    /// List of the Variablen der Profilmakro; the selected entry is the one the ribbon commands work on.
    /// </summary>
    public class xctrlVariablen : XtraUserControl
    {
        private readonly ListBox listBox = new ListBox();

        public xctrlVariablen()
        {
            listBox.Dock = DockStyle.Fill;
            listBox.SelectedIndexChanged += (s, e) => Graphic._Instance.drawSelectedObject(listBox.SelectedItem);
            Controls.Add(listBox);
        }

        public userVariable _SelectedVariable => listBox.SelectedItem as userVariable;

        /// <summary>
        /// Lists the entries of the current macro again; the selection is kept where it still exists.
        /// </summary>
        public void setDataSources()
        {
            object selected = listBox.SelectedItem;
            listBox.BeginUpdate();
            listBox.Items.Clear();
            listBox.Items.AddRange(Data._Instance._ProfileMacro._Variables.Values.Cast<object>().ToArray());
            if (selected != null && listBox.Items.Contains(selected))
                listBox.SelectedItem = selected;
            listBox.EndUpdate();
        }
    }
}
