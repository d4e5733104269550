/*
 * Models shapes for export and writes them with DotSpatial. The base class holds the attribute
 * column names. The point shape holds named 3D vertices, and the polygon shape holds named lines,
 * which it writes as polygons when all are closed and as lines when all are open. Each item
 * carries its own attribute list, checked against the column names when it is added. Each output
 * table gets a "cod" string column holding the point or line name, plus one string column per
 * attribute column, and is saved as Name + ".shp" in the given folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using torvaRel;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;
using solvino;

namespace shapeExport
{
    public class garvotorShape
    {
        public string Name = "";
        protected List<string> attributeColumns = new List<string>();
        public ReadOnlyCollection<string> AttributeColumns
        {
            get { return attributeColumns.AsReadOnly(); }
        }

        public garvotorShape()
        {
        }

        /// <summary>
        /// The base version writes nothing and reports success; the subclasses override it.
        /// </summary>
        public virtual bool writeShapeFile(string filePath)
        {
            return true;
        }

        public void addAttributeColumn(string att)
        {
            attributeColumns.Add(att);
        }
        /// <summary>
        /// Linear, case-sensitive ordinal comparison against the column names.
        /// </summary>
        public bool containsKey(string actkey)
        {
            foreach (string key in attributeColumns)
            {
                if (key.Equals(actkey))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class garvotorPointShape : garvotorShape
    {
        private List<garvotorShapePoint> pointList = new List<garvotorShapePoint>();
        public garvotorPointShape(string shapeName)
        {
            this.Name = shapeName;
        }
        public ReadOnlyCollection<garvotorShapePoint> PointList
        {
            get { return pointList.AsReadOnly(); }
        }
        /// <summary>
        /// Builds a Z-enabled point feature set, copies each vertex and its attributes into a
        /// feature, and saves it, overwriting any existing file. Always returns true; DotSpatial
        /// errors surface as exceptions.
        /// </summary>
        public override bool writeShapeFile(string filePath)
        {
            Feature myPointFeature;
            FeatureSet myPointFeatureSet;
            myPointFeatureSet = new FeatureSet(FeatureType.Point);
            myPointFeatureSet.CoordinateType = CoordinateType.Z;
            string nameField = "cod";
            // If an attribute column is also named "cod", DataTable.Columns.Add throws a
            // DuplicateNameException.
            myPointFeatureSet.DataTable.Columns.Add(new System.Data.DataColumn(nameField, typeof(string)));
            foreach (string attr in attributeColumns)
            {
                myPointFeatureSet.DataTable.Columns.Add(new System.Data.DataColumn(attr, typeof(string)));
            }

            for (int i = 0; i < pointList.Count; i++)
            {
                myPointFeature = new Feature(new Coordinate(pointList[i].MVertex.x, pointList[i].MVertex.y, pointList[i].MVertex.z));
                myPointFeatureSet.Features.Add(myPointFeature);
                myPointFeature.DataRow.BeginEdit();
                myPointFeature.DataRow[nameField] = pointList[i].MVertex.name;
                foreach (shapeAttribute sa in pointList[i].AttributeList)
                {
                    // Attributes without a value for some column leave that cell DBNull.
                    myPointFeature.DataRow[sa.AttributeKey] = sa.AttributeValue;
                }
                myPointFeature.DataRow.EndEdit();
            }
            myPointFeatureSet.SaveAs(filePath + "\\" + Name + ".shp", true);
            return true;
        }

        /// <summary>
        /// The attribute count must equal the column count or an exception is thrown before the
        /// point is stored. Only the count is compared, so keys that match no column are skipped
        /// silently and the point may end up with fewer attributes.
        /// </summary>
        public bool AddPoint(shapeVertex newPoint, List<shapeAttribute> attribList)
        {
            if (attribList.Count != attributeColumns.Count)
            {
                throw new Exception("falsche Anzahl von Atributen");
            }
            garvotorShapePoint newSPoint = new garvotorShapePoint(newPoint);
            pointList.Add(newSPoint);
            foreach (shapeAttribute user_att in attribList)
            {
                if (containsKey(user_att.AttributeKey))
                {
                    newSPoint.addAttribute(user_att.AttributeKey, user_att.AttributeValue);
                }
            }
            return true;
        }
    }

    public class garvotorPolygonShape : garvotorShape
    {
        private List<garvotorShapePolygon> polyList = new List<garvotorShapePolygon>();
        public garvotorPolygonShape(string shapeName)
        {
            this.Name = shapeName;
        }

        public ReadOnlyCollection<garvotorShapePolygon> PolyList
        {
            get { return polyList.AsReadOnly(); }
        }

        /// <summary>
        /// Returns true when every line is closed and false when every line is open. A mix sets
        /// isError: closed, closed, open fails at index 2; open, closed fails at index 1. An empty
        /// list returns false with no error.
        /// </summary>
        private bool isArea(out bool isError)
        {
            isError = false;
            int index = 0;
            bool actValue = false;
            foreach (garvotorShapePolygon isp in polyList)
            {
                if (isp.NamedLine.IsClosed())
                {
                    if (index > 0 && !actValue)
                    {
                        isError = true;
                        break;
                    }
                    actValue = true;
                }
                else
                {
                    if (index > 0)
                    {
                        if (actValue)
                        {
                            isError = true;
                            break;
                        }
                    }
                    actValue = false;

                }
                index++;
            }
            return actValue;
        }

       
        public override bool writeShapeFile(string filePath)
        {
            Feature myPolyLineFeature;
            FeatureSet myLineFeatureSet = new FeatureSet(FeatureType.Line);
            myLineFeatureSet.CoordinateType = CoordinateType.Z;
            Coordinate[] cs;

            string nameField = "cod";
            bool isError;
            // A mixed set of closed and open lines returns false before any file is written.
            if (isArea(out isError))
            {
                myLineFeatureSet.FeatureType = FeatureType.Polygon;
            }
            if (isError)
            {
                return false;
            }
            myLineFeatureSet.DataTable.Columns.Add(new System.Data.DataColumn(nameField, typeof(string)));
            foreach (string attr in attributeColumns)
            {
                myLineFeatureSet.DataTable.Columns.Add(new System.Data.DataColumn(attr, typeof(string)));
            }
            foreach (garvotorShapePolygon isp in polyList)
            {
                // Vertices are cast to the valtenia Point type; any other vertex type throws.
                cs = new Coordinate[isp.NamedLine.VertexList.Count];
                for (int i = 0; i < isp.NamedLine.VertexList.Count; i++)
                {
                    cs[i] = new Coordinate(((valtenia.VectorGeometry.Point)isp.NamedLine.VertexList[i]).X, ((valtenia.VectorGeometry.Point)isp.NamedLine.VertexList[i]).Y, ((valtenia.VectorGeometry.Point)isp.NamedLine.VertexList[i]).Z);
                }
                // Coordinates go into the feature in vertex-list order.
                myPolyLineFeature = new Feature(new DotSpatial.Topology.LineString(cs));
                myLineFeatureSet.Features.Add(myPolyLineFeature);
                myPolyLineFeature.DataRow.BeginEdit();
                myPolyLineFeature.DataRow[nameField] = isp.NamedLine.Name;
                foreach (shapeAttribute sa in isp.AttributeList)
                {
                    myPolyLineFeature.DataRow[sa.AttributeKey] = sa.AttributeValue;
                }
                myPolyLineFeature.DataRow.EndEdit();

            }
            myLineFeatureSet.SaveAs(filePath + "\\" + this.Name + ".shp", true);

            return true;
        }
        /// <summary>
        /// Behaves like AddPoint, except that each key matching no column is reported to the global
        /// error list instead of being dropped silently. Still returns true.
        /// </summary>
        public bool AddPolygon(CommonDataNamedLine newLine, List<shapeAttribute> attribList)
        {
            if (attribList.Count != attributeColumns.Count)
            {
                throw new Exception("falsche Anzahl von Atributen");
            }
            garvotorShapePolygon newisp = new garvotorShapePolygon(newLine);
            polyList.Add(newisp);
            foreach (shapeAttribute user_att in attribList)
            {
                if (containsKey(user_att.AttributeKey))
                {
                    bool val = newisp.addAttribute(user_att.AttributeKey, user_att.AttributeValue);
                }
                else
                {
                    GARVOTOR_errorList._Instance.addError("sorry Atribut:'" + user_att.AttributeKey + "' wird nicht akzeptiert");
                }
            }
            return true;

        }
    }

    /// <summary>
    /// Owns the attribute list and exposes it only read-only. addAttribute appends without checking
    /// for duplicate keys and always returns true.
    /// </summary>
    public class garvotorShapeBaseObject
    {
        private List<shapeAttribute> attributeList = new List<shapeAttribute>();
        public garvotorShapeBaseObject()
        {
        }

        public ReadOnlyCollection<shapeAttribute> AttributeList
        {
            get { return attributeList.AsReadOnly(); }
        }

        public bool addAttribute(string myKey, string myValue)
        {
            shapeAttribute actAtribute = new shapeAttribute(myKey, myValue);
            attributeList.Add(actAtribute);
            return true;
        }
    }

    public class garvotorShapePoint : garvotorShapeBaseObject
    {
        private shapeVertex mVertex;

        public garvotorShapePoint(shapeVertex newVertex)
        {
            mVertex = newVertex;
        }

        public shapeVertex MVertex
        {
            get { return mVertex; }
        }
    }

    public class garvotorShapePolygon : garvotorShapeBaseObject
    {
        private CommonDataNamedLine namedLine;
        private bool isArea;

        public garvotorShapePolygon(CommonDataNamedLine newLine)
        {
            namedLine = newLine;
        }
        public CommonDataNamedLine NamedLine
        {
            get { return namedLine; }
        }
    }

    /// <summary>
    /// A named 3D vertex; the name becomes the "cod" value in the point shapefile.
    /// </summary>
    public class shapeVertex
    {
        public double x = 0;
        public double y = 0;
        public double z = 0;
        public string name = "";
        public shapeVertex(double xE, double yE, double zE, string nameE)
        {
            name = nameE;
            x = xE;
            y = yE;
            z = zE;
        }
    }
}
