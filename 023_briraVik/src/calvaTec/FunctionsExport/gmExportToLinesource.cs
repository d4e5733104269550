/*
 * Exports the active geometric objects as named lines into a line group of the current project's
 * line source. Perform resolves the group once with StartLinegroup, then gathers each object's
 * lines into CurrentLines through AddObjectData. FinishCurrentObject offsets those lines by
 * ParallelOffset and appends the offset copies to CurrentLinegroup. The lines are counted, a
 * message is shown and the line source is refreshed. StartLinegroup must run before
 * FinishCurrentObject, because FinishCurrentObject writes into CurrentLinegroup.
 */
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using static GeometrieManager.GeoTool;
using ixderen.LineDataFunctions;
using torvaRel;
using calvaTec.DataStructures;
using static zendeRa.lineSegment;
using caltaBex;
using zalroRia;
using fenreNo;

namespace calvaTec.FunctionsExport
{
    public class gmExportToLinesource
    {
        /// <summary>
        /// While this is null, AddObjectMacro never contributes lines.
        /// </summary>
        public GARVOTOR_horizonType? HorizonType { get; set; } = null;
        /// <summary>
        /// The sign chooses the side of the offset and the absolute value gives the distance.
        /// </summary>
        public double ParallelOffset = 0;
        public gmExportToDGM.EnumUebergabeNachDGMSchichtenWahl SchichtenWahl = gmExportToDGM.EnumUebergabeNachDGMSchichtenWahl.undefined;

        /// <summary>
        /// An empty name is replaced by the name of the current line group in StartLinegroup.
        /// </summary>
        public string LinegroupName = "";
        public CommonDataLineGroupInternal CurrentLinegroup = null;
        public IList<CommonDataNamedLine> CurrentLines = new List<CommonDataNamedLine>();

        public gmExportToLinesource()
        {

        }

        public void Perform()
        {
            int howmanyLines = 0;

            StartLinegroup();
            foreach (gmObjectBase gmobj in gmModuleInterface._Instance.GetActiveObjectList())
            {
                CurrentLines.Clear();
                // StartNextObject assigns a fresh list, so each object starts collecting from
                // empty.
                StartNextObject();
                if(AddObjectData(gmobj))
                {
                    FinishCurrentObject(gmobj);
                    // Counts lines, not objects: an object whose macro yields three polylines adds
                    // 3.
                    howmanyLines += CurrentLines.Count;
                }
            }
            if(howmanyLines <= 0)
            {
                fenreNo.Message.ShowMessageBox("Übergabe zum LinesourceEasyAZ nicht möglich.", "gm Export zu Linesource", IconTypes.Error);
            }
            else if(howmanyLines == 1)
            {
                fenreNo.Message.ShowMessageBox("Ein geometrisches Objekt wurde zum LinesourceEasyAZ exportiert.", "gm Export zu Linesource", IconTypes.Success);
            }
            else
            {
                fenreNo.Message.ShowMessageBox(howmanyLines.ToString() + " geometrische Objekte wurden zum LinesourceEasyAZ exportiert.", "gm Export zu Linesource", IconTypes.Success);
            }

            // The refresh runs even when nothing was exported.
            RefreshLinesource();
        }
        public void StartLinegroup()
        {
            if(LinegroupName == "")
            {
                // Needs CurrentLineGroup to be non-null when no name was given.
                LinegroupName = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup.Name;
            }
            // The resolved group also becomes the line source's current group.
            CurrentLinegroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(LinegroupName);
            projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup = CurrentLinegroup;
        }

        public void StartNextObject()
        {
                CurrentLines = new List<CommonDataNamedLine>();
        }

        /// <summary>
        /// The first source that succeeds wins: volume hull, then macro polylines, then the
        /// object's own line. A line that has volume objects is therefore exported as its hull.
        /// </summary>
        public bool AddObjectData(gmObjectBase gmobj)
        {
            if(AddObjectVolume(gmobj))
            {
                return true;
            }
            if(AddObjectMacro(gmobj))
            {
                return true;
            }
            if (AddObjectLine(gmobj))
            {
                return true;
            }
            return false;
        }

        private bool AddObjectMacro (gmObjectBase gmobj)
        {
            bool ret = false;
            // Needs a volume construction that is a gmObjectLine, a set HorizonType and a
            // line-segment macro of that type. Lines come only from VolumeList[0].
            if (gmobj.IsVolumeConstruction())
            {
                gmObjectLine gmLinie = gmobj as gmObjectLine;
                if (gmLinie != null)
                {
                    if(HorizonType != null)
                    {
                        if (gmLinie.InternalVolumeConstruction.VolumeObject.HasAnyLineSegmentMacro((GARVOTOR_horizonType)HorizonType))
                        {
                            gmLinie.InternalVolumeConstruction.VolumeObject.VolumeList[0].LocalContainer3DLine.GetPolyLines(gmobj.Name, (GARVOTOR_horizonType)HorizonType, false)
                                .ForEach(x =>  CurrentLines.Add(x));
                            ret = true;
                        }
                    }

                }
            }
            return ret;
        }
        private bool AddObjectVolume(gmObjectBase gmobj)
        {
            bool ret = false;
            if(gmobj.HasVolumeObjects())
            {
                var container = gmobj.GetVolumeContainer();
                TriangleGroup triGroup = null;
                if(this.SchichtenWahl == gmExportToDGM.EnumUebergabeNachDGMSchichtenWahl.obersteSchicht)
                {
                    triGroup = container.volumeObjectList.First().InternalVolume._Container.Groups.Groups[0];
                }
                else
                {
                    triGroup = container.volumeObjectList.Last().InternalVolume._Container.Groups.Groups[1];
                }

                TriangulationNeighbourTool tntool = new TriangulationNeighbourTool();                
                tntool.SetData(triGroup, false);
                // Unlike the DGM export, no edges are used; only the first hull becomes a 3D
                // polyline.
                tntool.CalculateHullsOnly();
                if(tntool.OwnHullData.ListOfHulls.Count > 0)
                {
                    TriangulationNeighbourTool.HullData tmphd = tntool.OwnHullData.ListOfHulls[0];
                    var ncdl = new CommonDataNamedLine();
                    ncdl.AddPolyline3D(tmphd.CreatePolyline3D());
                    ncdl.Name = gmobj.Name;
                    CurrentLines.Add(ncdl);
                    ret = true;
                }
            }
            return ret;
        }
        private bool AddObjectLine(gmObjectBase gmobj)
        {
            bool ret = false;
            // The result of CreateCopy is renamed and stored, not the object's own
            // CommonLineObject.
            if(gmobj is gmObjectArea || gmobj is gmObjectLine)
            {
                var newNCDL = gmobj.GetInternalLine().CommonLineObject.CreateCopy();
                newNCDL.Name = gmobj.Name;

                CurrentLines.Add(newNCDL);
                ret = true;
            }
            return ret;
        }
        private void FinishCurrentObject(gmObjectBase gmobj)
        {
            // The distance is always the absolute offset, for example -2 becomes 2.
            double po = this.ParallelOffset;
            if (ParallelOffset < 0)
            {
                po *= -1;
            }

            var parallelLines = new List<CommonDataNamedLine>();
            foreach (var ln in CurrentLines)
            {
                // Side rules with offset 2: a closed counter-clockwise line goes left, and closed
                // clockwise or open lines go right. With -2: a closed counter-clockwise line goes
                // right, and closed clockwise or open lines go left.
                var sidedef = SideDef.SideRight;
                if(ln.IsClosed())
                {
                    // The closed line is flattened to 2D only to test its orientation.
                    var poly = ln.CreateArcPolyline3D(5, 0.02, false);
                    var pb = poly.Create2DPolyline();
                    if (pb.IsCounterClockwise())
                    {
                        if (this.ParallelOffset >= 0)
                        {
                            sidedef = SideDef.SideLeft;
                        }
                    }
                    else
                    {
                        if (ParallelOffset < 0)
                        {
                            sidedef = SideDef.SideLeft;
                        }
                    }
                }
                else
                {
                    if (ParallelOffset < 0)
                    {
                        sidedef = SideDef.SideLeft;
                    }
                }
                var pl = baseModuleLineEdit._Instance.GetParallelLine3D(ln, sidedef, po, false, true);
                pl.Name = ln.Name;
                parallelLines.Add(pl);
            }
            // Only the offset lines join the group, never the collected originals; an offset of 0
            // still goes through GetParallelLine3D.
            this.CurrentLinegroup.LineList.AddRange(parallelLines);
        }

        /// <summary>
        /// Redraws the group's buffer, refreshes the line tool's node data and reloads the line
        /// group in the project UI.
        /// </summary>
        private void RefreshLinesource()
        {
            this.CurrentLinegroup.GetDrawDataBuffer().Redraw();
            baseModuleLineTool._Instance.RefreshNodeData();
            projectManagermentUI._Instance.CallReloadLinegroup();
        }
    }
}
