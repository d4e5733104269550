/*
 * Converts model files to another format through Assimp contexts and reports each file's outcome
 * to a ProgressDelegate. The first lookup of an export description fills a static table from the
 * library, and every later call uses that same table. The public convert and convertModels each
 * reuse one ProgressParam for all their files and clear it before each file. convertModels goes
 * through convertModel, which can also centre the model on its bounding box, rotate it for a globe
 * position and copy its texture files. Exceptions during a single file's conversion are caught and
 * become a false result.
 */
using Assimp;
using Assimp.Configs;
using Assimp.Unmanaged;
using System;
using System.Collections.Generic;
using System.IO;

namespace OblaVo.AssimpNet.OblaVo
{
    public class ModelConverter
    {
        /// <summary>
        /// Null until the first lookup. After that it holds each export description the library
        /// reported, keyed by FormatId.
        /// </summary>
        static Dictionary<String, ExportFormatDescription> modelExportFormatDescriptionTable = null;

        /// <summary>
        /// Obsolete with error set to true, so any call to this overload fails to compile; the body
        /// only forwards.
        /// </summary>
        [Obsolete("use getModelExportFormatDescription instead of getModelFormatDescription", true)]
        public static ExportFormatDescription getModelFormatDescription(String formatID)
        {
            return getModelExportFormatDescription(formatID);
        }

        public static ExportFormatDescription getModelExportFormatDescription(String formatID)
        {
            // The table is filled lazily on first use. A FormatId reported twice would make
            // Dictionary.Add throw ArgumentException. Keys compare case-sensitively, and an
            // unknown id returns null instead of throwing.
            if (modelExportFormatDescriptionTable == null)
            {
                modelExportFormatDescriptionTable = new Dictionary<String, ExportFormatDescription>();
                foreach (var desc in AssimpLibrary.Instance.GetExportFormatDescriptions())
                {
                    modelExportFormatDescriptionTable.Add(desc.FormatId, desc);
                }
            }

            if (modelExportFormatDescriptionTable.ContainsKey(formatID))
            {
                return modelExportFormatDescriptionTable[formatID];
            }
            return null;
        }

        [Obsolete("use getModelExportFormatDescription instead of getModelFormatDescription", true)]
        public static ExportFormatDescription getModelFormatDescription(ModelType exportFormatId)
        {
            return getModelExportFormatDescription(exportFormatId);
        }

        public static ExportFormatDescription getModelExportFormatDescription(ModelType exportFormatId)
        {
            String fileExt = exportFormatId.ToString();
            // Enum member names cannot begin with a digit, so such formats carry a leading
            // underscore. Stripping it turns ModelType._3ds into "3ds", while obj stays "obj".
            if (fileExt.StartsWith("_"))
            {
                fileExt = fileExt.Substring(1);
            }
            return getModelExportFormatDescription(fileExt);
        }

        public static ExportFormatDescription getExportFormatDescription(ModelType exportFormatId)
        {
            return getModelExportFormatDescription(exportFormatId);
        }

        /// <summary>
        /// The callback fires twice per file: once from the inner convert after import, with the
        /// scene attached and success still false, and once here with the final result. The return
        /// value is the last file's result, so a null or empty array gives false.
        /// </summary>
        public static bool convert(string[] srcModelPaths, string outputdir, ModelType outType, ProgressDelegate callBackProgress, PostProcessSteps ppSteps, params PropertyConfig[] configs)
        {
            bool success = false;
            if (srcModelPaths != null)
            {
                // Resolved once for all files. If outType has no export description this is null,
                // and each inner convert then throws inside its try and returns false.
                ExportFormatDescription desc = getModelExportFormatDescription(outType);
                ProgressParam proParam = new ProgressParam();
                int index = 0;
                foreach (var path in srcModelPaths)
                {
                    // clear() drops the previous scene and success flag but keeps the bounding-box
                    // fields; index is set on the next line.
                    proParam.clear();
                    proParam.index = index++;
                    success = convert(path, outputdir, desc, callBackProgress, proParam, ppSteps, configs);
                    if (callBackProgress != null)
                    {
                        proParam.success = success;
                        callBackProgress.Invoke(proParam);
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Imports one file with the given post-process steps and configs, then writes it into
        /// outputdir as the file title plus the export extension. The folder is not created here.
        /// Any exception gives false.
        /// </summary>
        private static bool convert(string srcModelPath, string outputdir, ExportFormatDescription exportFormat, ProgressDelegate callBackProgress, ProgressParam proParam, PostProcessSteps ppSteps, params PropertyConfig[] configs)
        {
            bool success = false;
            try
            {
                String exportFileExt = "." + exportFormat.FileExtension;
                String srcModelFileExt = Path.GetExtension(srcModelPath);
                String fileNameTitle = Path.GetFileNameWithoutExtension(srcModelPath);
                // A source already in the target format is skipped and reported as false. For
                // example, "b.OBJ" with FileExtension "obj" compares ".obj" to ".obj".
                if (srcModelFileExt.ToLower().Equals(exportFileExt))
                {
                    return success;
                }

                using (AssimpContext imp = new AssimpContext())
                {
                    if (configs != null)
                    {
                        foreach (var conf in configs)
                        {
                            imp.SetConfig(conf);
                        }
                    }
                    var scene = imp.ImportFile(srcModelPath, ppSteps);
                    if (scene == null)
                    {
                        return false;
                    }
                    // Example: outputdir "out", source "models/a.fbx" and extension "obj" give
                    // "out/a.obj", using the platform separator.
                    String outModelPath = Path.Combine(outputdir, fileNameTitle);
                    outModelPath = outModelPath + exportFileExt;
                    // The scene is handed over before export, so a change the callback makes to it
                    // ends up in the exported file.
                    if (callBackProgress != null)
                    {
                        proParam.scene = scene;
                        proParam.success = success;
                        callBackProgress.Invoke(proParam);
                    }
                    success = imp.ExportFile(scene, outModelPath, exportFormat.FormatId);
                }
            }
            catch (Exception)
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Converts one file with a context owned by the caller. Options are bit flags: 2 moves the
        /// bounding-box center to the origin, 4 copies textures after a successful export, and 8
        /// turns on 2 and then rotates the model for the given longitude and latitude. Once a scene
        /// has loaded it is cleared in finally, whether the conversion succeeded or failed.
        /// </summary>
        private static bool convertModel(AssimpContext imp, String srcModelFilePath, ModelType outType, String outPutDir, int convertOptions, int appointVersion, double lon, double lat, ProgressParam progParam)
        {
            const int ConvertOriginCoord = 2;
            const int ConvertCopyTexture = 4;
            const int ConvertGlobeEarth = 8;

            if (imp == null)
            {
                return false;
            }
            bool success = false;
            Scene scene = null;
            try
            {
                ExportFormatDescription desc = getModelExportFormatDescription(outType);
                if (appointVersion > 0)
                {
                    // The setting is stored on the context passed in, so it stays in place for
                    // later imports through that same context.
                    imp.PropertyConfigurations.Add("xdo_appointVersion", new IntegerPropertyConfig("appointVersion", (int)appointVersion));
                }

                scene = OblaVo.SceneUtil.loadScene(srcModelFilePath, imp, PostProcessSteps.None);
                if (scene == null)
                {
                    return false;
                }

                // Flag 8 switches flag 2 on, so a globe rotation always follows centring.
                if ((convertOptions & ConvertGlobeEarth) > 0)
                {
                    convertOptions |= ConvertOriginCoord;
                }

                if ((convertOptions & ConvertOriginCoord) > 0)
                {
                    Vector3D min;
                    Vector3D max;
                    // Example: bounds (0,0,0) to (10,4,2) give center (5,2,1). Every mesh vertex
                    // is then shifted by (-5,-2,-1). progParam records that shift and the bounds
                    // as they were before the move.
                    var tt = OblaVo.SceneUtil.computeBoundingBox(scene, out min, out max);
                    OblaVo.SceneUtil.transModelToOriginCoord(scene, scene.RootNode, -tt.X, -tt.Y, -tt.Z);
                    if (progParam != null)
                    {
                        progParam.moveX = -tt.X;
                        progParam.moveY = -tt.Y;
                        progParam.moveZ = -tt.Z;
                        progParam.BBMinX = min.X;
                        progParam.BBMinY = min.Y;
                        progParam.BBMinZ = min.Z;

                        progParam.BBMaxX = max.X;
                        progParam.BBMaxY = max.Y;
                        progParam.BBMaxZ = max.Z;
                    }
                }

                if ((convertOptions & ConvertGlobeEarth) > 0)
                {
                    OblaVo.SceneUtil.rotateXdoStyleToUpright(scene, lon, lat);
                }

                string fileNameTitle = Path.GetFileNameWithoutExtension(srcModelFilePath);
                // Example: outPutDir "out", source "a.fbx" and extension "glb" give "out/a.glb".
                string outFilePath = Path.Combine(outPutDir, fileNameTitle + ".");
                outFilePath += desc.FileExtension;

                // The GenerateNormals step runs during export, so meshes that have no normals get
                // them in the output file.
                int ppPs = (int)PostProcessSteps.GenerateNormals;
                bool isExported = imp.ExportFile(scene, outFilePath, desc.FormatId, (PostProcessSteps)ppPs);
                if (isExported)
                {
                    if ((convertOptions & ConvertCopyTexture) > 0)
                    {
                        String srcModelRoot = Path.GetDirectoryName(srcModelFilePath);
                        copyTextureFilesByScene(scene, srcModelRoot, outPutDir);
                    }
                    success = true;
                }
            }
            catch (Exception)
            {
                success = false;
                return success;
            }
            finally
            {
                if (scene != null)
                {
                    // Clearing runs on both success and failure, so the scene cannot be reused
                    // once this method returns.
                    scene.Clear();
                }
            }
            return success;
        }
        /// <summary>
        /// For each material, copies every texture file of types Diffuse up to but not including
        /// Unknown. Each file goes from the source folder to the same relative path under the
        /// output folder, overwriting any existing copy. The seen-path dictionary belongs to one
        /// material, so a file shared by two materials is copied once for each.
        /// </summary>
        private static void copyTextureFilesByScene(Scene pScene, String srcModelRoot, String outputDir)
        {
            if (pScene == null)
            {
                return;
            }
            for (int mi = 0; mi < pScene.Materials.Count; mi++)
            {
                Material mat = pScene.Materials[mi];
                Dictionary<string, string> filePathPairs = new Dictionary<string, string>();
                for (TextureType texType = TextureType.Diffuse; texType < TextureType.Unknown; texType++)
                {
                    TextureType type = texType;
                    int texTypeCnt = mat.GetMaterialTextureCount(type);
                    if (texTypeCnt > 0)
                    {
                        for (int ti = 0; ti < texTypeCnt; ti++)
                        {
                            TextureSlot ts;
                            if (mat.GetMaterialTexture(type, ti, out ts))
                            {
                                string srcPath = ts.FilePath;
                                if (filePathPairs.ContainsKey(srcPath) == false)
                                {
                                    string dCopyFilePath = srcPath;
                                    string dFilePath1 = Path.GetFullPath(Path.Combine(srcModelRoot, dCopyFilePath));
                                    string dFilePath = Path.GetFullPath(Path.Combine(outputDir, dCopyFilePath));
                                    // A path that resolves outside either folder, such as
                                    // "../x.png", is skipped; continue moves on to the next
                                    // texture slot.
                                    if (isPathInsideDir(srcModelRoot, dFilePath1) == false || isPathInsideDir(outputDir, dFilePath) == false)
                                    {
                                        continue;
                                    }
                                    // A missing file is not recorded, so a later slot with the
                                    // same path checks for it again.
                                    if (File.Exists(dFilePath1))
                                    {
                                        // The target subfolder is created first when it does not
                                        // exist yet.
                                        Directory.CreateDirectory(Path.GetDirectoryName(dFilePath));
                                        File.Copy(dFilePath1, dFilePath, true);
                                        filePathPairs.Add(srcPath, srcPath);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The separator is appended before the prefix test so that sibling folders do not match.
        /// With base "C:\models", "C:\models\tex\a.png" passes and "C:\modelsX\a.png" fails. An
        /// empty base means the current directory, and case is ignored.
        /// </summary>
        private static bool isPathInsideDir(string baseDir, string fullPath)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (root.EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
            {
                root += Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Uses one context for every file; it is created here and disposed in finally. Each file
        /// is reported with its index and result, and longitude, latitude and appointVersion are
        /// passed as 0. The return value is the last file's result. It is false if something
        /// outside convertModel throws, such as a null array or a folder that cannot be created,
        /// and the callback then receives progParam in whatever state it had.
        /// </summary>
        public static bool convertModels(
            string[] modelFilePaths,
            ModelType outType,
            string outPutDir,
            int convertOptions,
            ProgressDelegate callBackProgress
            )
        {
            bool success = true;
            AssimpContext imp = new AssimpContext();

            ExportFormatDescription desc = getModelExportFormatDescription(outType);

            ProgressParam progParam = new ProgressParam();
            try
            {
                // make destination directory
                if (Directory.Exists(outPutDir) == false)
                {
                    Directory.CreateDirectory(outPutDir);
                }

                // convert single model
                for (int i = 0; i < modelFilePaths.Length; ++i)
                {
                    progParam.clear();
                    progParam.index = i;
                    string srcModelFilePath = modelFilePaths[i];
                    success = convertModel(imp, srcModelFilePath, outType, outPutDir, convertOptions, 0, 0, 0, progParam);
                    if (success == false)
                    {
                        if (callBackProgress != null)
                        {
                            progParam.success = success;
                            callBackProgress.Invoke(progParam);
                        }
                        continue;
                    }
                    else
                    {
                        if (callBackProgress != null)
                        {
                            progParam.success = success;
                            callBackProgress.Invoke(progParam);
                        }
                    }
                }
            }
            catch (Exception)
            {
                success = false;
                if (callBackProgress != null)
                {
                    progParam.success = success;
                    callBackProgress.Invoke(progParam);
                }
            }
            finally
            {
                imp.Dispose();
            }
            return success;
        }

        private static Scene LoadFromFile(string filePath, PostProcessSteps ppSteps, params PropertyConfig[] configs)
        {
            //Start import file to be converted
            if (!File.Exists(filePath))
            {
                return null;
            }
            AssimpContext imp = new AssimpContext();
            if (configs != null)
            {
                foreach (var conf in configs)
                {
                    imp.SetConfig(conf);
                }
            }
            var scene = imp.ImportFile(filePath, ppSteps);
            if (scene == null)
            {
                return null;
            }
            return scene;
        }

    }
}
