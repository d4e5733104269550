/*
 * Fills a flat, multi-select tree with the positions of one element, either a layer
 * (GARVOTOR_Schicht) or a macro object, and each fill replaces the previous content. Every node
 * carries the object it stands for as its tag, so code working on the selected nodes can reach the
 * underlying object.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using torvaRel;
using torviVik;
using zendeRa;

namespace garvotor_LVZuordnung_Surface
{
    /// <summary>
    /// The positions assigned to the selected element: a layer's position lists and formulas, or
    /// the positions of a macro element.
    /// </summary>
    public class xctrlDatenPositionen : XtraUserControl
    {
        public TreeList treeListPositionen = new TreeList();

        public xctrlDatenPositionen()
        {
            treeListPositionen.Dock = DockStyle.Fill;
            treeListPositionen.OptionsSelection.MultiSelect = true;
            treeListPositionen.Columns.AddVisible("Position");
            Controls.Add(treeListPositionen);
        }

        public void ClearPositionList()
        {
            treeListPositionen.Nodes.Clear();
        }

        public void FillPositionList(GARVOTOR_Schicht schicht)
        {
            ClearPositionList();
            treeListPositionen.BeginUnboundLoad();
            GARVOTOR_PositionListGroup group = schicht._PositionListGroup;
            // The five lists appear in this fixed order, volume first and piece last; a null list
            // is skipped, and every node is a root node.
            foreach (GARVOTOR_PositionList list in new[] { group._PositionList_Volumen, group._PositionList_Oberflaeche, group._PositionList_Unterseite, group._PositionList_Laenge, group._PositionList_Stueck })
            {
                if (list == null) continue;
                foreach (GARVOTOR_Position position in list._InternalPositionList)
                    treeListPositionen.AppendNode(new object[] { position.ToString() }, null, new GARVOTOR_PositionListLink(list, position));
            }
            // Formulas follow all positions and are tagged with the formula itself.
            foreach (var formula in schicht.GetFormulaList())
                treeListPositionen.AppendNode(new object[] { formula.ToString() }, null, formula);
            treeListPositionen.EndUnboundLoad();
        }

        public void FillPositionList(macroObjectBase macroObject)
        {
            ClearPositionList();
            treeListPositionen.BeginUnboundLoad();
            // A null _ListLvPos is treated as empty, leaving the tree cleared.
            foreach (CommonDataPosition position in macroObject._ListLvPos ?? new List<CommonDataPosition>())
                treeListPositionen.AppendNode(new object[] { position.ToString() }, null, position);
            treeListPositionen.EndUnboundLoad();
        }
    }
}
