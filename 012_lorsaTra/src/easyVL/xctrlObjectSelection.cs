/*
 * Wraps an item grid as a user control for supply objects. The drag, drop, multi-select and
 * detail-view settings pass straight through to the inner grid, and display pipes are copied into
 * a list before the grid gets them. When the grid reports a selection change, the handler first
 * asks Fachkonzept to highlight the internal supply objects of the selected items, if
 * GraphicRefreshEnabled is set, and then raises its own ItemSelectionChanged with the same event
 * args.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using brisaVia;
using talneRa;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Grid of the supply objects of the position links window; the selected objects are
    /// highlighted in the graphic while GraphicRefreshEnabled is set.
    /// </summary>
    public class xctrlObjectSelection : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly xctrlItemGrid xctrlItemGrid1 = new xctrlItemGrid { Dock = DockStyle.Fill, Name = "xctrlItemGrid1" };

        public xctrlObjectSelection()
        {
            Name = "xctrlObjectSelection";
            Controls.Add(xctrlItemGrid1);
            xctrlItemGrid1.ItemSelectionChanged += xctrlItemGrid1_ItemSelectionChanged;
        }

        public bool AllowItemDrag { get => xctrlItemGrid1.AllowItemDrag; set => xctrlItemGrid1.AllowItemDrag = value; }

        public bool AllowItemDrop { get => xctrlItemGrid1.AllowItemDrop; set => xctrlItemGrid1.AllowItemDrop = value; }

        public bool MultiSelect { get => xctrlItemGrid1.MultiSelect; set => xctrlItemGrid1.MultiSelect = value; }

        public bool ShowDetailViews { get => xctrlItemGrid1.ShowDetailViews; set => xctrlItemGrid1.ShowDetailViews = value; }

        public bool GraphicRefreshEnabled { get; set; } = true;

        public event xctrlItemGrid.SelectionEventHandler ItemSelectionChanged;

        public void CallSelectionChanged()
        {
            xctrlItemGrid1.CallSelectionChanged();
        }

        public void LoadDataSource(IEnumerable<DisplayPipe> iEnumerable1)
        {
            xctrlItemGrid1.LoadDataSource(iEnumerable1.ToList());
        }

        private void xctrlItemGrid1_ItemSelectionChanged(object sender, xctrlItemGrid.SelectionEventArgs e)
        {
            if (GraphicRefreshEnabled)
            {
                // OfType drops every selected item that is not an IDisplaySupplyObject, so only
                // supply objects are highlighted; an empty selection passes an empty sequence.
                Fachkonzept._Instance.HighlightObjects(e.SelectedItems.OfType<IDisplaySupplyObject>().Select(i => i.InternalSupplyObject));
            }
            // Subscribers are notified whether or not the graphic was refreshed.
            ItemSelectionChanged?.Invoke(this, e);
        }
    }
}
