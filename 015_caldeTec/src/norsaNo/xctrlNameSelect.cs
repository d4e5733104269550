/*
 * Shows a text box and an OK button; OK copies the text to _ResultName and closes the hosting form
 * through garvotorForm.CloseForm.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using talneRa;

namespace norsaNo
{
    /// <summary>
    /// Asks for the name of a new build-up template.
    /// </summary>
    public class xctrlNameSelect : XtraUserControl
    {
        /// <summary>
        /// Stays empty when the form is closed without OK, so a caller can read empty as no name
        /// given.
        /// </summary>
        public string _ResultName { get; private set; } = string.Empty;

        private readonly TextEdit textEditEingabe = new TextEdit();
        private readonly SimpleButton but_OK = new SimpleButton();

        public xctrlNameSelect()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            layout.Controls.Add(new Label { Text = "Name", AutoSize = true }, 0, 0);
            layout.Controls.Add(textEditEingabe, 1, 0);
            but_OK.Text = "OK";
            but_OK.Click += but_OK_Click;
            layout.Controls.Add(but_OK, 1, 1);
            Controls.Add(layout);
            Size = new System.Drawing.Size(300, 80);
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            // Taken exactly as typed, including an empty or blank text.
            _ResultName = textEditEingabe.Text;
            garvotorForm.CloseForm(this);
        }
    }
}
