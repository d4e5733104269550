/*
 * Builds its editors in code and fills start height, end height and step from the horizon's height
 * range. OK parses the three numbers and picks a colour manager: the current one if it belongs to
 * this horizon, otherwise a new one. It adds the range to that manager and publishes it as
 * current. It then switches the horizon to height colouring from the external gradient, redraws it
 * and closes the parent form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using solvino.lorlaZa;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Colour gradient of a horizon by height: a range (start and end height, step) coloured from
    /// a start to an end colour is added to the horizon's colour manager (HorizonColorManager, the
    /// one the height display mode "Farbverlauf Definition" reads), and the horizon is shown
    /// coloured by height with it.
    /// </summary>
    public class xCtrlColorGradientHorizon : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly bridaVik.DataStructures.dgmHorizon horizon;
        private readonly TextEdit textEditStartZ = new TextEdit { Name = "textEditStartZ", Dock = DockStyle.Top };
        private readonly TextEdit textEditEndZ = new TextEdit { Name = "textEditEndZ", Dock = DockStyle.Top };
        private readonly TextEdit textEditStep = new TextEdit { Name = "textEditStep", Dock = DockStyle.Top };
        private readonly ColorEdit colorEditStart = new ColorEdit { Name = "colorEditStart", Dock = DockStyle.Top };
        private readonly ColorEdit colorEditEnd = new ColorEdit { Name = "colorEditEnd", Dock = DockStyle.Top };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };

        public xCtrlColorGradientHorizon(bridaVik.DataStructures.dgmHorizon dgmHorizon1)
        {
            Name = "xCtrlColorGradientHorizon";
            Size = new System.Drawing.Size(250, 250);
            horizon = dgmHorizon1;
            // With Dock Top, controls added later sit above earlier ones. The array therefore runs
            // from bottom to top, and each label, added after its editor, appears above it.
            foreach (Control edit in new Control[] { colorEditEnd, colorEditStart, textEditStep, textEditEndZ, textEditStartZ })
            {
                Controls.Add(edit);
                // The label is the control name without its type prefix: "textEditStartZ" gives
                // "StartZ" and "colorEditEnd" gives "End".
                Controls.Add(new LabelControl { Text = edit.Name.Substring(edit is ColorEdit ? "colorEdit".Length : "textEdit".Length), Dock = DockStyle.Top });
            }
            Controls.Add(simpleButtonOK);
            horizon.GetRangeZ(out double zmin, out double zmax);
            textEditStartZ.EditValue = zmin;
            textEditEndZ.EditValue = zmax;
            // By default the step spans the whole range: with zmin 100 and zmax 130 the step is
            // 30, so one step is proposed.
            textEditStep.EditValue = zmax - zmin;
            simpleButtonOK.Click += simpleButtonOK_Click;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Any unparsable number, or a step of zero or less, leaves the form open without a
            // message.
            if (!double.TryParse(textEditStartZ.Text, out double startZ) || !double.TryParse(textEditEndZ.Text, out double endZ) || !double.TryParse(textEditStep.Text, out double step) || step <= 0)
            {
                return;
            }
            // The manager belongs to one horizon (horizonID); another horizon's is replaced.
            HorizonColorManager manager = HorizonColorHandling.CurrentHorizonColorManager;
            // For the same horizon the existing manager is kept, so ranges from earlier OKs build
            // up on it.
            if (manager == null || manager.horizonID != horizon.IF_GetGuid())
            {
                manager = new HorizonColorManager { horizonID = horizon.IF_GetGuid(), Description = horizon.InternalPropertyData.Name };
            }
            // On failure the message from addRange is shown and the form stays open.
            if (!manager.addRange(startZ, endZ, step, colorEditStart.Color, colorEditEnd.Color, out string mssg))
            {
                garvotorMessageBox.ShowMessage(mssg, "Hinweis");
                return;
            }
            // The manager is published only after addRange succeeds, so a new manager whose range
            // was refused never becomes current.
            HorizonColorHandling.CurrentHorizonColorManager = manager;
            horizon.InternalPropertyData.HorizonDisplayMode = bridaVik.DataStructures.dgmHorizonProperty.HorizonDisplayModeType.NachhHoehe;
            // This mode makes the horizon take its colours from the published manager; the redraw
            // that follows shows them.
            horizon.InternalPropertyData.HorizonDisplayModeHeight = global::lorlaZa.displayListTriangleModeHeight.DisplayModeHeightType.FarbverlaufExtern;
            horizon.IF_Redraw();
            SurfaceManagement.Functions.CloseParentForm(this, false);
        }
    }
}
