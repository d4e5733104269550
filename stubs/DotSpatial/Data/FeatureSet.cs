// Stand-in for DotSpatial.Data: feature sets of points, lines or polygons with an attribute table, read from and
// written to shapefiles (.shp/.shx/.dbf) through NetTopologySuite.IO.Esri.Shapefile. Adding a feature to a set
// gives it a row of the set's attribute table.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using DotSpatial.Topology;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using Coordinate = DotSpatial.Topology.Coordinate;
using EsriShapeType = NetTopologySuite.IO.Esri.ShapeType;
using LineString = DotSpatial.Topology.LineString;

namespace DotSpatial.Data
{
    public enum ShapeType
    {
        NullShape = 0,
        Point = 1,
        PolyLine = 3,
        Polygon = 5,
        MultiPoint = 8,
        PointZ = 11,
        PolyLineZ = 13,
        PolygonZ = 15,
        MultiPointZ = 18,
        PointM = 21,
        PolyLineM = 23,
        PolygonM = 25,
        MultiPointM = 28,
        MultiPatch = 31,
    }

    public enum CoordinateType
    {
        Regular,
        M,
        Z,
    }

    public interface IFeature
    {
        int Fid { get; }

        ShapeType ShapeType { get; }

        IList<Coordinate> Coordinates { get; }

        DataRow DataRow { get; }
    }

    public interface IFeatureSet
    {
        FeatureType FeatureType { get; }

        IList<IFeature> Features { get; }

        DataTable DataTable { get; }
    }

    public class Feature : IFeature
    {
        public Feature()
        {
        }

        /// <summary>
        /// A point feature.
        /// </summary>
        public Feature(Coordinate point)
        {
            Coordinates.Add(point);
        }

        /// <summary>
        /// A feature along the coordinates of a line.
        /// </summary>
        public Feature(LineString line)
        {
            foreach (Coordinate c in line.Coordinates)
                Coordinates.Add(c);
        }

        public int Fid { get; internal set; }

        public ShapeType ShapeType { get; internal set; }

        public IList<Coordinate> Coordinates { get; } = new List<Coordinate>();

        /// <summary>
        /// The feature's row of the attribute table of the set it was added to.
        /// </summary>
        public DataRow DataRow { get; internal set; }
    }

    public class FeatureSet : IFeatureSet
    {
        public FeatureSet()
        {
            Features = new FeatureList(this);
        }

        public FeatureSet(FeatureType featureType) : this()
        {
            FeatureType = featureType;
        }

        public FeatureType FeatureType { get; set; }

        public CoordinateType CoordinateType { get; set; }

        public IList<IFeature> Features { get; }

        public DataTable DataTable { get; } = new DataTable();

        /// <summary>
        /// Reads a shapefile: one feature per record, with its row of the attribute table.
        /// </summary>
        public static IFeatureSet Open(string fileName)
        {
            var set = new FeatureSet();
            using (ShapefileReader reader = Shapefile.OpenRead(fileName))
            {
                ShapeType shapeType = (ShapeType)(int)reader.ShapeType;
                set.FeatureType = ToFeatureType(reader.ShapeType);
                set.CoordinateType = reader.ShapeType.HasZ() ? CoordinateType.Z : reader.ShapeType.HasM() ? CoordinateType.M : CoordinateType.Regular;
                // Every column gets type object, whereas DotSpatial types each attribute column
                // from its dBASE field, such as string or double.
                for (int i = 0; i < reader.Fields.Count; i++)
                    set.DataTable.Columns.Add(reader.Fields[i].Name, typeof(object));
                while (reader.Read())
                {
                    var feature = new Feature { ShapeType = shapeType };
                    // Only the flat coordinate list is kept, so the parts and holes of a record
                    // merge into one sequence; DotSpatial keeps the feature's full geometry.
                    if (reader.Geometry != null)
                        foreach (NetTopologySuite.Geometries.Coordinate c in reader.Geometry.Coordinates)
                            feature.Coordinates.Add(new Coordinate(c.X, c.Y, c.Z));
                    set.Features.Add(feature);
                    for (int i = 0; i < reader.Fields.Count; i++)
                        feature.DataRow[i] = reader.Fields[i].Value ?? DBNull.Value;
                }
            }
            return set;
        }

        /// <summary>
        /// Writes the set as a shapefile (with its .shx and .dbf beside it).
        /// </summary>
        public void SaveAs(string fileName, bool overwrite)
        {
            if (!overwrite && File.Exists(fileName))
                throw new IOException("The file " + fileName + " exists.");
            var factory = new GeometryFactory();
            var output = new List<NetTopologySuite.Features.IFeature>();
            foreach (IFeature feature in Features)
            {
                var attributes = new AttributesTable();
                foreach (DataColumn column in DataTable.Columns)
                {
                    object value = feature.DataRow?[column];
                    // Each value is written as text, with null becoming an empty string, whereas
                    // DotSpatial keeps numeric fields typed in the .dbf.
                    attributes.Add(column.ColumnName, value == null || value == DBNull.Value ? "" : value.ToString());
                }
                output.Add(new NetTopologySuite.Features.Feature(ToGeometry(factory, feature), attributes));
            }
            Shapefile.WriteAllFeatures(output, fileName);
        }

        private NetTopologySuite.Geometries.Geometry ToGeometry(GeometryFactory factory, IFeature feature)
        {
            NetTopologySuite.Geometries.Coordinate[] coordinates = feature.Coordinates
                .Select(c => CoordinateType == CoordinateType.Z
                    ? new CoordinateZ(c.X, c.Y, double.IsNaN(c.Z) ? 0 : c.Z)
                    : new NetTopologySuite.Geometries.Coordinate(c.X, c.Y))
                .ToArray();
            // Each feature becomes one point, one line or one single-ring polygon, so multipart
            // lines and polygons with holes are not rebuilt as DotSpatial writes them.
            switch (FeatureType)
            {
                case FeatureType.Point:
                    return factory.CreatePoint(coordinates[0]);
                case FeatureType.MultiPoint:
                    return factory.CreateMultiPointFromCoords(coordinates);
                case FeatureType.Polygon:
                    if (!coordinates[0].Equals2D(coordinates[coordinates.Length - 1]))
                        coordinates = coordinates.Concat(new[] { coordinates[0].Copy() }).ToArray();
                    return factory.CreatePolygon(coordinates);
                default:
                    return factory.CreateLineString(coordinates);
            }
        }

        private static FeatureType ToFeatureType(EsriShapeType type)
        {
            if (type.IsPoint())
                return FeatureType.Point;
            if (type.IsMultiPoint())
                return FeatureType.MultiPoint;
            if (type.IsPolyLine())
                return FeatureType.Line;
            if (type.IsPolygon())
                return FeatureType.Polygon;
            return FeatureType.Unspecified;
        }

        /// <summary>
        /// The features of a set: each one added gets its number and a new row of the set's table.
        /// </summary>
        private class FeatureList : Collection<IFeature>
        {
            private readonly FeatureSet set;

            public FeatureList(FeatureSet set)
            {
                this.set = set;
            }

            protected override void InsertItem(int index, IFeature item)
            {
                base.InsertItem(index, item);
                if (item is Feature feature)
                {
                    feature.Fid = Count - 1;
                    DataRow row = set.DataTable.NewRow();
                    set.DataTable.Rows.Add(row);
                    feature.DataRow = row;
                }
            }
        }
    }
}
