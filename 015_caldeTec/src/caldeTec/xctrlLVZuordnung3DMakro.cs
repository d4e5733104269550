/*
 * Shows a tree of the current profile macro's points, surfaces and line segments, and lets the
 * user attach positions to them or detach positions from them. FillTreeList builds the nodes and
 * stores each model object in the node's Tag. The other handlers work out what is focused by
 * testing the Tag's type. SelectNode fills the position list for the focused element.
 * AddSelectedNodes and RemoveSelectedNodes pass the chosen positions to that element and then
 * refresh the list. The draw handlers mark the root and group nodes and show each element's
 * position count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Helpers;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

using solvino;
using sytaTec;
using zendeRa;

using norsaNo;

using Data = caldeTec.Data;

namespace caldeTec
{
    public class xctrlLVZuordnung3DMakro : garvotor_LVZuordnung_Surface.xctrlLVZuordnungBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public xctrlLVZuordnung3DMakro()
        {
            InitializeComponent();

            // Hides the preview and sets the title of the project-data panel for the macro
            // context.
            SetLVZuornungOption(new garvotor_LVZuordnung_Surface.LVZuordnungOption()
            {
                ShowPreview = false,
                ProjektDatenTitle = "Makro Projektdaten"
            });
        }

        /// <summary>
        /// Clears and rebuilds the whole tree inside Begin/EndUnboundLoad. A group node's Tag is
        /// the collection itself, which the cell-style handler relies on to show it bold.
        /// </summary>
        protected override void FillTreeList()
        {
            treeListDaten.Nodes.Clear();
            treeListDaten.BeginUnboundLoad();

            // The root node is tagged with the macro object, which the cell-style handler shows in
            // italics.
            TreeListNode lvZuordnung = treeListDaten.AppendNode(new object[] { Data._Instance._ProfileMacro.GetDisplayName() }, null, Data._Instance._ProfileMacro);
            // A group heading is added only when its collection has entries, so empty categories
            // do not appear at all.
            if (Data._Instance._ProfileMacro._MacroPoints.Values.Count > 0)
            {
                TreeListNode kumEP = treeListDaten.AppendNode(new object[] { "Makropunkte" }, lvZuordnung, Data._Instance._ProfileMacro._MacroPoints);
                foreach (var mp in Data._Instance._ProfileMacro._MacroPoints.Values)
                {
                    TreeListNode epItem = treeListDaten.AppendNode(new object[] { mp._PointName }, kumEP, mp);
                }
            }

            if (Data._Instance._ProfileMacro._MacroParts.Count > 0)
            {
                TreeListNode kumEP = treeListDaten.AppendNode(new object[] { "Makroflächen" }, lvZuordnung, Data._Instance._ProfileMacro._MacroParts);
                foreach (var mp in Data._Instance._ProfileMacro._MacroParts)
                {
                    TreeListNode epItem = treeListDaten.AppendNode(new object[] { mp._Name }, kumEP, mp);
                }
            }

            if (Data._Instance._ProfileMacro._Segments.Values.Count > 0)
            {
                TreeListNode kumEP = treeListDaten.AppendNode(new object[] { "Makroliniensegmente" }, lvZuordnung, Data._Instance._ProfileMacro._Segments);
                foreach (var mp in Data._Instance._ProfileMacro._Segments.Values)
                {
                    TreeListNode epItem = treeListDaten.AppendNode(new object[] { mp._Name }, kumEP, mp);
                }
            }

            // FocusCurrentNode does nothing in this class, so focus stays wherever the tree puts
            // it after loading.
            treeListDaten.ExpandAll();
            FocusCurrentNode();

            treeListDaten.EndUnboundLoad();

            // Fills the position list for whichever node ended up focused.
            SelectNode();
        }

        protected override void FocusCurrentNode()
        {
        }

        /// <summary>
        /// The type tests run in order and the first match wins. The root node, a group node or any
        /// other Tag falls through and clears the list.
        /// </summary>
        protected override void SelectNode()
        {
            if (treeListDaten.FocusedNode == null) return;

            // ist es eine Fläche?
            partOfMacro mPart = treeListDaten.FocusedNode.Tag as partOfMacro;
            if (mPart != null)
            {
                xctrlDatenPositionen1.FillPositionList(mPart);
                return;
            }

            // ist es ein Makropunkt?
            macroPoint mPoint = treeListDaten.FocusedNode.Tag as macroPoint;
            if (mPoint != null)
            {
                xctrlDatenPositionen1.FillPositionList(mPoint);
                return;
            }

            // ist es ein Liniensegment?
            lineSegment mSegment = treeListDaten.FocusedNode.Tag as lineSegment;
            if (mSegment != null)
            {
                xctrlDatenPositionen1.FillPositionList(mSegment);
                return;
            }

            xctrlDatenPositionen1.ClearPositionList();
        }

        /// <summary>
        /// Opens a modal dialog only for positions whose unit is t and whose specific weight is
        /// exactly 0. The dialog result is not checked, so the caller adds the position whatever
        /// the user chooses.
        /// </summary>
        private void testWeight(PositionStufe pos)
        {
            //get double value for the specific weight of an oberbau equation in the form when the position EH is "t"
            if (pos.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.t)
            {
                if (pos.SpezifischesGewicht == 0)
                {
                    var xctrlSpecWeight = new norsaNo.xctrlEingabeSpezGewicht(pos);
                    garvotorForm frmSpecWeight = new garvotorForm(norsaNo.xctrlEingabeSpezGewicht.SPECIFICWEIGHT_FORMTITLE, false, false, xctrlSpecWeight);
                    
                    DialogResult result = frmSpecWeight.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Only positions from the passed selection whose Tag is a PositionStufe are collected, and
        /// each one may open the weight dialog. If no macro element is focused, nothing is added
        /// and the list is not refreshed.
        /// </summary>
        protected override void AddSelectedNodes(TreeListSelection nodes, IWin32Window owner)
        {
            List<PositionStufe> positionen = new List<PositionStufe>();

            MacroElementTyp makroElement = getSelectedMacroElementTyp();
            if (makroElement != MacroElementTyp.keinElement)
            {

                foreach (TreeListNode node in nodes)
                {
                    if (node.Tag is PositionStufe)
                    {
                        var posListe = (PositionStufe)node.Tag;
                        testWeight(posListe);
                        positionen.Add(posListe);
                    }
                }

                // All three element kinds share one branch, which casts the focused Tag to
                // macroObjectBase and adds the whole list in one call.
                var seltag = treeListDaten.FocusedNode.Tag;
                switch(makroElement)
                {
                    case MacroElementTyp.makroPunkt:
                    case MacroElementTyp.makroFlaeche:
                    case MacroElementTyp.makroLiniensegment:
                        (seltag as macroObjectBase).AddPosition(positionen);
                        break;
                }

                // Refreshes the position list so the newly attached positions appear.
                SelectNode();
            }
        }

        enum MacroElementTyp
        {
            keinElement, 
            makroPunkt, 
            makroFlaeche, 
            makroLiniensegment
        }
        /// <summary>
        /// The partOfMacro test runs before the macroPoint and lineSegment tests. A null focus or
        /// any other Tag yields keinElement.
        /// </summary>
        private MacroElementTyp getSelectedMacroElementTyp()
        {
            if (treeListDaten.FocusedNode == null) return MacroElementTyp.keinElement;
            else if (treeListDaten.FocusedNode.Tag is partOfMacro) return MacroElementTyp.makroFlaeche;
            else if (treeListDaten.FocusedNode.Tag is macroPoint) return MacroElementTyp.makroPunkt;
            else if (treeListDaten.FocusedNode.Tag is lineSegment) return MacroElementTyp.makroLiniensegment;
            else return MacroElementTyp.keinElement;
        }

        /// <summary>
        /// Collects every selected node whose Tag is a CommonDataPosition and removes them from the
        /// focused element.
        /// </summary>
        protected override void RemoveSelectedNodes(TreeListMultiSelection nodes)
        {
            List<torvaRel.CommonDataPosition> positionen = new List<torvaRel.CommonDataPosition>();

            MacroElementTyp makroElement = getSelectedMacroElementTyp();
            if (makroElement != MacroElementTyp.keinElement)
            {

                for (int i = 0; i < nodes.Count; i++)
                {
                    torvaRel.CommonDataPosition cdPosition = nodes[i].Tag as torvaRel.CommonDataPosition;
                    if (cdPosition != null)
                        positionen.Add(cdPosition);
                }

                var seltag = treeListDaten.FocusedNode.Tag;
                switch(makroElement)
                {
                    case MacroElementTyp.makroPunkt:
                    case MacroElementTyp.makroFlaeche:
                    case MacroElementTyp.makroLiniensegment:
                        (seltag as zendeRa.macroObjectBase).RemovePosition(positionen);
                        break;
                }
            }
            
            // Unlike the add path, this refresh runs even when no element is focused.
            SelectNode();
        }

        /// <summary>
        /// Matches the root by its macro type and the groups by the exact collection types created
        /// in FillTreeList.
        /// </summary>
        protected override void treeListDaten_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if ((e.Node.Tag is garvotorProfileMacro))
            {
                e.Appearance.FontStyleDelta = FontStyle.Italic;
            }
            else if ((e.Node.Tag is Dictionary<string, macroPoint>) || (e.Node.Tag is List<partOfMacro>) || (e.Node.Tag is Dictionary<string, lineSegment>))
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
        }
        /// <summary>
        /// Appends the number of attached positions, for example "P1 (3)" for three positions.
        /// Handled is set so the default painter does not draw the cell a second time. Nodes
        /// without positions keep the normal drawing.
        /// </summary>
        protected override void treeListSchichten_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            macroObjectBase mBase = e.Node.Tag as macroObjectBase;  
            if (mBase != null && mBase._ListLvPos.Count > 0)
            {
                e.CellText = e.Node.GetDisplayText(0) + string.Format(" ({0})", mBase._ListLvPos.Count);
                e.DefaultDraw();
                e.Handled = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion

    }
}
