/*
 * Computes vertical cross-sections along a polyline cut definition through terrain horizons,
 * through the horizon pairs of volume cut definitions, and through module volume objects, and then
 * draws the results. PerformFunction produces 3D cut points with stations for each horizon.
 * PerformFunctionWithSegmentsOnly produces station/height line segments and also runs plane cuts
 * on the volume objects held by calculateModuleTriangulationCuts. Both methods read the cut
 * objects and segments from currentCutDef and store their output in ResultDataList, which
 * PerformCreateCutGraphic later draws. The volume tool is filled by LoadModuleData(), by the
 * StartLoadModuleData, LoadModuleData(module), StopLoadModuleData sequence, or lazily by the
 * AddCutObject methods; volumes are cut only while it is non-null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using GeometrieManager;
using ixderen;
using zendaZa;
using zendaZa.torvaRel;
using torvaRel;
using solsaBex;
using bridaVik.DataStructures;
using solvino.lorlaZa.GraphicTools;
using lorlaZa;
using ralvelin;
using caltaBex;
using telsaLor;
using zalroRia;

namespace bridaVik.FunctionHorizonCut
{
    /// <summary>
    /// Implements isl_interface_dgmFunctionFreeCut. The current definition, the result lists,
    /// MinimumValueZ and the volume tool are instance state shared by all calls, and each Perform
    /// method rebuilds or updates that state.
    /// </summary>
    public class dgmFunctionFreeCut:isl_interface_dgmFunctionFreeCut
    {
        /// <summary>
        /// Holds the cut line, its segments, the optional axis point and the list of objects to
        /// cut. PerformSingleCut and SetCutDefinition replace it wholesale.
        /// </summary>
        private dgmFreeCutDefinition currentCutDef;

        /// <summary>
        /// PerformFunction overwrites this for each volume cut definition from its ResultMode, so
        /// after a run it holds the value chosen for the last dgmCutDefinition processed. When
        /// true, the red Abtrag pair is cut.
        /// </summary>
        public bool FlagUseAbtrag=true;

        /// <summary>
        /// Handled like FlagUseAbtrag: it is set true only for ResultMode AUFTRAG or BOTH, and only
        /// then is the green Auftrag pair cut.
        /// </summary>
        public bool FlagUseAuftrag = true;

        /// <summary>
        /// Lowest Z met by a segment cut or a volume plane cut. It is reset to Double.MaxValue at
        /// the start of PerformFunctionWithSegmentsOnly, so it stays MaxValue when nothing is hit.
        /// It is also handed to the cut view.
        /// </summary>
        public double MinimumValueZ = Double.MaxValue;

        /// <summary>
        /// Flat list of every horizon entry PerformFunction must cut. The same entry objects sit
        /// inside the compounds of ResultDataList, so cutting them here fills the results in place.
        /// </summary>
        private List<CutResultStationHorizon> CalculateHorizonEntryList = new List<CutResultStationHorizon>();

        /// <summary>
        /// Output of both perform methods: one compound per plain horizon and up to two area
        /// compounds per volume cut definition. Each compound is tagged with the selection it came
        /// from.
        /// </summary>
        public List<CutResultStationCompound> ResultDataList =new List<CutResultStationCompound>();

        public dgmFreeCutDefinition CurrentCutDef
        {
            get { return currentCutDef; }
            set { currentCutDef = value; }
        }

        /// <summary>
        /// Rebuilds both lists from scratch, then cuts every collected horizon entry. Returns true
        /// if at least one PerformHorizonCut call reported true.
        /// </summary>
        public bool PerformFunction()
        {
            bool result = false;

            ResultDataList.Clear();

            CalculateHorizonEntryList.Clear();

            foreach (var  def in currentCutDef.CutObjectList)
            {
                // A plain horizon yields one compound holding one horizon entry. Its triangulation
                // data is prepared first so the search tool in PerformHorizonCut has data to work
                // on.
                if (def.SelectedObject is dgmHorizon)
                {
                    // If SetCalculationDataIfNeeded throws, the empty catch swallows the exception
                    // and no entry is created for this definition.
                    try
                    {
                        ((dgmHorizon)def.SelectedObject).InternalTriangulation.SetCalculationDataIfNeeded();

                        var Entry=new CutResultStationHorizon();

                        CalculateHorizonEntryList.Add(Entry);

                        Entry.CutHorizon=def.GetHorizon();
                        Entry.UsedSelection = def;


                        CutResultStationCompound newsegdisp=new CutResultStationCompound();
                        newsegdisp.HorizonList.Add(Entry);
                        newsegdisp.UsedSelection=def;

                        ResultDataList.Add(newsegdisp);
                    }
                    catch 
                    {
                    }
                }
                else if (def.SelectedObject is dgmCutDefinition)
                {
                    try
                    {
                        var vlcutdef = def.GetVolumeCutDef();

                        // Both flags are cleared first so that this definition's ResultMode alone
                        // decides which pairs are built. ABTRAG sets only FlagUseAbtrag, AUFTRAG
                        // only FlagUseAuftrag, BOTH sets both, and any other mode sets neither.
                        FlagUseAuftrag = false;
                        FlagUseAbtrag = false;

                        switch (vlcutdef.ResultMode)
                        {
                            case ResultDefinition.AUFTRAG:
                            case ResultDefinition.BOTH:
                                FlagUseAuftrag = true;
                                break;
                        }

                        if (vlcutdef.ResultMode == ResultDefinition.ABTRAG ||
                            vlcutdef.ResultMode == ResultDefinition.BOTH)
                        {
                            FlagUseAbtrag = true;
                        }


                        // Each chosen side becomes an area compound (IsArea) of two horizons,
                        // Deckel and Topf. It is filled red for Abtrag and green for Auftrag, and
                        // its PositionOZ comes from the matching position of the volume cut
                        // definition.
                        if (FlagUseAbtrag)
                        {
                            CutResultStationHorizon abtragdeckel = new CutResultStationHorizon();
                            abtragdeckel.CutHorizon = vlcutdef.SeparateHorizonAbtragDeckel;
                            // The triangulation is prepared before the entry is listed. A throw
                            // here jumps to the empty catch and skips the rest of this definition.
                            abtragdeckel.CutHorizon.InternalTriangulation.SetCalculationDataIfNeeded();
                            CalculateHorizonEntryList.Add(abtragdeckel);
                            abtragdeckel.UsedSelection = def;

                            CutResultStationHorizon abtragtopf = new CutResultStationHorizon();
                            abtragtopf.CutHorizon = vlcutdef.SeparateHorizonAbtragTopf;
                            abtragtopf.CutHorizon.InternalTriangulation.SetCalculationDataIfNeeded();
                            CalculateHorizonEntryList.Add(abtragtopf);
                            abtragtopf.UsedSelection = def;


                            CutResultStationCompound newsegdisp = new CutResultStationCompound();
                            newsegdisp.IsArea = true;
                            newsegdisp.PositionOZ = vlcutdef.PositionAbtrag;
                            newsegdisp.HorizonList.Add(abtragdeckel);
                            newsegdisp.HorizonList.Add(abtragtopf);
                            newsegdisp.UsedSelection = def;

                            newsegdisp.FillColor = Color.Red;

                            ResultDataList.Add(newsegdisp);
                        }

                        if (FlagUseAuftrag)
                        {

                            CutResultStationHorizon auftragdeckel = new CutResultStationHorizon();
                            auftragdeckel.CutHorizon = vlcutdef.SeparateHorizonAuftragDeckel;
                            auftragdeckel.CutHorizon.InternalTriangulation.SetCalculationDataIfNeeded();
                            CalculateHorizonEntryList.Add(auftragdeckel);
                            auftragdeckel.UsedSelection = def;

                            CutResultStationHorizon auftragtopf = new CutResultStationHorizon();
                            auftragtopf.CutHorizon = vlcutdef.SeparateHorizonAuftragTopf;
                            auftragtopf.CutHorizon.InternalTriangulation.SetCalculationDataIfNeeded();
                            CalculateHorizonEntryList.Add(auftragtopf);
                            auftragtopf.UsedSelection = def;

                            CutResultStationCompound newsegdisp = new CutResultStationCompound();
                            newsegdisp.IsArea = true;
                            newsegdisp.PositionOZ = vlcutdef.PositionAuftrag;
                            newsegdisp.HorizonList.Add(auftragdeckel);
                            newsegdisp.HorizonList.Add(auftragtopf);
                            newsegdisp.UsedSelection = def;
                            newsegdisp.FillColor =Color.Green;

                            ResultDataList.Add(newsegdisp);
                        }
                    }
                    catch  {
                        
                    }
                }
            }

            // Cutting starts only after all definitions are collected. result becomes true as soon
            // as any entry's cut reports true.
            foreach (var cut in CalculateHorizonEntryList)
            {
                if (PerformHorizonCut(cut))
                {
                    result = true;
                }
            }


            return result;
        }

        /// <summary>
        /// Intersects one horizon with every segment of the cut line and appends CutResultPoints
        /// (3D point plus station Distance) to cutdef.CutPointList, then sorts the list and drops
        /// near-duplicates. By default it walks the triangles along the line; when CutOnEdges is
        /// set it intersects the horizon's cut edges instead.
        /// </summary>
        private bool PerformHorizonCut(CutResultStationHorizon cutdef)
        {
            bool result = false;

            var hitPointTemp = new GeoPoint();
            
            var cutPa=new GeoPoint();

            var cutPe = new GeoPoint();

            double cutstation = 0;

            double neareststation = 0;

            var Horizon = cutdef.CutHorizon;

            // The search tool is built once per horizon and reused for all segments; only its line
            // start and end change from segment to segment.
            TriangulationSearchTool searchtool = new TriangulationSearchTool(Horizon.InternalTriangulation.InternalCalculationData);

            for (int i = 0; i < currentCutDef.GetSegmentCount(); i++)
            {
                // GetSegmentVertices fills cutPa and cutPe with the end points of segment i and
                // returns the station at cutPa. Every Distance computed for this segment is offset
                // from that station.
                double StationStart = currentCutDef.GetSegmentVertices(i, cutPa, cutPe);
               var cutline = new GeoLine(cutPa, cutPe);

                // The entry takes the horizon's triangle colour. With zero segments this line
                // never runs and the entry keeps its previous FillColor.
                cutdef.FillColor = Horizon.InternalPropertyData.TriangleColor;

                if (!currentCutDef.CutOnEdges)
                {
                    GeoToolFunctionCutEdgeOnEdge tooledge = new GeoToolFunctionCutEdgeOnEdge();

                    searchtool.SetLineStartPoint(cutPa);
                    searchtool.SetLineEndPoint(cutPe);

                    // SelectTrianglesOnLine fills SelectedEntityDict with the triangles, edges and
                    // vertices the line passes. Each kind adds points to TempLine differently
                    // below.
                    if (searchtool.SelectTrianglesOnLine())
                    {
                        // TempLine is new for each segment, so points from different segments are
                        // combined only in CutPointList.
                        GeoObjectPolyline3D TempLine = new GeoObjectPolyline3D();

                        foreach (var selected in searchtool.SelectedEntityDict.Values.ToList())
                        {
                            //Check if triangle
                            var seltriangle = selected as TriangulationSearchTool.SelectedTriangle;

                            if(seltriangle != null)
                            {
                                List<GeoPoint3D> cutpl=new List<GeoPoint3D>();

                                // For a triangle with both an entry and a leave edge, each edge is
                                // intersected with the cut line in 2D. Both intersections must
                                // succeed for their two points to be used.
                                if (null != seltriangle.EntryEdge && null != seltriangle.LeaveEdge)
                                {
                                    tooledge.SetCutEdges(seltriangle.EntryEdge.StartPoint, seltriangle.EntryEdge.EndPoint, cutPa, cutPe);
        
                                    tooledge.PerformFunctionEdgeRelations();

                                    if (tooledge.HasEdgeCuts())
                                    {
                                        var Result1 = new GeoPoint3D();

                                        if (tooledge.CalculateLinesIntersection2D(Result1,true))
                                        {
                                            tooledge.SetCutEdges(seltriangle.LeaveEdge.StartPoint, seltriangle.LeaveEdge.EndPoint, cutPa, cutPe);

                                            tooledge.PerformFunctionEdgeRelations();

                                            if (tooledge.HasEdgeCuts())
                                            {
                                                var Result2 = new GeoPoint3D();

                                                if (tooledge.CalculateLinesIntersection2D(Result2,true))
                                                {
                                                    cutpl.Add(Result1.createCopy());
                                                    cutpl.Add(Result2.createCopy());
                                                }
                                            }
                                        }
                                    }
                                }

                                // This fallback runs when either edge is missing or either
                                // intersection failed: CutTriangleBordersOn2DLine then fills cutpl
                                // with the triangle's border crossings.
                                if(cutpl.Count==0)
                                    
                                    TriangleCalculationTool.CutTriangleBordersOn2DLine(cutPa, cutPe, seltriangle.Triangle.Original, ref cutpl);

                                foreach (var pa in cutpl)
                                {
                                    cutline.GetNearestPoint(pa, ref hitPointTemp, out neareststation);

                                    // Add to Horizon LIne
                                    var P1 = TempLine.AddPoint3D(pa);
                                }

                                continue;
                            }

                            var seledge = selected as TriangulationSearchTool.SelectedEdge;

                            if( seledge != null)
                            {
                                // An edge selected by the search contributes both of its end
                                // points, and a selected vertex contributes its original point.
                                TempLine.AddPoint3D(seledge.Edge.StartPoint);

                                TempLine.AddPoint3D(seledge.Edge.EndPoint);
                                continue;
                            }

                            var selvertex = selected as TriangulationSearchTool.SelectedVertex;

                            if (selvertex != null)
                            {
                                var P1 = TempLine.AddPoint3D(selvertex.Point.Original);

                                continue;
                            }

                        }

                        // RemoveDoublePoints runs before stationing, so a point collected from two
                        // neighbouring entities is stationed once.
                        TempLine.RemoveDoublePoints();
                        foreach (var point in TempLine.PL)
                        {
                            // Each point is projected onto the segment, and GetCutDistance
                            // measures from cutPa to the foot point. A point slightly off the line
                            // therefore gets the station of its projection.
                            cutline.GetNearestPoint(point, ref hitPointTemp, out neareststation);

                            var resultp = new CutResultPoint();

                            resultp.CutPoint.set3D(point);

                            resultp.Distance = GetCutDistance(StationStart, cutPa, hitPointTemp);


                            cutdef.CutPointList.Add(resultp);
                        }

                        // Add StartPoint and Endpoint if available toe the List
                        if (Horizon.InternalTriangulation.GetZCoordOnPoint(cutPa, out cutstation))
                        {
                            var resultp = new CutResultPoint();

                            resultp.CutPoint.setCoord(cutPa.X,cutPa.Y, cutstation);

                            resultp.Distance = GetCutDistance(StationStart, cutPa, cutPa);

                            cutdef.CutPointList.Add(resultp);
                        }

                        if (Horizon.InternalTriangulation.GetZCoordOnPoint(cutPe, out cutstation))
                        {
                            var resultp = new CutResultPoint();

                            resultp.CutPoint.setCoord(cutPe.X, cutPe.Y, cutstation);

                            resultp.Distance = GetCutDistance(StationStart, cutPa, cutPe);

                            cutdef.CutPointList.Add(resultp);
                        }

                        // CutPointList accumulates across segments, so this test counts the points
                        // from all segments handled so far. A single point does not count as
                        // success.
                        if (cutdef.CutPointList.Count > 1)
                        {
                            result = true;
                        }
                    }
                }
                else
                {
                    GeoPoint cutiphit=new GeoPoint();
                    GeoPoint pic1=new GeoPoint();
                    GeoPoint pic2=new GeoPoint();

                    double hitstation;

                    // Edge mode tests the edges returned by GetCutEdges(false, true, false). Each
                    // edge is copied into pic1/pic2 and length-adjusted by 0.0001 at both ends,
                    // while the stored edge stays unchanged for the Z interpolation.
                    foreach (var edge in Horizon.GetCutEdges(false, true, false))
                    {
                        pic1.set(edge.StartPoint);
                        pic2.set(edge.EndPoint);
                         GeoTool.Get().LineChangeLength(ref pic1, ref pic2, 0.0001, 0.0001);

                        // Only a MeetAbsolute hit counts. Its Z is interpolated along the edge
                        // between the edge's end points, and a single hit sets result, unlike the
                        // count test in triangle mode.
                        if (GeoTool.Get().GetMeetPoint(pic1,pic2, cutPa,cutPe, ref cutiphit) == GeoTool.MeetPointDef.MeetAbsolute)
                        {
                            hitstation = GeoTool.CalculateZCoord(edge.StartPoint, edge.EndPoint, cutiphit);

                            cutline.GetNearestPoint(cutiphit, ref hitPointTemp, out neareststation);

                            var resultp = new CutResultPoint();

                            resultp.CutPoint.setCoord(cutiphit.X,cutiphit.Y,hitstation);

                            resultp.Distance = GetCutDistance(StationStart, cutPa, hitPointTemp);

                            cutdef.CutPointList.Add(resultp);

                            result = true;
                        }
                    }
                }
            }

            // Sorting uses CutResultPoint's own ordering. The backward loop then removes any point
            // closer than 0.00001 to its predecessor; for sorted A, B, C with B and C 0.000001
            // apart, C is removed and B kept. Walking backwards keeps the indices still to be
            // visited valid while removing.
            cutdef.CutPointList.Sort();

            for (int i = cutdef.CutPointList.Count - 1; i > 0; i--)
            {
                if (GeoTool.Get().PointDistance(cutdef.CutPointList[i].CutPoint, cutdef.CutPointList[i - 1].CutPoint) < 0.00001)
                {
                    cutdef.CutPointList.RemoveAt(i);
                }
            }

            return result;
        }
        


        /// <summary>
        /// Fills the cut with the whole project. Active horizons and all volume cut definitions
        /// become selections, a fresh volume tool receives the project manager's volume plane cuts,
        /// and VolumeObject3D items under the GD_GroupMassenbewegungen node are added as their own
        /// group.
        /// </summary>
        public void LoadModuleData()
        {
            // Earlier selections and results are dropped, and the previous volume tool is replaced
            // below rather than merged.
            CurrentCutDef.ClearCutObjectList();

            ResultDataList.Clear();

           

            foreach (var horitem in dgmModuleInterface._Instance.GetActiveHorizonList())
            {
                CurrentCutDef.CutObjectList.Add(new dgmSelectionBase(horitem));
            }

            foreach (var volitem in dgmProjectData._Instance.VolumeCutList)
            {
                CurrentCutDef.CutObjectList.Add(new dgmSelectionBase(volitem));
            }


            calculateModuleTriangulationCuts=new TriangulationToolCutAtPlane3D();

            projectManagermentInterface._Instance.PerformAddVolumePlaneCut(calculateModuleTriangulationCuts);


            //Add Excavation Volumes
            CommonDataObjectNode exc = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetNodeByTypeName(GraphicData.GD_GroupMassenbewegungen);

            // The group is created only if the node exists and holds at least one VolumeObject3D;
            // other sub-objects are ignored. Each volume is added with its _Container and itself
            // as the original.
            if (exc != null)
            {
                //Add Volumes to Group List

                var VolumeList = new List<VolumeObject3D>();

                foreach (var item in exc.SubObjectList)
                {
                    if (item.InternalObject is VolumeObject3D)
                    {
                        VolumeList.Add((VolumeObject3D)item.InternalObject);
                    }
                }

                if (VolumeList.Count > 0)
                {
                    calculateModuleTriangulationCuts.AddNewGroup(GraphicData.GD_GroupMassenbewegungen, "");

                    foreach (var item in VolumeList)
                    {
                        calculateModuleTriangulationCuts.AddCutObjectWithOriginal(item._Container, item);
                    }
                }

            }

            // Removes any group that ended up without cut objects.
            calculateModuleTriangulationCuts.RemoveEmptyGroups();
        }

        /// <summary>
        /// Start - Loading Module to free Cut
        /// </summary>
        public void StartLoadModuleData()
        {
            // First of a three-step sequence. It resets selections and results and creates an
            // empty volume tool, which LoadModuleData(module) then fills once per module and
            // StopLoadModuleData tidies.
            CurrentCutDef.ClearCutObjectList();

            ResultDataList.Clear();

            calculateModuleTriangulationCuts = new TriangulationToolCutAtPlane3D();

           
        }

        /// <summary>
        /// Load Module to FreeCut
        /// </summary>
        public void LoadModuleData(caltaBex.ModuleBase module)
        {
            // Each module adds its own volume plane cut objects into the shared tool, whichever
            // tool the field currently holds.
            module.PerformAddVolumePlaneCut(calculateModuleTriangulationCuts);
        }

        /// <summary>
        /// End - Loading Module to free Cut
        /// </summary>
        public void StopLoadModuleData()
        {
            // Ends the loading sequence by removing groups left without cut objects.
            calculateModuleTriangulationCuts.RemoveEmptyGroups();
        }




        /// <summary>
        /// Syncs ResultDataList with the selection list instead of rebuilding it. When performcut
        /// is true, it also recomputes segment lines for active compounds and runs the plane cuts
        /// of the volume tool. Returns true only if a horizon segment cut reported true; volume
        /// cuts do not affect the result.
        /// </summary>
        public bool PerformFunctionWithSegmentsOnly(bool performcut)
        {
            bool result = false;

            MinimumValueZ = double.MaxValue;


            // Every compound starts inactive, and only those matched to a current definition below
            // are reactivated. Results for objects no longer in the list stay stored but inactive.
            foreach (var  res in ResultDataList)
            {
                res.IsActive = false;
            }


            foreach (var def in currentCutDef.CutObjectList)
            {
                bool  noexisting = true;

                // Matching compares SelectedObject by reference. A match copies the user's
                // selection state into IsActive and marks the object as existing, so nothing new
                // is built for it.
                foreach (var res in ResultDataList)
                {
                    if (res.UsedSelection.SelectedObject == def.SelectedObject)
                    {
                        res.IsActive = def.IsSelectedByUser;
                        noexisting = false;
                    }
                }

              

                // New compounds are built only for selected objects that have no existing result.
                // A deselected object builds nothing until it is selected.
                if (def.IsSelectedByUser)
                {
                    if (noexisting)
                    {
                        if (def.SelectedObject is dgmHorizon)
                        {
                            ((dgmHorizon)def.SelectedObject).InternalTriangulation.SetCalculationDataIfNeeded();

                            CutResultStationSegments newsegdisp = new CutResultStationSegments();

                            // Each segment entry gets its own TriangulationCalculationContext over
                            // the horizon's triangulation, which SetCalculationDataIfNeeded has
                            // prepared first.
                            newsegdisp.CutHorizon = new TriangulationCalculationContext();
                            newsegdisp.CutHorizon.SetData(def.GetHorizon().InternalTriangulation,true);

                            newsegdisp.FillColor = def.GetHorizon().InternalPropertyData.TriangleColor;

                            newsegdisp.UsedSelection = def;

                            CutResultStationCompound newseg = new CutResultStationCompound();
                            newseg.SegmentList.Add(newsegdisp);

                            newseg.UsedSelection = def;


                            ResultDataList.Add(newseg);

                        }
                        else if (def.SelectedObject is dgmCutDefinition)
                        {
                            var vlcutdef = def.GetVolumeCutDef();

                            //Add Abtrag
                            if (vlcutdef.SeparateHorizonAbtragDeckel != null && vlcutdef.SeparateHorizonAbtragTopf != null)
                            {
                                CutResultStationSegments abtragdeckel = new CutResultStationSegments();
                                vlcutdef.SeparateHorizonAbtragDeckel.InternalTriangulation.SetCalculationDataIfNeeded();
                                abtragdeckel.CutHorizon = new TriangulationCalculationContext();
                                abtragdeckel.CutHorizon.SetData(vlcutdef.SeparateHorizonAbtragDeckel.InternalTriangulation, true);
                                abtragdeckel.FillColor = vlcutdef.SeparateHorizonAbtragDeckel.InternalPropertyData.TriangleColor;
                                abtragdeckel.UsedSelection = def;

                                CutResultStationSegments abtragtopf = new CutResultStationSegments();
                                vlcutdef.SeparateHorizonAbtragTopf.InternalTriangulation.SetCalculationDataIfNeeded();
                                abtragtopf.CutHorizon = new TriangulationCalculationContext();
                                abtragtopf.CutHorizon.SetData(vlcutdef.SeparateHorizonAbtragTopf.InternalTriangulation, true);
                                abtragtopf.FillColor = vlcutdef.SeparateHorizonAbtragTopf.InternalPropertyData.TriangleColor;
                                abtragtopf.UsedSelection = def;


                                CutResultStationCompound newsegdisp = new CutResultStationCompound();
                                newsegdisp.IsArea = true;
                                newsegdisp.PositionOZ = vlcutdef.PositionAbtrag;
                                newsegdisp.SegmentList.Add(abtragdeckel);
                                newsegdisp.SegmentList.Add(abtragtopf);
                                newsegdisp.UsedSelection = def;
                                newsegdisp.FillColor = Color.Red;
                                ResultDataList.Add(newsegdisp);
                            }

                            if (vlcutdef.SeparateHorizonAuftragDeckel != null&& vlcutdef.SeparateHorizonAuftragTopf != null )
                            {
                                CutResultStationSegments auftragdeckel = new CutResultStationSegments();
                                vlcutdef.SeparateHorizonAuftragDeckel.InternalTriangulation.SetCalculationDataIfNeeded();
                                auftragdeckel.CutHorizon = new TriangulationCalculationContext();

                                auftragdeckel.CutHorizon.SetData(vlcutdef.SeparateHorizonAuftragDeckel.InternalTriangulation, true);
                                auftragdeckel.FillColor = vlcutdef.SeparateHorizonAuftragDeckel.InternalPropertyData.TriangleColor;
                                auftragdeckel.UsedSelection = def;

                                CutResultStationSegments auftragtopf = new CutResultStationSegments();
                                vlcutdef.SeparateHorizonAuftragTopf.InternalTriangulation.SetCalculationDataIfNeeded();

                                auftragtopf.CutHorizon = new TriangulationCalculationContext();
                                auftragtopf.CutHorizon.SetData(vlcutdef.SeparateHorizonAuftragTopf.InternalTriangulation, true);
                                auftragtopf.FillColor = vlcutdef.SeparateHorizonAuftragTopf.InternalPropertyData.TriangleColor;

                                auftragtopf.UsedSelection = def;

                                CutResultStationCompound newsegdisp = new CutResultStationCompound();
                                newsegdisp.IsArea = true;
                                newsegdisp.PositionOZ = vlcutdef.PositionAuftrag;
                                newsegdisp.SegmentList.Add(auftragdeckel);
                                newsegdisp.SegmentList.Add(auftragtopf);
                                newsegdisp.UsedSelection = def;
                                newsegdisp.FillColor = Color.Green;
                                ResultDataList.Add(newsegdisp);
                            }
                        }
                    }
                }
            }


            // With performcut false, only the result list and the IsActive flags are updated and
            // no geometry is recomputed.
            if (performcut)
            {
                foreach (var cut in ResultDataList)
                {
                    if (cut.IsActive)
                    {
                        foreach (var seg in cut.SegmentList)
                        {
                            if (PerformHorizonSegmentCut(seg))
                            {
                                result = true;
                            }
                        }
                    }
                }


                #region Cut Volume Triangulations
                //Cut Volumes

                #region Create And Perform Cut
                if (calculateModuleTriangulationCuts != null)
                {
                    // The volume tool runs InitCut once. Then, for each segment, it creates a
                    // vertical cut plane through the segment end points, tagged with the segment's
                    // start station, and performs the cut; MinimumValueZ takes the tool's minimum
                    // after each segment.
                    var StartPA = new GeoPoint();
                    var EndPe = new GeoPoint();

                    calculateModuleTriangulationCuts.InitCut();

                    //Here to perform the cut section wise 
                    for (int i = 0; i < currentCutDef.GetSegmentCount(); i++)
                    {
                        double startstation = currentCutDef.GetSegmentVertices(i, StartPA, EndPe);

                        calculateModuleTriangulationCuts.CreateVerticalCutByLine3D(StartPA, EndPe,startstation);

                        calculateModuleTriangulationCuts.PerformCut();

                        MinimumValueZ=Math.Min(calculateModuleTriangulationCuts.MinimumValueZ, MinimumValueZ);
                    }
                }
                #endregion
                #endregion
            }



                return result;
        }

        /// <summary>
        /// Rebuilds cutdef.CutSegmentList as 2D lines in station/height space. For each segment,
        /// the triangles met by the line that are flagged IsCurrentlyUsedTriangle are cut on their
        /// borders, and each consecutive pair of border points becomes one line.
        /// </summary>
        private bool PerformHorizonSegmentCut(CutResultStationSegments cutdef)
        {
            bool result = false;

            GeoPoint hitPointTemp = new GeoPoint();

            double StationPA = 0;


            // An exception part-way through leaves the lines built so far in CutSegmentList.
            try
            {
                cutdef.CutSegmentList.Clear();

                TriangulationCalculationContext HorizonLocal = cutdef.CutHorizon;

                var cutPa = new GeoPoint();
                var cutPe = new GeoPoint();


                for (int i = 0; i < currentCutDef.GetSegmentCount(); i++)
                {
                    double StationStart = currentCutDef.GetSegmentVertices(i, cutPa, cutPe);
                    var cutline = new GeoLine(cutPa, cutPe);


                    var TriangleList = HorizonLocal.TriangleSearchTool.GetTrianglesByLine(cutPa, cutPe);

                    foreach (var Triangle in TriangleList)
                    {
                        if (Triangle.IsCurrentlyUsedTriangle)
                        {
                            var CutPointList=new List<GeoPoint3D>();

                            TriangleCalculationTool.CutTriangleBordersOn2DLine(cutPa, cutPe, Triangle.Original, ref CutPointList);

                            // Lines join consecutive points: three points P0, P1, P2 give P0–P1
                            // and P1–P2, and fewer than two points give no line.
                            for (int e = 1; e < CutPointList.Count; e++)
                            {
                                GeoPoint3D pa = CutPointList[e-1];
                                GeoPoint3D pe = CutPointList[e];

                                MinimumValueZ=Math.Min(pa.Z, MinimumValueZ);
                                MinimumValueZ=Math.Min(pe.Z, MinimumValueZ);

                                var SegmentLine=new CutResultStationSegment();
                                cutdef.CutSegmentList.Add(SegmentLine);

                                // The station is the segment's start station plus the distance
                                // from cutPa to the point's projection. With StationStart 100,
                                // cutPa (0,0), cutPe (10,0) and pa (3,0) with Z 12, the foot is
                                // (3,0), the station is 103, and SP becomes (103, 12).
                                cutline.GetNearestPoint(pa, ref hitPointTemp, out StationPA);
                                StationPA = StationStart + GeoTool.Get().PointDistance(cutPa, hitPointTemp);
                                SegmentLine.SegmentLine.SP.setCoord(StationPA, pa.Z);

                                cutline.GetNearestPoint(pe, ref hitPointTemp, out StationPA);
                                StationPA = StationStart + GeoTool.Get().PointDistance(cutPa, hitPointTemp);
                                SegmentLine.SegmentLine.EP.setCoord(StationPA, pe.Z);
                                result = true;
                            }
                        }
                    }
                }


                result = true;
            }
            catch
            {
                result = true;
            }

            


            return result;
        }



        /// <summary>
        /// local Used this for Axis nessecary
        /// </summary>
        private double GetCutDistance(double startstation,GeoPoint segmentPA, GeoPoint cutPoint)
        {
            // Without an axis point, the distance is the start station plus the straight distance
            // from the segment start. With AxisPoint set, the value becomes the start station plus
            // the axis-to-point distance, negated when the plain value is below the
            // segment-start-to-axis distance. Example: startstation 0, segment start (0,0), axis
            // (5,0), point (3,0): plain value 3 < 5, so the result is −2; point (8,0) gives 8 ≥ 5
            // and thus +3.
            double result = startstation+GeoTool.Get().PointDistance(segmentPA, cutPoint);


            if (currentCutDef.AxisPoint != null)
            {
                double dist2 = GeoTool.Get().PointDistance(segmentPA, currentCutDef.AxisPoint);

                double signfactor = 1;

                if (result < dist2)
                {
                    signfactor = -1;
                }

                dist2 = GeoTool.Get().PointDistance(currentCutDef.AxisPoint, cutPoint) * signfactor;

                result=startstation+dist2;
            }

            return result;
        }


        #region Vertical Plane Cut
        /// <summary>
        /// Container For cut Operation and Cut Itself
        /// </summary>
        public TriangulationToolCutAtPlane3D CalculateModuleTriangulationCuts
        {
            get { return calculateModuleTriangulationCuts; }
            set { calculateModuleTriangulationCuts = value; }
        }

        /// <summary>
        /// Volume plane-cut tool holding groups of cut objects. It may stay null until
        /// LoadModuleData, StartLoadModuleData or an AddCutObject method creates it, and the
        /// segment cut and the drawing skip it while null.
        /// </summary>
        private TriangulationToolCutAtPlane3D calculateModuleTriangulationCuts;

        #endregion

        public CutResultStationCompound PerformSingleCut(dgmHorizon dgm, InterfacePointBase startpoint, InterfacePointBase endpoint)
        {
            // Uses the triangle-walk mode, since cutOnEdges is false.
            return PerformSingleCut(dgm,startpoint,endpoint,false);
        }

        public CutResultStationCompound PerformSingleCut(dgmHorizon dgm,InterfacePointBase startpoint, InterfacePointBase endpoint,bool cutOnEdges)
        {
            CutResultStationCompound result = null;
            // Replaces the instance's cut definition with a new one holding only this horizon and
            // line. A later PerformFunctionWithSegmentsOnly therefore works on this single-cut
            // definition.
            currentCutDef = new dgmFreeCutDefinition();

            currentCutDef.CutObjectList.Add(new dgmSelectionBase(dgm));
            currentCutDef.SetCutLine(startpoint,endpoint);
            currentCutDef.CutOnEdges = cutOnEdges;

            if (this.PerformFunction())
            {
                // Returns the first compound, which for a single plain horizon is its only one.
                // Returns null when PerformFunction reports no cut.
                if (ResultDataList.Count > 0)
                {
                    result = ResultDataList[0];
                }
            }

            return result;
        }


        public List<isl_interface_dgmFunctionFreeCut_CutResultPoint> IF_PerformSingleCutWithFilter(isl_interface_dgmHorizon dgm, InterfacePointBase cutpa, InterfacePointBase cutpe)
        {
            isl_interface_dgmFunctionFreeCut_ResultStationCompound res = this.PerformSingleCut((dgmHorizon)dgm, cutpa, cutpe);
            // The null-conditional operator makes the method return null instead of a list when no
            // result exists.
            List<isl_interface_dgmFunctionFreeCut_CutResultPoint> filterresult = res?.IF_GetCutPointList();

            return filterresult;
        }


        public isl_interface_dgmFunctionFreeCut_ResultStationCompound IF_PerformSingleCut(isl_interface_dgmHorizon dgm, InterfacePointBase cutpa, InterfacePointBase cutpe)
        {
            // The interface argument is cast to dgmHorizon, so a horizon of another implementation
            // raises InvalidCastException.
            return this.PerformSingleCut((dgmHorizon)dgm, cutpa, cutpe);
        }

        public isl_interface_dgmFunctionFreeCut_ResultStationCompound IF_PerformSingleCut(isl_interface_dgmHorizon dgm, InterfacePointBase cutpa, InterfacePointBase cutpe, bool cutOnEdges)
        {
            return this.PerformSingleCut((dgmHorizon)dgm, cutpa, cutpe, cutOnEdges);
        }

        public void Clear()
        {
            // Clears only the volume tool; ResultDataList and the cut definition are kept.
            calculateModuleTriangulationCuts?.Clear();
        }

        public void SetCutDefinition(IDGMFreeCutDefinition cutdef)
        {
            // The explicit cast throws InvalidCastException for a non-null definition of another
            // type, while null is stored as is.
            currentCutDef = (dgmFreeCutDefinition)cutdef;
        }

        public void AddCutObjectByGUID(BaseClassGUIDLink id)
        {
            // The volume tool is created here, although only the selection list of the current
            // definition changes.
            if (calculateModuleTriangulationCuts == null)
            {
                calculateModuleTriangulationCuts = new TriangulationToolCutAtPlane3D();
            }

            // Only links that resolve to a dgmHorizon are added; anything else is ignored.
            var link = id.GetLink() as dgmHorizon;

            if (link != null)
            {
                var p1 = new dgmSelectionBase(link);

                this.currentCutDef.CutObjectList.Add(p1);
            }
        }

        public void AddCutObjectByModule(string modulename)
        {
            if (calculateModuleTriangulationCuts == null)
            {
                calculateModuleTriangulationCuts = new TriangulationToolCutAtPlane3D();
            }

            // An unknown module name leaves the tool unchanged.
            var module = projectManagermentInterface._Instance.GetModuleByName(modulename);

            if (module != null)
            {
                module.PerformAddVolumePlaneCut(this.calculateModuleTriangulationCuts);
            }
        }

        public void AddCutObjectDirect(object obj, object original)
        {
            if (obj == null)
                return;



            // A VolumeObject3D gets a new GD_Selbst_Hinzugefuegt group on every call. It is added
            // with its _Color for both colour arguments and with the caller's original.
            var vol = obj as VolumeObject3D;
            if (vol != null)
            {
                if (calculateModuleTriangulationCuts == null)
                {
                    calculateModuleTriangulationCuts = new TriangulationToolCutAtPlane3D();
                }

                calculateModuleTriangulationCuts.AddNewGroup(GraphicData.GD_Selbst_Hinzugefuegt, "");

                calculateModuleTriangulationCuts.AddCutObjectWithOriginal(vol._Container, vol._Color, vol._Color, original);
                return;
            }

            // Other objects implementing IFreeCutAddable add themselves to the tool; objects of
            // neither kind are ignored.
            var ualo = obj as IFreeCutAddable;

            if (ualo != null)
            {
                if (calculateModuleTriangulationCuts == null)
                {
                    calculateModuleTriangulationCuts = new TriangulationToolCutAtPlane3D();
                }

                ualo.AddCutObject(calculateModuleTriangulationCuts);
            }

        }

        /// <summary>
        /// Only a CommonDataGraphicViewControlCut view is handled, and any other view returns true
        /// without work. The method returns false only when an exception occurs; the cut's own
        /// success value is not used.
        /// </summary>
        public bool PerformCutWithGraphicView(ICommonDataGraphicView view,bool createCopy)
        {
            bool result = true;

            var cview = view as CommonDataGraphicViewControlCut;

            if (cview != null)
            {
                try
                {
                    // Segments and volumes are recomputed before drawing, and MinimumValueZ is
                    // then passed to the view.
                    var operationresult = this.PerformFunctionWithSegmentsOnly(true);

                    cview.MinimumValueZ = this.MinimumValueZ;

                    // The graphic is drawn into a fresh local list first and then copied into the
                    // cleared view list, deep-cloned when createCopy is true.
                    var newglist = new localDisplayListImplementation();

                    newglist.ModuleGraphic = baseModuleInterface.GI;

                    this.PerformCreateCutGraphic(newglist,false);

                    cview.GraphicDisplayList.Clear();

                    var copytool=new GraphicCopyTool();

                    copytool.SetCopyDisplayList(newglist);
                    copytool.SetTarget(cview.GraphicDisplayList);
                    copytool.SetDeepClone(createCopy);
                    copytool.PerformCopy();
                }
                catch
                {
                    result = false;
                }
            }


            return result;
        }

        public void PerformCreateCutGraphic(localDisplayList GL, bool FillAreas)
        {
            // Clears GL and redraws from the stored results without recomputing anything. Any
            // exception ends drawing and leaves in GL whatever was added so far.
            try
            {
                var lineSize = 2;

                GL.Clear();

                GL.AddAdaptiveModesOn();

                foreach (var res in ResultDataList)
                {
                    // A compound is drawn only when both its IsActive flag and its selection's
                    // IsSelectedByUser are true, and it is drawn with line width 2.
                    if (res.IsActive && res.UsedSelection.IsSelectedByUser)
                    {
                        res.CurrentLineWith = lineSize;

                        res.drawObject(GL, FillAreas);
                    }
                }

                //CutVolumes
                if(this.calculateModuleTriangulationCuts!=null )
                {
                    // Volume objects are drawn only for active groups, and FillAreas is passed
                    // through to each drawObject.
                    foreach (var group in this.calculateModuleTriangulationCuts.GroupList)
                    {
                        if (group.IsActive)
                        {
                            foreach (var vol in group.CutObjectList)
                            {

                                vol.drawObject(GL, FillAreas);
                            }
                        }
                    }
                }

                // A drawDirectToCanvasNormalNull object is added last, after all cut results.
                drawDirectToCanvasNormalNull downpoints=new drawDirectToCanvasNormalNull();

                downpoints.drawObject(GL);
            }
            catch
            {

            }
        }
    }
}
