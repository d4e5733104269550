/*
 * Takes a folder name and, on OK, has torviVik.Fachkonzept create the folder before closing the
 * hosting form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using talneRa;

namespace norsaNo
{
    /// <summary>
    /// Asks for the name of a new folder, which is created in the current folder of the build-ups.
    /// </summary>
    public class xctrlOrdnerAnlegen : XtraUserControl
    {

        private readonly TextEdit textEditEingabe = new TextEdit();
        private readonly SimpleButton but_OK = new SimpleButton();

        public xctrlOrdnerAnlegen()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            layout.Controls.Add(new Label { Text = "Ordnername", AutoSize = true }, 0, 0);
            layout.Controls.Add(textEditEingabe, 1, 0);
            but_OK.Text = "OK";
            but_OK.Click += but_OK_Click;
            layout.Controls.Add(but_OK, 1, 1);
            Controls.Add(layout);
            Size = new System.Drawing.Size(300, 80);
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            // An empty name does nothing and keeps the dialog open; a name made of spaces passes
            // this check.
            if (textEditEingabe.Text.Length == 0)
                return;
            // If CreateOrdner throws, CloseForm is not reached and the dialog stays open.
            torviVik.Fachkonzept._Instance.CreateOrdner(textEditEingabe.Text);
            garvotorForm.CloseForm(this);
        }
    }
}
