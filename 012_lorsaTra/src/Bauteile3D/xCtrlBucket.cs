/*
 * Edits the five bucket dimensions of a footing with spin edits that step by 0.05. The constructor
 * loads the values from the existing bucket, if any. OK writes all five back, creating the bucket
 * when there is none, and closes the parent form with OK. Cancel closes it with Cancel and leaves
 * the bucket untouched. The control must be hosted in a form, because both buttons act on
 * ParentForm.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendaZa;

namespace lorsaTra.Bauteile3D
{
    /// <summary>
    /// The pocket (garvotor_bucket) of a single footing: length and width at the top and at the
    /// base, and its depth; OK stores them in the footing, whose caller then rebuilds the body.
    /// </summary>
    public class xCtrlBucket : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly SingleFoundation _foundation;
        private readonly SpinEdit spinEditLengthTop = Spin("spinEditLengthTop");
        private readonly SpinEdit spinEditLengthBase = Spin("spinEditLengthBase");
        private readonly SpinEdit spinEditWidthTop = Spin("spinEditWidthTop");
        private readonly SpinEdit spinEditWidthBase = Spin("spinEditWidthBase");
        private readonly SpinEdit spinEditDepth = Spin("spinEditDepth");
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Top, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Right, Width = 90 };
        private readonly SimpleButton butCancel = new SimpleButton { Name = "butCancel", Text = "Abbrechen", Dock = DockStyle.Right, Width = 90 };

        public xCtrlBucket(zendaZa.SingleFoundation singleFoundation1)
        {
            Name = "xCtrlBucket";
            Width = 300;
            Height = 160;
            _foundation = singleFoundation1;
            // With no bucket yet, the spin edits keep their default values, and OK then writes
            // those defaults into a newly created bucket.
            garvotor_bucket bucket = singleFoundation1.VolCubeDef.myBucket;
            if (bucket != null)
            {
                spinEditLengthTop.Value = (decimal)bucket.lengthTop;
                spinEditLengthBase.Value = (decimal)bucket.lengthBase;
                spinEditWidthTop.Value = (decimal)bucket.widthTop;
                spinEditWidthBase.Value = (decimal)bucket.widthBase;
                spinEditDepth.Value = (decimal)bucket.depth;
            }
            panelButtons.Controls.Add(butOK);
            panelButtons.Controls.Add(butCancel);
            Controls.Add(panelButtons);
            // Added in this order for top docking, so that lengthTop is shown first and depth
            // last. All of them sit above the button panel, which was added earlier.
            Controls.AddRange(new Control[] { spinEditDepth, spinEditWidthBase, spinEditWidthTop, spinEditLengthBase, spinEditLengthTop });
            butOK.Click += butOK_Click;
            butCancel.Click += (s, e) =>
            {
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            };
        }

        private static SpinEdit Spin(string name)
        {
            var spin = new SpinEdit { Dock = DockStyle.Top, Name = name };
            spin.Properties.Increment = 0.05m;
            return spin;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The ?? assignment creates and attaches a bucket only when none exists. An existing
            // bucket object is updated in place, so whatever already refers to it sees the new
            // values.
            garvotor_bucket bucket = _foundation.VolCubeDef.myBucket ?? (_foundation.VolCubeDef.myBucket = new garvotor_bucket());
            bucket.lengthTop = (double)spinEditLengthTop.Value;
            bucket.lengthBase = (double)spinEditLengthBase.Value;
            bucket.widthTop = (double)spinEditWidthTop.Value;
            bucket.widthBase = (double)spinEditWidthBase.Value;
            bucket.depth = (double)spinEditDepth.Value;
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }
    }
}
