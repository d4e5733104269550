using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Creates the vertices of a soil layer parallel to the ground line of a pipe, at the entered
    /// depth below it, at the pipe start, every metre and at the pipe end.
    /// </summary>
    public class frmParallelHorizonDevEx : XtraForm
    {
        private readonly TextEdit textDepth = new TextEdit();

        public frmParallelHorizonDevEx(GarvotorHaltung sewer, string layerName, int sortIndex, Guid layerID)
        {
            Text = layerName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 80);
            LabelControl label = new LabelControl { Text = "Tiefe unter Gelände [m]" };
            label.SetBounds(12, 14, 150, 20);
            textDepth.SetBounds(170, 12, 118, 22);
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(196, 46, 92, 26);
            ok.Click += (s, e) =>
            {
                double depth;
                soilLayer layer = sewer?.GetSoilLayer(layerID, sortIndex);
                if (layer == null || !garvotorFormat.TryParse(textDepth.Text, out depth))
                    return;
                double length = sewer.Haltungslaenge;
                for (double stat = 0; stat < length; stat += 1.0)
                    layer.addVertex(stat, sewer.GetTopSoilHeightAtStation(stat) - depth);
                layer.addVertex(length, sewer.GetTopSoilHeightAtStation(length) - depth);
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.AddRange(new Control[] { label, textDepth, ok });
        }
    }
}
