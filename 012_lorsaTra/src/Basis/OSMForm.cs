using DevExpress.XtraEditors;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Window of the OpenStreetMap background map. The map service is not part of the project:
    /// the window opens without map tiles.
    /// </summary>
    public class OSMForm : XtraForm
    {
        public OSMForm()
        {
            Name = "OSMForm";
            Text = "OSM-Karte";
        }
    }
}
