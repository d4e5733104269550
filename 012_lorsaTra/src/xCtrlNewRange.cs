using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Asks start and end line of the new line space that the line spaces dialog gives the OZ of
    /// its focused row.
    /// </summary>
    public class xCtrlNewRange : DevExpress.XtraEditors.XtraUserControl
    {
        private SpinEdit spinEditStart;
        private SpinEdit spinEditEnd;
        private SimpleButton butOK;

        public xCtrlNewRange()
        {
            Name = "xCtrlNewRange";
            spinEditStart = new SpinEdit { Name = "spinEditStart", Dock = DockStyle.Top };
            spinEditEnd = new SpinEdit { Name = "spinEditEnd", Dock = DockStyle.Top };
            foreach (SpinEdit edit in new[] { spinEditStart, spinEditEnd })
            {
                edit.Properties.IsFloatValue = false;
                edit.Properties.MinValue = 1;
                edit.Properties.MaxValue = 9999;
            }
            butOK = new SimpleButton { Name = "butOK", Dock = DockStyle.Bottom, Height = 32 };
            butOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
            butOK.Click += butOK_Click;
            Controls.Add(spinEditEnd);
            Controls.Add(spinEditStart);
            Controls.Add(butOK);
            Size = new System.Drawing.Size(250, 100);
        }

        public int end { get; set; }

        /// <summary>
        /// Read by the caller after the dialog; only OK sets it to false.
        /// </summary>
        public bool isCanceled { get; set; } = true;

        public int start { get; set; }

        private void butOK_Click(object sender, EventArgs e)
        {
            start = (int)spinEditStart.Value;
            end = (int)spinEditEnd.Value;
            if (end < start)
            {
                garvotorMessageBox.ShowMessage("Endzeile kann nicht kleiner sein\r\nals Anfangszeile des Zeilenbereiches.", "Hinweis");
                return;
            }
            isCanceled = false;
            garvotorForm.CloseForm(this);
        }
    }
}
