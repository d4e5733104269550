/*
 * Holds a point cloud project: the loaded clouds, the links to their files, the user-made named
 * points, lines, axes, control cuts, reduce settings and triangulations, and an origin plus a
 * global offset. The static LoadProjectFile closes the application's current project, creates a
 * new one through the factory and installs it as the application's project. It then fills the
 * project from the file through DefineSerializationData, opens one cloud per file link, saves
 * again if a link was converted, and derives a global offset from the first cloud if none was
 * stored. The element lists are exposed only as read-only views; their Add and Remove methods
 * raise the matching change event, except those for triangulations and
 * AddPointNamedWithoutNotification. The file path stored by reading or writing is what the
 * parameterless WriteToSerializationFile and RedoReadBoxesFromTempFile reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static renreTra.DataStructures.FileManagement;
using torvaRel;
using caldero;

namespace renreTra.DataStructures
{
    public class CloudProject : SerializationInterface, ICloudProject
    {
        /// <summary>
        /// Origin taken from a cloud header by SetBaseOffset; it is serialized in every version but
        /// is separate from the global offset that getProjectOffset and ExportData use.
        /// </summary>
        private bool _originIsSet;
        private double _originX;
        private double _originY;
        private double _originZ;
        /// <summary>
        /// Tells whether the three offset fields below hold a real global offset; files older than
        /// version 3 leave it false, so LoadProjectFile derives the offset from the first cloud.
        /// </summary>
        public bool _hasGlobalPointcloudOffset;
        private double _xoffset;
        private double _yoffset;
        private double _zoffset;
        private readonly List<ISinglePointCloud> _pointClouds = new List<ISinglePointCloud>();
        private readonly List<SinglePointCloudLinkBase> _pointCloudLinks = new List<SinglePointCloudLinkBase>();
        private string _completeFilePath = string.Empty;
        /// <summary>
        /// Default color table links; they are only overwritten when a file of version 4 or later
        /// is read.
        /// </summary>
        private FileLink _colorTableHeightMode = new FileLink(@"<DOCUMENT_FOLDER>\#ColorTables\DefaultHeight.xml");
        private FileLink _colorTableIntensityMode = new FileLink(@"<DOCUMENT_FOLDER>\#ColorTables\DefaultIntensity.xml");
        private List<ICloudPointNamed> _cloudPoints = new List<ICloudPointNamed>();
        private List<ICloudLine> _cloudLines = new List<ICloudLine>();
        private List<ICloudTriangulation> _cloudTriangulations = new List<ICloudTriangulation>();
        private List<CloudReduceBase> _reduceData = new List<CloudReduceBase>();
        private List<ICloudAxis> _axisData = new List<ICloudAxis>();
        private List<ICloudControlCut> _controlCutData = new List<ICloudControlCut>();

        /// <summary>
        /// Read-only views over the private lists, so callers must go through the Add and Remove
        /// methods, which is where the change events are raised.
        /// </summary>
        public IReadOnlyList<ISinglePointCloud> PointClouds => _pointClouds.AsReadOnly();
        public IReadOnlyList<SinglePointCloudLinkBase> PointCloudLinks => _pointCloudLinks.AsReadOnly();

        public string CompleteFilePath {
            get { return _completeFilePath; }
            set { _completeFilePath = value; }
        }
        public FileLink ColorTableHeightMode {
            get { return _colorTableHeightMode; }
            set { _colorTableHeightMode = value; }
        }
        public FileLink ColorTableIntensityMode {
            get { return _colorTableIntensityMode; }
            set { _colorTableIntensityMode = value; }
        }

        public IReadOnlyList<ICloudPointNamed> CloudPoints => _cloudPoints.AsReadOnly();
        public IReadOnlyList<ICloudLine> CloudLines => _cloudLines.AsReadOnly();

        public IReadOnlyList<ICloudTriangulation> CloudTriangulations => _cloudTriangulations.AsReadOnly();

        public event EventHandler PointListChanged;
        public event EventHandler LineListChanged;

        public event EventHandler AxisListChanged;
        public event EventHandler ControlCutListChanged;

        public event EventHandler ReduceListChanged;

        public IReadOnlyList<CloudReduceBase> CloudReduceData => _reduceData.AsReadOnly();
        public CloudReduceBase CurrentReduceData { get; set; }

        public PlaneVisualization CurrentPlaneVisualization { get; set; }

        public IReadOnlyList<ICloudAxis> CloudAxisData => _axisData.AsReadOnly();
        public ICloudAxis CurrentAxisDefinition { get; set; }

        public IReadOnlyList<ICloudControlCut> CloudControlCutData => _controlCutData.AsReadOnly();
        public ICloudControlCut CurrentControlCutDefinition { get; set; }

        /// <summary>
        /// Adds without a duplicate check, so the same cloud can appear twice.
        /// </summary>
        public void AddPointCloud(ISinglePointCloud pc)
        {
            _pointClouds.Add(pc);
        }

        public void RemovePointCloud(ISinglePointCloud pc)
        {
            // List.Remove only drops the first occurrence, so a cloud added twice stays in the
            // list once.
            if (_pointClouds.Contains(pc))
            {
                _pointClouds.Remove(pc);
            }
        }

        public void AddPointCloudLink(SinglePointCloudLinkBase pcl)
        {
            _pointCloudLinks.Add(pcl);
        }

        public void RemovePointCloudLink(SinglePointCloudLinkBase pcl)
        {
            _pointCloudLinks.Remove(pcl);
        }

        public ISinglePointCloud GetFirstPointCloud()
        {
            // Returns null for an empty project; LoadProjectFile relies on that to skip deriving
            // the offset.
            return PointClouds.FirstOrDefault();
        }

        public void SetAllPointcloudsInactive()
        {
            foreach (ISinglePointCloud pc in PointClouds) {
                pc.RuntimeIsActive = false;
            }
        }

        public void SetAllPointcloudsActive()
        {
            foreach (ISinglePointCloud pc in PointClouds) {
                pc.RuntimeIsActive = true;
            }
        }

        /// <summary>
        /// Sums the point count of every cloud as a long; an empty project gives 0.
        /// </summary>
        public long GetCompleteCloudPointCount => PointClouds.Sum(pc => pc.GetPointCount());

        public void ClearBoxSelection()
        {
            // Walks the clouds of the application's current project rather than this instance's
            // list, and only clears the IsSelected flag of each internal box.
            foreach (ISinglePointCloud scloud in PointCloudApplication.Instance.Project.PointClouds) {
                List<ICloudBox> liste = scloud.InternalCloudHeader.GetInternalBoxList();
                liste.ForEach(c => c.IsSelected = false);
            }
        }
        /// <summary>
        /// The version chosen by cb.SerializationVersion fixes which fields are handled and in what
        /// order, and that order must not change within a branch. Version 2 adds the reduce list, 3
        /// adds the global offset, 4 adds the two color tables, and 5 adds the control cut list
        /// between the axes and the reduce data. Fields a branch skips keep their current values.
        /// Triangulations are in no branch, so they are not stored.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(5);
            if (cb.SerializationVersion == 5) {
                cb.AddString(ref _completeFilePath);
                cb.AddGenericObjectList(_pointCloudLinks);
                cb.AddGenericObjectList(_cloudPoints);
                cb.AddGenericObjectList(_cloudLines);
                cb.AddGenericObjectList(_axisData);
                cb.AddGenericObjectList(_controlCutData);
                cb.AddGenericObjectList(_reduceData);
                cb.AddBool(ref _originIsSet);
                cb.AddDouble(ref _originX);
                cb.AddDouble(ref _originY);
                cb.AddDouble(ref _originZ);
                cb.AddBool(ref _hasGlobalPointcloudOffset);
                cb.AddDouble(ref _xoffset);
                cb.AddDouble(ref _yoffset);
                cb.AddDouble(ref _zoffset);
                cb.AddObject(_colorTableHeightMode);
                cb.AddObject(_colorTableIntensityMode);
            } else if (cb.SerializationVersion == 4) {
                cb.AddString(ref _completeFilePath);
                cb.AddGenericObjectList(_pointCloudLinks);
                cb.AddGenericObjectList(_cloudPoints);
                cb.AddGenericObjectList(_cloudLines);
                cb.AddGenericObjectList(_axisData);
                cb.AddGenericObjectList(_reduceData);
                cb.AddBool(ref _originIsSet);
                cb.AddDouble(ref _originX);
                cb.AddDouble(ref _originY);
                cb.AddDouble(ref _originZ);
                cb.AddBool(ref _hasGlobalPointcloudOffset);
                cb.AddDouble(ref _xoffset);
                cb.AddDouble(ref _yoffset);
                cb.AddDouble(ref _zoffset);
                cb.AddObject(_colorTableHeightMode);
                cb.AddObject(_colorTableIntensityMode);
            } else if (cb.SerializationVersion == 3) {
                cb.AddString(ref _completeFilePath);
                cb.AddGenericObjectList(_pointCloudLinks);
                cb.AddGenericObjectList(_cloudPoints);
                cb.AddGenericObjectList(_cloudLines);
                cb.AddGenericObjectList(_axisData);
                cb.AddGenericObjectList(_reduceData);
                cb.AddBool(ref _originIsSet);
                cb.AddDouble(ref _originX);
                cb.AddDouble(ref _originY);
                cb.AddDouble(ref _originZ);
                cb.AddBool(ref _hasGlobalPointcloudOffset);
                cb.AddDouble(ref _xoffset);
                cb.AddDouble(ref _yoffset);
                cb.AddDouble(ref _zoffset);
            } else if (cb.SerializationVersion == 2) {
                cb.AddString(ref _completeFilePath);
                cb.AddGenericObjectList(_pointCloudLinks);
                cb.AddGenericObjectList(_cloudPoints);
                cb.AddGenericObjectList(_cloudLines);
                cb.AddGenericObjectList(_axisData);
                cb.AddGenericObjectList(_reduceData);
                cb.AddBool(ref _originIsSet);
                cb.AddDouble(ref _originX);
                cb.AddDouble(ref _originY);
                cb.AddDouble(ref _originZ);
            } else if (cb.SerializationVersion == 1) {
                cb.AddString(ref _completeFilePath);
                cb.AddGenericObjectList(_pointCloudLinks);
                cb.AddGenericObjectList(_cloudPoints);
                cb.AddGenericObjectList(_cloudLines);
                cb.AddGenericObjectList(_axisData);
                cb.AddBool(ref _originIsSet);
                cb.AddDouble(ref _originX);
                cb.AddDouble(ref _originY);
                cb.AddDouble(ref _originZ);
            }
        }


        public void ReadFromSerializationFile(string filename)
        {
            // The path is stored before reading, so it stays set even if the read changes nothing.
            _completeFilePath = filename;
            bool success = new SerializationTool().ReadFromFile(this, filename, true, false);
        }


        /// <summary>
        /// Liest die Wolken des Projekts nach einer externen Bearbeitung neu aus der Projektdatei
        /// </summary>
        internal void RedoReadBoxesFromTempFile()
        {
            // Reloads the whole project from the stored path through the application, which
            // replaces this instance as the application's project.
            PointCloudApplication.Instance.LoadProjectFile(_completeFilePath);
        }

        /// <summary>
        /// Entfernt nur die Boxen der Wolke; der Iterator wird später entfernt
        /// </summary>
        internal void RemoveCloudBoxes(ISinglePointCloud pc)
        {
            // Clears the active box list first and then the full internal box list of the header;
            // the cloud itself stays in the project.
            pc.InternalCloudHeader.ClearActiveCloudBoxList();
            pc.InternalCloudHeader.GetInternalBoxList().Clear();
        }

        public void WriteToSerializationFile(string filename)
        {
            // Storing the path makes later parameterless saves and CheckIfElementsCouldBeCleared
            // use this file.
            _completeFilePath = filename;
            
            bool success = new SerializationTool().WriteToFile(this, filename);
        }


        public void WriteToSerializationFile()
        {
            // Without a known path nothing is written, so a project that was never read or saved
            // is not stored.
            if (_completeFilePath != "")
                this.WriteToSerializationFile(_completeFilePath);
        }

        public static CloudProject LoadProjectFile(string filename)
        {
            // The new project becomes the application's project before deserialization, so
            // anything reached during reading through PointCloudApplication.Instance.Project sees
            // the new instance.
            PointCloudApplication.Instance?.CloseProject();
            CloudProject proj = (CloudProject)PointCloudFactory.CreateCloudProject();
            PointCloudApplication.Instance.Project = proj;
            proj.ReadFromSerializationFile(filename);
            // Sets the path again after reading, so a path stored inside the file does not replace
            // the one actually opened.
            proj._completeFilePath = filename;

            bool hasConversion = false;

            // The foreach casts each link to SinglePointCloudLinkFile, so a link of another type
            // throws InvalidCastException and stops the load.
            foreach (SinglePointCloudLinkFile pcl in proj._pointCloudLinks) {
                ISinglePointCloud pc = PointCloudFactory.CreateSinglePointCloud();
                pc.SetFileLink(pcl);

                string fullfilename = PointCloudApplication.Instance.GetFullProjectFileName(pcl.FileName);

                // The cloud is registered with the application before it is opened from the
                // resolved full path.
                PointCloudApplication.Instance.AddPointCloud(pc);
                pc.OpenByFileName(fullfilename, true);

                // For a converted cloud, a link such as "<DOCUMENT_FOLDER>\scan.xyz" becomes
                // "<PROJECT_FOLDER>\scan.xyz", and the flag makes the project save once after all
                // links are processed.
                if (pc.GetHasConversion()) {
                    // Das Ziel der Konvertierung wird angepasst und zwischengemerkt, damit die Projektdatei gleich neu gespeichert wird
                    pcl.FileName = pcl.FileName.Replace(@"<DOCUMENT_FOLDER>", @"<PROJECT_FOLDER>");
                    hasConversion = true;
                }
            }
            // Called once, after every cloud has been added, so the check sees the complete set.
            PointCloudApplication.Instance.InitAndCheckPointCloudID();
            if (hasConversion) {
                // Die angepassten Ziele werden gespeichert
                proj.WriteToSerializationFile();
            }
            // If the first cloud's header has base offset (2500000, 5600000, 400), that becomes
            // the project's global offset and the flag is set; with no clouds the offset stays
            // unset.
            if (!proj._hasGlobalPointcloudOffset) {
                // Create a global offset from the first available pointcloud, which is the absract offset for all point clouds
                ISinglePointCloud spc = proj.GetFirstPointCloud();
                if (spc != null) {
                    proj.SetGlobalPointcloudOffset(spc.InternalCloudHeader.BaseOffsetX, spc.InternalCloudHeader.BaseOffsetY, spc.InternalCloudHeader.BaseOffsetZ);
                }
            }

            PointCloudApplication.Instance.InitAllGraphicControls();
            return proj;
        }


        public static CloudProject CreateNewProjectFile(string filename)
        {
            // The new project is written at once, which also stores the path for later
            // parameterless saves; unlike LoadProjectFile it is not installed as the application's
            // project here.
            CloudProject proj = (CloudProject)PointCloudFactory.CreateCloudProject();
            proj.WriteToSerializationFile(filename);
            return proj;
        }


        public bool HasNoData()
        {
            // Only the cloud list counts; named points, lines and other elements do not make a
            // project non-empty.
            return PointClouds.Count == 0;
        }


        public bool HasNoVisibleData()
        {
            // An empty list is treated as nothing visible before the loop runs.
            if (PointClouds.Count == 0)
                return true;
            // Loops over the application's current project, and true results only if no cloud
            // there has RuntimeIsActive set.
            foreach (ISinglePointCloud pc in PointCloudApplication.Instance.Project.PointClouds) {
                if (pc.RuntimeIsActive)
                    return false;
            }
            return true;
        }


        public void DeleteAllCloudPoints()
        {
            // Raises no PointListChanged event, so listeners are not told about the clearing.
            _cloudPoints.Clear();
        }


        public void AddReduceData(CloudReduceBase reduce)
        {
            // Each change of the reduce list raises ReduceListChanged so listeners can refresh.
            _reduceData.Add(reduce);
            OnReduceListChanged(new EventArgs());
        }

        public void RemoveReduceData(CloudReduceBase reduce)
        {
            // The event is raised even when the item was not in the list and nothing was removed.
            _reduceData.Remove(reduce);
            OnReduceListChanged(new EventArgs());
        }


        public void AddAxis(ICloudAxis axis)
        {
            _axisData.Add(axis);
            OnAxisListChanged(new EventArgs());
        }

        public void AddControlCut(ICloudControlCut cut)
        {
            _controlCutData.Add(cut);
            OnControlCutListChanged(new EventArgs());
        }

        public void AddLine(ICloudLine line)
        {
            _cloudLines.Add(line);
            OnLineListChanged(new EventArgs());
        }

        /// <summary>
        /// Triangulations have no change event, so nothing is notified here.
        /// </summary>
        public void AddTriangulation(ICloudTriangulation triangulation)
        {
            _cloudTriangulations.Add(triangulation);
        }

        public void AddPointNamed(ICloudPointNamed point)
        {
            _cloudPoints.Add(point);
            OnPointListChanged(new EventArgs());
        }

        /// <summary>
        /// Adds like AddPointNamed but raises no PointListChanged, so listeners are not told about
        /// this point.
        /// </summary>
        public void AddPointNamedWithoutNotification(ICloudPointNamed point)
        {
            _cloudPoints.Add(point);
        }

        public bool RemoveAxis(ICloudAxis axis)
        {
            // The event is raised only when List.Remove actually found the axis; the bool tells
            // the caller the same.
            if (_axisData.Remove(axis)) {
                OnAxisListChanged(new EventArgs());
                return true;
            }
            return false;
        }


        public bool RemoveControlCutDefinition(ICloudControlCut cut)
        {
            // Same pattern as RemoveAxis: the event and true result only when the cut was found
            // and removed.
            if (_controlCutData.Remove(cut)) {
                OnControlCutListChanged(new EventArgs());
                return true;
            }
            return false;
        }


        internal bool RemoveLineDefinition(ICloudLine cl)
        {
            // Hier werden nur die LiniendefinitionsObjekte gelöscht, nicht die VisualisierungsObjekte, die müssen vor dem Löschen hier separat gelöscht werden
            if (_cloudLines.Remove(cl)) {
                // The event is raised only when the line was present.
                OnLineListChanged(new EventArgs());
                return true;
            }
            return false;
        }

        internal void RemoveTriangulationDefinition(ICloudTriangulation ct)
        {
            // Hier werden nur die Triangulations Dreiecke gelöscht, nicht die VisualisierungsObjekte, die müssen vor dem Löschen hier separat gelöscht werden
            _cloudTriangulations.Remove(ct);
        }

        public bool RemovePointNamed(ICloudPointNamed point)
        {
            // List.Remove drops only the first matching point; the event fires only on success.
            if (_cloudPoints.Remove(point)) {
                OnPointListChanged(new EventArgs());
                return true;
            }
            return false;
        }


        public bool RemoveLastPointNamed()
        {
            // With three points, index 2, the last added, is removed and the event fires; an empty
            // list returns false without an event.
            if (_cloudPoints.Count > 0) {
                _cloudPoints.RemoveAt(_cloudPoints.Count - 1);
                OnPointListChanged(new EventArgs());
                return true;
            }
            return false;
        }


        public ExportContainer ExportData()
        {
            // Collects named points and lines into an export container, shifted by the project
            // offset; elements that cannot be exported mark the container as having errors instead
            // of throwing.
            ExportContainer ex = new ExportContainer();
            double baseOffsetX = 0.0, baseOffsetY = 0.0, baseOffsetZ = 0.0;

            bool firstError = true;
            try {
                // The offsets start at 0.0, so if this call fails the export continues with no
                // shift and records the error.
                getProjectOffset(out baseOffsetX, out baseOffsetY, out baseOffsetZ);
            } catch (System.InvalidOperationException) {
                ex.HasErrors = true;
                string txtErr = "Error: Absolute origin not defined !";
                ex.AddError(txtErr);
            }

            firstError = true;

            // Punkte exportieren
            foreach (ICloudPointNamed pnbase in _cloudPoints) {
                // Only concrete CloudPointNamed instances can be converted; for other types
                // HasErrors is set for each one, but the message is added only once per element
                // kind through firstError.
                if (pnbase is CloudPointNamed pn) {
                    ex.AddPoint(new ExportPointCloudPoint(pn, baseOffsetX, baseOffsetY, baseOffsetZ));
                } else {
                    ex.HasErrors = true;
                    if (firstError) {
                        string txtErr = "Error: Only points created from localPointCloud can be exported !";
                        ex.AddError(txtErr);
                        firstError = false;
                    }
                }
            }

            // The flag is reset so the line section can add its own single error message.
            firstError = true;

            // Linien exportieren
            foreach (ICloudLine cl in _cloudLines) {
                // Same rule as for points: only CloudLine instances are exported, and one message
                // covers all rejected lines.
                if (cl is CloudLine CL) {
                    ex.AddLine(new ExportPointCloudLine(CL, baseOffsetX, baseOffsetY, baseOffsetZ));
                } else {
                    ex.HasErrors = true;
                    if (firstError) {
                        string txtErr = "Error: Only lines from localPointCloud type can be exported !";
                        ex.AddError(txtErr);
                        firstError = false;
                    }
                }
            }
            return ex;
        }


        internal void SetBaseOffset(ISinglePointCloud spc)
        {
            // Copies the header's base offset into the origin fields and marks the origin as set;
            // the global offset fields are left unchanged.
            ICloudHeader header = spc.InternalCloudHeader;
            _originIsSet = true;
            _originX = header.BaseOffsetX;
            _originY = header.BaseOffsetY;
            _originZ = header.BaseOffsetZ;
        }


        /// <summary>
        /// Returns the global offset fields without checking _hasGlobalPointcloudOffset, so an
        /// offset that was never set yields whatever the fields hold, zeros for a fresh project.
        /// </summary>
        public void  getProjectOffset(out double baseOffsetX, out double baseOffsetY, out double baseOffsetZ)
        {
            baseOffsetX = _xoffset;
            baseOffsetY = _yoffset;
            baseOffsetZ = _zoffset;
        }

        public bool TryGetGlobalPointcloudOffset(out double xoffset, out double yoffset, out double zoffset)
        {
            // When no offset is set, the outputs are zeroed and false is returned, so callers can
            // tell "no offset" from a real offset of (0, 0, 0).
            if (_hasGlobalPointcloudOffset) {
                xoffset = _xoffset;
                yoffset = _yoffset;
                zoffset = _zoffset;
                return true;
            }
            xoffset = yoffset = zoffset = 0.0;
            return false;
        }

        public void SetGlobalPointcloudOffset(double xoffset, double yoffset, double zoffset)
        {
            // Setting the offset always marks it as present, and that flag is serialized from
            // version 3 on.
            _xoffset = xoffset;
            _yoffset = yoffset;
            _zoffset = zoffset;
            _hasGlobalPointcloudOffset = true;
        }


        internal bool CheckIfElementsCouldBeCleared()
        {
            // Hierdurch wird gecheckt, ob die Elemente gelöscht werden sollen. Dies ist dann sinnvoll wenn es nicht in der 
            // Arbeitsdatei gespeichert ist.
            bool isClearred = false;
            // Reads the saved project file into a separate, unregistered CloudProject to compare
            // it with the elements in memory.
            string ap = _completeFilePath;
            CloudProject cpts = new CloudProject();
            // Any exception during the read is taken to mean there is no file, and the method
            // returns false without changing anything.
            try {
                cpts.ReadFromSerializationFile(ap);
            } catch {
                // Die Datei gibt es nicht, eine Löschung ist also nicht notwendig
                return isClearred;
            }

            // An element counts as stored only if its import status is not Deleted; an element
            // list that is empty in the file counts as nothing stored.
            bool hasLines = cpts.CloudLines.Any(cl => cl.GetImportStatus() != ImportState.Deleted);
            bool hasPointNamed = cpts.CloudPoints.Any(cl => cl.GetImportStatus() != ImportState.Deleted);

            // Falls die Elemente nicht in der Arbeitsdatei gespeichert sind (sondern als Import Quelldatei angegeben wurden)
            if (!hasLines && !hasPointNamed)  // Es wurde nichts in der Arbeitsdatei gespeichert
            {
                // Example: if the file holds two lines that are both Deleted and no points, every
                // in-memory point and line is marked Deleted and true is returned. The elements
                // are only marked, not removed, and no change event is raised.
                _cloudPoints.ForEach(c => c.SetImportStatus(ImportState.Deleted));
                _cloudLines.ForEach(c => c.SetImportStatus(ImportState.Deleted));
                isClearred = true;
            }
            return isClearred;
        }
        private void OnPointListChanged(EventArgs e)
        {
            // Copying the delegate to a local before the null check keeps a listener that
            // unsubscribes in between from causing a NullReferenceException; the other On methods
            // below use the same pattern.
            var handler = PointListChanged;
            handler?.Invoke(this, e);
        }

        private void OnLineListChanged(EventArgs e)
        {
            var handler = LineListChanged;
            handler?.Invoke(this, e);
        }

        private void OnAxisListChanged(EventArgs e)
        {
            var handler = AxisListChanged;
            handler?.Invoke(this, e);
        }

        private void OnControlCutListChanged(EventArgs e)
        {
            var handler = ControlCutListChanged;
            handler?.Invoke(this, e);
        }

        private void OnReduceListChanged(EventArgs e)
        {
            var handler = ReduceListChanged;
            handler?.Invoke(this, e);
        }
    }
}
