namespace lorsaTra
{
    /// <summary>
    /// A TreeList to show the 3D body storage
    /// </summary>
    public class UIToolTreeListUpdate3DKoerperData : lorsaTra.Common.UIToolTreeListUpdate
    {
        /// <summary>
        /// Creates Columns of TreeList
        /// </summary>
        public override void CreateTreeListColumns()
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn colCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Bezeichnung", FieldName = "Bezeichnung", Width = 100, Name = "Caption", Visible = true, VisibleIndex = 1 };
            this.OwnTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colCaption });
        }
        /// <summary>
        /// Ads a new Node to the TreeList
        /// </summary>
        public override DevExpress.XtraTreeList.Nodes.TreeListNode AddTreeNode(DevExpress.XtraTreeList.Nodes.TreeListNode mainNode, torvaRel.CommonDataObjectNode dataAddNode)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode ReturnNode = this.OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode);
            ReturnNode.Tag = dataAddNode;
            ReturnNode.Checked = dataAddNode.IsVisible;
            return ReturnNode;
        }
    }//class
}//namespace
