using System;
using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    public class xctrlObjectDefinition : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlObjectDefinition()
        {
            Name = "xctrlObjectDefinition";
        }

        private static xctrlObjectDefinition _instance;
        public static xctrlObjectDefinition _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlObjectDefinition(); return _instance; } }

        public void loadTables()
        {
        }

        public void setTabControl()
        {
        }
    }
}
