/*
 * Holds one layer line as a list of station/elevation vertices, together with its type, its own ID
 * and a sort index that orders layers. getElevationAtStation reads a height along the line,
 * snapping to the nearer vertex at vertical steps and interpolating linearly elsewhere. saveMe and
 * the loadLayer/loadVertices pair move a layer and its vertices to and from the data tables built
 * by addSaveTable here and in layerVertex; the vertices are linked by layerID. DrawMe draws the
 * line segment by segment.
 */
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace WeldeLin
{
    public class soilLayer : System.IComparable<soilLayer>
    {
        public Guid typeID;
        public Guid layerID;
        public int sortIndex = 0;
        public bool isZulage = false;
        List<layerVertex> vertexList = new List<layerVertex>();
        public string oZ = "";

        /// <summary>
        /// This constructor leaves typeID and layerID at Guid.Empty, the default value of a Guid
        /// field.
        /// </summary>
        public soilLayer(string newOz, bool zulage)
        {
            oZ = newOz;
            isZulage = zulage;
        }

        /// <summary>
        /// Each layer built here gets a fresh layerID, which is the key its vertex rows are stored
        /// under.
        /// </summary>
        public soilLayer(Guid ID, string newOz, bool zulage, int SortIndex)
        {
            typeID = ID;
            sortIndex = SortIndex;
            layerID = Guid.NewGuid();
            oZ = newOz;
            isZulage = zulage;
        }
        /// <summary>
        /// Layers compare by sortIndex only, so sorting a list of layers orders them by that index.
        /// </summary>
        public int CompareTo(soilLayer otherLayer)
        {
            int returnValue = 0;

            if (this.sortIndex < otherLayer.sortIndex)
            {
                returnValue = -1;
            }
            else
            {
                if (this.sortIndex > otherLayer.sortIndex)
                {
                    returnValue = 1;
                }
            }

            return returnValue;
        }
        public bool IsLimit { get; set; } = false;
        /// <summary>
        /// The vertices are copied one by one, so editing the copy's vertices leaves this layer's
        /// untouched. The copy keeps the same layerID.
        /// </summary>
        public soilLayer CreateCopy()
        {
            soilLayer retValue = new soilLayer(this.oZ, this.isZulage);
            retValue.typeID = this.typeID;
            retValue.layerID = this.layerID;
            retValue.sortIndex = this.sortIndex;
            foreach (layerVertex v in vertexList)
            {
                bool dummyResult = retValue.addVertex(v.createCopy(), false);
            }
            return retValue;
        }
        public override string ToString()
        {
            string str = $"SI: {this.sortIndex}";         
            if(this.vertexList.Count > 0)
            {
                str+= $" mit E:{this.vertexList[0].Elevation}";
            }
            return str;
        }
        /// <summary>
        /// Returns the live list, so changes made through it act directly on this layer.
        /// </summary>
        public List<layerVertex> VertexList
        {
            get
            {
                return this.vertexList;
            }
        }
        /// <summary>
        /// Detects a vertical step, meaning two vertices whose stations match to within about a
        /// millimetre after rounding to three decimals. If Stat lies on that step, within a 0.0001
        /// tolerance, it returns the elevation of the nearer vertex, rounded to three decimals;
        /// ties go to v1. Example: v1 (5.000, 10), v2 (5.0005, 12), Stat 5.0004 is nearer v2,
        /// giving 12.
        /// </summary>
        private bool testStep(double Stat, layerVertex v1, layerVertex v2, out double elev)
        {
            elev = 0;
            if (v1 == null || v2 == null) return false;
            if (Math.Abs(Math.Round(v2.Station, 3) - Math.Round(v1.Station, 3)) < 0.0011)
            {
                if(Stat > v1.Station - 0.0001)
                {
                    if (Stat < v2.Station + 0.0001)
                    {
                        if(Math.Abs(Stat-v2.Station) < Math.Abs(Stat - v1.Station))
                        {
                            elev = Math.Round(v2.Elevation, 3);
                        }
                        else
                        {
                            elev = Math.Round(v1.Elevation, 3);
                        }
                        return true;
                    }
                }
                
            }
            return false;
        }
        /// <summary>
        /// Returns 0 for an empty list and for stations outside the line, because gradStep is reset
        /// to 0 by each failed testStep. The first and last vertex pairs are checked first, and
        /// then every pair in order. The loop only interpolates when Stat lies between an earlier
        /// and a later neighbour, so it expects the list in ascending station order.
        /// </summary>
        public double getElevationAtStation(double Stat)
        {
            if (this.vertexList.Count == 0) return 0;

            double gradStep = 0;

            if(this.vertexList.Count > 1)
            {
                if (testStep(Stat, this.vertexList[0], this.vertexList[1], out gradStep))
                {
                    return gradStep;
                }
            }
            
            // A match to the first vertex within 0.0011 returns its height directly, before any
            // segment is searched.
            if (Math.Abs(Stat - this.vertexList[0].Station) < 0.0011) return Math.Round(this.vertexList[0].Elevation, 3);
            
            if(this.vertexList.Count > 1)
            {
                if (testStep(Stat, this.vertexList[this.vertexList.Count - 2], this.vertexList.Last(), out gradStep))
                {
                    return gradStep;
                }
            }
            if (Math.Abs(Stat - this.vertexList.Last().Station) < 0.0011) return Math.Round(this.vertexList.Last().Elevation, 3);


            int index = 1;

            while (index < this.vertexList.Count)
            {
                if (testStep(Stat, this.vertexList[index-1], this.vertexList[index], out gradStep))
                {
                    return gradStep;
                }
                // This check uses a tighter 0.0001 tolerance than the end-vertex checks above.
                if (Math.Abs(Stat - this.vertexList[index-1].Station) < 0.0001)
                {                    
                    return Math.Round(this.vertexList[index-1].Elevation, 3);
                }
                if (Stat > this.vertexList[index - 1].Station)
                {                
                    if (Stat <this.vertexList[index].Station)
                    {
                        // Linear interpolation between neighbours. Example: vertices (0, 10) and
                        // (10, 12) at Stat 2.5 give 10 + 0.2 × 2.5 = 10.5.
                        return Math.Round(this.vertexList[index - 1].Elevation+((this.vertexList[index].Elevation-this.vertexList[index-1].Elevation)/(this.vertexList[index].Station-this.vertexList[index-1].Station))*(Stat - this.vertexList[index - 1].Station), 3);                        
                    }
                }
                index++;
            }
            return gradStep;
        }
        /// <summary>
        /// Creates the layer table that saveMe fills and loadLayer reads; its LayerID column links
        /// to the vertex table.
        /// </summary>
        public static void addSaveTable(DataSet ds)
        {
            DataTable dtLayers = new DataTable("T_DefVertical_Soll");
            DataColumn typeID = dtLayers.Columns.Add("TypeID", typeof(Guid));
            DataColumn pipe = dtLayers.Columns.Add("Pipe", typeof(string));
            DataColumn layerID = dtLayers.Columns.Add("LayerID", typeof(Guid));
            DataColumn SortIndex = dtLayers.Columns.Add("SortIndex", typeof(int));
            ds.Tables.Add(dtLayers);
        }
        /// <summary>
        /// Writes one layer row, then one vertex row per vertex under this layerID; the two tables
        /// must come from the two addSaveTable methods.
        /// </summary>
        public void saveMe(DataTable dtLayer, DataTable dtVertex, string pipeNumber)
        {
            DataRow row = dtLayer.NewRow();
            row["TypeID"] = this.typeID;
            row["Pipe"] = pipeNumber;
            row["LayerID"] = this.layerID;
            row["SortIndex"] = this.sortIndex;
            dtLayer.Rows.Add(row);
            foreach (layerVertex v in this.vertexList)
            {
                v.saveVertex(dtVertex, this.layerID);
            }
        }
        /// <summary>
        /// Restores type, order and layerID; vertices come from loadVertices.
        /// </summary>
        public void loadLayer(DataRow dr, DataTable dtVertex, GarvotorHaltung pipe)
        {
            this.typeID = (Guid)dr["TypeID"];
            this.sortIndex = (int)dr["SortIndex"];
            this.layerID = (Guid)dr["LayerID"];
        }
        /// <summary>
        /// The vertices are appended in the order Select returns them, without sorting, after any
        /// vertices already present.
        /// </summary>
        public void loadVertices(DataTable dt, Guid id)
        {
            DataRow[] drVertices = dt.Select("LayerID='" + id + "'");
            foreach (DataRow drV in drVertices)
            {
                double station = (double)drV["Station"];
                double elev = (double)drV["Elevation"];
                layerVertex zwVertex = new layerVertex(station, elev);
                this.addVertex(zwVertex, false);
            }
        }

        /// <summary>
        /// Replaces the contents with the given vertex objects themselves, not copies, so later
        /// edits to them change this layer.
        /// </summary>
        public void RefrehsVertices(List<layerVertex> vertices)
        {
            this.vertexList.Clear();
            this.vertexList.AddRange(vertices);
        }

        public bool addVertex(double stat, double height, string name)
        {
            layerVertex zwVertex = new layerVertex(stat, height);
            zwVertex.FromPipe = name;
            return this.addVertex(zwVertex, false);
        }
        public bool addVertex(double stat, double height)
        {
            layerVertex zwVertex = new layerVertex(stat, height);
            return this.addVertex(zwVertex, false);
        }
        /// <summary>
        /// A null vertex is rejected and false is returned. With sort false the vertex is appended
        /// at the end, which can break the station order that getElevationAtStation expects.
        /// </summary>
        public bool addVertex(layerVertex newVertex, bool sort)
        {
            if (newVertex == null) return false;

            this.vertexList.Add(newVertex);
            if (sort) this.vertexList.Sort();
            return true;
        }
        public bool deleteVertex(layerVertex vertexToKill)
        {
            return this.vertexList.Remove(vertexToKill);
        }
        /// <summary>
        /// A limit layer takes its colour from its oZ, while other layers use the pen defined for
        /// their typeID. Then each pair of neighbouring vertices is drawn as one line, shifted by
        /// statOffset and with heights passed through getZtransformed, so n vertices give n − 1
        /// lines.
        /// </summary>
        public void DrawMe(localDisplayList GL, double factor, double deepestLevel, double statOffset)
        {
            Brush myBrush = Brushes.Black;
            if(this.IsLimit)
            {
                GL.AddColorDef(WeldeLin.Get().GetColorByOZ(this.oZ));
            }
            else
            {
                GL.AddPenBrush(clsSoilLayers._Instance.GetPen(this.typeID, true), myBrush);
            }
            int drawCounter = 0;
            int index = 0;
            while (index < this.vertexList.Count)
            {
                // The first vertex has no predecessor, so drawing starts with the second.
                if (drawCounter > 0)
                {
                    GL.AddLine2D(this.vertexList[index-1].Station+statOffset, WeldeLin.Get().getZtransformed(this.vertexList[index-1].Elevation, factor, deepestLevel), this.vertexList[index].Station+statOffset, WeldeLin.Get().getZtransformed(this.vertexList[index].Elevation, factor, deepestLevel), 0.1);
                }
                drawCounter++;
                index++;
            }
        }
    }
}
