/*
 * Holds the low-level helpers for the import: a tolerant base-64 GUID decoder, an edge-winding
 * check on a neighbour tool, and extraction of hull polylines from one orientation class of
 * triangles.
 */
using valtenia.VectorGeometry;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace seltaLin
{
    public static partial class CpixmlImport
    {
        /// <summary>
        /// Returns false without decoding anything for text longer than 24 characters.
        /// </summary>
        internal static bool TryParseGuidBase64(string s, out byte[] decoded)
        {
            decoded = null;
            // a padding character '%' may be appended to the base 64 encoded GUID;
            // constrain the length to <= 24 to protect from DoS by string copy

            if (s.Length > 24)
            {
                return false;
            }

            // fix '=' padding character that was probably stripped in the handling of XML
            if (s.Length < 24)
            {
                // Restores padding: a 22-character id gains "==" and reaches the 24 characters the
                // check below requires.
                s = s.PadRight(24, '=');
            }

            // "%" is taken as padding and "_" as "/", and the result must be 22 base-64 characters
            // followed by "==".
            s = s.Trim().Replace('%', '=').Replace('_', '/');

            var isBase64GuidRegEx = new Regex("^[A-Za-z0-9+/]{22}==$", RegexOptions.None);

            if (!isBase64GuidRegEx.IsMatch(s))
            {
                return false;
            }

            try
            {
                decoded = Convert.FromBase64String(s);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// True when any shared edge is traversed in the same direction by both neighbouring
        /// triangles.
        /// </summary>
        internal static bool IsNotClosed(TriangulationNeighbourTool3D tool)
        {
            return tool.ListOfNeighbourEdges.Any(edge => edge.NeighbourONE.IsForwardOrientation((TriangulationPoint)edge.StartPoint, (TriangulationPoint)edge.EndPoint) == edge.NeighbourTWO.IsForwardOrientation((TriangulationPoint)edge.StartPoint, (TriangulationPoint)edge.EndPoint));
        }

        /// <summary>
        /// method rocket science, calc HullData
        /// </summary>
        private static List<GeometrieManager.GeoObjectPolyline3D> GetOuterPolyLine(zalroRia.ExtendedVolumeObject3D volume)
        {
            // Returns null only for a null volume. Otherwise one polyline is returned per hull
            // found.
            List<GeometrieManager.GeoObjectPolyline3D> outerPLList = null;
            if (volume != null)
            {
                outerPLList = new List<GeometrieManager.GeoObjectPolyline3D>();

                var upwardsFacingTriangles = new List<valtenia.VectorGeometry.Triangle>();

                var downVector = new Vector3d(0, 0, -1);
                foreach (var triangle in volume._Container.GetCompleteTriangleList())
                {
                    var normal = triangle.NormalVector.Normalize();
                    var angle = valtenia.VectorGeometry.Vector3d.Angle(downVector, normal) * 180.0 / Math.PI;
                    // Keeps triangles whose normal lies within 90° of (0, 0, −1), meaning a
                    // negative Z component. A normal of (0, 0, −1) is kept; (0, 0, 1) and
                    // horizontal normals are not.
                    if (angle < 90)
                    {
                        upwardsFacingTriangles.Add(triangle);
                    }
                }

                if (upwardsFacingTriangles.Count > 0)
                {
                    var container = new zalroRia.TriangulationContainer();
                    container.CopyData(upwardsFacingTriangles);

                    var tool = new TriangulationNeighbourTool();
                    tool.SetData(container);
                    tool.CalculateHulls();
                    foreach (var hull in tool.OwnHullData.ListOfHulls)
                    {
                        outerPLList.Add(hull.CreatePolyline3D());
                    }
                }
            }

            return outerPLList;
        }
    }
}
