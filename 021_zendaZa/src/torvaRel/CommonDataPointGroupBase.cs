/*
 * Holds a named point group's base data: the name, comment, module and key strings, the active and
 * restricted flags, and a GUID reference ID. It reads and writes these through a versioned
 * serialization callback, and it answers the tree-node, undo, property-grid and drawing
 * interfaces. Every point accessor here returns zero, null or an empty result, and every setter
 * does nothing; FindPoint2D and AddPointsForTriangulation reach points only through those virtual
 * accessors. During a read, an object whose runtime type is exactly this class captures its own
 * serialized bytes as LoadedState. Serialization equality compares the six base fields, while
 * hashing uses the GUID.
 */
using caldero;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GeometrieManager;
using galnono;
using lorlaZa;
using telsaLor;
using torvaRel;
using solsaBex;
using ixderen;
using ixderen.UndoFunctions;
using fennoNor.garvotor_sql;
using caltaBex;
using zalroRia;
using ralvelin;
using System.Reflection;

namespace torvaRel
{
    public class CommonDataPointGroupBase : SerializationInterface, garvotor_interface_transformable, garvotor_interface_drawable, isl_interface_property, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname, InterfaceReferenceGUID, isl_interface_UndoObject, INodeVisibility, IGraphicDataSourceConnectedObject, ISerializationEquality<CommonDataPointGroupBase>, ISQLSerialization    
    {

        /// <summary>
        /// The reference ID is serialized only in versions 3 and 4. Its GUID is what IF_GetGuid
        /// returns and what the serialization hash code is built from.
        /// </summary>
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        /// <summary>
        /// Scratch point reused by FindPoint2D(double, double). Each call overwrites its
        /// coordinates instead of allocating a new point.
        /// </summary>
        private GeoPoint _internalSearchPoint = new GeoPoint();  
        private bool isFiltered=false;
        private bool isRestricted = false;

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }


        /// <summary>
        /// Empty until SetLoadedState stores this object's serialized bytes during a read.
        /// </summary>
        protected byte[] _loadedState = new byte[] { };
        
        public CommonDataPointGroupBase()
        {
            // Because this virtual call runs from the base constructor, an override runs before
            // the subclass constructor body has executed.
            this.OverrideLoadedStateResponsibilityCheck();
        }
        
        /// <summary>
        /// True only when the runtime type is exactly CommonDataPointGroupBase. A subclass instance
        /// does not capture loaded state in SaveByteArray unless it overrides this property.
        /// </summary>
        protected virtual bool LoadedStateResponsibility
        {
            get
            {
                return this.GetType() == typeof(CommonDataPointGroupBase);
            }
        }

        #region fields
        string groupName = "";
        string groupComment = "";
        string groupModule = "";
        string groupKey = "";
        bool isActive = true;
        #endregion
        #region properties
        public string GroupName
        {
            get
            {
                return groupName;
            }
            set
            {
                groupName = value;
            }
        }
        public string GroupComment
        {
            get
            {
                return groupComment;
            }
            set
            {
                groupComment = value;
            }
        }

        public string GroupModule
        {
            get
            {
                return groupModule;
            }
            set
            {
                groupModule = value;
            }
        }

        public string GroupKey
        {
            get
            {
                return groupKey;
            }
            set
            {
                groupKey = value;
            }
        }
        public bool IsFiltered
        {
            get
            {
                return isFiltered;
            }
            set
            {
                isFiltered = value;
            }
        }
        public bool IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                isActive = value;
            }
        }
        public bool IsRestricted
        {
            get
            {
                return isRestricted;
            }
            set
            {
                isRestricted = value;
            }
        }

        /// <summary>
        /// Returns the stored array itself, so callers see the same bytes that SetLoadedState
        /// produced.
        /// </summary>
        public byte[] LoadedState
        {
            get
            {
                return this._loadedState;
            }
        }
        

        
        /// <summary>
        /// Read-only property-grid data for a group, filled by GetPropertyData with the group name
        /// and the point count.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyData : lorlaZa.graphicInteractivePropertyDataBase
        {
            public string _name;
            public int _pointcount = 0;

            public PropertyData()
            {
            }

            [ReadOnly(true)]
            [DisplayName("Bezeichnung")]
            [Category("Identifikation")]
            [Description("der Name der Punktgruppe")]
            public string Name
            {
                get
                {
                    return _name;
                } 
                set
                {
                    _name=value;
                }
            }

            [ReadOnly(true)]
            [Category("Statistik")]
            [Description("die Anzahl der Punkte")]
            [DisplayName("Anzahl Punkte")]
            public int Punktanzahl
            {
                get
                {
                    return _pointcount;
                }
                set
                {
                    _pointcount=value;
                }
            }
        }
        #endregion

        /// <summary>
        /// A new comparer instance is created on every access.
        /// </summary>
        public virtual System.Collections.Generic.IEqualityComparer<CommonDataPointGroupBase> SerializationEqualityComparer
        {
            get { return new CommonDataPointGroupBaseSerializationEquality(); }
        }
        protected class CommonDataPointGroupBaseSerializationEquality : BaseSerializationEquality<CommonDataPointGroupBase>
        {
            /// <summary>
            /// Equality covers only the comment, key, module, name, active flag and restricted
            /// flag. The reference ID and any points are not compared.
            /// </summary>
            public override bool Equals(CommonDataPointGroupBase x, CommonDataPointGroupBase y)
            {
                if (x.GroupComment != y.GroupComment) return false;
                if (x.GroupKey != y.GroupKey) return false;
                if (x.GroupModule != y.GroupModule) return false;
                if (x.GroupName != y.GroupName) return false;
                if (x.IsActive != y.IsActive) return false;
                if (x.IsRestricted != y.IsRestricted) return false;
                return true;
            }

            /// <summary>
            /// The hash comes from the GUID of the reference ID, not from the fields that Equals
            /// compares.
            /// </summary>
            public override int GetHashCode(CommonDataPointGroupBase obj)
            {
                return (obj.GetID().GetGUID().GetHashCode());
            }
        }

        /// <summary>
        /// These get-only auto-properties have no initializer and are not assigned in the
        /// constructor. They therefore return the default value of their enum type.
        /// </summary>
        public DrawOrderPriorities RearrangePriority
        {
            get;
        }
        public DrawOrderNodeDisplayTypes NodeDisplayType
        {
            get;
        }

        public DrawOrderGroupTypes DrawOrderGroupKey
        {
            get;
        }

        public string IF_GetNodeSortString()
        {
            return "";
        }

        public virtual System.Collections.Generic.List<CommonDataNamedPoint> GetPointList()
        {
            return new List<CommonDataNamedPoint>();
        }

        /// <summary>
        /// The restricted flag selects between the two icon names.
        /// </summary>
        public String GetNodeIconName()
        {
            if (isRestricted)
            {
                return "NamedPointGroupRestrictedIcon";
            }
            return "NamedPointGroupIcon";
        }

        public System.Guid IF_GetGuid()
        {
            return this.GetID().GetGUID();
        } 

        public string IF_GetPropertyName()
        {
            return groupName;
        }

        /// <summary>
        /// Only the edited action has a default undo comment; every other action gets an empty
        /// string.
        /// </summary>
        public virtual string IF_GetDefaultUndoComment(solsaBex.UndoAction action)
        {
            switch (action)
            {
                case UndoAction.edited:
                    return "Punktgruppe verschieben";
                default:
                    return "";
            }

        }
        /// <summary>
        /// The visibility flag is stored directly as isActive, and breakup is always set to false.
        /// </summary>
        public virtual void SetNodeVisibility(bool isVisible,solsaBex.isl_interface_commonData_ObjectNode node, out bool breakup, bool instantRedraw = false)
        {
            this.isActive = isVisible;
            breakup = false;
        }
        
        public virtual void RefreshNodeGraphic()
        {
        }

        /// <summary>
        /// The copy is made through SerializationTool, so it carries whatever
        /// DefineSerializationData reads and writes.
        /// </summary>
        public solsaBex.isl_interface_UndoObject IF_DeepClone()
        {
            CommonDataPointGroupBase me = SerializationTool.DeepClone(this);
            return me;
        }

        public bool IF_CheckItemBeforeAddedToRecycleBin()
        {
            return true;
        }

        /// <summary>
        /// If the module instance finds a tree node for this group, the undo item also records
        /// whether that node is visible. Otherwise isVisible keeps the value the item was
        /// constructed with.
        /// </summary>
        public garvotor_interface_BaseUndoItem IF_CreateUndoItem(string comment, UndoAction action = UndoAction.unknown)
        {
            PointgroupUndoItem result = new PointgroupUndoItem(this, comment, action);
            var ctrl = baseModuleInterface._Instance.GetPointgroupNode(this);
            if (ctrl != null) result.isVisible = ctrl.IsVisible;
            return result;
        }

        /// <summary>
        /// Only a CommonDataNamedPointGroupInternal supplies its own draw buffer; every other type
        /// gets a new, empty buffer.
        /// </summary>
        public DrawDataBuffer IF_Undo_GetDrawDataBuffer()
        {
            CommonDataNamedPointGroupInternal me = this as CommonDataNamedPointGroupInternal;
            if (me != null)
            {
                return me.GetDrawDataBuffer();
            }
            return new DrawDataBuffer();
        }


        public string GetTitle()
        {
            return "Punktgruppe:";
        }

        public string GetCaption()
        {
            return this.groupName;
        }
        

        /// <summary>
        /// Finds the root node by its type name in the current master project's node tree.
        /// </summary>
        public virtual isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetNodeByTypeName("PointgroupRootNode");
        }
        
        /// <summary>
        /// The fields per version are: 4 adds the restricted flag, the ID, a registration with the
        /// global reference tool, and the active flag; 3 is the same without the restricted flag; 2
        /// has only the active flag; any other version has none of these. The four strings then
        /// always follow in a fixed order. Reordering any step changes the byte layout and breaks
        /// data already written with that version.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(4);
            if (cb.SerializationVersion == 4)
            {
                cb.AddBool(ref isRestricted);
                cb.AddObject(_internalReferenceID);
                // The group registers itself with GlobalGUIDReferenceTool right after its
                // reference ID has been handled, in both version 4 and version 3.
                GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
                cb.AddBool(ref isActive);
            }
            else if (cb.SerializationVersion == 3)
            {
                SerializationInterface inter=cb.AddObject(_internalReferenceID);
                GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
                cb.AddBool(ref isActive);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddBool(ref isActive);
            }
            // The strings come after the version-specific fields in every branch.
            cb.AddString(ref groupName);
            cb.AddString(ref groupComment);
            cb.AddString(ref groupModule);
            cb.AddString(ref groupKey);
            // This is the final step, so on a read the captured bytes reflect all the fields read
            // above.
            this.SaveByteArray(cb);
        }
        
        /// <summary>
        /// Acts only in read mode and only when LoadedStateResponsibility is true. SetLoadedState
        /// serializes the object again, so the tool's current mode is then forced back to read
        /// before control returns to the ongoing read.
        /// </summary>
        protected virtual void SaveByteArray(SerializationCallback cb)
        {
            if (cb.IsReadMode())
            {
                if (this.LoadedStateResponsibility)
                {
                    this.SetLoadedState();
                    cb.CurrentTool.CurrentMode = caldero.SerializationTool.SerializationModeDef.SerializationModeRead;
                }
            }
        }

        /// <summary>
        /// Converts the object's present state to bytes with SerializationTool.GetBytes.
        /// </summary>
        internal void SetLoadedState()
        {
            this._loadedState = SerializationTool.GetBytes(this);
        }
        
        /// <summary>
        /// Reads the non-public instance property LoadedStateResponsibility by reflection on the
        /// runtime type.
        /// </summary>
        protected virtual void OverrideLoadedStateResponsibilityCheck()
        {
            PropertyInfo pi = this.GetType().GetProperty("LoadedStateResponsibility", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        }
        
        /// <summary>
        /// The base group holds no points. Counts are 0, lookups return null, and the setters and
        /// removers do nothing.
        /// </summary>
        public virtual int GetPointCount()
        {
            return 0;
        }

        public virtual CommonDataNamedPoint GetPointAt(int index)
        {
            return null;
        }
        
        public virtual void SetPointAt(CommonDataNamedPoint point, int index)
        {
        }
        public virtual int GetOriginalPointCount()
        {
            return 0;
        }

        public virtual CommonDataNamedPoint GetOriginalPointAt(int index)
        {
            return null;
        }
        
        public virtual void SetOriginalPointAt(CommonDataNamedPoint point, int index)
        {
        }

        public virtual CommonDataNamedPoint GetPointByName(string name)
        {
            return null;
        }
        
        public virtual CommonDataNamedPoint GetPointByGuid(Guid ID)
        {
            return null;
        }
        
        public virtual void RemovePoint(CommonDataNamedPoint point)
        {
        }

        public virtual void RemovePointByName(string name)
        {
        }

        public virtual void Transform(transformationDefinitionBase transform)
        {
        }
        public virtual void TransformProject(transformationDefinitionBase transform) {
        }

        public virtual bool GetCompleteGeoExtents(GeoExtents ext)
        {
            return false;
        }

        public virtual bool GetCompleteGeoExtents3D(GeoExtents3D ext)
        {
            return false;
        }

        public virtual CommonDataNamedPoint FindPoint(solsaBex.InterfacePointBase other)
        {
            return null;
        }
        public virtual CommonDataNamedPoint FindPointByName(string name)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty list, unlike GetPointList, so callers must check the
        /// result.
        /// </summary>
        public virtual List<CommonDataNamedPoint> GetValidPointlist()
        {
            return null;
        }

        /// <summary>
        /// Stores the coordinates in the shared search point, then delegates to the virtual
        /// overload, which returns null in this class.
        /// </summary>
        public CommonDataNamedPoint FindPoint2D(double xc, double yc)
        {
            this._internalSearchPoint.setCoord(xc, yc);
            return this.FindPoint2D(this._internalSearchPoint);
        }

        public virtual CommonDataNamedPoint FindPoint2D(solsaBex.InterfacePointBase other)
        {
            return null;
        }
        
        /// <summary>
        /// Public list that starts empty; this class never adds to it or reads from it.
        /// </summary>
        public List<CommonDataNamedPoint> deletedEasyGisPoints = new List<CommonDataNamedPoint>();
        internal virtual void ResetLoadedIds()
        {
        }
        
        public override string ToString()
        {
            return groupName;
        }


        #region IF_DRAWABLE

        virtual public bool drawObject(lorlaZa.localDisplayList GL)
        {
            return false;
        }
        #endregion        

        /// <summary>
        /// Builds one property group whose selected object is a new PropertyData. The point count
        /// comes from GetPointCount, so for a plain base group the grid shows 0.
        /// </summary>
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {

            graphicInteractivePropertyData result = new graphicInteractivePropertyData();
            graphicInteractivePropertyGroup result_group = new lorlaZa.graphicInteractivePropertyGroup();
            result.AddGroup(result_group);
            var prop = new PropertyData();
            result_group.SelectedObject = prop;
            prop.Name = this.GroupName;
            prop.Punktanzahl = this.GetPointCount();
            return result;
        }

        /// <summary>
        /// Feeds the points to the triangulation by index, from 0 to GetPointCount minus 1. For a
        /// base group the count is 0, so nothing is added.
        /// </summary>
        public void AddPointsForTriangulation(TriangulationTool triangulation)
        {
            int pointCount = this.GetPointCount();
            for (int i = 0; i < pointCount; i++)
            {
                CommonDataNamedPoint p = this.GetPointAt(i);
                // The returned local point is not kept.
                TriangulationTool.LocalPoint lp=triangulation.AddPoint(p);
            }
            
        }

        /// <summary>
        /// Copies the serialized contents from source into an existing target through
        /// SerializationTool.
        /// </summary>
        public static void CopyObjectDataFromTo(CommonDataPointGroupBase source, CommonDataPointGroupBase target)
        {
            SerializationTool.DeepCopyInsideFromTo(source, target);
        }
        
        /// <summary>
        /// Copies only the six base fields. The reference ID, the loaded state and any points are
        /// left unchanged.
        /// </summary>
        internal void CopyBaseDataFrom(CommonDataPointGroupBase edited)
        {
            groupComment = edited.groupComment;
            groupKey = edited.groupKey;
            groupModule = edited.groupModule;
            groupName = edited.groupName;
            isActive = edited.isActive;
            this.isRestricted = edited.isRestricted;
        }
    }
}
