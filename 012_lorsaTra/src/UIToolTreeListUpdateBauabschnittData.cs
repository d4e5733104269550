namespace lorsaTra
{
    /// <summary>
    /// A TreeList to show construction section data
    /// </summary>
    public class UIToolTreeListUpdateBauabschnittData : lorsaTra.Common.UIToolTreeListUpdate
    {
        /// <summary>
        /// Creates Columns of TreeList
        /// </summary>
        public override void CreateTreeListColumns()
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn colLevel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colLevel.Caption = "tl_Level";
            colLevel.FieldName = "tl_Level";
            colLevel.Width = 100;
            colLevel.Name = "colLevel";
            colLevel.Visible = true;
            colLevel.VisibleIndex = 1;
            // Only this one column exists, so AddTreeNode supplies one cell value.
            this.OwnTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {  colLevel });
        }
        /// <summary>
        /// Ads a new Node to the TreeList
        /// </summary>
        /// <param name="mainNode">Root Node</param>
        /// <param name="dataAddNode">Node with Informations</param>
        /// <returns>The added Node</returns>
        public override DevExpress.XtraTreeList.Nodes.TreeListNode AddTreeNode(DevExpress.XtraTreeList.Nodes.TreeListNode mainNode, torvaRel.CommonDataObjectNode dataAddNode)
        {
            // The cell array is matched to columns by position, so DisplayName fills the single
            // level column. Keep this array in step with CreateTreeListColumns when columns
            // change.
            DevExpress.XtraTreeList.Nodes.TreeListNode ReturnNode = this.OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode);
            // The Tag keeps the source entry so handlers can get back from the node to its data.
            ReturnNode.Tag = dataAddNode;
            // The check box mirrors the entry's visibility when the node is added.
            ReturnNode.Checked = dataAddNode.IsVisible;
            return ReturnNode;
        }

    }//class
}//namespace
