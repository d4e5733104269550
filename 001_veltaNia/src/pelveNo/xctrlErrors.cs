using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace pelveNo
{
    /// <summary>
    /// Lists the error messages of a bill of quantities import, one a line.
    /// </summary>
    public class xctrlErrors : XtraUserControl
    {
        public xctrlErrors(IEnumerable<string> errors)
        {
            Size = new System.Drawing.Size(500, 300);
            MemoEdit memo = new MemoEdit() { Dock = DockStyle.Fill };
            memo.Properties.ReadOnly = true;
            memo.Text = string.Join(System.Environment.NewLine, errors);
            Controls.Add(memo);
        }
    }
}
