/*
 * A top bar with a remove button and a formula toggle sits above an item grid. Most members pass
 * straight through to the grid or the toggle. A drop on the grid is re-raised as OnPositionAdding,
 * and a remove click builds the grid's current selection into OnPositionRemoving. In both, this
 * control is the sender. Data goes in as DisplayPositionContainerLink sequences and comes back
 * filtered to that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using talneRa;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Grid of the positions linked to the selected supply objects in the position links window:
    /// positions dropped onto it are to be added, the remove button removes the selected ones, and
    /// the formula switch shows the selected position's formula.
    /// </summary>
    public class xctrlEditPositions : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// This container owns the bar manager and is disposed with the control.
        /// </summary>
        private readonly System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        private readonly xctrlItemGrid xctrlItemGrid1 = new xctrlItemGrid { Dock = DockStyle.Fill, Name = "xctrlItemGrid1" };
        private readonly BarManager barManager1;
        private readonly Bar bar2 = new Bar { BarName = "MainMenu", DockStyle = BarDockStyle.Top, Text = "MainMenu" };
        private readonly BarButtonItem barButtonItemRemove = new BarButtonItem { Caption = "Entfernen", Name = "barButtonItemRemove" };
        private readonly BarToggleSwitchItem barToggleSwitchItemFormula = new BarToggleSwitchItem { Caption = "Formel", Name = "barToggleSwitchItemFormula" };
        private readonly BarDockControl barDockControlTop = new BarDockControl { Dock = DockStyle.Top };

        public xctrlEditPositions()
        {
            Name = "xctrlEditPositions";
            // The manager is created inside the components container, so disposing the container
            // also disposes the manager.
            barManager1 = new BarManager(components);
            barManager1.Bars.Add(bar2);
            // The top dock control must be known to the manager and point back to it for the bar
            // to be drawn inside this control.
            barManager1.DockControls.Add(barDockControlTop);
            barDockControlTop.Manager = barManager1;
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { barButtonItemRemove, barToggleSwitchItemFormula });
            barManager1.MainMenu = bar2;
            // The true flag starts a new group, so a separator is drawn between Remove and the
            // formula toggle.
            bar2.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(barButtonItemRemove), new LinkPersistInfo(barToggleSwitchItemFormula, true) });
            barButtonItemRemove.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("arrow_right_cyan_24", true, 24, 24);
            // The grid is added before the dock control, so the bar takes the top edge and the
            // grid fills the rest.
            Controls.Add(xctrlItemGrid1);
            Controls.Add(barDockControlTop);
            // The drop arguments go on unchanged; only the sender becomes this control.
            xctrlItemGrid1.OnItemDrop += (s, e) => OnPositionAdding?.Invoke(this, e);
            // The selection is copied into a list at click time. With no subscriber, the click has
            // no effect.
            barButtonItemRemove.ItemClick += (s, e) => OnPositionRemoving?.Invoke(this, new xctrlItemGrid.ItemEventArgs(xctrlItemGrid1.GetSelectedItems().ToList()));
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public bool AllowItemDrag { get => xctrlItemGrid1.AllowItemDrag; set => xctrlItemGrid1.AllowItemDrag = value; }

        public bool AllowItemDrop { get => xctrlItemGrid1.AllowItemDrop; set => xctrlItemGrid1.AllowItemDrop = value; }

        public bool MultiSelect { get => xctrlItemGrid1.MultiSelect; set => xctrlItemGrid1.MultiSelect = value; }

        /// <summary>
        /// This reads and sets the toggle's checked state directly, as SetFormulaButtonChecked
        /// does.
        /// </summary>
        public bool ShowFormulaControl { get => barToggleSwitchItemFormula.Checked; set => barToggleSwitchItemFormula.Checked = value; }

        /// <summary>Positions dropped onto the grid (from the position selection).</summary>
        public event xctrlItemGrid.ItemEventHandler OnPositionAdding;

        /// <summary>The selected positions, when the remove button is clicked.</summary>
        public event xctrlItemGrid.ItemEventHandler OnPositionRemoving;

        /// <summary>
        /// This and the following events attach the subscriber directly to the toggle or the grid.
        /// Handlers therefore receive the inner control as sender, not this control.
        /// </summary>
        public event ItemClickEventHandler FormulaButtonCheckedChanged
        {
            add { barToggleSwitchItemFormula.CheckedChanged += value; }
            remove { barToggleSwitchItemFormula.CheckedChanged -= value; }
        }

        public event xctrlItemGrid.CheckDragOverEventHandler CheckOnDragOver
        {
            add { xctrlItemGrid1.CheckOnDragOver += value; }
            remove { xctrlItemGrid1.CheckOnDragOver -= value; }
        }

        public event xctrlItemGrid.SelectionEventHandler ItemSelectionChanged
        {
            add { xctrlItemGrid1.ItemSelectionChanged += value; }
            remove { xctrlItemGrid1.ItemSelectionChanged -= value; }
        }

        public event EventHandler StartGrouping
        {
            add { xctrlItemGrid1.StartGrouping += value; }
            remove { xctrlItemGrid1.StartGrouping -= value; }
        }

        public event EventHandler EndGrouping
        {
            add { xctrlItemGrid1.EndGrouping += value; }
            remove { xctrlItemGrid1.EndGrouping -= value; }
        }

        public event EventHandler TopRowChanged
        {
            add { xctrlItemGrid1.TopRowChanged += value; }
            remove { xctrlItemGrid1.TopRowChanged -= value; }
        }

        public event DevExpress.XtraGrid.PaintExEventHandler PaintGrid
        {
            add { xctrlItemGrid1.PaintGrid += value; }
            remove { xctrlItemGrid1.PaintGrid -= value; }
        }

        public void CallSelectionChanged()
        {
            xctrlItemGrid1.CallSelectionChanged();
        }

        public void LoadDataSource(IEnumerable<DisplayPositionContainerLink> iEnumerable1)
        {
            // The sequence is copied to a list before the grid gets it, so a lazy query is run
            // only once.
            xctrlItemGrid1.LoadDataSource(iEnumerable1.ToList());
        }

        public void RefreshDataSource(IEnumerable<DisplayPositionContainerLink> iEnumerable1)
        {
            xctrlItemGrid1.RefreshDataSource(iEnumerable1.ToList());
        }

        public void SelectPositions(IEnumerable<DisplayPositionContainerLink> iEnumerable1)
        {
            // ToList makes the call pick the List overload, which avoids calling this method
            // again.
            SelectPositions(iEnumerable1.ToList());
        }

        public void SelectPositions(List<DisplayPositionContainerLink> list1)
        {
            // The grid takes a list of objects, so each position is cast to object.
            xctrlItemGrid1.SelectItems(list1.Cast<object>().ToList());
        }

        public IEnumerable<DisplayPositionContainerLink> GetPositions()
        {
            // Only the grid's filtered items are returned, and only those of the position type,
            // copied into a new list.
            return xctrlItemGrid1.GetFilteredItems().OfType<DisplayPositionContainerLink>().ToList();
        }

        public DisplayPositionContainerLink GetNextPosition()
        {
            // The result is null when the grid's next item is missing or of another type.
            return xctrlItemGrid1.GetNextItem() as DisplayPositionContainerLink;
        }

        public object GetGridView()
        {
            return xctrlItemGrid1.GetGridView();
        }

        public BarButtonItem GetRemoveBarButton()
        {
            return barButtonItemRemove;
        }

        public void SetFormulaButtonChecked(bool bool1)
        {
            barToggleSwitchItemFormula.Checked = bool1;
        }

        /// <summary>
        /// Screen point of the grid's centre (the position coordinates are screen points too).
        /// </summary>
        public System.Drawing.Point GetCenterCoordinate()
        {
            // Integer halves of the size are turned into a screen point. For example, a 400×301
            // control at client origin gives client point (200,150) before conversion.
            return PointToScreen(new System.Drawing.Point(Width / 2, Height / 2));
        }

        public System.Drawing.Point GetPositionCoordinate(DisplayPositionContainerLink displayPositionContainerLink1)
        {
            // The grid works out the point, so it can be compared with GetCenterCoordinate's
            // screen point.
            return xctrlItemGrid1.GetItemCoordinate(displayPositionContainerLink1);
        }
    }
}
