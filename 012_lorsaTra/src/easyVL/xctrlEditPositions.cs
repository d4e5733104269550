using System;
using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    public class xctrlEditPositions : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEditPositions()
        {
            Name = "xctrlEditPositions";
        }

        public bool AllowItemDrag { get; set; }

        public bool AllowItemDrop { get; set; }

        public void CallSelectionChanged()
        {
        }

        public event talneRa.xctrlItemGrid.CheckDragOverEventHandler CheckOnDragOver;

        public event System.EventHandler EndGrouping;

        public event DevExpress.XtraBars.ItemClickEventHandler FormulaButtonCheckedChanged;

        public System.Drawing.Point GetCenterCoordinate()
        {
            return default;
        }

        public object GetGridView()
        {
            return default;
        }

        public lorsaTra.easyVL.DisplayPositionContainerLink GetNextPosition()
        {
            return default;
        }

        public System.Drawing.Point GetPositionCoordinate(lorsaTra.easyVL.DisplayPositionContainerLink displayPositionContainerLink1)
        {
            return default;
        }

        public System.Collections.Generic.IEnumerable<lorsaTra.easyVL.DisplayPositionContainerLink> GetPositions()
        {
            return default;
        }

        public DevExpress.XtraBars.BarButtonItem GetRemoveBarButton()
        {
            return default;
        }

        public event talneRa.xctrlItemGrid.SelectionEventHandler ItemSelectionChanged;

        public void LoadDataSource(System.Collections.Generic.IEnumerable<lorsaTra.easyVL.DisplayPositionContainerLink> iEnumerable1)
        {
        }

        public bool MultiSelect { get; set; }

        public event talneRa.xctrlItemGrid.ItemEventHandler OnPositionAdding;

        public event talneRa.xctrlItemGrid.ItemEventHandler OnPositionRemoving;

        public event DevExpress.XtraGrid.PaintExEventHandler PaintGrid;

        public void RefreshDataSource(System.Collections.Generic.IEnumerable<lorsaTra.easyVL.DisplayPositionContainerLink> iEnumerable1)
        {
        }

        public void SelectPositions(System.Collections.Generic.IEnumerable<lorsaTra.easyVL.DisplayPositionContainerLink> iEnumerable1)
        {
        }

        public void SelectPositions(System.Collections.Generic.List<lorsaTra.easyVL.DisplayPositionContainerLink> list1)
        {
        }

        public void SetFormulaButtonChecked(bool bool1)
        {
        }

        public bool ShowFormulaControl { get; set; }

        public event System.EventHandler StartGrouping;

        public event System.EventHandler TopRowChanged;
    }
}
