/*
 * Carries a cut polyline and a line name as auto-properties and exposes a UserClickOK event for
 * subscribers; LineName is typed object, so it accepts any value.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlStampOutDefinition : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlStampOutDefinition()
        {
            Name = "xCtrlStampOutDefinition";
        }

        public GeometrieManager.GeoObjectPolyline CutLine { get; set; }

        public object LineName { get; set; }

        public void SetDisplayMode(lorsaTra.DisplayModes displayModes1)
        {
        }

        public void SetForNextStation()
        {
        }

        public event System.EventHandler UserClickOK;
    }
}
