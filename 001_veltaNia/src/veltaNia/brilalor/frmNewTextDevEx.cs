/*
 * A modal dialog collecting a text, a character height and a colour. OK checks in order: first a
 * non-empty text, then a height that parses as a number. Only when both pass does it copy the
 * picked colour into _Color, clear _isCanceled and close. A failed check shows a message and
 * leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace veltaNia.brilalor
{
    /// <summary>
    /// Dialog for a new title block text: text, text height and colour. The caller reads
    /// _isCanceled and, when it is false, _NewText, _Higth and _Color.
    /// </summary>
    public class frmNewTextDevEx : XtraForm
    {
        public bool _isCanceled = true;
        /// <summary>
        /// Black at first; the colour picker starts from it, and only a successful OK overwrites it
        /// with the picker's colour.
        /// </summary>
        public Color _Color = Color.Black;
        /// <summary>
        /// Written only by the TryParse in the OK handler, so it is 0 before that; a failed parse
        /// also writes 0, since TryParse always assigns its out argument.
        /// </summary>
        private double higth;

        public TextEdit textEditText;
        public TextEdit textEditGröße;
        private ColorPickEdit colorPickEditFarbe;

        public frmNewTextDevEx()
        {
            Text = "Neuer Text";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            textEditText = new TextEdit() { Dock = DockStyle.Fill };
            // The default height text 5 is parsed with the current culture only when OK is
            // pressed.
            textEditGröße = new TextEdit() { Dock = DockStyle.Fill, Text = "5" };
            colorPickEditFarbe = new ColorPickEdit() { Dock = DockStyle.Fill, Color = _Color };
            SimpleButton simpleButtonOK = new SimpleButton() { Text = "OK" };
            simpleButtonOK.Click += simpleButtonOK_Click;
            SimpleButton simpleButtonCancel = new SimpleButton() { Text = "Abbrechen" };
            simpleButtonCancel.Click += (s, e) => { _isCanceled = true; Close(); };
            table.Controls.Add(new LabelControl() { Text = "Text" }); table.Controls.Add(textEditText);
            table.Controls.Add(new LabelControl() { Text = "Zeichenhöhe" }); table.Controls.Add(textEditGröße);
            table.Controls.Add(new LabelControl() { Text = "Farbe" }); table.Controls.Add(colorPickEditFarbe);
            table.Controls.Add(simpleButtonOK); table.Controls.Add(simpleButtonCancel);
            Controls.Add(table);
            ClientSize = new Size(320, 140);
        }

        public string _NewText
        {
            get { return textEditText.Text; }
        }

        public double _Higth
        {
            get { return higth; }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The text is checked first, so an empty text is reported even when the height is also
            // invalid.
            if (string.IsNullOrEmpty(textEditText.Text))
            {
                XtraMessageBox.Show("Bitte einen gültigen Text eingeben", "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!double.TryParse(textEditGröße.Text, out higth))
            {
                XtraMessageBox.Show("Bitte eine gültige Zahl als Zeichenhöhe angeben");
                return;
            }
            // The colour is taken only after both checks pass, so a rejected OK leaves _Color
            // unchanged.
            _Color = colorPickEditFarbe.Color;
            _isCanceled = false;
            Close();
        }
    }
}
