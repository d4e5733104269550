/*
 * Collects points from one or more source clouds into per-box temporary files and then merges
 * those files into a single point-cloud file. StartPointCloud registers a cloud and creates its
 * temp folder. PushPointOriginalCoord then routes every point to the box of the most recently
 * started cloud, opening that box's temp file on first use and updating the box's extents and
 * count as it goes. AppendToMemoryFile runs last: it writes the file header and copies each box's
 * temp data in cloud order and box-list order, recording where each box starts.
 * SetTempDirectoryPath must be called before StartPointCloud, because the folder path is fixed
 * when the cloud is started.
 */
using renreTra.DataStructures;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace renreTra.Import
{
    public class ImportTool
    {
        /// <summary>
        /// Root folder for every cloud's temp subfolder; it is read only inside StartPointCloud.
        /// </summary>
        private string tempDirectoryPath = string.Empty;

        /// <summary>
        /// Clouds in start order, so a cloud's position here equals its Index.
        /// </summary>
        private List<ImportPointCloud> _importedPointClouds = new List<ImportPointCloud>();

        #region Public

        /// <summary>
        /// Enumerable.Last throws InvalidOperationException on an empty list, so StartPointCloud
        /// must run before any point is pushed.
        /// </summary>
        public ImportPointCloud GetLastImportedPointCloud()
        {
            return _importedPointClouds.Last();
        }

        internal IReadOnlyList<ImportPointCloud> GetImportedPointClouds()
        {
            // ToList copies the list, so clouds started later do not show up in the returned view;
            // the cloud objects themselves are shared, not copied.
            return _importedPointClouds.ToList().AsReadOnly();
        }

        public void SetTempDirectoryPath(string path)
        {
            tempDirectoryPath = path;
        }

        public void StartPointCloud(string fileName, Extents3D globalExtents, long globalPointCount, bool performTransform, double lasOffsetX, double lasOffsetY, double lasOffsetZ, double lasScaleX, double lasScaleY, double lasScaleZ)
        {
            // The count before Add becomes the index, so clouds are numbered 0, 1, 2 and so on.
            ImportPointCloud newPointCloud = new ImportPointCloud(fileName, globalExtents, globalPointCount, _importedPointClouds.Count, performTransform, lasOffsetX, lasOffsetY, lasOffsetZ, lasScaleX, lasScaleY, lasScaleZ);
            _importedPointClouds.Add(newPointCloud);

            // Each cloud gets a subfolder named after its index, for example tempDirectoryPath
            // combined with "1" for the second cloud, which keeps box file names from colliding
            // across clouds.
            newPointCloud.TempFilePath = Path.Combine(tempDirectoryPath, newPointCloud.Index.ToString());
            DirectoryInfo di = Directory.CreateDirectory(newPointCloud.TempFilePath);
        }

        private static void AppendStream(BinaryWriter mainWriter, Stream tempStream)
        {
            int bytesRead;
            var buffer = new byte[4096];
            // Rewinds to the start so the whole temp stream is copied, whatever position earlier
            // writes left it at; the stream must therefore be seekable.
            tempStream.Position = 0;
            // Copies in 4096-byte chunks; 10000 bytes go out as 4096, 4096 and 1808, and a Read
            // result of 0 ends the loop.
            while ((bytesRead = tempStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                mainWriter.Write(buffer, 0, bytesRead);
            }
        }

        public void AppendToMemoryFile(string memfilename)
        {
            // FileMode.Create inside CreateOpenPointcloudFile replaces any existing file, and the
            // header is written before any box data.
            using (BinaryWriter mainMemWriter = MemoryFile.MemoryFileHelperWrite.CreateOpenPointcloudFile(memfilename))
            {
                foreach (ImportPointCloud importPointCloud in _importedPointClouds)
                {
                    foreach (MemoryFile.FileCloudBox fileCloudBox in importPointCloud.SinglePointCloud.InternalCloudHeader.GetInternalBoxList())
                    {
                        // Boxes that never received a point have no container, so they get no
                        // FilePosition from this loop.
                        if (fileCloudBox.TemporaryImportFileContainer != null)
                        {
                            // The offset must be taken before AppendStream, because the copy
                            // advances BaseStream.Position past the box data.
                            fileCloudBox.FilePosition = mainMemWriter.BaseStream.Position;
                            fileCloudBox.CalculateBoxValues();
                            AppendStream(mainMemWriter, fileCloudBox.TemporaryImportFileContainer.FileWriter.BaseStream);
                            fileCloudBox.TemporaryImportFileContainer.CloseAndRemoveFile();
                            // Clearing the reference after the temp file is removed makes a later
                            // call skip this box instead of touching a closed container.
                            fileCloudBox.TemporaryImportFileContainer = null;
                        }
                    }
                }
            }

        }

        public void PushPointOriginalCoord(double xc, double yc, double zc, byte colR, byte colG, byte colB, ushort intensity)
        {
            ImportPointCloud lastImportedPointCloud = GetLastImportedPointCloud();

            // The header transforms the coordinates, and the transformed values are used both to
            // pick the box and as the stored coordinates.
            xc = lastImportedPointCloud.SinglePointCloud.InternalCloudHeader.TransformX(xc);
            yc = lastImportedPointCloud.SinglePointCloud.InternalCloudHeader.TransformY(yc);
            zc = lastImportedPointCloud.SinglePointCloud.InternalCloudHeader.TransformZ(zc);

            CloudPoint cp = new CloudPoint();

            cp.X = (float)xc;
            cp.Y = (float)yc;
            cp.Z = (float)zc;
            cp.ColorR = colR;
            cp.ColorG = colG;
            cp.ColorB = colB;
            // Both the display colour and the original colour start out as the source colour.
            cp.OriginalColorR = colR;
            cp.OriginalColorG = colG;
            cp.OriginalColorB = colB;
            cp.Intensity = intensity;

            lastImportedPointCloud.SinglePointCloud.InternalCloudHeader.CheckIntensityMinMax(intensity);

            // The box is picked from the double coordinates before they are cast, while extents
            // below are widened using the float values that are actually written.
            MemoryFile.FileCloudBox fileCloudBox = (MemoryFile.FileCloudBox)lastImportedPointCloud.SinglePointCloud.InternalCloudHeader.GetBox(xc, yc, zc, out int boxidX, out int boxidY, out int boxidZ);
            if (fileCloudBox.TemporaryImportFileContainer == null)
            {
                fileCloudBox.TemporaryImportFileContainer = new MemoryFile.ImportFileContainer();
                // The temp file is opened lazily on the box's first point; box indices 2, 0, 5
                // give "temppoints_2_0_5.bin" in the cloud's folder.
                fileCloudBox.TemporaryImportFileContainer.FilePath = Path.Combine(lastImportedPointCloud.TempFilePath, "temppoints_" + boxidX.ToString() + "_" + boxidY.ToString() + "_" + boxidZ.ToString() + ".bin");
                fileCloudBox.TemporaryImportFileContainer.OpenFile();
            }
            MemoryFile.MemoryFileHelperWrite.WritePoint(fileCloudBox.TemporaryImportFileContainer.FileWriter, cp);
            fileCloudBox.BoxExtents.ExtendByCoord(cp.X, cp.Y, cp.Z);
            // The box's point count grows once per written record, so it matches the number of
            // records in its temp file.
            fileCloudBox.BoxPointCount++;
        }

        #endregion

        /// <summary>
        /// Holds one source cloud's name, extents, index, temp folder and the SinglePointCloud
        /// whose header owns its boxes and LAS offset and scale values.
        /// </summary>
        public class ImportPointCloud
        {
            private SinglePointCloud _singlePointCloud;
            private Extents3D _extents;
            private int _index;
            private string _fileName = string.Empty;
            private string _tempFilePath = string.Empty;

            public ImportPointCloud(string fileName, Extents3D globalExtents, long globalPointCount, int cloudIndex, bool performTransform, double lasOffsetX, double lasOffsetY, double lasOffsetZ, double lasScaleX, double lasScaleY, double lasScaleZ)
            {
                FileName = fileName;

                Extents = globalExtents;
                Index = cloudIndex;

                // The cast throws InvalidCastException if the factory returns any other
                // implementation.
                SinglePointCloud = (SinglePointCloud)PointCloudFactory.CreateSinglePointCloud();

                // The negation of performTransform is passed as the second argument to
                // InitPointCloudByExtents.
                if (performTransform)
                    SinglePointCloud.InitPointCloudByExtents(globalExtents, false);
                else
                    SinglePointCloud.InitPointCloudByExtents(globalExtents, true);

                //write las offset and scale factors to cloudHeader
                SinglePointCloud.InternalCloudHeader.LasOffsetX = lasOffsetX;
                SinglePointCloud.InternalCloudHeader.LasOffsetY = lasOffsetY;
                SinglePointCloud.InternalCloudHeader.LasOffsetZ = lasOffsetZ;

                SinglePointCloud.InternalCloudHeader.LasScaleX = lasScaleX;
                SinglePointCloud.InternalCloudHeader.LasScaleY = lasScaleY;
                SinglePointCloud.InternalCloudHeader.LasScaleZ = lasScaleZ;
            }

            #region Properties

            public string FileName
            {
                get { return _fileName; }
                set { _fileName = value; }
            }

            public SinglePointCloud SinglePointCloud
            {
                get { return _singlePointCloud; }
                set { _singlePointCloud = value; }
            }

            public Extents3D Extents
            {
                get { return _extents; }
                set { _extents = value; }
            }

            public int Index
            {
                get { return _index; }
                set { _index = value; }
            }
            

            public string TempFilePath
            {
                get { return _tempFilePath; }
                set { _tempFilePath = value; }
            }

            #endregion

            /// <summary>
            /// Works like ImportTool.AppendToMemoryFile, but for this cloud's boxes only and into a
            /// file of its own; as a nested class it can call the outer private static
            /// AppendStream.
            /// </summary>
            public void AppendToMemoryFile(string memfilename)
            {
                using (BinaryWriter mainMemWriter = MemoryFile.MemoryFileHelperWrite.CreateOpenPointcloudFile(memfilename))
                {
                    foreach (MemoryFile.FileCloudBox fileCloudBox in SinglePointCloud.InternalCloudHeader.GetInternalBoxList())
                    {
                        if (fileCloudBox.TemporaryImportFileContainer != null)
                        {
                            fileCloudBox.FilePosition = mainMemWriter.BaseStream.Position;
                            fileCloudBox.CalculateBoxValues();
                            AppendStream(mainMemWriter, fileCloudBox.TemporaryImportFileContainer.FileWriter.BaseStream);
                            fileCloudBox.TemporaryImportFileContainer.CloseAndRemoveFile();
                            fileCloudBox.TemporaryImportFileContainer = null;
                        }
                    }
                }
            }
        }
    }
}
