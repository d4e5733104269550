using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendeRa;

namespace caldeTec
{
    /// <summary>
    /// List of the Punkte der Profilmakro; the selected entry is the one the ribbon commands work on.
    /// </summary>
    public class xctrlPunkte : XtraUserControl
    {
        private readonly ListBox listBox = new ListBox();

        public xctrlPunkte()
        {
            listBox.Dock = DockStyle.Fill;
            listBox.SelectedIndexChanged += (s, e) => Graphic._Instance.drawSelectedObject(listBox.SelectedItem);
            Controls.Add(listBox);
        }

        public macroPoint _SelectedPunkt => listBox.SelectedItem as macroPoint;

        /// <summary>
        /// The last point of the macro, which a new point follows.
        /// </summary>
        public macroPoint _VorgaengerPunkt => Data._Instance._ProfileMacro._MacroPoints.Values.LastOrDefault();

        /// <summary>
        /// Lists the entries of the current macro again; the selection is kept where it still exists.
        /// </summary>
        public void setDataSource()
        {
            object selected = listBox.SelectedItem;
            listBox.BeginUpdate();
            listBox.Items.Clear();
            listBox.Items.AddRange(Data._Instance._ProfileMacro._MacroPoints.Values.Cast<object>().ToArray());
            if (selected != null && listBox.Items.Contains(selected))
                listBox.SelectedItem = selected;
            listBox.EndUpdate();
        }
    }
}
