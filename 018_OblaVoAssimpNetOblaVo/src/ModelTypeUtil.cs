using Assimp;
using System;
using System.IO;
using System.Text;

namespace OblaVo.AssimpNet.OblaVo
{
    public class ModelTypeUtil
    {
        public static String getModelFileExt(ModelType type)
        {
            switch (type)
            {
                // Ids that share a file extension map to the same extension, such as obj and
                // objnomtl, or glb and glb2.
                case ModelType._3ds:             // Autodesk 3DS (legacy)
                    return ".3ds";
                case ModelType.collada:           // (legacy) COLLADA format. Save mesh, material, light and camera data to .dae file.
                    return ".dae";
                case ModelType.obj:               // Ascii mesh .obj. Save mesh material and texture data to .obj/.mtl/.tga files.
                case ModelType.objnomtl:
                    return ".obj";
                case ModelType.gltf:              // glTF format. Save mesh, material, light and camera data to .gltf/.bin files.
                case ModelType.gltf2:
                    return ".gltf";
                case ModelType.glb:      // Binary glTF format. Save mesh, material, light and camera data to .glb file.
                case ModelType.glb2:
                    return ".glb";
                case ModelType.fbx:               // Autodesk FBX (binary + ascii). Save mesh, material, light and camera data to .fbx file.
                case ModelType.fbxa:
                    return ".fbx";
                case ModelType.stl:             // (experimental) Stereolithography mesh format. Save mesh data to .stl file.
                case ModelType.stlb:
                    return ".stl";
                case ModelType.ply:             // (experimental) Stanford Polygon Library. Save mesh data to .ply file.
                case ModelType.plyb:
                    return ".ply";

                    // let's define a file ext for undefined file type
                default:
                    // An unlisted type uses its enum name, including any leading underscore.
                    return ("." + type);

            }
        }

        /// <summary>
        /// Recognises only obj, glb and 3ds, and returns none for anything else. An input of .glb
        /// maps to glb2.
        /// </summary>
        public static ModelType getTypeFromExtention(String fileName)
        {
            String ext = Path.GetExtension(fileName);
            if (ext.Equals(".obj", StringComparison.OrdinalIgnoreCase))
            {
                return ModelType.obj;
            }
            else if (ext.Equals(".glb", StringComparison.OrdinalIgnoreCase))
            {
                return ModelType.glb2;
            }
            else if (ext.Equals(".3ds", StringComparison.OrdinalIgnoreCase))
            {
                return ModelType._3ds;
            }
            return ModelType.none;
        }

        /// <summary>
        /// Tries the exact enum name first, then with an underscore prefix, so 3ds resolves to
        /// _3ds. An unknown name gives none. Enum.Parse also accepts numeric strings.
        /// </summary>
        public static ModelType getModelTypeFromFormatTypeName(String modelFormatTypeName)
        {
            ModelType outType = ModelType.none;
            try
            {
                outType = (ModelType)Enum.Parse(typeof(ModelType), modelFormatTypeName);
                return outType;
            }
            catch (Exception)
            {
            }
            if (outType == ModelType.none)
            {
                try
                {
                    outType = (ModelType)Enum.Parse(typeof(ModelType), "_" + modelFormatTypeName);
                }
                catch (Exception)
                {
                }
            }
            return outType;
        }
    }
}
