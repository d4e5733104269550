/*
 * Implements the group-assignment window of the gm module by filling in the hooks of
 * xctrlGroupAssignmentBase with this module's data. Groups come from the global object group list.
 * The two grid sources come from the work object list, split by whether an object's
 * AdditionalGroupName matches the current group, and each object is wrapped in a DisplayNode row.
 * Moving items writes the new group into each object through ChangeObjectGroup before the base
 * class runs. SetRefreshCallback subscribes to GroupDataReloaded and OnCloseForm unsubscribes, so
 * the two must stay paired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GeometrieManager;
using lorsaTra.Basis;
using torvaRel;
using talneRa;
using solsaBex;
using solvino;
using calvaTec;
using calvaTec.DataStructures;
using lorlaZa;
using garvotor_icons;
using caldero;
using fennoNor.Extensions.Generic;

namespace lorsaTra.easyGM
{
    public class xctrlEasyGMGroupAssignment : xctrlGroupAssignmentBase
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;

        public xctrlEasyGMGroupAssignment()
        {
            InitializeComponent();
        }
    
        /// <summary>
        /// Passes the group to the base constructor before the designer setup runs.
        /// </summary>
        public xctrlEasyGMGroupAssignment(gmObjectGroupData.gmObjectGroupNamed group) : base(group)
        {
            InitializeComponent();
        }
    
        /// <summary>
        /// Builds a fresh instance on each call, so no window state carries over between calls.
        /// </summary>
        public static void ShowForm(gmObjectGroupData.gmObjectGroupNamed group)
        {
            new xctrlEasyGMGroupAssignment(group).ShowForm();
        }
    
        protected override IEnumerable<ICommonGroupData> GetAllGroups()
        {
            // OfType keeps only the gmObjectGroupNamed entries and drops any other sub-objects of
            // the group list node.
            return gmModuleInterface._Instance.GetGlobalObjectGroupData().GroupListNode.SubObjectList.OfType<gmObjectGroupData.gmObjectGroupNamed>();
        }
    
        protected override object GetDataSource(bool inGroup)
        {
            // When inGroup is true, this yields objects whose AdditionalGroupName equals the
            // current group's internal name; when false, it yields every other object. The query
            // is deferred, so it reads the work object list again each time it is enumerated. With
            // the none group current the internal name is empty, so the true side lists objects
            // with an empty group name.
            return from w in gmModuleInterface._Instance.GetWorkObjectList()
                   where inGroup == w.gmObject.AdditionalGroupName.Equals(GetInternalGroupName(_currentGroup))
                   select new DisplayNode(w.gmNode);
        }
    
        /// <summary>
        /// Assumes the sender is a GridView that has a column under this localized key, and sorts
        /// rows ascending by that column.
        /// </summary>
        protected override void InitializeGrid(object sender, EventArgs e)
        {
            ((GridView)(sender as GridView)).Columns[garvotor_LangStr._S(4620)].SortOrder = ColumnSortOrder.Ascending;
        }
    
        protected override void SetRefreshCallback()
        {
            // DataRefreshed runs on every group data reload while the window is open; OnCloseForm
            // removes the handler again.
            gmModuleUI._Instance.GroupDataReloaded += DataRefreshed;
        }
    
        protected override bool OnCloseForm()
        {
            // Detaching here stops the module singleton from calling into a closed window through
            // the event. After this the tree list reselects its current node, and the method
            // always returns true.
            gmModuleUI._Instance.GroupDataReloaded -= DataRefreshed;
            xctrlEasyGMTreeListGroup._Instance.SelectCurrentNode();
            return true;
        }
    
        protected override string GetModuleName()
        {
            return gmModuleInterface._Instance.ModuleInformation.ModuleName;
        }
    
        public override string GetInternalGroupName(ICommonGroupData group)
        {
            // The display-only none group maps to the empty string, so objects whose
            // AdditionalGroupName is empty count as its members. Any other group keeps its own
            // name.
            if (!(group.Name == GetNoneGroupName()))
            {
                return group.Name;
            }
            return string.Empty;
        }
    
        protected override string GetNoneGroupName()
        {
            return garvotor_LangStr._S(449729);
        }
    
        protected override string GetItemDesignation()
        {
            return garvotor_LangStr._S(324353);
        }
    
        protected override GeoToolInside SelectPolygon()
        {
            return gmModuleUI._Instance.SelectPolygon(garvotor_LangStr._S(412431));
        }
    
        protected override void MoveItemsToGroup(string groupName, IEnumerable<object> items)
        {
            // A null or empty selection returns early and also skips the base MoveItemsToGroup
            // call. Count() enumerates the whole sequence to test for emptiness.
            if (items == null || items.Count() == 0)
            {
                return;
            }
            // Items that are not DisplayNode are skipped here, but the base call still receives
            // the full sequence.
            items.OfType<DisplayNode>().ForEach(delegate(DisplayNode dn) {
                gmModuleInterface._Instance.GetGlobalObjectGroupData().ChangeObjectGroup(dn.InternalObject, groupName);
            });
            base.MoveItemsToGroup(groupName, items);
        }
    
        protected override void CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the column with this localized field name is changed: its already formatted
            // text is passed through NumberToSuperscript.
            if (e.Column.FieldName == garvotor_LangStr._S(419900))
            {
                e.DisplayText = dataFunctions.NumberToSuperscript(e.DisplayText);
            }
        }
    
        protected override void RefreshGraphic()
        {
            // The order matters. A full redraw and a message pump come first. TGL is then cleared,
            // the selected items are drawn into it inside a highlight block, and RedrawTemp shows
            // the result.
            gmModuleInterface._Instance.GC.RedrawAll();
            // Lets pending window messages, such as paints from the full redraw, run before
            // highlighting starts.
            System.Windows.Forms.Application.DoEvents();
            gmModuleInterface._Instance.GC.TGL.Clear();
            gmModuleInterface._Instance.GC.TGL.StartHighlightModeWithBlur(false);
            (from dn in _selectedItems.OfType<DisplayNode>()
             select dn.InternalObject.InternalObject).OfType<garvotor_interface_drawable>().ForEach((garvotor_interface_drawable d) => d.drawObject(gmModuleInterface._Instance.GC.TGL));
            gmModuleInterface._Instance.GC.TGL.StopHighlightMode();
            gmModuleInterface._Instance.GC.RedrawTemp();
            System.Windows.Forms.Application.DoEvents();
        }
    
        protected override void RefreshModule()
        {
            gmModuleUI._Instance.CallReloadGroupControl();
        }
    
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
    
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    
        /// <summary>
        /// A grid row around a CommonDataObjectNode: each Browsable(true) property becomes a
        /// column. Every property returns an empty or zero value when no gmObjectBase is wrapped.
        /// </summary>
        public class DisplayNode : DisplayRow<CommonDataObjectNode>
        {
            public DisplayNode(CommonDataObjectNode node) : base(node)
            {
            }
    
            private QuantityTypes GetQuantityType(gmObjectBase gmObj)
            {
                List<CommonDataPosition> posListWithThickness = GmPosHelper.GetPosListWithThickness(gmObj);
                if (!(gmObj is gmObjectArea))
                {
                    // Classification: a gmObjectArea is area. A gmObjectLine whose first thickness
                    // position has unit m2 is also area. A gmObjectLine with an empty list or
                    // another unit is line, and anything else is other.
                    if (!(gmObj is gmObjectLine) || posListWithThickness.Count <= 0 || posListWithThickness[0].GetUnit() != Einheiten.Einheit.m2)
                    {
                        if (!(gmObj is gmObjectLine))
                        {
                            return QuantityTypes.other;
                        }
                        return QuantityTypes.line;
                    }
                }
                return QuantityTypes.area;
            }

            private gmObjectBase GetGmObject()
            {
                // A null InternalObject and an inner object that is not a gmObjectBase both give
                // null.
                if (InternalObject == null)
                {
                    return null;
                }
                return InternalObject.InternalObject as gmObjectBase;
            }
    
            [DisplayName("Name")]
            [Browsable(true)]
            public string Name
            {
                get
                {
                    gmObjectBase gmObjectBase = GetGmObject();
                    if (gmObjectBase == null)
                    {
                        return string.Empty;
                    }
                    return gmObjectBase.GetNodeDisplayName();
                }
            }
    
            [DisplayFormat(DataFormatString = "f3")]
            [DisplayName("Fläche/Länge")]
            [Browsable(true)]
            public double Quantity
            {
                get
                {
                    gmObjectBase gmObjectBase = GetGmObject();
                    if (gmObjectBase == null)
                    {
                        return 0.0;
                    }
                    // Area objects report CalculatedArea, line objects report CalculatedLength
                    // through the cast, and others report 0.0. A line with an m2 thickness counts
                    // as area, so its CalculatedArea is shown.
                    if (GetQuantityType(gmObjectBase) == QuantityTypes.area)
                    {
                        return gmObjectBase.CalculatedArea;
                    }
                    if (GetQuantityType(gmObjectBase) == QuantityTypes.line)
                    {
                        return ((gmObjectLine)gmObjectBase).CalculatedLength;
                    }
                    return 0.0;
                }
            }
    
            [DisplayName("Einheit")]
            [Browsable(true)]
            public string Unit
            {
                get
                {
                    gmObjectBase gmObjectBase = GetGmObject();
                    if (gmObjectBase == null)
                    {
                        return string.Empty;
                    }
                    // Uses the same classification as Quantity so the value and unit columns
                    // agree, for example m2 next to a CalculatedArea.
                    if (GetQuantityType(gmObjectBase) == QuantityTypes.area)
                    {
                        return Einheiten.Einheit.m2.ToString();
                    }
                    if (GetQuantityType(gmObjectBase) == QuantityTypes.line)
                    {
                        return Einheiten.Einheit.m.ToString();
                    }
                    return string.Empty;
                }
            }
    
            [DisplayName("Gruppe")]
            [Browsable(true)]
            public string GroupName
            {
                get
                {
                    gmObjectBase gmObjectBase = GetGmObject();
                    if (gmObjectBase == null)
                    {
                        return string.Empty;
                    }
                    return gmObjectBase.AdditionalGroupName;
                }
            }
    
            [Browsable(false)]
            public override bool IsVisible
            {
                get
                {
                    // Hidden from the grid columns; a missing node is treated as not visible.
                    if (InternalObject == null)
                    {
                        return false;
                    }
                    return InternalObject.IsVisible;
                }
            }
    
            public override IEnumerable<InterfacePointBase> GetCheckPoints()
            {
                IGeoInsideSelection geoInsideSelection = null;
                if (InternalObject != null)
                {
                    geoInsideSelection = InternalObject.InternalObject as IGeoInsideSelection;
                }
                // Objects without IGeoInsideSelection give an empty list, so they offer no points
                // to test.
                if (geoInsideSelection == null)
                {
                    return new List<InterfacePointBase>();
                }
                return geoInsideSelection.GetCheckPoints();
            }
    
            private enum QuantityTypes
            {
                other,
                area,
                line
            }
        }
    }
}
