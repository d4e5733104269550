using System;
using System.Windows.Forms;

namespace lorsaTra.easyKM.UserFormula
{
    public class xctrlUserFormulaLink : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlUserFormulaLink()
        {
            Name = "xctrlUserFormulaLink";
        }

        private static xctrlUserFormulaLink _instance;
        public static xctrlUserFormulaLink _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlUserFormulaLink(); return _instance; } }

        /// <summary>
        /// Object type whose user formulas are linked.
        /// </summary>
        public WeldeLin.FilterObjectTypes ObjectType { get; set; }

        public void ChangeSelected(object sender, EventArgs e)
        {
        }
    }
}
