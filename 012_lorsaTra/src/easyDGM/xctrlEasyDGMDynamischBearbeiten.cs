/*
 * A user control that sets only its name. Its static properties hold a close-form callback,
 * horizon function data and a running flag, and every instance and caller shares the same values.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xctrlEasyDGMDynamischBearbeiten : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyDGMDynamischBearbeiten()
        {
            Name = "xctrlEasyDGMDynamischBearbeiten";
        }

        public static garvotorForm.EventOnCloseForm EventCloseForm { get; set; }

        public static briraVik.bridaVik.FunctionHorizonChange.dgmHorizonDynamic FunctionData { get; set; }

        public static bool IsRunning { get; set; }
    }
}
