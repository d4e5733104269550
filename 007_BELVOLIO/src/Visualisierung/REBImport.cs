/*
 * Lists the given data types in a checklist, all checked at first, and the given axes in a
 * pick-only combo box. On OK the checked types are copied into SelDATypeList. ActAxisSelected
 * reads the combo box directly and gives an empty string when no axis is selected. Callers check
 * IsCancelled before using either.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Lets the user choose which data types of a REB file to import and to which axis of
    /// the file.
    /// </summary>
    public class REBImport : Form
    {
        private CheckedListBox checkedListBoxTypes = new CheckedListBox();
        private ComboBox comboBoxAxis = new ComboBox();
        /// <summary>
        /// Filled only on OK, with the checked types in list order; it stays empty after Cancel.
        /// </summary>
        private System.Collections.ArrayList selDATypeList = new System.Collections.ArrayList();
        private bool isCancelled = true;

        public REBImport(System.Collections.ArrayList daTypes, System.Collections.ArrayList axes)
        {
            this.ClientSize = new System.Drawing.Size(320, 260);
            this.StartPosition = FormStartPosition.CenterParent;
            checkedListBoxTypes.Dock = DockStyle.Fill;
            foreach (object t in daTypes)
            {
                checkedListBoxTypes.Items.Add(t, true);
            }
            comboBoxAxis.Dock = DockStyle.Top;
            // DropDownList allows only listed axes, so ActAxisSelected is always one of them or
            // empty.
            comboBoxAxis.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (object a in axes)
            {
                comboBoxAxis.Items.Add(a);
            }
            // The first axis is preselected when there is one; with no axes the selection stays
            // empty.
            if (comboBoxAxis.Items.Count > 0)
            {
                comboBoxAxis.SelectedIndex = 0;
            }
            this.Controls.Add(checkedListBoxTypes);
            // The checklist is added first so the combo box docks at the top and the list fills
            // the space between it and the buttons.
            this.Controls.Add(comboBoxAxis);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Abbrechen";
            buttonCancel.Dock = DockStyle.Bottom;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        public bool IsCancelled
        {
            get { return isCancelled; }
        }

        public System.Collections.ArrayList SelDATypeList
        {
            get { return selDATypeList; }
        }

        public string ActAxisSelected
        {
            get { return comboBoxAxis.SelectedItem == null ? "" : comboBoxAxis.SelectedItem.ToString(); }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            selDATypeList.Clear();
            // Unchecking every type still closes with OK and an empty list.
            foreach (object t in checkedListBoxTypes.CheckedItems)
            {
                selDATypeList.Add(t);
            }
            isCancelled = false;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            isCancelled = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
