/*
 * Merges the points and lines of a point cloud project file into the current master project's
 * point and line sources. ImportPointCloudProject reads the file under a progress overlay. If the
 * export has no errors, it merges points and then lines into a group named PointCloudImport,
 * refreshes the views, writes the project file back and shows counts of new, edited and unchanged
 * items. Both merges follow the same steps: index the import group by GUID, index every item of
 * the whole source by GUID while collecting duplicate GUIDs, then route each imported item by its
 * ImportState and mark it Exist. The lists and counters are instance state, and each entry point
 * creates a fresh instance per file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using static lorlaZa.graphicDataSourceModule;
using renreTra.DataStructures;
using caltaBex;
using fenreNo;

namespace welreVex.garvotor_pointCloudImport
{
    public class pointCloudImport
    {
        private string _projectName;
        /// <summary>
        /// GUID index of every point in every point group of the source; when a GUID repeats, the
        /// first point found is kept and the later ones go to dublicatePoints.
        /// </summary>
        private Dictionary<Guid, CommonDataNamedPoint> _pointSourcePoints;
        private Dictionary<Guid, CommonDataNamedLine> _lineSourceLines;
        /// <summary>
        /// Filled by prepareData from the export container; these lists only ever grow.
        /// </summary>
        private List<ExportPointCloudPoint> _import_Points = new List<ExportPointCloudPoint>();
        private List<ExportPointCloudLine> _import_Lines = new List<ExportPointCloudLine>();
        /// <summary>
        /// Collects counts and duplicates during the merges and renders them at the end of the
        /// import.
        /// </summary>
        private ImportStatistic statistic = new ImportStatistic();
        private IList<CommonDataNamedPoint> dublicatePoints = new List<CommonDataNamedPoint>();
        private IList<CommonDataNamedLine> dublicateLines = new List<CommonDataNamedLine>();

        /// <summary>
        /// Name of the point group and of the line group that receive imported items; both are
        /// looked up by this name on every import.
        /// </summary>
        private readonly string importGroupName = "PointCloudImport";

        public pointCloudImport()
        {
        }

        /// <summary>
        /// Interactive entry point. Because CheckFileExists is false, a name typed for a file that
        /// does not exist passes the dialog and fails later in ReadFromSerializationFile, where the
        /// first catch reports it.
        /// </summary>
        public static void ImportPointCloudProject()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Point Cloud Project auswählen";
            ofd.Filter = "Point Cloud Project (*.point_cloud_project)|*.point_cloud_project";
            ofd.CheckFileExists = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                var fileNamePointCloudProject = ofd.FileName;
                var pci_Import = new pointCloudImport();
                pci_Import.ImportPointCloudProject(fileNamePointCloudProject);
            }
        }

        /// <summary>
        /// Runs in two phases, reading and then merging, each under its own progress overlay. A
        /// read failure ends the import before any project data is touched.
        /// </summary>
        internal void ImportPointCloudProject(string filename)
        {
            CloudProject cloudProject = null;

            baseModuleInterface._Instance.graphicConnection.StartProgressOverlay("Point Cloud Project wird gelesen...");
            try
            {
                cloudProject = new CloudProject();
                cloudProject.ReadFromSerializationFile(filename);
            }
            catch (Exception ex)
            {
                // Null marks the read as failed, so the check after the finally block skips the
                // merge phase.
                cloudProject = null;
                System.Text.StringBuilder message = new System.Text.StringBuilder().Append("Das Point Cloud Project.point_cloud_project-File konnte nicht gelesen werden:");
                message.Append(System.Environment.NewLine);
                message.Append(ex.Message);
                message.Append(System.Environment.NewLine);
                message.Append(System.Environment.NewLine).Append("StacktTrace: ");
                message.Append(ex.StackTrace);
                MessageInterface.Instance.ShowMessageBox(message.ToString(), "Fehler!", IconTypes.Warnung);

            }
            finally
            {
                // Runs on success and on failure alike, so the overlay is closed before any
                // return.
                baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
            }

            if (cloudProject == null) return;

            var ol = baseModuleInterface._Instance.graphicConnection
                .StartProgressOverlay("Point Cloud Project wird geladen...");
            try
            {
                var projectName = cloudProject.CompleteFilePath;

                // Keeps only the bare file name; for example, C:\P\Site.point_cloud_project gives
                // Site.
                _projectName = getProjectName(projectName);

                var exportContainer = cloudProject.ExportData();

                // On export errors the message has already been shown; returning inside the try
                // still runs the finally that stops the overlay.
                if (!prepareData(exportContainer))
                    return;

                // Points are merged before lines, and UpdateNodes runs once after both merges so
                // the views reload a single time.
                AddtoPointSource();
                AddtoLineSource();
                UpdateNodes();

                // Reached only if both merges and the refresh completed without throwing.
                cloudProject.WriteToSerializationFile();

                showImportStatistic();
            }
            catch (Exception ex)
            {
                // Any exception during merging shows only its message. Items merged before the
                // exception stay in the point and line sources.
                fenreNo.Message.ShowMessageBox(ex.Message, "Fehler", IconTypes.Warnung);
            }
            finally
            {
                baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
            }
        }

        private Boolean prepareData(ExportContainer exportContainer)
        {
            if (exportContainer.HasErrors)
            {
                System.Text.StringBuilder message = new System.Text.StringBuilder().Append("Das Point Cloud Project.point_cloud_project-File konnte nicht gelesen werden:");
                message.Append(System.Environment.NewLine);
                message.Append("Beim Export sind folgende Fehler aufgetreten:");
                message.Append(System.Environment.NewLine);
                using (IEnumerator<string> enumerator = exportContainer.ErrorList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        string error = enumerator.Current;
                        message.Append(error + System.Environment.NewLine);
                    }
                }
                MessageInterface.Instance.ShowMessageBox(message.ToString(), "Fehler!", IconTypes.Warnung);
                return false;
            }

            // Every exported item is queued whatever its status; the status is evaluated later in
            // AddtoPointSource and AddtoLineSource.
            _import_Points.AddRange(exportContainer.Points);
            _import_Lines.AddRange(exportContainer.Lines);
            return true;
        }

        private string getProjectName(string completeProjectFilePath)
        {
            return Path.GetFileNameWithoutExtension(completeProjectFilePath);
        }

        private void AddtoPointSource()
        {
            CommonDataPointSource pointSource = projectManagermentInterface._Instance.CurrentMasterProject.PointSource;
            // Starting value for the numeric names that checkName gives to unnamed points.
            int highestPointNumber = pointSource.InternalData.GetHeighestPointnumber();
            // The as cast yields null if no group has this name or if the group found is of
            // another type; in both cases a new, not yet registered group is created.
            CommonDataNamedPointGroupInternal commonDataNamedPointGroupInternal = pointSource.InternalData.GetPointgroupByName(importGroupName) as CommonDataNamedPointGroupInternal;
            bool isExistingGroup = true;
            if (commonDataNamedPointGroupInternal == null)
            {
                commonDataNamedPointGroupInternal = new CommonDataNamedPointGroupInternal();
                commonDataNamedPointGroupInternal.GroupName = importGroupName;
                isExistingGroup = false;
            }
            Dictionary<Guid, CommonDataNamedPoint> selectedGroupPointsDictionary = new Dictionary<Guid, CommonDataNamedPoint>();
            // GUID index of the points already in the import group. A repeated GUID makes Add
            // throw ArgumentException, which is swallowed, so the first point is kept.
            using (List<CommonDataNamedPoint>.Enumerator enumerator = commonDataNamedPointGroupInternal.originalPointList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    CommonDataNamedPoint commonDataNamedPoint = enumerator.Current;
                    try
                    {
                        selectedGroupPointsDictionary.Add(commonDataNamedPoint.GetID().GetGUID(), commonDataNamedPoint);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
            // Must be built before the loop because handleNewPoint reads _pointSourcePoints
            // without a null check.
            createPointSourcePointsDictionary();
            foreach (ExportPointCloudPoint point in _import_Points)
            {
                // Only IsNew and IsEdited change project data; every other status only increments
                // the skipped counter.
                switch (point.ImportStatus)
                {
                    case ImportState.IsNew:
                        // Runs before the handler, so a point added to the group already carries
                        // its generated name.
                        checkName(point, ref highestPointNumber);
                        handleNewPoint(commonDataNamedPointGroupInternal, point);
                        statistic.NewPointsCounter++;
                        break;
                    case ImportState.IsEdited:
                        checkName(point, ref highestPointNumber);
                        handleEditPoint(commonDataNamedPointGroupInternal, selectedGroupPointsDictionary, point);
                        statistic.EditPointsCounter++;
                        break;
                    default:
                        statistic.SkipedPointsCounter++;
                        break;
                }
            }
            // A new group is registered only if it received points; an existing group is already
            // part of the source.
            if (!isExistingGroup && commonDataNamedPointGroupInternal.GetPointCount() > 0)
            {
                pointSource.InternalData.AddPointGroup(commonDataNamedPointGroupInternal);
            }
            // Becomes the current group even when it is new, empty and therefore not registered.
            pointSource.InternalData.CurrentPointGroup = commonDataNamedPointGroupInternal;
        }

        /// <summary>
        /// Only an exactly empty name is replaced, and a null name is left as it is. For example,
        /// with a highest number of 120, two unnamed points become 121 and 122, because the ref
        /// parameter carries the counter from one point to the next.
        /// </summary>
        private void checkName(ExportPointCloudPoint importPoint, ref int highestPointNumber)
        {
            if (importPoint.Point.ImportName == "")
            {
                highestPointNumber = highestPointNumber + 1;
                importPoint.Point.ImportName = highestPointNumber.ToString();
            }
        }

        /// <summary>
        /// Looks for the target first in the import group and then anywhere in the point source. A
        /// point that is found is updated in place, so existing references to it stay valid. A
        /// point that is not found is added to the import group as new.
        /// </summary>
        private void handleEditPoint(CommonDataNamedPointGroupInternal importGroup, Dictionary<Guid, CommonDataNamedPoint> importGroupPoints, ExportPointCloudPoint editPoint)
        {
            CommonDataNamedPoint existingPoint = null;
            // try to get point from current group    
            if (importGroupPoints.ContainsKey(editPoint.Point.GetID().GetGUID()))
                existingPoint = importGroupPoints[editPoint.Point.GetID().GetGUID()];
            // try to get point from Pointsource
            else
            {
                // Guards against the source index not being built yet; AddtoPointSource builds it
                // before calling this method.
                if (_pointSourcePoints == null)
                {
                    createPointSourcePointsDictionary();
                }

                if (_pointSourcePoints.ContainsKey(editPoint.Point.GetID().GetGUID()))
                {
                    existingPoint = _pointSourcePoints[editPoint.Point.GetID().GetGUID()];
                }
            }

            if (existingPoint != null)
                editPointData(existingPoint, editPoint);
            else
            {
                CommonDataNamedPoint importPoint = editPoint.Point;
                importGroup.AddNewPointWithPointnumberCheck(importPoint);
            }
            // Marked Exist whether the point was updated or added.
            editPoint.SetImportStatus(ImportState.Exist);
        }

        /// <summary>
        /// Rebuilds the index from scratch, but appends repeated GUIDs to the instance-level
        /// dublicatePoints list without clearing it first.
        /// </summary>
        private void createPointSourcePointsDictionary()
        {
            _pointSourcePoints = new Dictionary<Guid, CommonDataNamedPoint>();
            // Covers every point group, including the import group, so its points appear both here
            // and in the group index.
            foreach (CommonDataPointGroupBase current in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                for (int i = 0; i < current.GetPointCount(); i++)
                {
                    CommonDataNamedPoint point = current.GetPointAt(i);
                    if (!_pointSourcePoints.ContainsKey(point.GetID().GetGUID()))
                    {
                        _pointSourcePoints.Add(point.GetID().GetGUID(), point);
                    }
                    else
                    {
                        dublicatePoints.Add(point);
                    }
                }
            }

            if (dublicatePoints.Count > 0)
            {
                // Attached only when duplicates exist; otherwise the statistic's list stays null
                // and the message section for duplicate points is left out.
                statistic.dublicatePoints = dublicatePoints;
            }
        }

        /// <summary>
        /// Copies from the imported point into the existing one; the existing object survives, with
        /// its data overwritten.
        /// </summary>
        private void editPointData(CommonDataNamedPoint existingPoint, ExportPointCloudPoint editPoint)
        {
            CommonDataNamedPoint.CopyObjectDataFromTo(editPoint.Point, existingPoint);
        }

        /// <summary>
        /// A point whose GUID already exists anywhere in the source is not added, yet it is still
        /// marked Exist and counted as new by the caller.
        /// </summary>
        private void handleNewPoint(CommonDataNamedPointGroupInternal importGroup, ExportPointCloudPoint importPoint)
        {
            if (!_pointSourcePoints.ContainsKey(importPoint.Point.GetID().GetGUID()))
            {
                importGroup.AddNewPointWithPointnumberCheck(importPoint.Point);
            }
            importPoint.SetImportStatus(ImportState.Exist);
        }

        private void AddtoLineSource()
        {
            CommonDataLineSource lineSource = projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            CommonDataLineGroupBase lineGroupBase = lineSource.GetGroupByName(importGroupName);
            var existingGroup = lineGroupBase as CommonDataLineGroupInternal;
            // Recorded before the replacement below, so the group is registered later only if it
            // was newly created here.
            bool isExistingGroup = existingGroup != null;
            if (existingGroup == null)
            {
                existingGroup = new CommonDataLineGroupInternal();
                existingGroup.Name = importGroupName;
            }

            // Despite its name, this indexes the lines already in the import group by GUID;
            // repeated GUIDs are dropped by the swallowed ArgumentException.
            var selectedGroupPointsDictionary = new Dictionary<Guid, CommonDataNamedLine>();
            foreach (CommonDataNamedLine line in existingGroup.LineList)
            {
                try
                {
                    selectedGroupPointsDictionary.Add(line.GetID().GetGUID(), line);
                }
                catch (ArgumentException)
                {
                }
            }
            // Must be built before the loop, because handleEditLine and handleNewLine both read
            // _lineSourceLines without a null check.
            createLineSourceLinesDictionary();

            foreach (ExportPointCloudLine line in _import_Lines)
            {
                switch (line.ImportStatus)
                {
                    case ImportState.IsNew:
                        handleNewLine(existingGroup, line);
                        statistic.NewLinesCounter++;
                        break;
                    case ImportState.IsEdited:
                        handleEditLine(existingGroup, selectedGroupPointsDictionary, line);
                        statistic.EditLinesCounter++;
                        break;
                    default:
                        statistic.SkipedLinesCounter++;
                        break;
                }
            }

            // As for points, a new line group is registered only if it received lines.
            if (!isExistingGroup)
            {
                if (existingGroup.GetLineCount() > 0)
                {
                    lineSource.AddLineGroup(existingGroup);
                }
            }
            lineSource.CurrentLineGroup = existingGroup;
        }

        /// <summary>
        /// Same lookup order as handleEditPoint: first the import group, then the whole line
        /// source. Unmatched lines are appended straight to LineList, with no number check.
        /// </summary>
        private void handleEditLine(CommonDataLineGroupInternal importGroup, Dictionary<Guid, CommonDataNamedLine> importGroupLines, ExportPointCloudLine editLine)
        {
            CommonDataNamedLine existingLine = null;
            if (importGroupLines.ContainsKey(editLine.Line.GetID().GetGUID()))
                existingLine = importGroupLines[editLine.Line.GetID().GetGUID()];
            else if (_lineSourceLines.ContainsKey(editLine.Line.GetID().GetGUID()))
                existingLine = _lineSourceLines[editLine.Line.GetID().GetGUID()];

            if (existingLine != null)
                CommonDataNamedLine.CopyObjectDataFromTo(editLine.Line, existingLine);
            else
                importGroup.LineList.Add(editLine.Line);
            editLine.SetImportStatus(ImportState.Exist);
        }

        private void createLineSourceLinesDictionary()
        {
            _lineSourceLines = new Dictionary<Guid, CommonDataNamedLine>();
            foreach (CommonDataLineGroupBase current in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                for (int i = 0; i < current.GetLineCount(); i++)
                {
                    CommonDataNamedLine line = current.GetLineAt(i);
                    if (!_lineSourceLines.ContainsKey(line.GetID().GetGUID()))
                    {
                        _lineSourceLines.Add(line.GetID().GetGUID(), line);
                    }
                    else
                    {
                        // Second and later lines with an already indexed GUID are listed as
                        // duplicates; the first one found is the one edits are applied to.
                        dublicateLines.Add(line);
                    }
                }
            }

            if (dublicateLines.Count > 0)
            {
                statistic.dublicateLines = dublicateLines;
            }

        }

        private void handleNewLine(CommonDataLineGroupInternal importGroup, ExportPointCloudLine importLine)
        {
            // A line whose GUID exists anywhere in the line source is not added, but it is still
            // marked Exist.
            if (!_lineSourceLines.ContainsKey(importLine.Line.GetID().GetGUID()))
                importGroup.LineList.Add(importLine.Line);
            importLine.SetImportStatus(ImportState.Exist);
        }

        /// <summary>
        /// Refreshes the point tool's nodes, the project nodes and the point styles, then the line
        /// tool, then the group lists in the UI, and redraws the module graphic last.
        /// </summary>
        private void UpdateNodes()
        {
            PointImportTool._Instance.RefreshNodeData();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            PointImportTool._Instance.SetPointStylesToPoints();

            baseModuleLineTool._Instance.RefreshNodeData();
            projectManagermentUI._Instance.CallReloadPointgroup();
            projectManagermentUI._Instance.CallReloadLinegroup();

            baseModuleInterface._Instance.RefreshModuleGraphic();
        }

        private void showImportStatistic()
        {
            statistic.ShowImportStatisticMessageBox();
        }

        /// <summary>
        /// Holds the counts per item kind and the duplicate lists; each list stays null unless
        /// duplicates were found.
        /// </summary>
        private class ImportStatistic
        {
            internal int NewPointsCounter;
            internal int EditPointsCounter;
            internal int SkipedPointsCounter;
            internal IList<CommonDataNamedPoint> dublicatePoints;

            internal int NewLinesCounter;
            internal int EditLinesCounter;
            internal int SkipedLinesCounter;
            internal IList<CommonDataNamedLine> dublicateLines;

            /// <summary>
            /// Builds one text block: for points and then lines, the new, edited and unchanged
            /// counts on a single line. After that come up to ten duplicates each. For example, 25
            /// duplicate points give a header saying 25 followed by the first 10 entries, separated
            /// by CRLF and with no trailing newline. Exactly one duplicate uses a separate singular
            /// wording.
            /// </summary>
            internal void ShowImportStatisticMessageBox()
            {
                System.Text.StringBuilder message = new System.Text.StringBuilder().Append("PointCloudImport (Punkte):" + System.Environment.NewLine);
                message.Append(string.Format("    neue: {0}", NewPointsCounter));
                message.Append(string.Format("    editierte: {0}", EditPointsCounter));
                message.Append(string.Format("    unveränderte: {0}{1}", SkipedPointsCounter, System.Environment.NewLine));
                message.Append(System.Environment.NewLine);
                message.Append("PointCloudImport (Linien):" + System.Environment.NewLine);
                message.Append(string.Format("    neue: {0}", NewLinesCounter));
                message.Append(string.Format("    editierte: {0}", EditLinesCounter));
                message.Append(string.Format("    unveränderte: {0}{1}", SkipedLinesCounter, System.Environment.NewLine));
                int displayRowLimits = 10;
                if (dublicatePoints != null)
                {
                    if (dublicatePoints.Count > 0)
                    {
                        int count;
                        CommonDataNamedPoint point;
                        count = Math.Min(displayRowLimits, dublicatePoints.Count);
                        message.Append(System.Environment.NewLine);
                        message.Append("IMPORT Punkte: Es wurden Punkte mit gleicher ID in einer Punktierung gefunden." + System.Environment.NewLine);
                        if (dublicatePoints.Count != 1)
                        {
                            message.Append(string.Format("{0} Dubletten (ID, X. Y, Z):{1}",
                                    dublicatePoints.Count, System.Environment.NewLine));
                            for (int i = 0; i < count; i++)
                            {
                                point = dublicatePoints[i];
                                message.Append(string.Format("    {0}: {1}; {2}; {3}", new object[] { point.Name, point.X, point.Y, point.Z }));
                                // The separator is left off after the last listed entry.
                                if (i != count - 1)
                                    message.Append("\r\n");
                            }

                        }
                        else
                        {
                            point = dublicatePoints[0];
                            message.Append("Diesen Punkt gibt es doppelt:" + System.Environment.NewLine);
                            message.Append(string.Format("    {0}: {1}; {2}; {3}", new object[] { point.Name, point.X, point.Y, point.Z }));
                        }
                    }
                }

                if (dublicateLines != null)
                {
                    if (dublicateLines.Count > 0)
                    {
                        int count;
                        CommonDataNamedLine line;
                        count = Math.Min(displayRowLimits, dublicateLines.Count);
                        message.Append(System.Environment.NewLine);
                        // Duplicate lines were detected by GUID but are listed by name, so two
                        // entries can show different names.
                        message.Append("IMPORT Linien: Es wurden Linien mit gleichem Namen in einer Linierung gefunden." + System.Environment.NewLine);
                        if (dublicateLines.Count != 1)
                        {
                            message.Append(string.Format("{0} Dubletten (Namen):{1}",
                                  dublicateLines.Count, System.Environment.NewLine));
                            for (int i = 0; i < count; i++)
                            {
                                line = dublicateLines[i];
                                message.Append(line.Name);
                                if (i != count - 1)
                                    message.Append("\r\n");
                            }
                        }
                        else
                        {
                            line = dublicateLines[0];
                            message.Append("Eine Linie gibt es doppelt:" + System.Environment.NewLine);
                            message.Append(line.Name);
                        }
                    }
                }
                // The result is shown as user text in the graphic view, not as a dialog; an empty
                // string is drawn first and then the full message.
                projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface.DrawUserText("");
                projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface.DrawUserText(message.ToString());
            }
        }
    }
}
