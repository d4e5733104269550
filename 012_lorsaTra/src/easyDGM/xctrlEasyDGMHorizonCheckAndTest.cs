/*
 * An empty user control: its constructor only sets its name and adds no child controls.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xctrlEasyDGMHorizonCheckAndTest : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyDGMHorizonCheckAndTest()
        {
            Name = "xctrlEasyDGMHorizonCheckAndTest";
        }
    }
}
