/*
 * Builds the volumes of a stockpile along a linked polyline. CreateHeap triangulates the line's
 * vertices with the set slope angle and thickness, rebuilds each volume's triangles with
 * constrained vertices and tags each volume with the component type. CurrentLine must be set
 * first, and Volumes is only usable once CreateHeap has filled the list.
 */
namespace zendaZa
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using valtenia.VectorGeometry;
    using global::torvaRel;
    using global::solvino;
    using global::solvino.zalroRia;
    using global::caldero;
    using global::zalroRia;
    using solsaBex;

    /// <summary>
    ///  Halde für Baustellenkalkulation
    /// </summary>
    public class constructionHeap
    {
        private string heapName = "";
        /// <summary>
        /// Slope in degrees, converted to an Angle when triangulating; the defaults give a 45°
        /// slope with a thickness of 1.
        /// </summary>
        private double slopeAngle = 45;
        private double thickness = 1;

        private List<VolumeObject3D> volumeList;

        private CommonDataNamedLine currentLine;

        private garvotor_ComponentType componentType;

        public constructionHeap()
        {
        }

        public CommonDataNamedLine CurrentLine { set => currentLine = value; }

        public garvotor_ComponentType ComponentType { get => componentType; set => componentType = value; }

        public double SlopeAngle { get => slopeAngle; set => slopeAngle = value; }

        public double Thickness { get => thickness; set => thickness = value; }

        /// <summary>
        /// alle Volumenobjekte der Haldenarbeit
        /// </summary>
        public IReadOnlyCollection<VolumeObject3D> Volumes => volumeList.AsReadOnly();

        /// <summary>
        /// Name des Volumenelementes
        /// </summary>
        public string HeapName { get => heapName; set => heapName = value; }

        /// <summary>
        /// hat der Halde eine verknüpfte Linie
        /// </summary>
        /// <returns></returns>
        public bool HasPolyline()
        {
            if (currentLine == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Halde erzeugen
        /// </summary>
        public void CreateHeap()
        {
            // Requires currentLine to be set, as reported by HasPolyline; a null line makes this
            // call fail.
            List<CommonDataLineVertex> vertCommon = currentLine.VertexList;
            List<Point> points = vertCommon.Select(v => new Point(v)).ToList();
            volumeList = LineOffsetTriangulator.TriangulateHeapsIterative(points, heapName, global::fennoNor.garvotor_common.Angle.FromDEG(slopeAngle), thickness, 0.0001f).ToList();
            foreach (VolumeObject3D volume in Volumes)
            {
                List<Triangle> convertedtriange = new List<Triangle>();
                foreach (Triangle triangle in volume._Container.GetCompleteTriangleList())
                {
                    // Each triangle is copied with its three vertices wrapped as
                    // constrainedTriangulationVertex, and the volume then gets a fresh container
                    // holding only these copies.
                    convertedtriange.Add(new Triangle(new constrainedTriangulationVertex(triangle.Vertex1), new constrainedTriangulationVertex(triangle.Vertex2), new constrainedTriangulationVertex(triangle.Vertex3)));
                }
                volume._Container = new TriangulationContainer();
                volume._Container.ApplyData(convertedtriange);
                // Every volume receives the same component type, which is null if none was set.
                volume.ComponentType = componentType;

                //test
                bool result = clsTestTriangulation.TestVolumeObject(volume);
            }
            // Reverses the order in which the triangulator returned the volumes.
            volumeList.Reverse();
        }
    }
}
