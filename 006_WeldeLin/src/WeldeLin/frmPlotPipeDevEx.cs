/*
 * Draws three height lines of a pipe from its station functions on every paint. All three share
 * one vertical scale fitted to their joint minimum and maximum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Plots the long section of one pipe: ground line, pipe invert and trench bottom over the
    /// pipe length, scaled to the window.
    /// </summary>
    public class frmPlotPipeDevEx : XtraForm
    {
        private readonly GarvotorHaltung pipe;

        public frmPlotPipeDevEx(GarvotorHaltung pipe)
        {
            this.pipe = pipe;
            Text = "Haltung " + pipe;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 360);
            DoubleBuffered = true;
            Paint += plot;
            Resize += (s, e) => Invalidate();
        }

        private void plot(object sender, PaintEventArgs e)
        {
            double length = pipe.Haltungslaenge;
            if (length <= 0)
                return;
            // The pipe is sampled at steps + 1 stations from 0 to its full length, so a 25 m pipe
            // is read every 0.5 m.
            int steps = 50;
            // The order of the functions must match the pens below: ground brown, invert blue,
            // trench bottom gray.
            List<Func<double, double>> lines = new List<Func<double, double>> { pipe.GetTopSoilHeightAtStation, pipe.getPipeBottomAtStation, pipe.getPitBottomAtStation };
            Pen[] pens = { Pens.SaddleBrown, Pens.Blue, Pens.Gray };
            double zMin = double.MaxValue, zMax = double.MinValue;
            double[,] z = new double[lines.Count, steps + 1];
            for (int l = 0; l < lines.Count; l++)
                for (int i = 0; i <= steps; i++)
                {
                    z[l, i] = lines[l](length * i / steps);
                    zMin = Math.Min(zMin, z[l, i]);
                    zMax = Math.Max(zMax, z[l, i]);
                }
            // The floor of 0.01 keeps the division finite when all three lines are flat.
            double zRange = Math.Max(zMax - zMin, 0.01);
            // Leaves a 20-pixel margin on each side; y = 20 + h * (zMax - z) / zRange puts zMax on
            // the top edge and zMin on the bottom edge.
            float w = ClientSize.Width - 40, h = ClientSize.Height - 40;
            for (int l = 0; l < lines.Count; l++)
                for (int i = 1; i <= steps; i++)
                    e.Graphics.DrawLine(pens[l],
                        20 + w * (i - 1) / steps, (float)(20 + h * (zMax - z[l, i - 1]) / zRange),
                        20 + w * i / steps, (float)(20 + h * (zMax - z[l, i]) / zRange));
            e.Graphics.DrawString(zMax.ToString("0.00") + " / " + zMin.ToString("0.00") + "   L = " + length.ToString("0.00"), Font, Brushes.Black, 20, 2);
        }
    }
}
