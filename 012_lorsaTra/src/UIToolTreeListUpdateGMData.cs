/*
 * Sets up a tree list with one visible column and fills it with nodes. Each node shows a data
 * object's display name, keeps the object in its tag and is checked according to the object's
 * visibility flag.
 */
using lorsaTra.Common;
using torvaRel;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

namespace lorsaTra
{
    public class UIToolTreeListUpdateGMData : UIToolTreeListUpdate
    {
        public UIToolTreeListUpdateGMData()
        { }

        public override void CreateTreeListColumns()
        {
            TreeListColumn xmlColumn = new TreeListColumn()
            {
                Caption = lc.TARGET_FOLDER,
                FieldName = lc.TARGET_FOLDER,
                Width = 100,
                Name = "ColDetails",
                Visible = true,
                VisibleIndex = 1
            };
            OwnTreeList.Columns.AddRange(new[] { xmlColumn });
        }

        public override TreeListNode AddTreeNode(TreeListNode mainNode, CommonDataObjectNode dataAddNode)
        {
            // The new node is appended under mainNode with the display name as its only cell
            // value.
            var tln = OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode); 
            // Keeping the data object on the tag lets it be read back from the node later.
            tln.Tag = dataAddNode;
            tln.Checked = dataAddNode.IsVisible;
            return tln;
        }
    }
}
