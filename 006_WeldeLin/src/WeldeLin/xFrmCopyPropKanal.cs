/*
 * Specialises xFrmCopyPropBase for sewers. The base constructor receives the copy function, the
 * value or pavement, and the parent. The overrides supply clsEditTools._Instance as the edit tool,
 * fill clbObjects with the other connections or the other pipes, and hand the copy to
 * clsEditTools._Instance.copyProperty together with the overwrite check box.
 */
using solsaBex;
using WeldeLin.toolClasses;

namespace WeldeLin
{
    /// <summary>
    /// Copies a sewer property (trench extension formula, pavement) to other pipes or house
    /// connections through clsEditTools; the list holds pipes or connections by the property.
    /// </summary>
    public class xFrmCopyPropKanal : xFrmCopyPropBase
    {
        public xFrmCopyPropKanal(kopierFunktion kF, string value, isl_interface_Sewer parent) : base(kF, value, parent)
        {
        }

        public xFrmCopyPropKanal(kopierFunktion kF, garvotor_interface_oberbauten3D_sewerPavement pavement, bool isOld, isl_interface_Sewer parent)
            : base(kF, pavement, isOld, parent)
        {
        }

        protected override void setEditTool()
        {
            locEditTool = clsEditTools._Instance;
        }

        protected override void fillObjectsList()
        {
            // The base runs first, so anything it adds to the list comes before the entries added
            // here.
            base.fillObjectsList();
            // Connections are listed for connPitExt and connPitExtStart, or whenever the source
            // object is a house connection; every other case lists pipes.
            if (kFunc == kopierFunktion.connPitExt || kFunc == kopierFunktion.connPitExtStart || locObj is GarvotorHausanschluss)
            {
                foreach (GarvotorHausanschluss conn in WeldeLin.Get().connList)
                    if (!ReferenceEquals(conn, locObj))
                        clbObjects.Items.Add(conn, conn.GetDisplayName());
            }
            else
            {
                foreach (GarvotorHaltung pipe in WeldeLin.Get().PipeListe)
                    if (!ReferenceEquals(pipe, locObj))
                        clbObjects.Items.Add(pipe, pipe.GetDisplayName());
            }
        }

        protected override bool copyProperty(out string msg)
        {
            // Calls the same instance that setEditTool stores, and passes msg back to the base
            // unchanged.
            return clsEditTools._Instance.copyProperty(val, kFunc, checkBoxOverWrite.Checked, out msg);
        }
    }
}
