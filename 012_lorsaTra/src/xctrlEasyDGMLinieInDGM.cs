/*
 * Panel that only sets its control name and holds nothing else.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyDGMLinieInDGM : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyDGMLinieInDGM()
        {
            Name = "xctrlEasyDGMLinieInDGM";
        }
    }
}
