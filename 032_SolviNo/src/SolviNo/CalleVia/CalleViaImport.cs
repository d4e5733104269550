/*
 * Resolves geometry from a parsed CalleVia RootContainer and pushes it into objects that are
 * already loaded. The constructor takes a snapshot of the root's id map and indexes its shared
 * vertices by Guid. GetVertex, GetCoordinates and GetPoly then resolve vertices either inline or
 * through that index, and report problems as LogEntry lists rather than exceptions where they can.
 * UpdateEntities walks every entity id, finds the matching registered object and lets it pull its
 * data back through this instance, so both dictionaries are filled before any updatable object is
 * called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using valtenia.VectorGeometry;

using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.Extensions.Generic;

using telsaLor;

using CalleVia;

using DevExpress.Utils;


#nullable enable
namespace solvino.CalleVia
{
    public sealed class CalleViaImport
    {
        public CalleViaImport(RootContainer root)
        {
            Root = root ?? throw new ArgumentNullException(nameof(root));
            Entities = root.GetIdMap();
            // Without shared vertices the dictionary is empty rather than null, so a missing
            // reference fails with KeyNotFoundException; duplicate Guids among the shared vertices
            // make ToDictionary throw here.
            SharedVertices = root.SharedVertices is null
                ? new Dictionary<Guid, IdVertexType>().AsReadOnly()
                : root.SharedVertices.ToDictionary(v => v.GetGuid(), v => v).AsReadOnly();
        }


        public RootContainer Root { get; }
        public IReadOnlyDictionary<Guid, EntityType> Entities { get; }
        public IReadOnlyDictionary<Guid, IdVertexType> SharedVertices { get; }



        public static Stream GetXSDFileStream()
        {
            // Returns null if the embedded schema resource is not present; the caller owns and
            // disposes the stream.
            return typeof(CalleViaImport).Assembly.GetManifestResourceStream("solvino.data.CalleViaXsdSchemaVersion_1_5_1.xsd");
        }

        public VertexType GetVertex(BaseVertexType baseVertex)
        {
            if (baseVertex is VertexType vertexType)
            {
                return vertexType;
            }
            else if (baseVertex is SharedIdVertexRefType sharedIdRef)
            {
                // SharedId must parse as a Guid, or this throws FormatException, and must be one
                // of the root's shared vertices, or this throws KeyNotFoundException.
                return SharedVertices[Guid.Parse(sharedIdRef.SharedId)];
            }

            throw new ArgumentException("Entity is not a vertex but a ");
        }

        public Point GetCoordinates(BaseVertexType baseVertex)
        {
            var vertex = GetVertex(baseVertex);
            return new Point(vertex.X, vertex.Y, vertex.Z);
        }

        public IReadOnlyList<Point> GetPoly(EntityType polyEntity, string targetEntityName, out IReadOnlyList<LogEntry> errors, IndexedGeometriesEnum expectedGeoType = IndexedGeometriesEnum.PolyLine)
        {
            IndexedGeometryType? indexed = polyEntity as IndexedGeometryType;
            if (indexed is null)
            {
                // Every path assigns errors, so callers can always read it; here it holds a single
                // error and the point list is empty.
                errors = new List<LogEntry>() { new LogEntry(LogSeverities.Error, "Import from XSD failed. (Not an IndexedGeometryType) " + targetEntityName, polyEntity) };
                return Array.Empty<Point>();
            }

            var errorsIn = new List<LogEntry>();

            if (indexed.Type != expectedGeoType)
            {
                // A type mismatch is only a warning; the points are still read.
                errorsIn.Add(new LogEntry(LogSeverities.Warning, "Unexpected geometry type, even though this mismatch should not impact proper import: " + targetEntityName, polyEntity));
            }

            // Each index maps either to its vertex coordinates or, when InBounds rejects it, to
            // null; for indices [0, 7, 1] with 7 rejected, the loop below yields two points in
            // that order plus one error entry.
            var points = indexed.Indices.Value.Select(index => indexed.Vertices.InBounds(index) ? GetCoordinates(indexed.Vertices[index]) : null).AsReadOnly();
            var polyPoints = new List<Point>();
            foreach (var point in points)
            {
                if (point is null)
                {
                    errorsIn.Add(new LogEntry(LogSeverities.Error, "Found non-existing index in geometry, skipped: " + targetEntityName, polyEntity));
                }
                else
                {
                    polyPoints.Add(point);
                }
            }

            errors = errorsIn.AsReadOnly();
            return polyPoints.AsReadOnly();
        }

        public IReadOnlyList<LogEntry> UpdateEntities()
        {
            var logs = new List<LogEntry>();
            foreach (var pair in Entities)
            {
                // Entities with no registered object, or whose object is not updatable, are
                // skipped without a log entry.
                if (GlobalGUIDReferenceTool._Instance.TryGetOriginalByKey<InterfaceReferenceGUID>(pair.Key, out var referencable))
                {

                    if (referencable is ICalleViaImportUpdatable updatable)
                    {
                        // Shared vertices are updated before the entity itself, and the logs from
                        // both steps are kept whether or not either step succeeds.
                        var sharedLogsUpdated = updatable.TryUpdateSharedVertices(this, out var logsSharedUpdated);

                        logs.AddRange(logsSharedUpdated);
                        var entityUpdated = updatable.TryUpdateEntity(pair.Value, this, out var logsEntityUpdated);

                        logs.AddRange(logsEntityUpdated);

                        if( entityUpdated ) {
                            logs.Add(new LogEntry(LogSeverities.Info, updatable.ToString() + " was update from GeoExchange.", null));
                        }
                    }
                }
            }

            return logs;
        }


        /// <summary>
        /// Key strings are grouped per nested class; the value AXIS appears in several groups, so
        /// the group decides which key is meant.
        /// </summary>
        public static class Constants
        {
            public static class BM
            {
                public const string KEY_BMMACRO_AXIS = "AXIS";
                public const string KEY_BMMACRO_STATIONCHANGE = "STATION_CHANGE";
            }

            public static class KM
            {
                public const string KEY_MANHOLE_POLY = "STRUCTURE_POLYGON";
                public const string KEY_ENTRY = "ENTRY";
                public const string KEY_CENTER_MANHOLE = "CENTER_MANHOLE";
                public const string KEY_CENTER_COVER = "CENTER_COVER";
                public const string KEY_PIPE_LEFT = "PIPE_LEFT";
                public const string KEY_PIPE_RIGHT = "PIPE_RIGHT";
                public const string KEY_PIPE_CENTER = "PIPE_CENTER";
                public const string KEY_CONNECTOR_AXIS = "AXIS";
            }

            public static class VL
            {
                public const string KEY_PIPE_AXIS = "AXIS";
            }
        }
    }
}
