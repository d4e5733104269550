/*
 * Routes text from the graphics library's user-interface callbacks to the standard graphics
 * module. Each method reads graphicDataSource.StandardDataSourceModule at call time and does
 * nothing when it is null; DrawCoordText passes the coordinates on to that module's own
 * GraphicToUserInterface.
 */
using lorlaZa;
using zendeRa;
using DevExpress.XtraNavBar;

namespace caldeTec
{
    public class ownGraphicModuleRedirectionUI : GraphicToUserInterfaceBaseClass
    {
        public ownGraphicModuleRedirectionUI()
        {
            
        }

        public override void ClearUserText()
        {
            var gi = graphicDataSource.StandardDataSourceModule;
            if (gi == null)
                return;
            gi.ClearText();
        }

        public override void DrawUserText(string text)
        {
            var gi = graphicDataSource.StandardDataSourceModule;
            if (gi == null)
                return;
            gi.DisplayText(text);
        }

        public override void DrawCoordText(double xc, double yc, double sxc, double syc)
        {
            graphicDataSource.StandardDataSourceModule?.MainDataSource?.GraphicToUserInterface?.DrawCoordText(xc, yc, sxc, syc);
        }
    }



}
