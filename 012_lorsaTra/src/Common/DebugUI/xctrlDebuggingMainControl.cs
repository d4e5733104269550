/*
 * Combines a navigation control and an entry-data control in a split layout, with close and reload
 * buttons. The constructor links the two children, and ReloadData and GetGraphicDataView forward
 * to them.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace lorsaTra.Common.DebugUI
{
    public partial class xctrlDebuggingMainControl : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlDebuggingMainControl()
        {
            InitializeComponent();

            // This must run after InitializeComponent, since both child controls are created
            // there.
            this.xctrlDebuggingNavigation.SetConnectedEntryControl(this.xctrlDebuggingEntryData);
        }

        private void simpleButton_RELOAD_Click(object sender, EventArgs e)
        {
        }

        private void simpleButton_CLOSE_Click(object sender, EventArgs e)
        {
            // Closes whichever frmDialog hosts this control.
            frmDialog.CloseForm(this);
        }

        public void ReloadData()
        {
            // The navigation reloads before the entry-data control.
            this.xctrlDebuggingNavigation.ReloadData();
            this.xctrlDebuggingEntryData.ReloadData();
        }

        public lorlaZa.graphicDataSourceModule GetGraphicDataView()
        {
            return this.xctrlDebuggingEntryData.GetGraphicDataView();
        }
    }
}
