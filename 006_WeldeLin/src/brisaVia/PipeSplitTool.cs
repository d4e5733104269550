/*
 * Specialises the generic line split tool for supply pipes. The user picks a pipe and a station
 * through SupplyPipes._Instance, and the protected overrides are the hooks the base tool calls.
 * After the base split they handle culvert vertices, interpolate soil elevation on new vertices,
 * and rename the parts while giving each its own start station.
 */
using GeometrieManager;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using System.Collections.Generic;
using System.Linq;


namespace brisaVia
{
    public class PipeSplitTool : baseModuleLineSplitTool
    {
        public PipeSplitTool()
        {
        }

        public SupplyPipe SelectedLine
        {
            get
            {
                return (SupplyPipe)selectedLine;
            }
        }

        public List<SupplyPipe> SplitLines
        {
            get
            {
                // Builds a new list on every access, so changes to the returned list do not reach
                // the tool. An element that is not a SupplyPipe makes Cast throw.
                return splitLines.Cast<SupplyPipe>().ToList();
            }
        }

        public SupplyPipe FirstSplitLine
        {
            get
            {
                // Null when the split has produced no lines yet.
                if (SplitLines.Count > 0)
                    return SplitLines.First();
                return null;
            }
        }

        public SupplyPipe LastSplitLine
        {
            get
            {
                if (SplitLines.Count > 0)
                    return SplitLines.Last();
                return null;
            }
        }

        protected override bool selectLine()
        {
            this.selectedLine = SupplyPipes._Instance.SelectPipe();
            if (selectedLine != null)
            {
                return true;
            }
            return false;
        }

        protected override bool selectStationOnLine(out double station, string displayText)
        {
            // Stays 0.0 when no pipe is selected or no station is picked; the method then returns
            // false.
            station = 0.0;

            SupplyPipe pipe = this.selectedLine as SupplyPipe;
            if (pipe != null)
            {
                SupplyPipe.Station startStation = SupplyPipes._Instance.SelectStation(pipe, displayText);

                if (startStation != null)
                {
                    station = startStation.StationValue;
                    return true;
                }
            }
            return false;
        }

        protected override List<CommonDataLineVertex> addSplitPoints(CommonDataNamedLine partLine, double splitStation, int indexa, int indexe)
        {
            List<CommonDataLineVertex> insertPointList = base.addSplitPoints(partLine, splitStation, indexa, indexe);

            // When both neighbouring kinks are culverts, an extra vertex is added at the split
            // station. Its height comes from interpolating over the widened range indexa-1 to
            // indexe+1, with both ends kept inside the vertex list (a split in the first or last
            // segment, or on a pipe of two kinks).
            if (((pipeKink)selectedLine.VertexList[indexa])._IsCulvert == true)
            {
                if (((pipeKink)selectedLine.VertexList[indexe])._IsCulvert == true)
                {
                    baseModuleLineInterpolationTool pipeInterpol = new baseModuleLineInterpolationTool(axisDef, selectedLine);
                    GeoPoint3D splitPoint = new GeoPoint3D();
                    // With five vertices, indexa 2 and indexe 3 widen to the range 1 to 4. With
                    // indexa 0 and indexe 4 the range stays 0 to 4.
                    int lowIndex = indexa > 0 ? indexa - 1 : 0;
                    int highIndex = indexe < selectedLine.VertexList.Count - 1 ? indexe + 1 : indexe;
                    // The interpolated value becomes the height of the point at zero offset on the
                    // axis at the split station.
                    double soilHeight = pipeInterpol.GetInterpolatedHeight(selectedLine, splitStation, lowIndex, highIndex);
                    bool result = axisDef.GetPoint3D(splitStation, 0.0, soilHeight, ref splitPoint);

                    CommonDataLineVertex newVertex = partLine.AddNewPoint(splitPoint);
                    insertPointList.Add(newVertex);
                    // Passes the widened range, so inside updateVertex the vertices at lowIndex
                    // and highIndex decide whether the new vertex is marked as a culvert.
                    updateVertex(newVertex, splitStation, lowIndex, highIndex);
                }
            }

            return insertPointList;
        }

        protected override void updateVertex(CommonDataLineVertex newVertex, double splitStation, int indexa, int indexe)
        {
            base.updateVertex(newVertex, splitStation, indexa, indexe);

            pipeKink newKink = (pipeKink)newVertex;

            // The new vertex becomes a culvert only when both bounding vertices are culverts;
            // otherwise it keeps what the base update set.
            if (((pipeKink)selectedLine.VertexList[indexa])._IsCulvert == true)
            {
                if (((pipeKink)selectedLine.VertexList[indexe])._IsCulvert == true)
                {
                    newKink._IsCulvert = true;
                }
            }

            baseModuleLineInterpolationTool pipeInterpol = new baseModuleLineInterpolationTool(axisDef, selectedLine);

            // Soil elevation is interpolated by property name between the two bounding vertices at
            // the split station.
            newKink._SoilElevation = pipeInterpol.GetInterpolatedValue("_SoilElevation", selectedLine, splitStation, indexa, indexe);
        }
        protected override void updateAttributes()
        {
            for (int i = 0; i < SplitLines.Count; i++)
            {
                // Parts are numbered from 1 in list order, so a pipe named "L7" split in two
                // becomes "L7_1" and "L7_2". Each part takes its start station from
                // assignedStartingStations.
                SplitLines[i].SupplyName = SplitLines[i].SupplyName + "_" + (i + 1).ToString();
                SplitLines[i].StartStation = assignedStartingStations[SplitLines[i]];
            }
        }
    }
}
