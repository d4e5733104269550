// Stand-in for the ODA Teigha SDK (Teigha.DatabaseServices): the drawing database, object ids and collections.
// No drawing can be created, read or written without the SDK: those calls raise Teigha.Runtime.Exception.
using System.Collections;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    public class Database : DisposableWrapper
    {
        public Database(bool buildDefaultDrawing, bool noDocument) => throw NotInstalled.Runtime();

        public ObjectId BlockTableId { get; }
        public ObjectId LayerTableId { get; }
        public ObjectId LinetypeTableId { get; }
        public ObjectId TextStyleTableId { get; }
        public ObjectId LayoutDictionaryId { get; }
        public ObjectId CurrentSpaceId { get; }
        public ObjectId CurrentViewportTableRecordId { get; }
        public Point3d Extmin { get; }
        public Point3d Extmax { get; }
        public string Filename { get; }
        public bool HasUndo { get; }
        public UnitsValue Insunits { get; set; }
        public MeasurementValue Measurement { get; set; }
        public int Pdmode { get; set; }
        public double Pdsize { get; set; }
        public bool TileMode { get; set; }
        public TransactionManager TransactionManager { get; }

        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password, bool partialLoad) => throw NotInstalled.Runtime();
        public void DxfIn(string fileName, string logFilename) => throw NotInstalled.Runtime();
        public void SaveAs(string fileName, SaveType type, DwgVersion version, bool saveThumbnailImage, int dxfPrecision) => throw NotInstalled.Runtime();
        public void StartUndoRecord() => throw NotInstalled.Runtime();
        public void Undo() => throw NotInstalled.Runtime();
        public void UpdateExt(bool bExact) => throw NotInstalled.Runtime();
    }

    public struct ObjectId
    {
        public static readonly ObjectId Null = new ObjectId();

        public ObjectId(System.IntPtr id) => throw NotInstalled.Runtime();

        /// <summary>
        /// IsNull is fixed at true here, whereas the SDK reports whether the id refers to an
        /// object. The only other constructor throws, so every ObjectId this stub can hold is the
        /// default Null value anyway.
        /// </summary>
        public bool IsNull => true;

        public DBObject GetObject(OpenMode mode) => throw NotInstalled.Runtime();
        public DBObject GetObject(OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) => throw NotInstalled.Runtime();
        public DBObject Open(OpenMode mode) => throw NotInstalled.Runtime();
    }

    public class ObjectIdCollection : IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();

        public int Count => ids.Count;
        public ObjectId this[int index] => ids[index];

        public int Add(ObjectId id)
        {
            ids.Add(id);
            return ids.Count - 1;
        }

        public bool Contains(ObjectId id) => ids.Contains(id);
        public void Remove(ObjectId id) => ids.Remove(id);
        public void Clear() => ids.Clear();
        public IEnumerator<ObjectId> GetEnumerator() => ids.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => ids.GetEnumerator();
    }

    public class DBObjectCollection : List<DBObject>
    {
    }

    public class TransactionManager : RXObject
    {
        public Transaction StartTransaction() => throw NotInstalled.Runtime();
    }

    public class Transaction : DisposableWrapper
    {
        public DBObject GetObject(ObjectId id, OpenMode mode) => throw NotInstalled.Runtime();
        public void Commit() => throw NotInstalled.Runtime();
    }

    public class HostApplicationServices
    {
        public static Database WorkingDatabase
        {
            get => throw NotInstalled.Runtime();
            set => throw NotInstalled.Runtime();
        }
    }

    public class SymbolUtilityServices
    {
        public static ObjectId GetBlockModelSpaceId(Database database) => throw NotInstalled.Runtime();
        public static ObjectId GetBlockPaperSpaceId(Database database) => throw NotInstalled.Runtime();
    }

    public class LayoutManager : RXObject
    {
        public static LayoutManager Current => throw NotInstalled.Runtime();
        public string CurrentLayout { get; set; }
    }

    /// <summary>
    /// Axis-aligned extents; the default value holds no point yet.
    /// </summary>
    public struct Extents3d
    {
        private bool hasPoints;

        public Extents3d(Point3d min, Point3d max)
        {
            MinPoint = min;
            MaxPoint = max;
            hasPoints = true;
        }

        public Point3d MinPoint { get; private set; }
        public Point3d MaxPoint { get; private set; }

        public void AddPoint(Point3d p)
        {
            if (!hasPoints)
            {
                MinPoint = p;
                MaxPoint = p;
                hasPoints = true;
                return;
            }
            MinPoint = new Point3d(System.Math.Min(MinPoint.X, p.X), System.Math.Min(MinPoint.Y, p.Y), System.Math.Min(MinPoint.Z, p.Z));
            MaxPoint = new Point3d(System.Math.Max(MaxPoint.X, p.X), System.Math.Max(MaxPoint.Y, p.Y), System.Math.Max(MaxPoint.Z, p.Z));
        }

        public void TransformBy(Matrix3d m)
        {
            Point3d a = MinPoint.TransformBy(m);
            Point3d b = MaxPoint.TransformBy(m);
            MinPoint = new Point3d(System.Math.Min(a.X, b.X), System.Math.Min(a.Y, b.Y), System.Math.Min(a.Z, b.Z));
            MaxPoint = new Point3d(System.Math.Max(a.X, b.X), System.Math.Max(a.Y, b.Y), System.Math.Max(a.Z, b.Z));
        }
    }

    /// <summary>
    /// Unlike the SDK struct, this one has no constructor taking corners and no AddPoint, so
    /// MinPoint and MaxPoint always stay at the default point.
    /// </summary>
    public struct Extents2d
    {
        public Point2d MinPoint { get; }
        public Point2d MaxPoint { get; }
    }
}
