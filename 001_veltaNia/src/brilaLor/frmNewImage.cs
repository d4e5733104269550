/*
 * Lets the user type or browse to an image file and, on OK, loads it as a bitmap and closes. The
 * caller then reads _isCanceled and, if it is false, _FilePath or _FileName and _Image. The
 * two-column table fills row by row: the path box and browse button form the first row, and OK and
 * cancel form the second.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace brilaLor
{
    /// <summary>
    /// Dialog that picks an image file for the title block.
    /// </summary>
    public class frmNewImage : Form
    {
        /// <summary>
        /// Starts true and becomes false only after OK loaded an existing file, so closing the
        /// window any other way counts as a cancel.
        /// </summary>
        public bool _isCanceled = true;
        private TextBox textBoxPfad;

        public frmNewImage()
        {
            Text = "Neues Bild";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            textBoxPfad = new TextBox() { Dock = DockStyle.Fill };
            Button buttonSuchen = new Button() { Text = "Durchsuchen ..." };
            buttonSuchen.Click += (s, e) =>
            {
                OpenFileDialog dialog = new OpenFileDialog() { Filter = "Bilder|*.bmp;*.png;*.jpg;*.jpeg;*.gif" };
                if (dialog.ShowDialog() == DialogResult.OK)
                    textBoxPfad.Text = dialog.FileName;
            };
            Button buttonOK = new Button() { Text = "OK" };
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button() { Text = "Abbrechen" };
            buttonCancel.Click += (s, e) => { _isCanceled = true; Close(); };
            table.Controls.Add(textBoxPfad); table.Controls.Add(buttonSuchen);
            table.Controls.Add(buttonOK); table.Controls.Add(buttonCancel);
            Controls.Add(table);
            ClientSize = new Size(360, 80);
        }

        public string _FilePath
        {
            get { return textBoxPfad.Text; }
            // Setting it before the dialog is shown pre-fills the path box.
            set { textBoxPfad.Text = value; }
        }

        public string _FileName
        {
            get { return Path.GetFileName(textBoxPfad.Text); }
        }

        /// <summary>
        /// Stays null unless OK succeeded.
        /// </summary>
        public Image _Image { get; private set; }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A path to a file that does not exist keeps the dialog open with a notice instead of
            // closing it.
            if (!File.Exists(textBoxPfad.Text))
            {
                MessageBox.Show("Bitte eine vorhandene Bilddatei angeben", "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            _Image = new Bitmap(textBoxPfad.Text);
            _isCanceled = false;
            Close();
        }
    }
}
