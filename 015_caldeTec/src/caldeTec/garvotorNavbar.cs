using DevExpress.XtraNavBar;

namespace caldeTec
{
    /// <summary>
    /// Navigation bar of the macro manager: the groups of points, areas, variables and segments.
    /// </summary>
    public class garvotorNavbar : NavBarControl
    {
    }
}
