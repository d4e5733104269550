/*
 * Builds a border line of PavementBorderVertex copies from a source line and gives each vertex a
 * running station. Callers can then mark an existing vertex, or insert a new one, as a gap vertex
 * at a given station. InsertGapVertex relies on the constructor's stations rising along the list,
 * and Interpol3D creates the in-between vertices it inserts.
 */
using System;
using System.Linq;
using torvaRel;
using solsaBex;
using fennoNor;

namespace priteRia
{
    public class PavementBorderLine : CommonDataNamedLine
    {
        public bool isPositveOrintation = true;
        /// <summary>
        /// Each source vertex is copied into a vertex made by CallCreateVertex, so every entry is a
        /// PavementBorderVertex and the casts below hold. The first vertex gets no station here.
        /// Each later vertex gets the previous station plus the PointDistance to its predecessor,
        /// e.g. segment lengths 3 and 4 give stations 3 and 7.
        /// </summary>
        public PavementBorderLine(CommonDataNamedLine sourcLine)
            : base()
        {
            CommonDataLineVertex tmpVertex = null;
            int i = 0;
            double tmpStation = 0;
            for (int j = 0; j < sourcLine.VertexList.Count; j++)
            {
                tmpVertex = CallCreateVertex();
                tmpVertex.SetCoord(sourcLine.VertexList[j]);
                this.VertexList.Add(tmpVertex);

                //Stations Calc
                if (i > 0)
                {
                    tmpStation += GeometrieManager.GeoTool.Get().PointDistance(this.VertexList.Last(), this.VertexList[i - 1]);
                    ((PavementBorderVertex)tmpVertex).Station = tmpStation;
                }
                i++;
            }
        }

        public override CommonDataLineVertex CallCreateVertex()
        {
            return new PavementBorderVertex();
        }

        /// <summary>
        /// Matches use a 0.001 tolerance. A station within tolerance of an existing vertex only
        /// sets that vertex's gap values; otherwise a vertex is interpolated and inserted. The list
        /// must not be empty, and a station outside the range returns false with vertexIndex 0.
        /// Example: with stations 0, 10 and 20, station 12.5 puts a vertex 2.5 past vertex 1 at
        /// index 2.
        /// </summary>
        public bool InsertGapVertex(double station, VertexTypes vType, GapTypeModes gapType, double macroOffset, out int vertexIndex)
        {
            vertexIndex = 0;

            if (station < ((PavementBorderVertex)VertexList[0]).Station - 0.001
                || station > ((PavementBorderVertex)VertexList.Last()).Station + 0.001)
            {
                return false;
            }
            if (Math.Abs(station - ((PavementBorderVertex)VertexList[0]).Station) < 0.001)
            {
                ((PavementBorderVertex)VertexList[0]).SetSpecialValues(vType, gapType, macroOffset);
                return true;
            }
            if (Math.Abs(station - ((PavementBorderVertex)VertexList.Last()).Station) < 0.001)
            {
                ((PavementBorderVertex)VertexList.Last()).SetSpecialValues(vType, gapType, macroOffset);
                vertexIndex = VertexList.Count - 1;
                return true;
            }

            for (int i = 1; i < VertexList.Count; i++)
            {
                if (Math.Abs(station - ((PavementBorderVertex)VertexList[i]).Station) < 0.001)
                {
                    ((PavementBorderVertex)VertexList[i]).SetSpecialValues(vType, gapType, macroOffset);
                    vertexIndex = i;
                    return true;
                }

                if (((PavementBorderVertex)VertexList[i - 1]).Station < station)
                {
                    if (((PavementBorderVertex)VertexList[i]).Station > station)
                    {
                        double distance = GeometrieManager.GeoTool.Get().PointDistance(
                            ((PavementBorderVertex)VertexList[i - 1]), ((PavementBorderVertex)VertexList[i]));

                        PavementBorderVertex newVertex = Interpol3D(((PavementBorderVertex)VertexList[i - 1]),
                            ((PavementBorderVertex)VertexList[i]), station);

                        newVertex.SetSpecialValues(vType, gapType, macroOffset);

                        // Only before and behind vertices take the MacroBaseLine of the following
                        // vertex; other types keep their own empty list.
                        if (vType == VertexTypes.before)
                        {
                            newVertex.MacroBaseLine = ((PavementBorderVertex)VertexList[i]).MacroBaseLine;
                        }
                        else if (vType == VertexTypes.behind)
                        {
                            newVertex.MacroBaseLine = ((PavementBorderVertex)VertexList[i]).MacroBaseLine;
                        }

                        // The new vertex is inserted between i - 1 and i, and vertexIndex reports i.
                        this.VertexList.Insert(i, newVertex);
                        vertexIndex = i;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The distance passed to interpolPoint3DInterface is measured from startP's station, so
        /// Station should lie between the two stations. Only the coordinates and the station are
        /// set; the other fields keep their defaults.
        /// </summary>
        public PavementBorderVertex Interpol3D(PavementBorderVertex startP, PavementBorderVertex endP, double Station)
        {
            GeometrieManager.GeoPoint3D p = GeometrieManager.GeoTool.Get().interpolPoint3DInterface(startP, endP, Station - startP.Station);
            PavementBorderVertex newV = new PavementBorderVertex();
            newV.SetCoord(p);
            newV.Station = Station;

            return newV;
        }
    }
}
