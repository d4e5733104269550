/*
 * A modal dialog asking for a project name. OK clears _isCanceled and closes; Cancel or closing
 * the window leaves it true. The caller reads _Name afterwards and may set it beforehand to
 * prefill the text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace veltaNia.brilalor
{
    /// <summary>
    /// Asks for the name of a new title block project.
    /// </summary>
    public class frmNewProjectDevEx : XtraForm
    {
        public bool _isCanceled = true;
        private TextEdit textEditName;

        public frmNewProjectDevEx()
        {
            Text = "Neues Projekt";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            textEditName = new TextEdit() { Dock = DockStyle.Fill };
            SimpleButton simpleButtonOK = new SimpleButton() { Text = "OK" };
            // OK takes the text as it stands, including an empty string, so the caller has to
            // judge the name itself.
            simpleButtonOK.Click += (s, e) => { _isCanceled = false; Close(); };
            SimpleButton simpleButtonCancel = new SimpleButton() { Text = "Abbrechen" };
            simpleButtonCancel.Click += (s, e) => { _isCanceled = true; Close(); };
            table.Controls.Add(new LabelControl() { Text = "Projektname" }); table.Controls.Add(textEditName);
            table.Controls.Add(simpleButtonOK); table.Controls.Add(simpleButtonCancel);
            Controls.Add(table);
            ClientSize = new Size(320, 80);
        }

        public string _Name
        {
            get { return textEditName.Text; }
            set { textEditName.Text = value; }
        }
    }
}
