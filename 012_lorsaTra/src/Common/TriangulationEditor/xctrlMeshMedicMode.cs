/*
 * A DevExpress user control whose constructor only sets Name; it declares a CloseRequest event
 * that carries a MedicModes value.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Common.TriangulationEditor
{
    public class xctrlMeshMedicMode : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlMeshMedicMode(System.Collections.Generic.IReadOnlyList<solvino.zalroRia.MeshMedic.MedicModes> iReadOnlyList1)
        {
            Name = "xctrlMeshMedicMode";
        }

        public event System.Action<solvino.zalroRia.MeshMedic.MedicModes> CloseRequest;
    }
}
