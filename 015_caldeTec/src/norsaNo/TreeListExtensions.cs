/*
 * Extension methods for DevExpress tree-list nodes whose Tag holds either a DirectoryStructure or
 * an OberbauDirectory. One finds the nearest enclosing structure, one maps a node to its
 * directory, and GetCompletePath builds a file path from directory names.
 */
using System.Windows;
using DevExpress.XtraTreeList.Nodes;
using torviVik;
using WinPath = System.IO.Path;

namespace norsaNo {
    internal static class TreeListExtensions {

        internal static DirectoryStructure GetParentStructure(this TreeListNode node) {
            // climb up to the nearest parent that knows about DirectoryStructure
            while (node != null && !(node.Tag is DirectoryStructure))
                node = node.ParentNode;
            return node == null ? null : (DirectoryStructure)node.Tag;
        }

        internal static OberbauDirectory GetInternalDirectory(this TreeListNode node) {
            if (node == null) return null;
            switch (node.Tag) {
                case DirectoryStructure structure:
                    return structure.MainDirectory;
                case OberbauDirectory directory:
                    return directory;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The recursion reaches the root first, so names are appended from the root down. For
        /// example, root A with child B gives currentPath\A\B. Every visited node is expanded, and
        /// nodes without a directory add nothing.
        /// </summary>
        internal static string GetCompletePath(this TreeListNode node, string currentPath) {
            if (node == null) return currentPath;
            node.Expanded = true;
            currentPath = GetCompletePath(node.ParentNode, currentPath);
            OberbauDirectory directory = node.GetInternalDirectory();
            return directory == null ? currentPath : WinPath.Combine(currentPath, directory.Name);
        }
    }
}
