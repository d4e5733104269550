using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlKonstruktionLinienzugKreisAufloesen : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlKonstruktionLinienzugKreisAufloesen()
        {
            Name = "xctrlKonstruktionLinienzugKreisAufloesen";
        }
    }
}
