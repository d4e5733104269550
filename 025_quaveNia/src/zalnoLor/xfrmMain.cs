using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace zalnoLor
{
    /// <summary>
    /// Main window of the plot layout: the graphic with the sheet and the ribbon command that
    /// moves the sheet.
    /// </summary>
    public class xfrmMain : RibbonForm
    {
        private static xfrmMain _instance;

        public quaveNia.xctrlGraphic2D xctrlGraphic1 = new quaveNia.xctrlGraphic2D();

        public BarButtonItem barButtonItemMoveSheet = new BarButtonItem() { Caption = "Blatt verschieben", Visibility = BarItemVisibility.Never };

        public xfrmMain()
        {
            xctrlGraphic1.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(xctrlGraphic1);
            _instance = this;
        }

        public static xfrmMain _Instance
        {
            get { return _instance ?? (_instance = new xfrmMain()); }
        }
    }
}
