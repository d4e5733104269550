/*
 * Imports point-cloud files and point groups into the current project, then can align the new
 * clouds by picked control points. A file dialog collects the file names and the merge answer, and
 * the background task calls ImportFiles. ImportFiles sorts the files by extension into binary
 * scans, text scans and E57 scans. Each loader follows the same order: scan the input for padded
 * extents and point counts, create and fill a cloud, write the runtime file and the serialized
 * header, and register the cloud. Every imported cloud is kept in m_listImportedpointclouds, which
 * the nested transformation tool later moves and rotates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using garvotor_lasTools;
using System.Linq;
using renreTra.DataStructures;
using renreTra.UserInterface;
using renreTra.Functions;
using fennoNor.garvotor_fileManager;
using renreTra.MemoryFile;
using Point3D = renreTra.DataStructures.Point3D;
using caldero;
using galnono;
using fenreNo;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using torvaRel;

namespace renreTra.Import
{
    /// <summary>
    /// Import task with a progress bar. State set by ImportFileWithDialog (file list, merge answer,
    /// transformation flags) is read later on the background thread and after the progress bar
    /// closes, so the dialog must run first.
    /// </summary>
    public class ImportTool_ALL : TaskDescriptionPointcloud
    {
        /// <summary>
        /// Holds the answer to the merge question: true means every file in one
        /// ImportMultipleFiles_LAS_ADVANCED call goes into a single cloud. It is reset to false on
        /// each dialog run and is only asked when more than one file is chosen.
        /// </summary>
        private bool m_queryMessageBox = false;

        /// <summary>
        /// When true, the loaders pass false to InitPointCloudByExtents, deactivate the clouds
        /// already in the project, and run the transformation tool after the progress bar closes.
        /// </summary>
        private bool m_performTransformation;

        /// <summary>
        /// Passed to the transformation tool to choose between TransformByBaustellenManager (true)
        /// and TransformByCloudPoints (false). It only has an effect when m_performTransformation
        /// is set.
        /// </summary>
        private bool m_performbmTransformation;

        private const string m_formatLAS = "LAS";
        private const string m_formatLAZ = "LAZ";
        private const string m_formatTXT = "TXT";
        private const string m_formatCSV = "CSV";
        private const string m_formatXYZ = "XYZ";
        private const string m_formatE57 = "E57";


        /// <summary>
        /// File names from the last dialog. They are consumed by EventTaskPerformingMainfunction.
        /// </summary>
        List<string> m_filenames = new List<string>();
        /// <summary>
        /// Clouds created by the current import run. ImportFiles clears the list and every loader
        /// adds to it, so the transformation tool works only on this run's clouds.
        /// </summary>
        private List<ISinglePointCloud> m_listImportedpointclouds = new List<ISinglePointCloud>();
        public ImportTool_ALL()
        {

        }

        /// <summary>
        /// Returns false when the dialog is cancelled, and nothing else is changed in that case. On
        /// OK it stores the flags and files, asks the merge question for multi-selection, and then
        /// blocks in PerformAsBackgroundTaskAndWait until the import task ends.
        /// </summary>
        public bool ImportFileWithDialog(bool transform, bool transformBM)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Scan Dateien importieren";
            dlg.Filter = "Alle Scan-Dateien (*.las, *.laz, *.txt, *.csv, *.xyz, *.e57) | *.las;*.laz;*.txt;*.csv;*.xyz;*.e57";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_performTransformation = transform;
                m_performbmTransformation = transformBM;

                m_filenames.Clear();
                m_filenames.AddRange(dlg.FileNames.ToList<string>());
                // The answer is reset on every run, so a merge choice from an earlier import is
                // never reused for a single file.
                m_queryMessageBox = false;
                if (m_filenames.Count > 1)
                {
                    if (garvotorMessageBox.ShowMessage("Es sind mehrer Dateien zum Import ausgewählt. \nSollen diese Dateien in einer einzigen Punktwolke zusammengefügt werden?", "Import",
                    new DialogResult[] {DialogResult.Yes, DialogResult.No }, IconTypes.Frage) == DialogResult.Yes)
                    {
                        m_queryMessageBox = true;
                    }
                }
                // Drawing is stopped before the background import replaces graphic buffers and
                // adds clouds.
                PointCloudApplication.Instance.StopAllDrawingActions();
                PerformAsBackgroundTaskAndWait();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on the background task started by ImportFileWithDialog and imports the stored file
        /// list.
        /// </summary>
        public override void EventTaskPerformingMainfunction()
        {
            SetProgressBarText("Import", 0);

            ImportFiles(m_filenames);

        }
        /// <summary>
        /// Runs once the import progress bar has closed. At that point the clouds are registered,
        /// so the interactive transformation tool can select points in them. Afterwards all clouds
        /// are set active again, including those the import deactivated.
        /// </summary>
        public override void EventAfterClosingProgressBar()
        {
            if (m_performTransformation == true)
            {
                ImportTool_ALLTransformationTool ToolTemporary = new ImportTool_ALLTransformationTool();
                ToolTemporary.ImportTool = this;
                ToolTemporary.PerformTransformBaustellenManager = m_performbmTransformation;
                ToolTemporary.PerformToolFunction();
                PointCloudApplication.Instance.Project.SetAllPointcloudsActive();
            }
        }

        /// <summary>
        /// Classifies files by their extension, compared against upper-case names. Files with any
        /// other extension are ignored. LAS and LAZ files go through one ADVANCED call, which may
        /// merge them. All text files go into one cloud. Each E57 file is converted and imported on
        /// its own, so the merge answer never joins E57 files with each other.
        /// </summary>
        public bool ImportFiles(List<string> filenames)
        {
            PointCloudApplication.Instance.ClearGraphicBuffer();
            // The imported list is cleared here, so clouds from a previous run are not transformed
            // again.
            m_listImportedpointclouds.Clear();

            List<string> _lasFiles = new List<string>();
            List<string> _ascFiles = new List<string>();
            List<string> _e57Files = new List<string>();

            foreach (string filename in filenames)
            {
                string extension = FileSystemTool.SaveGetFileExtension(filename);
                if (extension == "LAS" || extension == "LAZ") { _lasFiles.Add(filename); }
                else if (extension == "TXT" || extension == "CSV" || extension == "XYZ") { _ascFiles.Add(filename); }
                else if(extension == "E57")
                {
                    _e57Files.Add(filename);
                }
            }
            if (_lasFiles.Any())
            {
                ImportMultipleFiles_LAS_ADVANCED(_lasFiles);
            }
            if (_ascFiles.Any()) { ImportMultipleFiles_TXT(_ascFiles); }
            if (_e57Files.Any())
            {
                // One answer is asked once for all E57 files in the run and then applied to each
                // of them. A Yes answer selects the las2las argument set ending in -translate, and
                // No selects the set ending in -metersfloor.
                bool useLocalTransformation = false;
                if(garvotorMessageBox.ShowMessage("E57-Wolkendaten besitzen globale Transformationsmatrizen. Sollen diese ebenfalls berücksichtigt werden?",
                    "Import", new DialogResult[] { DialogResult.Yes, DialogResult.No}, IconTypes.Frage) == DialogResult.Yes)
                {
                    useLocalTransformation = true;
                }
                foreach(var e57 in _e57Files)
                {
                    // Each E57 file is passed alone, so each conversion and import is a separate
                    // ADVANCED call.
                    ImportFile_E57(new List<string> { e57 }, useLocalTransformation);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies into the project directory under the same file name. Returns the destination path
        /// on success and string.Empty when the copy reports failure, so callers must check the
        /// result before using it.
        /// </summary>
        public string CopyFileToProjectdirectory(string filename)
        {
            string destFilename = Path.Combine(PointCloudApplication.Instance.GetProjectDirectory(), Path.GetFileName(filename));
            if (FileSystemTool.CopyFileFromTo(filename, destFilename, true))
            {
                return destFilename; // Success returns destination filename
            }
            return string.Empty;
        }

        /// <summary>
        /// Same as the project copy, but into the application's temp directory. That directory is
        /// created first, so the copy has a target folder. Returns string.Empty on failure.
        /// </summary>
        public static string CopyFileToTemp(string filename)
        {
            CreateTempDirectory();
            string destFilename = Path.Combine(PointCloudApplication.Instance.GetTempDirectoryPath(), Path.GetFileName(filename));
            if (FileSystemTool.CopyFileFromTo(filename, destFilename, true))
            {
                return destFilename; // Success returns destination filename
            }
            return string.Empty;
        }

        /// <summary>
        /// Creates the temp directory only when it is missing, so calling it repeatedly is
        /// harmless.
        /// </summary>
        public static void CreateTempDirectory()
        {
            if (!Directory.Exists(PointCloudApplication.Instance.GetTempDirectoryPath()))
            {
                Directory.CreateDirectory(PointCloudApplication.Instance.GetTempDirectoryPath());
            }
        }

        /// <summary>
        /// Two-pass import of all files into one cloud. The first pass opens each file to build the
        /// union of extents, padded by buffer, and the total point count. It takes LAS offset and
        /// scale from the first file that opens. The second pass reads every point. Output files
        /// are named after the first file that opened. Returns false when no point was read at all.
        /// </summary>
        public bool ImportMultipleFiles_LAS_DIRECT(List<string> importfilenames)
        {
            bool performanimport = false;
            // Each file's box is grown by 1.0 on every side. For example, x from 100 to 200
            // becomes 99 to 201, so points on the boundary stay inside the cloud extents.
            double buffer = 1.0;
            Extents3D extents = new Extents3D();
            long countpoints = 0;

            string firstfilename = string.Empty;

            // Only the first opened file supplies offset and scale. Later files with other values
            // are still read, but the header keeps the first file's values.
            bool initoffset = true;
            double oldoffsetx = 0.0;
            double oldoffsety = 0.0;
            double oldoffsetz = 0.0;
            double oldscalex = 1.0;
            double oldscaley = 1.0;
            double oldscalez = 1.0;

            SetProgressBarText("Datei wurde abgetastet...", 0);


            using (LasToolImport lasfile = new LasToolImport())
            {
                foreach (string importfilename in importfilenames)
                {
                    if (lasfile.OpenFile(importfilename))
                    {
                        if (firstfilename.Length == 0) { firstfilename = importfilename; }

                        double minx = 0.0;
                        double miny = 0.0;
                        double minz = 0.0;
                        double maxx = 0.0;
                        double maxy = 0.0;
                        double maxz = 0.0;
                        double offsetx = 0.0; double offsety = 0.0; double offsetz = 0.0;
                        double scalex = 1.0; double scaley = 1.0; double scalez = 1.0;


                        lasfile.GetExtents(ref minx, ref miny, ref minz, ref maxx, ref maxy, ref maxz,
                            ref offsetx, ref offsety, ref offsetz, ref scalex, ref scaley, ref scalez);

                        if (initoffset)
                        {
                            initoffset = false;
                            oldoffsetx = offsetx;
                            oldoffsety = offsety;
                            oldoffsetz = offsetz;
                            oldscalex = scalex;
                            oldscaley = scaley;
                            oldscalez = scalez;
                        }

                        extents.ExtendByCoord(minx - buffer, miny - buffer, minz - buffer);
                        extents.ExtendByCoord(maxx + buffer, maxy + buffer, maxz + buffer);

                        countpoints += lasfile.GetPointCount();
                        lasfile.CloseFile();
                    }
                    else
                    {
                        // A file that cannot be opened is reported and skipped in both passes. It
                        // adds nothing to the extents or the count.
                        DialogResult dr = garvotorMessageBox.ShowMessage($"Datei {importfilename} kann nicht geöfnet werden", "Import", new DialogResult[] { DialogResult.OK }, IconTypes.Information);
                    }
                }
                // Progress advances one percent per step points. For example, 1,000,000 points
                // gives a step of 10,000, and pro rises once every 10,001 points. With fewer than
                // 100 points the step is 0, so every point updates the text.
                long step = countpoints / 100;
                int priProgress = 0;
                int pro = 0;


                ISinglePointCloud pointCloud = PointCloudFactory.CreateSinglePointCloud();
                m_listImportedpointclouds.Add(pointCloud);

                // The second argument of InitPointCloudByExtents is false only when a
                // transformation follows the import.
                if (m_performTransformation)
                {
                    pointCloud.InitPointCloudByExtents(extents, false);
                }
                else
                {
                    pointCloud.InitPointCloudByExtents(extents, true);
                }

                // The header takes the LAS offset and scale captured from the first file in the
                // scan pass.
                pointCloud.InternalCloudHeader.LasOffsetX = oldoffsetx;
                pointCloud.InternalCloudHeader.LasOffsetY = oldoffsety;
                pointCloud.InternalCloudHeader.LasOffsetZ = oldoffsetz;
                pointCloud.InternalCloudHeader.LasScaleX = oldscalex;
                pointCloud.InternalCloudHeader.LasScaleY = oldscaley;
                pointCloud.InternalCloudHeader.LasScaleZ = oldscalez;

                // -------------------------------
                // Import
                // -------------------------------

                foreach (string importfilename in importfilenames)
                {
                    if (lasfile.OpenFile(importfilename))
                    {
                        double unk_x = 0.0;
                        double unk_y = 0.0;
                        double unk_z = 0.0;
                        ushort unk_r = 0;
                        ushort unk_g = 0;
                        ushort unk_b = 0;
                        ushort unk_class = 0;

                        while (lasfile.ReadPoint(ref unk_x, ref unk_y, ref unk_z, ref unk_r, ref unk_g, ref unk_b, ref unk_class))
                        {
                            // Colours above 256 are treated as 16-bit and brought to 8 bits. For
                            // example, 65280 / 256 = 255. A colour of all zeros is replaced by
                            // white, so uncoloured points stay visible.
                            if (unk_r > 256 || unk_g > 256 || unk_b > 256)
                            {
                                unk_r /= 256;
                                unk_g /= 256;
                                unk_b /= 256;
                            }
                            else if (unk_r == 0 && unk_g == 0 && unk_b == 0)
                            {
                                unk_r = 255;
                                unk_g = 255;
                                unk_b = 255;
                            }
                            pointCloud.PushPointOriginalCoord(unk_x, unk_y, unk_z, (byte)unk_r, (byte)unk_g, (byte)unk_b, unk_class);
                            performanimport = true;

                            priProgress++;
                            if (priProgress > step)
                            {
                                priProgress = 0;
                                pro++;
                                SetProgressBarText("Import > " + pro.ToString() + "%", 0);
                            }
                        }
                        lasfile.CloseFile();
                    }
                }

                // Returning here skips writing and registering the cloud. The cloud has already
                // been added to m_listImportedpointclouds.
                if (!performanimport) { return false; }

                // -------------------------------
                // Post Processing
                // -------------------------------
                SetProgressBarText("Post Processing > Calculate Box Values", 0);
                // Box values are computed after all points are pushed, before the file is written.
                pointCloud.CalculateBoxValues();

                // Creation of filenames    
                SetProgressBarText("Post Processing > Header schreiben ...", 0);
                // Both output names are derived from the first opened file. The runtime file holds
                // points and the serialization file holds the header, and the two differ only by
                // extension.
                string runtimepointcloudfilename = Path.Combine(PointCloudApplication.Instance.GetProjectDirectory(), Path.GetFileNameWithoutExtension(firstfilename) + SinglePointCloud._runtimepointfileextension);
                string serializationfilename = Path.Combine(PointCloudApplication.Instance.GetProjectDirectory(), Path.GetFileNameWithoutExtension(firstfilename) + SinglePointCloud._serializationpointfileextension);

                // The header path is set before the runtime file is written, so the cloud knows
                // where its complete header lives.
                pointCloud.SetRuntimeCompletHeaderFilepath(serializationfilename);
                MemoryFileHelperWrite writer = new MemoryFileHelperWrite();
                writer.CreatePointcloudFile(runtimepointcloudfilename, pointCloud as SinglePointCloud);


                SerializationTool serialization = new SerializationTool();
                bool serializationresult = serialization.WriteToFile(((SinglePointCloud)pointCloud).InternalCloudHeader as SerializationInterface, (serializationfilename));

                // With a transformation pending, the existing clouds are made inactive so the
                // user's control-point picks fall on the new cloud.
                if (m_performTransformation)
                {
                    PointCloudApplication.Instance.Project.SetAllPointcloudsInactive();
                }

                PointCloudApplication.Instance.AddPointCloudFileLink(Path.GetFileName(runtimepointcloudfilename), pointCloud);
                PointCloudApplication.Instance.AddPointCloud(pointCloud);

                // The base offset is set from the new cloud, and then the cloud is reopened from
                // the runtime file it was just written to.
                PointCloudApplication.Instance.Project.SetBaseOffset(pointCloud);
                pointCloud.OpenByFileName(runtimepointcloudfilename, false);

                PointCloudApplication.Instance.InitAllGraphicControls();
                PointCloudApplication.Instance.SetProjectDisplayName();

                SetProgressBarText("Done", 0);
            }
            return true;
        }

        /// <summary>
        /// Same two-pass scheme as the DIRECT variant, but the points are fed to an ImportTool,
        /// which builds the clouds. StoreImportFiles then writes and registers every cloud it
        /// produced. The number of clouds depends on the merge answer: one in total, or one per
        /// opened file. Returns false when no file could be opened.
        /// </summary>
        public bool ImportMultipleFiles_LAS_ADVANCED(List<string> importfilenames)
        {
            bool performanimport = false;
            double buffer = 1.0;
            Extents3D extents = new Extents3D();
            long countpoints = 0;
            bool initoffset = true;
            double oldoffsetx = 0.0;
            double oldoffsety = 0.0;
            double oldoffsetz = 0.0;
            double oldscalex = 1.0;
            double oldscaley = 1.0;
            double oldscalez = 1.0;

            SetProgressBarText("Datei wurde abgetastet...", 0);
            // Records each opened file's name and padded extents.
            List<ImportFileInformation> infos = new List<ImportFileInformation>();

            using (LasToolImport lasfile = new LasToolImport())
            {
                foreach (string importfilename in importfilenames)
                {
                    if (lasfile.OpenFile(importfilename))
                    {
                        // New import file structure
                        ImportFileInformation info = new ImportFileInformation();
                        info.FileName = importfilename;
                        infos.Add(info);

                        // Read extents and offset for whole folder
                        double localminx = 0.0;
                        double localminy = 0.0;
                        double localminz = 0.0;
                        double localmaxx = 0.0;
                        double localmaxy = 0.0;
                        double localmaxz = 0.0;
                        double offsetx = 0.0; double offsety = 0.0; double offsetz = 0.0;
                        double scalex = 1.0; double scaley = 1.0; double scalez = 1.0;

                        lasfile.GetExtents(ref localminx, ref localminy, ref localminz, ref localmaxx, ref localmaxy, ref localmaxz,
                            ref offsetx, ref offsety, ref offsetz, ref scalex, ref scaley, ref scalez);

                        if (initoffset)
                        {
                            initoffset = false;
                            oldoffsetx = offsetx;
                            oldoffsety = offsety;
                            oldoffsetz = offsetz;
                            oldscalex = scalex;
                            oldscaley = scaley;
                            oldscalez = scalez;
                        }
                        // The file's own extents are padded by buffer first, then merged into the
                        // overall extents. For example, local x from 10 to 20 becomes 9 to 21, and
                        // the overall box grows to include that range.
                        info.LocalExtents.ExtendByCoord(localminx - buffer, localminy - buffer, localminz - buffer);
                        info.LocalExtents.ExtendByCoord(localmaxx + buffer, localmaxy + buffer, localmaxz + buffer);

                        extents.ExtendByCoord(info.LocalExtents.MinX, info.LocalExtents.MinY, info.LocalExtents.MinZ);
                        extents.ExtendByCoord(info.LocalExtents.MaxX, info.LocalExtents.MaxY, info.LocalExtents.MaxZ);

                        countpoints += lasfile.GetPointCount();
                        lasfile.CloseFile();
                    }
                    else
                    {
                        DialogResult dr = garvotorMessageBox.ShowMessage($"Datei {importfilename} kann nicht geöfnet werden", "Import", new DialogResult[] { DialogResult.OK }, IconTypes.Information);
                    }
                }

                // Same percentage stepping as the DIRECT variant, based on the total point count
                // over all files.
                long step = countpoints / 100;
                int priProgress = 0;
                int pro = 0;

                // The ImportTool gets the temp directory, and the clouds it builds are collected
                // later through GetImportedPointClouds.
                ImportTool importTool = new ImportTool();
                importTool.SetTempDirectoryPath(PointCloudApplication.Instance.GetTempDirectoryPath());
                // True until the first cloud has been started. It is only consulted when the merge
                // answer is yes.
                bool performImport = true;

                // -------------------------------
                // Import
                // -------------------------------

                foreach (string importfilename in importfilenames)
                {
                    if (lasfile.OpenFile(importfilename))
                    {
                        // With the merge answer, only the first opened file starts a point
                        // cloud and every later file is pushed into it. Without the merge answer,
                        // each file starts its own cloud.
                        if (performImport || !m_queryMessageBox)
                        {
                            // Every started cloud receives the combined extents and total count of
                            // all files, plus the first file's offset and scale, even when it
                            // holds only one file's points.
                            importTool.StartPointCloud(importfilename, extents, countpoints, m_performTransformation,
                                oldoffsetx, oldoffsety, oldoffsetz, oldscalex, oldscaley, oldscalez);
                            performImport = false;
                        }

                        double unk_x = 0.0;
                        double unk_y = 0.0;
                        double unk_z = 0.0;
                        ushort unk_r = 0;
                        ushort unk_g = 0;
                        ushort unk_b = 0;
                        ushort unk_class = 0;

                        while (lasfile.ReadPoint(ref unk_x, ref unk_y, ref unk_z, ref unk_r, ref unk_g, ref unk_b, ref unk_class))
                        {
                            // Same colour rule as the DIRECT import: 16-bit values are divided
                            // down and all-zero colours become white.
                            if (unk_r > 256 || unk_g > 256 || unk_b > 256)
                            {
                                unk_r /= 256;
                                unk_g /= 256;
                                unk_b /= 256;
                            }
                            else if (unk_r == 0 && unk_g == 0 && unk_b == 0)
                            {
                                unk_r = 255;
                                unk_g = 255;
                                unk_b = 255;
                            }
                            importTool.PushPointOriginalCoord(unk_x, unk_y, unk_z, (byte)unk_r, (byte)unk_g, (byte)unk_b, unk_class);

                            priProgress++;
                            if (priProgress > step)
                            {
                                priProgress = 0;
                                pro++;
                                SetProgressBarText("Import > " + pro.ToString() + "%", 0);
                            }
                        }
                        lasfile.CloseFile();
                        // This flag is set for every file that opened, even one that yielded no
                        // points.
                        performanimport = true;
                    }
                }
                if (!performanimport) { return false; }

                // -------------------------------
                // Post Processing
                // -------------------------------
                SetProgressBarText("Post Processing > Header schreiben ...", 0);

                // Writes, registers and opens every cloud the ImportTool built.
                StoreImportFiles(importTool);

                PointCloudApplication.Instance.InitAllGraphicControls();
                PointCloudApplication.Instance.SetProjectDisplayName();

                SetProgressBarText("Done", 0);
            }
            return true;
        }

        /// <summary>
        /// For each cloud built by the ImportTool, this names the output files after that cloud's
        /// file name and appends the points to the runtime file. It then writes the header with a
        /// recomputed point count, registers the cloud, and reopens it from disk. Each cloud is
        /// also added to m_listImportedpointclouds for the transformation tool.
        /// </summary>
        private void StoreImportFiles(ImportTool importTool)
        {
            foreach (var pc in importTool.GetImportedPointClouds())
            {
                // Set filenames
                string runtimepointcloudfilename = Path.Combine(PointCloudApplication.Instance.GetProjectDirectory(), Path.GetFileNameWithoutExtension(pc.FileName) + SinglePointCloud._runtimepointfileextension);
                string serializationfilename = Path.Combine(PointCloudApplication.Instance.GetProjectDirectory(), Path.GetFileNameWithoutExtension(pc.FileName) + SinglePointCloud._serializationpointfileextension);

                pc.AppendToMemoryFile(runtimepointcloudfilename);

                // Store header information
                pc.SinglePointCloud.SetRuntimeCompletHeaderFilepath(serializationfilename);

                // The complete count is rebuilt from the boxes, so the header matches what was
                // stored. For example, boxes with 100 and 250 points give 350. Resetting to zero
                // first keeps an earlier value from being added on top.
                pc.SinglePointCloud.InternalCloudHeader.PointCountComplete = 0;
                foreach (var box in pc.SinglePointCloud.InternalCloudHeader.GetInternalBoxList())
                {
                    pc.SinglePointCloud.InternalCloudHeader.PointCountComplete += box.BoxPointCount;
                }
                var serialize = new SerializationTool().WriteToFile(pc.SinglePointCloud.InternalCloudHeader, serializationfilename);

                // Runs once per stored cloud, so clouds stored earlier in this loop are
                // deactivated again when the next one is stored.
                if (m_performTransformation)
                {
                    PointCloudApplication.Instance.Project.SetAllPointcloudsInactive();
                }

                PointCloudApplication.Instance.AddPointCloudFileLink(Path.GetFileName(runtimepointcloudfilename), pc.SinglePointCloud);
                PointCloudApplication.Instance.AddPointCloud(pc.SinglePointCloud);
                m_listImportedpointclouds.Add(pc.SinglePointCloud);

                PointCloudApplication.Instance.Project.SetBaseOffset(pc.SinglePointCloud);
                pc.SinglePointCloud.OpenByFileName(runtimepointcloudfilename, false);
            }
        }

        /// <summary>
        /// Converts each E57 file to LAZ with the external las2las executable, then imports all
        /// successful conversions through ImportMultipleFiles_LAS_ADVANCED. The result is false
        /// when no converted file exists.
        /// </summary>
        public bool ImportFile_E57(List<string> importe57Files, bool useLocalTransformation)
        {
            // 1. Schritt Konvertierung

            List<string> importLazFiles = new List<string>();

            foreach (string importe57File in importe57Files)
            {
                // The converter works on a copy in the temp directory and writes the .laz next to
                // that copy, with the same base name.
                string inputfilename_copy = CopyFileToTemp(importe57File);
                string outputfilename = Path.Combine(Path.GetDirectoryName(inputfilename_copy), Path.GetFileNameWithoutExtension(inputfilename_copy) + ".laz");


                // The executable path is the application tool path followed by a fixed relative
                // path.
                string ToolPath = PointCloudApplication.GetToolPath() + @"Process\LAS\LASTools\bin\las2las.exe";
                string arguments = "";
                if (useLocalTransformation) {

                    arguments = "-i \"" + inputfilename_copy + "\" --point-type 2 " + "-o \"" + outputfilename +
                    "\" -set_version 1.2 -no_vlr -set_offset 0.001 0.001 0.001 -set_scale 0.001 0.001 0.001 -center -translate ";
                }
                else
                {
                    arguments = "-i \"" + inputfilename_copy + "\" --point-type 2 " + "-o \"" + outputfilename +
                    "\" -set_version 1.2 -no_vlr -set_offset 0.001 0.001 0.001 -set_scale 0.001 0.001 0.001 -center -metersfloor "; 
                }
                Process makeprojectdll = new Process()
                {
                    StartInfo = new ProcessStartInfo()
                    {
                        Arguments = arguments,
                        FileName = ToolPath,
                        CreateNoWindow = true,
                        UseShellExecute = false
                    },
                    EnableRaisingEvents = true,
                };
                bool started = makeprojectdll.Start();

                // The message queue is pumped once before the call blocks until the converter
                // exits. There is no timeout.
                Application.DoEvents();
                makeprojectdll.WaitForExit();

                // Success is judged only by whether the output file exists, not by the process
                // exit code. A file that was not produced is skipped silently.
                if (File.Exists(outputfilename))
                {
                    importLazFiles.Add(outputfilename);
                }
            }


            bool retval = false;
            if (importLazFiles.Any())
            {
                retval = ImportMultipleFiles_LAS_ADVANCED(importLazFiles);
            }

            return retval;
        }

        /// <summary>
        /// Imports every given text file into one cloud in two passes. Fields are split on spaces
        /// and semicolons, with empty fields dropped. Commas are then read as decimal points. For
        /// example, "1,5;2,5;3" gives x 1.5, y 2.5, z 3. The list must not be empty, because the
        /// output name comes from its first file. With deleteFile set, the sources are removed once
        /// the runtime file exists.
        /// </summary>
        public bool ImportMultipleFiles_TXT(List<string> importfilenames, bool deleteFile = false)
        {
            string line = null;
            char[] split = new[] { ' ', ';' };
            double x_;
            double y_;
            double z_;
            byte r;
            byte g;
            byte b;

            ISinglePointCloud pointCloud = PointCloudFactory.CreateSinglePointCloud();
            m_listImportedpointclouds.Add(pointCloud);
            Extents3D extents = new Extents3D();
            long count = 0;
            long linecount = 0;
            //-------------------------
            //1. Einlesen
            //-------------------------
            foreach (string importfilename in importfilenames)
            {
                // The line counter restarts for each file, so in the first pass the first two
                // lines of every file are left out of the extents and the count.
                linecount = 0;

                using (var reader = new StreamReader(importfilename))
                {

                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Length > 0)
                        {
                            if (linecount > 1)
                            {
                                string[] pointdata = line.Split(split, StringSplitOptions.RemoveEmptyEntries);
                                if (pointdata.Length > 2)
                                {
                                    // A comma is replaced by a dot before parsing, and parsing
                                    // uses the invariant culture, so either separator is read as
                                    // the decimal separator.
                                    if (double.TryParse(pointdata[0].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out x_))
                                    {
                                        if (double.TryParse(pointdata[1].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out y_))
                                        {
                                            if (double.TryParse(pointdata[2].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out z_))
                                            {
                                                extents.ExtendByCoord(x_, y_, z_);
                                                count++;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        linecount++;
                    }
                }
            }

            // Text clouds are initialised with true regardless of the transformation flag.
            pointCloud.InitPointCloudByExtents(extents, true);

            // The step is based on the points counted in the first pass, but progress in the
            // second pass advances on every non-empty line, so the percentage can exceed 100.
            long step = count / 100;
            int priProgress = 0;
            int sec = 0;
            // -------------------------------
            // 2. Import
            // -------------------------------
            linecount = 0;

            foreach (string importfilename in importfilenames)
            {
                using (var reader = new StreamReader(importfilename))
                {

                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Length > 0)
                        {
                            string[] pointdata = line.Split(split, StringSplitOptions.RemoveEmptyEntries);
                            // Six or more fields means x y z r g b. Colours must parse as bytes
                            // from 0 to 255, otherwise the whole point is dropped. For example, a
                            // line with the value 300 in a colour field is skipped. With three to
                            // five fields, the point is stored in white.
                            if (pointdata.Length > 5)
                            {
                                if (double.TryParse(pointdata[0].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out x_))
                                {
                                    if (double.TryParse(pointdata[1].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out y_))
                                    {
                                        if (double.TryParse(pointdata[2].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out z_))
                                        {
                                            if (byte.TryParse(pointdata[3], out r) && byte.TryParse(pointdata[4], out g) && byte.TryParse(pointdata[5], out b))
                                            {
                                                pointCloud.PushPointOriginalCoord(x_, y_, z_, r, g, b, 0);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (pointdata.Length > 2)
                            {
                                if (double.TryParse(pointdata[0].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out x_))
                                {
                                    if (double.TryParse(pointdata[1].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out y_) && double.TryParse(pointdata[2].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out z_))
                                    {
                                        pointCloud.PushPointOriginalCoord(x_, y_, z_, 255, 255, 255, 0);
                                    }
                                }
                            }
                            priProgress++;
                            if (priProgress > step)
                            {
                                priProgress = 0;
                                sec++;
                                SetProgressBarText("Import > " + sec.ToString() + "%", 0);
                            }
                        }
                        linecount++;
                    }
                }
            }
            // Box values are computed once, after points from all files have been pushed.
            pointCloud.CalculateBoxValues();

            // The output files are named after the first text file, even when several files were
            // merged into the cloud.
            string runtimepointcloudfilename = Path.Combine(PointCloudApplication.Instance.GetProjectDirectory(), Path.GetFileNameWithoutExtension(importfilenames.First()) + SinglePointCloud._runtimepointfileextension);
            string serializationfilename = Path.Combine(PointCloudApplication.Instance.GetProjectDirectory(), Path.GetFileNameWithoutExtension(importfilenames.First()) + SinglePointCloud._serializationpointfileextension);


            pointCloud.SetRuntimeCompletHeaderFilepath(serializationfilename);
            MemoryFileHelperWrite writer = new MemoryFileHelperWrite();
            var res = writer.CreatePointcloudFile(runtimepointcloudfilename, pointCloud as SinglePointCloud);
            SerializationTool serialization = new SerializationTool();
            bool serializationresult = serialization.WriteToFile(((SinglePointCloud)pointCloud).InternalCloudHeader as SerializationInterface, (serializationfilename));



            PointCloudApplication.Instance.AddPointCloudFileLink(Path.GetFileName(runtimepointcloudfilename), pointCloud);
            PointCloudApplication.Instance.AddPointCloud(pointCloud);

            PointCloudApplication.Instance.Project.SetBaseOffset(pointCloud);
            pointCloud.OpenByFileName(runtimepointcloudfilename, false);

            PointCloudApplication.Instance.InitAllGraphicControls();
            // The non-short-circuit & evaluates both sides. Sources are deleted only when the
            // runtime file was written and the caller asked for deletion.
            if (File.Exists(runtimepointcloudfilename) & deleteFile)
            {
                foreach (string importfilename in importfilenames)
                {
                    File.Delete(importfilename);
                }
            }
            PointCloudApplication.Instance.SetProjectDisplayName();
            return true;
        }

        /// <summary>
        /// Builds a cloud from an in-memory point group. The extents are the group's geometric
        /// extents padded by 1.0, and every point is stored white with class 0. The group name
        /// names the output files. Files are written and the cloud registered only when the group
        /// has at least one point, and the return value tells whether that happened.
        /// </summary>
        public bool ImportPointGroup(CommonDataNamedPointGroupInternal pointgroup)
        {
            bool performanimport = false;

            double buffer = 1.0;
            Extents3D extents = new Extents3D();
            long countpoints = 0;
            string firstfilename = pointgroup.GroupName;

            GeometrieManager.GeoExtents3D geoextents3D = new GeometrieManager.GeoExtents3D();
            pointgroup.GetCompleteGeoExtents3D(geoextents3D);
            extents.ExtendByCoord(geoextents3D.MinPoint.X - buffer, geoextents3D.MinPoint.Y - buffer, geoextents3D.MinPoint.Z - buffer);
            extents.ExtendByCoord(geoextents3D.MaxPoint.X + buffer, geoextents3D.MaxPoint.Y + buffer, geoextents3D.MaxPoint.Z + buffer);
            int count = pointgroup.GetPointCount();


            ISinglePointCloud pointCloud = PointCloudFactory.CreateSinglePointCloud();
            m_listImportedpointclouds.Add(pointCloud);

            // As in the LAS path, the init flag is false only when a transformation follows.
            if (m_performTransformation)
            {
                pointCloud.InitPointCloudByExtents(extents, false);
            }
            else
            {
                pointCloud.InitPointCloudByExtents(extents, true);
            }

            byte unk_r = 255;
            byte unk_g = 255;
            byte unk_b = 255;
            foreach (var point in pointgroup.GetPointList())
            {
                pointCloud.PushPointOriginalCoord(point.X, point.Y, point.Z, unk_r, unk_g, unk_b, 0);
                performanimport = true;
            }
            if (performanimport)
            {
                // -------------------------------
                // Post Processing
                // -------------------------------
                pointCloud.CalculateBoxValues();

                // Creation of filenames    
                string runtimepointcloudfilename = Path.Combine(PointCloudApplication.Instance.GetProjectDirectory(), Path.GetFileNameWithoutExtension(firstfilename) + SinglePointCloud._runtimepointfileextension);
                string serializationfilename = Path.Combine(PointCloudApplication.Instance.GetProjectDirectory(), Path.GetFileNameWithoutExtension(firstfilename) + SinglePointCloud._serializationpointfileextension);


                pointCloud.SetRuntimeCompletHeaderFilepath(serializationfilename);
                MemoryFileHelperWrite writer = new MemoryFileHelperWrite();
                bool cloudfile = writer.CreatePointcloudFile(runtimepointcloudfilename, pointCloud as SinglePointCloud);


                SerializationTool serialization = new SerializationTool();
                bool serializationresult = serialization.WriteToFile(((SinglePointCloud)pointCloud).InternalCloudHeader as SerializationInterface, (serializationfilename));


                PointCloudApplication.Instance.AddPointCloudFileLink(Path.GetFileName(runtimepointcloudfilename), pointCloud);
                PointCloudApplication.Instance.AddPointCloud(pointCloud);

                PointCloudApplication.Instance.Project.SetBaseOffset(pointCloud);
                pointCloud.OpenByFileName(runtimepointcloudfilename, false);

                PointCloudApplication.Instance.InitAllGraphicControls();
                PointCloudApplication.Instance.SetProjectDisplayName();
            }
            return performanimport;
        }

        /// <summary>
        /// Interactive tool run after import. It moves and rotates all clouds from the finished
        /// import run in the XY plane, using points the user picks. The reference comes either from
        /// a server connection or from points picked on other clouds.
        /// </summary>
        private class ImportTool_ALLTransformationTool : ToolBaseClass
        {
            private ImportTool_ALL m_importTool;
            /// <summary>
            /// Chooses the server-based alignment over the cloud-to-cloud alignment. The caller
            /// sets it from m_performbmTransformation.
            /// </summary>
            private bool m_performTransformBaustellenManager = true;

            public ImportTool_ALLTransformationTool()
            {

            }

            public ImportTool_ALL ImportTool { get => m_importTool; set => m_importTool = value; }
            public bool PerformTransformBaustellenManager { get => m_performTransformBaustellenManager; set => m_performTransformBaustellenManager = value; }

            /// <summary>
            /// Exactly one alignment method runs. The early return keeps the server-based path from
            /// falling through to the cloud-point path.
            /// </summary>
            protected override void ToolFunction()
            {
                if (PerformTransformBaustellenManager)
                {
                    TransformByBaustellenManager();
                    return;
                }
                TransformByCloudPoints();
            }

            /// <summary>
            /// The user picks two points in the new clouds, and then the server client supplies a
            /// source and a target point. Cancelling any pick, or failing to get the server points,
            /// ends the tool without changes to the clouds. The clouds are turned so their picked
            /// direction matches the source-to-target direction. The first picked point is moved to
            /// the source point, measured relative to the project's global offset.
            /// </summary>
            private void TransformByBaustellenManager()
            {
                Point3D sourcePoint = new Point3D();
                Point3D targetPoint = new Point3D();
                StopAllDrawingActions();
                DisplayMessage("Bitte den ersten Passpunkt in der Punktwolke wählen");
                ICloudPoint firstPoint = SelectCloudPoint();
                if (firstPoint != null)
                {
                    DisplayMessage("Bitte den zweiten Passpunkt in der Punktwolke wählen");
                    ICloudPoint secondPoint = SelectCloudPoint();
                    if (secondPoint != null)
                    {
                        ClientToBasicSurfaceServer client = new ClientToBasicSurfaceServer(PointCloudApplication.Instance.ProcessBondConnection.ServerNameBM);
                        if (client.SelectTransformationPoints(ref sourcePoint, ref targetPoint))
                        {
                            PointCloudApplication.Instance.ConnectionUI.BringMainWindowToFront();
                            RedrawAll();
                            double offsetX = 0.0;
                            double offsetY = 0.0;
                            double offsetZ = 0.0;
                            double moveX = 0.0;
                            double moveY = 0.0;
                            double moveZ = 0.0;
                            ShowWaitForm("Punktwolken werden transformiert ...");
                            // With exactly one cloud in the project, the source point becomes the
                            // global offset and is stored. With several clouds and no stored
                            // offset, the source point is used but not stored. Otherwise the
                            // existing offset is kept, and move is the source point minus that
                            // offset. For example, source (1005, 2003) with offset (1000, 2000)
                            // gives move (5, 3).
                            if (PointCloudApplication.Instance.Project.PointClouds.Count == 1)
                            {
                                offsetX = sourcePoint.XC;
                                offsetY = sourcePoint.YC;
                                offsetZ = sourcePoint.ZC;
                                PointCloudApplication.Instance.Project.SetGlobalPointcloudOffset(offsetX, offsetY, offsetZ);
                            }
                            else if (!PointCloudApplication.Instance.Project.TryGetGlobalPointcloudOffset(out offsetX, out offsetY, out offsetZ))
                            {
                                offsetX = sourcePoint.XC;
                                offsetY = sourcePoint.YC;
                                offsetZ = sourcePoint.ZC;
                            }
                            else
                            {
                                moveX = sourcePoint.XC - offsetX;
                                moveY = sourcePoint.YC - offsetY;
                                moveZ = sourcePoint.ZC - offsetZ;
                            }
                            foreach (ISinglePointCloud pointCloud in this.ImportTool.m_listImportedpointclouds)
                            {
                                // The rotation is the difference between the two CoordDirection
                                // results, source-to-target minus first-to-second pick. It is the
                                // same for every cloud.
                                double directionCloud = GeometrieManager.GeoTool.Get().CoordDirection(firstPoint.X, firstPoint.Y, secondPoint.X, secondPoint.Y);
                                double rotation = GeometrieManager.GeoTool.Get().CoordDirection(sourcePoint.XC, sourcePoint.YC, targetPoint.XC, targetPoint.YC) - directionCloud;
                                // The translation sends the first picked point to (moveX, moveY),
                                // and the rotation is about that same place. For example, a pick
                                // at (10, 20) with move (5, 3) gives translation (-5, -17).
                                double translationX = 0.0 - firstPoint.X + moveX;
                                double translationY = 0.0 - firstPoint.Y + moveY;
                                transformationDefinitionMoveRotateScale2D transformation = new transformationDefinitionMoveRotateScale2D();
                                transformation.SetTranslation(translationX, translationY);
                                transformation.SetRotation(0.0 + moveX, 0.0 + moveY, rotation);
                                pointCloud.Transform(transformation);
                                pointCloud.ReCreatePointCloud();
                                // Each cloud is rebuilt after transforming, and then gets the same
                                // base offset, so all clouds share one reference.
                                pointCloud.InternalCloudHeader.SetBaseOffset(offsetX, offsetY, offsetZ);
                            }
                            // The one-second pause keeps the wait form visible before it is
                            // closed.
                            System.Threading.Thread.Sleep(1000);
                            StopWaitForm();
                        }
                        PointCloudApplication.Instance.ClearGraphicBuffer();
                        ZoomAll();
                        DisplayMessage("Transformation abgeschlossen");
                    }
                }
            }

            /// <summary>
            /// The user picks two source points on the new clouds. Then all other clouds are active
            /// and the new ones inactive while the user picks two target points. Each new cloud is
            /// moved so its first source point lands on the first target point, and is then rotated
            /// about that point by the difference in direction. Cancelling any pick stops the tool.
            /// </summary>
            private void TransformByCloudPoints()
            {
                StopAllDrawingActions();
                DisplayMessage("Bitte den ersten Passpunkt in der Punktwolke wählen");
                ICloudPoint sourceFirstPoint = SelectCloudPoint();
                if (sourceFirstPoint != null)
                {
                    DisplayMessage("Bitte den zweiten Passpunkt in der Punktwolke wählen");
                    ICloudPoint sourceSecondPoint = SelectCloudPoint();
                    if (sourceSecondPoint != null)
                    {
                        // All clouds are activated, and then only the imported ones are
                        // deactivated, so the target picks are made with the other clouds active.
                        PointCloudApplication.Instance.Project.SetAllPointcloudsActive();
                        foreach (ISinglePointCloud pointCloud in this.ImportTool.m_listImportedpointclouds)
                        {
                            pointCloud.RuntimeIsActive = false;
                        }
                        ZoomAll();
                        DisplayMessage("Bitte den ersten Zielpunkt wählen");
                        ICloudPoint targetFirstPoint = SelectCloudPoint();
                        if (targetFirstPoint != null)
                        {
                            DisplayMessage("Bitte den zweiten Zielpunkt wählen");
                            ICloudPoint targetSecondPoint = SelectCloudPoint();
                            if (targetSecondPoint != null)
                            {
                                ShowWaitForm("Punktwolken werden transformiert ...");
                                foreach (ISinglePointCloud pointCloud in this.ImportTool.m_listImportedpointclouds)
                                {
                                    double directionSource = GeometrieManager.GeoTool.Get().CoordDirection(sourceFirstPoint.X, sourceFirstPoint.Y, sourceSecondPoint.X, sourceSecondPoint.Y);
                                    double rotation = GeometrieManager.GeoTool.Get().CoordDirection(targetFirstPoint.X, targetFirstPoint.Y, targetSecondPoint.X, targetSecondPoint.Y) - directionSource;
                                    // The shift is taken in three dimensions. For example, source
                                    // (0, 0, 0) and target (100, 50, 2) give (100, 50, 2). The
                                    // rotation centre is the first target point, so that point
                                    // stays fixed while the cloud turns.
                                    double translationX = targetFirstPoint.X - sourceFirstPoint.X;
                                    double translationY = targetFirstPoint.Y - sourceFirstPoint.Y;
                                    double translationZ = targetFirstPoint.Z - sourceFirstPoint.Z;
                                    transformationDefinitionMoveRotateScale2D transformation = new transformationDefinitionMoveRotateScale2D();
                                    transformation.SetTranslation(translationX, translationY, translationZ);
                                    transformation.SetRotation(targetFirstPoint.X, targetFirstPoint.Y, rotation);
                                    pointCloud.Transform(transformation);
                                    pointCloud.ReCreatePointCloud();
                                }
                                StopWaitForm();
                            }
                            PointCloudApplication.Instance.ClearGraphicBuffer();
                            RedrawAll();
                            DisplayMessage("Transformation abgeschlossen");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Per-file record from the scan pass of ImportMultipleFiles_LAS_ADVANCED. It holds the
        /// file name and that file's padded extents.
        /// </summary>
        private class ImportFileInformation
        {
            string filename = string.Empty;
            Extents3D localExtents = new Extents3D();

            public string FileName { get => filename; set => filename = value; }
            public Extents3D LocalExtents { get => localExtents; set => localExtents = value; }
        }
    }
}
