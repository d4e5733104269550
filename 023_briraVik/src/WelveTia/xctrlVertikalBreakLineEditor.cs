using System.Linq;
using System.Windows.Forms;
using LanbeTec;
using TorlaVia;

namespace WelveTia
{
    /// <summary>
    /// Edits the height change lines (vertical break lines) of the active surface: list, add with
    /// side and height difference, delete.
    /// </summary>
    public class xctrlVertikalBreakLineEditor : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ListBox listLines = new ListBox { Dock = DockStyle.Fill };
        private readonly TextBox textName = new TextBox();
        private readonly NumericUpDown spinDeltaZ = new NumericUpDown { DecimalPlaces = 3, Minimum = -1000, Maximum = 1000 };
        private readonly CheckBox checkRight = new CheckBox { Text = "rechts" };
        private readonly Button buttonAdd = new Button { Text = "Hinzufügen" };
        private readonly Button buttonDelete = new Button { Text = "Löschen" };

        public xctrlVertikalBreakLineEditor()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 90 };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Name" }, textName, new Label { Text = "Höhendifferenz" }, spinDeltaZ, checkRight, buttonAdd, buttonDelete });
            Controls.Add(listLines);
            Controls.Add(panel);
            buttonAdd.Click += (s, e) =>
            {
                GARVOTOR_Surface sur = TorlaViaCLS._Instance._ActSurface;
                if (sur == null || textName.Text == "" || sur._VerticalBreakLineList.ContainsKey(textName.Text))
                {
                    return;
                }
                sur.addVerticalBreakLine(textName.Text, checkRight.Checked, (double)spinDeltaZ.Value);
                RefreshList();
                Fachkonzept._Instance.refreshElevation();
            };
            buttonDelete.Click += (s, e) =>
            {
                GARVOTOR_Surface sur = TorlaViaCLS._Instance._ActSurface;
                if (sur != null && listLines.SelectedItem is string name && sur.deleteVerticalBreaklinieByName(name))
                {
                    RefreshList();
                    Fachkonzept._Instance.refreshElevation();
                }
            };
            RefreshList();
        }

        private void RefreshList()
        {
            listLines.Items.Clear();
            GARVOTOR_Surface sur = TorlaViaCLS._Instance._ActSurface;
            if (sur != null)
            {
                listLines.Items.AddRange(sur._VerticalBreakLineList.Keys.Cast<object>().ToArray());
            }
        }
    }
}
