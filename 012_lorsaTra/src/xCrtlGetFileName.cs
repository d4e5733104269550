/*
 * Lets the user edit a name in a text box inside a host form and hands it back through FileName.
 * The constructor presets both the box and FileName with the given text, so FileName still holds
 * the original value after Cancel. Only OK copies the box text into FileName.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Entry of a file name (without folder and extension), preset with the given one; OK hands
    /// it on as FileName, Cancel closes with DialogResult.Cancel.
    /// </summary>
    public class xCrtlGetFileName : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly TextEdit textEditFileName = new TextEdit { Dock = DockStyle.Top, Name = "textEditFileName" };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Top, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Right, Width = 90 };
        private readonly SimpleButton butCancel = new SimpleButton { Name = "butCancel", Text = "Abbrechen", Dock = DockStyle.Right, Width = 90 };

        public xCrtlGetFileName(string string1)
        {
            Name = "xCrtlGetFileName";
            Width = 300;
            Height = 70;
            FileName = string1;
            textEditFileName.Text = string1;
            panelButtons.Controls.Add(butOK);
            panelButtons.Controls.Add(butCancel);
            // Both controls are docked Top, and WinForms docks the last added control first, so
            // the text box sits above the button panel.
            Controls.Add(panelButtons);
            Controls.Add(textEditFileName);
            butOK.Click += (s, e) =>
            {
                // Trim removes leading and trailing blanks; an empty result is still accepted.
                FileName = textEditFileName.Text.Trim();
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            };
            butCancel.Click += (s, e) =>
            {
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            };
        }

        public string FileName { get; set; }
    }
}
