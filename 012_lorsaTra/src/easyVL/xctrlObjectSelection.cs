using System;
using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    public class xctrlObjectSelection : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlObjectSelection()
        {
            Name = "xctrlObjectSelection";
        }

        public bool AllowItemDrag { get; set; }

        public bool AllowItemDrop { get; set; }

        public void CallSelectionChanged()
        {
        }

        public bool GraphicRefreshEnabled { get; set; }

        public event talneRa.xctrlItemGrid.SelectionEventHandler ItemSelectionChanged;

        public void LoadDataSource(System.Collections.Generic.IEnumerable<lorsaTra.easyVL.DisplayPipe> iEnumerable1)
        {
        }

        public bool MultiSelect { get; set; }

        public bool ShowDetailViews { get; set; }
    }
}
