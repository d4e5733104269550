/*
 * Shows a tree of layer-bearing folders, structures and their layers, and lets the user move
 * positions between a selection and the focused layer. FillTreeList rebuilds the nodes from the
 * shared GARVOTOR_Oberbauten instance, optionally appending external layers. It then restores
 * focus from the current layer, structure or folder held by Fachkonzept._Instance. SelectNode
 * walks down to a layer and loads its position list and preview. The add and remove overrides
 * group the selected items by position type, change the focused layer in batches, and end with
 * SelectNode so the displays show the result.
 */
using DevExpress.XtraTreeList.Nodes;
using solsaBex;
using GARVOTOR_Oberbauten = torviVik;
using selneVo;
using sytaTec;
using System.Collections.Generic;
using System.Linq;

namespace norsaNo
{
  public partial class xctrlLVZuordnungOberbauten : garvotor_LVZuordnung_Surface.xctrlLVZuordnungBase
  {
    public xctrlLVZuordnungOberbauten()
    {
      InitializeComponent();
    }

    protected override void FillTreeList()
    {
      treeListDaten.Nodes.Clear();
      // Nodes are appended and focused between BeginUnboundLoad and EndUnboundLoad; SelectNode
      // runs only after the load ends, so it reads the final focused node.
      treeListDaten.BeginUnboundLoad();
      // A null parent makes the top-level folders and structures root nodes.
      AddDirectoryToTreeList(GARVOTOR_Oberbauten.GARVOTOR_Oberbauten._Instance.Data.MainDirectory, null);
      if (_lvAssignmentOption.ShowExternalRohbauData)
      {
        // External layers become flat root nodes after the folder tree; the cast expects every
        // returned item to be a GARVOTOR_ExternalSchicht.
        foreach (garvotor_interface_oberbauten3D_externalSchicht externalSchicht in InterfaceModuleHB._Instance.IF_GetInternalPositionLayerList(this._typeList))
        {
          GARVOTOR_Oberbauten.GARVOTOR_ExternalSchicht externalSchichtObj = (GARVOTOR_Oberbauten.GARVOTOR_ExternalSchicht)externalSchicht;
          var n1 = treeListDaten.AppendNode(new object[] {  externalSchichtObj._Name }, null, externalSchichtObj);
        }
      }
      treeListDaten.ExpandAll();
      FocusCurrentNode();
      treeListDaten.EndUnboundLoad();
      SelectNode();
    }
    /// <summary>
    /// Recursive: at each level subfolders come before structures, and folders or structures whose
    /// HasLayers is false are left out with their whole branch. Each structure that is kept gets
    /// one child node per layer in SchichtenList.
    /// </summary>
    private void AddDirectoryToTreeList(GARVOTOR_Oberbauten.OberbauDirectory directory, TreeListNode rootNode)
    {
      foreach (var subDirectory in directory.SubDirectories)
      {
        if (subDirectory.HasLayers())
        {
          TreeListNode node = treeListDaten.AppendNode(new object[] { subDirectory.Name }, rootNode, subDirectory);
          AddDirectoryToTreeList(subDirectory, node);
        }
      }
      //oberbauten
      foreach (var oberbau in directory.GetOberbautenByType(this._typeList))
      {
        if (oberbau.HasLayers())
        {
          TreeListNode oberbauNode = treeListDaten.AppendNode(new object[] { oberbau.Name}, rootNode, oberbau);

          foreach (var layer in oberbau.SchichtenList)
          {
            TreeListNode node = treeListDaten.AppendNode(new object[] { layer._Name}, oberbauNode, layer);
          }
        }
      }
    }

    protected override void FocusCurrentNode()
    {
      // The first node in iteration order whose Tag matches any of the three current objects wins,
      // so a folder or structure can be chosen instead of the layer.
      TreeListNode focusNode = treeListDaten.NodesIterator.All.FirstOrDefault(n => n.Tag.Equals(GARVOTOR_Oberbauten.Fachkonzept._Instance._ActSchicht) ||
                                                                              n.Tag.Equals(GARVOTOR_Oberbauten.Fachkonzept._Instance._CurrentOberbau) || n.Tag.Equals(GARVOTOR_Oberbauten.Fachkonzept._Instance._ActOrdner));
      if (focusNode != null)
      {
        int index = treeListDaten.SetFocusedNode(focusNode);
      }
      else if (treeListDaten.Nodes.Count > 0)
      {
        // With no match, focus falls back to the first root node.
        treeListDaten.SetFocusedNode(treeListDaten.Nodes[0]);
      }
    }
    protected override void SelectNode()
    {
      if (treeListDaten.FocusedNode == null) { return; }
      // Folders and structures hold no positions, so focus moves to their first child and the
      // method recurses until it reaches a node with another tag.
      if (treeListDaten.FocusedNode.Tag is GARVOTOR_Oberbauten.OberbauDirectory || treeListDaten.FocusedNode.Tag is GARVOTOR_Oberbauten.GARVOTOR_Oberbau)
      {
        int index = treeListDaten.SetFocusedNode(treeListDaten.FocusedNode.Nodes.FirstOrDefault());
        SelectNode();
        return;
      }
      // Only layer tags refresh the position list and preview; any other tag leaves both
      // unchanged.
      GARVOTOR_Oberbauten.GARVOTOR_Schicht actSchicht = treeListDaten.FocusedNode.Tag as GARVOTOR_Oberbauten.GARVOTOR_Schicht;
      if(actSchicht != null)
      {
        xctrlDatenPositionen1.FillPositionList(actSchicht);
        xctrlGraphic1.DrawPreview(actSchicht);
      }
    }
    protected override void AddSelectedNodes(DevExpress.XtraTreeList.TreeListSelection nodes, System.Windows.Forms.IWin32Window owner)
    {
      // Positions are grouped by the type that CheckPositionType reports, so each type is added in
      // one call.
      Dictionary<GARVOTOR_Oberbauten.GARVOTOR_PositionList.Typ, List<PositionStufe>> positionsTotal = new Dictionary<GARVOTOR_Oberbauten.GARVOTOR_PositionList.Typ, List<PositionStufe>>();
      GARVOTOR_Oberbauten.GARVOTOR_Schicht actSchicht = GetSelectedLayer();
      if (actSchicht != null)
      {
        IEnumerable<object> nodeObjects = nodes.Select(n => n.Tag);
        IEnumerable<PositionStufe> positions = nodeObjects.OfType<PositionStufe>();
        foreach (PositionStufe position in positions)
        {
          // Positions that CheckPositionType rejects for this layer are skipped and do not appear
          // in any group.
          if(GARVOTOR_Oberbauten.Fachkonzept._Instance.CheckPositionType(actSchicht, position, owner, out var type))
          {
            if (positionsTotal.ContainsKey(type))
            {
              List<PositionStufe> list = positionsTotal[type];
              list.Add(position);
            }
            else
            {
              positionsTotal.Add(type, new List<PositionStufe> { position });
            }
          }
        }
        //positions sorting finished
        foreach (var kv in positionsTotal)
        {
          // Formula positions are not added in bulk: each one opens its own dialog in add mode,
          // seeded with its ValueOZ.
          if(kv.Key == GARVOTOR_Oberbauten.GARVOTOR_PositionList.Typ.Formel)
          {
            foreach (var item in kv.Value)
            {
              var formula = item;
              actSchicht.ShowLocalUserDefinedFormulaDialog(GARVOTOR_Oberbauten.Fachkonzept.EditMode.add, string.Empty, formula.ValueOZ);
            }
            continue;
          }

          // For example, three positions of type A and two of type B lead to two AddPosition
          // calls.
          var pList = actSchicht.AddPosition(kv.Key, kv.Value);
        }
      }
      // Refreshes the position list and preview of the focused layer after the change.
      SelectNode();
    }

    protected override void RemoveSelectedNodes(DevExpress.XtraTreeList.TreeListMultiSelection nodes)
    {
      // Position links are grouped by the internal type of their list, and PropertyBase items are
      // collected as user-defined formulas; other tags are ignored.
      Dictionary<GARVOTOR_Oberbauten.GARVOTOR_PositionList.Typ, List<GARVOTOR_Oberbauten.GARVOTOR_Position>> positionsToRemove = new Dictionary<GARVOTOR_Oberbauten.GARVOTOR_PositionList.Typ, List<GARVOTOR_Oberbauten.GARVOTOR_Position>>();
      List<PropertyBase> userDefinedFormula = new List<PropertyBase>();
      GARVOTOR_Oberbauten.GARVOTOR_Schicht actSchicht = GetSelectedLayer();
      if (actSchicht != null)
      {
        IEnumerable<object> nodeObjects = nodes.Select(n => n.Tag);
        //Sort Settings out and sort in type Dictionary
        foreach (object item in nodeObjects)
        {
          if (item is GARVOTOR_Oberbauten.GARVOTOR_PositionListLink)
          {
            GARVOTOR_Oberbauten.GARVOTOR_PositionListLink link = (GARVOTOR_Oberbauten.GARVOTOR_PositionListLink)item;
            GARVOTOR_Oberbauten.GARVOTOR_PositionList.Typ type = link.PositionList._InternalTyp;
            if (positionsToRemove.ContainsKey(type))
            {
              List<GARVOTOR_Oberbauten.GARVOTOR_Position> list = positionsToRemove[type];
              list.Add(link.Position);
            }
            else
            {
              positionsToRemove.Add(type, new List<GARVOTOR_Oberbauten.GARVOTOR_Position> { link.Position });
            }
          }
          else if (item is selneVo.PropertyBase)
          {
            userDefinedFormula.Add((selneVo.PropertyBase)item);
          }
        }
        //Prozess setting sorted
        foreach (var item in positionsToRemove)
        {
          actSchicht.RemovePosition(item.Key, item.Value);
        }
        foreach (var item in userDefinedFormula)
        {
          // Removal matches by the list's own Remove, and its result is not used.
          var removed = actSchicht.GetFormulaList().Remove(item);
        }
      }
      SelectNode();
    }
    protected override void treeListDaten_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
    {
      // Folder and structure rows are drawn in bold to set them apart from layer rows.
      if (e.Node.Tag is GARVOTOR_Oberbauten.OberbauDirectory || e.Node.Tag is GARVOTOR_Oberbauten.GARVOTOR_Oberbau)
      {
        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
      }
    }

    /// <summary>
    /// Returns null unless the focused node is tagged with a layer, so add and remove then change
    /// nothing and only call SelectNode.
    /// </summary>
    private GARVOTOR_Oberbauten.GARVOTOR_Schicht GetSelectedLayer()
    {
      if (treeListDaten.FocusedNode != null && treeListDaten.FocusedNode.Tag is GARVOTOR_Oberbauten.GARVOTOR_Schicht layer)
      {
        return layer;
      }
      return null;
    }
  }
}
