/*
 * Shows the errors in TallaZo.dynamicCrossProfile._Instance._ErrorList in a DevExpress tree list,
 * with one row per error. setDataSource first rebuilds the five columns through setTreeList and
 * then appends the rows, so the columns exist before any data is added. The Load handler triggers
 * this once.
 */
using System;
using System.Collections.Generic;
using System.Resources;

namespace quaveNia
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    public partial class xctrlErrorList : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlErrorList()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Rows are appended as object arrays, and the tree list matches each value to a column by
        /// its index. So the order of the columns in AddRange must match the value order in
        /// setDataSource.
        /// </summary>
        private void setTreeList()
        {
            #region Treelist aufbauen
            TreeListColumn tlc0 = new TreeListColumn();
            tlc0.Caption = "Meldung";
            tlc0.FieldName = "Meldung";
            tlc0.Name = "tlc0";
            tlc0.Width = 200;
            tlc0.Visible = true;
            tlc0.VisibleIndex = 0;

            TreeListColumn tlc1 = new TreeListColumn();
            tlc1.Caption = "Makro";
            tlc1.FieldName = "Makro";
            tlc1.Name = "tlc1";
            tlc1.Visible = true;
            tlc1.VisibleIndex = 1;

            TreeListColumn tlc2 = new TreeListColumn();
            tlc2.Caption = "Punkt";
            tlc2.FieldName = "Punkt";
            tlc2.Name = "tlc2";
            tlc2.Visible = true;
            tlc2.VisibleIndex = 2;

            TreeListColumn tlc3 = new TreeListColumn();
            tlc3.Caption = "Station";
            tlc3.FieldName = "Station";
            tlc3.Name = "tlc3";
            tlc3.Visible = true;
            tlc3.VisibleIndex = 3;

            TreeListColumn tlc4 = new TreeListColumn();
            tlc4.Caption = "Beschreibung";
            tlc4.FieldName = "Beschreibung";
            tlc4.Name = "tlc4";
            tlc4.Visible = true;
            tlc4.VisibleIndex = 4;

            // Clearing the existing nodes means a repeated setDataSource call replaces the rows
            // instead of adding a second copy.
            treeListErrors.Nodes.Clear();
            treeListErrors.Columns.Clear();
            treeListErrors.Columns.AddRange(new TreeListColumn[] { tlc0, tlc1, tlc2, tlc3, tlc4 });

            #endregion
        }
        public void setDataSource()
        {
            setTreeList();
            foreach (TallaZo.GARVOTOR_errorMessage p in TallaZo.dynamicCrossProfile._Instance._ErrorList)
            {
                // Passing null as the parent makes every error a root node, so the list stays
                // flat. An empty error list leaves only the column headers.
                TreeListNode node = this.treeListErrors.AppendNode(
                                            new object[]
                                            {
                                                p.message,
                                                p.macroName,
                                                p.pointName,
                                                p.station,
                                                p.description
                                            }, null);
            }
        }
        /// <summary>
        /// The designer wires this handler to Load. Later changes to the error list appear only if
        /// setDataSource is called again.
        /// </summary>
        private void xctrlErrorList_Load(object sender, EventArgs e)
        {
            setDataSource();
        }
    }
}
