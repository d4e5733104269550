using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace talneRa
{
    /// <summary>
    /// Base of the object lists (pipes, manholes, connectors, ...): a read-only grid whose rows are
    /// the module's objects. A click makes the row's object current, a double click edits it.
    /// </summary>
    public abstract class xctrlGridControl : XtraUserControl
    {
        protected GridControl gridControl1;
        public GridView gridView1;

        protected xctrlGridControl()
        {
            gridControl1 = new GridControl();
            gridView1 = new GridView(gridControl1);
            gridControl1.MainView = gridView1;
            gridControl1.Dock = DockStyle.Fill;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.Click += (s, e) => { SelectRow(gridView1.FocusedRowHandle); handleRowClick(); };
            gridView1.DoubleClick += (s, e) => editObject();
            Controls.Add(gridControl1);
            initPropertyLists();
        }

        #region abstrakte Methoden
        public abstract void initPropertyLists();
        public abstract void handleRowClick();
        #endregion

        public virtual void refreshDataSource()
        {
            gridControl1.RefreshDataSource();
        }

        public virtual void SelectRow(int rowHandle)
        {
            gridView1.FocusedRowHandle = rowHandle;
        }

        public virtual void editObject() { }

        /// <summary>
        /// Binds the data source and shows the visible properties only, in their given order.
        /// </summary>
        protected void prepareDataSource(object dataSource, List<string> visibleProperties)
        {
            gridControl1.DataSource = dataSource;
            gridView1.PopulateColumns();
            foreach (GridColumn col in gridView1.Columns)
            {
                int idx = visibleProperties.IndexOf(col.FieldName);
                col.Visible = idx >= 0;
                if (idx >= 0)
                    col.VisibleIndex = idx;
            }
        }
    }
}
