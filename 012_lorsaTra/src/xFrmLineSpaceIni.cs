using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Asks the first line and the block length with which the line spaces dialog fills the OZ
    /// that have no line space yet (one block after the other).
    /// </summary>
    public class xFrmLineSpaceIni : DevExpress.XtraEditors.XtraForm
    {
        private SpinEdit spinEditStart;
        private SpinEdit spinEditSteps;
        private SimpleButton butOK;
        private SimpleButton butCancel;

        public xFrmLineSpaceIni(int int1)
        {
            Name = "xFrmLineSpaceIni";
            spinEditStart = new SpinEdit { Name = "spinEditStart", Dock = DockStyle.Top };
            spinEditStart.Properties.IsFloatValue = false;
            spinEditStart.Properties.MinValue = 1;
            spinEditStart.Properties.MaxValue = 9999;
            spinEditSteps = new SpinEdit { Name = "spinEditSteps", Dock = DockStyle.Top };
            spinEditSteps.Properties.IsFloatValue = false;
            spinEditSteps.Properties.MinValue = 1;
            spinEditSteps.Properties.MaxValue = 9999;
            butOK = new SimpleButton { Name = "butOK", Dock = DockStyle.Bottom, Height = 32 };
            butOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
            butCancel = new SimpleButton { Name = "butCancel", Dock = DockStyle.Bottom, Height = 32 };
            butCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Delete", true, 24, 24);
            Controls.Add(spinEditSteps);
            Controls.Add(spinEditStart);
            Controls.Add(butCancel);
            Controls.Add(butOK);
            ClientSize = new System.Drawing.Size(250, 130);
            StartPosition = FormStartPosition.CenterParent;
            butOK.Click += butOK_Click;
            butCancel.Click += (s, e) => Close();
        }

        public int _start { get; set; }

        public int _steps { get; set; }

        /// <summary>
        /// Read by the caller after the dialog; only OK sets it to false.
        /// </summary>
        public bool isCanceled { get; set; } = true;

        private void butOK_Click(object sender, EventArgs e)
        {
            _start = (int)spinEditStart.Value;
            _steps = (int)spinEditSteps.Value;
            isCanceled = false;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
