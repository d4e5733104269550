using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlVermessungsDatenImportModulReportBase : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlVermessungsDatenImportModulReportBase(string string1, bridaVo.ISurveyImportOption iSurveyImportOption2)
        {
            Name = "xctrlVermessungsDatenImportModulReportBase";
        }
    }
}
