/*
 * Shows the xctrlAxisToPolygon control in a non-blocking form and passes the polylines it accepts
 * to a callback when the form closes; closing without acceptance passes null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeometrieManager;

namespace lorsaTra.easyBAP.NegativeCut
{
    public static class AxisToPolygon
    {
        public static void Show(IWin32Window owner, Action<IReadOnlyList<GeoObjectPolyline>> frmClosed)
        {
            IReadOnlyList<GeoObjectPolyline> result = null;
            var usrCtrl = new xctrlAxisToPolygon();
            var frm = new garvotorForm("CAxisToPolygon", false, true, usrCtrl)
            {
                AcceptButton = usrCtrl.AcceptButton,
                TopMost = owner == null
            };
            // Acceptance stores the list before closing, so the FormClosed handler sees it.
            usrCtrl.Accepted += p =>
            {
                result = p;
                frm.Close();
            };
            // The callback runs on every close and may be null.
            frm.FormClosed += (s, e) => frmClosed?.Invoke(result);
            frm.Show(owner);
        }
    }
}
