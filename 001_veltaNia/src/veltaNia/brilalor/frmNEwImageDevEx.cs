/*
 * A modal dialog in which the user types or browses for an image path. OK accepts only an existing
 * file: it loads the file into _Image, clears _isCanceled and closes. Cancel, or closing the
 * window, leaves _isCanceled true. After ShowDialog the caller checks that flag before reading
 * _FilePath, _FileName or _Image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace veltaNia.brilalor
{
    /// <summary>
    /// Dialog that picks an image file for the title block.
    /// </summary>
    public class frmNEwImageDevEx : XtraForm
    {
        /// <summary>
        /// Starts true, so closing the window any way other than a successful OK reports a cancel.
        /// </summary>
        public bool _isCanceled = true;
        private ButtonEdit buttonEditPfad;

        public frmNEwImageDevEx()
        {
            Text = "Neues Bild";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            buttonEditPfad = new ButtonEdit() { Dock = DockStyle.Fill };
            // The browse button opens a file dialog limited to common image extensions; cancelling
            // that dialog leaves the typed path as it was.
            buttonEditPfad.ButtonClick += (s, e) =>
            {
                OpenFileDialog dialog = new OpenFileDialog() { Filter = "Bilder|*.bmp;*.png;*.jpg;*.jpeg;*.gif" };
                if (dialog.ShowDialog() == DialogResult.OK)
                    buttonEditPfad.Text = dialog.FileName;
            };
            SimpleButton simpleButtonOK = new SimpleButton() { Text = "OK" };
            simpleButtonOK.Click += simpleButtonOK_Click;
            SimpleButton simpleButtonCancel = new SimpleButton() { Text = "Abbrechen" };
            simpleButtonCancel.Click += (s, e) => { _isCanceled = true; Close(); };
            table.Controls.Add(new LabelControl() { Text = "Datei" }); table.Controls.Add(buttonEditPfad);
            table.Controls.Add(simpleButtonOK); table.Controls.Add(simpleButtonCancel);
            Controls.Add(table);
            ClientSize = new Size(360, 80);
        }

        public string _FilePath
        {
            get { return buttonEditPfad.Text; }
            set { buttonEditPfad.Text = value; }
        }

        public string _FileName
        {
            // Only the name part of the path, recomputed from the text box on each read; for
            // example, C:\Bilder\logo.png gives logo.png.
            get { return Path.GetFileName(buttonEditPfad.Text); }
        }

        public Image _Image { get; private set; }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // A missing or empty path shows a message and keeps the dialog open, with _isCanceled
            // left as it was.
            if (!File.Exists(buttonEditPfad.Text))
            {
                XtraMessageBox.Show("Bitte eine vorhandene Bilddatei angeben", "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // _Image is set only here, so it stays null unless OK succeeded; new Bitmap throws if
            // the file exists but is not a readable image.
            _Image = new Bitmap(buttonEditPfad.Text);
            _isCanceled = false;
            Close();
        }
    }
}
