using System.Collections.Generic;
using System.Linq;
using caltaBex;
using torvaRel;
using zalroRia;
using zendaZa.ixderen.Koerper3DFunctions.LineCut;
using Point = valtenia.VectorGeometry.Point;

namespace briraVik
{
    /// <summary>
    /// Helpers used by the pavement and volume object functions.
    /// </summary>
    public static class GarvotorVariousFunctions
    {
        /// <summary>
        /// Unites the top triangles of the volumes in plan and puts every outline ring into the line
        /// group of the given name. Each vertex takes the height of the nearest top vertex. The ring
        /// with the largest area is returned as outer border.
        /// </summary>
        public static bool CreatePavementLineGroup(List<VolumeObject3DStorageItem> items, string lineGroupName, out CommonDataNamedLine outerBorder, out string message)
        {
            outerBorder = null;
            message = string.Empty;
            List<valtenia.VectorGeometry.Triangle> triangles = items.Where(x => x.VolumeObject3D != null).SelectMany(x => x.VolumeObject3D.getTrianglesFromTop()).ToList();
            if (triangles.Count == 0)
            {
                message = "Die gewählten Objekte haben keine Oberseite.";
                return false;
            }

            List<Point> topPoints = triangles.SelectMany(t => new[] { t.Vertex1, t.Vertex2, t.Vertex3 }).ToList();
            List<CommonDataNamedLine> rings = new List<CommonDataNamedLine>();
            double maxArea = -1.0;
            foreach (var path in ClipperInterop.GetOutline(triangles))
            {
                CommonDataNamedLine ring = CommonDataNamedLine.FromGeoLine(path.ToGeoLine());
                foreach (CommonDataLineVertex vertex in ring.VertexList)
                {
                    vertex.Z = topPoints.OrderBy(p => (p.X - vertex.X) * (p.X - vertex.X) + (p.Y - vertex.Y) * (p.Y - vertex.Y)).First().Z;
                }
                rings.Add(ring);
                double area = System.Math.Abs(ring.CalculateSimpelArea2D());
                if (area > maxArea)
                {
                    maxArea = area;
                    outerBorder = ring;
                }
            }

            projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(lineGroupName).LineList.AddRange(rings);
            return true;
        }
    }
}
