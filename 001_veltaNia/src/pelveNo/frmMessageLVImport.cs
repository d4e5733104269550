/*
 * Offers to replace, add or cancel when an import goes into a bill of quantities that already has
 * positions. It stores the ReturnValue of the pressed button in _SelectedValue. Each button also
 * sets DialogResult, which closes the form when it was shown with ShowDialog.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace pelveNo
{
    /// <summary>
    /// Asks whether an imported bill of quantities replaces the positions already there or is
    /// added to them.
    /// </summary>
    public class frmMessageLVImport : XtraForm
    {
        public enum ReturnValue
        {
            Keine,
            Ersetzen,
            Ergaenzen,
            Abbruch
        }

        /// <summary>
        /// Keine means the dialog was closed without one of its buttons.
        /// </summary>
        public ReturnValue _SelectedValue = ReturnValue.Keine;

        public frmMessageLVImport()
        {
            Text = "LV-Import";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 110);
            Controls.Add(new LabelControl() { Text = "Das Leistungsverzeichnis enthält bereits Positionen. Was möchten Sie tun?", Dock = DockStyle.Top, Height = 40 });
            // With RightToLeft the first added button sits rightmost: Abbrechen, then Ergänzen,
            // then Ersetzen at the left.
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(CreateButton("Abbrechen", ReturnValue.Abbruch));
            buttons.Controls.Add(CreateButton("Ergänzen", ReturnValue.Ergaenzen));
            buttons.Controls.Add(CreateButton("Ersetzen", ReturnValue.Ersetzen));
            Controls.Add(buttons);
        }

        private SimpleButton CreateButton(string text, ReturnValue value)
        {
            SimpleButton button = new SimpleButton() { Text = text, Width = 120 };
            button.Click += (s, e) =>
            {
                _SelectedValue = value;
                // Ersetzen and Ergaenzen both give OK, so only _SelectedValue tells them apart.
                DialogResult = value == ReturnValue.Abbruch ? DialogResult.Cancel : DialogResult.OK;
            };
            return button;
        }
    }
}
