using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using torvaRel;
using caltaBex;

namespace lanvaRel
{
    /// <summary>
    /// The draw orders of the project in a list; the chosen one is loaded for editing into the
    /// draw order source, which keeps the selected order and its working copy.
    /// </summary>
    public class xctrlZeichenreihenfolgeAendern : XtraUserControl
    {
        private readonly ListBox listBoxDrawOrders = new ListBox();

        public xctrlZeichenreihenfolgeAendern()
        {
            listBoxDrawOrders.Dock = DockStyle.Fill;
            listBoxDrawOrders.DisplayMember = nameof(CommonDataDrawOrder.Name);
            listBoxDrawOrders.SelectedIndexChanged += (s, e) =>
            {
                if (listBoxDrawOrders.SelectedItem is CommonDataDrawOrder drawOrder && drawOrder != SelectedDrawOrder)
                    LoadDrawOrder(drawOrder);
            };
            Controls.Add(listBoxDrawOrders);
            Load += (s, e) => RefreshDataSource(SelectedDrawOrder);
        }

        private static CommonDataDrawOrderSource Source => projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource;

        /// <summary>
        /// The stored order chosen for editing.
        /// </summary>
        public CommonDataDrawOrder SelectedDrawOrder => Source.InternalData.SelectedDrawOrder;

        /// <summary>
        /// The working copy of the chosen order.
        /// </summary>
        public CommonDataDrawOrder CurrentDrawOrder => Source.InternalData.CurrentDrawOrder;

        public void LoadDrawOrder(CommonDataDrawOrder drawOrder)
        {
            Source.SelectDrawOrder(drawOrder);
        }

        public void SelectDrawOrderInEditor(CommonDataDrawOrder drawOrder)
        {
            LoadDrawOrder(drawOrder);
            listBoxDrawOrders.SelectedItem = drawOrder;
        }

        public void RefreshDataSource(CommonDataDrawOrder drawOrder)
        {
            listBoxDrawOrders.BeginUpdate();
            listBoxDrawOrders.Items.Clear();
            listBoxDrawOrders.Items.AddRange(Source.GetDrawOrders().Cast<object>().ToArray());
            if (drawOrder != null && listBoxDrawOrders.Items.Contains(drawOrder))
                listBoxDrawOrders.SelectedItem = drawOrder;
            listBoxDrawOrders.EndUpdate();
        }
    }
}
