using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using fennoNor;

namespace lorsaTra
{
    /// <summary>
    /// The height reference of a vertical segment placed at a picked point: the point as the
    /// segment's foot (its height) or as its top (its height less the segment's length). ZCalc is
    /// the chosen foot height, which the placement takes as the picked Z.
    /// </summary>
    public class xCtrlDiffheights : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly RadioGroup radioGroupHeight = new RadioGroup { Name = "radioGroupHeight", Dock = DockStyle.Fill };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Bottom };

        public xCtrlDiffheights(double pickedZ, double length)
        {
            Name = "xCtrlDiffheights";
            Size = new System.Drawing.Size(220, 90);
            Controls.Add(radioGroupHeight);
            Controls.Add(butOK);
            radioGroupHeight.Properties.Items.Add(new RadioGroupItem(pickedZ, pickedZ.format()));
            radioGroupHeight.Properties.Items.Add(new RadioGroupItem(pickedZ - length, (pickedZ - length).format()));
            radioGroupHeight.EditValue = ZCalc = pickedZ;
            butOK.Click += butOK_Click;
        }

        public double ZCalc { get; set; }

        private void butOK_Click(object sender, EventArgs e)
        {
            ZCalc = (double)radioGroupHeight.EditValue;
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }
    }
}
