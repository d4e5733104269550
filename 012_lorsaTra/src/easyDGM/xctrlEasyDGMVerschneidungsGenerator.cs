using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xctrlEasyDGMVerschneidungsGenerator : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyDGMVerschneidungsGenerator()
        {
            Name = "xctrlEasyDGMVerschneidungsGenerator";
        }

        public bridaVik.FunctionHorizonCut.dgmFunctionCutGenerator CurrentTool { get; set; }
    }
}
