/*
 * Converts one valtenia triangle and a System.Drawing color into an ODA TriangleInfo for PRC
 * export. The constructor does all the work: it assigns the face normal to all three vertices,
 * copies the vertices narrowed to float, and sets RGB plus alpha from the color.
 */
using valtenia.VectorGeometry;
using System;
using System.Drawing;
using Teigha.Core;
using Teigha.PRC;

namespace zendaZa.zalroliaPublish
{
    public class PrcTriangle
    {
        private Color color;
        private Triangle triangle;
        /// <summary>
        /// Created together with the object, filled by CreateTriangle, and exposed through
        /// OdaTriangle.
        /// </summary>
        private TriangleInfo odaTriangle = new();

        public PrcTriangle(Triangle _triangle, Color _color)
        {
            triangle = _triangle;
            color = _color;
            CreateTriangle();
        }
        public TriangleInfo OdaTriangle { get { return odaTriangle; } }

        private void CreateTriangle()
        {
            AddNormalVector();
            AddTriangleValues();
            SetTriangleColor();
            // Finalization of the filled TriangleInfo is suppressed, so the garbage collector will
            // not run its finalizer when this wrapper is collected.
            GC.SuppressFinalize(odaTriangle);
        }

        private void AddTriangleValues()
        {
            AddPointValues(odaTriangle.p1, triangle.Vertex1);
            AddPointValues(odaTriangle.p2, triangle.Vertex2);
            AddPointValues(odaTriangle.p3, triangle.Vertex3);
        }

        private void SetTriangleColor()
        {
            odaTriangle.color.setRGB(color.R, color.G, color.B);
            odaTriangle.alpha = color.A;
        }

        private void AddNormalVector()
        {
            // Three separate vectors holding the same face normal give every vertex the same
            // normal, which makes the triangle flat shaded.
            OdGeVector3d vector1 = new(triangle.NormalVector.X, triangle.NormalVector.Y, triangle.NormalVector.Z);
            OdGeVector3d vector2 = new(triangle.NormalVector.X, triangle.NormalVector.Y, triangle.NormalVector.Z);
            OdGeVector3d vector3 = new(triangle.NormalVector.X, triangle.NormalVector.Y, triangle.NormalVector.Z);
            GC.SuppressFinalize(vector1);
            GC.SuppressFinalize(vector2);
            GC.SuppressFinalize(vector3);
            odaTriangle.Set_vtx_normal(vector1, vector2, vector3);
        }

        private void AddPointValues(Od3Float odaTrianglePoint, valtenia.VectorGeometry.Point triangleVertex)
        {
            odaTrianglePoint.x = (float)triangleVertex.X;
            odaTrianglePoint.y = (float)triangleVertex.Y;
            odaTrianglePoint.z = (float)triangleVertex.Z;
        }
    }    
}
