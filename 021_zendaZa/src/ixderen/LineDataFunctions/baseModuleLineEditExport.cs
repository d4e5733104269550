/*
 * Turns a chosen set of lines into export results: either new points in a point group, or the
 * lines moved or copied into another line group. The points come from the line vertices plus
 * optional points at a fixed station interval. Setting CurrentLineList or CurrentIntervall
 * recomputes the points and draws them as a temporary preview with heights, but only in
 * inPointgroup mode, so Mode has to be set before those two. GI comes from EstablishConnection and
 * must be set before a preview is drawn or points are exported. PerformExport then writes the data
 * into the project according to Mode.
 */
using ixderen.PointDataFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using GeometrieManager;
using caltaBex;
using System.Collections.Generic;

namespace ixderen.LineDataFunctions
{
    public class baseModuleLineEditExport : baseModulePointEditBaseClass
    {
        private graphicInteractiveContext GC;
        private graphicDataSourceModule GI;
        
        private ExportMode mode;
        private CommonDataLineGroupInternal originalLineGroup;

        protected double currentIntervall;
        /// <summary>
        /// In point mode these lines are the source of the computed points; in group mode they are
        /// the lines that get moved or copied.
        /// </summary>
        protected List<CommonDataNamedLine> currentLineList = new List<CommonDataNamedLine>();

        /// <summary>
        /// Filled by calculateLinePoints and cleared at its start; read by both the preview and the
        /// point export.
        /// </summary>
        private List<GeoPoint3D> linePointList = new List<GeoPoint3D>();
        private List<GeoPoint3D> interpolatedPointList = new List<GeoPoint3D>();

        public baseModuleLineEditExport()
        {
        }

        public void EstablishConnection()
        {
            GI = baseModuleInterface._Instance?.graphicConnection;
        }

        public ExportMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }
        public CommonDataLineGroupInternal OriginalLineGroup
        {
            get
            {
                return originalLineGroup;
            }
            set
            {
                originalLineGroup = value;
            }
        }

        public virtual List<CommonDataNamedLine> CurrentLineList
        {
            get
            {
                return this.currentLineList;
            }
            set
            {
                this.currentLineList = value;
                // The setter replaces the list and recalculates at once. Items changed later in
                // the same list are not picked up until the next set.
                this.calculateData();
            }
        }

        public virtual double CurrentIntervall
        {
            get
            {
                return this.currentIntervall;
            }
            set
            {
                this.currentIntervall = value;
                this.calculateData();
            }
        }

        private void StartFunction()
        {
            this.GC = this.GI.CreateInteractiveContext();
        }

        private void EndFunction()
        {
            this.GC.CloseContextOnly();
        }
        
        /// <summary>
        /// Reuses a group of that name if one exists, otherwise creates it. The group becomes the
        /// current point group, which PerformExportLineIntoPoints then reads back.
        /// </summary>
        private void CreatePointgroup(string pointgroupName)
        {
            var newPointgroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroupByName(pointgroupName, "rb", pointgroupName);
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup = newPointgroup;
        }

        /// <summary>
        /// Gets or creates the line group the same way; it becomes the current line group that
        /// receives the moved or copied lines.
        /// </summary>
        private void CreateLinegroup(string linegroupName)
        {
            var newLinegroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(linegroupName);
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup = newLinegroup;
        }

        /// <summary>
        /// Dispatches on Mode. Move and copy also need OriginalLineGroup; if it is unset, the call
        /// returns false without changes.
        /// </summary>
        public bool PerformExport(string groupName)
        {
            if (this.mode == ExportMode.inPointgroup)
            {
                return this.PerformExportLineIntoPoints(groupName);
            }
            if ((this.mode == ExportMode.moveInLinegroup || this.mode == ExportMode.copyInLinegroup) && originalLineGroup != null)
            {
                return this.PerformExportLineIntoOtherLinegroup(groupName);
            }

            return false;
        }

        /// <summary>
        /// Erstellung einer nicht exisitierenden Pointgruppe und hinzufügen von neuen Punkten
        /// </summary>
        /// <param name="groupName"></param>
        private bool PerformExportLineIntoPoints(string groupName)
        {
            List<GeoPoint3D> allPoints = new List<GeoPoint3D>();
            allPoints.AddRange(linePointList);
            allPoints.AddRange(interpolatedPointList);
            // With no computed points nothing is created, not even the group, and false is
            // returned.
            if (allPoints.Count > 0)
            {
                CreatePointgroup(groupName);
                caltaBex.projectManagermentUI._Instance.CallReloadPointgroup();
                torvaRel.PointImportTool._Instance.RefreshNodeData();
                ixderen.baseModuleInterface._Instance.RefreshCompleteNodes();

                var currentPointgroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
                
                foreach (var point in allPoints)
                {
                    // The number is computed for each point as the highest point number plus one;
                    // for example, a highest number of 120 gives "121".
                    string pointnumber = (caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1).ToString();
                    currentPointgroup.AddNewPointWithPointnumberCheck(pointnumber.ToString(), point.X, point.Y, point.Z, "");
                }

                currentPointgroup.GetDrawDataBuffer().Redraw();
                // The temporary preview is cleared and redrawn after the points are added.
                GI.TGL.Clear();
                GI.RedrawTemp();
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                return true;
            }
            return false;
        }
       
        /// <summary>
        /// Erstellung eines neuen Linegroup-Knoten, verschieben der markierten Linien in die neue Linegroup
        /// </summary>
        /// <param name="groupName"></param>
        private bool PerformExportLineIntoOtherLinegroup(string groupName)
        {
            CreateLinegroup(groupName);
            CommonDataLineTool.UpdateProjectDataNodes();
            ixderen.baseModuleInterface._Instance.RefreshCompleteNodes();
            foreach (var line in this.currentLineList)
            {
                //> Alte LG
                if (this.mode == ExportMode.moveInLinegroup)
                {
                    // Moving removes the line from the original group and adds the same object to
                    // the new current group. Copying leaves the original group as it is and adds a
                    // copy instead.
                    bool remove = originalLineGroup.RemoveLine(line);
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup.LineList.Add(line);
                }
                //> Neue LG
                else if (this.mode == ExportMode.copyInLinegroup)
                {
                    var copyLine = line.CreateCopy(true);
                    //Addition des "_cpy_" in den Liniennamen -> "_copy" hat die Triangulationsfunktion Probleme gemacht weil "_C0" in diesem Text ist und als Code verstanden wurde
                    copyLine.Name += "_cpy";
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup.LineList.Add(copyLine);
                }
            }
            
            // Both groups are redrawn, since a move changes the contents of each.
            originalLineGroup.GetDrawDataBuffer().Redraw();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup.GetDrawDataBuffer().Redraw();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
            return true;
        }

        protected void calculateData()
        {
            if (mode == ExportMode.inPointgroup)
            {
                calculateLinePoints();
            }
        }
        
        /// <summary>
        /// For each line, takes every vertex (or every vertex but the last for a closed line),
        /// records its station along the line's axis and adds it as a point. With a positive
        /// interval, it then steps from the first station while the next step stays below the last
        /// station, skipping steps that fall exactly on a vertex station. For example, stations 0,
        /// 10 and 25 with interval 5 give steps 5, 10, 15 and 20. Step 10 is a vertex and is
        /// skipped, and 25 is not reached because 20 + 5 is not below 25.
        /// </summary>
        private void calculateLinePoints()
        {
            linePointList.Clear();
            interpolatedPointList.Clear();
            int value = 0;
            foreach (CommonDataNamedLine currentLine in currentLineList)
            {
                List<double> vertexStationList = new List<double>();
                dalnoRix.EQPAxisTool.EQPTAxisDef axisDef = baseModuleLineTool._Instance.GetAxisDef(currentLine);
                // value is reset for each line; a closed line with 5 vertices yields 4 points.
                value = currentLine.VertexList.Count;
                if (currentLine.IsClosed())
                    value--;
                for (int i = 0; i < value; i++)
                {
                    // Stationierung der Punkte aufbauen
                    vertexStationList.Add(baseModuleLineTool._Instance.GetStation(currentLine, axisDef, i));
                    linePointList.Add(new GeoPoint3D(currentLine.VertexList[i]));
                }
                //Interpolation ausführen
                if (this.currentIntervall > 0)
                {
                    double currentStation = vertexStationList[0];
                    double endStation = vertexStationList[vertexStationList.Count - 1];

                    while (currentStation + currentIntervall < endStation)
                    {
                        currentStation = currentStation + currentIntervall;
                        // Wenn dieser Interwallpunkt schon von den Punkten generiert wird, kann er übersprungen werden
                        if (!isStationOnVertex(vertexStationList, currentStation))
                        {
                            // Interwall Punkte sind noch nicht vorhanden

                            //create geometry functions
                            baseModuleLineInterpolationTool functions = new baseModuleLineInterpolationTool();
                            // The position comes from the station. The height is interpolated from
                            // the line at that XY, with Z set to 0 in the query point.
                            GeoPoint geopoint = functions.GetPointOnAxis(currentLine, currentStation);
                            double height = functions.GetInterpolatedHeight(currentLine, new GeoPoint3D(geopoint.X, geopoint.Y, 0));
                            interpolatedPointList.Add(new GeoPoint3D(geopoint.X, geopoint.Y, height));
                        }
                    }
                }
            }
            this.DrawCurrentData();
        }

        /// <summary>
        /// Compares with exact equality, so only a step that lands on precisely the same double as
        /// a vertex station counts as covered.
        /// </summary>
        private bool isStationOnVertex(List<double> vertexStationList, double currentStation)
        {
            foreach (double s in vertexStationList)
            {
                if (currentStation == s)
                {
                    return true;
                }
            }
            return false;
        }

        public void DrawCurrentData()
        {
            if (this.mode == ExportMode.inPointgroup)
            {
                drawPointExport();
            }
        }

        /// <summary>
        /// Does nothing when no lines are chosen. Each point gets a marker and its Z rounded to
        /// three decimals as a label; for example, 12.34567 shows as "12.346".
        /// </summary>
        private void drawPointExport()
        {
            if (currentLineList.Count == 0u)
            {
                return;
            }
            localDisplayList list = GI.CreateTemporaryDisplayList();
            GI.TGL.AddAdaptiveModes(false, false);
            GI.TGL.AddBorderFillModes(true, false);
            GI.TGL.AddHighlightColor();
            foreach (GeoPoint3D linePoint in linePointList)
            {
                GI.TGL.AddPoint2D(linePoint.X, linePoint.Y, 0.1, 0.01);
                GI.TGL.AddText2D(System.Math.Round(linePoint.Z, 3).ToString(), linePoint.X, linePoint.Y, 0.1);
            }
            foreach (GeoPoint3D interpolPoint in interpolatedPointList)
            {
                GI.TGL.AddPoint2D(interpolPoint.X, interpolPoint.Y, 0.1, 0.01);
                GI.TGL.AddText2D(System.Math.Round(interpolPoint.Z, 3).ToString(), interpolPoint.X, interpolPoint.Y, 0.1);
            }
            GI.RedrawTemp();
        }

        public enum ExportMode
        {
            inPointgroup,
            moveInLinegroup,
            copyInLinegroup
        }
    }
}
