/*
 * The constructor fills the three text edits with the default limits through the properties, which
 * write doubles into EditValue; the getters read EditValue back as doubles. On OK each text is
 * parsed in turn, and its value is written back as a double. The first text that does not parse
 * ends the click with the form left open, and any edits parsed before it keep their rewritten
 * values. The parent form closes only when all three texts parse.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Limits of the removal of small steep border triangles: minimum gauge and area, the angle
    /// (degrees) from the vertical beyond which a border triangle counts as steep, and whether
    /// one limit (or) or both are needed; OK closes the form with OK.
    /// </summary>
    public class xCtrlRemoveSmallBorderTris : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly TextEdit textEditMinGauge = new TextEdit { Name = "textEditMinGauge", Dock = DockStyle.Top };
        private readonly TextEdit textEditMinArea = new TextEdit { Name = "textEditMinArea", Dock = DockStyle.Top };
        private readonly TextEdit textEditMaxAngle = new TextEdit { Name = "textEditMaxAngle", Dock = DockStyle.Top };
        private readonly CheckEdit checkEditIsOr = new CheckEdit { Name = "checkEditIsOr", Text = "IsOr", Checked = true, Dock = DockStyle.Top };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };

        public xCtrlRemoveSmallBorderTris()
        {
            Name = "xCtrlRemoveSmallBorderTris";
            Size = new System.Drawing.Size(250, 170);
            // The values the silent removal uses.
            minGauge = 0.002;
            minArea = 0.05;
            // 1.5 radians in degrees: 1.5 * 180 / π ≈ 85.94.
            maxAngleGRAD = 1.5 * 180d / Math.PI;
            Controls.Add(checkEditIsOr);
            foreach (var edit in new[] { textEditMaxAngle, textEditMinArea, textEditMinGauge })
            {
                Controls.Add(edit);
                // Each label shows its edit's name without the "textEdit" prefix, for example
                // "MinGauge".
                Controls.Add(new LabelControl { Text = edit.Name.Substring("textEdit".Length), Dock = DockStyle.Top });
            }
            Controls.Add(simpleButtonOK);
            simpleButtonOK.Click += simpleButtonOK_Click;
        }

        public bool IsOr { get => checkEditIsOr.Checked; set => checkEditIsOr.Checked = value; }

        public double maxAngleGRAD { get => Convert.ToDouble(textEditMaxAngle.EditValue); set => textEditMaxAngle.EditValue = value; }

        public double minArea { get => Convert.ToDouble(textEditMinArea.EditValue); set => textEditMinArea.EditValue = value; }

        public double minGauge { get => Convert.ToDouble(textEditMinGauge.EditValue); set => textEditMinGauge.EditValue = value; }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            foreach (var edit in new[] { textEditMinGauge, textEditMinArea, textEditMaxAngle })
            {
                // TryParse uses the current culture, so the decimal separator follows the user's
                // settings.
                if (!double.TryParse(edit.Text, out double value))
                {
                    return;
                }
                edit.EditValue = value;
            }
            SurfaceManagement.Functions.CloseParentForm(this, false);
        }
    }
}
