/*
 * Builds a display tree of the hull (outline) structure of a terrain horizon, with a property-grid
 * object for each node. Calls must come in order: SetData stores the horizon, PerformCalculation
 * builds a hull tool over the horizon's standard solid group, CreateNodeStructure fills the root
 * node from that tool, and GetRootNode hands out the same root object every time. The root holds
 * the whole calculation, its children are hull groups, and under each group hulls nest according
 * to their child hulls. The nested Data classes wrap tool, group or hull so the UI can ask each
 * one for a snapshot of read-only figures.
 */
using System;
using System.Linq;
using System.ComponentModel;

using lorlaZa;
using solsaBex;
using zalroRia;
using torvaRel;
using caldero;
using bridaVik.DataStructures;

namespace briraVik.bridaVik.FunctionInfo
{
    public class dgmInfoDisplayHulls
    {
        /// <summary>
        /// CurrentHorizon is null until SetData runs, and HullTool is null until PerformCalculation
        /// runs, so calling the later steps before them throws a NullReferenceException.
        /// </summary>
        dgmHorizon CurrentHorizon=null;
        constrainedTriangulationHullTool HullTool = null;
        /// <summary>
        /// The root node is made once and then cleared and refilled by every CreateNodeStructure
        /// call, so a caller holding it sees the new tree.
        /// </summary>
        private CommonDataObjectNode RootNode = new CommonDataObjectNode();
        public dgmInfoDisplayHulls()
        {
          
        }

        public void SetData(dgmHorizon dgm)
        {
            this.CurrentHorizon = dgm;
        }
        public void PerformCalculation()
        {
            // The horizon is asked to prepare its calculation data before the hull tool reads its
            // internal triangulation.
            this.CurrentHorizon.IF_SetCalculationData();

            this.HullTool = new constrainedTriangulationHullTool();
            this.HullTool.SetData(CurrentHorizon.InternalTriangulation,CurrentHorizon.InternalTriangulation.GetStandardSolidgroup());
            // A new hull tool is made on every call, so the hull groups always come from the
            // horizon's state at this moment.
            this.HullTool.PerformCreateCalculationDataComplete(); 
        }

        public CommonDataObjectNode GetRootNode()
        {
            return this.RootNode;
        }

        public void CreateNodeStructure()
        {
            this.RootNode.Clear();
            this.RootNode.DisplayName ="Berechnung: " + this.CurrentHorizon.GetIdentificationNameWithQuotes();
            // The root node carries the whole tool, which its property data shows as the number of
            // hull groups.
            this.RootNode.InternalObject = new DataComplete(this.HullTool);

            CreateNodeStructure(this.RootNode);                      
        }

        private void CreateNodeStructure(CommonDataObjectNode rootnode)
        {
            foreach (var hullgroup in this.HullTool.hullGroupList)
            {
                // The group's substructure is built before its hull list is read below, since that
                // list is what the tree walks.
                hullgroup.PerformCreateSubStructure();

                CommonDataObjectNode nodegroup = new CommonDataObjectNode();
                nodegroup.DisplayName = "Umringgruppe";
                nodegroup.InternalObject = new DataHullGroupEntry(hullgroup);
                rootnode.AddSubNode(nodegroup);
                // Only the first hull entry of each group is taken as the starting point, and
                // further hulls appear through its child entries. First() from System.Linq throws
                // if a group has no hull entries.
                CreateHullStructure(nodegroup, hullgroup.hullEntryList.First());
            }
        }

        /// <summary>
        /// Adds a node for parenthull under mainnode and then recurses into each child hull, so the
        /// depth of the tree follows the nesting of HullChilds.
        /// </summary>
        private void CreateHullStructure(CommonDataObjectNode mainnode, constrainedTriangulationHullTool.hullEntry parenthull)
        {
            CommonDataObjectNode node = new CommonDataObjectNode();

            // The label is picked from the closed-hull kind of the edge the hull started from.
            if (parenthull.OriginalEdge.ClosedHullKind == constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull)
                node.DisplayName = "Umring gefangen";
            else if (parenthull.OriginalEdge.ClosedHullKind == constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull)
                node.DisplayName = "Umring geschlossen";
            else
                node.DisplayName = "Umring offen";
            node.InternalObject = new DataHullEntry(parenthull);
            mainnode.AddSubNode(node);
            foreach (constrainedTriangulationHullTool.hullEntry child in parenthull.HullChilds)
                CreateHullStructure(node, child);
        }



        #region data classes for node tree structure

        /// <summary>
        /// Shared base for the node payloads. Its DefineSerializationData adds nothing, so these
        /// payloads bring no data of their own to serialization.
        /// </summary>
        public class DataBase : SerializationInterface
        {
            public DataBase() { }
            public void DefineSerializationData(SerializationCallback cb)
            {
            }
        }

        public class DataComplete : DataBase, isl_interface_property
        {
            public constrainedTriangulationHullTool HullTool;

            public DataComplete(constrainedTriangulationHullTool tool)
            {
                this.HullTool = tool;
            }

            #region IF_Interface_PropertyData Members

            public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
            {
                // A new PropertyData is built on every call, so the figures shown come from the
                // tool at the moment they are asked for.
                return graphicInteractivePropertyData.Create(new PropertyData(this));
            }

            [System.ComponentModel.DefaultProperty("")]
            public class PropertyData : graphicInteractivePropertyDataBase
            {
                /// <summary>
                /// The count is copied at construction. The setter only changes this copy and never
                /// touches the tool.
                /// </summary>
                int _countHullGroups=0;

                public PropertyData(DataComplete data)
                {
                    this._countHullGroups = data.HullTool.hullGroupList.Count;
                }

                [ReadOnly(true)]
                [Description("Anzahl der Umringgruppen")]
                [Category("Eigenschaften")]
                [DisplayName("Umringgruppen")]
                public int AnzahlUmringGruppen
                {
                    get { return this._countHullGroups; }
                    set { this._countHullGroups = value; }
                }
            }
            #endregion
        }

        public class DataHullEntry : DataBase, isl_interface_property
        {
            public constrainedTriangulationHullTool.hullEntry HullEntry;

            public DataHullEntry(constrainedTriangulationHullTool.hullEntry obj)
            {
                this.HullEntry = obj;
            }

            #region IF_Interface_PropertyData Members

            public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
            {
                return graphicInteractivePropertyData.Create(new PropertyData(this));
            }

            [DefaultProperty("")]
            public class PropertyData : graphicInteractivePropertyDataBase
            {

                int _countHullpoints = 0;
                double _area = 0.0;
                double _length2D = 0.0;
                double _length3D = 0.0;

                /// <summary>
                /// All figures are computed once here from the hull's 2D and 3D polylines, so later
                /// changes to the hull are not shown until new property data is requested.
                /// </summary>
                public PropertyData(DataHullEntry hullData)
                {
                    this._countHullpoints = hullData.HullEntry.EdgePolyline.IFGetVertexCount();
                    this._area = hullData.HullEntry.calculateArea();
                    // The area is rounded to three decimals only above 0.1: 12.34567 becomes
                    // 12.346, but 0.0456789 keeps full precision so that tiny areas do not round
                    // to zero.
                    if (this._area > 0.1)
                        this._area = Math.Round(this._area, 3);
                    // The 2D and 3D lengths are always rounded to three decimals.
                    this._length2D = Math.Round(hullData.HullEntry.EdgePolyline.GetLength(), 3);
                    this._length3D = Math.Round(hullData.HullEntry.EdgePolyline3D.GetLength3D(), 3);
                }

                [Description("Anzahl der Umringpunkte")]
                [Category("Eigenschaften")]
                [DisplayName("Umringpunkte")]
                [System.ComponentModel.ReadOnly(true)]
                public int AnzahlUmringPunkte
                {
                    get { return this._countHullpoints; }
                    set { this._countHullpoints = value; }
                }

                [Category("Eigenschaften")]
                [ReadOnly(true)]
                [Description("Fläche des Umringes")]
                [DisplayName("Umringfläche")]
                public double FlaecheUmring
                {
                    get { return this._area; }
                    set { this._area = value; }
                }

                [Category("Eigenschaften")]
                [DisplayName("Umringlänge 2D")]
                [Description("2D-Länge des Umringes")]
                [ReadOnly(true)]
                public double LaengeUmring2D
                {
                    get { return this._length2D; }
                    set { this._length2D = value; }
                }

                [Category("Eigenschaften")]
                [ReadOnly(true)]
                [DisplayName("Umringlänge 3D")]
                [Description("3D-Länge des Umringes")]
                public double LaengeUmring3D
                {
                    get { return this._length3D; }
                    set { this._length3D = value; }
                }
            }

            #endregion
        }

        public class DataHullGroupEntry : DataBase, isl_interface_property
        {
            public constrainedTriangulationHullTool.hullGroupEntry HullGroupEntry;

            public DataHullGroupEntry(constrainedTriangulationHullTool.hullGroupEntry obj)
            {
                this.HullGroupEntry = obj;
            }

            #region IF_Interface_PropertyData Members

            public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
            {
                return graphicInteractivePropertyData.Create(new PropertyData(this));
            }

            [System.ComponentModel.DefaultProperty("")]
            public class PropertyData : graphicInteractivePropertyDataBase
            {
                int _countHullsComplete = 0;
                double _area = 0.0;

                public PropertyData(DataHullGroupEntry groupData)
                {
                    // The group's hull count covers every entry in its hull list, nested ones
                    // included, not only the first hull the tree starts from.
                    this._countHullsComplete = groupData.HullGroupEntry.hullEntryList.Count;
                    // The group area comes from calculateAreaComplete and follows the same rule as
                    // a single hull: it is rounded to three decimals only when above 0.1.
                    this._area = groupData.HullGroupEntry.calculateAreaComplete();
                    if (this._area > 0.1)
                        this._area = Math.Round(this._area, 3);
                }

                [Description("Gesamtanzahl der Umringe in der Gruppe")]
                [Category("Eigenschaften")]
                [DisplayName("Umringanzahl")]
                [System.ComponentModel.ReadOnly(true)]
                public int AnzahlUmringe
                {
                    get { return this._countHullsComplete; }
                    set { this._countHullsComplete = value; }
                }

                [Description("Gesamtfläche der Umringe in der Gruppe")]
                [DisplayName("Umringfläche")]
                [Category("Eigenschaften")]
                [System.ComponentModel.ReadOnly(true)]
                public double FlaecheUmringe
                {
                    get { return this._area; }
                    set { this._area = value; }
                }
            }
            #endregion
        }
        #endregion
    }
}
