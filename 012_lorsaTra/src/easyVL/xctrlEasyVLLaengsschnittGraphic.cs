using System;
using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// The graphic of the supply pipe's long section: a 2D graphic control with its own data source.
    /// </summary>
    public class xctrlEasyVLLaengsschnittGraphic : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly lorlaZa.graphicControl2D graphicControl2D1 = new lorlaZa.graphicControl2D { Dock = DockStyle.Fill };

        public xctrlEasyVLLaengsschnittGraphic()
        {
            Name = "xctrlEasyVLLaengsschnittGraphic";
            Controls.Add(graphicControl2D1);
        }

        public lorlaZa.graphicDataSourceModule GetGraphicDataSource()
        {
            return graphicControl2D1.InitLocalGraphicModule();
        }

        public bool IsGraphicControlFocused()
        {
            return graphicControl2D1.ContainsFocus;
        }
    }
}
