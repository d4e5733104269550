using System;
using System.IO;
using OblaVo.AssimpNet.OblaVo;

namespace Assimp.OblaVo
{
    /// <summary>
    /// Writes the textures of a scene beside an exported model.
    /// </summary>
    public class ExportUtil
    {
        /// <summary>
        /// Writes each embedded texture to outDir as title_index.hint and returns how many were written.
        /// </summary>
        public static int exportEmbeddedTexture(Scene scene, String destModelFileTitle, String outDir)
        {
            if (scene == null)
            {
                return 0;
            }
            int count = 0;
            for (int i = 0; i < scene.Textures.Count; i++)
            {
                var tex = scene.Textures[i];
                if (tex.HasCompressedData == false)
                {
                    continue;
                }
                string fileName = SceneUtil.generateTextureFileName(destModelFileTitle, i, tex);
                File.WriteAllBytes(Path.Combine(outDir, fileName), tex.CompressedData);
                count++;
            }
            return count;
        }

        /// <summary>
        /// Copies the texture files the materials name (embedded ones excepted) from the source model's
        /// folder to the same relative path beside the destination model.
        /// </summary>
        public static bool exportTextures(Scene scene, string srcModelFileFullPath, string destModelFileFullPath)
        {
            if (scene == null)
            {
                return false;
            }
            string srcRoot = Path.GetDirectoryName(srcModelFileFullPath);
            string destRoot = Path.GetDirectoryName(destModelFileFullPath);
            foreach (var mat in scene.Materials)
            {
                for (TextureType type = TextureType.Diffuse; type < TextureType.Unknown; type++)
                {
                    for (int ti = 0; ti < mat.GetMaterialTextureCount(type); ti++)
                    {
                        if (mat.GetMaterialTexture(type, ti, out TextureSlot ts) && SceneUtil.isEmbeddedTextureName(ts.FilePath) == false)
                        {
                            IoUtils.fileCopy(Path.Combine(srcRoot, ts.FilePath), Path.Combine(destRoot, ts.FilePath), true);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the embedded textures as files beside the model, exports the model and copies the
        /// texture files it names.
        /// </summary>
        public static bool exportFileWithEmbeddedTex(AssimpContext context, Scene scene, String outFilePath, String formatId, String srcModelFilePath, PostProcessSteps ppSteps)
        {
            if (context == null || scene == null)
            {
                return false;
            }
            string title = Path.GetFileNameWithoutExtension(outFilePath);
            string outDir = Path.GetDirectoryName(Path.GetFullPath(outFilePath));
            exportEmbeddedTexture(scene, title, outDir);
            if (context.ExportFile(scene, outFilePath, formatId, ppSteps) == false)
            {
                return false;
            }
            return exportTextures(scene, srcModelFilePath, outFilePath);
        }
    }
}
