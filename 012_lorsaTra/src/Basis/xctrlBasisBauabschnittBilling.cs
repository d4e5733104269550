/*
 * A DevExpress user control built for one Bauabschnitt_PartArea; its constructor sets the control
 * name.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlBasisBauabschnittBilling : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlBasisBauabschnittBilling(zendaZa.isl_bauabschnitte.Bauabschnitt_PartArea bauabschnitt_PartArea1)
        {
            Name = "xctrlBasisBauabschnittBilling";
        }
    }
}
