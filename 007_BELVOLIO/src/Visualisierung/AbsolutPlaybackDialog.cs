/*
 * Builds a small modal input form in code that shows two caller-supplied texts above a value box
 * and returns the typed number. The caller fills the labels with setValues, shows the form, then
 * reads IsCancelled and AAValue; OK closes only when the text parses as a double.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Asks for the value of an absolute point while a macro is played back; the two texts
    /// name the value.
    /// </summary>
    public class AbsolutPlaybackDialog : Form
    {
        private Label labelName = new Label();
        private Label labelMeaning = new Label();
        private TextBox textBoxValue = new TextBox();
        private double aaValue = 0;
        /// <summary>
        /// Starts true and only a successful OK clears it, so Cancel, Escape and the window's close
        /// box all report a cancel.
        /// </summary>
        private bool isCancelled = true;

        public AbsolutPlaybackDialog()
        {
            this.ClientSize = new System.Drawing.Size(320, 160);
            this.StartPosition = FormStartPosition.CenterParent;
            // Top-docked controls are laid out from the last added to the first, so this reversed
            // order shows name, then meaning, then the value box from the top down.
            foreach (Control c in new Control[] { textBoxValue, labelMeaning, labelName })
            {
                c.Dock = DockStyle.Top;
                this.Controls.Add(c);
            }
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Abbrechen";
            buttonCancel.Dock = DockStyle.Bottom;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // Cancel, added after OK and also docked to the bottom, is laid out first and sits
            // below OK.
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

        public void setValues(string name, string meaning)
        {
            labelName.Text = name;
            labelMeaning.Text = meaning;
        }

        public double AAValue
        {
            get { return aaValue; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // TryParse follows the current culture, e.g. "1,5" gives 1.5 under a German culture;
            // on failure it writes 0 into aaValue and the form stays open with the focus back in
            // the box.
            if (!double.TryParse(textBoxValue.Text.Trim(), out aaValue))
            {
                textBoxValue.Focus();
                return;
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
