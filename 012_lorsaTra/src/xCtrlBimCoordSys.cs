/*
 * Edits the five BIM coordinate-system values of the project's LocalSiteData in a host form. The
 * constructor lays out one label and one spin editor per value in rows 26 pixels apart. It opens
 * every editor to the full decimal range with a 0.001 step and loads the current values. OK
 * converts each decimal back to double and writes all five into the site data, while Cancel writes
 * nothing. The button next to the angle replaces only the angle, with the value returned by
 * garvotor_BIM_CoordSysUI.pickAngle.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using caltaBex;

namespace lorsaTra
{
    /// <summary>
    /// The BIM coordinate system of the open project (its LocalSiteData, used by the CPIXML/IFC
    /// export's offset): origin X/Y/Z, scale and rotation angle; the angle can be picked as the
    /// direction between two points. OK writes the values into the project.
    /// </summary>
    public class xCtrlBimCoordSys : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly SpinEdit spinEditX = new SpinEdit { Name = "spinEditX" };
        private readonly SpinEdit spinEditY = new SpinEdit { Name = "spinEditY" };
        private readonly SpinEdit spinEditZ = new SpinEdit { Name = "spinEditZ" };
        private readonly SpinEdit spinEditScale = new SpinEdit { Name = "spinEditScale" };
        private readonly SpinEdit spinEditAngle = new SpinEdit { Name = "spinEditAngle" };
        private readonly SimpleButton butPickAngle = new SimpleButton { Name = "butPickAngle", Text = "..." };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK" };
        private readonly SimpleButton butCancel = new SimpleButton { Name = "butCancel" };

        public xCtrlBimCoordSys()
        {
            Name = "xCtrlBimCoordSys";
            Size = new System.Drawing.Size(300, 200);
            int top = 8;
            // Rows start at top 8: X at 8, Y at 34, Z at 60, scale at 86 and angle at 112; after
            // the loop top is 138.
            foreach (var (label, edit) in new[] { ("X", spinEditX), ("Y", spinEditY), ("Z", spinEditZ), ("Skalierung", spinEditScale), ("Winkel (GON)", spinEditAngle) })
            {
                Controls.Add(new LabelControl { Text = label, Left = 8, Top = top + 3, AutoSize = true });
                // The angle editor is 150 wide instead of 190, so it ends at x 250 and leaves room
                // for the pick button at x 256 on its row.
                edit.SetBounds(100, top, edit == spinEditAngle ? 150 : 190, 20);
                edit.Properties.Increment = 0.001m;
                edit.Properties.MinValue = decimal.MinValue;
                edit.Properties.MaxValue = decimal.MaxValue;
                Controls.Add(edit);
                top += 26;
            }
            // top - 26 is the last row, 112, so the pick button sits beside the angle editor.
            butPickAngle.SetBounds(256, top - 26, 34, 20);
            // The buttons go 6 pixels below the rows, at 144; with height 28 they end at 172,
            // within the control's 200-pixel height.
            butOK.SetBounds(130, top + 6, 75, 28);
            butCancel.SetBounds(215, top + 6, 75, 28);
            butOK.Image = Management._Instance.GetImage("Icons_New/Ok3-24.png", true, 24, 24);
            butCancel.Image = Management._Instance.GetImage("Icons_New/X-24.png", true, 24, 24);
            Controls.AddRange(new Control[] { butPickAngle, butOK, butCancel });
            butPickAngle.Click += butPickAngle_Click;
            butOK.Click += butOK_Click;
            butCancel.Click += butCancel_Click;

            LocalSiteData site = projectManagermentInterface._Instance.LocalSiteData;
            // Casting a double to decimal throws OverflowException for NaN, infinity or magnitudes
            // beyond about 7.9e28, so such a stored value stops the panel from being built.
            spinEditX.Value = (decimal)site.BIMCoordinateSystemX;
            spinEditY.Value = (decimal)site.BIMCoordinateSystemY;
            spinEditZ.Value = (decimal)site.BIMCoordinateSystemZ;
            spinEditScale.Value = (decimal)site.BIMCoordinateSystemScale;
            spinEditAngle.Value = (decimal)site.BIMCoordinateSystemRotationAngle;
        }

        private void butPickAngle_Click(object sender, EventArgs e)
        {
            spinEditAngle.Value = (decimal)garvotor_BIM_CoordSysUI.pickAngle();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            LocalSiteData site = projectManagermentInterface._Instance.LocalSiteData;
            site.BIMCoordinateSystemX = (double)spinEditX.Value;
            site.BIMCoordinateSystemY = (double)spinEditY.Value;
            site.BIMCoordinateSystemZ = (double)spinEditZ.Value;
            site.BIMCoordinateSystemScale = (double)spinEditScale.Value;
            site.BIMCoordinateSystemRotationAngle = (double)spinEditAngle.Value;
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            ParentForm.DialogResult = DialogResult.Cancel;
            ParentForm.Close();
        }
    }
}
