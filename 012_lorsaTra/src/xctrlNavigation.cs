/*
 * Hosts one user control at a time inside a borderless layout, and lets the user pick objects in a
 * graphic context to move the current node. setControls swaps the hosted control, and the click
 * handler runs a selection loop until the user stops selecting.
 */
using DevExpress.XtraLayout;
using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public partial class xctrlNavigation : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlNavigation()
        {
            InitializeComponent();
        }
        public void setControls(DevExpress.XtraEditors.XtraUserControl userControl)
        {
            if (userControl != null)
            {
                // Clearing the controls and replacing the root with a new group drops the previous
                // content, so after a call only the passed control sits in the layout; a null
                // argument leaves the current content untouched.
                layoutControlMain.Controls.Clear();
                LayoutControlGroup lcg_empty = new LayoutControlGroup();
                lcg_empty.GroupBordersVisible = false;
                lcg_empty.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
                lcg_empty.Clear();
                layoutControlMain.Root = lcg_empty;
                userControl.Dock = DockStyle.Fill;
                lcg_empty.AddItem("", userControl).TextVisible = false;
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            lorlaZa.graphicInteractiveContext ctx = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            ctx.DisplayText("Select Object");
            // Each pass is one pick, and a pick that is an interface property moves the current
            // node; any other input kind ends the loop, after which the context is closed.
            while (ctx.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                if (ctx.SelectedObject is solsaBex.isl_interface_property)
                {
                    xctrlBasisEbenenverwaltung.Instance.SetCurrentNodeByObject(ctx.SelectedObject);
                }
            }
            ctx.CloseContext();
        }
    }
}
