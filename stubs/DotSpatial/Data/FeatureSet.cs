// Stand-in for DotSpatial.Data: a feature set read from a shapefile (geometry from .shp, attributes from .dbf)
// through NetTopologySuite.IO.Esri.Shapefile, with the feature's coordinates, shape type and attribute table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DotSpatial.Topology;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using EsriShapeType = NetTopologySuite.IO.Esri.ShapeType;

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

    public interface IFeature
    {
        int Fid { get; }

        ShapeType ShapeType { get; }

        IList<Coordinate> Coordinates { get; }
    }

    public interface IFeatureSet
    {
        FeatureType FeatureType { get; }

        IList<IFeature> Features { get; }

        DataTable DataTable { get; }
    }

    public class Feature : IFeature
    {
        public int Fid { get; set; }

        public ShapeType ShapeType { get; set; }

        public IList<Coordinate> Coordinates { get; } = new List<Coordinate>();
    }

    public class FeatureSet : IFeatureSet
    {
        public FeatureType FeatureType { get; set; }

        public IList<IFeature> Features { get; } = new List<IFeature>();

        public DataTable DataTable { get; } = new DataTable();

        /// <summary>
        /// Reads a shapefile: one feature per record, one row of the attribute table per feature.
        /// </summary>
        public static IFeatureSet Open(string fileName)
        {
            var set = new FeatureSet();
            using (ShapefileReader reader = Shapefile.OpenRead(fileName))
            {
                ShapeType shapeType = (ShapeType)(int)reader.ShapeType;
                set.FeatureType = ToFeatureType(reader.ShapeType);
                for (int i = 0; i < reader.Fields.Count; i++)
                    set.DataTable.Columns.Add(reader.Fields[i].Name, typeof(object));
                while (reader.Read())
                {
                    var feature = new Feature { Fid = set.Features.Count, ShapeType = shapeType };
                    if (reader.Geometry != null)
                        foreach (NetTopologySuite.Geometries.Coordinate c in reader.Geometry.Coordinates)
                            feature.Coordinates.Add(new Coordinate(c.X, c.Y, c.Z));
                    set.Features.Add(feature);
                    DataRow row = set.DataTable.NewRow();
                    for (int i = 0; i < reader.Fields.Count; i++)
                        row[i] = reader.Fields[i].Value ?? DBNull.Value;
                    set.DataTable.Rows.Add(row);
                }
            }
            return set;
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
    }
}
