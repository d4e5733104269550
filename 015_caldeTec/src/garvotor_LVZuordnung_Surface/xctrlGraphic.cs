/*
 * Draws a grey framed band labelled with the layer's name and its thickness in metres for the
 * layer last passed to DrawPreview, or nothing when that layer is null.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using torviVik;

namespace garvotor_LVZuordnung_Surface
{
    /// <summary>
    /// Preview of the focused layer: its name and thickness as a band.
    /// </summary>
    public class xctrlGraphic : XtraUserControl
    {
        private GARVOTOR_Schicht _schicht;

        public void DrawPreview(GARVOTOR_Schicht schicht)
        {
            _schicht = schicht;
            // Invalidate only schedules a repaint; OnPaint then draws from _schicht.
            Invalidate();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_schicht == null) return;
            // The band is the middle third of the height with a 10 px margin on each side: at
            // 300×150 it is (10, 50, 280, 50).
            var band = new Rectangle(10, Height / 3, Width - 20, Height / 3);
            e.Graphics.FillRectangle(Brushes.LightGray, band);
            e.Graphics.DrawRectangle(Pens.Black, band);
            e.Graphics.DrawString(_schicht._Name + " (" + _schicht._Dicke + " m)", Font, Brushes.Black, band.Location);
        }
    }
}
