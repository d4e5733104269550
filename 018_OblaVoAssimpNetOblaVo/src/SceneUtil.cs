/*
 * Edits Assimp scenes in place. It measures bounding boxes through the node hierarchy, bakes node
 * transforms into mesh vertices, moves, rotates and remaps vertex coordinates, flips triangle
 * winding, adjusts texture paths, and loads scenes from files or GLB bytes. Most edits write
 * straight into Mesh.Vertices and leave node transforms as they are, so call order matters. For
 * example, transToOrigin bakes and resets the transforms before it measures. Matrices are composed
 * parent times child and multiplied onto vertices from the left.
 */
using Assimp;
using Assimp.Configs;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

namespace OblaVo.AssimpNet.OblaVo
{
    public class SceneUtil
    {
        private static PostProcessSteps GetPostProcessStepsFlags()
        {
            return PostProcessPreset.TargetRealTimeMaximumQuality;
        }
        /// <summary>
        /// Measures the axis-aligned bounds of every vertex under node (the root by default) and
        /// returns their center. The start node's own Transform is used unless omitRootNodeTrafo is
        /// set; its ancestors' transforms are never used. A tree with no vertices leaves the bounds
        /// at float.MaxValue and float.MinValue, and the returned center is then (0,0,0).
        /// </summary>
        public static Vector3D computeBoundingBox(Scene scene, out Vector3D bbMin, out Vector3D bbMax, Node node = null, bool omitRootNodeTrafo = false)
        {
            bbMin = new Vector3D(float.MaxValue, float.MaxValue, float.MaxValue);
            bbMax = new Vector3D(float.MinValue, float.MinValue, float.MinValue);
            Matrix4x4 trafo = omitRootNodeTrafo ? Matrix4x4.Identity : (node ?? scene.RootNode).Transform;
            computeBoundingBox(scene, node ?? scene.RootNode, ref bbMin, ref bbMax, ref trafo);
            return (bbMin + bbMax) / 2;
        }

        /// <summary>
        /// Same result, except each mesh node gets its full ancestor chain from
        /// getEntireHierarchyTransform. Starting below the root therefore still includes the
        /// ancestors' matrices.
        /// </summary>
        internal static Vector3D computeBoundingBox_검증용(Scene scene, out Vector3D bbMin, out Vector3D bbMax, Node node = null, bool omitRootNodeTrafo = false)
        {
            bbMin = new Vector3D(float.MaxValue, float.MaxValue, float.MaxValue);
            bbMax = new Vector3D(float.MinValue, float.MinValue, float.MinValue);
            computeBoundingBox_검증용(scene, node ?? scene.RootNode, ref bbMin, ref bbMax);
            return (bbMin + bbMax) / 2;
        }

        private static void computeBoundingBox(Scene scene, Node node, ref Vector3D min, ref Vector3D max, ref Matrix4x4 trafo)
        {
            if (node == null || scene == null)
            {
                return;
            }
            if (node.HasMeshes == true)
            {
                foreach (var mesh in node.MeshIndices.Select(index => scene.Meshes[index]))
                {

                    for (int vi = 0; vi < mesh.VertexCount; vi++)
                    {
                        Vector3D vertex;
                        if (trafo != Matrix4x4.Identity)
                        {
                            vertex = trafo * mesh.Vertices[vi];
                        }
                        else
                        {
                            vertex = mesh.Vertices[vi];
                        }
                        min.X = Math.Min(min.X, vertex.X);
                        min.Y = Math.Min(min.Y, vertex.Y);
                        min.Z = Math.Min(min.Z, vertex.Z);
                        max.X = Math.Max(max.X, vertex.X);
                        max.Y = Math.Max(max.Y, vertex.Y);
                        max.Z = Math.Max(max.Z, vertex.Z);
                    }
                }
            }
            for (int i = 0; i < node.ChildCount; i++)
            {
                // Example: a parent that scales by 2 and a child that translates by (1,0,0) give
                // S*T. A child vertex at the origin moves to (1,0,0) and then scales to (2,0,0).
                var cTrafo = trafo * node.Children[i].Transform;
                computeBoundingBox(scene, node.Children[i], ref min, ref max, ref cTrafo);
            }
        }
        /// <summary>
        /// Returns the node's transform composed with every ancestor's, with the root outermost. A
        /// null node gives identity. Only a local copy of the matrix is modified.
        /// </summary>
        public static Matrix4x4 getEntireHierarchyTransform(Node currNode)
        {
            if (currNode == null)
            {
                return Matrix4x4.Identity;
            }
            Matrix4x4 trafo = new Matrix4x4(currNode.Transform);

            multiplyParentTransforms(currNode, ref trafo);

            return trafo;
        }

        private static void computeBoundingBox_검증용(Scene scene, Node node, ref Vector3D min, ref Vector3D max)
        {
            if (scene == null || node == null)
            {
                return;
            }
            if (node.HasMeshes == true)
            {
                Matrix4x4 trafo = getEntireHierarchyTransform(node);

                foreach (var mesh in node.MeshIndices.Select(index => scene.Meshes[index]))
                {

                    for (int vi = 0; vi < mesh.VertexCount; vi++)
                    {
                        Vector3D vertex;
                        if (trafo != Matrix4x4.Identity)
                        {
                            vertex = trafo * mesh.Vertices[vi];
                        }
                        else
                        {
                            vertex = mesh.Vertices[vi];
                        }
                        min.X = Math.Min(min.X, vertex.X);
                        min.Y = Math.Min(min.Y, vertex.Y);
                        min.Z = Math.Min(min.Z, vertex.Z);
                        max.X = Math.Max(max.X, vertex.X);
                        max.Y = Math.Max(max.Y, vertex.Y);
                        max.Z = Math.Max(max.Z, vertex.Z);
                    }
                }

            }
            for (int i = 0; i < node.ChildCount; i++)
            {
                computeBoundingBox_검증용(scene, node.Children[i], ref min, ref max);
            }
        }

        /// <summary>
        /// Forwards to applyNodeTransformToVertices with resetTransform true. The transforms end up
        /// in the vertices and every node is left at identity.
        /// </summary>
        public static void clearNodeTransform(Scene scene)
        {
            applyNodeTransformToVertices(scene, true);
        }

        private static void clearNodeTransform(Scene scene, Node node, Matrix4x4 trafo)
        {
            if (scene == null || node == null)
            {
                return;
            }
            if (node.HasMeshes == true)
            {
                foreach (var mesh in node.MeshIndices.Select(index => scene.Meshes[index]))
                {
                    for (int vi = 0; vi < mesh.VertexCount; vi++)
                    {
                        Vector3D vertex;
                        if (trafo != Matrix4x4.Identity)
                        {
                            vertex = trafo * mesh.Vertices[vi];
                            mesh.Vertices[vi] = vertex;
                        }
                    }
                }
            }
            for (int i = 0; i < node.ChildCount; i++)
            {
                var cTrafo = trafo * node.Children[i].Transform;
                clearNodeTransform(scene, node.Children[i], cTrafo);
            }
        }


        // userContext는 AssimpContext을 사용함때 설정을 위해 받을 수도 있음
        public static Scene loadScene(string modelFile, AssimpContext userContext = null, PostProcessSteps postprocess = PostProcessSteps.None)
        {
            Scene scene = null;
            AssimpContext localContext = null;
            // A context created here is disposed in finally. A context supplied by the caller is
            // left open.
            if (userContext == null)
            {
                localContext = new AssimpContext();
                userContext = localContext;
            }

            try
            {
                // The property is static, so verbose logging is switched on for every context, not
                // only this one.
                LogStream.IsVerboseLoggingEnabled = true;
                scene = userContext.ImportFile(modelFile, postprocess);
                // A null result and an AssimpException both come out as a plain Exception naming
                // the file; any other exception passes through unchanged.
                if(scene == null)
                {
                    throw new Exception("failed to read file: " + modelFile);
                }
            }
            catch (AssimpException ex)
            {
                throw new Exception("failed to read file: " + modelFile + " (" + ex.Message + ")");
            }
            finally
            {
                if (localContext != null)
                {
                    localContext.Dispose();
                }
            }

            return scene;
        }

        /// <summary>
        /// Imports GLB bytes from memory, with "glb" as the format hint. A null array returns null,
        /// and a null import result is returned as it is. The local context is disposed after the
        /// return value has been taken.
        /// </summary>
        public static Scene loadSceneFromGlb(Byte[] glb, AssimpContext userContext = null)
        {
            if (glb == null)
            {
                return null;
            }
            AssimpContext localContext = null;
            if (userContext == null)
            {
                localContext = new AssimpContext();
                userContext = localContext;
            }

            try
            {
                LogStream.IsVerboseLoggingEnabled = true;

                using (var ms = new MemoryStream(glb))
                {
                    return userContext.ImportFileFromStream(ms, "glb");
                }
            }
            catch (AssimpException ex)
            {
                throw new Exception("failed to read :  (" + ex.Message + ")");
            }
            finally
            {
                localContext?.Dispose();
            }
        }

        /// <summary>
        /// Node transforms are baked in first, so the bounds are measured on the same coordinates
        /// that moveVertices then shifts by the negative center. Returns false for a null scene,
        /// when the center is already (0,0,0), or when there are no vertices.
        /// </summary>
        public static bool transToOrigin(Scene pScene)
        {
            if (pScene == null)
            {
                return false;
            }
            clearNodeTransform(pScene);
            var trafoInfo = computeBoundingBox(pScene, out Vector3D bbMin, out Vector3D bbMax);
            return moveVertices(pScene, -trafoInfo);
        }

        // 자기 자신의 좌표계 역할을 하는 원점으로 모델을 위치 시키기 위해 model을 transformation 시킴
        public static void transModelToOriginCoord(Scene pScene, Node pNode, double x, double y, double z)
        {
            if (pNode == null || pScene == null)
            {
                return;
            }

            // pNode is only checked for null. Every mesh in the scene is offset, node transforms
            // are ignored, and a mesh used by several nodes is moved only once.
            float xComp = (float)x;
            float yComp = (float)y;
            float zComp = (float)z;
            // 효율을 위해 노드별을 선호하지만 짧은 코드삽입으로 끝내기 위해 메쉬별로 계산하는것으로 함
            for (int i = 0; i < pScene.Meshes.Count; i++)
            {
                var mesh = pScene.Meshes[i];
                for (int vi = 0; vi < mesh.Vertices.Count; vi++)
                {
                    mesh.Vertices[vi] = new Vector3D(
                        mesh.Vertices[vi].X + xComp,
                        mesh.Vertices[vi].Y + yComp,
                        mesh.Vertices[vi].Z + zComp);
                }
            }

        }

        // 작업할 모델이 xdo임을 가정하는 작업
        public static void rotateXdoStyleToUpright(Scene pScene, double lon, double lat)
        {
            if (pScene == null)
            {
                return;
            }
            // The axis remap mirrors the model. The scene is then rotated about its bounding-box
            // center by the inverse globe rotation, and the winding swap at the end restores face
            // orientation after the mirror.
            changeXdoAxisToCmAxis(pScene, lon, lat);

            Quaternion globeQ = getCmGlobeRotate(lon, lat);
            Matrix3x3 rot = globeQ.GetMatrix();
            rot.Inverse();

            rotateScene(pScene, rot);
            reverseTriangleIndex(pScene);
        }

        /// <summary>
        /// Maps each vertex (x,y,z) to (y,z,-x); for example, (1,2,3) becomes (2,3,-1). The mapping
        /// matrix has determinant -1, so it mirrors the model rather than rotating it. Longitude
        /// and latitude are not used.
        /// </summary>
        public static void changeXdoAxisToCmAxis(Scene pScene, double longitudeDeg, double latitudeDeg)
        {
            if (pScene == null)
            {
                return;
            }

            for (int i = 0; i < pScene.Meshes.Count; i++)
            {
                var mesh = pScene.Meshes[i];
                for (int vi = 0; vi < mesh.Vertices.Count; vi++)
                {
                    mesh.Vertices[vi] = new Vector3D(
                        mesh.Vertices[vi].Y,
                        mesh.Vertices[vi].Z,
                        -mesh.Vertices[vi].X);
                }
            }

        }


        /// <summary>
        /// Rotates about Y by -(180 - longitude) degrees and about X by -latitude degrees, then
        /// returns yRot * xRot. Longitude 180 with latitude 0 gives identity; longitude 90 gives a
        /// -90 degree turn about Y.
        /// </summary>
        public static Quaternion getCmGlobeRotate(double longitudeDeg, double latitudeDeg)
        {
            const double TO_RAD = 3.1415926535897932384626433832795 / 180;
            Quaternion yRot = new Quaternion(new Vector3D(0, 1, 0), (float)(-(180 - longitudeDeg) * TO_RAD));
            Quaternion xRot = new Quaternion(new Vector3D(1, 0, 0), (float)(-(latitudeDeg) * TO_RAD));
            return yRot * xRot;
        }

        /// <summary>
        /// Swaps the second and third index of each triangle, so [0,1,2] becomes [0,2,1] and the
        /// triangle faces the other way. Faces with any other index count stay unchanged.
        /// </summary>
        public static void reverseTriangleIndex(Scene pScene)
        {
            if (pScene == null)
            {
                return;
            }

            for (int i = 0; i < pScene.Meshes.Count; i++)
            {
                var mesh = pScene.Meshes[i];
                for (int fi = 0; fi < mesh.Faces.Count; fi++)
                {
                    if (mesh.Faces[fi].Indices.Count == 3)
                    {
                        int temp = mesh.Faces[fi].Indices[1];
                        mesh.Faces[fi].Indices[1] = mesh.Faces[fi].Indices[2];
                        mesh.Faces[fi].Indices[2] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Vector3D is a struct, so each vertex is copied, changed and written back. Returns false
        /// for a null scene, a null or all-zero move, or a scene with no vertices, and true once
        /// any vertex has moved.
        /// </summary>
        public static bool moveVertices(Scene pScene, global::OblaVo.Maths.Three.IVector3 move)
        {
            if (pScene == null)
            {
                return false;
            }
            if (move == null)
            {
                return false;
            }
            if (move.X == 0 && move.Y == 0 && move.Z == 0)
            {
                return false;
            }

            bool isTransformVertices = false;
            Vector3D toMove = new Vector3D(move);
            for (int index = 0; index < pScene.Meshes.Count; index++)
            {
                var mesh = pScene.Meshes[index];
                for (int vi = 0; vi < mesh.Vertices.Count; vi++)
                {
                    Vector3D vertex = mesh.Vertices[vi];
                    vertex.X += toMove.X;
                    vertex.Y += toMove.Y;
                    vertex.Z += toMove.Z;
                    mesh.Vertices[vi] = vertex;
                    isTransformVertices = true;
                }
            }

            return isTransformVertices;
        }

        /// <summary>
        /// Moves the model through the root transform rather than the vertices. The translation is
        /// multiplied on the left, so it is applied after the root's existing transform and is not
        /// scaled or rotated by it.
        /// </summary>
        public static void moveRootNode(Scene pScene, global::OblaVo.Maths.Three.IVector3 move)
        {
            if (pScene == null || pScene.RootNode == null)
            {
                return;
            }
            if (move.X == 0 && move.Y == 0 && move.Z == 0)
            {
                return;
            }
            var mat = Matrix4x4.FromTranslation(move);
            pScene.RootNode.Transform = mat * pScene.RootNode.Transform;
        }

        // origin이 입력되지 않으면 모델의 중심 좌표를 원점으로 하고 해당 원점을 기준으로 모델을 회전시킴. 모델의 좌표도 변경되는 주의가 있음 - 20_10_15
        public static void rotateScene(Scene pScene, Matrix3x3 mRot, Vector3D? origin = null)
        {
            // Each vertex is rotated about cen by subtracting it, rotating, then adding it back.
            // Example: with cen (5,0,0), a 90 degree turn about Z takes (6,0,0) to (5,1,0).
            Vector3D cen;
            if (origin != null && origin.HasValue)
            {
                cen = new Vector3D(origin.Value.X, origin.Value.Y, origin.Value.Z);
            }
            else
            {
                cen = computeBoundingBox(pScene, out Vector3D min, out Vector3D max);
            }

            for (int mi = 0; mi < pScene.Meshes.Count; mi++)
            {
                var mesh = pScene.Meshes[mi];
                for (int vi = 0; vi < mesh.Vertices.Count; vi++)
                {
                    Vector3D origPnt = mesh.Vertices[vi];
                    origPnt -= cen;
                    origPnt = mRot * origPnt;
                    origPnt += cen;
                    mesh.Vertices[vi] = origPnt;
                }
            }
        }

        public static void transformVertices(Scene pScene, Matrix4x4 mTrans)
        {
            if (pScene == null)
            {
                return;
            }
            transformVertices(pScene.Meshes, mTrans);
        }

        /// <summary>
        /// Obsolete with error set to true, so calls fail to compile; the body only forwards.
        /// </summary>
        [Obsolete("Not use anymore. use transformVertices", true)]
        public static void transformScene(Scene pScene, Matrix4x4 mTrans)
        {
            transformVertices(pScene, mTrans);
        }

        [Obsolete("Not use anymore. use ExportUtil.exportEmbeddedTexture()", true)]
        public static int exportEmbeddedTexture(Scene scene, String destModelFileTitle, String outDir)
        {
            return Assimp.OblaVo.ExportUtil.exportEmbeddedTexture(scene, destModelFileTitle, outDir);
        }

        // begin with '*' means embedded texture.
        public static bool isEmbeddedTextureName(string name)
        {
            if (name != null && name.StartsWith("*"))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Replaces every occurrence of oldString in each material's diffuse texture path; other
        /// texture slots and embedded names starting with '*' are skipped. TextureSlot is a struct,
        /// so the changed copy is assigned back. An empty oldString returns false before
        /// String.Replace can reject it. Otherwise the result is true, even when nothing changed.
        /// </summary>
        public static bool correctTexturePath(Scene scene, string oldString, string newString)
        {
            if (scene == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(oldString))
            {
                return false;
            }
            foreach (var mtl in scene.Materials)
            {
                if (SceneUtil.isEmbeddedTextureName(mtl.TextureDiffuse.FilePath) == false)
                {
                    if (mtl.HasTextureDiffuse)
                    {
                        TextureSlot ts = mtl.TextureDiffuse;
                        string beforePath = ts.FilePath;
                        string afterPath = beforePath.Replace(oldString, newString);
                        if (afterPath != beforePath)
                        {
                            ts.FilePath = afterPath;
                            mtl.TextureDiffuse = ts;
                        }
                    }
                }
            }
            return true;
        }

        [Obsolete("Not use anymore. use ExportUtil.exportTextures()", true)]
        public static bool exportTextures(Scene scene, string srcModelFileFullPath, string destModelFileFullPath)
        {
            return Assimp.OblaVo.ExportUtil.exportTextures(scene, srcModelFileFullPath, destModelFileFullPath);
        }

        [Obsolete("Not use anymore. use ExportUtil.exportFileWithEmbeddedTex()", true)]
        public static bool ExportFileWithEmbeddedTex(AssimpContext context, Scene scene, String outFilePath, String formatId, String srcModelFilePath)
        {
            return Assimp.OblaVo.ExportUtil.exportFileWithEmbeddedTex(context, scene, outFilePath, formatId, srcModelFilePath, PostProcessSteps.None);
        }


        /// <summary>
        /// Builds "title_index.hint" and also stores it as the texture's Filename; for example,
        /// "tex", 2 and hint "png" give "tex_2.png". A null texture returns null and nothing is
        /// changed.
        /// </summary>
        public static string generateTextureFileName(string texTitle, int texIndex, EmbeddedTexture embeddedTexture)
        {
            if (embeddedTexture == null)
            {
                return null;
            }
            string fileName = texTitle + "_" + texIndex.ToString();
            fileName = fileName + "." + embeddedTexture.CompressedFormatHint;
            embeddedTexture.Filename = fileName;
            return fileName;
        }



        public static void transformVertices(List<Mesh> meshs, Matrix4x4 m)
        {
            for (int i = 0; i < meshs.Count; i++)
            {
                var mesh = meshs[i];
                for (int vi = 0; vi < mesh.Vertices.Count; vi++)
                {
                    var vertex = m * mesh.Vertices[vi];
                    mesh.Vertices[vi] = vertex;
                }
            }
        }
        [Obsolete("Not use anymore. use transformVertices", true)]
        public static void transformMeshs(List<Mesh> meshs, Matrix4x4 m)
        {
            transformVertices(meshs, m);
        }

        public static void invertWindingOrder(Scene scene)
        {
            if (scene == null)
            {
                return;
            }
            for (int i = 0; i < scene.Meshes.Count; i++)
            {
                var mesh = scene.Meshes[i];
                for (int fi = 0; fi < mesh.Faces.Count; fi++)
                {
                    if (mesh.Faces[fi].Indices.Count == 3)
                    {
                        int temp = mesh.Faces[fi].Indices[1];
                        mesh.Faces[fi].Indices[1] = mesh.Faces[fi].Indices[2];
                        mesh.Faces[fi].Indices[2] = temp;
                    }
                }
            }
        }

        public static void initializeNodeTransform(Scene scene)
        {
            if (scene != null)
            {
                initializeNodeTransform(scene.RootNode);
            }
        }

        /// <summary>
        /// Sets this node and all of its descendants to identity without touching vertices, so the
        /// model's placement changes unless the transforms were baked in first.
        /// </summary>
        public static void initializeNodeTransform(Node node)
        {
            if (node != null)
            {
                node.Transform = Matrix4x4.Identity;
                if (node.HasChildren == true)
                {
                    for (int i = 0; i < node.Children.Count; i++)
                    {
                        initializeNodeTransform(node.Children[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Bakes the accumulated transforms into the vertices, starting from identity at the root.
        /// With resetTransform false the nodes keep their matrices, so each transform then sits in
        /// both the vertices and the hierarchy.
        /// </summary>
        public static void applyNodeTransformToVertices(Scene scene, bool resetTransform = true)
        {
            if (scene == null)
            {
                return;
            }
            applyNodeTransformToVertices(scene.RootNode, Matrix4x4.Identity, scene.Meshes);
            if (resetTransform == true)
            {
                initializeNodeTransform(scene.RootNode);
            }
        }

        /// <summary>
        /// Nodes whose accumulated matrix is identity are skipped. Meshes are transformed in place,
        /// so a mesh shared by two nodes receives both nodes' matrices.
        /// </summary>
        private static void applyNodeTransformToVertices(Node node, Matrix4x4 parentMat, List<Mesh> targetMeshes)
        {
            if (node == null)
            {
                return;
            }
            Matrix4x4 mat = new Matrix4x4(node.Transform);
            // The parent transform is multiplied by the node's, so the node's matrix is applied
            // first, matching the bounding-box code.
            var t = parentMat * mat;
            if (t != Matrix4x4.Identity)
            {
                foreach (var index in node.MeshIndices)
                {
                    transformVertices(new List<Mesh>() { targetMeshes[index] }, t);
                }
            }
            if (node.HasChildren == true)
            {
                for (int ci = 0; ci < node.Children.Count; ci++)
                {
                    applyNodeTransformToVertices(node.Children[ci], t, targetMeshes);
                }
            }
        }

        /// <summary>
        /// Walks up to the root, putting each ancestor's matrix in front. For node C under B under
        /// root A, the result is A * B * C. A node without a parent leaves transform unchanged.
        /// </summary>
        internal static void multiplyParentTransforms(Node node, ref Matrix4x4 transform)
        {
            if (node.Parent == null)
            {
                return;
            }
            transform = node.Parent.Transform * transform;
            multiplyParentTransforms(node.Parent, ref transform);
        }
    }



}
