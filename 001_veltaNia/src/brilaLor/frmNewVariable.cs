/*
 * Collects a name, variable type, text height and colour, and on OK checks the name and the height
 * before closing. The type list holds every VariablenTypen member in declaration order, with the
 * first one selected. The colour comes from a ColorDialog, and the height is parsed only when OK
 * is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using solsaBex;

namespace brilaLor
{
    /// <summary>
    /// Dialog for a new title block variable: name, type, text height and colour. The caller
    /// reads _isCanceled and, when it is false, the entered values.
    /// </summary>
    public class frmNewVariable : Form
    {
        public bool _isCanceled = true;
        /// <summary>
        /// Black until the colour dialog is confirmed; cancelling that dialog keeps the previous
        /// colour.
        /// </summary>
        public Color _Color = Color.Black;
        /// <summary>
        /// Filled only by TryParse in buttonOK_Click. It is 0 before OK and after a failed parse,
        /// whatever the box shows, including its initial 5.
        /// </summary>
        private double hight;

        public TextBox textBoxName;
        public TextBox textBoxHigth;
        private ComboBox comboBoxTyp;

        public frmNewVariable()
        {
            Text = "Neue Variable";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            textBoxName = new TextBox() { Dock = DockStyle.Fill };
            textBoxHigth = new TextBox() { Dock = DockStyle.Fill, Text = "5" };
            // DropDownList forbids free typing, so the selected item is always one of the added
            // enum values and the cast in _VariablenTyp holds.
            comboBoxTyp = new ComboBox() { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (InterfaceModuleStempelfeld.VariablenTypen typ in Enum.GetValues(typeof(InterfaceModuleStempelfeld.VariablenTypen)))
                comboBoxTyp.Items.Add(typ);
            comboBoxTyp.SelectedIndex = 0;
            Button buttonFarbe = new Button() { Text = "Farbe ..." };
            buttonFarbe.Click += (s, e) =>
            {
                ColorDialog clDialog = new ColorDialog() { Color = _Color };
                if (clDialog.ShowDialog() == DialogResult.OK)
                    _Color = clDialog.Color;
            };
            Button buttonOK = new Button() { Text = "OK" };
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button() { Text = "Abbrechen" };
            buttonCancel.Click += (s, e) => { _isCanceled = true; Close(); };
            table.Controls.Add(new Label() { Text = "Name" }); table.Controls.Add(textBoxName);
            table.Controls.Add(new Label() { Text = "Typ" }); table.Controls.Add(comboBoxTyp);
            table.Controls.Add(new Label() { Text = "Zeichenhöhe" }); table.Controls.Add(textBoxHigth);
            table.Controls.Add(new Label() { Text = "Farbe" }); table.Controls.Add(buttonFarbe);
            table.Controls.Add(buttonOK); table.Controls.Add(buttonCancel);
            Controls.Add(table);
            ClientSize = new Size(320, 170);
        }

        public string _Name
        {
            get { return textBoxName.Text; }
        }

        public double _Hight
        {
            get { return hight; }
        }

        public InterfaceModuleStempelfeld.VariablenTypen _VariablenTyp
        {
            get { return (InterfaceModuleStempelfeld.VariablenTypen)comboBoxTyp.SelectedItem; }
            // Setting it selects the list item equal to the given enum value.
            set { comboBoxTyp.SelectedItem = value; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only empty text is rejected; a name made only of spaces passes.
            if (string.IsNullOrEmpty(textBoxName.Text))
            {
                MessageBox.Show("Bitte einen gültigen Namen eingeben", "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // TryParse writes the field directly and sets it to 0 when it fails. The current
            // culture decides the decimal separator.
            if (!double.TryParse(textBoxHigth.Text, out hight))
            {
                MessageBox.Show("Bitte eine gültige Zahl als Zeichenhöhe angeben");
                return;
            }
            _isCanceled = false;
            Close();
        }
    }
}
