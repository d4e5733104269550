/*
 * Parses GeoJSON geometries into vertex arrays whose nesting depth follows the geometry type. The
 * Geometry constructor reads the raw coordinates JArray once, keeps the numeric arrays in
 * Coordinates and builds Vertex values in Vertices. GetVertexArrayLeafs then reduces any depth to
 * a sequence of vertex arrays, which is what callers iterate. The extension methods classify a
 * GeometryTypes value as point-like or closed polygonal.
 */
using fennoNor.Extensions.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zendaZa.garvotor_GeoJSON
{
    /// <summary>
    /// Класс, определяющий геометрию полилиний и точек в SDK Easy GIS
    /// </summary>
    public readonly struct Vertex
    {
        public Vertex(double x, double y, double? z = default)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Координата по x
        /// </summary>
        public double X { get; }

        /// <summary>
        /// Координата по у
        /// </summary>
        public double Y { get; }

        /// <summary>
        /// Координата z
        /// </summary>
        public double? Z { get; }

        /// <summary>
        /// Получение точки с координатами x, y и z
        /// </summary>
        /// <param name="arr">Массив с координатами точки</param>
        public static Vertex FromArray(double[] arr)
        {
            // Exactly two or three numbers are accepted: [1, 2] gives Z null, [1, 2, 3] gives Z 3,
            // and a four-number position throws ArgumentException.
            return arr.Length switch
            {
                2 => new Vertex(arr[0], arr[1]),
                3 => new Vertex(arr[0], arr[1], arr[2]),
                _ => throw new ArgumentException(),
            };
        }
    }

    /// <summary>
    /// Общий класс геометрии фичи
    /// </summary>
    public sealed class Geometry
    {
        private const string JSON_TYPE = "type";
        private const string JSON_COORDINATES = "coordinates";

        [JsonConstructor]
        public Geometry(
            [JsonProperty(JSON_TYPE)] GeometryTypes type, 
            [JsonProperty(JSON_COORDINATES)] JArray coordinates)
        {
            Type = type;
            // The type sets how deep the coordinates are parsed: Point gives a one-element
            // Vertex[], LineString and MultiPoint a Vertex[], Polygon and MultiLineString a
            // Vertex[][], MultiPolygon a Vertex[][][]; any other type value throws
            // InvalidOperationException.
            switch (Type)
            {
                case GeometryTypes.Point:
                    var point = coordinates.ToObject<double[]>();
                    Coordinates = point;
                    Vertices = new Vertex[] { Vertex.FromArray(point)};
                    break;

                case GeometryTypes.LineString:
                case GeometryTypes.MultiPoint:
                    var lines = coordinates.ToObject<double[][]>();
                    Coordinates = lines;
                    Vertices = lines.Select(a => Vertex.FromArray(a)).ToArray();
                    break;

                case GeometryTypes.Polygon:
                case GeometryTypes.MultiLineString:
                    var coords = coordinates.ToObject<double[][][]>();
                    Coordinates = coords;
                    Vertices = coords
                        .Select(a => a.Select(b => Vertex.FromArray(b))
                        .ToArray()).ToArray();
                    break;

                case GeometryTypes.MultiPolygon:
                    var multi = coordinates.ToObject<double[][][][]>();
                    Coordinates = multi;
                    Vertices = multi.Select(a => a.Select(b => b.Select(c => Vertex.FromArray(c))
                        .ToArray()).ToArray())
                        .ToArray();
                    break;

                default:
                    throw new InvalidOperationException();
            }
        }

        [JsonProperty(JSON_TYPE)]
        public GeometryTypes Type { get; }

        /// <summary>
        /// Vertices is built only in the constructor, so assigning Coordinates afterwards leaves
        /// the vertices that callers read unchanged.
        /// </summary>
        [JsonProperty(JSON_COORDINATES)]
        public Array Coordinates { get; set; }

        [JsonIgnore]
        public Array Vertices { get; }

        /// <summary>
        /// Получение коллекции точек
        /// </summary>
        /// <returns>
        /// Возвращает коллекцию точек
        /// </returns>
        public IEnumerable<Vertex[]> GetVertexArrayLeafs()
        {
            // A flat array is passed through Yield as the only leaf, a two-level array already is
            // a sequence of leaves, and a three-level array is flattened one level, so a
            // MultiPolygon whose two polygons have one and two rings gives three leaves.
            return Vertices switch
            {
                Vertex[] verts => verts.Yield(),
                Vertex[][] verts => verts,
                Vertex[][][] verts => verts.SelectMany(a => a),
                _ => throw new InvalidOperationException(),
            };
        }
    }

    public static class GeometryTypesExtensions
    {
        public static bool IsClosedPoly(this GeometryTypes type)
        {
            return type switch
            {
                GeometryTypes.Polygon => true,
                GeometryTypes.MultiPolygon => true,
                _ => false,
            };
        }

        /// <summary>
        /// Point and MultiPoint are the types that TryProcessGeoJson sends to point creation; every
        /// other type becomes lines.
        /// </summary>
        public static bool IsPointGeometry(this GeometryTypes type)
        {
            return type == GeometryTypes.Point || type == GeometryTypes.MultiPoint;
        }
    }
}
