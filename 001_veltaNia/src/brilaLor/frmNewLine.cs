/*
 * Collects the orientation and thickness of a new line and keeps the dialog open until the
 * thickness text parses as a number. The caller reads _isCanceled first, then IsHor and Thickness.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace brilaLor
{
    /// <summary>
    /// Dialog for a new title block line: horizontal or vertical, and its thickness.
    /// </summary>
    public class frmNewLine : Form
    {
        public bool _isCanceled = true;
        /// <summary>
        /// Defaults to 0.5 and is replaced only when OK parses the text box, so the getter never
        /// returns unconfirmed typing.
        /// </summary>
        private double thickness = 0.5;

        public RadioButton radioButtonHor;
        public RadioButton radioButtonVert;
        public Button buttonOK;
        private TextBox textBoxThickness;

        public frmNewLine()
        {
            Text = "Neue Linie";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            radioButtonHor = new RadioButton() { Text = "Horizontal", Checked = true };
            radioButtonVert = new RadioButton() { Text = "Vertikal" };
            // Display and parsing both use the current culture, so under a German culture 0.5
            // shows as 0,5 and must be typed back that way.
            textBoxThickness = new TextBox() { Dock = DockStyle.Fill, Text = thickness.ToString() };
            buttonOK = new Button() { Text = "OK" };
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button() { Text = "Abbrechen" };
            buttonCancel.Click += (s, e) => { _isCanceled = true; Close(); };
            table.Controls.Add(radioButtonHor); table.Controls.Add(radioButtonVert);
            table.Controls.Add(new Label() { Text = "Linienstärke" }); table.Controls.Add(textBoxThickness);
            table.Controls.Add(buttonOK); table.Controls.Add(buttonCancel);
            Controls.Add(table);
            ClientSize = new Size(300, 110);
        }

        public bool IsHor
        {
            get { return radioButtonHor.Checked; }
            // Sets both buttons, so false selects Vertikal rather than leaving neither one
            // checked.
            set { radioButtonHor.Checked = value; radioButtonVert.Checked = !value; }
        }

        public double Thickness
        {
            get { return thickness; }
            // Also updates the text box, so a preset value is what the user sees and what OK
            // parses.
            set { thickness = value; textBoxThickness.Text = value.ToString(); }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double value;
            // Any parsable value is taken as it is, including zero and negative numbers.
            if (!double.TryParse(textBoxThickness.Text, out value))
            {
                MessageBox.Show("Bitte eine gültige Zahl als Linienstärke angeben");
                return;
            }
            thickness = value;
            _isCanceled = false;
            Close();
        }
    }
}
