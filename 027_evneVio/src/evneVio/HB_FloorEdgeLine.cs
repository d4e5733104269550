/*
 * Stores a floor outline as an ordered list of edges, each holding start and end points, source
 * vertex indices, an inside flag and a thickness, and saves that list through the serialization
 * callback. Edge lines are built from a polyline with one edge per pair of consecutive vertices.
 * GetNormalLine turns the edges back into a polyline, and IsClockwise tests that polyline's
 * orientation. GetOverlappingLine shifts every edge sideways by its own thickness and intersects
 * neighbouring shifted edges to get the offset outline. The overload that takes a thickness first
 * writes it into the matching edges, so those values stay on the edges afterwards.
 */
using System;
using System.Collections.Generic;

using GeometrieManager;

namespace evneVio {
    /// <summary>
    /// measuring line with positive or zero thickness for HB_Floor (Gschossgrundriss)
    /// </summary>
    public class HB_FloorEdgeLine : caldero.SerializationInterface {

        public List<HB_FloorEdge> EdgeList = new List<HB_FloorEdge>();

        /// <summary>
        /// Set by CreateNewEdgeLine; AddEdge does not read it, and its own inside parameter
        /// defaults to false.
        /// </summary>
        public Boolean Inside = true;

        /// <summary>
        /// empty constructor, will be called under serialization, then cb.GetValue(); will be applied to the fields
        /// </summary>
        public HB_FloorEdgeLine() {
            //empty
        }

        /// <summary>
        /// defines the serialization info for saving the object
        /// </summary>
        /// <param name="cb">the callback object</param>
        public void DefineSerializationData(caldero.SerializationCallback cb) {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(EdgeList);
        }//void DefineSerializationData(SerializationCallback cb);

        /// <summary>
        /// add new edge at the end
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <param name="inside"></param>
        public void AddEdge(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, Boolean inside = false) {
            // Index pair derived from the current edge count, e.g. no edges gives -1 and 0, two
            // edges give 3 and 4.
            int ia = this.EdgeList.Count * 2 - 1;
            int ie = ia + 1;
            this.AddEdge(pa, pe, ia, ie, inside);
        }
        /// <summary>
        /// add new edge at the end
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <param name="inside"></param>
        public void AddEdge(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, int indexa, int indexe, Boolean inside = false) {
            // The edge is given new GeoPoint3D objects built from pa and pe; Thickness stays 0
            // until set.
            HB_FloorEdge newEdge = new HB_FloorEdge();
            newEdge.SP = new GeoPoint3D(pa);
            newEdge.EP = new GeoPoint3D(pe);
            newEdge.Indexa = indexa;
            newEdge.Indexe = indexe;
            newEdge.Inside = inside;
            this.EdgeList.Add(newEdge);
        }


        /// <summary>
        /// Each edge is copied through HB_FloorEdge.CreateCopy; the copy's Inside is left at its
        /// default of true.
        /// </summary>
        public HB_FloorEdgeLine CreateCopy() {
            HB_FloorEdgeLine copy = new HB_FloorEdgeLine();
            foreach (HB_FloorEdge r in this.EdgeList) {
                HB_FloorEdge rCopy = r.CreateCopy();
                copy.EdgeList.Add(rCopy);
            }

            return copy;
        }

        /// <summary>
        /// The first edge contributes both endpoints and every later edge only its end point, so n
        /// edges give n+1 points, chained on the assumption that consecutive edges share endpoints;
        /// an empty list gives an empty line.
        /// </summary>
        public torvaRel.CommonDataNamedLine GetNormalLine() {
            torvaRel.CommonDataNamedLine normalLine = new torvaRel.CommonDataNamedLine();

            for (int i = 0; i < this.EdgeList.Count; i++) {
                HB_FloorEdge edge = this.EdgeList[i];
                if (i == 0) {
                    normalLine.AddPoint(edge.SP.X, edge.SP.Y, edge.SP.Z);
                }
                normalLine.AddPoint(edge.EP.X, edge.EP.Y, edge.EP.Z);
            }

            return normalLine;
        }

        /// <summary>
        /// get the overlapping line by the given thickness
        /// </summary>
        /// <param name="thickness"></param>
        /// <param name="onInsideEdge"></param>
        /// <returns></returns>
        public torvaRel.CommonDataNamedLine GetOverlappingLine(double thickness, Boolean onInsideEdge) {

            for (int i = 0; i < this.EdgeList.Count; i++) {
                HB_FloorEdge edge = this.EdgeList[i];
                // Only edges whose Inside equals onInsideEdge get the new thickness; the others
                // keep their stored Thickness, which the parameterless overload then uses.
                if ((onInsideEdge && edge.Inside) || (!onInsideEdge && !edge.Inside)) {
                    edge.Thickness = thickness;
                }
            }

            return this.GetOverlappingLine();
        }

        /// <summary>
        /// get the overlapping line by the thickness of each edge
        /// </summary>
        /// <returns></returns>
        public torvaRel.CommonDataNamedLine GetOverlappingLine() {
            torvaRel.CommonDataNamedLine overlappingLine = new torvaRel.CommonDataNamedLine();

            // Each step pairs the edge before index i (wrapping to the last edge when i is 0) in
            // the variable edge with edge i in the variable prev; with four edges, i=0 pairs edge
            // 3 with edge 0.
            for (int i = 0; i < this.EdgeList.Count; i++) {
                HB_FloorEdge edge = null;
                if (i - 1 < 0) {
                    edge = this.EdgeList[this.EdgeList.Count - 1];
                } else {
                    edge = this.EdgeList[i-1];
                }
                HB_FloorEdge prev = this.EdgeList[i];
                double thickness1 = edge.Thickness;
                double thickness2 = prev.Thickness;
                // The signs of both offsets are flipped for a counterclockwise outline so the
                // shift goes to the same side of the outline whichever way it runs; IsClockwise
                // rebuilds the normal line on every pass.
                if (!this.IsClockwise()) {
                    thickness1 = thickness1 * -1;
                    thickness2 = thickness2 * -1;
                }
                GeoLine edgeline1 = new GeoLine(edge.SP, edge.EP).CreateParallel(thickness1);
                GeoLine edgeline2 = new GeoLine(prev.SP, prev.EP).CreateParallel(thickness2);

                var intersectionPoints = new List<GeoPoint>();

                GeoToolIntersection intersectionTool = new GeoToolIntersection();
                intersectionTool.SetData(edgeline1, edgeline2);
                // AllPoints mode lets the extended parallel lines meet even when the segments
                // themselves do not reach each other.
                intersectionTool.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
                if (intersectionTool.Perform()) {
                    for (int ip = 0; ip < intersectionTool.GetCutCount(); ip++) {
                        intersectionPoints.Add(intersectionTool.GetCutPoint(ip));
                    }
                }

                // Only the first cut point is used, with Z from the start of edge i; when the two
                // shifted lines have no cut point, no vertex is added for that corner, so the
                // result can have fewer points than there are edges.
                if (intersectionPoints.Count > 0) {
                    overlappingLine.AddPoint(intersectionPoints[0].X, intersectionPoints[0].Y, prev.SP.Z);
                }
            }//for

            // Closing the result matches the wrap-around pairing, which treats the edges as a
            // ring.
            overlappingLine.Close();

            return overlappingLine;
        }


        /// <summary>
        /// checks if the line has a clockwise orientation
        /// </summary>
        /// <returns></returns>
        public Boolean IsClockwise() {
            return GeoToolHB.isNamedLineClockwise(this.GetNormalLine());
        }


        public static HB_FloorEdgeLine CreateNewEdgeLineInside(torvaRel.CommonDataNamedLine line) {
            return HB_FloorEdgeLine.CreateNewEdgeLine(line, true);
        }

        public static HB_FloorEdgeLine CreateNewEdgeLineOutside(torvaRel.CommonDataNamedLine line) {
            return HB_FloorEdgeLine.CreateNewEdgeLine(line, false);
        }

        /// <summary>
        /// A null line gives null; a line with n vertices gives n-1 edges, e.g. 4 vertices give
        /// edges with index pairs (0,1), (1,2), (2,3).
        /// </summary>
        private static HB_FloorEdgeLine CreateNewEdgeLine(torvaRel.CommonDataNamedLine line, Boolean inside) {
            HB_FloorEdgeLine el = null;
            if (line != null) {
                el = new HB_FloorEdgeLine();
                el.Inside = inside;
                for (int i = 1; i < line.VertexList.Count; i++) {
                    GeoPoint3D lastPoint = new GeoPoint3D(line.VertexList[i - 1]);
                    GeoPoint3D newPoint = new GeoPoint3D(line.VertexList[i]);
                    el.AddEdge(lastPoint, newPoint, i - 1, i, inside);
                }
            }
            return el;
        }


    }

    /// <summary>
    /// one edge of an HB_FloorEdgeLine
    /// </summary>
    public class HB_FloorEdge : caldero.SerializationInterface {

        public GeoPoint3D SP = new GeoPoint3D();

        public GeoPoint3D EP = new GeoPoint3D();

        /// <summary>
        /// Vertex indices in the source polyline, set by CreateNewEdgeLine or the index rule in
        /// AddEdge.
        /// </summary>
        public int Indexa, Indexe;

        /// <summary>
        /// Sideways offset that GetOverlappingLine applies to this edge; at 0 the parallel lies on
        /// the edge itself.
        /// </summary>
        public Double Thickness;

        public Boolean Inside;

        /// <summary>
        /// Worked out again from SP and EP on every read, so it follows later changes to either
        /// point.
        /// </summary>
        public GeoPoint3D MP {
            get {
                GeoPoint3D mp = new GeoPoint3D();
                GeoTool.Get().CalculateMidPoint3D(this.SP, this.EP, ref mp);
                return mp;
            }
        }
        /// <summary>
        /// empty constructor, will be called under serialization, then cb.GetValue(); will be applied to the fields
        /// </summary>
        public HB_FloorEdge() {
            //empty
        }

        /// <summary>
        /// defines the serialization info for saving the object
        /// </summary>
        /// <param name="cb">the callback object</param>
        public void DefineSerializationData(caldero.SerializationCallback cb) {
            cb.HandleVersion(1);
            // SP and EP are replaced by the callback's return value, so after loading they may be
            // null, which CreateCopy checks for.
            this.SP = cb.AddObjectNullable<GeoPoint3D>(this.SP);
            this.EP = cb.AddObjectNullable<GeoPoint3D>(this.EP);
            cb.AddInt(ref this.Indexa);
            cb.AddInt(ref this.Indexe);
            cb.AddDouble(ref this.Thickness);
            cb.AddBool(ref this.Inside);
        }//void DefineSerializationData(SerializationCallback cb);


        public HB_FloorEdge CreateCopy() {
            HB_FloorEdge copy = new HB_FloorEdge();
            if (this.SP != null) {
                copy.SP = new GeoPoint3D(this.SP.X, this.SP.Y, this.SP.Z);
            }
            if (this.EP != null) {
                copy.EP = new GeoPoint3D(this.EP.X, this.EP.Y, this.EP.Z);
            }
            copy.Indexa = this.Indexa;
            copy.Indexe = this.Indexe;
            copy.Thickness = this.Thickness;
            copy.Inside = this.Inside;
            return copy;
        }

        /// <summary>
        /// For each hull segment, SP, EP and MP are measured against it, and the loop stops at the
        /// first segment where any of the three points is farther than 0.00001.
        /// </summary>
        public Boolean IsInsidePolygon(torvaRel.CommonDataNamedLine hullcurve) {
            Boolean outside = false;
            GeoPoint inters = new GeoPoint();
            double dist = 0;
            for (int ik = 1; ik < hullcurve.VertexList.Count; ik++) {
                outside = false;
                GeoPoint spHP = new GeoPoint(hullcurve.VertexList[ik - 1]);
                GeoPoint epHP = new GeoPoint(hullcurve.VertexList[ik]);
                GeoTool.Get().CheckPointOnLineDistance(spHP, epHP, this.SP, ref inters, out dist);
                if (dist > 0.00001) {
                    outside = true;
                }

                GeoTool.MeetPointDef newMeet = GeoTool.Get().CheckPointOnLineDistance(spHP, epHP, this.EP, ref inters, out dist);
                if (dist > 0.00001) {
                    outside = true;
                }

                GeoTool.MeetPointDef newMeet2 = GeoTool.Get().CheckPointOnLineDistance(spHP, epHP, this.MP, ref inters, out dist);
                if (dist > 0.00001) {
                    outside = true;
                }

                if (outside) break;
            }

            // True as soon as one segment fails that distance check; false only when all three
            // points are within tolerance of every segment or the hull has fewer than two
            // vertices.
            return outside;
        }
    }

}
