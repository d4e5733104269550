/*
 * A DevExpress user control that sets its own Name and supplies a German confirmation message for
 * reversing a column's property values.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI
{
    public class xctrlVolumeObject3DFilter : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlVolumeObject3DFilter()
        {
            Name = "xctrlVolumeObject3DFilter";
        }

        /// <summary>
        /// Composite format string: {0} takes the number of values, {1} the column name, and the
        /// embedded newline puts the question on its own line.
        /// </summary>
        public static string auswahlUmdrehen => "{0} Eigenschaftswerte der Spalte '{1}' werden umgedreht.\nSollen diese Aenderungen vorgenommen werden?";
    }
}
