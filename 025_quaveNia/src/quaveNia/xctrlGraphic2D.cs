using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorlaZa;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Graphic panel of the cross section editor: holds the 2D graphic window in which the
    /// profile of the active station is drawn.
    /// </summary>
    public class xctrlGraphic2D : XtraUserControl
    {
        private static xctrlGraphic2D _instance;

        private readonly graphicControl2D window2D = new graphicControl2D();

        public xctrlGraphic2D()
        {
            window2D.Dock = DockStyle.Fill;
            Controls.Add(window2D);
            _instance = this;
        }

        public static xctrlGraphic2D _Instance
        {
            get { return _instance ?? (_instance = new xctrlGraphic2D()); }
        }

        public graphicControl2D GetWindow2D()
        {
            return window2D;
        }

        public graphicDataSourceModule getGraphicDataSource()
        {
            return Graphic.Components._Instance.GI;
        }

        /// <summary>
        /// Switches the point labels on or off and redraws the active station.
        /// </summary>
        public void checkDrawLabel()
        {
            MainForm._Instance.IsDrawLabel = !MainForm._Instance.IsDrawLabel;
            Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
        }
    }
}
