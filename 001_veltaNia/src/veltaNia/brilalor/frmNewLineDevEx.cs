/*
 * A modal dialog that asks for a line orientation through two check buttons and a thickness typed
 * as text. The caller may preset IsHor and Thickness before showing it. OK parses the text into
 * the thickness field and clears _isCanceled. After ShowDialog the caller reads IsHor and
 * Thickness only when _isCanceled is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace brilalor
{
    /// <summary>
    /// Dialog for a new title block line: horizontal or vertical, and its thickness.
    /// </summary>
    public class frmNewLineDevEx : XtraForm
    {
        public bool _isCanceled = true;
        /// <summary>
        /// Default 0.5, shown in the text box at construction; it changes only through the
        /// Thickness setter or a successful OK.
        /// </summary>
        private double thickness = 0.5;

        public CheckButton checkButtonHorizontal;
        public CheckButton checkButtonVertikal;
        public SimpleButton simpleButtonOK;
        private TextEdit textEditStaerke;

        public frmNewLineDevEx()
        {
            Text = "Neue Linie";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            // Both buttons share GroupIndex 1, so they behave as an exclusive pair; horizontal
            // starts checked.
            checkButtonHorizontal = new CheckButton() { Text = "Horizontal", Checked = true, GroupIndex = 1 };
            checkButtonVertikal = new CheckButton() { Text = "Vertikal", GroupIndex = 1 };
            // ToString and the later TryParse both use the current culture, so under a German
            // culture 0.5 shows as 0,5 and parses back to 0.5.
            textEditStaerke = new TextEdit() { Dock = DockStyle.Fill, Text = thickness.ToString() };
            simpleButtonOK = new SimpleButton() { Text = "OK" };
            simpleButtonOK.Click += simpleButtonOK_Click;
            SimpleButton simpleButtonCancel = new SimpleButton() { Text = "Abbrechen" };
            simpleButtonCancel.Click += (s, e) => { _isCanceled = true; Close(); };
            table.Controls.Add(checkButtonHorizontal); table.Controls.Add(checkButtonVertikal);
            table.Controls.Add(new LabelControl() { Text = "Linienstärke" }); table.Controls.Add(textEditStaerke);
            table.Controls.Add(simpleButtonOK); table.Controls.Add(simpleButtonCancel);
            Controls.Add(table);
            ClientSize = new Size(300, 110);
        }

        public bool IsHor
        {
            get { return checkButtonHorizontal.Checked; }
            // Sets both buttons explicitly so the pair stays consistent, even when set before the
            // form is shown.
            set { checkButtonHorizontal.Checked = value; checkButtonVertikal.Checked = !value; }
        }

        public double Thickness
        {
            get { return thickness; }
            set { thickness = value; textEditStaerke.Text = value.ToString(); }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            double value;
            // On text that is not a number, the message appears, the stored thickness is kept and
            // the dialog stays open.
            if (!double.TryParse(textEditStaerke.Text, out value))
            {
                XtraMessageBox.Show("Bitte eine gültige Zahl als Linienstärke angeben");
                return;
            }
            // The Thickness getter returns this parsed value; for example, typing 1,5 under a
            // German culture yields 1.5.
            thickness = value;
            _isCanceled = false;
            Close();
        }
    }
}
