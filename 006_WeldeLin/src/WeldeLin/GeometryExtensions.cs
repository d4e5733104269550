using System;
using System.Drawing;
using GeometrieManager;
using fennoNor.garvotor_Extensions.Generic;

namespace WeldeLin
{
    /// <summary>
    /// Erweiterungen für Zahlen und Polylinien des Längsschnitts und des CalleVia-Exports.
    /// </summary>
    internal static class GeometryExtensions
    {
        /// <summary>
        /// Gleichheit innerhalb der Toleranz epsilon.
        /// </summary>
        public static bool epsilonEqualsTo(this double value, double other, double epsilon) => Math.Abs(value - other) <= epsilon;

        /// <summary>
        /// Punkt der Polylinie auf der Höhe y (erster Schnitt mit der Waagerechten); ohne Schnitt der Stützpunkt, dessen Höhe y am nächsten liegt.
        /// </summary>
        public static GeoPoint GetProjectionPointByY(this GeoObjectPolyline line, double y)
        {
            GeoPoint nearest = null;
            for (int i = 0; i < line.PL.Count; i++)
            {
                GeoPoint a = line.PL[i];
                if (nearest == null || Math.Abs(a.Y - y) < Math.Abs(nearest.Y - y)) nearest = a;
                if (i + 1 == line.PL.Count) break;
                GeoPoint b = line.PL[i + 1];
                if ((a.Y - y) * (b.Y - y) <= 0 && a.Y != b.Y)
                {
                    return new GeoPoint(a.X + (y - a.Y) / (b.Y - a.Y) * (b.X - a.X), y);
                }
            }
            return nearest;
        }

        /// <summary>
        /// Schreibt die Polylinie als Linienzug in das Composite, unter dem Schlüssel aus Austauschschlüssel und Art.
        /// </summary>
        public static void ExportCalleVia(this GeoObjectPolyline line, CalleVia.CompositeType composite, string exchangeKey, string name, string description, Color color, GeoObjectAlternative createOmbb)
        {
            // Empty polylines are not exported, as in GarvotorHaltung.Add.
            if (line.PL.Count == 0) return;
            var s = new CalleVia.IndexedGeometryType(name, description);
            s.Vertices = new();
            s.Indices = new();
            s.Type = CalleVia.IndexedGeometriesEnum.PolyLine;
            s.HexColor = color.ToHexString();
            for (var i = 0; i < line.PL.Count; i++)
            {
                var p = line.PL[i];
                s.Vertices.Add(new CalleVia.VertexType(p.X, p.Y, p.Z));
                s.Indices.Value.Add(i);
            }
            composite.CompositeElement.Add(new CalleVia.CompositeElementType(s, exchangeKey + createOmbb.Kind));
        }
    }
}
