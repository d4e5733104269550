/*
 * Plugs this class into the static AMGUIFunctions instance slot so that tree-refresh requests
 * redraw the axis tree view.
 */
namespace lorsaTra
{
    public class LocalAMUI : AchsManager.Data.AMGUIFunctions
    {
        public LocalAMUI() { }

        public override void EstablishConnection()
        {
            // Until this runs, calls made through the static instance do not reach this override.
            AchsManager.Data.AMGUIFunctions._Instance = (AchsManager.Data.AMGUIFunctions)this;
        }

        public override void CallRefreshAxisTree()
        {
            xctrlEasyAMAchsen._Instance.refreshTreeView(AchsManager.Data._Instance.selectedAxisObject, true);
        }


    }


}
