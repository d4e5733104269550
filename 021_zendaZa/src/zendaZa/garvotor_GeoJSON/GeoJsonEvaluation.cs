/*
 * Turns a parsed GeoJSON root into named points and polylines projected with the project's default
 * WGS84 converter, and can separately scan all vertices for their range of X values.
 * TryProcessGeoJson walks every feature. Point geometries go to CreatePoint and all other
 * geometries go to CreateLine. Both helpers read the name and code through GetNameAndCode and
 * project the coordinates before their results are added to a GeoJsonResult. The progress bar is
 * started before the loop and stopped on both the success and the exception path. TryGetEastValues
 * only reads vertices and shares no state with the rest.
 */
using GeometrieManager;
using valtenia.VectorGeometry;
using ixderen;
using zendaZa.garvotor_GeoJSON;
using torvaRel;
using solsaBex;
using static lorlaZa.graphicDataSourceModule;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zendaZa.garvotor_GeoJSON
{
    public static class GeoJsonEvaluation
    {
        public const string POLYLINE_IDENT = "LineString";
        public const string POLYGON_IDENT = "Polygon";
        public const string NAME_IDENT = "name";

        /// <summary>
        /// Определение диапазона значений по оси X
        /// </summary>
        /// <param name="root">Коллекция features</param>
        /// <param name="minEast">Минимальное значение X</param>
        /// <param name="maxEast">Максимальное значение X</param>
        public static bool TryGetEastValues(Root root, out double minEast, out double maxEast)
        {
            // minEast starts at Double.MaxValue and maxEast at Double.MinValue, so the first
            // vertex visited replaces both.
            double east = 0.0;
            minEast = Double.MaxValue;
            maxEast = Double.MinValue;

            foreach (var feature in root.Features)
            {
                // A point uses only the first vertex of its first leaf array, while other
                // geometries feed every vertex of every leaf array. For example, X values 5, 2 and
                // 9 give minEast 2 and maxEast 9.
                if (feature.Geometry.Type.IsPointGeometry())
                {
                    Vertex vertex = feature.Geometry.GetVertexArrayLeafs().First().First();
                    east = vertex.X;
                    minEast = Math.Min(minEast, east);
                    maxEast = Math.Max(maxEast, east);
                }
                else
                {
                    foreach (var vertexArray in feature.Geometry.GetVertexArrayLeafs())
                    {
                        foreach (var vertex in vertexArray)
                        {
                            east = vertex.X;
                            minEast = Math.Min(minEast, east);
                            maxEast = Math.Max(maxEast, east);

                        }
                    }
                }
            }

            // minEast keeps its start value only when no vertex was visited, such as with an empty
            // feature list. The method then returns false and both out values keep their sentinel
            // values.
            if (minEast == Double.MaxValue)
            {
                return false;
            }
            return true;
        }

        public static bool TryProcessGeoJson(Root root, out GeoJsonResult jsonResult, out string mssg)
        {
            jsonResult = new GeoJsonResult();
            mssg = "";

            WGS84Converter converter = WGS84Converter.GetProjectDefault();

            // Without a default converter the method returns false with an empty message, before
            // the progress bar is started.
            if (converter == null)
            {
                return false;
            }

            baseModuleInterface._Instance.GC.StartProgressBar("Server connect start");

            try
            {
                foreach (var feature in root.Features)
                {
                    if (feature.Geometry.Type.IsPointGeometry())
                    {
                        // The bool returned by each helper is ignored, and each feature appends
                        // its own list to the result.
                        CreatePoint(converter, feature, out List<CommonDataNamedPoint> points);
                        jsonResult.AddPoints(points);
                    }
                    else
                    {
                        CreateLine(converter, feature, out List<CommonDataNamedLine> lines);
                        jsonResult.AddLines(lines);
                    }
                }
            }catch(Exception ex)
            {
                baseModuleInterface._Instance.GC.StopProgressBar();
                mssg = ex.Message;
                return false;
            }

            baseModuleInterface._Instance.GC.StopProgressBar();

            return true;
        }

        /// <summary>
        /// Получение Name и Code
        /// </summary>
        private static void GetNameAndCode(Feature feature, out string name, out string code)
        {
            // Name and code stay empty strings when properties are null or the keys are absent.
            name = "";
            code = "";

            if (feature.Properties == null)
            {
                return;
            }

            // The key lookup ignores case, so "Name" and "NAME" both match.
            if (feature.Properties.TryGetValue(NAME_IDENT, StringComparison.InvariantCultureIgnoreCase, out JToken? nameToken))
            {
                name = nameToken.ToObject<string>();
            }

            if (feature.Properties.TryGetValue("code", StringComparison.InvariantCultureIgnoreCase, out JToken? codeToken))
            {

                // The code value is read as a token sequence and only its first element is kept.
                // For example, ["A1","B2"] gives "A1", and an empty array leaves "".
                if (codeToken.Cast<JToken>().Count() > 0)
                {
                    code = codeToken[0].ToObject<string>();
                }
            }
        }

        /// <summary>
        /// Создание полилинии
        /// </summary>
        /// <param name="converter">Конвертер СК</param>
        /// <param name="feature">Feature</param>
        /// <param name="lines">Список полилиний</param>
        private static bool CreateLine(WGS84Converter converter, Feature feature, out List<CommonDataNamedLine> lines)
        {
            lines = new List<CommonDataNamedLine>();

            // Each leaf vertex array becomes its own line, so a geometry with several leaf arrays
            // yields several lines that share the feature's name and code.
            foreach (var vertexArray in feature.Geometry.GetVertexArrayLeafs())
            {
                CommonDataNamedLine line = new CommonDataNamedLine();
                GetNameAndCode(feature, out string name, out string code);

                line.Name = name;
                line.LineCode = code;

                foreach (var vertex in vertexArray)
                {
                    line.VertexList.Add(new CommonDataLineVertex()
                    {
                        X = vertex.X,
                        Y = vertex.Y,
                        Z = vertex.Z ?? 0.0,
                    });
                }

                // Projection runs on the completed vertex list before the line is added to the
                // output.
                converter.Project(line.VertexList);

                lines.Add(line);
            }

            return true;
        }

        /// <summary>
        /// Создание точки
        /// </summary>
        private static bool CreatePoint(WGS84Converter converter, Feature feature, out List<CommonDataNamedPoint> points)
        {
            points = new List<CommonDataNamedPoint>();
            // The returned list always holds exactly one point.
            var point = new CommonDataNamedPoint();
            GetNameAndCode(feature, out string name, out string code);

            point.Name = name;
            point.Code = code;

            IEnumerable<Vertex[]> vertexArray = feature.Geometry.GetVertexArrayLeafs();

            ((valtenia.VectorGeometry.Point)point).X = vertexArray.First().First().X;
            ((valtenia.VectorGeometry.Point)point).Y = vertexArray.First().First().Y;
            ((valtenia.VectorGeometry.Point)point).Z = vertexArray.First().First().Z ?? 0.0;

            // The point is projected only after all three coordinates are set.
            converter.Project(point);
            points.Add(point);

            return true;
        }
    }
}
