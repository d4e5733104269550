/*
 * Three text boxes take the X, Y and Z offsets, each starting at 0. OK parses all three. Only when
 * every one parses does it store them in the static offsets and close the hosting form. The values
 * are static, so they outlive the control and are shared by every instance.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Offsets of a horizon move: X, Y and Z entered, OK closes the form with OK; the caller
    /// reads the offsets from the static members when the form closes.
    /// </summary>
    public class xctrleasyDGMHorizontVerschieben : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly TextEdit textEditX = new TextEdit { Name = "textEditX", Dock = DockStyle.Top };
        private readonly TextEdit textEditY = new TextEdit { Name = "textEditY", Dock = DockStyle.Top };
        private readonly TextEdit textEditZ = new TextEdit { Name = "textEditZ", Dock = DockStyle.Top };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };

        public xctrleasyDGMHorizontVerschieben()
        {
            Name = "xctrleasyDGMHorizontVerschieben";
            Size = new System.Drawing.Size(250, 140);
            // The boxes are added Z, Y, X, each followed by its label. Top docking runs from the
            // last added control, so the form shows label X, box X, label Y, box Y, label Z, box
            // Z.
            foreach (var edit in new[] { textEditZ, textEditY, textEditX })
            {
                edit.EditValue = 0.0;
                Controls.Add(edit);
                // The label is the last character of the box's name, for example "textEditX" gives
                // "X".
                Controls.Add(new LabelControl { Text = edit.Name.Substring(edit.Name.Length - 1), Dock = DockStyle.Top });
            }
            Controls.Add(simpleButtonOK);
            simpleButtonOK.Click += simpleButtonOK_Click;
        }

        /// <summary>
        /// These three offsets keep the last accepted values. A later dialog closed without OK does
        /// not reset them.
        /// </summary>
        public static double xOffset { get; set; }

        public static double yOffset { get; set; }

        public static double zOffset { get; set; }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // All three fields are parsed before any is stored, so the offsets change together or
            // not at all. The parse uses the current culture, so "1,5" and "1.5" can read
            // differently.
            if (!double.TryParse(textEditX.Text, out double x) || !double.TryParse(textEditY.Text, out double y) || !double.TryParse(textEditZ.Text, out double z))
            {
                return;
            }
            xOffset = x;
            yOffset = y;
            zOffset = z;
            SurfaceManagement.Functions.CloseParentForm(this, false);
        }
    }
}
