/*
 * Lets the user shift the print preview: direction buttons nudge SideMoveOffsetX/Y by SideMoveAdd,
 * and a drag on the panel shifts them by the mouse movement between press and release. The buttons
 * and the angle box clear IsInPrintMode and call OnRefresh(tdDOyvimh1) to redraw. A drag instead
 * ends in CallSideMoveEnd, which also highlights GMGeomList.LastMoveBasePointList when that list
 * exists. MouseDown must precede MouseUp so the stored press point is current.
 */
using System;
using System.Windows.Forms;
using GeometrieManager;
using System.Drawing.Printing;

namespace GraphicManager_EQPPLT
{
    public partial class PrintPreviewForm : Form
    {
        void ClickPrintTo(object sender, EventArgs e)
        {
            // X moves opposite to Y here: this button lowers X, while ClickPrintDown raises Y.
            SideMoveOffsetX -= SideMoveAdd;
            IsInPrintMode = false;
            OnRefresh(tdDOyvimh1);
        }
        void ClickPrintDown(object sender, EventArgs e)
        {
            SideMoveOffsetY += SideMoveAdd;
            IsInPrintMode = false;
            OnRefresh(tdDOyvimh1);
        }
        void ClickPrintRight(object sender, EventArgs e)
        {
            SideMoveOffsetX += SideMoveAdd;
            IsInPrintMode = false;
            OnRefresh(tdDOyvimh1);
        }
        void ClickPrintUp(object sender, EventArgs e)
        {
            SideMoveOffsetY -= SideMoveAdd;
            IsInPrintMode = false;
            OnRefresh(tdDOyvimh1);
        }
        void ClickPrintInit(object sender, EventArgs e)
        {
            // Returns both offsets to zero; SideMoveAngle is left as it is.
            SideMoveOffsetX = 0;
            SideMoveOffsetY = 0;
            IsInPrintMode = false;
            OnRefresh(tdDOyvimh1);
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            // The drag delta is measured from the point stored in MouseDown: pressing at (100,50)
            // and releasing at (130,40) lowers X by 30 and Y by 10.
            SideMoveOffsetX -= e.X - fTWOl62qfY;
            SideMoveOffsetY += e.Y - FTFOVMlgr3;
            this.Cursor = Cursors.Arrow;
            // Lets the cursor change show before the redraw starts.
            Application.DoEvents();
            CallSideMoveEnd();
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            Application.DoEvents();
        }

        public void CallSideMoveEnd()
        {
            // With no base point list there is nothing to highlight, so only a plain redraw
            // happens.
            if (GMGeomList.LastMoveBasePointList == null)
            {
                IsInPrintMode = false;
                OnRefresh(tdDOyvimh1);
                return;
            }
            HilightLineListZoomOffsetLeft(GMGeomList.LastMoveBasePointList, SideMoveOffsetX, SideMoveOffsetY, SideMoveAngle);
            aOMfznPJP8 = true;
            OnRefresh(tdDOyvimh1);
        }

        private void txt_LDOffset_TextChanged(object sender, EventArgs e)
        {
            double d;
            // Returns early on empty text or a lone minus sign so a negative value can be typed in
            // steps without a refresh.
            if (qBRO1DVuLi.Text == "" || qBRO1DVuLi.Text == "-")
                return;
            try
            {
                // Text that does not parse leaves SideMoveAngle unchanged and skips the redraw.
                if (double.TryParse(qBRO1DVuLi.Text, out d) == false)
                    return;
                SideMoveAngle = d;

            }
            catch { }
            IsInPrintMode = false;
            OnRefresh(tdDOyvimh1);
        }

        private void txt_PaperLength_TextChanged(object sender, EventArgs e)
        {
            if (tTkO0Wf7wN.Text == "" || tTkO0Wf7wN.Text == "-")
                return;
            double d;
            bool b;
            try
            {
                b = double.TryParse(tTkO0Wf7wN.Text, out d);
                if (b)
                {
                    // The entered length is scaled by ten, so "29.7" becomes 297; no redraw
                    // follows.
                    VsPfD24cQy.UserSettingMaxPaperHeight = d * 10;
                    return;
                }
            }
            catch { }

            try
            {
                int i;
                if (int.TryParse(tTkO0Wf7wN.Text, out i) == false)
                    return;
                VsPfD24cQy.UserSettingMaxPaperHeight = i * 10;
            }
            catch { }
        }


        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            fTWOl62qfY = e.X;
            FTFOVMlgr3 = e.Y;
            this.Cursor = Cursors.SizeAll;
            Application.DoEvents();
        }

        protected override void Dispose(bool disposing)
        {
            // LrRONVIQsI is disposed only for an explicit dispose, not during finalization.
            if (disposing && (LrRONVIQsI != null))
            {
                LrRONVIQsI.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
