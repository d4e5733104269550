/*
 * Converts triangle meshes into a PRC 3D tessellation for ODA PRC export. AddSimpleTriangle fills
 * a TriangleInfoPtrArray from valtenia triangles, MeshExtents measures that mesh, and
 * FillTessellation turns it into an OdPrc3dTess attached to a file structure. FillTessellation
 * copies the triangles and groups them by face, type, material, color and alpha. It then writes
 * each group's vertices, normals and texture coordinates into shared flat float arrays and one
 * interleaved index array, and records one tessellated face per group with its start offset into
 * that index array. Colored, textured and plain groups each use their own index layout and
 * attribute settings.
 */
using valtenia.VectorGeometry;
using zendaZa.zalroliaPublish.Oda_Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using Teigha.Core;
using Teigha.PRC;

namespace zendaZa.zalroliaPublish
{
    public class PrcTesselation
    {
        private static PrcTesselation _instance;
        private PrcTesselation() { }

        /// <summary>
        /// Creates the shared instance on first access and returns that same one afterwards; the
        /// class holds no fields, so every call works only on the mesh and structures passed in.
        /// </summary>
        public static PrcTesselation _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PrcTesselation();
                }
                return _instance;
            }
        }

        // Adds a simple triangle with no material, line, or face attributes
        public void AddSimpleTriangle(TriangleInfoPtrArray mesh, Triangle triangle, Color color)
        {
            // PrcTriangle gives all three vertices one shared normal, stores the vertex
            // coordinates as floats and sets the RGB color with alpha, so the added triangle is
            // flat shaded.
            PrcTriangle prcTriangle = new(triangle, color);
            mesh.Add(prcTriangle.OdaTriangle);
        }

        /// <summary>
        /// Grows the given extents by every vertex of every triangle, converting the float points
        /// to OdGePoint3d; an empty mesh leaves the extents as they were.
        /// </summary>
        public void MeshExtents(TriangleInfoPtrArray mesh, OdGeExtents3d extents)
        {
            int meshCount = mesh.Count;
            for (int i = 0; i < meshCount; i++)
            {
                TriangleInfo triangle = mesh[i];
                extents.addPoint(new OdGePoint3d(triangle.p1.x, triangle.p1.y, triangle.p1.z));
                extents.addPoint(new OdGePoint3d(triangle.p2.x, triangle.p2.y, triangle.p2.z));
                extents.addPoint(new OdGePoint3d(triangle.p3.x, triangle.p3.y, triangle.p3.z));
            }
        }

        /// <summary>
        /// Builds a new TriangleInfo carrying the source's vertex normals, alpha, color, face
        /// index, material and three points, so the grouped arrays receive TriangleInfo objects
        /// separate from those in the input mesh.
        /// </summary>
        private TriangleInfo CopyTriangleInfo(TriangleInfo from)
        {
            TriangleInfo triCopy = from;

            OdGeVector3d n1 = new();
            OdGeVector3d n2 = new();
            OdGeVector3d n3 = new();
            triCopy.Get_vtx_normal(n1, n2, n3);
            // Finalization is suppressed for the normal wrappers and for the copy, so the garbage
            // collector will not run their finalizers once the managed references are dropped.
            GC.SuppressFinalize(n1);
            GC.SuppressFinalize(n2);
            GC.SuppressFinalize(n3);

            TriangleInfo newTriangle = new();
            newTriangle.Set_vtx_normal(n1, n2, n3);
            newTriangle.alpha = triCopy.alpha;
            newTriangle.color = triCopy.color;
            newTriangle.faceIdx = triCopy.faceIdx;
            newTriangle.materialID = triCopy.materialID;
            newTriangle.p1 = triCopy.p1;
            newTriangle.p2 = triCopy.p2;
            newTriangle.p3 = triCopy.p3;
            GC.SuppressFinalize(newTriangle);
            return newTriangle;
        }

        private Dictionary<PrcFaceKey, TriangleInfoPtrArray> GroupTrianglesByFacesAndMaterials(TriangleInfoPtrArray mesh)
        {
            Dictionary<PrcFaceKey, TriangleInfoPtrArray> trianglesGroup = new();
            for (int i = 0; i < mesh.Count; i++)
            {
                TriangleInfoPtrArray newGroup = new();
                TriangleInfo copiedTriangle = CopyTriangleInfo(mesh[i]);

                // Triangles whose keys compare equal land in one group, so each group shares one
                // face index, triangle type, material, color and alpha; FillTessellation relies on
                // this when it reads material and color from a group's first triangle only.
                PrcFaceKey key = new(copiedTriangle.faceIdx, copiedTriangle.getTriangleType(), copiedTriangle.materialID, copiedTriangle.color, copiedTriangle.alpha);
                if (!trianglesGroup.ContainsKey(key))
                {
                    trianglesGroup.Add(key, newGroup);
                }
                trianglesGroup[key].Add(copiedTriangle);
            }
            return trianglesGroup;
        }

        /// <summary>
        /// Appends nine floats per triangle, the x, y, z of the normal at the first, second and
        /// third vertex, narrowed from double to float.
        /// </summary>
        private void AddNormalCoordinates(OdFloatArray normal_coordinates, TriangleInfo triangle)
        {
            OdGeVector3d n1 = new();
            OdGeVector3d n2 = new();
            OdGeVector3d n3 = new();
            triangle.Get_vtx_normal(n1, n2, n3);
            normal_coordinates.Add((float)n1.x);
            normal_coordinates.Add((float)n1.y);
            normal_coordinates.Add((float)n1.z);
            normal_coordinates.Add((float)n2.x);
            normal_coordinates.Add((float)n2.y);
            normal_coordinates.Add((float)n2.z);
            normal_coordinates.Add((float)n3.x);
            normal_coordinates.Add((float)n3.y);
            normal_coordinates.Add((float)n3.z);
        }

        /// <summary>
        /// Appends nine floats per triangle, x, y, z of p1, p2 and p3 in that order; the index
        /// arithmetic in FillTessellation assumes each vertex takes three floats.
        /// </summary>
        private void AddCoordinates(OdFloatArray coordinates, TriangleInfo triangle)
        {
            List<Od3Float> points = [triangle.p1, triangle.p2, triangle.p3];
            foreach (var point in points)
            {
                coordinates.Add(point.x);
                coordinates.Add(point.y);
                coordinates.Add(point.z);
            }
        }

        /// <summary>
        /// Appends six floats per triangle, u and v for each vertex, which is why texture indexes
        /// in FillTessellation step by 2 rather than 3.
        /// </summary>
        private void AddTextureCoordinates(OdFloatArray textureCoordinates, TriangleInfoTextured triangle)
        {
            OdGePoint2d tex1 = new();
            OdGePoint2d tex2 = new();
            OdGePoint2d tex3 = new();
            triangle.GetTexCoords(tex1, tex2, tex3);
            textureCoordinates.Add((float)tex1.x);
            textureCoordinates.Add((float)tex1.y);
            textureCoordinates.Add((float)tex2.x);
            textureCoordinates.Add((float)tex2.y);
            textureCoordinates.Add((float)tex3.x);
            textureCoordinates.Add((float)tex3.y);
        }

        /// <summary>
        /// Appends nine color bytes per triangle to the face's RGBA array: the first outputs of
        /// GetRed, GetGreen and GetBlue, then their second outputs, then their third.
        /// </summary>
        private void AddColoredTriangleColors(TriangleInfoColoredPoints triangle, OdPrcTessFace curFace)
        {
            triangle.GetRed(out byte r1, out byte g1, out byte b1);
            triangle.GetGreen(out byte r2, out byte g2, out byte b2);
            triangle.GetBlue(out byte r3, out byte g3, out byte b3);

            curFace.arrayRGBA().colors().Add(r1);
            curFace.arrayRGBA().colors().Add(r2);
            curFace.arrayRGBA().colors().Add(r3);
            curFace.arrayRGBA().colors().Add(g1);
            curFace.arrayRGBA().colors().Add(g2);
            curFace.arrayRGBA().colors().Add(g3);
            curFace.arrayRGBA().colors().Add(b1);
            curFace.arrayRGBA().colors().Add(b2);
            curFace.arrayRGBA().colors().Add(b3);
        }

        /// <summary>
        /// Node handed to the export context for a line-style lookup, combining the triangle's
        /// material, color and alpha; CreateColorNode below is the variant used when no material is
        /// set.
        /// </summary>
        private DrawingMaterialNode CreateMaterialNode(TriangleInfo triangle)
        {
            DrawingMaterialNode drawingMaterialNode = new()
            {
                pMaterial = triangle.materialID,
                drawingColor = triangle.color
            };
            drawingMaterialNode.transparency.setAlpha(triangle.alpha);

            return drawingMaterialNode;
        }

        private DrawingColorNode CreateColorNode(TriangleInfo triangle)
        {
            DrawingColorNode drawingColorNode = new()
            {
                drawingColor = triangle.color
            };
            drawingColorNode.transparency.setAlpha(triangle.alpha);

            return drawingColorNode;
        }

        /// <summary>
        /// The new tessellation is added to the file structure's tessellation list before filling,
        /// so the coordinate, normal, index and texture arrays fetched below are its own. It is
        /// marked as calculated with faces and no loops, and normals are supplied rather than
        /// recalculated.
        /// </summary>
        public OdPrc3dTess FillTessellation(ref OdPrcFileStructure newStructure, ref TriangleInfoPtrArray mesh, ref OdPrcExportContext prcContext)
        {
            OdPrcBaseTessDataPtrArray tesselation = newStructure.fileStructureTessellation().tessellations();

            OdPrc3dTess newTesselation = OdPrc3dTess.createObject();
            newTesselation.setIsCalculated(true);
            newTesselation.setHasFaces(true);
            newTesselation.setHasLoops(false);
            newTesselation.setMustRecalculateNormals(false);

            tesselation.Add(newTesselation);

            OdFloatArray coordinateArray = newTesselation.coordinates();
            // Capacities cover the whole mesh: nine coordinate and nine normal floats per
            // triangle, up to nine index entries per triangle (the textured layout), and six
            // texture floats.
            coordinateArray.Capacity = mesh.Count * 3 * 3;
            OdFloatArray normal_coordinateArray = newTesselation.normalCoordinate();
            normal_coordinateArray.Capacity = mesh.Count * 3 * 3;

            OdUInt32Array triangulatedIndexArray = newTesselation.triangulatedIndex();
            triangulatedIndexArray.Capacity = mesh.Count * 3 * 3;

            OdFloatArray textureCoordsArray = newTesselation.textureCoordinate();
            textureCoordsArray.Capacity = mesh.Count * 2 * 3;

            MemoryTransaction memStart = MemoryManager.GetMemoryManager().StartTransaction();

            Dictionary<PrcFaceKey, TriangleInfoPtrArray> trsiglist_ba = GroupTrianglesByFacesAndMaterials(mesh);

            // Offset into triangulatedIndexArray where the next face's entries begin; each group
            // advances it by the number of index entries it wrote.
            uint startTrianglesVertex = 0;

            newTesselation.faceTessellation().Capacity = trsiglist_ba.Count;
            foreach (var group in trsiglist_ba)
            {
                MemoryTransaction memGroup = MemoryManager.GetMemoryManager().StartTransaction();

                PrcFaceKey key = group.Key;
                OdPrcTessFace curFace = new();
                TriangleInfoPtrArray current_triangles_group = group.Value;
                curFace.setStartTriangulated(startTrianglesVertex);
                curFace.setBehaviour(1);
                curFace.sizesTriangulated().Add((uint)current_triangles_group.Count);

                // Each vertex gets a normal index, then a coordinate index, both pointing at float
                // positions in their arrays, so a triangle writes six entries. Example: the first
                // triangle of an empty tessellation writes 0,0, 3,3, 6,6; the next writes 9,9,
                // 12,12, 15,15, and this two-triangle group advances startTrianglesVertex by 12.
                if (key.m_type == TriangleInfo.TriangleType.COLORED)
                {
                    curFace.setUsedEntitiesFlag(2);
                    curFace.setHasVertexColors(true);

                    curFace.arrayRGBA().colors().Capacity = current_triangles_group.Count * 3 * 3;

                    for (int j = 0; j < current_triangles_group.Count; j++)
                    {
                        // Wraps the same native handle as the derived type so its per-vertex color
                        // accessors can be used; the group's type key decides which derived view
                        // applies.
                        TriangleInfoColoredPoints curTri = new(TriangleInfo.getCPtr(current_triangles_group[j]).Handle, false);
                        int cur_index = (int)coordinateArray.Count;
                        AddCoordinates(coordinateArray, curTri);
                        int curnindex = (int)normal_coordinateArray.Count;
                        AddNormalCoordinates(normal_coordinateArray, curTri);

                        triangulatedIndexArray.Add((uint)(curnindex));
                        triangulatedIndexArray.Add((uint)(cur_index));

                        triangulatedIndexArray.Add((uint)(curnindex + 3));
                        triangulatedIndexArray.Add((uint)(cur_index + 3));

                        triangulatedIndexArray.Add((uint)(curnindex + 6));
                        triangulatedIndexArray.Add((uint)(cur_index + 6));

                        AddColoredTriangleColors(curTri, curFace);
                    }

                    newTesselation.faceTessellation().Add(curFace);
                    startTrianglesVertex += (uint)(current_triangles_group.Count * 3 * 2);
                }
                else if (key.m_type == TriangleInfo.TriangleType.TEXTURED)
                {
                    // Each vertex writes a normal, a texture and a coordinate index, so a triangle
                    // writes nine entries and the start offset advances by the count times 9.
                    // Example: a first textured triangle writes 0,0,0, 3,2,3, 6,4,6.
                    curFace.setUsedEntitiesFlag(512);
                    curFace.setNumberOfTextureCoordinateIndexes(1);

                    for (int j = 0; j < current_triangles_group.Count; j++)
                    {
                        TriangleInfoTextured curTri = new(TriangleInfo.getCPtr(current_triangles_group[j]).Handle, false);
                        int cur_nindex = (int)normal_coordinateArray.Count;
                        AddNormalCoordinates(normal_coordinateArray, curTri);
                        int cur_tindex = (int)textureCoordsArray.Count;
                        AddTextureCoordinates(textureCoordsArray, curTri);
                        int cur_index = (int)coordinateArray.Count;
                        AddCoordinates(coordinateArray, curTri);

                        triangulatedIndexArray.Add((uint)cur_nindex);
                        triangulatedIndexArray.Add((uint)cur_tindex);
                        triangulatedIndexArray.Add((uint)cur_index);

                        triangulatedIndexArray.Add((uint)(cur_nindex + 3));
                        triangulatedIndexArray.Add((uint)(cur_tindex + 2));
                        triangulatedIndexArray.Add((uint)(cur_index + 3));

                        triangulatedIndexArray.Add((uint)(cur_nindex + 6));
                        triangulatedIndexArray.Add((uint)(cur_tindex + 4));
                        triangulatedIndexArray.Add((uint)(cur_index + 6));
                    }

                    // The line style comes from the first triangle alone, since grouping gave the
                    // group one material, color and alpha. An existing materialLineStyleID is used
                    // as is; otherwise the export context supplies a style from a material node,
                    // or from a color node when no material is set. The face gets a line attribute
                    // only when the id is not null.
                    OdPrcObjectId objId = new();
                    TriangleInfoTextured triangle = new(TriangleInfo.getCPtr(current_triangles_group[0]).Handle, false);
                    if (triangle.materialLineStyleID != null)
                    {
                        objId = new OdPrcObjectId(triangle.materialLineStyleID);
                    }

                    if (objId.isNull())
                    {
                        if (triangle.materialID != null)
                        {
                            DrawingMaterialNode drawingMaterialNode = CreateMaterialNode(triangle);
                            objId = prcContext.getLineStyleID(drawingMaterialNode, newStructure);
                        }
                        else
                        {
                            DrawingColorNode drawingColorNode = CreateColorNode(triangle);
                            objId = prcContext.getLineStyleID(drawingColorNode, newStructure);
                        }
                    }

                    if (!objId.isNull())
                    {
                        curFace.lineAttributes().Add(objId);
                    }
                    newTesselation.faceTessellation().Add(curFace);
                    startTrianglesVertex += (uint)(current_triangles_group.Count * 3 * 3);
                }
                else if (key.m_type == TriangleInfo.TriangleType.TRIANGLE)
                {
                    // Uses the same normal and coordinate index pairs as the colored case, six
                    // entries per triangle, but sets no vertex colors; the face is recorded only
                    // when a line style id was obtained.
                    curFace.setUsedEntitiesFlag(2);

                    for (int j = 0; j < current_triangles_group.Count; j++)
                    {
                        TriangleInfoColoredPoints curTri = new(TriangleInfo.getCPtr(current_triangles_group[j]).Handle, false);
                        int cur_index = (int)coordinateArray.Count;
                        AddCoordinates(coordinateArray, curTri);
                        int curnindex = (int)normal_coordinateArray.Count;
                        AddNormalCoordinates(normal_coordinateArray, curTri);
                        triangulatedIndexArray.Add((uint)(curnindex));
                        triangulatedIndexArray.Add((uint)(cur_index));
                        triangulatedIndexArray.Add((uint)(curnindex + 3));
                        triangulatedIndexArray.Add((uint)(cur_index + 3));
                        triangulatedIndexArray.Add((uint)(curnindex + 6));
                        triangulatedIndexArray.Add((uint)(cur_index + 6));
                    }

                    OdPrcObjectId objId = new();

                    TriangleInfo trianlge = current_triangles_group[0];
                    if (trianlge.materialID != null)
                    {
                        DrawingMaterialNode drawingMaterialNode = CreateMaterialNode(trianlge);
                        objId = prcContext.getLineStyleID(drawingMaterialNode, newStructure);
                    }
                    else
                    {
                        DrawingColorNode drawingColorNode = CreateColorNode(trianlge);
                        objId = prcContext.getLineStyleID(drawingColorNode, newStructure);
                    }

                    if (!objId.isNull())
                    {
                        curFace.lineAttributes().Add(objId);
                        newTesselation.faceTessellation().Add(curFace);
                    }
                    startTrianglesVertex += (uint)(current_triangles_group.Count * 3 * 2);
                }
                else
                {
                    // Any other triangle type throws out of FillTessellation after the
                    // tessellation has already been added to the file structure.
                    throw new OdError(OdResult.eAmbiguousOutput);
                }
            }

            MemoryManager.GetMemoryManager().StopTransaction(memStart);
            // Optimization runs only after every group has been written into the shared arrays.
            bool s = newTesselation.optimize();
            return newTesselation;
        }
    }
}
