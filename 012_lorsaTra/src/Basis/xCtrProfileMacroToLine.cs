/*
 * A DevExpress user control whose constructor only sets its control name.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCtrProfileMacroToLine : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrProfileMacroToLine()
        {
            Name = "xCtrProfileMacroToLine";
        }
    }
}
