using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// The manhole at the end of a house connection: created at the connection's end point when
    /// there is none yet, then edited in a property grid.
    /// </summary>
    public class xCtrlManholeAtConn : XtraUserControl
    {
        public xCtrlManholeAtConn(GarvotorHausanschluss connector)
        {
            Width = 380;
            Height = 420;
            if (connector.endManhole == null)
            {
                connector.endManhole = new GarvotorSchacht();
                connector.endManhole.setGlobalOptions();
                var end = connector.PipeAxis3D.EndPoint;
                connector.endManhole.Schachtmitte = new GeometrieManager.GeoPoint3D(end.X, end.Y, end.Z);
            }
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = connector.endManhole });
        }
    }
}
