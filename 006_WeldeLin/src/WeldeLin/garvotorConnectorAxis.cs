/*
 * Keeps a pipe connection axis as one ordered list of vertices and derives from it stations,
 * heights, lengths and positions along the route. The list normally holds one connectionVertex as
 * the start, one endVertex as the end and plain inner vertices in between. Stations are cumulative
 * 2D distances written into each vertex, and most lookups by station (heights, points, 3D lengths)
 * assume these stations have been refreshed and the list sorted first. Edits go through methods
 * that add and sort, or remove, and then clear a cached 2D polyline used for nearest-point
 * queries. The axis can also be written to and read back from a DataTable, one row per vertex,
 * keyed by a connection Guid mapped to an int.
 */
using GeometrieManager;
using solsaBex;
using solvino;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    public class garvotorConnectorAxis
    {
        /// <summary>
        /// The single shared state of the class: every method reads or edits this list. Several
        /// members assume index 0 is the start and the last entry is the end, while others search
        /// by subclass instead.
        /// </summary>
        private List<connVertex> pipePolygon = new List<connVertex>();
        /// <summary>
        /// Filled by CreateMiddleAxis with the vertices' X and Y and a Z of 0, so it is a flattened
        /// copy of the axis.
        /// </summary>
        private GeometrieManager.GeoObjectPolyline3D middleAxis = new GeometrieManager.GeoObjectPolyline3D();
        /// <summary>
        /// Lazily built 2D polyline for getCutPointOfTextline; reset2DPoly sets it back to null.
        /// The PipePolygon setter and direct edits of vertex coordinates do not clear it.
        /// </summary>
        private GeometrieManager.GeoObjectPolyline pl = null;

        public GeoObjectPolyline3D MiddleAxis
        {
            get { return middleAxis; }
        }

        public garvotorConnectorAxis()
        {
        }

        /// <summary>
        /// Returns the pair of consecutive vertices with the greatest PointDistance. Because the
        /// test is strictly greater, the first of several equal longest segments wins; with fewer
        /// than two vertices the loop never runs and an empty GeoLine comes back.
        /// </summary>
        public GeoLine getMostLenSegment()
        {
            GeoLine l = new GeoLine();
            double d = 0;
            // Starts below any real distance so that even a zero-length first segment is taken.
            double dMax = -999d;
            for (int i = 0; i < pipePolygon.Count - 1; i++)
            {
                d = GeoTool.Get().PointDistance(pipePolygon[i], pipePolygon[i + 1]);
                if (d > dMax)
                {
                    l.SP = pipePolygon[i];
                    l.EP = pipePolygon[i + 1];
                    dMax = d;
                }
            }
            return l;
        }

        /// <summary>
        /// Defines the column set that fillSaveTable writes and loadFromTable reads; the column
        /// names are the keys both methods use.
        /// </summary>
        private void iniDataTable(ref DataTable dt)
        {
            DataColumn dcId = dt.Columns.Add("ID_Me", typeof(int));
            DataColumn dcStat = dt.Columns.Add("Stat", typeof(double));
            dt.Columns.Add("Vstat", typeof(double));
            DataColumn dcX = dt.Columns.Add("XX_Me", typeof(double));
            DataColumn dcY = dt.Columns.Add("YY_Me", typeof(double));
            DataColumn dcZ = dt.Columns.Add("ZZ_Me", typeof(double));
            dt.Columns.Add("Gel_Me", typeof(double));
            dt.Columns.Add("Delta", typeof(double));
            dt.Columns.Add("Ab", typeof(double));
            DataColumn dcType = dt.Columns.Add("Type_Me", typeof(short));
            DataColumn dcSlope = dt.Columns.Add("Pick", typeof(Boolean));
            DataColumn dcPipeHigh = dt.Columns.Add("pRoh", typeof(double));

            DataColumn dcType2D = dt.Columns.Add("2dType", typeof(short));
            DataColumn dcManHole = dt.Columns.Add("ManD", typeof(double));
        }

        /// <summary>
        /// Appends one row per vertex in list order, all carrying the same int id from the Guid.
        /// The schema is added only when the table has no columns at all, so a table that already
        /// has columns must contain these ones. Delta, Ab, Pick and pRoh stay DBNull for vertices
        /// without a source, and Stat is filled only for connectionVertex rows.
        /// </summary>
        public void fillSaveTable(ref DataTable dt, Guid connID)
        {
            if (dt.Columns.Count == 0)
            {
                iniDataTable(ref dt);
            }
            DataRow dr;
            int intID = TC_ID_Mapping.GetIntFromGuid(connID);
            foreach (connVertex cV in pipePolygon)
            {
                dr = dt.NewRow();
                dr["ID_Me"] = intID;
                dr["Vstat"] = cV.vStation;
                dr["XX_Me"] = cV.X;
                dr["YY_Me"] = cV.Y;
                dr["ZZ_Me"] = cV.Z;
                dr["Gel_Me"] = cV.GelHoehe;

                // loadFromTable only creates a source for Type_Me values below 99, so writing 99
                // here makes the vertex load back without a source.
                if (cV.vSource == null)
                {
                    dr["Type_Me"] = 99;
                }
                else
                {
                    dr["Delta"] = cV.vSource.offSet;
                    dr["Ab"] = cV.vSource.dist;
                    dr["Type_Me"] = cV.vSource.vType;
                    dr["Pick"] = cV.vSource.isPicked;
                    dr["pRoh"] = cV.vSource.slopeVal;
                }

                dr["2dType"] = cV.vertexType2D;
                if (cV is connectionVertex)
                {
                    dr["Stat"] = ((connectionVertex)cV).Station;
                }
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Parses the cell's text, so DBNull, an empty cell or unparsable text all give 0 instead
        /// of throwing. double.TryParse without a provider uses the current culture.
        /// </summary>
        private double getValueFromRow(DataRow dr, string colName)
        {
            double v = 0;
            bool work = double.TryParse(dr[colName].ToString(), out v);
            return v;
        }

        /// <summary>
        /// Appends the rows selected by the Guid query to the existing list; it neither clears nor
        /// sorts it, so the vertices keep the order Select returns. manHoleDiam comes from the last
        /// Endpunkt row read and stays 0 when no rows match or no end row exists.
        /// </summary>
        public void loadFromTable(ref DataTable dt, Guid connID, out double manHoleDiam)
        {
            manHoleDiam = 0;
            DataRow[] rowsFound = dt.Select(TC_ID_Mapping.GetLoadQuery(connID));
            if (rowsFound.Length == 0)
            {
                return;
            }

            double x, y, z;
            int type;
            connVertex actVertex = null;
            bool work;
            foreach (DataRow dr in rowsFound)
            {
                x = getValueFromRow(dr, "XX_Me");
                y = getValueFromRow(dr, "YY_Me");
                z = getValueFromRow(dr, "ZZ_Me");

                // The 2dType column decides the subclass: Anschluss gives a connectionVertex with
                // soil height and station, Zwischenpunkt a plain vertex, and Endpunkt an endVertex
                // with soil height and the manhole diameter.
                work = int.TryParse(dr["2dType"].ToString(), out type);

                if (type == (short)connVertex.pointType2D.Anschluss)
                {
                    actVertex = new connectionVertex(x, y, z);
                    actVertex.GelHoehe = getValueFromRow(dr, "Gel_Me");
                    ((connectionVertex)actVertex).Station = getValueFromRow(dr, "Stat");
                }
                else if (type == (short)connVertex.pointType2D.Zwischenpunkt)
                {
                    actVertex = new connVertex(x, y, z);
                }
                else if (type == (short)connVertex.pointType2D.Endpunkt)
                {
                    actVertex = new endVertex(x, y, z);
                    actVertex.GelHoehe = getValueFromRow(dr, "Gel_Me");
                    manHoleDiam = getValueFromRow(dr, "ManD");
                }
                int slopeI;
                // A cell that does not parse leaves slopeI at 0, which is below 99, so a source is
                // still created. Only elevation and slope are restored as such; every other stored
                // value, including other vertexType values fillSaveTable may have written, becomes
                // interpol.
                work = int.TryParse(dr["Type_Me"].ToString(), out slopeI);
                if (slopeI < 99)
                {
                    actVertex.vSource = new vertexSource();
                    if (slopeI == (int)vertexType.elevation)
                    {
                        actVertex.vSource.vType = vertexType.elevation;
                    }
                    else if (slopeI == (int)vertexType.slope)
                    {
                        actVertex.vSource.vType = vertexType.slope;
                    }
                    else
                    {
                        actVertex.vSource.vType = vertexType.interpol;
                    }
                    // The parsed values go straight into the source's fields. Delta and Ab are not
                    // read back here, so offSet and dist keep the defaults of a new vertexSource.
                    work = Boolean.TryParse(dr["Pick"].ToString(), out actVertex.vSource.isPicked);
                    work = double.TryParse(dr["pRoh"].ToString(), out actVertex.vSource.slopeVal);
                }
                // Unlike the other cells, Vstat is unboxed with a direct cast, so the cell must
                // hold a double; DBNull would throw InvalidCastException.
                actVertex.vStation = ((double)dr["Vstat"]);
                pipePolygon.Add(actVertex);
            }
        }

        /// <summary>
        /// Appends without sorting and without clearing the polyline cache, so it is meant for a
        /// list where the start goes first.
        /// </summary>
        public void CreateStartVertex(InterfacePointBase point, double soilElevation, double station)
        {
            connectionVertex sp = new connectionVertex(point.X, point.Y, point.Z);
            sp.Station = station;
            sp.GelHoehe = soilElevation;
            pipePolygon.Add(sp);
        }

        /// <summary>
        /// Builds a new axis from copies made by each vertex's createNewCopy, skipping null
        /// entries. The casts in the first two branches require createNewCopy to return the same
        /// subclass. middleAxis and the cached polyline are not carried over.
        /// </summary>
        public garvotorConnectorAxis createCopy()
        {
            garvotorConnectorAxis copy = new garvotorConnectorAxis();
            foreach (connVertex cV in pipePolygon)
            {
                if (cV is connectionVertex)
                {
                    copy.pipePolygon.Add((connectionVertex)cV.createNewCopy());
                }
                else if (cV is endVertex)
                {
                    copy.pipePolygon.Add((endVertex)cV.createNewCopy());
                }
                else if (cV != null)
                {
                    copy.pipePolygon.Add(cV.createNewCopy());
                }
            }
            return copy;
        }

        /// <summary>
        /// Depth is soil height minus pipe Z, e.g. GelHoehe 100.50 and Z 98.20 give 2.30; without a
        /// connecting point it is 0.
        /// </summary>
        public double connectorPointDepth
        {
            get
            {
                if (ConnectingPoint != null)
                {
                    return ConnectingPoint.GelHoehe - ConnectingPoint.Z;
                }
                return 0d;
            }
        }

        public double endPointDepth
        {
            get
            {
                if (EndPoint != null)
                {
                    return EndPoint.GelHoehe - EndPoint.Z;
                }
                return 0d;
            }
        }

        /// <summary>
        /// The getter rounds to 3 decimals, unlike EndPointSoilHeight. Setting a value when there
        /// is no connecting point does nothing.
        /// </summary>
        public double ConnectorPointSoilHeight
        {
            get
            {
                if (ConnectingPoint == null) return 0d;
                return Math.Round(ConnectingPoint.GelHoehe, 3);
            }
            set
            {
                if (ConnectingPoint == null)
                {
                    return;
                }
                ConnectingPoint.GelHoehe = value;
            }
        }

        public double EndPointSoilHeight
        {
            get
            {
                if (EndPoint == null)
                {
                    return 0d;
                }
                return EndPoint.GelHoehe;
            }
            set
            {
                if (EndPoint == null)
                {
                    return;
                }
                EndPoint.GelHoehe = value;
            }
        }

        public double EndPointPipeHeight
        {
            get
            {
                if (EndPoint == null)
                {
                    return 0d;
                }
                return EndPoint.Z;
            }
            set
            {
                if (EndPoint == null)
                {
                    return;
                }
                EndPoint.Z = value;
            }
        }

        /// <summary>
        /// Linear scan returning the first connectionVertex, or null. Many members call this
        /// repeatedly, so each call costs a pass over the list.
        /// </summary>
        public connectionVertex ConnectingPoint
        {
            get
            {
                for (int i = 0; i < pipePolygon.Count; i++)
                {
                    if (pipePolygon[i] is connectionVertex)
                    {
                        return (connectionVertex)pipePolygon[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Linear scan returning the first endVertex in list order, or null.
        /// </summary>
        public endVertex EndPoint
        {
            get
            {
                for (int i = 0; i < pipePolygon.Count; i++)
                {
                    if (pipePolygon[i] is endVertex)
                    {
                        return (endVertex)pipePolygon[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// True only with a connecting point and at least one other vertex.
        /// </summary>
        public Boolean hasLines()
        {
            if (hasStartPoint())
                if (pipePolygon.Count > 1)
                    return true;
            return false;
        }

        public Boolean isGeomReady()
        {
            if (hasStartPoint())
                if (hasEndPoint())
                    return true;
            return false;
        }

        /// <summary>
        /// Returns whatever sits at index 1, whatever its subclass; null with fewer than two
        /// vertices.
        /// </summary>
        public connVertex SecondPoint
        {
            get
            {
                if (pipePolygon.Count > 1)
                {
                    return pipePolygon[1];
                }
                return null;
            }
        }

        /// <summary>
        /// Acts only when the end station is still below 0.001, i.e. not yet set. It first moves
        /// the end above all other stations and sorts, then replaces that with the 2D length over
        /// the vertices that are not onlyElevation ones. Must only be called when an end vertex
        /// exists.
        /// </summary>
        public void setEndpointStation()
        {
            if (EndPoint.vStation < 0.001)
            {
                setProvisonallyEndStat();
                EndPoint.vStation = getLength2DSpecial();
            }
        }

        /// <summary>
        /// Gives the end vertex a station 1 above the current maximum before the sort, e.g.
        /// stations 0, 4.2 and 7.5 make the end 8.5.
        /// </summary>
        private void setProvisonallyEndStat()
        {
            double l = 0;
            foreach (connVertex cV in pipePolygon)
            {
                if (cV.vStation > l)
                {
                    l = cV.vStation;
                }
            }
            EndPoint.vStation = l + 1;
            pipePolygon.Sort();
        }

        public Boolean hasStartPoint()
        {
            if (ConnectingPoint != null)
                return true;
            return false;
        }

        public Boolean hasEndPoint()
        {
            if (EndPoint != null)
                return true;
            return false;
        }

        public Boolean hasEndAndStartPoint()
        {
            if (EndPoint == null) return false;
            if (ConnectingPoint == null) return false;
            return true;
        }

        public Boolean hasAnyPoint()
        {
            if (pipePolygon.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Looks only at inner indices, skipping the first and last entries, and reports whether
        /// any carries an onlyElevation source.
        /// </summary>
        public Boolean hasElevation()
        {
            for (int i = 1; i < pipePolygon.Count - 1; i++)
            {
                if (pipePolygon[i].vSource.vType == vertexType.onlyElevation)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns every vertex that is neither a connectionVertex nor an endVertex, in list order;
        /// onlyElevation vertices are included.
        /// </summary>
        public List<connVertex> getInnerPoints()
        {
            List<connVertex> innerP = new List<connVertex>();
            for (int i = 0; i < pipePolygon.Count; i++)
            {
                if (!(pipePolygon[i] is connectionVertex))
                {
                    if (!(pipePolygon[i] is endVertex))
                    {
                        innerP.Add(pipePolygon[i]);
                    }
                }
            }
            return innerP;
        }

        public int pointCounter
        {
            get
            {
                return pipePolygon.Count;
            }
        }

        /// <summary>
        /// Subtracts one per kind of end vertex present, so it matches getInnerPoints().Count only
        /// when each kind appears at most once.
        /// </summary>
        public int innerPointCounter
        {
            get
            {
                int i = this.pipePolygon.Count;
                if (hasEndPoint())
                    i -= 1;
                if (hasStartPoint())
                    i -= 1;
                return i;
            }
        }

        /// <summary>
        /// Hands out the live list, so callers can change it directly. The setter replaces the list
        /// without calling reset2DPoly.
        /// </summary>
        public List<connVertex> PipePolygon
        {
            get
            {
                return this.pipePolygon;
            }
            set
            {
                pipePolygon = value;
            }
        }

        /// <summary>
        /// Recomputes the pipe height of every vertex after the first in one forward pass and
        /// returns false with fewer than two vertices. Vertices without a source become interpol.
        /// Interpol vertices are interpolated by station between the previous vertex and the next
        /// non-interpol vertex (or EndPoint). Slope vertices take the previous Z plus the run times
        /// the slope percentage. Other source types keep their Z.
        /// </summary>
        public Boolean refrehsInnerPipeHeights()
        {
            if (pipePolygon.Count < 2)
                return false;
            connVertex endP = null;
            for (int i = 1; i < pipePolygon.Count; i++)
            {
                if (pipePolygon[i].vSource == null)
                {
                    pipePolygon[i].vSource = new vertexSource(vertexType.interpol);
                }
                if (pipePolygon[i].vSource.vType == vertexType.interpol)
                {
                    // The search excludes the last vertex, so the end point is reached only
                    // through the EndPoint fallback. endP is searched anew for each vertex.
                    endP = null;
                    for (int l = i + 1; l < pipePolygon.Count - 1; l++)
                    {
                        if (pipePolygon[l].vSource != null && pipePolygon[l].vSource.vType != vertexType.interpol)
                        {
                            endP = pipePolygon[l];
                            break;
                        }
                    }
                    if (endP == null)
                    {
                        endP = this.EndPoint;
                    }
                    if (endP != null)
                    {
                        // The previous vertex was already updated earlier in this pass, so a run
                        // of interpol vertices forms one straight grade. Example: previous Z 100.0
                        // at station 0, target Z 99.0 at station 10, this vertex at station 4
                        // gives 99.6.
                        pipePolygon[i].Z = Math.Round(interPolElevation(pipePolygon[(i - 1)].vStation,
                            endP.vStation, pipePolygon[i].vStation, ((GeoPoint)pipePolygon[(i - 1)]).Z, ((GeoPoint)endP).Z), 3);
                    }
                    else
                    {
                        // Only informs; the vertex keeps its Z and the loop continues with the
                        // next vertex.
                        DialogResult dr = garvotorMessageBox.ShowMessage("Achtung! Bei Stat " + garvotorFormat.format(pipePolygon[i].vStation, 3) +
                             " konnte keine Smoothline erzeugt werden, da kein Zielpunkt vorhanden ist!", "future...", null);
                    }
                }
                else if (pipePolygon[i].vSource.vType == vertexType.slope)
                {
                    // Uses innerStation rather than vStation for the run. Example: previous Z
                    // 98.00, run 5 and slopeVal 2 give 98.10.
                    pipePolygon[i].Z = Math.Round(((GeoPoint)pipePolygon[(i - 1)]).Z +
                        (pipePolygon[i].innerStation - pipePolygon[(i - 1)].innerStation) * pipePolygon[i].vSource.slopeVal / 100, 3);
                }
            }
            return true;
        }

        /// <summary>
        /// Applies only to an axis of exactly three vertices and sets the middle height back from
        /// the third one. Example: third Z 98.00, horizontal distance 4 and middle slopeVal 1.5
        /// give 98.00 - 0.06 = 97.94. The middle vertex must have a source.
        /// </summary>
        public Boolean refreshKinkHeight()
        {
            if (pipePolygon.Count != 3)
                return false;
            double hDist = GeoTool.Get().CoordDistance2D(pipePolygon[1].X, pipePolygon[1].Y, pipePolygon[2].X, pipePolygon[2].Y);
            pipePolygon[1].Z = Math.Round(pipePolygon[2].Z - hDist * pipePolygon[1].vSource.slopeVal / 100, 3);
            return true;
        }

        /// <summary>
        /// Calling this also rewrites every vertex station as a side effect; the result is the
        /// total 2D length.
        /// </summary>
        public double getStationOfEnd()
        {
            double stat = 0;
            refreshStationAndGetLength2D(ref stat);
            return stat;
        }

        /// <summary>
        /// Adds each segment's 2D length to the incoming value and stores the rounded running sum
        /// as the next vertex's station; the first vertex's station is left as it is. Example with
        /// 0 passed in: vertices (0,0), (3,4), (3,10) get stations 5 and 11. onlyElevation vertices
        /// are included in the sum.
        /// </summary>
        public void refreshStationAndGetLength2D(ref double length2D)
        {
            for (int i = 0; i < pipePolygon.Count - 1; i++)
            {
                length2D += GeoTool.Get().CoordDistance2D(pipePolygon[i].X, pipePolygon[i].Y, pipePolygon[(i + 1)].X, pipePolygon[(i + 1)].Y);
                pipePolygon[(i + 1)].vStation = Math.Round(length2D, 3);
            }
        }

        public void refreshStations()
        {
            double stat = 0;
            refreshStationAndGetLength2D(ref stat);
        }

        /// <summary>
        /// Same result as SecondPoint: index 1 or null.
        /// </summary>
        public connVertex GetFirstAfterConnPoint()
        {
            if (pipePolygon.Count > 1)
            {
                return pipePolygon[1];
            }
            return null;
        }

        /// <summary>
        /// Station a new point would get if appended after the current last vertex: that vertex's
        /// station plus the PointDistance to it; 0 for an empty list.
        /// </summary>
        public double getNewStation(GeoPoint3D gPNew)
        {
            double newStation = 0d;
            connVertex lastP = null;
            if (pipePolygon.Count > 0)
                lastP = pipePolygon.Last();
            if (lastP != null)
            {
                newStation = GeoTool.Get().PointDistance(lastP, gPNew) + lastP.vStation;
            }
            return newStation;
        }

        /// <summary>
        /// Like getNewStation(double) but measured from the last vertex before the end vertex.
        /// </summary>
        public double getNewStationNotEnd(double segmentLength)
        {
            double newStation = 0d;
            connVertex lastP = getlastPointNotEnd();
            if (lastP != null)
            {
                newStation = segmentLength + lastP.vStation;
            }
            return newStation;
        }

        public double getNewStation(double segmentLength)
        {
            double newStation = 0d;
            connVertex lastP = null;
            if (pipePolygon.Count > 0)
                lastP = pipePolygon.Last();
            if (lastP != null)
            {
                newStation = segmentLength + lastP.vStation;
            }
            return newStation;
        }

        public connVertex getlastVertex()
        {
            if (pipePolygon.Count > 0)
            {
                return pipePolygon.Last();
            }
            return null;
        }

        public GeoPoint3D GetLastPoint()
        {
            if (pipePolygon.Count > 0)
            {
                return pipePolygon.Last();
            }
            return null;
        }

        public GeoPoint3D GetSecondPoint()
        {
            if (pipePolygon.Count > 1)
            {
                return pipePolygon[1];
            }
            return null;
        }

        /// <summary>
        /// When the last entry is an endVertex, returns the one before it, or null if the end is
        /// the only vertex; otherwise the last entry. Null for an empty list.
        /// </summary>
        public connVertex getlastPointNotEnd()
        {
            if (pipePolygon.Count > 0)
            {
                if (pipePolygon.Last() is endVertex)
                {
                    if (pipePolygon.Count > 1)
                    {
                        return pipePolygon[(pipePolygon.Count - 2)];
                    }
                }
                else
                {
                    return pipePolygon.Last();
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the first vertex whose station exceeds the argument and returns its predecessor;
        /// if none does, the last vertex. Example: stations 0, 5 and 11 with 6 give the vertex at
        /// 5.
        /// </summary>
        public connVertex getLastPointByStat(double station)
        {
            if (pipePolygon.Count > 0)
            {
                int searchIndex = -99;
                for (int i = 0; i < pipePolygon.Count; i++)
                {
                    if (pipePolygon[i].vStation > station)
                    {
                        searchIndex = i - 1;
                        break;
                    }
                }
                if (searchIndex == -99)
                {
                    return pipePolygon.Last();
                }
                else
                {
                    return pipePolygon[searchIndex];
                }
            }
            return null;
        }

        /// <summary>
        /// No range check: an index outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        public GeoPoint3D getLastPointByIndex(int searchIndex, out double station)
        {
            connVertex lP = pipePolygon[searchIndex];
            station = pipePolygon[searchIndex].vStation;
            return lP;
        }

        /// <summary>
        /// Returns the X and Y of the first vertex more than 0.05 beyond the station, so a vertex
        /// only 0.02 ahead is skipped; if none, the end point's position. Needs an end point in
        /// that case.
        /// </summary>
        public GeoPoint getPointAtNextStation(double stat)
        {
            GeoPoint gP = new GeoPoint();
            Boolean fCheck = false;
            foreach (connVertex cV in pipePolygon)
            {
                if (cV.vStation > stat + 0.05)
                {
                    gP.X = cV.X;
                    gP.Y = cV.Y;
                    fCheck = true;
                    break;
                }
            }
            if (!fCheck)
            {
                gP.setCoord(this.EndPoint.X, this.EndPoint.Y);
            }
            return gP;
        }

        /// <summary>
        /// Removing a vertex that is not in the list just returns false; the cache is cleared
        /// either way.
        /// </summary>
        public void deletePoint(connVertex pointToDelete)
        {
            try
            {
                bool anyChange = pipePolygon.Remove(pointToDelete);
            }
            catch { }
            reset2DPoly();
        }

        /// <summary>
        /// Removes the last entry whatever its subclass, and only while more than two vertices
        /// remain.
        /// </summary>
        public void deleteLastPoint()
        {
            if (pipePolygon.Count > 2)
            {
                pipePolygon.RemoveAt(pipePolygon.Count - 1);
            }
            reset2DPoly();
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift indices that are still to be visited.
        /// Only the start and end vertices survive.
        /// </summary>
        public void deleteInnerPoints()
        {
            for (int i = this.pointCounter - 1; i > -1; i--)
            {
                if (!(pipePolygon[i] is endVertex))
                {
                    if (!(pipePolygon[i] is connectionVertex))
                    {
                        pipePolygon.RemoveAt(i);
                    }
                }
            }
            reset2DPoly();
        }

        /// <summary>
        /// Rebuilds the axis from scratch each time with every vertex projected to Z 0.
        /// </summary>
        public void CreateMiddleAxis()
        {
            middleAxis.PL.Clear();
            foreach (connVertex cV in pipePolygon)
            {
                GeoPoint3D addPoint = middleAxis.AddPoint(cV.X, cV.Y, 0);
            }
        }

        /// <summary>
        /// Sums the true 3D segment lengths and rounds once at the end.
        /// </summary>
        public double getLength3D()
        {
            double l = 0;
            for (int i = 0; i < pipePolygon.Count - 1; i++)
            {
                l += GeoTool.Get().CoordDistance3D(pipePolygon[i].X, pipePolygon[i].Y, pipePolygon[i].Z,
                     pipePolygon[(i + 1)].X, pipePolygon[(i + 1)].Y, pipePolygon[(i + 1)].Z);
            }
            return Math.Round(l, 3);
        }

        /// <summary>
        /// Measures the 2D length only along vertices that are not onlyElevation ones.
        /// </summary>
        private double getLength2DSpecial()
        {
            List<connVertex> tempList = getListWithoutElevPoints();
            return getLength2DBase(tempList);
        }

        public double getLength2D()
        {
            return getLength2DBase(pipePolygon);
        }

        /// <summary>
        /// Sums the 2D distances of consecutive entries of the given list, rounded once to 3
        /// decimals; 0 for fewer than two entries.
        /// </summary>
        private double getLength2DBase(List<connVertex> tempList)
        {
            double l = 0;
            for (int i = 0; i < tempList.Count - 1; i++)
            {
                l += GeoTool.Get().CoordDistance2D(tempList[i].X, tempList[i].Y, tempList[(i + 1)].X, tempList[(i + 1)].Y);
            }
            return Math.Round(l, 3);
        }

        /// <summary>
        /// 3D length from the start up to a station: whole segments before it plus a partial piece
        /// using the station difference as horizontal run and the interpolated height difference. A
        /// station past all vertices measures the partial piece from the last vertex.
        /// </summary>
        public double getLength3DUntilStat(double stat)
        {
            double d = 0;
            int end = pipePolygon.Count - 1;
            for (int i = 0; i < pipePolygon.Count - 1; i++)
            {
                if (pipePolygon[i + 1].vStation > stat)
                {
                    end = i;
                    break;
                }
                d += GeoTool.Get().CoordDistance3D(pipePolygon[i].X, pipePolygon[i].Y, pipePolygon[i].Z,
                     pipePolygon[i + 1].X, pipePolygon[i + 1].Y, pipePolygon[i + 1].Z);
            }
            if (stat > pipePolygon[end].vStation)
            {
                double b = stat - pipePolygon[end].vStation;
                // The station difference serves as the horizontal run. Example: last whole vertex
                // at station 5 and Z 100.0, stat 8 with height 99.7 gives b 3, p -0.3 and a piece
                // of about 3.015.
                double p = this.getPipeElevationAtStation(stat) - pipePolygon[end].Z;
                d += Math.Sqrt((b * b) + (p * p));
            }
            return Math.Round(d, 3);
        }

        /// <summary>
        /// 3D length from a station to the end. A station at or past the last vertex gives 0.
        /// </summary>
        public double getLength3DFromStat(double stat)
        {
            double d = 0;
            int start = -1;
            for (int i = 0; i < pipePolygon.Count; i++)
            {
                if (pipePolygon[i].vStation > stat)
                {
                    start = i;
                    break;
                }
            }
            if (start < 0)
            {
                return 0d;
            }
            // The partial piece runs from the station to the first vertex beyond it, then the loop
            // adds the whole segments from that vertex on.
            double b = pipePolygon[start].vStation - stat;
            double p = pipePolygon[start].Z - this.getPipeElevationAtStation(stat);
            d += Math.Sqrt((b * b) + (p * p));

            for (int i = start; i < pipePolygon.Count - 1; i++)
            {
                d += GeoTool.Get().CoordDistance3D(pipePolygon[i].X, pipePolygon[i].Y, pipePolygon[i].Z,
                     pipePolygon[i + 1].X, pipePolygon[i + 1].Y, pipePolygon[i + 1].Z);
            }
            return Math.Round(d, 3);
        }

        /// <summary>
        /// Moves the existing end vertex or creates one; only a new one goes through addPointToList
        /// and is thus sorted in. The station is rounded, and the source is replaced every call
        /// with the given type and slope. Any exception is shown in a message box and reported as
        /// false.
        /// </summary>
        public Boolean addOrUpdateEndPoint(GeoPoint3D pickedPoint, double soilZ, double pipeZ, double stat,
            vertexType vTypeLoc, double slope = 0d)
        {
            endVertex gP = null;
            stat = Math.Round(stat, 3);
            bool addVertex = false;
            try
            {
                gP = this.EndPoint;
                if (gP == null)
                {
                    gP = new endVertex();
                    addVertex = true;
                }
                gP.set(pickedPoint);
                gP.vStation = stat;
                gP.GelHoehe = soilZ;
                gP.Z = pipeZ;
                gP.vSource = new vertexSource(vTypeLoc);
                gP.vSource.slopeVal = slope;
                if (addVertex)
                {
                    this.addPointToList(gP);
                }
            }
            catch (Exception e)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(e.Message, "Error in connectorAxis", null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Updates only the position of the end vertex, creating and inserting one if missing;
        /// returns the vertex, or null on an exception.
        /// </summary>
        public endVertex addOrUpdateEndPoint2D(GeoPoint pickedPoint)
        {
            endVertex gP = null;
            try
            {
                gP = this.EndPoint;
                if (gP != null)
                {
                    gP.set(pickedPoint);
                }
                else
                {
                    gP = new endVertex();
                    gP.set(pickedPoint);
                    this.addPointToList(gP);
                }
            }
            catch
            {
                return null;
            }
            return gP;
        }

        /// <summary>
        /// Positions the connecting point and then sets its soil height, the text copy of that
        /// height and the pipe Z from the picked point; any exception gives false.
        /// </summary>
        public Boolean addOrUpdateConnectorPoint(GeoPoint3D pickedPoint, double soilZ)
        {
            try
            {
                connectionVertex gP = this.addOrUpdateConnectorPoint2DLocal(pickedPoint);
                gP.GelHoehe = soilZ;
                gP.GelaendeHoehe = gP.GelHoehe.ToString();
                gP.Z = pickedPoint.Z;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves the existing connecting point or creates a new one and inserts it sorted via
        /// addPointToList.
        /// </summary>
        private connectionVertex addOrUpdateConnectorPoint2DLocal(GeoPoint gP)
        {
            connectionVertex startP = this.ConnectingPoint;
            if (startP != null)
            {
                startP.set(gP);
            }
            else
            {
                startP = new connectionVertex();
                startP.set(gP);
                this.addPointToList(startP);
            }
            return startP;
        }

        public Boolean addOrUpdateConnectorPoint2D(GeoPoint gP)
        {
            try
            {
                connectionVertex startP = this.addOrUpdateConnectorPoint2DLocal(gP);
            }
            catch
            {
                return false;
            }
            return true;
        }

        #region Textausgabe zur Info

        /// <summary>
        /// Each text method below returns "----" when the relevant vertex is missing, otherwise
        /// numbers formatted with 3 decimals.
        /// </summary>
        public String getConnectorPointZ_Text()
        {
            if (this.ConnectingPoint != null)
            {
                return garvotorFormat.format(this.ConnectingPoint.Z, 3);
            }
            return "----";
        }

        public String getEndPointZ_Text()
        {
            if (this.EndPoint != null)
            {
                return garvotorFormat.format(this.EndPoint.Z, 3);
            }
            return "----";
        }

        public String getEndPointSoilZ_Text()
        {
            if (this.EndPoint != null)
            {
                return garvotorFormat.format(this.EndPoint.GelHoehe, 3);
            }
            return "----";
        }

        /// <summary>
        /// The check only chooses between the text and "----"; the coordinates printed are those of
        /// the first list entry.
        /// </summary>
        public String getConnectorPointText()
        {
            if (this.ConnectingPoint != null)
            {
                return "X = " + garvotorFormat.format(pipePolygon[0].X, 3) + ", Y = " + garvotorFormat.format(pipePolygon[0].Y, 3);
            }
            return "----";
        }

        /// <summary>
        /// The coordinates printed are those of the last list entry.
        /// </summary>
        public String getEndPointText()
        {
            if (this.EndPoint != null)
            {
                return "X = " + garvotorFormat.format(pipePolygon.Last().X, 3) + ", Y = " + garvotorFormat.format(pipePolygon.Last().Y, 3);
            }
            return "----";
        }

        #endregion Textausgabe zur Info
        #region gets from Geometry

        /// <summary>
        /// Always adds the first entry when there are two or more vertices, but returns true and
        /// adds the last entry only when an end vertex exists.
        /// </summary>
        public bool getStartAndEndPointCoordinates(out List<connVertex> coordinates)
        {
            coordinates = new List<connVertex>();
            if (pipePolygon.Count < 2)
                return false;
            coordinates.Add(pipePolygon[0]);
            if (EndPoint != null)
            {
                coordinates.Add(pipePolygon.Last());
                return true;
            }
            return false;
        }
        #endregion gets from Geometry
        #region prüfen sortieren Change Liste

        /// <summary>
        /// Sorting after each add keeps the list in the vertices' own order, and the cache is
        /// cleared because the shape may have changed.
        /// </summary>
        public void addPointToList(connVertex cV)
        {
            pipePolygon.Add(cV);
            pipePolygon.Sort();
            reset2DPoly();
        }

        public void sortPolygon()
        {
            pipePolygon.Sort();
        }

        /// <summary>
        /// Repositions every onlyElevation vertex onto the axis by its station. The ref local
        /// refers to the same vertex object as the list entry, so the new X and Y land in the list.
        /// </summary>
        public void createHeightPoins(GarvotorHausanschluss conn)
        {
            for (int i = 0; i < pipePolygon.Count; i++)
            {
                if (pipePolygon[i].vSource != null)
                {
                    if (pipePolygon[i].vSource.vType == vertexType.onlyElevation)
                    {
                        connVertex toAdd = pipePolygon[i];
                        this.getElevationPointAtStation(ref toAdd);
                    }
                }
            }
        }

        /// <summary>
        /// Smallest distance from the point to any segment taken in 2D; 999 when there are fewer
        /// than two vertices.
        /// </summary>
        public double getPointDist(GeoPoint3D gp)
        {
            List<double> dist = new List<double>();
            GeoLine gl = null;
            for (int i = 0; i < pipePolygon.Count - 1; i++)
            {
                gl = new GeoLine(new GeoPoint(pipePolygon[i].X, pipePolygon[i].Y),
                    new GeoPoint(pipePolygon[i + 1].X, pipePolygon[i + 1].Y));
                dist.Add(WeldeLin.Get().getPointDistSegement(gl, gp));
            }

            dist.Sort();
            if (dist.Count > 0)
            {
                return dist[0];
            }
            return 999d;
        }

        /// <summary>
        /// Only vertices whose soil lies above the pipe count, so the result is 0 when none do.
        /// </summary>
        public double getMaxDepth()
        {
            double d = 0d;
            foreach (connVertex cV in pipePolygon)
            {
                if (cV.GelHoehe > cV.Z)
                {
                    if (cV.GelHoehe - cV.Z > d)
                    {
                        d = cV.GelHoehe - cV.Z;
                    }
                }
            }
            return d;
        }

        /// <summary>
        /// Starts at 10000, which is what an empty list returns.
        /// </summary>
        public double getDeepestZ()
        {
            double d = 10000d;
            for (int i = 0; i < pipePolygon.Count; i++)
            {
                if (pipePolygon[i].Z < d)
                {
                    d = pipePolygon[i].Z;
                }
            }
            return d;
        }

        /// <summary>
        /// Builds a new 3D polyline from the pipe heights on every call; nothing is cached.
        /// </summary>
        public GeoObjectPolyline3D getPipeBottomAsPolyLine()
        {
            GeoObjectPolyline3D pl = new GeoObjectPolyline3D();
            foreach (connVertex cV in pipePolygon)
            {
                pl.AddPoint(new GeoPoint3D(cV.X, cV.Y, cV.Z));
            }
            return pl;
        }

        /// <summary>
        /// With two or more vertices and a source on the first, the sign of that stored dist
        /// decides instead of the argument. Positive means right; zero or negative gives false.
        /// </summary>
        public Boolean isOnrightSide(double abstand)
        {
            double testWert = abstand;
            if (pipePolygon.Count > 1)
            {
                if (pipePolygon[0].vSource != null)
                {
                    testWert = pipePolygon[0].vSource.dist;
                }
            }
            if (testWert > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the straight line from the start to the end of the haltung when its axis has no
        /// vertices, else its segment closest to the point; a null haltung gives false.
        /// </summary>
        public bool iAmOnLeftSide(GarvotorHaltung haltung, GeoPoint testP)
        {
            if (haltung != null)
            {
                if (haltung._PipeAxis.VertexList.Count == 0)
                {
                    return GeoTool.Get().GetIsLeftSide(haltung.Haltungsanfang, haltung.Haltungsende, testP);
                }
                GeoLine gl = haltung.getClosesdSegment(testP);
                return GeoTool.Get().GetIsLeftSide(gl.SP, gl.EP, testP);
            }
            return false;
        }

        /// <summary>
        /// Offset is a difference of perpendicular stations on the haltung and dist a difference of
        /// perpendicular distances. With one vertex both are measured against the given Station and
        /// the haltung itself; otherwise against the last vertex's foot point. Example: station
        /// 12.4 against 10.0 gives 2.4; distances 3.5 and 1.0 give 2.5, or -2.5 on the left side. A
        /// null haltung leaves both refs unchanged.
        /// </summary>
        public void refreshOffsetAndDist(GarvotorHaltung haltung, GeoPoint3D pointToCalc, double Station, ref double dist, ref double offSet)
        {
            GeoPoint lastPoint = this.GetLastPoint();

            GeoPoint footOfPerpend = null;

            if (haltung != null)
            {
                double station = haltung.getPerpendicularStation(pointToCalc, out footOfPerpend);

                if (pipePolygon.Count == 1)
                {
                    offSet = Math.Round(station - Station, 3);
                    dist = Math.Round(GeoTool.Get().PointDistance(pointToCalc, footOfPerpend), 3);
                }
                else
                {
                    GeoPoint id;
                    double sp = haltung.getPerpendicularStation(new GeoPoint3D(lastPoint), out id);
                    offSet = Math.Round(station - sp, 3);
                    dist = Math.Round(GeoTool.Get().PointDistance(pointToCalc, footOfPerpend) -
                        GeoTool.Get().PointDistance(lastPoint, id), 3);
                }
                if (this.iAmOnLeftSide(haltung, pointToCalc))
                {
                    dist = dist * -1;
                }
            }
        }

        /// <summary>
        /// A connectionVertex is never removed and the reason goes out through mssg; any other
        /// vertex gives true even when it was not in the list.
        /// </summary>
        public bool delVertex(connVertex toDel, out string mssg)
        {
            mssg = "";
            if (toDel is connectionVertex)
            {
                mssg = "Die Richtungsänderung am Anschlusspunkt kann nicht gelöscht werden!";
                return false;
            }
            bool del = pipePolygon.Remove(toDel);
            this.reset2DPoly();
            return true;
        }

        /// <summary>
        /// Removes index 1, the vertex right after the start, and only while more than two vertices
        /// remain.
        /// </summary>
        public void deleteFirstPoint()
        {
            if (pipePolygon.Count > 2)
            {
                pipePolygon.RemoveAt(1);
            }
            this.reset2DPoly();
        }

        /// <summary>
        /// Passing isSort false lets a caller add several points and sort once afterwards with
        /// sortPolygon.
        /// </summary>
        public void addOnlyElevation(GeoPoint gP, double stat, double elev, bool isSort = true)
        {
            connVertex cv = new connVertex();
            cv.vSource = new vertexSource(vertexType.onlyElevation);
            cv.vStation = stat;
            cv.X = gP.X;
            cv.Y = gP.Y;
            cv.Z = elev;
            pipePolygon.Add(cv);
            if (isSort)
            {
                pipePolygon.Sort();
            }
            this.reset2DPoly();
        }

        /// <summary>
        /// Computes a new vertex relative to the current last vertex but does not add it to the
        /// list; the caller must do that. The out arguments of calcVertex land in swapped names:
        /// checkZ receives the leg length and newStat the elevation. So the vertex gets the
        /// elevation as Z and vStation = end station + leg length, e.g. dist 3 and offset 4 from
        /// station 12 give 17. Without a haltung it throws.
        /// </summary>
        public connVertex addVertexByOffset(GarvotorHaltung Haltung, double dist, double locOffset, double bottomVal,
            vertexType vType, Boolean isEndPoint)
        {
            if (Haltung == null)
            {
                throw new Exception("Es ist keine Haltung vorhanden!");
            }
            double calcStation;
            double newStat;
            double checkZ;
            GeoPoint3D gp;
            GeoPoint gPStart = this.GetLastPoint();
            calcVertex(Haltung, gPStart, dist, locOffset, bottomVal, vType, out checkZ, out gp, out calcStation, out newStat);

            connVertex newPoint = null;
            if (isEndPoint)
            {
                newPoint = new endVertex(gp.X, gp.Y, newStat);
                newPoint.addSource(dist, locOffset, bottomVal, vType);
            }
            else
            {
                newPoint = new connVertex(gp.X, gp.Y, newStat, dist, locOffset, bottomVal, vType);
            }
            newPoint.vStation = Math.Round(calcStation + checkZ, 3);
            this.reset2DPoly();
            return newPoint;
        }

        /// <summary>
        /// Leg length is the hypotenuse of dist and offset; the direction is the haltung angle plus
        /// the local angle. getStationOfEnd refreshes all stations before the elevation is derived,
        /// and soilZ is fixed at 0, so depth mode yields the negative of bottomVal.
        /// </summary>
        private void calcVertex(GarvotorHaltung Haltung, GeoPoint start, double dist, double locOffset, double bottomVal,
            vertexType vType, out double length, out GeoPoint3D gp, out double statLast, out double z)
        {
            length = Math.Sqrt((dist * dist) + (locOffset * locOffset));
            double direction = this.getAngleByDistAndOffset(dist, locOffset);
            direction = Haltung.HaltungsWinkelS1_S2 + direction;
            gp = new GeoPoint3D();
            GeoTool.Get().CalculatePointVector(start, length, direction, ref gp);
            statLast = getStationOfEnd();
            heightMode hMode = this.getHeigthMode(vType);
            z = this.getEndElevation(hMode, 0d, bottomVal, statLast + length);
        }

        /// <summary>
        /// Only slope, depth and elevation have their own mode; every other vertex type falls back
        /// to interpolation.
        /// </summary>
        private heightMode getHeigthMode(vertexType vType)
        {
            if (vType == vertexType.slope)
            {
                return heightMode.slope;
            }
            if (vType == vertexType.depth)
            {
                return heightMode.depth;
            }
            if (vType == vertexType.elevation)
            {
                return heightMode.height;
            }
            return heightMode.interpol;
        }

        /// <summary>
        /// Gives an angle in the range 0 to 2π: negative offsets add π, and positive dist with
        /// non-negative offset adds 2π. Example: dist 3 and offset 4 give atan(-0.75) = -0.644,
        /// plus 2π is 5.640.
        /// </summary>
        private double getAngleByDistAndOffset(double dist, double locOffset)
        {
            double direct = Math.Atan(dist * -1d / locOffset);
            if (locOffset < 0d)
            {
                direct = 3.1415926535897931d + direct;
            }
            else if (dist > 0d)
            {
                direct = 6.2831853071795862d + direct;
            }
            return direct;
        }

        /// <summary>
        /// Liefert den Winkel der letzten Polygonstrecke zurück
        /// </summary>
        public double getManholePitAngleEnd()
        {
            // With fewer than two vertices there is no last segment, so 0 is returned.
            if (this.pipePolygon.Count < 2)
            {
                return 0d;
            }
            int endIndex = pipePolygon.Count - 1;
            return new GeoLine(pipePolygon[(endIndex - 1)], pipePolygon[endIndex]).GetDirectionAngle();
        }

        /// <summary>
        /// Height mode returns bottomVal unchanged, slope mode continues from the last vertex,
        /// depth mode subtracts bottomVal from the soil height, and interpolation mode returns -99
        /// as its result. All results are rounded to 3 decimals.
        /// </summary>
        public double getEndElevation(heightMode hMode, double soilZ, double bottomVal, double newStat)
        {
            double checkZ = bottomVal;
            switch (hMode)
            {
                case (heightMode.height):
                    {
                        break;
                    }
                case (heightMode.slope):
                    {
                        checkZ = this.calcElevationBySlope(newStat, bottomVal);
                        break;
                    }
                case (heightMode.depth):
                    {
                        checkZ = soilZ - bottomVal;
                        break;
                    }
                case heightMode.interpol:
                    {
                        checkZ = -99;
                        break;
                    }
                default:
                    break;
            }
            return Math.Round(checkZ, 3);
        }

        /// <summary>
        /// Same choice as the other overload but keyed by vertex type and without rounding in the
        /// depth case; any other type returns -9999.
        /// </summary>
        public double getEndElevation(double bottomVal, double soilZ, double newStat, vertexType vType)
        {
            if (vType == vertexType.slope)
            {
                return this.calcElevationBySlope(newStat, bottomVal);
            }
            else if (vType == vertexType.depth)
            {
                return soilZ - bottomVal;
            }
            else if (vType == vertexType.elevation)
            {
                return bottomVal;
            }
            return -9999;
        }

        /// <summary>
        /// Starts from the last vertex when there are two or more vertices and its Z is above -98,
        /// such as not the -99 of interpolation mode; otherwise from the connecting point's Z at
        /// station 0. Example: last Z 99.50 at station 10, stat 14, slope -2 gives 99.42. Without a
        /// connecting point it returns 0.
        /// </summary>
        public double calcElevationBySlope(double stat, double slope)
        {
            if (ConnectingPoint == null) return 0;
            double distToEnd = stat;
            double startH = ConnectingPoint.Z;
            if (pipePolygon.Count > 1)
            {
                if (pipePolygon.Last().Z > -98)
                {
                    startH = pipePolygon.Last().Z;
                    distToEnd = stat - pipePolygon.Last().vStation;
                }
                else
                {
                    DialogResult x = garvotorMessageBox.ShowMessage("Die Höhe des vorherigen Punktes kann nicht bestimmt werden!" +
                        System.Environment.NewLine + "Die Begrenzung von Null wird benutzt!", "Hinweis", null);
                    distToEnd = stat;
                }
            }
            return Math.Round(startH + distToEnd * slope / 100, 3);
        }

        /// <summary>
        /// Returns false when any vertex lies within 0.002 of the station, so a new vertex would
        /// not duplicate an existing one.
        /// </summary>
        public Boolean testStation3D(double station)
        {
            foreach (connVertex cV in pipePolygon)
            {
                if (Math.Abs(cV.vStation - station) < 0.002)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns -99 without an end point or with fewer than two vertices. h1 and stat1 come from
        /// the vertex before the station and h2 from the next one. The run end stat2 is the station
        /// plus the 2D distance from the picked point to the next vertex. Example: h1 100.0 at 0,
        /// h2 99.0, stat 4 and 6 to the next vertex give stat2 10 and 99.6.
        /// </summary>
        public double interPolNewElevation(double stat, GeoPoint3D pickedP)
        {
            double Z = -99;
            if (!this.hasEndPoint())
                return Z;
            if (pipePolygon.Count < 2)
                return Z;

            double h1 = 0d;
            double h2 = 0d;
            double stat1 = 0;
            double stat2 = 0d;
            GeoPoint foot = null;

            if (pipePolygon.Count == 2)
            {
                h1 = pipePolygon[0].Z;
                h2 = pipePolygon[1].Z;
                stat1 = pipePolygon[0].vStation;
            }
            else  // es sind also mehrere Punkte vorhanden
            {
                for (int i = 0; i < pipePolygon.Count - 1; i++)
                {
                    // linke Stat ist kleiner als gesuchte Stat
                    if (pipePolygon[i].vStation < stat)
                    {  //wenn die rechte Stat größer als gesuche Stat ist, sind links und rechts 
                       // die Stationen für die Interpolation gefunden
                        if ((pipePolygon[i + 1].vStation > stat) ||
                            (Math.Abs(pipePolygon[i + 1].vStation - stat) < 0.002))
                        {
                            h1 = pipePolygon[i].Z;
                            stat1 = pipePolygon[i].vStation;
                        }
                    }
                    if (pipePolygon[i].vStation < stat || Math.Abs(pipePolygon[i].vStation - stat) < 0.002)
                    {
                        if (pipePolygon[i + 1].vStation > stat)
                        {
                            h2 = pipePolygon[i + 1].Z;
                            break;
                        }
                    }
                }
            }
            foot = this.getPointAtNextStation(stat);

            double dist = GeoTool.Get().CoordDistance2D(pickedP.X, pickedP.Y, foot.X, foot.Y);
            stat2 = stat + dist;

            return Math.Round(interPolElevation(stat1, stat2, stat, h1, h2), 3);
        }

        /// <summary>
        /// At or near 0 returns the connecting point with angle 0; beyond the last station it
        /// extends the last segment's direction; otherwise it steps along the segment whose station
        /// range holds the value. Stations must be refreshed and ascending; if no segment matches,
        /// the new GeoPoint comes back as constructed.
        /// </summary>
        public GeoPoint getPointAtStation(double station, out double angle)
        {
            angle = 0d;
            double sD;
            GeoPoint gP = new GeoPoint();
            // Fall 1 Station kleiner Null
            if (station < 0.001)
            {
                gP.X = ConnectingPoint.X;
                gP.Y = ConnectingPoint.Y;
            }
            else if (station > pipePolygon.Last().vStation)
            {
                sD = station - pipePolygon.Last().vStation;
                int vort = pipePolygon.Count - 2;
                angle = GeoTool.Get().CoordDirection(pipePolygon[vort].X, pipePolygon[vort].Y,
                    pipePolygon.Last().X, pipePolygon.Last().Y);
                Boolean res = GeoTool.Get().CalculatePointVector(new GeoPoint(pipePolygon.Last().X,
                    pipePolygon.Last().Y), sD, angle, ref gP);
            }
            else
            {
                for (int i = 0; i < pipePolygon.Count - 1; i++)
                {
                    if (station > pipePolygon[i].vStation)
                    {
                        if (station <= pipePolygon[i + 1].vStation)
                        {
                            sD = station - pipePolygon[i].vStation;
                            angle = GeoTool.Get().CoordDirection(pipePolygon[i].X, pipePolygon[i].Y,
                                pipePolygon[(i + 1)].X, pipePolygon[(i + 1)].Y);
                            Boolean res = GeoTool.Get().CalculatePointVector(new GeoPoint(pipePolygon[i].X,
                                pipePolygon[i].Y), sD, angle, ref gP);
                        }
                    }
                }
            }
            return gP;
        }

        /// <summary>
        /// Copies the list without onlyElevation vertices; vertices without a source are kept.
        /// </summary>
        private List<connVertex> getListWithoutElevPoints()
        {
            List<connVertex> tempList = new List<connVertex>();
            foreach (connVertex cV in this.pipePolygon)
            {
                if ((cV.vSource == null) || !(cV.vSource.vType == vertexType.onlyElevation))
                {
                    tempList.Add(cV);
                }
            }
            return tempList;
        }


        /// <summary>
        /// Places the vertex by its station on the polyline formed by the non-onlyElevation
        /// vertices. A station outside that polyline leaves X and Y at a freshly constructed
        /// GeoPoint's coordinates. Z and station are not changed.
        /// </summary>
        public void getElevationPointAtStation(ref connVertex elevPoint)
        {
            double cAngle = 0d;
            double sD;
            double station = elevPoint.vStation;
            GeoPoint gP = new GeoPoint();
            List<connVertex> tempList = this.getListWithoutElevPoints();

            for (int i = 0; i < tempList.Count - 1; i++)
            {
                if (station > tempList[i].vStation)
                {
                    if (station <= tempList[(i + 1)].vStation)
                    {
                        sD = station - tempList[i].vStation;
                        cAngle = GeoTool.Get().CoordDirection(tempList[i].X, tempList[i].Y,
                            tempList[(i + 1)].X, tempList[(i + 1)].Y);
                        Boolean res = GeoTool.Get().CalculatePointVector(new GeoPoint(tempList[i].X,
                            tempList[i].Y), sD, cAngle, ref gP);
                    }
                }
            }
            elevPoint.X = gP.X;
            elevPoint.Y = gP.Y;
        }
        #endregion prüfen sortieren Change Liste


        /// <summary>
        /// Must follow every change to the vertex list so that getCutPointOfTextline rebuilds its
        /// polyline.
        /// </summary>
        public void reset2DPoly()
        {
            this.pl = null;
        }

        /// <summary>
        /// Returns the nearest point of the axis to the given position, building the 2D polyline
        /// from the vertices on first use after a reset. The distance is not passed on.
        /// </summary>
        public GeoPoint getCutPointOfTextline(double xStart, double yStart)
        {
            GeoPoint cutP = new GeoPoint();
            GeoPoint startP = new GeoPoint(xStart, yStart);
            double dist = 0d;
            if (this.pl == null)
            {
                this.pl = new GeoObjectPolyline();
                foreach (connVertex item in pipePolygon)
                {
                    this.pl.AddPoint(item);
                }
            }
            this.pl.GetNearestPoint(startP, ref cutP, out dist);
            return cutP;
        }

        public double getStationAtCoord(GeoPoint3D gp)
        {
            double minDist;
            return getStationAtCoord(gp, out minDist);
        }

        /// <summary>
        /// Returns -999 for an empty list and the distance to the single vertex for one vertex,
        /// with minDist left at MaxValue in both cases. Otherwise only segments whose perpendicular
        /// foot lies on them count, and the closest wins. Its station is the length of the
        /// preceding segments plus the foot offset, e.g. segment lengths 5 and 6 with a foot 2.0
        /// into the second give 7.0.
        /// </summary>
        public double getStationAtCoord(GeoPoint3D gp, out double minDist)
        {
            double d = 0;
            double sum = 0;
            double s = 0;
            minDist = double.MaxValue;
            double statMin = 0;
            int Seg = -1;
            if (this.pipePolygon.Count == 0)
            {
                return -999;
            }
            if (this.pipePolygon.Count == 1)
            {
                return GeoTool.Get().PointDistance(this.pipePolygon[0], gp);
            }
            for (int i = 0; i < pipePolygon.Count - 1; i++)
            {
                if (this.getStatofSegment(pipePolygon[i], pipePolygon[i + 1], gp, out s, out d))
                {
                    if (d < minDist)
                    {
                        Seg = i;
                        minDist = Math.Round(d, 2);
                        statMin = s;
                    }
                }
            }
            // No segment had its foot on it, so the station snaps to the nearer end: 0 at the
            // start or the full 2D length at the end.
            if (Seg == -1)
            {
                double ds = GeoTool.Get().PointDistance(this.pipePolygon[0], gp);
                double de = GeoTool.Get().PointDistance(this.pipePolygon[pipePolygon.Count - 1], gp);
                if (ds < de)
                {
                    s = 0;
                }
                else
                {
                    s = this.getLength2D();
                }
                return Math.Round(s, 3);
            }
            double l_2d = 0;
            for (int i = 0; i < Seg; i++)
            {
                l_2d = GeoTool.Get().PointDistance(pipePolygon[i], pipePolygon[i + 1]);
                sum += l_2d;
            }
            return Math.Round(sum + statMin, 3);
        }

        /// <summary>
        /// Needs a parent connector, else it throws. A point more than 0.2 from this axis is
        /// accepted only if it can be linked to the parent's end manhole; otherwise a message is
        /// shown and connPoint stays unchanged. The pipe Z goes through getConnectingZ, and the
        /// soil height is a linear blend of both ends by totalStat over the 3D length. Example:
        /// soil 101.0 and 100.0, station 5 of 20 gives 100.75.
        /// </summary>
        public Boolean getHeigthNearPoint(GarvotorHausanschluss conn, ref connectionVertex connPoint,
             int optionIndex, double manualZ, out double totalStat)
        {
            if (conn.ParentConnector == null)
            {
                throw new Exception("Kein übergeordnetes Objekt vorhanden!");
            }
            double distFromLine;
            totalStat = this.getStationAtCoord(connPoint, out distFromLine);
            if (distFromLine > 0.2)
            {
                bool linkedToManhole = false;
                if (conn.ParentConnector.endManhole != null)
                {
                    if (conn.IsPointInsideOfEndManholeOfParent(conn.GetDistanceToEndOfParent()))
                    {
                        conn.SetLinkToEndManhole();
                        linkedToManhole = true;
                    }
                }
                if (!linkedToManhole)
                {
                    string msg = "";
                    if (distFromLine < double.MaxValue)
                    {
                        msg = String.Format("Der Anschlußpunkt ist {0} m von der übergeordneten Leitung entfernt!", Math.Round(distFromLine, 3));
                    }
                    else
                    {
                        msg = "Die Distanz konnte nicht bestimmt werden";
                    }
                    DialogResult check1 = garvotorMessageBox.ShowMessage(msg +
                        " Die Verbindung ist in diesem Abstand nicht möglich." + Environment.NewLine +
                        String.Format("Bei der Synchronisation wird die Verbindung zu {0} zurückgesetzt!", conn.ParentConnector), "Hinweis", null);
                    return false;
                }
            }
            double pipeZ = this.getPipeElevationAtStation(totalStat);
            connPoint.Z = WeldeLin.getConnectingZ(pipeZ, conn.ParentConnector.Durchmesser, manualZ, optionIndex);
            connPoint.GelHoehe = Math.Round(((this.EndPointSoilHeight - this.ConnectorPointSoilHeight) *
                (totalStat / this.getLength3D())) + this.ConnectorPointSoilHeight, 3);
            return true;
        }

        /// <summary>
        /// The station is set before the result is checked, but it is only rounded and reported as
        /// valid when the foot lies within the segment.
        /// </summary>
        private Boolean getStatofSegment(GeoPoint3D pa, GeoPoint3D pe, GeoPoint3D pConn, out double stat, out double dist)
        {
            GeoPoint foot = new GeoPoint();
            dist = 0d;
            GeoTool.MeetPointDef result = GeoTool.Get().CheckPointOnLineDistance(pa, pe, pConn, ref foot, out dist);
            stat = GeoTool.Get().CoordDistance2D(pa.X, pa.Y, foot.X, foot.Y);
            if (result != GeoTool.MeetPointDef.MeetAbsolute)
            {
                return false;
            }
            stat = Math.Round(stat, 3);
            return true;
        }

        /// <summary>
        /// Returns 0 when there are more than two vertices. Otherwise it extends the grade between
        /// the second-last and last vertex beyond the 2D length. Example: Z 100.0 and 99.0 over
        /// length 10 with 2 extra give 100.0 - 0.1 * 12 = 98.8.
        /// </summary>
        public double getExtrapolEndElev(double extraLenght)
        {
            if (pipePolygon.Count > 2)
                return 0d;
            int pre = pipePolygon.Count - 2;
            double lastH;
            double beforeLastH;
            double pLength = this.getLength2D();
            beforeLastH = pipePolygon[pre].Z;
            lastH = pipePolygon.Last().Z;
            return beforeLastH + (lastH - beforeLastH) / pLength * (pLength + extraLenght);
        }

        /// <summary>
        /// Returns -99 for an empty list. Stations up to 0.002 past the first give its Z, and
        /// stations at or past the last give the last Z. Otherwise it uses an exact match within
        /// 0.002, or interpolates inside the containing segment. Example: stations 5 and 11 with Z
        /// 99.0 and 98.4 at station 8 give 98.7.
        /// </summary>
        public double getPipeElevationAtStation(double stat)
        {
            double h = 0;
            if (pipePolygon.Count == 0)
            {
                return -99;
            }
            if (stat < (pipePolygon[0].vStation + 0.002))
            {
                h = pipePolygon[0].Z;
            }
            else if ((stat > pipePolygon.Last().vStation) || (Math.Abs(stat - pipePolygon.Last().vStation) < 0.002))
            {
                h = pipePolygon.Last().Z;
            }
            else
            {
                for (int i = 0; i < pipePolygon.Count - 1; i++)
                {
                    if (Math.Abs(pipePolygon[i].vStation - stat) < 0.002)
                    {
                        h = pipePolygon[i].Z;
                        break;
                    }
                    if (pipePolygon[i].vStation < stat &&
                        pipePolygon[i + 1].vStation >= stat)
                    {
                        h = interPolElevation(pipePolygon[i].vStation, pipePolygon[i + 1].vStation,
                            stat, pipePolygon[i].Z, pipePolygon[i + 1].Z);
                        break;
                    }
                }
            }
            return h;
        }

        /// <summary>
        /// Straight-line interpolation, e.g. stations 0 and 10 with heights 100 and 99 at 4 give
        /// 99.6; equal stations would divide by zero, so 0 is returned instead.
        /// </summary>
        private double interPolElevation(double stat1, double stat2, double actStat, double h1, double h2)
        {
            if ((stat2 - stat1) != 0l)
            {
                return (h1 + ((h2 - h1) / (stat2 - stat1) * (actStat - stat1)));
            }
            return 0l;
        }
    }
}
