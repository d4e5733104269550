using System.Linq;
using DevExpress.XtraEditors;
using zendaZa.garvotor_wms;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Window of the OpenStreetMap background map: the OSM service is chosen from the configured
    /// map services (WMSServices.json); the map is loaded as in the WMS window.
    /// </summary>
    public class OSMForm : WMSForm
    {
        private readonly LookUpEdit lookUpEditService = new LookUpEdit { Name = "lookUpEditService" };

        public OSMForm() : base("OSM-Karte", ServiceType.OSM)
        {
            Name = "OSMForm";
            lookUpEditService.SetBounds(8, 8, 384, 20);
            Controls.Add(lookUpEditService);
            var services = WebMapService.Instance.getServices().Where(s => s.Type == ServiceType.OSM).ToList();
            lookUpEditService.Properties.DataSource = services;
            lookUpEditService.Properties.DisplayMember = "URL";
            lookUpEditService.Properties.ValueMember = "URL";
            lookUpEditService.EditValue = services.FirstOrDefault()?.URL;
            textEditName.Text = WebMapService.Instance.CurrentOSMService.BackgroundLayerName;
        }

        protected override bool SetService(string backgroundLayerName)
        {
            if (!(lookUpEditService.GetSelectedDataRow() is MapService service)) return false;
            service.BackgroundLayerName = backgroundLayerName;
            WebMapService.Instance.CurrentOSMService = service;
            return true;
        }
    }
}
