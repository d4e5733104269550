using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace quaveNia
{
    /// <summary>
    /// Asks for the new name of a variable; _isCanceled tells whether the user gave one.
    /// </summary>
    public class XfrmVariableUmbenennen : XtraForm
    {
        private readonly TextEdit textEditName = new TextEdit();

        public string _Name;

        public bool _isCanceled = true;

        public XfrmVariableUmbenennen(string name)
        {
            _Name = name;
            Text = "Variable umbenennen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 90);
            textEditName.Text = name;
            textEditName.Dock = DockStyle.Top;
            Controls.Add(textEditName);
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            SimpleButton cancel = new SimpleButton() { Text = "Abbrechen", Width = 100 };
            cancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            SimpleButton ok = new SimpleButton() { Text = "OK", Width = 100 };
            ok.Click += (s, e) =>
            {
                _Name = textEditName.Text.Trim();
                _isCanceled = _Name.Length == 0;
                DialogResult = DialogResult.OK;
                Close();
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(buttons);
        }
    }
}
