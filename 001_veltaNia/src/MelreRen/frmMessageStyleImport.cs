/*
 * Shows a fixed-size choice with three buttons and records which one was pressed. The label names
 * materials for the Material import mode and styles for every other mode. Each button stores its
 * ReturnValue in _SelectedValue and sets DialogResult, which closes a form opened with ShowDialog.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MelreRen
{
    /// <summary>
    /// Asks whether imported styles or materials overwrite the ones in the work area or are
    /// added to them.
    /// </summary>
    public class frmMessageStyleImport : XtraForm
    {
        public enum ReturnValue
        {
            Keine,
            Overwrite,
            Ergaenzen,
            Abbruch
        }

        /// <summary>
        /// Stays Keine when the window is closed without one of the buttons, for example from its
        /// title bar.
        /// </summary>
        public ReturnValue _SelectedValue = ReturnValue.Keine;

        public frmMessageStyleImport(ImExportTool.ImExportMode mode)
        {
            string was = mode == ImExportTool.ImExportMode.Material ? "Materialien" : "Stile";
            Text = "Import";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 110);
            Controls.Add(new LabelControl() { Text = "Der Arbeitsbereich enthält bereits " + was + ". Was möchten Sie tun?", Dock = DockStyle.Top, Height = 40 });
            // RightToLeft puts the first added button at the right, so Abbrechen is rightmost and
            // Überschreiben is leftmost.
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(CreateButton("Abbrechen", ReturnValue.Abbruch));
            buttons.Controls.Add(CreateButton("Ergänzen", ReturnValue.Ergaenzen));
            buttons.Controls.Add(CreateButton("Überschreiben", ReturnValue.Overwrite));
            Controls.Add(buttons);
        }

        private SimpleButton CreateButton(string text, ReturnValue value)
        {
            SimpleButton button = new SimpleButton() { Text = text, Width = 120 };
            button.Click += (s, e) =>
            {
                _SelectedValue = value;
                // Only Abbruch gives Cancel. Overwrite and Ergaenzen both give OK, so callers must
                // read _SelectedValue to tell them apart.
                DialogResult = value == ReturnValue.Abbruch ? DialogResult.Cancel : DialogResult.OK;
            };
            return button;
        }
    }
}
