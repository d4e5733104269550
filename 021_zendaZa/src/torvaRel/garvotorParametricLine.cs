/*
 * Keeps an ordered vertex list in which each vertex carries a station (running distance along the
 * line), a Z and a second Z, and builds triangles between the two Z levels. The copy constructor
 * computes stations and the highest Z from a source line and reverses a closed line whose 2D area
 * is negative. A DataTable round trip (iniTable, fillDataTable, setData) lets the second Z be
 * edited, and setAbsolut, setRelativ, interpolMissing and testConnection fill and check it. A
 * second Z of -100 or below counts as unset. The triangulation methods read X, Y, Z and second Z,
 * so the second Z should be complete before they run.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using caldero;
using System;
using System.Data;
using System.Linq;
using zendaZa;
using fennoNor;

namespace torvaRel
{
    /// <summary>
    /// an ordered list of vertices
    /// </summary>
    public class garvotorParametricLine : CommonDataNamedLine, SerializationInterface
    {
        /// <summary>
        /// gives the highest z-value of the vertices
        /// </summary>
        public double HighestLevel { get { return highstLevel; } }
        /// <summary>
        /// Starts at double.MinValue so the first vertex Z compared in the copy constructor
        /// replaces it; AddGeoPoint3D and setData do not update it.
        /// </summary>
        private double highstLevel = double.MinValue;

        public garvotorParametricLine() : base()
        {
        }

        /// <summary>
        /// Override for the derivates for serialization
        /// </summary>
        /// <param name="cb"></param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Writes the version, then this class's field, then the base data; reading back
            // depends on this same order.
            cb.HandleVersion(1);
            cb.AddDouble(ref highstLevel);
            // now the base class data
            base.DefineSerializationData(cb);
        }
        /// <summary>
        /// Must be implemented in the derived classes because we want that the guid of the geoObject and the cObject itself are the same
        /// </summary>
        protected override void SetAllGuidsNewInternal()
        {
            base.SetAllGuidsNewInternal();
        }

        /// <summary>
        /// adds a vertex at the given point
        /// </summary>
        /// <param name="gP"></param>
        public void AddGeoPoint3D(GeoPoint3D gP)
        {
            // Only the coordinates are copied; station and second Z are not set here and the
            // highest level is not updated.
            garvotorParametricLineVertex nV = new garvotorParametricLineVertex();
            nV.X = gP.X;
            nV.Y = gP.Y;
            nV.Z = gP.Z;
            VertexList.Add(nV);
        }

        public garvotorParametricLine(CommonDataNamedLine sourceLine)
        {
            // Each station is the previous vertex's station plus the distance to it, rounded to 3
            // decimals; for example points (0,0,0), (3,4,0), (6,8,0) give stations 0, 5 and 10.
            double station = 0;
            garvotorParametricLineVertex newV, startV = null;
            int pos = 0;
            foreach (CommonDataLineVertex v in sourceLine.VertexList)
            {
                newV = new garvotorParametricLineVertex();
                newV.SetCoord(v);

                if (highstLevel < v.Z) highstLevel = v.Z;

                // The first vertex keeps the station a new vertex starts with; startV is null only
                // on that first pass.
                if (pos > 0)
                    newV.station = Math.Round(GeoTool.Get().PointDistance(v, startV) + startV.station, 3);
                pos++;
                VertexList.Add(newV);
                startV = newV;
            }
            // For a closed line the signed 2D area of an arc polyline decides the orientation, and
            // a negative area reverses the list; stations keep their values, so after a reversal
            // they descend along the list.
            if (sourceLine.IsClosed())
            {
                GeoObjectPolyline3D test = sourceLine.CreateArcPolyline3D(5, 0.02, false);
                double area = test.CalculateArea2D();
                if (area < 0) VertexList.Reverse();
            }
        }


        #region data table part
        /// <summary>
        /// Column names shared by the table methods below; table rows map to vertices by position.
        /// </summary>
        const string colName0 = "Station";
        const string colName1 = "Z Location(m)";
        const string colName2 = "Z Dev(m)";

        /// <summary>
        /// Returns the derived vertex type, which the casts to garvotorParametricLineVertex
        /// throughout this class expect of VertexList entries.
        /// </summary>
        public override CommonDataLineVertex CallCreateVertex()
        {
            return new garvotorParametricLineVertex();
        }

        /// <summary>
        /// Adds three double columns to a caller-supplied table; adding them twice to the same
        /// table throws because the column names already exist.
        /// </summary>
        public static void iniTable(ref DataTable dT)
        {
            DataColumn dcS = dT.Columns.Add(colName0, System.Type.GetType("System.Double"));
            DataColumn dcZL = dT.Columns.Add(colName1, System.Type.GetType("System.Double"));
            DataColumn dcZ = dT.Columns.Add(colName2, System.Type.GetType("System.Double"));
        }
        public void setData(DataTable dT)
        {
            int pos = 0;
            double val = 0;
            // Row i writes vertex i, so the table must not have more rows than the list has
            // vertices.
            foreach (DataRow r in dT.Rows) {
                garvotorFormat.TryParse(r[colName1].ToString(), out val);
                VertexList[pos].Z = val;
                string tV = r[colName2].ToString();
                // An empty second-Z cell leaves the vertex's second Z unchanged, so unset values
                // written as empty cells by fillDataTable stay unset.
                if (tV != "") {
                    if (garvotorFormat.TryParse(tV, out val))
                        ((garvotorParametricLineVertex)VertexList[pos]).secondZ = val;
                }
                pos++;
            }

        }
        public void fillDataTable(ref DataTable dT)
        {
            dT.Rows.Clear();
            DataRow row;
            foreach (garvotorParametricLineVertex v in VertexList) {
                row = dT.NewRow();
                row[colName0] = v.station;
                // Z is rounded to 3 decimals for display, while the station is written as stored.
                row[colName1] = Math.Round(v.Z, 3);
                // A second Z of -100 or below is left as an empty cell, which setData then skips.
                if (v.secondZ > -100) {
                    row[colName2] = v.secondZ;
                }
                dT.Rows.Add(row);
            }


        }
        /// <summary>
        /// sets the whole second values to an absolut level
        /// </summary>
        /// <param name="dT"></param>
        /// <param name="newZ"></param>
        public void setAbsolut(ref DataTable dT, double newZ)
        {
           // Overwrites the second Z of every row, including rows already set; only the table
           // changes, so setData must follow for the vertices to see it.
           foreach (DataRow r in dT.Rows) r[colName2] = newZ;
        }
        /// <summary>
        /// set the missing values to an level relative to the centerline
        /// </summary>
        /// <param name="dT"></param>
        /// <param name="dZ"></param>
        public void setRelativ(ref DataTable dT, double dZ)
        {
            // Each row's second Z becomes its table Z plus dZ, for example Z 12.5 with dZ -0.3
            // gives 12.2; every row is written, and only in the table.
            double Z0=0, Z = 0;
            foreach (DataRow r in dT.Rows)
            {
                garvotorFormat.TryParse(r[colName1].ToString(), out Z0);
                Z = Z0 + dZ;
                r[colName2] = Z;
            }
        }

        /// <summary>
        /// interpolates all missing values 
        /// </summary>
        /// <returns></returns>
        public bool interpolMissing(out string mssg)
        {
            int startInd = -1;
            int endInd = -1;
            mssg = "";
            // Both ends must be set because interpolRange reads the vertex before and the vertex
            // after each gap.
            if (((garvotorParametricLineVertex)VertexList[0]).secondZ < -99 || ((garvotorParametricLineVertex)VertexList.Last()).secondZ < -99) {
                mssg = "missing data for the first or last vertex";
                return false;
            }

            // A run starts at the first vertex whose second Z is -100 or below (unset) and extends while
            // that holds; it is filled once a later vertex with second Z above -100 closes it.
            for (int i = 0; i < VertexList.Count; i++) {
                if (startInd < 0) {
                    // maybe startpoint of interpolation
                    if (((garvotorParametricLineVertex)VertexList[i]).secondZ <= -100) startInd = i;
                }
                if (startInd > -1) {
                    // maybe end point of interpolationg
                    if (((garvotorParametricLineVertex)VertexList[i]).secondZ <= -100) endInd = i;
                }

                // Trace with second Z 10, -100, -100, 14: start 1 and end 2 are found, the gap is
                // filled at i = 3, and the indices are reset so a later gap starts fresh.
                if (((garvotorParametricLineVertex)VertexList[i]).secondZ > -100 && endInd > -1) {
                    interpolRange(startInd, endInd);
                    startInd = -1;
                    endInd = -1;
                }
            }
            return true;
        }

        /// <summary>
        /// interpolates one range between two given indizes
        /// </summary>
        /// <param name="startInd"></param>
        /// <param name="endInd"></param>
        private void interpolRange(int startInd, int endInd)
        {
            // Linear interpolation by station between the set neighbours startInd-1 and endInd+1;
            // stations 0, 5, 10, 20 with second Z 10 and 14 at the ends give 11 and 12 for the
            // gap.
            double startSta = ((garvotorParametricLineVertex)VertexList[startInd - 1]).station;
            double dSta = ((garvotorParametricLineVertex)VertexList[endInd + 1]).station - ((garvotorParametricLineVertex)VertexList[startInd - 1]).station;
            double dZ = ((garvotorParametricLineVertex)VertexList[endInd + 1]).secondZ - ((garvotorParametricLineVertex)VertexList[startInd - 1]).secondZ;
            double lastZ = ((garvotorParametricLineVertex)VertexList[startInd - 1]).secondZ;

            // Each filled value is rounded to 3 decimals.
            for (int i = startInd; i < endInd + 1; i++) ((garvotorParametricLineVertex)VertexList[i]).secondZ = Math.Round(lastZ + dZ / dSta * (((garvotorParametricLineVertex)VertexList[i]).station - startSta), 3);
        }

        /// <summary>
        /// checks last and first vertex and removes the error in the last
        /// </summary>
        public bool testConnection()
        {
            // If the second Z of the first and last vertex differ by more than 0.001, false is
            // returned and nothing changes; otherwise the last value is set exactly equal to the
            // first.
            if (Math.Abs(((garvotorParametricLineVertex)VertexList.Last()).secondZ - ((garvotorParametricLineVertex)VertexList[0]).secondZ) > 0.001) return false;
            ((garvotorParametricLineVertex)VertexList.Last()).secondZ = ((garvotorParametricLineVertex)VertexList[0]).secondZ;
            return true;
        }
        #endregion

        #region triangulation functions
        /// <summary>
        /// Builds one lateral area for each consecutive vertex pair (i-1, i), so n vertices give
        /// n-1 wall faces, and adds their triangles to a new volume.
        /// </summary>
        public zalroRia.VolumeObject3D GetVolumeBySideAreas()
        {
            zalroRia.VolumeObject3D model = new zalroRia.VolumeObject3D();
            lateralArea l;
            for (int i = 1; i < VertexList.Count; i++) {
                l = this.getArea(i);
                l.createTriangles();
                l.addTriangles(model);
            }
            return model;
        }
        /// <summary>
        /// Builds the same wall faces as GetVolumeBySideAreas but adds each face's triangles to the
        /// container's standard side group.
        /// </summary>
        public void fillContainerBySideAreas(ref zalroRia.TriangulationContainer tC)
        {
            zalroRia.TriangleGroup sideG = tC.GetStandardSideGroup();
            lateralArea l;
            for (int i = 1; i < VertexList.Count; i++) {
                l = this.getArea(i);
                bool test = l.createTriangles();
                foreach (Triangle t in l.getAllTriangles()) {
                    tC.AddTriangle(sideG, t);
                }
            }
        }

        /// <summary>
        /// Builds a four-point border for one wall: second Z at vertex start, then at start-1, then
        /// down to Z at start-1 and across to Z at start; the edge object takes the first two
        /// points.
        /// </summary>
        private lateralArea getArea(int start)
        {
            zalroRia.TriangulationPoint tp;
            System.Collections.Generic.List<zalroRia.TriangulationPoint> lP = new System.Collections.Generic.List<zalroRia.TriangulationPoint>();
            tp = new zalroRia.TriangulationPoint(VertexList[start].X, VertexList[start].Y, ((garvotorParametricLineVertex)VertexList[start]).secondZ);
            lP.Add(tp);
            tp = new zalroRia.TriangulationPoint(VertexList[start - 1].X, VertexList[start - 1].Y, ((garvotorParametricLineVertex)VertexList[start - 1]).secondZ);
            lP.Add(tp);
            volumeSideEdge sE = new volumeSideEdge(lP[0], 999) { secondVertex = lP[1] };
            lateralArea result = new lateralArea(sE, lateralAreaType.polygonal);
            tp = new zalroRia.TriangulationPoint(VertexList[start - 1].X, VertexList[start - 1].Y, VertexList[start - 1].Z);
            lP.Add(tp);
            tp = new zalroRia.TriangulationPoint(VertexList[start].X, VertexList[start].Y, VertexList[start].Z);
            lP.Add(tp);
            bool ex = result.createByBoder(lP);

            return result;
        }
        /// <summary>
        /// Caps the volume: the plan outline is triangulated at the vertex Z values and added with
        /// switched orientation, then triangulated again at the second Z values and added as is, so
        /// the two caps face opposite ways.
        /// </summary>
        public void closeVolume(ref zalroRia.VolumeObject3D v3D)
        {
            GeoObjectPolyline3D pl = this.CreateArcPolyline3D(5, 0.02, false);
            zalroRia.constrainedTriangulationContainer cTC = new zalroRia.constrainedTriangulationContainer();
            bool resFirst = zalroRia.TC_TriangulationBorder.CreateTriangulationByEdges(cTC, pl);
            foreach (Triangle t in cTC.GetTriangleList()) {
                bool add = v3D._Container.AddTriangleWithSwitchedOrientation(t);
            }
            // A fresh container keeps the second cap's triangles apart from the first cap's.
            cTC = new zalroRia.constrainedTriangulationContainer();
            int i = 0;
            // Writes the second Z into the polyline point with the same index as the vertex, so
            // this relies on the arc polyline having one point for each vertex, in the same order.
            foreach (garvotorParametricLineVertex v in VertexList) {
                pl.PL[i].Z = v.secondZ;
                i++;
            }
            bool resLast = zalroRia.TC_TriangulationBorder.CreateTriangulationByEdges(cTC, pl);
            foreach (Triangle t in cTC.GetTriangleList()) {
                bool add = v3D._Container.AddTriangle(t.Vertex1, t.Vertex2, t.Vertex3);
            }
        }
        #endregion
    }




}
