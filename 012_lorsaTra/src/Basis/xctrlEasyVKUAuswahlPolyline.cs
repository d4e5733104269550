using System;
using System.Collections.Generic;
using System.Linq;
using zendaZa.garvotor_bauabschnitte;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Selection of the boundary polylines of the construction stages; with PolylineRK only the
    /// polylines of the billing bodies (VolumeDescriptionPolyline_RK), else the others. Polylines
    /// of ItemBlackList are not offered.
    /// </summary>
    public class xctrlEasyVKUAuswahlPolyline : xctrlEasyVKUAuswahlBase<VolumeDescriptionPolyline>
    {
        public xctrlEasyVKUAuswahlPolyline()
        {
            Name = "xctrlEasyVKUAuswahlPolyline";
            GridFieldNames = new Dictionary<string, string>
            {
                { nameof(VolumeDescriptionPolyline.Displayname), "Name" }
            };
        }

        public List<VolumeDescriptionPolyline> ItemBlackList { get; } = new List<VolumeDescriptionPolyline>();

        public bool PolylineRK { get; set; }

        protected override void xctrlEasyAuswahl_Load(object sender, EventArgs e)
        {
            base.xctrlEasyAuswahl_Load(sender, e);
            List<VolumeDescriptionPolyline> polylines = BauabschnittModul._Instance.GetVolumeDescriptionPolylineList()
                .Where(p => (p is VolumeDescriptionPolyline_RK) == PolylineRK && !ItemBlackList.Contains(p))
                .ToList();
            if (polylines.Count == 0)
            {
                NoSelectableElements = true;
                SurfaceManagement.Functions.CloseParentForm(this, false);
                return;
            }
            AddItemRange(polylines);
        }
    }
}
