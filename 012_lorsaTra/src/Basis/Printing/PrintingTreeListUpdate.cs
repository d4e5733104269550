/*
 * Fills a checkable tree list with the bitmaps in SkiaDocument.PrintedBitmaps. LoadData rebuilds
 * one root data node with a child for each bitmap and passes it to SetRootNodeData. AddTreeNode
 * turns a data node into a row, adding size and pixel cells when the content is an image.
 * CreateTreeListColumns defines the three columns that those row values fill in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using lorsaTra.Common;
using torvaRel;
using lorlaZa;
using DevExpress.XtraTreeList.Columns;

namespace lorsaTra.Basis.Printing
{
    public class PrintingTreeListUpdate : UIToolTreeListUpdate
    {
        /// <summary>
        /// Reused across LoadData calls and cleared at the start of each, so children from an
        /// earlier load do not remain.
        /// </summary>
        private CommonDataObjectNode _rootNode = new CommonDataObjectNode();

        public PrintingTreeListUpdate()
            : base()
        {
        }
        public override void CreateTreeListColumns()
        {
            TreeListColumn columnName = new TreeListColumn();
            columnName.Caption = "Name";
            columnName.Width = 50;
            columnName.Name = "columnName";
            columnName.Visible = true;
            columnName.VisibleIndex = 1;

            TreeListColumn columnSize = new TreeListColumn();
            columnSize.Caption = "Größe [MiB]";
            columnSize.Width = 50;
            columnSize.Name = "columnSize";
            columnSize.Visible = true;
            columnSize.VisibleIndex = 2;

            TreeListColumn columnPixelSize = new TreeListColumn();
            columnPixelSize.Caption = "Pixelbreite x -höhe";
            columnPixelSize.Width = 50;
            columnPixelSize.Name = "columnPixelSize";
            columnPixelSize.Visible = true;
            columnPixelSize.VisibleIndex = 2;

            // Clears rows and columns together, so repeated calls leave exactly these three
            // columns and no rows.
            OwnTreeList.Nodes.Clear();
            OwnTreeList.Columns.Clear();
            OwnTreeList.Columns.AddRange(new TreeListColumn[]
            {
                columnName,
                columnSize,
                columnPixelSize
            });
        }

        public override TreeListNode AddTreeNode(TreeListNode mainNode, CommonDataObjectNode dataAddNode)
        {
            TreeListNode addedNode = null;

            // Only image content gets the size and pixel cells; any other internal object,
            // including null, takes the name-only branch.
            var printContent = dataAddNode.InternalObject as displayListImage2D;

            if (printContent != null)
            {
                // Rounded to three decimals with banker's rounding, e.g. 1.23456 MiB becomes
                // "1.235"; ToString uses the current culture's decimal separator.
                string fileSize = Math.Round(printContent.GetFileSizeInMiB(), 3).ToString();
                string pixelSize = printContent.UsedBitmap.Width + " x " + printContent.UsedBitmap.Height;

                // Value order follows the column order from CreateTreeListColumns: name, size,
                // pixel size.
                addedNode = OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName, fileSize, pixelSize }, mainNode);
                // The Tag keeps the data node so a row can be mapped back to its bitmap.
                addedNode.Tag = dataAddNode;
                addedNode.Checked = dataAddNode.IsVisible;
            }
            else
            {
                addedNode = OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode);
                addedNode.Tag = dataAddNode;
                addedNode.Checked = dataAddNode.IsVisible;
            }

            return addedNode;
        }

        public bool LoadData()
        {
            _rootNode.Clear();
            _rootNode.HasCheckBox = true;
            _rootNode.IsVisible = true;

            foreach (var fpd in SkiaDocument.PrintedBitmaps)
            {
                CommonDataObjectNode childNode = new CommonDataObjectNode();
                childNode.HasCheckBox = true;
                childNode.DisplayName = fpd.GetDisplayFileName();
                childNode.InternalObject = fpd;
                // The bitmap's UseForPrinting flag becomes the node's visibility, which
                // AddTreeNode shows as the checkbox state.
                childNode.IsVisible = fpd.UseForPrinting;

                _rootNode.AddSubNode(childNode);
            }

            SetRootNodeData(_rootNode, true);
            // Returns false for an empty list, though an empty root has still been set.
            return SkiaDocument.PrintedBitmaps.Any();
        }
    }
}
