/*
 * Splits the active area, line and point-symbol objects against the polygons of a set of
 * GARVOTOR_RK entries, and files the resulting copies into named object groups. The shared
 * singleton keeps three lists: the chosen RKs, their wrappers with collected results, and the
 * wrapped active objects. PerformCalculationToGroups stores the selection and runs
 * TaskCalculationToGroups. Its steps run in a fixed order. CheckTaskData loads the RK wrappers and
 * asks before overwriting groups, CalculationToGroupsStepOne clears the groups and calls
 * PerformCalculation, and CalculationToGroupsStepTwo refreshes the module UI. In
 * PerformCalculation each object wrapper first classifies itself against every RK polygon, then
 * creates copies or split pieces and attaches them to the RK wrappers through GM_WrapperLink
 * records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using dalnoRix;
using GeometrieManager;
using welteRa;
using torvaRel;
using lorlaZa;
using caldero;
using calvaTec.DataStructures;
using calvaTec;
using solsaBex;
using solvino.garvotor_taskManager;
using fenreNo;
using mitaZo;
using ixderen;




namespace briraVik.calvaTec.FunctionsEasyAZ
{
    /// <summary>
    /// Holds the calculation state shared by the task and the nested wrappers. The wrappers receive
    /// this instance as "tool" to reach CurrentUsedRK.
    /// </summary>
    public class GMToolEasyAZ
    {
        /// <summary>
        /// Created eagerly when the type is first used. The constructor is public, so further
        /// independent instances can still be made.
        /// </summary>
        private static GMToolEasyAZ _instance = new GMToolEasyAZ();
        public static GMToolEasyAZ _Instance
        {
            get { return GMToolEasyAZ._instance; }
        }

        /// <summary>
        /// Root of a three-level display tree (RK, original object, created objects) that only
        /// BuildNodeTree fills.
        /// </summary>
        private CommonDataObjectNode RootNode = new CommonDataObjectNode();

        /// <summary>
        /// Rebuilt only by LoadRelevantRK, which CheckTaskData calls. PerformCalculation relies on
        /// it already being loaded. Each wrapper's ConnectedObjects collects results until the
        /// wrappers are rebuilt.
        /// </summary>
        public List<RK_Wrapper> CurrentUsedRK = new List<RK_Wrapper>();

        /// <summary>
        /// Rebuilt at the start of every PerformCalculation, so fresh wrappers with empty
        /// connection and intersection lists are used on each run.
        /// </summary>
        public List<GM_WrapperBase> ActiveObjectList = new List<GM_WrapperBase>();
        /// <summary>
        /// Optional RK selection. When empty, LoadRelevantRK falls back to every RK in
        /// GARVOTOR_RKs._Instance.RKList.
        /// </summary>
        public List<GARVOTOR_RK> RKForCalculation = new List<GARVOTOR_RK>();

        public GMToolEasyAZ()
        {
        }

        public CommonDataObjectNode GetRootNode()
        {
            return RootNode;
        }

        

        /// <summary>
        /// Rebuilds the display tree from the results held in CurrentUsedRK, so it shows something
        /// only after a calculation has filled ConnectedObjects.
        /// </summary>
        public void BuildNodeTree()
        {
            Dictionary<GARVOTOR_RK, RK_Wrapper> worklist = new Dictionary<GARVOTOR_RK, RK_Wrapper>(new ReferenceEqualityComparer<GARVOTOR_RK>());
            // Clearing first keeps repeated calls from stacking duplicate RK nodes under the root.
            RootNode.SubObjectList.Clear();
            ///RK nodelist
            foreach (GM_WrapperBase gmWWB in ActiveObjectList)
            {
                gmContainerEasyAZ con = gmWWB.GetContainerAZ();
            }
            foreach (RK_Wrapper rkw in CurrentUsedRK)
            {
                CommonDataObjectNode rknode = new CommonDataObjectNode();
                rknode.InternalObject = rkw;
                rknode.DisplayName = rkw._RK._Name;
                RootNode.AddSubNode(rknode);
                // Split results produce one link per piece. An original cut into three pieces
                // inside the same RK therefore appears as three sibling nodes, each holding one
                // created object.
                foreach (GM_WrapperLink con in rkw.ConnectedObjects)
                {
                    CommonDataObjectNode connode = new CommonDataObjectNode();
                    connode.InternalObject = con.Original;
                    connode.DisplayName = con.Original.GMWork.gmObject.GetDisplayName();
                    rknode.AddSubNode(connode);
                    foreach (gmWorkObject gmWO in con.NewCreatedObjects)
                    {
                        CommonDataObjectNode gmnode = new CommonDataObjectNode();
                        gmnode.InternalObject = gmWO;
                        gmnode.DisplayName = gmWO.gmObject.GetDisplayName();
                        connode.AddSubNode(gmnode);
                    }
                }
            }
        }

        /// <summary>
        /// Registers the object's node with the module, rebuilds its data and then sets the info
        /// text. The text is the display name plus the position text, with a line break only when
        /// the name is non-empty. Example: an empty name yields just the position text.
        /// </summary>
        public static void AddObjectByNode(gmWorkObject gmWork)
        {
            CommonDataObjectNode node = gmModuleInterface._Instance.AddObjectNode(gmWork.gmNode, true);

            gmWork.gmObject.BuildObjectData();

            String displaytext2 = gmWork.gmObject.GetDisplayName(true);
            if (displaytext2.Length > 0)
                displaytext2 += Environment.NewLine;
            displaytext2 += PositionTextTool.GetPositionText(gmWork.gmNode);
            CommonDataInfoTextTool._Instance.ChangeText(displaytext2, gmWork.gmNode);

        }



        /// <summary>
        /// Each new RK_Wrapper builds its polygon wrappers in its constructor. Rebuilding the list
        /// discards all ConnectedObjects from earlier runs.
        /// </summary>
        public void LoadRelevantRK()
        {
            this.CurrentUsedRK.Clear();
            if (this.RKForCalculation.Any())
            {
                foreach (GARVOTOR_RK cisl_rk in this.RKForCalculation)
                {
                    this.CurrentUsedRK.Add(new GMToolEasyAZ.RK_Wrapper(cisl_rk));
                }
            }
            else
            {
                foreach (GARVOTOR_RK cisl_rk in GARVOTOR_RKs._Instance.RKList)
                {
                    this.CurrentUsedRK.Add(new GMToolEasyAZ.RK_Wrapper(cisl_rk));
                }
            }
        }
        /// <summary>
        /// Wraps each active work object by its runtime type. Objects of other types are silently
        /// left out.
        /// </summary>
        public void LoadActiveObjects()
        {
            ActiveObjectList.Clear();
            foreach (gmWorkObject gmWorkOject in gmModuleInterface._Instance.GetActiveWorkObjectList())
            {
                // Skips copies flagged by an earlier run, so results are never split again as if
                // they were source objects.
                if (gmWorkOject.gmObject.IsRKCalculationResult)
                    continue;
                
                if (gmWorkOject.gmObject is gmObjectArea)
                {
                    GM_WrapperAreaObject awo = new GM_WrapperAreaObject(gmWorkOject);
                    ActiveObjectList.Add(awo);
                }
                else if (gmWorkOject.gmObject is gmObjectLine)
                {
                    GM_WrapperLineObject lwo = new GM_WrapperLineObject(gmWorkOject);
                    ActiveObjectList.Add(lwo);
                }
                else if (gmWorkOject.gmObject is gmObjectPointsymbol)
                {
                    GM_WrapperPointSymbol psw = new GM_WrapperPointSymbol(gmWorkOject);
                    ActiveObjectList.Add(psw);
                }
            }
        }

        /// <summary>
        /// Runs in two passes. Every object is checked against every polygon of every RK before any
        /// object creates copies, so creation sees all of an object's hits at once. Example: with 2
        /// objects and 2 RKs of 3 polygons each, CheckPolygonRK is called 12 times.
        /// </summary>
        public void PerformCalculation()
        {

            this.LoadActiveObjects();

            foreach (GMToolEasyAZ.GM_WrapperBase cm_wrapperBase in this.ActiveObjectList)
            {
                foreach (GMToolEasyAZ.RK_Wrapper crk_Wrapper in this.CurrentUsedRK)
                {
                    foreach (GMToolEasyAZ.RK_Polygon_Wrapper crk_Polygon_Wrapper in crk_Wrapper.PolygonList)
                    {
                        cm_wrapperBase.CheckPolygonRK(crk_Wrapper, crk_Polygon_Wrapper);
                    }
                }
            }
            foreach (GMToolEasyAZ.GM_WrapperBase cm_wrapperBase2 in this.ActiveObjectList)
            {
                cm_wrapperBase2.PerformObjectCreation(this);
            }
        }


        /// <summary>
        /// Blocks until the background task has finished. An empty rklist leaves RKForCalculation
        /// empty, which makes LoadRelevantRK use all known RKs.
        /// </summary>
        public void PerformCalculationToGroups(List<GARVOTOR_RK> rklist)
        {
            this.RKForCalculation.Clear();
            if (rklist.Any())
            {
                RKForCalculation.AddRange(rklist);
            }
            TaskCalculationToGroups tmp = new TaskCalculationToGroups
            {
                CalculationTool = this
            };
            tmp.PerformAsBackgroundTaskAndWait();
        }

        /// <summary>
        /// Loads the RK wrappers and, for each RK whose named group already holds objects, asks for
        /// a Yes/No confirmation that the group may be deleted. RKs without a group or with an
        /// empty group are skipped silently. The first No stops the loop and returns false, so
        /// later RKs are not asked about. With no populated groups the result is true.
        /// </summary>
        public Boolean CheckTaskData()
        {
            this.LoadRelevantRK();
            Boolean result = true;
            foreach (RK_Wrapper crk_Wrapper in this.CurrentUsedRK)
            {
                gmObjectGroupData.gmObjectGroupNamed gmObjectGroupNamed = gmModuleInterface._Instance.GetGlobalObjectGroupData().GetGroupByName(crk_Wrapper._RK._Name);
                if (gmObjectGroupNamed == null)
                {
                    continue;
                }
                int nr = gmObjectGroupNamed.GetSubNodeCount();
                if (nr <= 0)
                    continue;
                string text = "";
                // Picks the singular wording for exactly one object. Example: nr = 3 produces the
                // plural text with the count 3.
                if (nr == 1)
                {
                    text = "Die bestehende Gruppe "+gmObjectGroupNamed.GetDisplayName()+" mit einem Objekt wird gelöscht";
                }
                else
                {
                    text = "Die bestehende Gruppe " + gmObjectGroupNamed.GetDisplayName() + " mit " + nr.ToString() + " Objekten wird gelöscht";
                }
                if (garvotorMessageBox.ShowMessage(text,"Löschen?", new DialogResult[]
                {
                    DialogResult.Yes,
                    DialogResult.No
                }, IconTypes.Frage, null) == DialogResult.No)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }


        /// <summary>
        /// Expects CurrentUsedRK to have been loaded by CheckTaskData in the same task run.
        /// </summary>
        public void CalculationToGroupsStepOne()
        {
            foreach (GMToolEasyAZ.RK_Wrapper crk_Wrapper in this.CurrentUsedRK)
            {
                
                //Delete all objects before i create it again. so i can rerun the methode without to create more an more same objects
                gmModuleInterface._Instance.GetGlobalObjectGroupData().ClearNamedGroup(crk_Wrapper._RK._Name);
            }
            // Only after the groups are cleared are the objects recalculated. The new copies are
            // then stamped and registered below.
            this.PerformCalculation();
            //Assign objects to rk
            foreach (GMToolEasyAZ.RK_Wrapper crk_Wrapper in this.CurrentUsedRK)
            {
                foreach (GMToolEasyAZ.GM_WrapperLink cm_WrapperLink in crk_Wrapper.ConnectedObjects)
                {
                    foreach (gmWorkObject gmWorkObject in cm_WrapperLink.NewCreatedObjects)
                    {
                        // Both the additional group name and the second name are set to the RK
                        // name. The plot frame name, Azid and FinalisationReal copied from the
                        // source are reset, so the copy carries none of those values.
                        string name = crk_Wrapper._RK._Name;
                        gmWorkObject.gmObject.AdditionalGroupName = name;
                        gmWorkObject.gmObject.SecondName = crk_Wrapper._RK._Name;
                        gmWorkObject.gmObject.SetPlotFrameName(string.Empty);
                        gmWorkObject.gmObject.getCalculationLink().Azid = string.Empty;
                        gmWorkObject.gmObject.getCalculationLink().FinalisationReal = DateTime.MinValue;
                        // Re-points the subtract links of all copies held by this RK before the
                        // current object's node and data are built.
                        crk_Wrapper.RefreshSubtractObjects();
                        CommonDataObjectNode commonDataObjectNode = gmModuleInterface._Instance.AddObjectNode(gmWorkObject.gmNode, true);
                        gmWorkObject.gmObject.BuildObjectData();
                        // Only objects with valid extents get a label text. Every object is still
                        // added to its group on the last step of the loop.
                        if (gmWorkObject.gmObject.GetExtents().IsValid())
                        {
                            string text = gmWorkObject.gmObject.GetDisplayName(true);
                            if (text.Length > 0)
                            {
                                text += Environment.NewLine;
                            }
                            text += global::calvaTec.PositionTextTool.GetPositionText(commonDataObjectNode);
                            // Objects without an internal line get a label only when they are
                            // point symbols. Any other such object gets no label text.
                            if (gmWorkObject.gmObject.GetInternalLine() == null)
                            {
                                gmObjectPointsymbol gmObjectPointsymbol = gmWorkObject.gmObject as gmObjectPointsymbol;
                                if (gmObjectPointsymbol != null)
                                {
                                    GeoPoint3D initial = new GeoPoint3D(gmObjectPointsymbol.InsertPoint);
                                    GeoPoint end = new GeoPoint();
                                    // The label point lies 3.0 from the insert point in direction
                                    // 2π, with a leader line drawn from the insert point.
                                    GeoTool.Get().CalculatePointVector(initial, 3.0, 2 * Math.PI, ref end);
                                    
                                    CommonDataInfoTextTool._Instance.AddTextDirectWithLine(text, commonDataObjectNode, end, initial, end);
                                }
                            }
                            else
                            {
                                GeoPoint geoPoint3D = new GeoPoint();
                                // For line-based objects the label is anchored at the midpoint of
                                // the first two vertices. It is offset 1.5 along the segment
                                // direction turned by −π/2, so it sits beside the first segment.
                                GeoTool.Get().CalculateMidPoint(gmWorkObject.gmObject.GetInternalLine().CommonLineObject.GetFirstVertex(), gmWorkObject.gmObject.GetInternalLine().CommonLineObject.GetSecondVertex(), ref geoPoint3D);
                                GeoPoint geoPoint3D2 = new GeoPoint();
                                double azimut = GeoTool.Get().PointDirection(gmWorkObject.gmObject.GetInternalLine().CommonLineObject.GetFirstVertex(), gmWorkObject.gmObject.GetInternalLine().CommonLineObject.GetSecondVertex());
                                GeoTool.Get().CalculatePointVector(geoPoint3D, 1.5, azimut - Math.PI / 2.0, ref geoPoint3D2);
                                CommonDataInfoTextTool._Instance.AddTextDirectWithLine(text, commonDataObjectNode, geoPoint3D2, geoPoint3D, geoPoint3D2);
                            }
                        }
                        global::calvaTec.gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(gmWorkObject.gmNode);
                    }
                }
            }
        }

        /// <summary>
        /// Reloads and redraws the module nodes and the group control. The task calls this after
        /// its main step even when the user cancelled.
        /// </summary>
        public void CalculationToGroupsStepTwo()
        {
            gmModuleUI._Instance.ReloadNodes();
            gmModuleInterface._Instance.RefreshCompleteNodes();
            gmModuleInterface._Instance.RefreshBufferedNodes();
            gmModuleInterface._Instance.RefreshModuleGraphic();
            gmModuleUI._Instance.CallReloadGroupControl();
        }
        /// <summary>
        /// Returns a new node filled by a deep copy of sourcenode. The source node itself is left
        /// unchanged.
        /// </summary>
        public CommonDataObjectNode CreateCopyByNode(CommonDataObjectNode sourcenode)
        {
            CommonDataObjectNode result = new CommonDataObjectNode();
            SerializationTool.DeepCopyInsideFromTo(sourcenode, result);
            return result;
        }

        public gmWorkObject CreateCopyByWorkobject(gmWorkObject source)
        {
            gmWorkObject result = new gmWorkObject();
            
            return result;
        }


        public void PerformLineObject(gmObjectLine gmline)
        {

        }

        public void PerformAreaObject(gmObjectArea gmarea)
        {
           
        }
        public void PerformPointsymbolObject(gmObjectPointsymbol gmpoint)
        {

        }




        /// <summary>
        /// Pairs one RK with its polygon wrappers and with the objects assigned to it during a
        /// calculation.
        /// </summary>
        public class RK_Wrapper : SerializationInterface
        {
            public GARVOTOR_RK _RK;
            /// <summary>
            /// Built from _RK._PolygonList, one wrapper per polygon, in the same order.
            /// </summary>
            public List<RK_Polygon_Wrapper> PolygonList = new List<RK_Polygon_Wrapper>();

            /// <summary>
            /// Filled by the object wrappers' PerformObjectCreation and read by BuildNodeTree and
            /// CalculationToGroupsStepOne.
            /// </summary>
            public List<GM_WrapperLink> ConnectedObjects = new List<GM_WrapperLink>();

            public RK_Wrapper(GARVOTOR_RK rk)
            {
                _RK = rk;
                CreatePolygonData();
            }

            /// <summary>
            /// Clears first, so calling it again replaces the polygon wrappers instead of appending
            /// to them.
            /// </summary>
            public void CreatePolygonData()
            {

                PolygonList.Clear();
                foreach (GARVOTOR_RK_Polygon rkp in _RK._PolygonList)
                {
                    RK_Polygon_Wrapper rkw = new RK_Polygon_Wrapper(rkp);
                    PolygonList.Add(rkw);
                }
            }

            /// <summary>
            /// True as soon as any polygon contains the point. An RK without polygons never
            /// contains a point.
            /// </summary>
            public Boolean CheckPointInside(InterfacePointBase point)
            {
                foreach (RK_Polygon_Wrapper crk_Polygon_Wrapper in this.PolygonList)
                {
                    if (crk_Polygon_Wrapper.InsideTool.CheckPointInside(point))
                    {
                        return true;
                    }
                }
                return false;
            }

            public override string ToString()
            {
                return _RK._Name;
            }
            /// <summary>
            /// Writes version 1, then the RK reference, then the polygon list. ConnectedObjects is
            /// not part of the serialized data.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                this._RK = cb.AddObjectNullable<global::welteRa.GARVOTOR_RK>(this._RK);
                cb.AddGenericObjectList(this.PolygonList);
            }


            /// <summary>
            /// Matches by reference against each link's original gmObject and returns the first
            /// hit, or null when no link matches.
            /// </summary>
            public GM_WrapperLink FindConnectedObject(gmObjectBase gmobj)
            {
                foreach (GM_WrapperLink cm_WrapperLink in this.ConnectedObjects)
                {
                    if (gmobj == cm_WrapperLink.Original.GMWork.gmObject)
                        return cm_WrapperLink;
                }
                return null;
            }

            /// <summary>
            /// For every copy held by this RK, each subtract link whose target is an original also
            /// linked to this RK is re-pointed to that link's first created copy. Example: copy A'
            /// subtracts B, and the RK holds B with copies B1 and B2, so the link is set to B1.
            /// Null targets and targets outside the RK stay as they are.
            /// </summary>
            public void RefreshSubtractObjects()
            {
                foreach (GM_WrapperLink cm_WrapperLink in this.ConnectedObjects)
                {
                    foreach (gmWorkObject gmWorkObject in cm_WrapperLink.NewCreatedObjects)
                    {
                        
                        foreach (gmObjectLink gmObjectLink in gmWorkObject.gmObject.SubtractObjectLinkList)
                        {
                            gmObjectBase @object = gmObjectLink.GetObject();
                            if (@object != null)
                            {
                                GM_WrapperLink cm_WrapperLink2 = this.FindConnectedObject(@object);
                                if (cm_WrapperLink2 != null && cm_WrapperLink2.NewCreatedObjects.Count > 0)
                                {
                                    gmObjectLink.SetLink(cm_WrapperLink2.NewCreatedObjects.First<gmWorkObject>().gmObject);
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Caches two geometric forms of one RK polygon's outer ring: a point-in-polygon tool and a
        /// connected curve used for intersections and boolean cuts.
        /// </summary>
        public class RK_Polygon_Wrapper : SerializationInterface
        {
            public GARVOTOR_RK_Polygon _RK_Polygon;
            public GeoToolInside InsideTool;
            public GeoConnectedCurve CutCurve;

            public RK_Polygon_Wrapper(GARVOTOR_RK_Polygon rkp)
            {
                _RK_Polygon = rkp;
                CreateInside();
            }

            /// <summary>
            /// Only the polygon reference is written. InsideTool and CutCurve are not serialized.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                _RK_Polygon = cb.AddObjectNullable<global::welteRa.GARVOTOR_RK_Polygon>(_RK_Polygon);

            }

            /// <summary>
            /// Builds both helpers from _Umring and replaces any earlier instances.
            /// </summary>
            public void CreateInside()
            {
               
                InsideTool = new GeoToolInside();
                bool result = InsideTool.AddLine(_RK_Polygon._Umring.CreatePolyline2D());
                CutCurve = _RK_Polygon._Umring.CreateGeoConnectedCurve();
                

            }
        }




        /// <summary>
        /// Links one original object wrapper to the work objects created from it for one RK.
        /// </summary>
        public class GM_WrapperLink
        {
            public GM_WrapperBase Original;

            public List<gmWorkObject> NewCreatedObjects = new List<gmWorkObject>();

            public GM_WrapperLink()
            {
            }

            public GM_WrapperLink(GM_WrapperBase orig)
            {
                this.Original = orig;
            }
        }


        /// <summary>
        /// Common base for the per-type wrappers. Its CheckPolygonRK and PerformObjectCreation do
        /// nothing, so the subclasses supply the behaviour.
        /// </summary>
        public abstract class GM_WrapperBase : SerializationInterface, garvotor_interface_drawable
        {
            /// <summary>
            /// NotConnected is the default value. The point-symbol wrapper relies on that for its
            /// unset state. Area and line wrappers record only PartlyInside or CompleteInside
            /// entries.
            /// </summary>
            public enum RKConnectionType
            {
                NotConnected,
                PartlyInside,
                CompleteInside
            }

            public gmWorkObject GMWork;

            public GM_WrapperBase()
            {
            }

            public GM_WrapperBase(gmWorkObject gmw)
            {
                GMWork = gmw;
            }

            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                this.GMWork = cb.AddObjectNullable<global::calvaTec.gmWorkObject>(this.GMWork);
            }

            /// <summary>
            /// Called once per RK polygon during PerformCalculation, before PerformObjectCreation.
            /// </summary>
            public virtual void CheckPolygonRK(RK_Wrapper rk, RK_Polygon_Wrapper rkp)
            {
            }

            public virtual void PerformObjectCreation(GMToolEasyAZ tool)
            {
            }

            public gmContainerEasyAZ GetContainerAZ()
            {
                return GMWork.gmObject.getContainerEasyAZ();
            }

            /// <summary>
            /// Draws the wrapped work object. The method itself reports true.
            /// </summary>
            public bool drawObject(localDisplayList graphiclist)
            {
                bool result = GMWork.drawObject(graphiclist);
                

                return true;
            }
        }

        /// <summary>
        /// Records one hit of an area against one RK polygon and the kind of hit.
        /// </summary>
        public class GMAREA_RK_Connection
        {
            public GM_WrapperBase.RKConnectionType ConnectionTypeRK;
            public RK_Wrapper ConnectedRK;
            public RK_Polygon_Wrapper ConnectedPolygonRK;
            public GMAREA_RK_Connection()
            {
            }

            public GMAREA_RK_Connection(RK_Wrapper rk, RK_Polygon_Wrapper rkpoly, GM_WrapperBase.RKConnectionType conntype)
            {
                this.ConnectedRK = rk;
                this.ConnectedPolygonRK = rkpoly;
                this.ConnectionTypeRK = conntype;
            }
        }

        /// <summary>
        /// Wraps an area object. Each polygon hit becomes its own connection entry, so one area can
        /// yield several copies or pieces per run.
        /// </summary>
        public class GM_WrapperAreaObject : GM_WrapperBase
        {
            public gmObjectArea AreaObject;

            /// <summary>
            /// An area crossing two polygons of the same RK gets two PartlyInside entries, and each
            /// is split separately.
            /// </summary>
            public List<GMAREA_RK_Connection> RKConnectionList = new List<GMAREA_RK_Connection>();

            public GM_WrapperAreaObject()
            {

            }

            /// <summary>
            /// The cast throws for non-area objects. LoadActiveObjects only passes gmObjectArea
            /// instances here.
            /// </summary>
            public GM_WrapperAreaObject(gmWorkObject gmw) : base(gmw) 
            {
                GMWork = gmw;
                AreaObject = (gmObjectArea)gmw.gmObject;
            }

            /// <summary>
            /// Writes this class's version and then the base data. AreaObject and RKConnectionList
            /// are not serialized.
            /// </summary>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
                
            }

            /// <summary>
            /// If the area outline and the polygon outline intersect, the hit is PartlyInside.
            /// Otherwise the area counts as CompleteInside only when its gravity point can be
            /// computed and lies inside the polygon. Otherwise nothing is recorded.
            /// </summary>
            public override void CheckPolygonRK(RK_Wrapper rk, RK_Polygon_Wrapper rkp)
            {
                GeoToolIntersection geoToolIntersection = new GeoToolIntersection();
                geoToolIntersection.SetData(AreaObject.InternalLine.CommonLineObject.CreatePolyline2D(), rkp.CutCurve.CreatePolyline());
                if (geoToolIntersection.Perform())
                {
                    RKConnectionList.Add(new GMAREA_RK_Connection(rk, rkp, RKConnectionType.PartlyInside));
                }
                else
                {
                    GeoPoint geoPoint = new GeoPoint();
                    if (AreaObject.InternalLine.CommonLineObject.CreatePolyline2D().CalculateGravityPoint(ref geoPoint) && rkp.InsideTool.CheckPointInside(geoPoint))
                    {
                        RKConnectionList.Add(new GMAREA_RK_Connection(rk, rkp, RKConnectionType.CompleteInside));
                    }
                }
            }

            /// <summary>
            /// A CompleteInside hit yields one whole deep copy, flagged as a result. A PartlyInside
            /// hit is cut by SplitObject. An exception is shown in a message box and the loop goes
            /// on with the next connection.
            /// </summary>
            public override void PerformObjectCreation(GMToolEasyAZ tool)
            {
                foreach (GMAREA_RK_Connection gmarea_RK_Connection in RKConnectionList)
                {
                    try
                    {
                        if (gmarea_RK_Connection.ConnectionTypeRK == RKConnectionType.CompleteInside)
                        {
                            GM_WrapperLink cm_WrapperLink = new GM_WrapperLink(this);
                            gmWorkObject gmWorkObject = new gmWorkObject();
                            SerializationTool.DeepCopyInsideFromTo(GMWork, gmWorkObject);

                            cm_WrapperLink.NewCreatedObjects.Add(gmWorkObject);
                            gmWorkObject.gmObject.IsRKCalculationResult = true;
                            gmarea_RK_Connection.ConnectedRK.ConnectedObjects.Add(cm_WrapperLink);
                        }
                        else if (gmarea_RK_Connection.ConnectionTypeRK == RKConnectionType.PartlyInside)
                        {
                            this.SplitObject(tool, gmarea_RK_Connection);
                        }
                    }
                    catch (Exception ex)
                    {
                        DialogResult dialogResult = garvotorMessageBox.ShowMessage("Ein unerwarteter Fehler ist aufgetreten: " + ex.Message, null);
                        
                    }
                }
            }

            /// <summary>
            /// Runs a Difference operation with the area outline and the polygon outline, using the
            /// area's calculation triangulation. It then keeps only result contours lying on the
            /// polygon's side.
            /// </summary>
            private void SplitObject(GMToolEasyAZ tool, GMAREA_RK_Connection rkcon)
            {
                CommonDataNamedLine commonDataNamedLine = new CommonDataNamedLine();
                commonDataNamedLine.CreateByConnectedCurve(rkcon.ConnectedPolygonRK.CutCurve);

                GeoToolBoolean2D geoToolBoolean2D = new GeoToolBoolean2D();
                geoToolBoolean2D.AddCurve(AreaObject.GetCommonDataNamedLine(), true);
                geoToolBoolean2D.AddCurve(commonDataNamedLine, true);
                geoToolBoolean2D.BooleanOperation = GeoToolBoolean2D.BooleanOperationDef.Difference;

                geoToolBoolean2D.SetVertexCutTriangulation(AreaObject.CalculationTriangulation);
                
                if (geoToolBoolean2D.PerformOperation())
                {
                    foreach (GeoToolBoolean2D.ResultContourContainer resultContourContainer in geoToolBoolean2D.ResultOjectList)
                    {
                        GeoObjectPolyline geoObjectPolyline = resultContourContainer.CreatePolyline();
                        // Orienting the contour positively fixes which side the +π/2 offset below
                        // points to, so the inside test checks the same side for every contour.
                        geoObjectPolyline.SetToPositiveDirection();
                        Boolean isinside = true;
                        GeoPoint dirpoint = new GeoPoint();
                        // Pairs PL[i-1] and PL[i], so a polyline with n points has n−1 edges
                        // tested. Each edge is tested at a point 0.001 off its midpoint, and the
                        // first test outside the polygon rejects the whole contour.
                        for (int i = 1; i < geoObjectPolyline.PL.Count; i++)
                        {
                            GeoPoint currentpoint = geoObjectPolyline.PL[i-1];
                            GeoPoint nextpoint = geoObjectPolyline.PL[i];
                            double richtung = GeoTool.Get().PointDirection(currentpoint, nextpoint) + Math.PI/2;

                            GeoTool.Get().CalculateMidPoint(currentpoint, nextpoint, ref dirpoint);
                            GeoTool.Get().CalculatePointVector(dirpoint, 0.001, richtung, ref dirpoint);
                            if (!rkcon.ConnectedPolygonRK.InsideTool.CheckPointInside(dirpoint))
                            {
                                isinside = false;
                                break;
                            }
                        }

                        if (isinside)
                        {
                            GM_WrapperLink cm_WrapperLink = new GM_WrapperLink(this);
                            gmWorkObject gmWorkObject = new gmWorkObject();
                            SerializationTool.DeepCopyInsideFromTo(GMWork, gmWorkObject);

                            gmWorkObject.gmObject.IsRKCalculationResult = true;

                            // The copy starts as a full duplicate, then its outline is replaced by
                            // the contour's vertices and closed, leaving one piece per accepted
                            // contour.
                            gmWorkObject.gmObject.GetInternalLine().Clear();
                            gmWorkObject.gmObject.GetInternalLine().AddPointsByBooleanVertices(gmWorkObject.gmObject, resultContourContainer.ResultVertices);
                            gmWorkObject.gmObject.GetInternalLine().CommonLineObject.Close();

                            
                            cm_WrapperLink.NewCreatedObjects.Add(gmWorkObject);
                            if (!rkcon.ConnectedRK.ConnectedObjects.Contains(cm_WrapperLink))
                            {
                                rkcon.ConnectedRK.ConnectedObjects.Add(cm_WrapperLink);
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Records a line's whole-object hit on one RK polygon. Crossings are stored separately as
        /// stations.
        /// </summary>
        public class GMLINE_RK_Connection
        {
            public RK_Wrapper ConnectedRK;
            public RK_Polygon_Wrapper ConnectedPolygonRK;
            public GM_WrapperBase.RKConnectionType ConnectionTypeRK;
            public GMLINE_RK_Connection()
            {
            }

            public GMLINE_RK_Connection(RK_Wrapper rk, RK_Polygon_Wrapper rkpoly, GM_WrapperBase.RKConnectionType conntype)
            {
                this.ConnectedRK = rk;
                this.ConnectedPolygonRK = rkpoly;
                this.ConnectionTypeRK = conntype;
            }
        }



        /// <summary>
        /// Wraps a line object. The axis definition supplies stations and points along the line,
        /// and CutCurve is intersected with the polygon outlines.
        /// </summary>
        public class GM_WrapperLineObject : GM_WrapperBase
        {
            private EQPAxisTool.EQPTAxisDef MainAxisDef;

            private gmObjectLine LineObject;
            private GeoConnectedCurve CutCurve;

            /// <summary>
            /// Crossings accumulate over all RKs and polygons, so the line is later cut at every
            /// polygon boundary it meets.
            /// </summary>
            private List<Intersection> IntersectionList = new List<Intersection>();
            private List<GMLINE_RK_Connection> RKConnectionList = new List<GMLINE_RK_Connection>();

            public GM_WrapperLineObject(gmWorkObject gmw) : base(gmw)
            {
                

                LineObject = (gmObjectLine)gmw.gmObject;
                MainAxisDef = new EQPAxisTool.EQPTAxisDef();
                LineObject.InternalLine.CommonLineObject.AddLineDataToAxis(MainAxisDef);
                CutCurve = LineObject.InternalLine.CommonLineObject.CreateGeoConnectedCurve();
                


            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
                
            }

            /// <summary>
            /// Fills point with the line's centre point and returns whether that succeeded.
            /// </summary>
            public Boolean GetCenterPointOnLine(GeoPoint3D point)
            {
                return MainAxisDef.GetCenterPoint3D(point);
            }

            /// <summary>
            /// Stores each crossing with its station on the axis, and drops crossings whose station
            /// cannot be found. Only when there is no crossing at all is the centre point tested,
            /// which makes the line CompleteInside for this polygon.
            /// </summary>
            public override void CheckPolygonRK(RK_Wrapper rk, RK_Polygon_Wrapper rkp)
            {
                GeoToolIntersection geoToolIntersection = new GeoToolIntersection();
                geoToolIntersection.SetData(CutCurve, rkp.CutCurve);
                if (geoToolIntersection.Perform())
                {
                    for (int i = 0; i < geoToolIntersection.GetCutCount(); i++)
                    {
                        Intersection intersection = new Intersection();
                        intersection.CutPoint.set(geoToolIntersection.GetCutPoint(i));
                        double station;
                        if (MainAxisDef.GetStationByPoint(intersection.CutPoint, out station, false))
                        {
                            intersection.Station = station;
                            IntersectionList.Add(intersection);
                        }
                    }
                    
                }
                else
                {

                    GeoPoint3D center = new GeoPoint3D();
                    if (GetCenterPointOnLine(center) && rkp.InsideTool.CheckPointInside(center))
                    {
                        RKConnectionList.Add(new GMLINE_RK_Connection(rk, rkp, RKConnectionType.CompleteInside));
                    }
                }
            }

            /// <summary>
            /// Makes whole copies for CompleteInside hits, then cuts the line between consecutive
            /// sorted stations. Example: length 100 and stations 30 and 70 give the sections
            /// 0.001–30, 30–70 and 70–99.999. One try covers everything, so an exception ends all
            /// remaining sections.
            /// </summary>
            public override void PerformObjectCreation(GMToolEasyAZ tool)
            {
                try
                {
                    foreach (GMLINE_RK_Connection gmline_RK_Connection in RKConnectionList.Where(rkcon => rkcon.ConnectionTypeRK == RKConnectionType.CompleteInside))
                    {
                        GM_WrapperLink cm_WrapperLink = new GM_WrapperLink(this);
                        gmWorkObject gmWorkObject = new gmWorkObject();
                        SerializationTool.DeepCopyInsideFromTo(GMWork, gmWorkObject);

                        cm_WrapperLink.NewCreatedObjects.Add(gmWorkObject);
                        gmWorkObject.gmObject.IsRKCalculationResult = true;
                        gmline_RK_Connection.ConnectedRK.ConnectedObjects.Add(cm_WrapperLink);
                    }
                    if (this.IntersectionList.Count > 0)
                    {
                        this.IntersectionList.Sort();
                        this.SplitObjectSectionWithCheck(tool, 0.001, this.IntersectionList.First<Intersection>().Station);
                        for (int i = 1; i < this.IntersectionList.Count; i++)
                        {
                            this.SplitObjectSectionWithCheck(tool, this.IntersectionList[i - 1].Station, this.IntersectionList[i].Station);
                        }
                        this.SplitObjectSectionWithCheck(tool, this.IntersectionList.Last<Intersection>().Station, this.MainAxisDef.GetAxisLength() - 0.001);
                    }
                }
                catch (Exception ex)
                {
                    DialogResult dialogResult = garvotorMessageBox.ShowMessage("Ein unerwarteter Fehler ist aufgetreten: " + ex.Message, null);
                }
            }

            /// <summary>
            /// Sections shorter than 0.001 are skipped, which also drops the empty section between
            /// two equal stations. The section's midpoint station is tested against the RKs.
            /// Example: stations 30 and 70 give the midpoint 50. If no RK contains that point,
            /// nothing is split.
            /// </summary>
            private void SplitObjectSectionWithCheck(GMToolEasyAZ tool, double startstation, double endstation)
            {
                if (Math.Abs(endstation - startstation) < 0.001)
                {
                    return;
                }
                double station2 = (endstation - startstation) / 2.0 + startstation;
                RK_Wrapper rk_Wrapper = null;
                GeoPoint3D geoPoint3D = new GeoPoint3D();
                if (this.MainAxisDef.GetPoint3D(station2, 0.0, 0.0, ref geoPoint3D))
                {
                    foreach (RK_Wrapper rk_Wrapper2 in tool.CurrentUsedRK)
                    {
                        if (rk_Wrapper2.CheckPointInside(geoPoint3D))
                        {
                            rk_Wrapper = rk_Wrapper2;
                            break;
                        }
                    }
                }
                if (rk_Wrapper == null)
                {
                    return;
                }
                gmToolEasyAZ_Line gmToolEasyAZ_Line = new gmToolEasyAZ_Line();
                gmToolEasyAZ_Line.SetData(GMWork);
                // The found RK only decides whether to split. The pieces are assigned afterwards
                // by their own centre points in AddNewLineObjectToRK.
                gmToolEasyAZ_Line.PerformSplitOnStationsToSegment(startstation, endstation);
                gmToolEasyAZ_Line.CreateAllNewObjects();
                if (gmToolEasyAZ_Line.ResultONE != null)
                {
                    gmToolEasyAZ_Line.ResultONE.gmObject.BuildObjectData();
                    gmToolEasyAZ_Line.ResultONE.gmObject.IsRKCalculationResult = true;
                    this.AddNewLineObjectToRK(tool, gmToolEasyAZ_Line.ResultONE);
                }
                if (gmToolEasyAZ_Line.ResultTWO != null)
                {
                    gmToolEasyAZ_Line.ResultTWO.gmObject.BuildObjectData();
                    gmToolEasyAZ_Line.ResultTWO.gmObject.IsRKCalculationResult = true;
                    this.AddNewLineObjectToRK(tool, gmToolEasyAZ_Line.ResultTWO);
                }
            }

            /// <summary>
            /// Adds the piece to every RK with a polygon containing the piece's centre. With
            /// overlapping RKs the same work object is linked into each, through separate links.
            /// </summary>
            public void AddNewLineObjectToRK(GMToolEasyAZ tool, gmWorkObject lineobj)
            {
                
                EQPAxisTool.EQPTAxisDef eQPTAxisDef = new EQPAxisTool.EQPTAxisDef();
                lineobj.gmObject.GetInternalLine().CommonLineObject.AddLineDataToAxis(eQPTAxisDef);
                GeoPoint3D center = new GeoPoint3D();
                if (eQPTAxisDef.GetCenterPoint3D(center))
                {
                    foreach (RK_Wrapper rk_Wrapper in tool.CurrentUsedRK)
                    {
                        if (rk_Wrapper.PolygonList.Any((p) => p.InsideTool.CheckPointInside(center)))
                        {
                            GM_WrapperLink cm_WrapperLink = new GM_WrapperLink(this);

                            cm_WrapperLink.NewCreatedObjects.Add(lineobj);
                            rk_Wrapper.ConnectedObjects.Add(cm_WrapperLink);
                        }
                    }
                }
            }

            /// <summary>
            /// Orders crossings by station alone, so List.Sort arranges them along the line.
            /// </summary>
            public class Intersection : IComparable<Intersection>
            {
                public double Station;

                public GeoPoint CutPoint = new GeoPoint();

                public Intersection()
                {
                }

                public int CompareTo(Intersection other)
                {
                    return this.Station.CompareTo(other.Station);
                }
            }
        }

        /// <summary>
        /// Wraps a point symbol, which is assigned to at most one RK per run.
        /// </summary>
        public class GM_WrapperPointSymbol : GM_WrapperBase
        {
            private gmObjectPointsymbol PointObject;
            public RK_Wrapper ConnectedRK;

            public RKConnectionType ConnectionTypeRK;

            public GM_WrapperPointSymbol()
            {
            }

            public GM_WrapperPointSymbol(gmWorkObject gmw) : base(gmw)
            {
                this.PointObject = (gmObjectPointsymbol)gmw.gmObject;
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }

            public override void CheckPolygonRK(RK_Wrapper rk, RK_Polygon_Wrapper rkp)
            {
                // Once inside, later polygons are ignored, so the first hit in CurrentUsedRK and
                // polygon order wins.
                if (this.ConnectionTypeRK == RKConnectionType.CompleteInside)
                {
                    return;
                }
                if (rkp.InsideTool.CheckPointInside(this.PointObject.InsertPoint))
                {
                    this.ConnectionTypeRK = RKConnectionType.CompleteInside;
                    this.ConnectedRK = rk;
                }
            }

            /// <summary>
            /// Creates one flagged deep copy for the RK found during checking. An unconnected
            /// symbol creates nothing.
            /// </summary>
            public override void PerformObjectCreation(GMToolEasyAZ tool)
            {
                if (this.ConnectionTypeRK == RKConnectionType.CompleteInside)
                {
                    GM_WrapperLink cm_WrapperLink = new GM_WrapperLink(this);
                    gmWorkObject gmWorkObject = new gmWorkObject();
                    SerializationTool.DeepCopyInsideFromTo(GMWork, gmWorkObject);
                    gmWorkObject.gmObject.IsRKCalculationResult = true;
                    cm_WrapperLink.NewCreatedObjects.Add(gmWorkObject);
                    if (!ConnectedRK.ConnectedObjects.Contains(cm_WrapperLink))
                    {
                        ConnectedRK.ConnectedObjects.Add(cm_WrapperLink);
                    }
                }
            }
        }

        /// <summary>
        /// Connects the calculation to the task manager's three stages: confirmation, main
        /// calculation, and UI refresh.
        /// </summary>
        public class TaskCalculationToGroups : taskDescriptionBase
        {
            public GMToolEasyAZ CalculationTool;

            public override void EventBeforeTaskPerforming()
            {
                // Runs the confirmation dialogs here. A No marks the task as cancelled by the
                // user.
                if (!this.CalculationTool.CheckTaskData())
                {
                    base.SetTaskStateCancelledByUser();
                }
            }

            public override void EventTaskPerformingMainfunction()
            {
                // A cancelled task skips the calculation, but EventAfterTaskPerforming still runs
                // the refresh.
                if (base.IsTaskCancelled())
                {
                    return;
                }
                this.CalculationTool.CalculationToGroupsStepOne();
            }

            public override void EventAfterTaskPerforming()
            {
                this.CalculationTool.CalculationToGroupsStepTwo();
            }
        }
    }
}
