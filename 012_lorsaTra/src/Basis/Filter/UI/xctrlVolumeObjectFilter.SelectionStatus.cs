/*
 * Declares a nested flags enum whose power-of-two values combine with OR, for example SingleRow |
 * Filtered = 0x11.
 */
using System;
using DevExpress.XtraEditors;

namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObjectFilter : XtraUserControl
    {
        [Flags]
        public enum CurrentSelectionStatus
        {
            /// <summary>
            /// Zero means no flag is set, so HasFlag(Undefined) returns true for any value.
            /// </summary>
            Undefined = 0x00,
            SingleRow = 0x01,
            SelectionRow = 0x02,
            SingleCell = 0x04,
            SelectionCell = 0x08,
            Filtered = 0x10
        }
    }
}
