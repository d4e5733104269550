using System;
using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    public class xctrlEasyVLLaengsschnittGraphic : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyVLLaengsschnittGraphic()
        {
            Name = "xctrlEasyVLLaengsschnittGraphic";
        }

        public lorlaZa.graphicDataSourceModule GetGraphicDataSource()
        {
            return default;
        }

        public bool IsGraphicControlFocused()
        {
            return default;
        }
    }
}
