using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Options of the LandXML export of the current horizon, shown when its point numbers are not
    /// all numeric: keep the original point numbers (an empty one gets a generated name) or number
    /// the points anew.
    /// </summary>
    public class xFrmLandXML_Options : DevExpress.XtraEditors.XtraForm
    {
        private readonly CheckEdit checkEditOriginalPointNumber = new CheckEdit { Name = "checkEditOriginalPointNumber", Dock = DockStyle.Top, Checked = true };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };

        public xFrmLandXML_Options()
        {
            Name = "xFrmLandXML_Options";
            Text = "LandXML";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(300, 80);
            checkEditOriginalPointNumber.Properties.Caption = "Original-Punktnummern verwenden";
            Controls.Add(checkEditOriginalPointNumber);
            Controls.Add(simpleButtonOK);
            simpleButtonOK.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
        }

        /// <summary>The choice of the check box; the callers' default (true) until it is cleared.</summary>
        public bool useOriginalPointNumber
        {
            get { return checkEditOriginalPointNumber.Checked; }
            set { checkEditOriginalPointNumber.Checked = value; }
        }
    }
}
