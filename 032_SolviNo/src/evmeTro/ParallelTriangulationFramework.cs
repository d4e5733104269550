/*
 * Builds a copy of a triangulated surface with each vertex moved a given distance along a
 * per-vertex offset direction, and checks every copied triangle for problems. The outer class
 * holds the settings, and the private PerformerStandard does the work, reading those settings
 * through its Settings back-reference. The expected call order is SetData, then optionally
 * AddEdge, then StartPerforming, then Perform one or more times, and finally GetResult or
 * PerformAddHorizon. StartPerforming builds per-vertex data and a copy whose points are shared
 * with that data, so each Perform moves the copy's points in place and re-evaluates
 * TriangleErrorList.
 */
using GeometrieManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using valtenia;
using valtenia.VectorGeometry;
using drareTra;
using solsaBex;
using ralvelin;
using zalroRia;
using Point = valtenia.VectorGeometry.Point;

namespace evmeTro
{
    public class ParallelTriangulationFramework
    {
        /// <summary>
        /// Links a source triangle to its copy. IsOK and Message are reset and filled again on
        /// every step, so they describe only the latest offset.
        /// </summary>
        public class TriangleErrorData
        {
            public Triangle TriangleOLD;
            public Triangle TriangleNEW;
            public bool IsOK = true;
            public string Message = "";
            public override string ToString()
            {
                return Message;
            }
        }
        public class EdgeEntry
        {
            public GeoPoint pa = new GeoPoint();
            public GeoPoint pe = new GeoPoint();
        }

        /// <summary>
        /// Both containers are read directly by the nested performer; TargetTriangulation stays
        /// null until StartPerforming has run.
        /// </summary>
        TriangulationContainer SourceTriangulation = null;
        TriangulationContainer TargetTriangulation = null;
        public bool Show3D = false;
        public List<TriangleErrorData> TriangleErrorList = new List<TriangleErrorData>();
        public List<EdgeEntry> ListOfEdges = new List<EdgeEntry>();

        /// <summary>
        /// Stored by Perform and read by the nested performer during the step.
        /// </summary>
        double ParallelOffset = 0;
        double SmallTriangleSidefactor = 0;

        PerformerStandard FunctionPerformer = new PerformerStandard();

        public void PerformAddHorizon()
        {
            isl_interface_dgmHorizon h = internalAddHorizon();
        }

        private isl_interface_dgmHorizon internalAddHorizon()
        {
            isl_interface_dgmHorizon h = null;
            // Nothing is created before StartPerforming has produced a target; the method then
            // returns null.
            if (TargetTriangulation == null) return h;
            h = InterfaceModuleDGM._Instance.IF_CreateHorizon();
            TriangulationContainer res = GetResult();
            GeoExtents ext = new GeoExtents();
            res.CalculateGeomExtents(ext);
            // The search data is built on extents widened by 10 on each side, so triangles lying
            // on the boundary are still covered.
            ext.ExtendByOffset(10);
            h.IF_CreateSearchData(ext);
            foreach (Triangle tri in res.GetCompleteTriangleList())
            {
                h.IF_AddTriangleByPoints(tri.Vertex1, tri.Vertex2, tri.Vertex3);
            }
            h.IF_PerformCalculateHullData();
            // The horizon is registered and the view is refreshed only after every triangle has
            // been added and the hull computed.
            InterfaceModuleDGM._Instance.IF_AddHorizonNode(h);
            InterfaceModuleDGM._Instance.IF_PerformCompleteRefresh();
            return h;
        }
        public isl_interface_dgmHorizon PerformAddHorizon(bool returnHorizon)
        {
            // With false, no horizon is created at all and null is returned.
            if (returnHorizon) return internalAddHorizon(); else return null;
        }

        public void SetData(TriangulationContainer source)
        {
            SourceTriangulation = source;
            // This changes the caller's container in place. Settings must be set here before
            // StartPerforming, which otherwise fails on a null reference.
            SourceTriangulation.SetNormalVectorUpside();
            FunctionPerformer.Settings = this;
        }

        public void AddEdge(InterfacePointBase pa, InterfacePointBase pe)
        {
            EdgeEntry ent = new EdgeEntry();
            // Only the coordinates are copied. They are matched against the triangulation's edges
            // later, in StartPerforming.
            ent.pa.set(pa);
            ent.pe.set(pe);
            ListOfEdges.Add(ent);
        }

        public TriangulationContainer GetResult()
        {
            return TargetTriangulation;
        }
        
        public void StartPerforming()
        {
            bool ok = FunctionPerformer.StartPerforming();
        }

        public bool Perform(double paralleloffset, double sidefactor)
        {
            // Both values must be stored before the step runs, because the performer reads them
            // through its Settings reference. StartPerforming must already have been called.
            ParallelOffset = paralleloffset;
            SmallTriangleSidefactor = sidefactor;
            return FunctionPerformer.PerformStep();
        }

        private class PerformerStandard
        {
            /// <summary>
            /// Per-vertex and per-edge analysis of one triangulation. A single PointData stands for
            /// each distinct vertex, however many triangles share it.
            /// </summary>
            public class TriangulationData
            {
                public TriangulationContainer Triangulation;
                public Dictionary<Point, PointData> PointDataDict = new Dictionary<Point, PointData>();
                public TriangulationNeighbourTool NBTool;
                public List<PointData> PointDataList = new List<PointData>();
                public List<EdgeData> EdgeDataList = new List<EdgeData>();
                /// <summary>
                /// Maps each source vertex record to its copy, so a vertex shared by several
                /// triangles stays shared in the copied triangulation.
                /// </summary>
                Dictionary<PointData, TriangulationPoint> AddedPointDict = new Dictionary<PointData, TriangulationPoint>();


                public void AddPointData(TriangulationPoint point, Triangle tri)
                {
                    PointData d = null;
                    // Each PointData is created together with its first triangle, so every record
                    // has at least one connected triangle, which CalculateVector relies on. A
                    // triangle is never listed twice for the same point.
                    if (PointDataDict.TryGetValue(point, out d) == false)
                    {
                        d = new PointData();
                        d.Original = point;
                        PointDataList.Add(d);
                        PointDataDict.Add(point, d);
                    }
                    if (d.ConnectedTriangleList.Contains(tri) == false) d.ConnectedTriangleList.Add(tri);
                }


                public void SetTriangulationData(TriangulationContainer tricon)
                {
                    PointDataDict.Clear();
                    this.Triangulation = tricon;
                    foreach (Triangle tri in Triangulation.GetCompleteTriangleList())
                    {
                        AddPointData((TriangulationPoint)tri.Vertex1, tri);
                        AddPointData((TriangulationPoint)tri.Vertex2, tri);
                        AddPointData((TriangulationPoint)tri.Vertex3, tri);
                    }
                    NBTool = new TriangulationNeighbourTool();
                    NBTool.SetData(this.Triangulation);
                }
                public void AddEdge(InterfacePointBase pa, InterfacePointBase pe)
                {
                    // The edge is looked up by coordinates in the neighbour data built by
                    // SetTriangulationData, so that method must run first.
                    TriangulationNeighbourTool.NeighbourEdge nbedge = NBTool.FindEdgeByCoordinates(pa, pe);
                    if (nbedge == null)
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Trianglepunkt nicht gefunden.");
                        return;
                    }
                    // The indexer throws if an endpoint is not in PointDataDict.
                    PointData p_a = PointDataDict[nbedge.StartPoint];
                    PointData p_e = PointDataDict[nbedge.EndPoint];
                    if (p_a == null | p_e == null)
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Triangleedge nicht zugeordnet.");
                        return;
                    }
                    // The edge keeps both triangles that meet along it, taken from the neighbour
                    // tool.
                    EdgeData ned = new EdgeData();
                    EdgeDataList.Add(ned);
                    ned.EdgeNB = nbedge;
                    ned.EdgePA = p_a;
                    ned.EdgePE = p_e;
                    ned.TriangleONE = nbedge.NeighbourONE;
                    ned.TriangleTWO = nbedge.NeighbourTWO;
                }
                public void CalculateOffsetVectors()
                {
                    foreach (PointData pdat in PointDataList)
                    {
                        pdat.CalculateVector();
                    }
                }

                public void CorrectOffsetByTrianglePlanes()
                {
                    foreach (PointData pdat in PointDataList)
                    {
                        pdat.CorrectOffsetByTrianglePlanes();
                    }
                }

                public TriangulationPoint GetOrCreateCopyPoint(PointData oldpoint, TriangulationContainer newcon)
                {
                    TriangulationPoint newp = null;
                    if (AddedPointDict.TryGetValue(oldpoint, out newp) == false)
                    {
                        // The copy is built from the original point and is also stored on the
                        // PointData, so PerformStep can move it later.
                        newp = new TriangulationPoint(oldpoint.Original);
                        oldpoint.OffsetCopyPoint = newp;
                        int ok = newcon.PointList.Add(newp);
                        AddedPointDict.Add(oldpoint, newp);
                    }
                    return newp;
                }

                public TriangulationData CreateTriangulationCopy(ParallelTriangulationFramework settings)
                {
                    TriangulationData res = new TriangulationData();
                    res.Triangulation = new TriangulationContainer();
                    TriangleGroup newSG = res.Triangulation.GetStandardSolidgroup();
                    AddedPointDict.Clear();
                    // Runs on the source data and returns a TriangulationData that has only its
                    // Triangulation set, with no point records or neighbour tool.
                    foreach (Triangle tri in Triangulation.GetCompleteTriangleList())
                    {
                        TriangulationPoint p1 = GetOrCreateCopyPoint(PointDataDict[tri.Vertex1], res.Triangulation);
                        TriangulationPoint p2 = GetOrCreateCopyPoint(PointDataDict[tri.Vertex2], res.Triangulation);
                        TriangulationPoint p3 = GetOrCreateCopyPoint(PointDataDict[tri.Vertex3], res.Triangulation);
                        // Triangle construction can throw; such a triangle is silently left out
                        // and gets no error record, although its vertices have already been copied
                        // into the point list.
                        try
                        {
                            Triangle ntri = new Triangle(p1, p2, p3);
                            newSG.AddTriangle(ntri);
                            TriangleErrorData errdat = new TriangleErrorData();
                            errdat.TriangleOLD = tri;
                            errdat.TriangleNEW = ntri;
                            settings.TriangleErrorList.Add(errdat);
                        }
                        catch { }
                    }
                    return res;
                }
                public void PerformStep(double globaloffset)
                {

                    // Both offsets are set before the vectors are recomputed, so the MessageText
                    // written by CalculateVector shows the offset of this step.
                    foreach (PointData pdat in PointDataList)
                    {
                        pdat.GlobalOffsetValue = globaloffset;
                        pdat.LocalOffsetValue = globaloffset;                        
                    }
                    CalculateOffsetVectors();
                    CorrectOffsetByTrianglePlanes();
                    foreach (PointData pdat in PointDataList)
                    {
                        pdat.OffsetVector.Norm = 1;
                        pdat.OffsetVector = pdat.OffsetVector.Normalize();
                        // Positions are computed from the original point each time, so steps
                        // replace each other rather than add up. With original z 10, vector
                        // (0,0,1) and offset 2 the copy gets z 12; a later step with offset 3
                        // gives 13, not 15.
                        pdat.OffsetCopyPoint.X = pdat.Original.X + pdat.LocalOffsetValue * pdat.OffsetVector.X;
                        pdat.OffsetCopyPoint.Y = pdat.Original.Y + pdat.LocalOffsetValue * pdat.OffsetVector.Y;
                        pdat.OffsetCopyPoint.Z = pdat.Original.Z + pdat.LocalOffsetValue * pdat.OffsetVector.Z;
                    }
                }
            }

            public class PointData
            {
                public TriangulationPoint Original;
                public List<Triangle> ConnectedTriangleList = new List<Triangle>();
                public Vector3d OffsetVector = new Vector3d();
                public double GlobalOffsetValue;
                public double LocalOffsetValue;
                public TriangulationPoint OffsetCopyPoint;
                public string MessageText = string.Empty; 
                public void CalculateVector()
                {
                    double vx = 0;
                    double vy = 0;
                    double vz = 0;
                    int anz = ConnectedTriangleList.Count;
                    Vector3d vx1 = null;
                    double minz = double.MaxValue;
                    Vector3d vx2 = null;
                    double maxz = Double.MinValue;
                    // A vertex used by one triangle takes that triangle's normal. Otherwise the
                    // neighbour normals with the lowest and the highest Z are added and
                    // normalised: (0,0,1) and (1,0,0) give about (0.707,0,0.707). If all normals
                    // are equal, the sum points the same way as each of them.
                    if (ConnectedTriangleList.Count== 1)
                    {
                         OffsetVector = ConnectedTriangleList[0].NormalVector;
                    }
                    else
                    { 
                        foreach (Triangle tri in ConnectedTriangleList)
                        {
                            Vector3d v = tri.NormalVector;
                            v = v.Normalize();
                            if (v.Z > maxz)
                            {
                                maxz = v.Z;
                                vx2 = v;
                            }
                            if (v.Z<minz)
                            {
                                minz = v.Z;
                                vx1 = v;
                            }
                        }
                        vx = vx1.X + vx2.X;
                        vy = vx1.Y + vx2.Y;
                        vz = vx1.Z + vx2.Z;
                        OffsetVector.X = vx;
                        OffsetVector.Y = vy;
                        OffsetVector.Z = vz;
                    }
                    OffsetVector = OffsetVector.Normalize();
                    // At StartPerforming the local offset is still 0, so the text shows 0 until
                    // the first step.
                    MessageText = "Vx: " + OffsetVector.X.ToString() + " " +
                                  "Vy: " + OffsetVector.Y.ToString() + " " +
                                  "Vz: " + OffsetVector.Z.ToString() +Environment.NewLine+
                                  "Zwert: " + LocalOffsetValue.ToString()+Environment.NewLine+
                                  "Tri: " + ConnectedTriangleList.Count.ToString();

                }

                [Obsolete("Methodenbody ist leer")]
                public void CorrectOffsetByTrianglePlanes()
                {
                }
            }

            /// <summary>
            /// Filled by AddEdge with the edge's two endpoint records and its neighbouring
            /// triangles.
            /// </summary>
            public class EdgeData
            {
                public PointData EdgePA;
                public PointData EdgePE;
                public TriangulationNeighbourTool.NeighbourEdge EdgeNB;
                public TriangulationNeighbourTool.NeighbourTriangle TriangleONE;
                public TriangulationNeighbourTool.NeighbourTriangle TriangleTWO;
            }            

            public ParallelTriangulationFramework Settings = null;
            public TriangulationData SourceTriangulation;
            public TriangulationData TargetTriangulation;
            
            public bool StartPerforming()
            {                
                // Cleared because CreateTriangulationCopy adds one record per copied triangle, and
                // repeated calls would otherwise pile up records.
                Settings.TriangleErrorList.Clear();                                
                SourceTriangulation = new TriangulationData();
                SourceTriangulation.SetTriangulationData(Settings.SourceTriangulation);
                foreach (EdgeEntry e in Settings.ListOfEdges)
                {
                    SourceTriangulation.AddEdge(e.pa, e.pe);
                }
                SourceTriangulation.CalculateOffsetVectors();
                TargetTriangulation = SourceTriangulation.CreateTriangulationCopy(Settings);
                // The outer class gets the copy's container, whose points are the ones moved by
                // later steps, so GetResult always shows the latest offset.
                Settings.TargetTriangulation = TargetTriangulation.Triangulation;
                return true;
            }

            public bool PerformStep()
            {                
                SourceTriangulation.PerformStep(Settings.ParallelOffset);
                foreach (TriangleErrorData ed in Settings.TriangleErrorList) 
                {
                    ed.IsOK = true;
                    ed.Message = "";
                    // A copied triangle whose normal has a negative Z after the move is flagged,
                    // and no side-factor check is made for it.
                    if (ed.TriangleNEW.NormalVector.Z< 0) 
                    {
                        ed.IsOK = false;
                        ed.Message = "positive normal vector";
                    }
                    else
                    {
                        // A limit of zero or less turns the side-factor check off. The value
                        // tested comes from the source triangle.
                        if (Settings.SmallTriangleSidefactor > 0)
                        {
                            double sf = ed.TriangleOLD.GetSideFactor();
                            if (sf > Settings.SmallTriangleSidefactor)
                            {
                                ed.IsOK = false;
                                ed.Message = "Sidefactor exceeds limit";
                            }
                        }
                    }
                }
                return true;
            }
        } 
    }
}
