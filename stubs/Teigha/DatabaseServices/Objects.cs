// Stand-in for the ODA Teigha SDK (Teigha.DatabaseServices): database objects, entities and tables.
// Only a database of the SDK holds them and none can be opened here: creating one raises
// Teigha.Runtime.Exception, so their properties are never reached.
using System.Collections;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// This stub declares no members, while the SDK's enum names the standard weights along with
    /// ByLayer, ByBlock and the default weight, so every LineWeight here is an unnamed number.
    /// </summary>
    public enum LineWeight
    {
    }

    public class DBObject : GraphicsInterface.Drawable
    {
        protected DBObject() => throw NotInstalled.Runtime();

        public ObjectId ObjectId { get; }
        public ObjectId OwnerId { get; }
        public Database Database { get; }

        public void UpgradeOpen() => throw NotInstalled.Runtime();
        public void Erase() => throw NotInstalled.Runtime();
        public object Clone() => throw NotInstalled.Runtime();
    }

    public class Entity : DBObject
    {
        public ObjectId LayerId { get; }
        /// <summary>
        /// Layer, LineWeight and Visible are get-only in this stub, while the SDK's Entity also
        /// lets them be set, so code that assigns them will not compile against this stub.
        /// </summary>
        public string Layer { get; }
        public Colors.Color Color { get; set; }
        public short ColorIndex { get; set; }
        public LineWeight LineWeight { get; }
        public ObjectId LinetypeId { get; set; }
        public double LinetypeScale { get; set; }
        public bool Visible { get; }
        public Extents3d GeometricExtents { get; }

        public void SetDatabaseDefaults(Database database) => throw NotInstalled.Runtime();
        public void SetLayerId(ObjectId layerId, bool doSubents) => throw NotInstalled.Runtime();
        public void SetPropertiesFrom(Entity entity) => throw NotInstalled.Runtime();
        public void TransformBy(Matrix3d transform) => throw NotInstalled.Runtime();
        public void Explode(DBObjectCollection entitySet) => throw NotInstalled.Runtime();
        public void ExplodeGeometry(DBObjectCollection entitySet) => throw NotInstalled.Runtime();
        public void Highlight() => throw NotInstalled.Runtime();
        public void Unhighlight() => throw NotInstalled.Runtime();
        public bool WorldDraw(GraphicsInterface.WorldDraw wd) => throw NotInstalled.Runtime();
        public void GetObjectSnapPoints(ObjectSnapModes snapMode, int gsSelectionMark, Point3d pickPoint, Point3d lastPoint, Matrix3d viewTransform, Point3dCollection snapPoints, IntegerCollection geometryIds) => throw NotInstalled.Runtime();
    }

    public class Curve2dCollection : List<Curve2d>
    {
    }

    public class IntegerCollection : List<int>
    {
    }

    public class Curve : Entity
    {
        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }
        public bool Closed { get; set; }
    }

    public class Line : Curve
    {
        public Line() => throw NotInstalled.Runtime();
        public Line(Point3d pointer1, Point3d pointer2) => throw NotInstalled.Runtime();
    }

    public class Arc : Curve
    {
        public Arc() => throw NotInstalled.Runtime();
        public Arc(Point3d center, double radius, double startAngle, double endAngle) => throw NotInstalled.Runtime();

        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public double TotalAngle { get; }
        public double Length { get; }
        public Vector3d Normal { get; set; }
    }

    public class Circle : Curve
    {
        public Circle() => throw NotInstalled.Runtime();

        public Point3d Center { get; set; }
        public double Radius { get; set; }
    }

    public class Polyline : Curve
    {
        public Polyline() => throw NotInstalled.Runtime();

        public int NumberOfVertices { get; }
        public double ConstantWidth { get; set; }
        public double Length { get; }

        public void AddVertexAt(int index, Point2d point, double bulge, double startWidth, double endWidth) => throw NotInstalled.Runtime();
        public Point3d GetPoint3dAt(int index) => throw NotInstalled.Runtime();
        public double GetBulgeAt(int index) => throw NotInstalled.Runtime();
        public CircularArc2d GetArcSegment2dAt(int index) => throw NotInstalled.Runtime();
    }

    public class Polyline2d : Curve
    {
        public double ConstantWidth { get; set; }
    }

    public class Polyline3d : Curve, IEnumerable<ObjectId>
    {
        public Polyline3d() => throw NotInstalled.Runtime();

        public ObjectId AppendVertex(PolylineVertex3d vertex) => throw NotInstalled.Runtime();
        public IEnumerator<ObjectId> GetEnumerator() => throw NotInstalled.Runtime();
        IEnumerator IEnumerable.GetEnumerator() => throw NotInstalled.Runtime();
    }

    public class Vertex2d : Entity
    {
    }

    public class PolylineVertex3d : Entity
    {
        public PolylineVertex3d(Point3d position) => throw NotInstalled.Runtime();

        public Point3d Position { get; set; }
        public Vertex3dType VertexType { get; }
    }

    public class DBPoint : Entity
    {
        public DBPoint() => throw NotInstalled.Runtime();

        public Point3d Position { get; set; }
    }

    public class DBText : Entity
    {
        public DBText() => throw NotInstalled.Runtime();

        public Point3d Position { get; set; }
        public Point3d AlignmentPoint { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        public double Oblique { get; set; }
        public double WidthFactor { get; set; }
        public string TextString { get; set; }
        public ObjectId TextStyleId { get; set; }
        public Vector3d Normal { get; set; }
        public TextHorizontalMode HorizontalMode { get; set; }
        public TextVerticalMode VerticalMode { get; set; }
    }

    public class MText : Entity
    {
        public MText() => throw NotInstalled.Runtime();

        public Point3d Location { get; set; }
        public string Contents { get; set; }
        public string Text { get; }
        public double TextHeight { get; set; }
        public double Rotation { get; set; }
        public double ActualHeight { get; }
        public double ActualWidth { get; }
        public ObjectId TextStyleId { get; set; }
        public Vector3d Normal { get; set; }
        public AttachmentPoint Attachment { get; set; }
    }

    public class AttributeReference : DBText
    {
        public AttributeReference() => throw NotInstalled.Runtime();

        public string Tag { get; set; }
        public bool IsMTextAttribute { get; }
        public MText MTextAttribute { get; }
    }

    public class AttributeDefinition : DBText
    {
        public AttributeDefinition() => throw NotInstalled.Runtime();

        public bool Constant { get; }
    }

    public class AttributeCollection
    {
        public int Count => throw NotInstalled.Runtime();
        public ObjectId this[int index] => throw NotInstalled.Runtime();

        public ObjectId AppendAttribute(AttributeReference attribute) => throw NotInstalled.Runtime();
    }

    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord) => throw NotInstalled.Runtime();

        public Point3d Position { get; set; }
        public Vector3d Normal { get; set; }
        public double Rotation { get; set; }
        public ObjectId BlockTableRecord { get; set; }
        public Matrix3d BlockTransform { get; }
        public AttributeCollection AttributeCollection { get; }

        public void ExplodeToOwnerSpace() => throw NotInstalled.Runtime();
    }

    public class Row
    {
        public double Height { get; }
    }

    public class Column
    {
        public double Width { get; }
    }

    public class Table : BlockReference
    {
        public Table() : base(default(Point3d), default(ObjectId)) => throw NotInstalled.Runtime();

        public List<Row> Rows { get; }
        public List<Column> Columns { get; }
        public double Width { get; }

        public double GetTextHeight(int row, int column, int content) => throw NotInstalled.Runtime();
        public string GetTextString(int row, int column, int content, FormatOption option) => throw NotInstalled.Runtime();
    }

    public class BulgeVertex
    {
        public BulgeVertex(Point2d vertex, double bulge) => throw NotInstalled.Runtime();

        public Point2d Vertex { get; }
        public double Bulge { get; }
    }

    public class BulgeVertexCollection : IEnumerable<BulgeVertex>
    {
        public int Count => throw NotInstalled.Runtime();
        public BulgeVertex this[int index] => throw NotInstalled.Runtime();

        public int Add(BulgeVertex vertex) => throw NotInstalled.Runtime();
        public IEnumerator<BulgeVertex> GetEnumerator() => throw NotInstalled.Runtime();
        IEnumerator IEnumerable.GetEnumerator() => throw NotInstalled.Runtime();
    }

    public class HatchLoop
    {
        public HatchLoop(HatchLoopTypes types) => throw NotInstalled.Runtime();

        public bool IsPolyline { get; }
        public BulgeVertexCollection Polyline { get; }
        public Curve2dCollection Curves { get; }
    }

    public class Hatch : Entity
    {
        public Hatch() => throw NotInstalled.Runtime();

        public bool Associative { get; set; }
        public HatchStyle HatchStyle { get; set; }
        public bool IsSolidFill { get; }
        public int NumberOfLoops { get; }

        public void SetHatchPattern(HatchPatternType patternType, string patternName) => throw NotInstalled.Runtime();
        public void AppendLoop(HatchLoop loop) => throw NotInstalled.Runtime();
        public HatchLoop GetLoopAt(int loopIndex) => throw NotInstalled.Runtime();
    }

    public class Solid3d : Entity
    {
    }

    public class PolyFaceMesh : Entity
    {
    }

    public class Face : Entity
    {
        public Face(Point3d pointer1, Point3d pointer2, Point3d pointer3, bool edge1On, bool edge2On, bool edge3On, bool edge4On) => throw NotInstalled.Runtime();

        public Point3d GetVertexAt(short index) => throw NotInstalled.Runtime();
    }

    public class Solid : Entity
    {
        public Point3d GetPointAt(short index) => throw NotInstalled.Runtime();
    }

    public class Viewport : Entity
    {
        public int Number { get; }
    }

    public class Layout : DBObject
    {
        public Extents3d Extents { get; }

        public ObjectIdCollection GetViewports() => throw NotInstalled.Runtime();
    }

    public class DBDictionaryEntry
    {
        public string Key { get; }
    }

    public class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>
    {
        public IEnumerator<DBDictionaryEntry> GetEnumerator() => throw NotInstalled.Runtime();
        IEnumerator IEnumerable.GetEnumerator() => throw NotInstalled.Runtime();
    }

    public class SymbolTable : DBObject, IEnumerable<ObjectId>
    {
        public ObjectId this[string key] => throw NotInstalled.Runtime();

        public bool Has(string key) => throw NotInstalled.Runtime();
        public ObjectId Add(SymbolTableRecord record) => throw NotInstalled.Runtime();
        public IEnumerator<ObjectId> GetEnumerator() => throw NotInstalled.Runtime();
        IEnumerator IEnumerable.GetEnumerator() => throw NotInstalled.Runtime();
    }

    public class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    public class BlockTable : SymbolTable
    {
    }

    public class BlockTableRecordEnumerator : IEnumerator<ObjectId>
    {
        public ObjectId Current => throw NotInstalled.Runtime();
        object IEnumerator.Current => Current;

        public bool MoveNext() => throw NotInstalled.Runtime();
        public void Reset() => throw NotInstalled.Runtime();
        public void Dispose()
        {
        }
    }

    public class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>
    {
        public static readonly string ModelSpace = "*Model_Space";
        public static readonly string PaperSpace = "*Paper_Space";

        public BlockTableRecord() => throw NotInstalled.Runtime();

        public ObjectId LayoutId { get; }

        public ObjectId AppendEntity(Entity entity) => throw NotInstalled.Runtime();
        public BlockTableRecordEnumerator GetEnumerator() => throw NotInstalled.Runtime();
        IEnumerator<ObjectId> IEnumerable<ObjectId>.GetEnumerator() => GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LayerTable : SymbolTable
    {
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public LayerTableRecord() => throw NotInstalled.Runtime();

        public Colors.Color Color { get; set; }
        public bool IsFrozen { get; set; }
        public bool IsHidden { get; set; }
        public bool IsLocked { get; set; }
        public bool IsOff { get; set; }
        public ObjectId LinetypeObjectId { get; set; }
    }

    public class LinetypeTable : SymbolTable
    {
    }

    public class LinetypeTableRecord : SymbolTableRecord
    {
        public LinetypeTableRecord() => throw NotInstalled.Runtime();

        public bool IsScaledToFit { get; set; }
        public int NumDashes { get; set; }
        public double PatternLength { get; set; }

        public void SetDashLengthAt(int index, double value) => throw NotInstalled.Runtime();
    }

    public class TextStyleTable : SymbolTable
    {
    }

    public class TextStyleTableRecord : SymbolTableRecord
    {
        public TextStyleTableRecord() => throw NotInstalled.Runtime();

        public string FileName { get; set; }
        public GraphicsInterface.FontDescriptor Font { get; set; }
        public bool IsShapeFile { get; set; }
        public double ObliquingAngle { get; set; }
        public double PriorSize { get; set; }
        public double TextSize { get; set; }
        public double XScale { get; set; }
    }
}
