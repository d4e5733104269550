using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorlaZa;
using MELSANOR;

namespace GALVIRIO
{
    /// <summary>
    /// Drawing area of the trench editor: a local 2D graphic view in which the trenches and
    /// sub-areas of MELSANOR.Fachkonzept are drawn. One shared instance.
    /// </summary>
    public class xctrlMain : XtraUserControl
    {
        private static xctrlMain instance;
        private readonly xctrlGraphicView2D view = new xctrlGraphicView2D { Dock = DockStyle.Fill };

        private xctrlMain()
        {
            Controls.Add(view);
        }

        public static xctrlMain _Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                    instance = new xctrlMain();
                return instance;
            }
        }

        public graphicDataSourceModule GI => view.InitLocalGraphicModule();

        public void drawAll()
        {
            Fachkonzept._Instance.drawAll(GI);
        }

        public void drawTemp(GARVOTOR_PUNKT basePoint)
        {
            Fachkonzept._Instance.drawTemp(GI, basePoint);
        }
    }
}
