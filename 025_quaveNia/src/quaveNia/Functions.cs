/*
 * Keeps one shared instance that remembers which tree nodes were expanded, identified by the
 * display text of a chosen column, so a tree's expansion can be restored after it reloads; call
 * saveNodeStates before loadNodeStates. A separate static helper closes a user control's hosting
 * form with an OK or Cancel result.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using quaveNia;

namespace quaveNia
{
  public class Functions
  {
    private static Functions _instance = null;
    /// <summary>
    /// Holds the display texts of expanded nodes; two nodes with the same text add it twice, and on
    /// load both get expanded.
    /// </summary>
    private List<string> _listForLoadAndSaveExpandedNodes = new List<string>();

    private Functions()
    {
    }

    /// <summary>
    /// singleton. on way to call methods
    /// </summary>
    public static Functions _Instance
    {
      get
      {
        if (_instance == null)
        {
          _instance = new Functions();
        }
        return _instance;
      }
    }

    /// <summary>
    /// close the parent form of the usercontrol
    /// </summary>
    /// <param name="userControl"></param>
    /// <param name="isCancel"></param>
    public static void CloseParentForm(XtraUserControl userControl, bool isCancel)
    {
      if (userControl.Parent is XtraForm)
      {
        if (isCancel)
        {
          ((XtraForm)userControl.Parent).DialogResult = DialogResult.Cancel;
        }
        else
        {
          ((XtraForm)userControl.Parent).DialogResult = DialogResult.OK;
        }
        ((XtraForm)userControl.Parent).Close();

      }
    }

    /// <summary>
    /// /// save nodes recursively
    /// </summary>
    /// <param name="nodes"></param>
    public void saveNodeStates(
    TreeListNodes nodes, string nodeIDColumn, bool clearSoonSavedNodes)
    {
      if (clearSoonSavedNodes)
        _listForLoadAndSaveExpandedNodes.Clear();

      foreach (TreeListNode node in nodes)
      {
        if (node.Expanded)
        {
          _listForLoadAndSaveExpandedNodes.Add(node.GetDisplayText(nodeIDColumn));
          // Only expanded nodes are descended into, so expanded children under a collapsed parent
          // are not recorded.
          saveNodeStates(node.Nodes, nodeIDColumn, false);
        }

      }

    }

    /// <summary>
    ///re expand nodes recursively
    /// </summary>
    /// <param name="nodes"></param>
    public void loadNodeStates(
    TreeListNodes nodes, string nodeIDColumn)
    {

      foreach (TreeListNode node in nodes)
      {
        if (_listForLoadAndSaveExpandedNodes.Contains(node.GetDisplayText(nodeIDColumn)))
        {
          node.Expanded = true;
          
        }
        
        // Recurses into every child whether or not this node matched, unlike saving.
        loadNodeStates(node.Nodes, nodeIDColumn);

      }

    }
  }
}
