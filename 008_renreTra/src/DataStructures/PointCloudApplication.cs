/*
 * Holds the one application-wide point cloud project and routes user commands through it. Commands
 * go to tool objects, views and redraws go to the graphic control, and dialogs and wait forms go
 * to the UI connection. SetSkiaControl must run before any view, redraw or stop-drawing call,
 * because those methods use the control without a null check. The Project setter moves the four
 * list-changed subscriptions from the old project to the new one, and the class re-raises them
 * with itself as sender. Height and intensity colours are built in background tasks over every
 * cloud, and a static counter hands out point cloud IDs.
 */
using DevExpress.XtraWaitForm;
using WelvaNix;
using zendaZa;
using torvaRel;
using renreTra.DataStructures;
using renreTra.Functions;
using renreTra.Import;
using renreTra.MemoryFile;
using renreTra.ReduceTools;
using renreTra.UserInterface;
using fennoNor;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace renreTra.DataStructures
{
    /// <summary>
    /// Singleton pattern for point cloud application
    /// not possible to start more than one
    /// </summary>
    public class PointCloudApplication : PointCloudApplication_Base
    {
        /// <summary>
        /// Remembers which secondary colour table was last computed, so switching back to a mode
        /// can reuse colours already assigned to the clouds.
        /// </summary>
        public enum PointCloudSecondaryColorModeDefinition
        {
            Nothing,
            HeightMode,
            IntensityMode
        }

        /// <summary>
        /// Carries the link to an external process and the server names passed in through SetBond.
        /// WaitForBoundProcess reads the flag and process ID, and only ServerNamePW is used to
        /// start the point cloud server.
        /// </summary>
        public class ProcessBond
        {
            private bool _isBondToProcess;
            private int _processId;
            private string _serverNameBM;
            private string _serverNamePW;

            /// <summary>
            /// A new bond starts unbound with ProcessId -1. WaitForBoundProcess only looks up the
            /// ID once isBondToProcess has been set.
            /// </summary>
            public ProcessBond()
            {
                isBondToProcess = false;
                ProcessId = -1;
            }

            public bool isBondToProcess
            {
                get { return _isBondToProcess; }
                set { _isBondToProcess = value; }
            }

            public int ProcessId
            {
                get { return _processId; }
                set { _processId = value; }
            }

            public string ServerNameBM
            {
                get { return _serverNameBM; }
                set { _serverNameBM = value; }
            }

            public string ServerNamePW
            {
                get { return _serverNamePW; }
                set { _serverNamePW = value; }
            }
        }

        /// <summary>
        /// Background task that clears the filter indices of every point cloud in ProjectData.
        /// ProjectData must be set before the task is performed.
        /// </summary>
        private class ResetFilterIndicesTask : TaskDescriptionPointcloud
        {
            public CloudProject ProjectData;

            public override void EventTaskPerformingMainfunction()
            {
                foreach (ISinglePointCloud pc in ProjectData.PointClouds)
                {
                    pc.ResetFilterIndices();
                }
            }
        }

        /// <summary>
        /// Background task that colours all clouds by height from one shared colour table. Because
        /// one range spans every cloud, equal heights get equal colours across clouds.
        /// </summary>
        private class HeightModeColorTask : TaskDescriptionPointcloud
        {
            public CloudProject ProjectData;

            public override void EventTaskPerformingMainfunction()
            {
                // The bounds start inverted so that the first GetMinMaxZ call can replace them.
                // With no point clouds they stay at these start values and the second loop does
                // nothing.
                double MIN = double.MaxValue;
                double MAX = double.MinValue;

                foreach (var pc in ProjectData.PointClouds)
                {
                    // The bounds are passed by ref, so each cloud widens the running range. For
                    // example, clouds spanning Z 10..20 and 15..40 leave MIN 10 and MAX 40.
                    pc.GetMinMaxZ(ref MIN, ref MAX);
                }

                // The table is built once for the combined range and then handed to each cloud,
                // rather than each cloud getting its own scale.
                ColorTableDefinition colorTable = ColorManager.GetColorTableByLink(ProjectData.ColorTableHeightMode, MIN, MAX);

                foreach (var pc in ProjectData.PointClouds)
                {
                    pc.SetColorToHeightMode(colorTable);
                }
            }
        }

        /// <summary>
        /// Intensity counterpart of HeightModeColorTask. It takes the range from each cloud
        /// header's stored intensity minimum and maximum instead of scanning Z values.
        /// </summary>
        private class IntensityModeColorTask : TaskDescriptionPointcloud
        {
            public CloudProject ProjectData;

            public override void EventTaskPerformingMainfunction()
            {
                int MIN = int.MaxValue;
                int MAX = int.MinValue;

                foreach (var pc in ProjectData.PointClouds)
                {
                    // For example, headers with intensity 5..200 and 0..180 give MIN 0 and MAX
                    // 200.
                    MIN = Math.Min(MIN, pc.InternalCloudHeader.GetIntensityMIN());
                    MAX = Math.Max(MAX, pc.InternalCloudHeader.GetIntensityMAX());
                }

                ColorTableDefinition colorTable = ColorManager.GetColorTableByLink(ProjectData.ColorTableIntensityMode, MIN, MAX);

                foreach (var pc in ProjectData.PointClouds)
                {
                    pc.SetColorToIntensityMode(colorTable);
                }
            }
        }

        #region variables

        /// <summary>
        /// Backing field for Project. Assign it only through the Project setter, or the
        /// list-changed events stay wired to the wrong project.
        /// </summary>
        private CloudProject _project;


        /// <summary>
        /// Full path of the loaded or created project file, used only to build the display name.
        /// </summary>
        string _projectPathFilename = string.Empty;
        string _projectDisplayName = string.Empty;

        /// <summary>
        /// Created once when the type is initialised. Together with the private constructor, this
        /// makes Instance the only object of this class.
        /// </summary>
        private static PointCloudApplication instance = new PointCloudApplication();
        /// <summary>
        /// Static counter of the highest point cloud ID handed out. AddPointCloudFileLink
        /// increments it before use, so a new link gets the current maximum plus one.
        /// </summary>
        private static int _newPointCloudID = 0;

        private ProcessBond _processBond = new ProcessBond();

        /// <summary>
        /// Starts at Nothing, so the first height or intensity request always computes its colours.
        /// </summary>
        PointCloudSecondaryColorModeDefinition _secondaryColorModeState = PointCloudSecondaryColorModeDefinition.Nothing;

        /// <summary>
        /// Read by DrawAdditionalGraphic to decide whether cloud box outlines are drawn.
        /// </summary>
        bool _renderBoxBoundaries = false;
        bool _isVisibleTriangles = false;

        /// <summary>
        /// Target of nearly all view, redraw and stop calls. It is null until SetSkiaControl runs.
        /// </summary>
        private GraphicControlSkiaPointCloud _SkiaControl;
        private IPointCloudUI _ConnectionUI;

        /// <summary>
        /// Subscriber lists for the public events of the same names. They are fired when the
        /// current project raises its own list events.
        /// </summary>
        EventHandler _PointListChanged;
        EventHandler _LineListChanged;
        EventHandler _AxisListChanged;
        EventHandler _ReduceListChanged;

        /// <summary>
        /// Each flag gates one group of objects in DrawAdditionalGraphic: named points, lines or
        /// reduce areas.
        /// </summary>
        bool _visibilityPoints = true;
        bool _visibilityLines = true;
        bool _visibilityAreas = true;

        /// <summary>
        /// When false, the control keeps the points saved by SetRenderingActive instead of
        /// rendering new ones.
        /// </summary>
        bool _RenderingIsActive = true;

        #endregion variables

        #region constructor

        /// <summary>
        /// Kept private, so the static instance field is the only place an object is created.
        /// </summary>
        PointCloudApplication() : base() // no public constructor !
        {
        }

        #endregion constructor

        #region properties

        public static PointCloudApplication Instance { get { return instance; } }

        public string ProjectDisplayName
        {
            get
            {
                return _projectDisplayName;
            }
        }


        public ProcessBond ProcessBondConnection { get { return _processBond; } }

        public bool VisibilityTriangles
        {
            get
            {
                return _isVisibleTriangles;
            }
        }

        public IPointCloudUI ConnectionUI
        {
            get { return _ConnectionUI; }
            set { _ConnectionUI = value; }
        }

        #endregion properties

        #region connecting and disconnecting

        public void InitializeGraphicViewDefinitionByCloudData()
        {
            _SkiaControl.InitializeGraphicViewDefinitionByCloudData();
        }

        public void InvalidateGraphicControl()
        {
            _SkiaControl.InvalidateGraphicControl();
        }

        public InputHandlerInteractive GetInputHandler()
        {
            return _SkiaControl.GetInputHandler();
        }

        /// <summary>
        /// True once a project has been loaded or created through the Project setter.
        /// </summary>
        public bool HasProjectData()
        {
            return Project != null;
        }

        /// <summary>
        /// set the visibility of point nodes production on the pointcloud
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisibilityPoints(bool visible)
        {
            // Every visibility setter stores its flag and then requests a complete redraw of the
            // main control, so the change shows at once.
            _visibilityPoints = visible;
            this.RedrawAllMainControl();
        }

        /// <summary>
        /// yield the visibility of point nodes production on the pointcloud
        /// </summary>
        public bool GetVisibilityPoints()
        {
            return _visibilityPoints;
        }

        /// <summary>
        /// Set the visibility of cloud lines production on the pointcloud
        /// </summary>
        public void SetVisibilityLines(bool visible)
        {
            _visibilityLines = visible;
            this.RedrawAllMainControl();
        }

        /// <summary>
        /// yield the visibility of cloud lines production on the pointcloud
        /// </summary>
        public bool GetVisibilityLines()
        {
            return _visibilityLines;
        }

        /// <summary>
        /// set the visibility of cloud reduce areas on the pointcloud
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisibilityAreas(bool visible)
        {
            _visibilityAreas = visible;
            this.RedrawAllMainControl();
        }

        /// <summary>
        /// yield the visibility of cloud reduce areas on the pointcloud
        /// </summary>
        public bool GetVisibilityAreas()
        {
            return _visibilityAreas;
        }

        /// <summary>
        /// Toggles the box outlines drawn in parallel by DrawAdditionalGraphic.
        /// </summary>
        public void SetVisibilityCloudboxes(bool visible)
        {
            _renderBoxBoundaries = visible;
            this.RedrawAllMainControl();
        }

        public bool GetVisibilityCloudboxes()
        {
            return _renderBoxBoundaries;
        }

        public void SetVisibilityTriangles(bool visible)
        {
            _isVisibleTriangles = visible;
            this.RedrawAllMainControl();
        }

        public bool GetVisibilityTriangles()
        {
            return _isVisibleTriangles;
        }

        /// <summary>
        /// Running drawing is stopped first so that saving or clearing rendering points does not
        /// overlap an active draw.
        /// </summary>
        public void SetRenderingActive(bool active)
        {
            StopAllDrawingActions();
            _RenderingIsActive = active;
            if (!_RenderingIsActive)
            {
                // While rendering is off, the control keeps the points it has already drawn.
                _SkiaControl.SaveRenderingPoints();
            }
            else
            {
                // Turning rendering back on discards the saved points before a full redraw
                // rebuilds them.
                _SkiaControl.ClearRenderingPoints();
                this.RedrawAllMainControl();
            }
        }

        public bool GetRenderingActive()
        {
            return _RenderingIsActive;
        }

        /// <summary>
        /// Needs a non-null Project, since it reads the total point count of all clouds.
        /// </summary>
        public void SetProjectDisplayName()
        {
            // The N0 format adds group separators by the current culture and no decimals, e.g.
            // 1234567 becomes "1,234,567" in English cultures.
            _projectDisplayName = "ProjectFile = " + Path.GetFileNameWithoutExtension(_projectPathFilename) +
                                  "; Total digitized points = " + String.Format("{0:N0}", this.Project.GetCompleteCloudPointCount) + " ";
        }


        /// <summary>
        /// open an existing project file or create a new one, selected by dialog
        /// </summary>
        /// <returns></returns>
        public bool OpenOrCreateProject()
        {
            // Drawing is stopped before any dialog so that no redraw runs against a project that
            // may be replaced.
            StopAllDrawingActions();

            // The load dialog does not require the file to exist, so the user can type a new name.
            // That name then leads to project creation.
            OpenFileDialog dlg = InitDialogLoad();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string dataPathAndFileName = dlg.FileName;
                // A name that does not exist yet creates a new project file there; an existing
                // file is loaded.
                if (!File.Exists(dataPathAndFileName))
                    return CreateNewProjectFile(dataPathAndFileName);
                else
                    return LoadProjectFile(dataPathAndFileName);
            }

            return false;
        }



        #endregion connecting and disconnecting

        #region file functions

        static SaveFileDialog InitDialogSave()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "Create New Project File";
            dlg.Filter = "Project Files *.xml|*.xml";
            dlg.CheckFileExists = false;
            return dlg;
        }

        static OpenFileDialog InitDialogLoad()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Open Project File";
            dlg.Filter = "Project Files *.xml|*.xml";
            dlg.CheckFileExists = false;
            return dlg;
        }

        /// <summary>
        /// load a project file without dialogs
        /// </summary>
        /// <returns></returns>
        public bool LoadProjectFile(string filename)
        {

            // Drawing is stopped and the graphic buffers are cleared before the project is
            // replaced, so nothing draws data from the old project.
            StopAllDrawingActions();

            Instance.ClearGraphicBuffer();

            _ConnectionUI?.ShowWaitForm();

            string displayFilename = Path.GetFileNameWithoutExtension(filename);
            _ConnectionUI?.SetWaitFormDescription("       Loading File '" + displayFilename + "'        ");

            // Assigning through Project moves the list-changed subscriptions to the loaded
            // project.
            this.Project = CloudProject.LoadProjectFile(filename);

            _projectPathFilename = filename;
            this.SetProjectDisplayName();

            _ConnectionUI?.CloseWaitForm();

            // The reduce area, axis and control cut combo boxes are refilled from the new project
            // through the static connection on InputHandlerInteractive. These calls run after the
            // wait form is closed.
            InputHandlerInteractive.ConnectionUI.ReduceAreaFillCombobox();
            InputHandlerInteractive.ConnectionUI.AxisFillCombobox();
            InputHandlerInteractive.ConnectionUI.ControlCutFillCombobox();
            return true;
        }


        /// <summary>
        /// save the current project file
        /// </summary>
        /// <returns></returns>
        public bool SaveProjectFile()
        {
            // result is never changed, so the method returns true whenever it returns normally.
            bool result = true;

            StopAllDrawingActions();

            _ConnectionUI?.ShowWaitForm();
            _ConnectionUI?.SetWaitFormDescription("       Saving project file ... please wait        ");

            // With no project nothing is written, but the saved message is still shown.
            Project?.WriteToSerializationFile();

            // Confirms the save in the graphic view with the current short time.
            _SkiaControl?.GetInputHandler().DisplayMessage("File saved at " + DateTime.Now.ToShortTimeString());

            _ConnectionUI?.CloseWaitForm();

            return result;
        }

        /// <summary>
        /// Stores all four values in the shared bond. The server is started only when ServerNamePW
        /// is non-empty, and its start result is returned. A null ServerNamePW throws
        /// NullReferenceException at the Length check.
        /// </summary>
        public bool SetBond(bool IsBondToBaustellenmanager, int BaustellenmanagerProcessID, string ServerNameBM, string ServerNamePW)
        {
            _processBond.isBondToProcess = IsBondToBaustellenmanager;
            _processBond.ProcessId = BaustellenmanagerProcessID;
            _processBond.ServerNameBM = ServerNameBM;
            _processBond.ServerNamePW = ServerNamePW;

            if (_processBond.ServerNamePW.Length > 0)
                return PointCloudServer.StartPointCloudServer(_processBond.ServerNamePW);

            return false;

        }

        /// <summary>
        /// wait for the process end or a watchdog time of one minute
        /// </summary>
        public void WaitForBoundProcess()
        {
            // Does nothing unless SetBond marked the application as bound to a process.
            if (_processBond.isBondToProcess)
            {
                try
                {
                    // Process.GetProcessById throws when no process with that ID is running. The
                    // catch then clears the bond and returns, so later calls skip the wait.
                    Process p = Process.GetProcessById(_processBond.ProcessId);
                }
                catch (Exception)
                {

                    // ERROR: process not started, exit now
                    _SkiaControl?.GetInputHandler()?.DisplayMessage("Invalid starting process, please check");
                    _processBond.isBondToProcess = false;
                    return;
                }

                // The watcher sets projectFileChangeManual when the project file changes. It must
                // be stopped on both exit paths.
                PointCloudProjectFileWatch watcher = new PointCloudProjectFileWatch(this);

                // Watchdog limit in minutes, compared against TotalMinutes of the elapsed time.
                double minutes = 1;
                DateTime startTime = DateTime.Now;

                _ConnectionUI?.ShowWaitForm();
                _ConnectionUI?.SetWaitFormDescription("       Waiting for editing of files through BaustellenManager...        ");

                do
                {
                    // This loop blocks the calling thread and polls the watcher once per second.
                    System.Threading.Thread.Sleep(1000); // 1 seconds wait

                    TimeSpan diff = DateTime.Now.Subtract(startTime);
                    // Strictly greater than, so the timeout fires on the first check after one
                    // full minute, e.g. at about 61 seconds.
                    if (diff.TotalMinutes > minutes)
                    {
                        //timeout, stop all watching
                        watcher.StopRaisingEvents();
                        _processBond.isBondToProcess = false;

                        _SkiaControl?.GetInputHandler()?.DisplayMessage("Watchdog expired, external changes are not been raised automatically");
                        _ConnectionUI?.CloseWaitForm();
                        return;
                    }
                }
                while (watcher.projectFileChangeManual == false);

                // Once the watcher reports a change, the cloud boxes are read again from the temp
                // file before watching stops.
                Project.RedoReadBoxesFromTempFile();

                watcher.StopRaisingEvents();

                _ConnectionUI?.CloseWaitForm();
            }

        }

        /// <summary>
        /// create a new project and open it after dialog
        /// </summary>
        /// <returns></returns>
        public bool CreateNewProjectFile()
        {
            // Dialog variant of creation. A cancelled dialog returns false and leaves the current
            // project unchanged.
            SaveFileDialog dlg = InitDialogSave();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string dataPathAndFileName = dlg.FileName;
                return CreateNewProjectFile(dataPathAndFileName);
            }

            return false;
        }

        /// <summary>
        /// create a new project and open it without dialogs
        /// </summary>
        /// <returns></returns>
        public bool CreateNewProjectFile(string filename)
        {
            // Clears graphic buffers before the new, empty project replaces the old one.
            Instance.ClearGraphicBuffer();

            // clear the current list of cloud points
            this.Project = CloudProject.CreateNewProjectFile(filename);
            // Runs after Project is assigned, because it scans the new project's links and clouds.
            this.InitAndCheckPointCloudID();

            _projectPathFilename = filename;
            SetProjectDisplayName();

            return true;
        }

        public void AddPointCloud(ISinglePointCloud pc)
        {
            Project.AddPointCloud(pc);
        }

        /// <summary>
        /// Returns null for an empty project. Project itself must not be null.
        /// </summary>
        public ISinglePointCloud GetFirstPointCloud()
        {
            if (this.Project.PointClouds.Count > 0)
                return this.Project.PointClouds.First();

            return null;
        }

        /// <summary>
        /// Linear search that returns the first cloud with the given ID, or null if none matches.
        /// </summary>
        public ISinglePointCloud GetPointCloudByID(int id)
        {
            foreach (ISinglePointCloud spc in this.Project.PointClouds)
                if (spc.PointCloudID == id)
                    return spc;

            return null;
        }

        /// <summary>
        /// Close all memory mapped Files in the project
        /// </summary>
        public void CloseProject()
        {
            // Only closes the files of each cloud. The project object and its subscriptions stay
            // in place.
            if (Project != null)
            {
                foreach (var pc in Project.PointClouds)
                {
                    pc.ClosePointCloudFile();
                }
            }

        }
        // increment, start by zero

        public void InitNextPointCloudID()
        {
            _newPointCloudID = 0;
        }
        /// <summary>
        /// Rebuilds the ID counter from the project and then gives an ID to every cloud whose link
        /// still has ID 0.
        /// </summary>
        public void InitAndCheckPointCloudID()
        {
            // The counter is reset to zero first, so the scan below runs and the counter equals
            // the largest link ID, or 0 with no links.
            InitNextPointCloudID();
            if (_newPointCloudID == 0)
            {
                // For example, links with IDs 3, 7 and 0 leave the counter at 7.
                foreach (SinglePointCloudLinkBase spcl in Project.PointCloudLinks)
                {
                    _newPointCloudID = Math.Max(_newPointCloudID, spcl.GetPointCloudID());
                }
            }

            // versioning for the file format previous to 9.1.5.7 ... create some NEW iD
            foreach (SinglePointCloud pc in Project.PointClouds)
            {
                // Continuing the example, the cloud whose link ID is 0 gets ID 8. The ID is
                // written to both the link and the cloud so that they match.
                if (pc.GetFileLink().GetPointCloudID() == 0)
                {
                    _newPointCloudID++;
                    pc.GetFileLink().SetPointCloudID(_newPointCloudID);
                    pc.PointCloudID = _newPointCloudID;
                }
            }
        }

        /// <summary>
        /// Creates a file link with the next unique ID, attaches it to the cloud, and registers it
        /// in the project.
        /// </summary>
        public void AddPointCloudFileLink(string filename, ISinglePointCloud pc)
        {
            SinglePointCloudLinkFile filelink = new SinglePointCloudLinkFile();
            filelink.FileName = filename;
            // Incrementing before assignment means the first link in an empty project gets ID 1.
            _newPointCloudID++; // create unique id
            filelink.PointCloudID = _newPointCloudID;
            pc.SetFileLink(filelink);

            Project.AddPointCloudLink(filelink);
        }


        /// <summary>
        /// The wait form is shown before the import and closed in finally, so it also closes when
        /// the import throws.
        /// </summary>
        public void ImportFile_TXT()
        {
            
                _ConnectionUI?.ShowWaitForm();

            try
            {
                ImportTool_TXT workflow = new ImportTool_TXT();
                workflow.ImportFileWithDialog();
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, after finally has closed the wait
                // form.
                throw;
            }
            finally
            {
                _ConnectionUI?.CloseWaitForm();

            }

        }

        public void ImportFile_ALL(bool transform, bool transformBM)
        {
            try
            {
                ImportTool_ALL workflow = new ImportTool_ALL();
                bool success = workflow.ImportFileWithDialog(transform, transformBM);
            }
            catch (Exception)
            {
                throw;
            }
        }

        internal void ShowPointDataEdit(ICloudPointNamed first, ICloudPointNamed second = null)
        {
            _ConnectionUI.ShowPointDataEdit(first, second);
        }

        internal void ShowLineDataEdit(ICloudLine firstLine, ICloudLine secondLine = null)
        {
            _ConnectionUI.ShowLineDataEdit(firstLine, secondLine);
        }

        internal void CloseEditData(bool keepSelection = false)
        {
            _ConnectionUI.CloseEditData(keepSelection);
        }

        internal void SaveEditData(ICloudPointNamed data)
        {
            _ConnectionUI.SaveEditData(data);
        }

        internal void SaveEditData(ICloudLine line)
        {
            _ConnectionUI.SaveEditData(line);
        }

        #endregion file functions

        #region graphic functions
        public void SetSkiaControl(GraphicControlSkiaPointCloud control)
        {
            _SkiaControl = control;

        }

        public void DisplayAllBoxes()
        {
            _SkiaControl.SetAllBoxesActiveAndVisible();
        }

        public void DisplayOnlyCurrentVisibleBoxes()
        {
            _SkiaControl.DisplayOnlyCurrentVisibleBoxes();
        }

        public void FillEmptyPixels()
        {
            _SkiaControl.ToggleFillEmptyPixels();
        }
        public void ZoomAll()
        {
            _SkiaControl.ZoomAll();
        }

        public void ZoomToViewDefinition(ViewDefinition3D viewdef)
        {

            _SkiaControl.SetViewToViewDefinition(viewdef);
        }

        public void SetViewDephOff()
        {
            _SkiaControl.SetViewDepthOff();
        }

        /// <summary>
        /// Clears state through GraphicControlAndWindowManagement, which is called again by
        /// InitAllGraphicControls.
        /// </summary>
        public void ClearGraphicBuffer()
        {
            // disconnect from current controls and clear all variables
            GraphicControlAndWindowManagement.ClearAll();
        }

        public void RedrawAdditionalMainControl()
        {
            _SkiaControl.StartRedrawAdditional();
        }

        public void RedrawAllMainControl()
        {
            _SkiaControl.StartRedrawComplete(false);
        }

        public void RedrawAllControls()
        {
            _SkiaControl.StartRedrawComplete(true);
        }

        public void RedrawTemp()
        {
            _SkiaControl.RedrawTemp();
        }

        /// <summary>
        /// The extents data carries the control's current view coordinate system. ZoomToExtents
        /// later reads its ViewExtents.
        /// </summary>
        public ZoomToObjectExtentsData CreateZoomToObjectExtentsData()
        {
            return new ZoomToObjectExtentsData() { ViewCS = _SkiaControl.ViewCS };
        }

        public void ZoomToExtents(ZoomToObjectExtentsData data)
        {
            _SkiaControl.ZoomToViewExtents(data.ViewExtents, true);
        }

        /// <summary>
        /// kills all still active drawing actions
        /// </summary>
        public void StopAllDrawingActions()
        {
            // Every command that replaces data or changes colours calls this first, so no draw
            // runs on changing state.
            _SkiaControl.StopAllDrawingActions(true);
        }

        /// <summary>
        /// no input is accepted after a call to stop all drawing
        /// </summary>
        public void LockAllDrawingActions()
        {
            _SkiaControl.LockAllDrawingActions();
        }

        /// <summary>
        /// releasing the drawing from a locked state is required to use upcoming actions (e. g. additional input)
        /// </summary>
        public void UnlockAllDrawingActions()
        {
            _SkiaControl.UnlockAllDrawingActions();
        }

        public void SetViewOnTOP()
        {
            _SkiaControl.SetViewOnTOP();
        }

        /// <summary>
        /// Only acts when the project holds exactly one cloud and it is the one passed in. In every
        /// other case the call does nothing.
        /// </summary>
        internal void RemoveCloudBoxes(ISinglePointCloud singlePointCloud)
        {
            // only remove all the cloudboxes, iterator is removed later
            if (Project.PointClouds.Count == 1)
            {
                if (Project.PointClouds[0] == singlePointCloud)
                {
                    Project.RemoveCloudBoxes(singlePointCloud);
                }
            }
        }

        public void SetViewOnBOTTOM()
        {
            _SkiaControl.SetViewOnBOTTOM();
        }

        public void SetViewOnLEFT()
        {
            _SkiaControl.SetViewOnLEFT();
        }

        public void SetViewOnRIGHT()
        {
            _SkiaControl.SetViewOnRIGHT();
        }

        public void SetViewOnFRONT()
        {
            _SkiaControl.SetViewOnFRONT();
        }

        public void SetViewOnBACK()
        {
            _SkiaControl.SetViewOnBACK();
        }

        public void SetViewOnSW_TOP()
        {
            _SkiaControl.SetViewOnSW_TOP();
        }

        public void SetViewOnSO_TOP()
        {
            _SkiaControl.SetViewOnSO_TOP();
        }

        public void SetViewOnNW_TOP()
        {
            _SkiaControl.SetViewOnNW_TOP();
        }

        public void SetViewOnNO_TOP()
        {
            _SkiaControl.SetViewOnNO_TOP();
        }

        #region reduce point related functions

        /// <summary>
        /// Creates a reduce area either from a polygon or over all data, depending on the flag.
        /// </summary>
        public void ReducePointsCreateArea(bool withpolygon)
        {
            ReducePointsInArea functions = new ReducePointsInArea();

            if (withpolygon)
                functions.CreateNewAreaWithPolygon();
            else
                functions.CreateNewAreaOverAll();
        }

        /// <summary>
        /// Replaces all digitized points with the current reduce area's result and then empties
        /// that area. It does nothing without a current area.
        /// </summary>
        public void ReducePointsTransferToPointlist()
        {
            if (Project.CurrentReduceData != null)
            {
                // The reference is taken before the point list is deleted, and its list is read
                // while being transferred.
                CloudReduceBase reduceData = Project.CurrentReduceData;

                Project.DeleteAllCloudPoints();

                foreach (CloudPointNamed cpn in reduceData.ReducedPointList)
                {
                    // Each transferred point is marked as existing and added with the add variant
                    // that takes no notification.
                    cpn.SetImportStatus(ImportState.Exist);
                    Project.AddPointNamedWithoutNotification(cpn);
                }

                // The points are cleared only after the transfer, so the same points are not kept
                // in both lists.
                reduceData.ClearPoints();

                RedrawAllMainControl();
            }
        }

        /// <summary>
        /// Removes the current area from the project, clears the selection, and refills the reduce
        /// area combo box so that it no longer lists the removed area.
        /// </summary>
        public void ReducePointsRemoveCurrentArea()
        {
            if (Project.CurrentReduceData != null)
            {
                Project.RemoveReduceData(Project.CurrentReduceData);
                Project.CurrentReduceData = null;

                InputHandlerInteractive.ConnectionUI.ReduceAreaFillCombobox();

                RedrawAllMainControl();

            }
        }

        public void ReducePointsRemoveCurrentAreaPoints()
        {
            if (Project.CurrentReduceData != null)
            {
                Project.CurrentReduceData.ClearPoints();
                RedrawAllMainControl();
            }
        }

        #endregion reduce point related functions

        /// <summary>
        /// Draws the overlays in a fixed order: plane, axes, optional cloud boxes, then points,
        /// lines and reduce areas by their visibility flags. Each loop stops early once the canvas
        /// reports a cancellation.
        /// </summary>
        public void DrawAdditionalGraphic(garvotor_drawingCanvas canvas, GraphicControlSkiaPointCloud.DisplaySettings settings)
        {
            // Without a project there is nothing to draw.
            if (Instance.Project == null)
                return;

            if (Instance.Project.CurrentPlaneVisualization != null)
            {
                Instance.Project.CurrentPlaneVisualization.drawObject(canvas, settings);
            }

            // draw background, axis only
            foreach (ICloudAxis axis in Instance.Project.CloudAxisData)
            {
                axis.drawObject(canvas);
                if (canvas.HasDrawingCancelled())
                    break;
            }

            // draw boxes - parallel
            if (_renderBoxBoundaries == true)
            {
                // Clouds are processed in parallel, so drawObject on the shared canvas can be
                // called from several threads at once.
                var loopResult = Parallel.ForEach(Instance.Project.PointClouds, (pc, loopstate) =>
                {
                    // test for the first
                    if (canvas.HasDrawingCancelled())
                    {
                        loopstate.Break();
                    }

                    // A fresh iterator for each of the 30 passes starts at index i and steps by
                    // 30, which spreads the boxes over 30 interleaved groups.
                    const int renderloops = 30;
                    for (int i = 0; i < renderloops; i++)
                    {

                        IteratorCloudBoxBase iterator = pc.InternalCloudHeader.CreateCloudBoxIterator();

                        int bcount = iterator.StartWithIndex(i);

                        while (!iterator.IsEndOfIteration())
                        {
                            // Boxes the iterator reports as not visible are still outlined, but in
                            // brown.
                            if (iterator.WasVisible)
                                iterator.CloudBox.drawObject(canvas);
                            else
                                iterator.CloudBox.drawObject(canvas, Color.Brown);

                            // test for early exit
                            if (canvas.HasDrawingCancelled())
                            {
                                break;
                            }

                            // distribute cloudboxes on groups
                            int next = iterator.StepNext(renderloops);
                        }
                    }
                });
            } // end control boxes

            // Points, lines and areas are drawn in sequence on the calling thread after the box
            // pass.
            if (this._visibilityPoints == true)
                foreach (ICloudPointNamed point in Instance.Project.CloudPoints)
                {
                    point.drawObject(canvas);
                    if (canvas.HasDrawingCancelled())
                        break;
                }

            if (this._visibilityLines == true)
                foreach (ICloudLine c_line in Instance.Project.CloudLines)
                {
                    c_line.drawObject(canvas);
                    if (canvas.HasDrawingCancelled())
                        break;
                }

            if (_visibilityAreas == true)
                foreach (var a_reduce in Instance.Project.CloudReduceData)
                {
                    a_reduce.drawObject(canvas);
                    if (canvas.HasDrawingCancelled())
                        break;
                }
        }

        /// <summary>
        /// A list takes part in selection if the input handler accepts its first element's type, or
        /// a new factory-made object of that type. Each object in the accepted list then gets its
        /// selection data.
        /// </summary>
        public void PerformObjectSelection(InputHandlerInteractive inputhandler)
        {
            // points
            if ((Instance.Project.CloudPoints.Count > 0 &&
                 inputhandler.IsConnectedObjectInSelectionByType(Instance.Project.CloudPoints[0])) ||
                 inputhandler.IsConnectedObjectInSelectionByType(PointCloudFactory.CreateCloudPointNamed()))
            {
                foreach (ICloudPointNamed point in Instance.Project.CloudPoints)
                {
                    point.SetSelectionData(inputhandler);
                }
            }

            // lines
            if ((Instance.Project.CloudLines.Count > 0 &&
                 inputhandler.IsConnectedObjectInSelectionByType(Instance.Project.CloudLines[0])) ||
                 inputhandler.IsConnectedObjectInSelectionByType(PointCloudFactory.CreateCloudLine()))
            {
                foreach (ICloudLine line in Instance.Project.CloudLines)
                {
                    line.SetSelectionData(inputhandler);
                }
            }

        }

        public void CloseApplication()
        {
            _SkiaControl.CloseApplication();
        }

        /// <summary>
        /// init skia graphic controls, when they are fully prepared (static parameters, etc.)
        /// </summary>
        public void InitAllGraphicControls()
        {
            GraphicControlAndWindowManagement.InitAll();
        }

        #endregion graphic functions

        #region events

        /// <summary>
        /// Subscribes the forwarding handlers to the given project. A null project is skipped.
        /// </summary>
        void connectNewProject(CloudProject projectData)
        {
            // connect
            if (projectData != null)
            {
                // connect
                projectData.PointListChanged += onProjectPointListChanged;
                projectData.LineListChanged += onProjectLineListChanged;
                projectData.AxisListChanged += onProjectAxisListChanged;
                projectData.ReduceListChanged += onProjectReduceListChanged;
            }
        }

        /// <summary>
        /// Mirror of connectNewProject. It removes the same four handlers so an old project no
        /// longer raises events through this object.
        /// </summary>
        void disconnectOldProject(CloudProject projectData)
        {
            if (projectData != null)
            {
                projectData.PointListChanged -= onProjectPointListChanged;
                projectData.LineListChanged -= onProjectLineListChanged;
                projectData.AxisListChanged -= onProjectAxisListChanged;
                projectData.ReduceListChanged -= onProjectReduceListChanged;
            }
        }

        /// <summary>
        /// Custom accessors store subscribers in a private field. The project's events are
        /// re-raised through it with the application as sender, so subscribers survive a project
        /// change.
        /// </summary>
        public event EventHandler PointListChanged
        {
            add { _PointListChanged += value; }
            remove { _PointListChanged -= value; }
        }

        /// <summary>
        /// Each on/fire pair passes the original EventArgs on but replaces the sender with this
        /// object.
        /// </summary>
        void onProjectPointListChanged(object sender, EventArgs e)
        {
            firePointListChanged(e);
        }

        void firePointListChanged(EventArgs e)
        {
            _PointListChanged?.Invoke(this, e);
        }


        public event EventHandler LineListChanged
        {
            add { _LineListChanged += value; }
            remove { _LineListChanged -= value; }
        }

        void onProjectLineListChanged(object sender, EventArgs e)
        {
            fireLineListChanged(e);
        }

        void fireLineListChanged(EventArgs e)
        {
            _LineListChanged?.Invoke(this, e);
        }


        public event EventHandler AxisListChanged
        {
            add { _AxisListChanged += value; }
            remove { _AxisListChanged -= value; }
        }

        void onProjectAxisListChanged(object sender, EventArgs e)
        {
            fireAxisListChanged(e);
        }

        void fireAxisListChanged(EventArgs e)
        {
            _AxisListChanged?.Invoke(this, e);
        }

        public event EventHandler ReduceListChanged
        {
            add { _ReduceListChanged += value; }
            remove { _ReduceListChanged -= value; }
        }

        void onProjectReduceListChanged(object sender, EventArgs e)
        {
            fireReduceListChanged(e);
        }

        void fireReduceListChanged(EventArgs e)
        {
            _ReduceListChanged?.Invoke(this, e);
        }


        #endregion events

        #region functions

        /// <summary>
        /// store a current active point cloud project
        /// </summary>
        public CloudProject Project
        {
            get { return _project; }
            // The order matters: the old project is disconnected before the field changes, and the
            // new one is connected after. A null value only disconnects.
            set
            {
                // disconnect from the previous file
                disconnectOldProject(_project);
                _project = value;
                //connect to the new file
                connectNewProject(_project);
            }
        }

        /// <summary>
        /// Returns the backing field directly, the same value as Project.
        /// </summary>
        public CloudProject Project__TestAccsess { get { return _project; } }

        // access properties

        public System.Collections.Generic.IReadOnlyList<ICloudPointNamed> Project_CloudPoints { get { return Project?.CloudPoints ?? new List<ICloudPointNamed>().AsReadOnly(); } }
        /// <summary>
        /// These list accessors return an empty read-only list when no project is loaded, so
        /// callers can iterate without a null check.
        /// </summary>
        public System.Collections.Generic.IReadOnlyList<ICloudLine> Project_CloudLines => Project?.CloudLines ?? new List<ICloudLine>().AsReadOnly();


        public System.Collections.Generic.IReadOnlyList<ISinglePointCloud> Project_PointClouds => Project?.PointClouds ?? new List<ISinglePointCloud>().AsReadOnly();

        // pointed related functions

        public void CreateNewPoint()
        {
            ToolInputPoint tip = new ToolInputPoint();

            tip.AddNewPoint();
        }

        public void CreateNewLine()
        {
            ToolInputLine til = new ToolInputLine();

            til.AddNewLine();
        }

        public void CalculateDistanceBetweenTwoPoints()
        {
            ToolMeasureDistance tmd = new ToolMeasureDistance();

            tmd.MeasureDistance();
        }

        #region line functions

        public void AddSegmentPointLine()
        {
            ToolLine_AddSegmentPoint tas = new ToolLine_AddSegmentPoint();
            tas.AddSegmentPoint();
        }

        public void AddPointLine()
        {
            ToolLine_AddPoint apl = new ToolLine_AddPoint();

            apl.AddPoint();
        }

        public void ChangeLine()
        {
            ToolChangeLine tcl = new ToolChangeLine();

            tcl.ChangeLine();
        }

        public void MovePointLine()
        {
            ToolLine_MovePoint model = new ToolLine_MovePoint();

            model.MovePoint();
        }

        public void DeletePointLine()
        {
            ToolLine_DeletePoint tld = new ToolLine_DeletePoint();

            tld.DeletePoint();
        }

        public void DeleteAllPoints()
        {
            Project.DeleteAllCloudPoints();
            RedrawAllMainControl();
        }

        /// <summary>
        /// Counts only named digitized points, not the points stored in the cloud files.
        /// </summary>
        public long GetDigitalizedPointCount()
        {
            return Project.CloudPoints.Count;
        }

        public void DeleteLine()
        {
            ToolLine_DeleteLine tld = new ToolLine_DeleteLine();

            tld.DeleteLine();
        }

        #endregion line functions

        #region point functions

        public void ChangePoint()
        {
            new renreTra.Internal.ToolPointEdit().EditPoint();
        }

        public void MovePoint()
        {
            new renreTra.Internal.ToolPointModify().ModifyPoint();

        }

        public void DeletePoint()
        {
            new renreTra.Functions.ToolRemovePointNamed().StartPointTool();
        }


        #endregion point functions

        #region x axis functions

        /// <summary>
        /// Picks an axis, then asks for a name. Only a confirmed name adds the axis to the project
        /// and refills the axis combo box.
        /// </summary>
        public Cloud_Axis AddAxis()
        {
            ToolInputAxis axis = new ToolInputAxis();
            axis.PickAxis();

            if (axis.Axis != null)
            {
                string tmpResult;
                if (InputInterface.Instance.InputName("Enter name for point", out tmpResult))
                {
                    axis.Axis.AxisName = tmpResult;
                    Project.AddAxis(axis.Axis);
                    InputHandlerInteractive.ConnectionUI.AxisFillCombobox();
                }
            }
            // The picked axis is returned even when naming was cancelled, although it was not
            // added to the project then. Without a pick the result is null.
            return axis.Axis;
        }

        public void RemoveAxis(Cloud_Axis axis)
        {
            Project.RemoveAxis(axis);
            InputHandlerInteractive.ConnectionUI.AxisFillCombobox();
        }

        #endregion x axis functions

        /// <summary>
        /// The combo box is refilled whatever the removal returned.
        /// </summary>
        public void RemoveControlCut(ICloudControlCut cut)
        {
            bool bResult = Project.RemoveControlCutDefinition(cut);

            // refill combobox
            InputHandlerInteractive.ConnectionUI.ControlCutFillCombobox();

        }

        /// <summary>
        /// Waits for the background task to finish before the redraw, so the redraw sees the
        /// cleared indices.
        /// </summary>
        public void ResetFilterIndices()
        {
            ResetFilterIndicesTask task = new ResetFilterIndicesTask() { ProjectData = Project };

            task.PerformAsBackgroundTaskAndWait();

            RedrawAllMainControl();
        }

        /// <summary>
        /// Switches the control back to primary colours but keeps the secondary mode state.
        /// Switching back to a secondary mode therefore reuses the colours already computed.
        /// </summary>
        public void ResetColorToOriginal()
        {
            StopAllDrawingActions();

            _SkiaControl.SetCurrentColorToPrimary();

            RedrawAllMainControl();
        }

        public void SetColorToHeightMode()
        {
            // Colours are recomputed only when the mode changes or the height colour table link
            // has changed. Otherwise the colours already stored in the clouds are shown again.
            if (_secondaryColorModeState != PointCloudSecondaryColorModeDefinition.HeightMode || Project.ColorTableHeightMode.LinkHasChanged)
            {
                _secondaryColorModeState = PointCloudSecondaryColorModeDefinition.HeightMode;
                Project.ColorTableHeightMode.LinkHasChanged = false;

                HeightModeColorTask task = new HeightModeColorTask() { ProjectData = Project };

                task.PerformAsBackgroundTaskAndWait();
            }

            // The control is switched to secondary colours in both cases, after any recomputation
            // has finished.
            _SkiaControl.SetCurrentColorToSecondary();
            RedrawAllMainControl();
        }

        /// <summary>
        /// Same caching rule as SetColorToHeightMode, using the intensity table and its change
        /// flag.
        /// </summary>
        public void SetColorToIntensityMode()
        {
            if (_secondaryColorModeState != PointCloudSecondaryColorModeDefinition.IntensityMode || Project.ColorTableIntensityMode.LinkHasChanged)
            {
                _secondaryColorModeState = PointCloudSecondaryColorModeDefinition.IntensityMode;
                Project.ColorTableIntensityMode.LinkHasChanged = false;

                IntensityModeColorTask task = new IntensityModeColorTask() { ProjectData = Project };

                task.PerformAsBackgroundTaskAndWait();

            }


            _SkiaControl.SetCurrentColorToSecondary();
            RedrawAllMainControl();
        }

        /// <summary>
        /// Recomputes the active secondary mode without checking the link change flags, e.g. after
        /// cloud data changed. In the Nothing state it does nothing.
        /// </summary>
        public void RefreshCurrentColorMode()
        {
            if (_secondaryColorModeState == PointCloudSecondaryColorModeDefinition.HeightMode)
            {
                HeightModeColorTask task = new HeightModeColorTask() { ProjectData = Project };

                task.PerformAsBackgroundTaskAndWait();

                _SkiaControl.SetCurrentColorToSecondary();
                RedrawAllMainControl();

            }
            else
            if (_secondaryColorModeState == PointCloudSecondaryColorModeDefinition.IntensityMode)
            {
                IntensityModeColorTask task = new IntensityModeColorTask() { ProjectData = Project };

                task.PerformAsBackgroundTaskAndWait();

                _SkiaControl.SetCurrentColorToSecondary();
                RedrawAllMainControl();

            }

        }

        /// <summary>
        /// With a project, gives the temp folder next to the project file. Without one, returns the
        /// bare folder name as a relative path.
        /// </summary>
        public string GetTempDirectoryPath()
        {
            if (Project != null)
                return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Project?.CompleteFilePath), c_TempDirectoryInProjectFolder);
            else
                return c_TempDirectoryInProjectFolder; // only in case of failure
        }

        /// <summary>
        /// Needs a loaded project, since it reads Project.CompleteFilePath.
        /// </summary>
        public string GetColorTableDirectoryPath()
        {
            return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Project.CompleteFilePath), c_ColorTableDirectoryInProjectFolder);
        }


        /// <summary>
        /// yield the fullpath atatively to the filename of the project
        /// </summary>
        /// <returns></returns>
        public string GetProjectDirectory()
        {
            // ArgumentNullException is thrown with the message constant as its parameter name.
            if (Project == null)
                throw new ArgumentNullException(c_PleaseOpenProject);

            return System.IO.Path.GetDirectoryName(Project.CompleteFilePath);
        }

        /// <summary>
        /// Appends a backslash to the configured path held by Pfade._Instance.
        /// </summary>
        public static string GetToolPath()
        {
            return Pfade._Instance._Konfigurationspfad + @"\";
        }

        /// <summary>
        /// combine the current path with the filename and return a full filename
        /// </summary>
        /// <param name="fileName">filename with extension</param>
        /// <returns>fullname path with filename</returns>
        public string GetFullProjectFileName(string fileName)
        {
            // This check throws NullReferenceException, while GetProjectDirectory throws
            // ArgumentNullException in the same case.
            if (Project == null) throw new NullReferenceException(c_PleaseOpenProject);

            // Any directory in fileName is dropped and the name is placed in the project folder.
            // For example, "C:\data\scan.las" with the project in "D:\proj" gives
            // "D:\proj\scan.las".
            return System.IO.Path.Combine(GetProjectDirectory(), System.IO.Path.GetFileName(fileName));
        }

        /// <summary>
        /// Remove the pointcloud completely, together with the COMPLETE file and also the header
        /// </summary>
        /// <param name="pc"></param>
        public void RemoveCompletePointcloud(SinglePointCloud pc)
        {
            // remove the project entry
            if (Project.PointCloudLinks.Contains(pc.GetFileLink()))
                Project.RemovePointCloudLink(pc.GetFileLink());

            // remove the pointcloud
            Project.RemovePointCloud(pc);

            // The memory-mapped file is closed before the deletes below, since a mapped file
            // cannot be deleted while the mapping is open.
            pc.InternalCloudHeader.FileMapping.CloseMemoryFile();

            // remove the complete cloud and header file
            if (File.Exists(pc.RuntimeCompletePointcloudFilepath))
                File.Delete(pc.RuntimeCompletePointcloudFilepath);

            // Each file is deleted only if it exists, so a missing cloud or header file does not
            // stop removal of the other.
            if (File.Exists(pc.RuntimeCompletHeaderFilepath))
                File.Delete(pc.RuntimeCompletHeaderFilepath);
        }

        #endregion functions

    }
}
