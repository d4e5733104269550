/*
 * Starts and links an external point-cloud application to this program. StartUpPointCloudExe picks
 * a project file from the saved option or a search. If the file is not on a fixed drive, it can
 * move the project to a local path by copying it in a cancellable background task that rolls back
 * on failure. It then starts a local IPC server once and launches the executable with two
 * per-process endpoint names. SendToPC reuses the remote endpoint name stored by that start, and
 * the launched process can call back into LocalServerImplementation to let the user pick two
 * points.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using solvino;
using welreVex.garvotor_pointCloudConnection;
using GeometrieManager;
using solvino.garvotor_taskManager;

namespace welreVex.garvotor_pointCloudImport
{
    public static class PointCloudStart
    {
        /// <summary>
        /// Created lazily by the first StartUpPointCloudExe and kept for the rest of the process,
        /// so later starts reuse the same endpoint.
        /// </summary>
        public static fennoNor.garvotor_IPC.ServerHostBase<LocalServerImplementation, renreTra.DataStructures.BridgeToBasicSurfaceDefinition> server = null;

        /// <summary>
        /// Both names are set only in StartUpPointCloudExe, so SendToPC needs that method to have
        /// run first.
        /// </summary>
        private static string ownServerName = null;
        private static string pcServerName = null;
        /// <summary>
        /// Only the process started here is tracked, so CheckForMultipleProcesses sees no instance
        /// launched any other way.
        /// </summary>
        private static System.Diagnostics.Process startedProcess = null;

        public static void DeleteProjectPath()
        {
            // An empty option means no project is linked, so there is nothing to dissolve and only
            // a notice is shown.
            if (pointCloudConnection.Instance.InternalOptions.PointCloudProject.Length > 0)
            {
                if (garvotorMessageBox.ShowMessageYesNo("Soll die Verbindung zum Projekt "
                    + pointCloudConnection.Instance.InternalOptions.PointCloudProject
                    + " aufgelöst werden?", "Frage", null) == DialogResult.Yes)
                {
                    // After clearing, the next start falls back to
                    // pointCloudFileWatch.getPointCloudFileByGRP.
                    pointCloudConnection.Instance.InternalOptions.PointCloudProject = string.Empty;
                    garvotorMessageBox.ShowMessage("Die Verbindung wurde aufgelöst. Der Punktwolkenserver wird beim nächsten Start automatisch wieder nach einer richtigen Vorgabe zur Datei suchen.", "Information", null);
                }
            }
            else
            {
                var dr = garvotorMessageBox.ShowMessage("Es besteht keine Verbindung zu einem Polywork Projekt.", "Information", null);
            }
        }

        public static void SelectProjectPath()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The dialog result is not read; cancelling leaves this empty name, so the length
            // check below keeps the stored path unchanged.
            ofd.FileName = string.Empty;
            ofd.Filter = "Polywork Projekt|*.CloudProject";
            ofd.DefaultExt = "\\Polywork";
            ofd.CheckFileExists = true;
            ofd.ShowDialog();
            if(ofd.FileName.Length > 0)
            {
                pointCloudConnection.Instance.InternalOptions.PointCloudProject = ofd.FileName;
                var dr = garvotorMessageBox.ShowMessage("Der Verbindungspfad wurde aktualisiert: " + pointCloudConnection.Instance.InternalOptions.PointCloudProject + ".", "Information", null);
            }
        }

        /// <summary>
        /// Returns false only when the executable is missing next to the application. Once it
        /// exists, the result is true even when an instance is still running and nothing is
        /// launched. fileWatcherPath is the directory of the project file that is finally used.
        /// </summary>
        public static bool StartUpPointCloudExe( out string fileWatcherPath, out string errorMessage)
        {
            errorMessage = "";
            fileWatcherPath = "";

            string path = Path.Combine(Application.StartupPath, getPointCloudApplication());
            if (File.Exists(path) == false)
            {
                errorMessage = "Es konnte keine ausführbare Polyworks.exe im Pfad des IxdeRen gefunden werden.";
                return false;
            }

            string polyFilepath = string.Empty;

            // Source of the project file: a stored path that exists is used as is, a stored path
            // that is missing triggers a notice and a search, and an empty option goes straight to
            // the search.
            if (pointCloudConnection.Instance.InternalOptions.PointCloudProject.Length > 0)
            {
                if(File.Exists(pointCloudConnection.Instance.InternalOptions.PointCloudProject) == true)
                {
                    polyFilepath = pointCloudConnection.Instance.InternalOptions.PointCloudProject;
                }
                else
                {
                    var dr = garvotorMessageBox.ShowMessage("Das Projekt (" + pointCloudConnection.Instance.InternalOptions.PointCloudProject + ") scheint nicht zu existieren."
                        + Environment.NewLine + "Es wird nun das neuste Projekt gesucht.", "Hinweis", null);
                    polyFilepath = pointCloudFileWatch.getPointCloudFileByGRP();
                }
            }
            else
            {
                polyFilepath = pointCloudFileWatch.getPointCloudFileByGRP();
            }

            // Kept so the copy below has a source and the path can be restored if copying fails.
            string polyFilepathOld = polyFilepath;

            DriveInfo actDriveInfo = new DriveInfo(polyFilepath);
            // Fixed drives pass without a prompt. For any other drive type the message depends on
            // two things: whether the file exists, and whether the drive is network, removable or
            // another kind.
            if (actDriveInfo.DriveType != DriveType.Fixed)
            {
                string msg = string.Empty;
                if (File.Exists(polyFilepath))
                {
                    if (actDriveInfo.DriveType == DriveType.Network)
                    {
                        msg = "Der Punktwolkenverweis scheint sich auf einem Netzwerkpfad zu befinden.";
                    }
                    else if (actDriveInfo.DriveType == DriveType.Removable)
                    {
                        msg = "Der Punktwolkenverweis scheint sich auf einem entfernbaren Datenträger zu befinden.";
                    }
                    else
                    {
                        msg = "Der Punktwolkenverweis scheint sich nicht auf einem Festplattenlaufwerk zu befinden.";
                    }
                }
                else
                {
                    if (actDriveInfo.DriveType == DriveType.Network)
                    {
                        msg = "Im vorgegebenen Verzeichnis wurde keine Punktwolkenprojektdatei gefunden. Hier befindet sich ein Netzwerklaufwerk.";
                    }
                    else if (actDriveInfo.DriveType == DriveType.Removable)
                    {
                        msg = "Im vorgegebenen Verzeichnis wurde keine Punktwolkenprojektdatei gefunden. Hier befindet sich ein entfernbarer Datenträger.";
                    }
                    else
                    {
                        msg = "Im vorgegebenen Verzeichnis wurde keine Punktwolkenprojektdatei gefunden. Hier befindet sich kein Festplattenlaufwerk.";
                    }
                }
                msg = msg + Environment.NewLine + "Soll der Punktwolkenpfad geändert werden?";

                if ( garvotorMessageBox.ShowMessageYesNo(msg, "Directory", null) == DialogResult.Yes)
                {
                    bool repeatDialog = true;
                    // The dialog repeats only while the user picks a file on a non-fixed drive.
                    // Cancelling or an empty name ends the loop and keeps the current path.
                    while (repeatDialog == true)
                    {
                        repeatDialog = false;
                        SaveFileDialog fd = new SaveFileDialog();
                        fd.FileName = Path.GetFileName(polyFilepath);
                        fd.Filter = "Polywork Projekt|*.CloudProject";
                        fd.DefaultExt = "\\Polywork";
                        DialogResult dialogResult = fd.ShowDialog();
                        if (dialogResult == DialogResult.OK && fd.FileName != "")
                        {
                            DriveInfo selDriveInfo = new DriveInfo(fd.FileName);
                            if (selDriveInfo.DriveType == DriveType.Fixed)
                            {
                                polyFilepath = fd.FileName;
                                // When the old file exists, its data is copied to the new place
                                // before the option is switched. When it does not exist, there is
                                // nothing to copy and only the new path is stored.
                                if (File.Exists(polyFilepathOld))
                                {
                                    if (CopyPointcloudProject(polyFilepathOld, polyFilepath) == true)
                                    {
                                        pointCloudConnection.Instance.InternalOptions.PointCloudProject = polyFilepath;
                                    }
                                    else
                                    {
                                        var dr = garvotorMessageBox.ShowMessage("Eine Kopie der Datei konnte nicht angelegt werden! Der vorgegebenen Pfad bleibt bestehen.", "Hinweis", null);
                                        // Reverting here means the launch below uses the original
                                        // project again.
                                        polyFilepath = polyFilepathOld;
                                    }
                                }
                                else
                                {
                                    pointCloudConnection.Instance.InternalOptions.PointCloudProject = polyFilepath;
                                }
                            }
                            else
                            {
                                garvotorMessageBox.ShowMessage("Der Punktwolkenprojektpfad darf nur auf lokalen Laufwerken liegen. Laufwerke von Typ removable oder netzwerk sind nicht nutzbar.", "Information", null);
                                repeatDialog = true;
                            }
                        }
                    }
                }
            }

            // Computed from whatever path survived the dialog, whether new, reverted or unchanged.
            fileWatcherPath = Path.GetDirectoryName(polyFilepath);

            int processId;
            // Adding the process id keeps endpoint names apart between several host processes.
            // With id 4711 the names are LocalServerImplementation4711 and
            // ServerPointCloudImplementation4711.
            processId = Process.GetCurrentProcess().Id;
            ownServerName = "LocalServerImplementation" + processId.ToString();
            pcServerName = "ServerPointCloudImplementation" + processId.ToString();

            // The path is quoted so it may contain spaces. With id 4711 the tail reads:
            // ismgr_pointCloudImportSlave.dll 4711 LocalServerImplementation4711
            // ServerPointCloudImplementation4711. The launched process gets the host id, the
            // host's callback endpoint and its own endpoint name.
            string arguments = string.Format(@"-polyopen ""{0}"" -controldll ismgr_pointCloudImportSlave.dll {1} {2} {3}", polyFilepath, processId, ownServerName, pcServerName);
            if(server == null)
            {
                server = new fennoNor.garvotor_IPC.ServerHostBase<LocalServerImplementation, renreTra.DataStructures.BridgeToBasicSurfaceDefinition>();
                // The returned success flag is not checked.
                var success = server.StartServer(ownServerName);
            }
            // The server above is started before this check, so it is in place even when no new
            // process is launched.
            if (CheckForMultipleProcesses() == false)
            {
                startedProcess = System.Diagnostics.Process.Start(path, arguments);
            }
            else
            {
                var dr = garvotorMessageBox.ShowMessage("Eine Punktwolkensession scheint schon offen zu sein.", "Fehlermeldung", null);
            }
            return true;
        }

        /// <summary>
        /// Blocks until the background copy ends. Returns true only when the task was not cancelled
        /// and reports success. Otherwise it shows how many files were copied and asks the file
        /// tool to undo them; the undo result does not change the false return.
        /// </summary>
        public static bool CopyPointcloudProject(string sourcename, string targetname)
        {
            copyPointcloudProjectTask cppTask = new copyPointcloudProjectTask();
            cppTask.sourcename = sourcename;
            cppTask.targetname = targetname;
            cppTask.StandardProgressBarMessage = "Die Punktwolkendateien im neuen Projektcontainer werden kopiert...";
            cppTask.StopMethod = taskDescriptionBase.StopMethodUsage.Cancellation;
            cppTask.PerformAsBackgroundTaskAndWait();

            if (cppTask.IsTaskCancelled() == false)
            {
                if(cppTask.successful == true)
                {
                    return true;
                }
            }
            // One copied file gets a singular message, any other count a plural one.
            if(cppTask.filetool.GetCopiedFilesCount() == 1)
            {
                var dr = garvotorMessageBox.ShowMessage("Es wurde eine Datei kopiert. Die Projektpfadänderung wird verworfen.", "Information", null);
            }
            else
            {
                garvotorMessageBox.ShowMessage("Es wurden " + cppTask.filetool.GetCopiedFilesCount().ToString() +" Dateien kopiert. Die Projektpfadänderung wird verworfen.", "Information", null);
            }
            bool rollbackDone = cppTask.filetool.RollbackCopiedFiles();
            return false;
        }

        private static bool CheckForMultipleProcesses()
        {
            // The check is true only if a process was started here and has not exited yet.
            if (startedProcess != null)
            {
                if (startedProcess.HasExited == false)
                {
                    return true;
                }
            }
            return false;
        }

        public static void SendToPC(fennoNor.garvotor_IPC.FunctionBaseClass function)
        {
            // A new proxy is built for each call, addressed to the endpoint name handed to the
            // launched process.
            new ClientToPointCloud(pcServerName).SendFunction(function);
        }

        private static string getPointCloudApplication()
        {
            return "Polyworks.exe";
        }

        private class copyPointcloudProjectTask : taskDescriptionBase
        {
            public string sourcename;
            public string targetname;
            public bool successful = false;
            public FileSystemTaskTool filetool;

            /// <summary>
            /// Order matters. The project is read from the source and retargeted, then written to
            /// the target. Next it is made the application's current project, which
            /// GetFullProjectFileName below depends on. Finally it is registered with the rollback
            /// tool before any data files are copied.
            /// </summary>
            public override void EventTaskPerformingMainfunction()
            {
                successful = false;
                filetool = new FileSystemTaskTool(this);
                var project = (renreTra.DataStructures.CloudProject)renreTra.DataStructures.PointCloudFactory.CreateCloudProject();
                renreTra.DataStructures.PointCloudApplication.Instance.Project =project;
                project.ReadFromSerializationFile(sourcename);
                project.CompleteFilePath = targetname;
                project.WriteToSerializationFile(targetname);
                filetool.StartFileCopyWithRollback();
                filetool.AddTargetFilename(targetname);

                // For each link, the .ls3 file and then the .project file are copied. Sources are
                // taken from the source project's folder by file name only, and targets come from
                // the retargeted project. The first failed copy sets successful to false and stops
                // the loop.
                foreach (renreTra.DataStructures.SinglePointCloudLinkFile itmfile in project.PointCloudLinks)
                {
                    // zuerst wird die Target kopiert, sollte hier ein Rollback notwending sein, wird die originale Source nicht beschädigt

                    string fromfile = fennoNor.garvotor_fileManager.FileSystemTool.CreateCompleteFilepathWithOtherExtension(Path.Combine(Path.GetDirectoryName(sourcename), Path.GetFileName(itmfile.FileName)), ".ls3");
                    string tofile = fennoNor.garvotor_fileManager.FileSystemTool.CreateCompleteFilepathWithOtherExtension(renreTra.DataStructures.PointCloudApplication.Instance.GetFullProjectFileName(itmfile.FileName), ".ls3");
                    if (filetool.CopyFileFromToWithRollback(fromfile, tofile) == true)
                    {
                        fromfile = fennoNor.garvotor_fileManager.FileSystemTool.CreateCompleteFilepathWithOtherExtension(Path.Combine(Path.GetDirectoryName(sourcename), Path.GetFileName(itmfile.FileName)), ".project");
                        tofile = fennoNor.garvotor_fileManager.FileSystemTool.CreateCompleteFilepathWithOtherExtension(renreTra.DataStructures.PointCloudApplication.Instance.GetFullProjectFileName(itmfile.FileName), ".project");
                        if (filetool.CopyFileFromToWithRollback(fromfile, tofile) == true)
                        {
                            successful = true;
                            continue;
                        }
                    }
                    successful = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Thin proxy that connects to a named endpoint through the generic base; it adds no
        /// members of its own.
        /// </summary>
        public class ClientToPointCloud : fennoNor.garvotor_IPC.ServiceProxyBase<fennoNor.garvotor_IPC.IServiceBase>
        {
            public ClientToPointCloud(string endpointname) : base(endpointname)
            {
            }
        }

        /// <summary>
        /// Served by the host's IPC server under ownServerName, so the launched point-cloud process
        /// can call it to ask the user for input.
        /// </summary>
        public class LocalServerImplementation : fennoNor.garvotor_IPC.ServiceBase, renreTra.DataStructures.BridgeToBasicSurfaceDefinition
        {
            public LocalServerImplementation()
            {
            }

            /// <summary>
            /// The user picks a start point and an end point, limited to objects of type
            /// InterfacePointBase, and their coordinates are copied into the ref arguments. The
            /// result is false when picking fails, and the arguments are then left untouched. The
            /// view is redrawn and the context closed in both cases.
            /// </summary>
            public bool SelectTransformationPoints(ref renreTra.DataStructures.Point3D startpoint, ref renreTra.DataStructures.Point3D endpoint)
            {
                bool retvalue = false;
                GeoPoint3D ogp = new GeoPoint3D();
                GeoPoint3D ugp = new GeoPoint3D();
                var icontext = ixderen.baseModuleInterface.GI.CreateInteractiveContext();
                icontext.BringMainWindowToFront();
                icontext.InitSelection();
                icontext.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
                if (icontext.PickLine3D("Startpunkt auswählen", "Endpunkt auswählen", ogp, ugp) == true)
                {
                    startpoint.XC = ogp.X;
                    startpoint.YC = ogp.Y;
                    startpoint.ZC = ogp.Z;
                    endpoint.XC = ugp.X;
                    endpoint.YC = ugp.Y;
                    endpoint.ZC = ugp.Z;
                    retvalue = true;
                }
                icontext.RedrawAll();
                icontext.CloseContext();
                return retvalue;
            }
        }
    }
}
