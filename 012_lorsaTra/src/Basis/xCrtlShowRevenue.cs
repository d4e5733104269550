using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace lorsaTra.Basis
{
    /// <summary>
    /// The revenue of a billing period (BillingPeriod.GetRevenue): one row per position of each
    /// body's quantity rule, with the billed quantity, its share of the planned quantity and its
    /// price.
    /// </summary>
    public class xCrtlShowRevenue : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly GridControl gridControlRevenue = new GridControl { Name = "gridControlRevenue", Dock = DockStyle.Fill };
        private readonly GridView gridViewRevenue = new GridView();

        public xCrtlShowRevenue(System.Collections.Generic.List<zendaZa.garvotor_bauabschnitte.BillingPeriod.RevenueItem> list1)
        {
            Name = "xCrtlShowRevenue";
            Size = new System.Drawing.Size(800, 300);
            gridControlRevenue.MainView = gridViewRevenue;
            gridViewRevenue.GridControl = gridControlRevenue;
            gridViewRevenue.OptionsBehavior.Editable = false;
            Controls.Add(gridControlRevenue);
            gridControlRevenue.DataSource = list1;
            gridViewRevenue.PopulateColumns();
        }
    }
}
