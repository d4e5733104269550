using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;
using GeometrieManager;

namespace WeldeLin
{
    /// <summary>
    /// A manhole outline was picked: the user says whether it is the inner or the outer edge and
    /// confirms the wall thickness. The outline becomes the manhole shape, the outer edge lying
    /// the wall thickness outside the inner one.
    /// </summary>
    public class frmPickOptionsDevEx : XtraForm
    {
        public frmPickOptionsDevEx(GarvotorSchacht manhole, GeoObjectPolyline3D outline, double wallThickness)
        {
            Text = "Schachtumriss";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 110);
            CheckEdit checkInner = new CheckEdit { Checked = true };
            checkInner.Properties.Caption = "Umriss ist Innenkante";
            checkInner.SetBounds(12, 12, 276, 22);
            LabelControl label = new LabelControl { Text = "Wandstärke [m]" };
            label.SetBounds(12, 44, 120, 20);
            TextEdit textWall = new TextEdit { Text = wallThickness.ToString("0.000") };
            textWall.SetBounds(140, 42, 148, 22);
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(196, 76, 92, 26);
            ok.Click += (s, e) =>
            {
                double wall;
                if (garvotorFormat.TryParse(textWall.Text, out wall))
                    manhole.Wandstaerke = wall;
                if (outline == null)
                    return;
                manhole.polyShape = outline;
                manhole.pitShape = checkInner.Checked ? outline.CreateParallelOutSide(manhole.Wandstaerke) : outline;
            };
            Controls.AddRange(new Control[] { checkInner, label, textWall, ok });
        }
    }
}
