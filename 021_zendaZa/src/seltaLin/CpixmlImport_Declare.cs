namespace seltaLin {
    using selneVo;
    using fennoNor.garvotor_customComparer;
    using fennoNor.garvotor_Extensions.Generic;
    using zalroRia;
    using ObreDex;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Point = valtenia.VectorGeometry.Point;

    /// <content>This part of the class declares all <c>const</c> identifiers.</content>
    public static partial class CpixmlImport {
        #region Private Constants

        private const string ID_IDENTFIER = "ID";

        private const string REF_ID_IDENTIFIER = "refID";

        private const string ID_MAPPING_IDENTIFIER = "IDMapping";

        private const string ROOT_IDENTIFIER = "rootContainer";

        private const string VERSION_IDENTIFIER = "version";

        private const string NAME_IDENTIFIER = "name";

        private const string CONTENT_IDENTIFIER = "content";

        private const string CONTENT_SECTIONS_IDENTIFIER = "section";

        private const string CONTAINER_IDENTIFIER = "container";

        private const string CONTAINER_NAME_IDENTIFIER = "name";

        private const string COMPOSITE_IDENTIFIER = "composite";

        private const string DATA3D_IDENTIFIER = "data3D";

        private const string DATA3D_REFID_IDENTIFIER = "refID";

        private const string VALUE_TRUE = "true";

        private const string POINT_IDENTIFIER = "p";

        private const string POINT_NUMBER_IDENTIFIER = "nr";

        private const string POINT_X_IDENTFIIER = "x";

        private const string POINT_Y_IDENTFIIER = "y";

        private const string POINT_Z_IDENTFIIER = "z";

        private const string TRIANGLE_IDENTIFIER = "t";

        private const string TRIANGLE_POINT1_IDENTFIER = "p1";

        private const string TRIANGLE_POINT2_IDENTFIER = "p2";

        private const string TRIANGLE_POINT3_IDENTFIER = "p3";

        private const string FACE_IDENTIFIER = "face";

        private const string TESSELATION_IDENTIFIER = "tess";

        private const string POLYLINE_IDENTIFIER = "pl";

        private const string POLYLINE_POINTS_IDENTIFIER = "points";

        private const string POLYLINE_TYPE_IDENTIFIER = "type";

        private const string POLYLINE_LENGTH_IDENTIFIER = "length";

        private const string OBJECT_SECTION_IDENTIFIER = "objectSection";

        private const string OBJECT_DATA_SECTION_IDENTIFIER = "objectDataSection";

        private const string OBJECT_DATA_SECTION_VERSION_1_4 = "1.4";

        private const string OBJECT_DATA_SECTION_VERSION_1_5 = "1.5";

        private const string OBJECT_DATA_SECTION_VERSION_1_6 = "1.6";

        private const string OBJECT_DATA_SECTION_VERSION_1_7 = "1.7";

        private const string OBJECT3D_IDENTIFIER = "object3D";

        private const string OBJECT3D_MAT_ID_IDENTIFIER = "matID";

        private const string OBJECT3D_NAME_IDENTIFIER = "name";

        private const string MATERIAL_SECTION_IDENTIFIER = "materialSection";

        private const string MATERIAL_IDENTIFIER = "material";

        private const string MATERIAL_DIFF_IDENTIFIER = "diff";

        private const string MATERIAL_COLOR_RED_IDENTIFIER = "r";

        private const string MATERIAL_COLOR_GREEN_IDENTIFIER = "g";

        private const string MATERIAL_COLOR_BLUE_IDENTIFIER = "b";

        private const string MATERIAL_TRANSPARENCY_IDENTIFIER = "trans";

        private const string MATERIAL_TRANSPARENCY_VALUE_IDENTIFIER = "v";

        private const string MATERIAL_NAME_IDENTIFIER = "name";

        private const string MATERIAL_ID_IDENTIFIER = "ID";

        private const string ID_MAPPING_ID_REFID = "k";

        private const string ID_MAPPING_ID_VALUE = "v";

        private const string PROPERTY_VERSION_1_7 = "1.7";

        private const string PROPERTY_SECTION_IDENTIFIER = "propertySection";

        private const string PROPERTY_IDENTIFIER_1_3 = "property";

        private const string PROPERTY_DATATYPE_IDENTIFIER = "datatype";

        private const string PROPERTY_INST_IDENTIFIER_1_7 = "propInst";

        private const string PROPERTY_INST_NR_IDENTIFIER_1_7 = "nr";

        private const string PROPERTY_SET_IDENTIFIER_1_7 = "propSet";

        private const string PROPERTY_SET_SPLIT_STRING_IDENTIFIER_1_7 = " ";

        private const string GUID_DUPLICATE_PROPERTYNAME = "Guid Duplikat";

        #endregion Private Constants
    }

    /// <content>
    /// This part declares auxilary nested types such as <see cref="CpixmlImport.ObjectSection"/>
    /// and <see cref="CpixmlImport.Data3D"/> that hold the information of CPIXML data.
    /// </content>
    public static partial class CpixmlImport {
        #region Nested Types

        /// <summary>
        /// Resolves CPIXML ID strings to GUIDs. A string that already parses as a GUID (textual or
        /// base64) is taken as is; otherwise it must be an integer key of the IDMapping table.
        /// </summary>
        private sealed class IdMapper {
            #region Fields

            /// <summary>
            /// Integer key from the IDMapping table to the GUID and the exact string the file gave
            /// for it.
            /// </summary>
            private readonly Dictionary<int, (Guid guid, string uniqueString)> _mapping;

            #endregion Fields

            #region Constructors

            public IdMapper(Dictionary<int, (Guid guid, string uniqueString)> mapping) {
                // HasMapping records whether the file had an IDMapping element at all; the
                // dictionary is never null afterwards, so lookups on a file without mapping simply
                // miss.
                HasMapping = mapping != null;
                _mapping = mapping ?? new Dictionary<int, (Guid guid, string uniqueString)>();
            }

            #endregion Constructors

            #region Properties

            public bool HasMapping { get; }

            #endregion Properties

            #region Methods

            /// <summary>
            /// Convenience overload that drops the original string.
            /// </summary>
            public MappingResult TryGetGuid(string id, out Guid guid) {
                return TryGetGuid(id, out guid, out _);
            }

            /// <summary>
            /// Order matters: direct GUID parsing is tried before the integer lookup, so a mapped
            /// key that also happens to parse as a GUID is never looked up in the table. Callers
            /// test for failure with HasFlag(Error), which every failing result carries.
            /// </summary>
            public MappingResult TryGetGuid(string id, out Guid guid, out string original) {
                original = null;

                if (id == null) {
                    guid = Guid.Empty;
                    return MappingResult.Null | MappingResult.Error;
                }

                // On identity parse the original string is the input itself, so it round-trips
                // unchanged into ImportedId.
                if (Guid.TryParse(id, out guid) || TryParseBase64Guid(id, out guid)) {
                    original = id;
                    return MappingResult.Success | MappingResult.IdentityParse;
                }

                // An id that is neither a GUID nor an integer cannot be mapped; guid is left as
                // whatever the failed parses produced.
                if (!int.TryParse(id, out var intId)) {
                    return MappingResult.InvalidIntId | MappingResult.Error;
                }

                if (_mapping.TryGetValue(intId, out var result)) {
                    guid = result.guid;
                    original = result.uniqueString;
                    return MappingResult.Success | MappingResult.ByIntId;
                }

                // Integer id with no table entry, including every integer id when the file had no
                // IDMapping.
                return MappingResult.IntIdNotFound | MappingResult.Error;
            }

            #endregion Methods

            /// <summary>
            /// Flags combine a kind with Success or Error, for example Success | ByIntId or
            /// IntIdNotFound | Error, so callers test single bits rather than comparing for
            /// equality.
            /// </summary>
            [Flags]
            public enum MappingResult {
                Undefined = 0,

                Success = 0x01,

                ByIntId = 0x02,

                InvalidIntId = 0x04,

                IntIdNotFound = 0x08,

                IdentityParse = 0x10,

                Null = 0x20,

                Error = 0x40,
            }
        }

        /// <summary>
        /// Shared view of the meta data of one object3D, implemented by ObjectInfo and forwarded by
        /// Object3D.
        /// </summary>
        private interface IObjectInfo {
            #region Properties

            Guid ObjectGuid { get; }

            string OriginalId { get; }

            Guid MaterialGuid { get; }

            string ObjectName { get; }

            IVolumeObjectItemGroup Group { get; }

            IVolumeObjectStorageItemContainer_VolumeObject3DAddable Container { get; }

            bool BadGuid { get; }

            HashSet<PropertyBase> Properties { get; }

            TriangulationContainer Triangulation { get; }

            #endregion Properties
        }

        /// <summary>
        /// The <c>ObjectInfo</c> class (abstractly) represents an element <c>object3D</c> in CPIXML. It is something that could be materialized into a
        /// <c>Volume</c>.
        /// </summary>
        /// <remarks>No invariants.</remarks>
        public class ObjectInfo : IObjectInfo {
            #region Constructors

            /// <param name="matId">Guid of the corresponding material. Will be overriden by the corresponding material section.</param>
            /// <param name="name">Name of the corresponding volume. UI-Data, no valueable information for calculation.</param>
            /// <param name="guid">The guid of the volume that is described from this data.</param>
            /// <param name="originalId">The id of the volume as written in the CPIXML file.</param>
            /// <param name="group">The group that determines the path in the Proje/GFO3D tree.</param>
            /// <param name="container">The optional container class.</param>
            /// <param name="badGuid">Specifies if the guid is bad.</param>
            public ObjectInfo(
                Guid matId,
                string name,
                Guid guid,
                string originalId,
                IVolumeObjectItemGroup group,
                IVolumeObjectStorageItemContainer_VolumeObject3DAddable container,
                bool badGuid) {
                // An empty material GUID means no material; see NoMaterial.
                MaterialGuid = matId;
                ObjectName = name ?? throw new ArgumentNullException(nameof(name));
                Group = group ?? throw new ArgumentNullException(nameof(group));
                Container = container;

                // Filled only later through the volume object that takes ownership of this
                // container, not by the parser.
                Triangulation = new TriangulationContainer();

                ObjectGuid = guid;

                OriginalId = originalId;

                BadGuid = badGuid;

                // Properties are deduplicated by type and name, so a second property with the same
                // type and name is dropped by HashSet.Add and UnionWith.
                Properties = new HashSet<PropertyBase>(PropertyTypeAndNameEquality.Instance);
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Gets the Volumes Guid.
            /// </summary>
            public Guid ObjectGuid { get; private set; }

            /// <summary>
            /// Gets the GUID of the material of the volume.
            /// </summary>
            public Guid MaterialGuid { get; private set; }

            /// <summary>
            /// Gets the name of the volume object.
            /// </summary>
            public string ObjectName { get; private set; }

            /// <summary>
            /// Gets the group that specifies the 'nesting position' (GFO3D path) of the volume.
            /// </summary>
            public IVolumeObjectItemGroup Group { get; private set; }

            /// <summary>
            /// Gets the container this volume item is supposed to be added to.
            /// </summary>
            public IVolumeObjectStorageItemContainer_VolumeObject3DAddable Container { get; private set; }

            /// <summary>
            /// Gets a value indicating whether the guid is bad (can be recognized)
            /// </summary>
            public bool BadGuid { get; private set; }

            /// <summary>
            /// Gets or sets properties of the volume that this instance describes.
            /// </summary>
            public HashSet<PropertyBase> Properties { get; }

            /// <summary>
            /// Gets the <see cref="TriangulationContainer"/> object that acts as a data store for triangles.
            /// </summary>
            public TriangulationContainer Triangulation { get; }

            /// <summary>
            /// Gets a value indicating whether this volume's material is undefined.
            /// </summary>
            public bool NoMaterial => MaterialGuid == Guid.Empty;

            /// <summary>
            /// Gets a string presuming to describe the exact path of GUOs that we take to the given volume.
            /// </summary>
            public string OriginalId { get; private set; }

            #endregion Properties
        }
        #endregion Nested Types

        #region Nested Types

        /// <summary>
        /// Result of parsing objectSection: global translation, materials and the ObjectInfo per
        /// object GUID, plus the group under which everything was imported.
        /// </summary>
        private sealed class ObjectSection {
            #region Fields

            private readonly Point _vTrans;

            /// <summary>
            /// Stores materials the CPIXML file is linked with by their GUID.
            /// </summary>
            private readonly Dictionary<Guid, GARVOTORMaterial> _materials;

            /// <summary>
            /// Maps the ID in the CPIXML file (might be shorter than guid) to <c>ObjectInfo</c> objects.
            /// </summary>
            private readonly Dictionary<Guid, ObjectInfo> _protoObjects;

            #endregion Fields

            #region Constructors

            public ObjectSection(
                Point vTrans,
                Dictionary<Guid, GARVOTORMaterial> materials,
                Dictionary<Guid, ObjectInfo> protoObjects,
                VolumeObjectItemGroup importRoot) {
                _vTrans = vTrans ?? throw new ArgumentNullException(nameof(vTrans));
                _materials = materials ?? throw new ArgumentNullException(nameof(materials));
                _protoObjects = protoObjects ?? throw new ArgumentNullException(nameof(protoObjects));

                ImportRoot = importRoot;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// Returns a copy so callers that add this point to coordinates cannot alter the stored
            /// translation.
            /// </summary>
            public Point VTrans => _vTrans.DeepCopy();

            public IReadOnlyDictionary<Guid, GARVOTORMaterial> Materials => _materials;

            public IReadOnlyDictionary<Guid, ObjectInfo> ProtoObjects => _protoObjects;

            /// <summary>
            /// May be used to remove empty groups after import; set by the root container
            /// processing.
            /// </summary>
            public VolumeObjectItemGroup ImportRoot { get; }

            #endregion Properties
        }
        #endregion Nested Types

        #region Nested Types

        /// <summary>
        /// Geometry of one data3D element; which lists are non-null depends on Type.
        /// </summary>
        private interface IData3D {
            #region Properties

            /// <summary>
            /// Gets the point objects that this volume object was parsed from; represents the CPIXML "data3D" element.
            /// </summary>
            IReadOnlyDictionary<int, TriangulationPoint> Points { get; }

            /// <summary>
            /// Gets the triangle list of this object.
            /// </summary>
            IReadOnlyList<valtenia.VectorGeometry.Triangle> Triangles { get; }

            IReadOnlyList<TriangulationPoint> PolyLine { get; }

            IReadOnlyList<Face> Faces { get; }

            Guid Guid { get; }

            ObjectData3DType Type { get; }

            #endregion Properties
        }
        /// <summary>
        /// None is rejected by the Data3D constructor; it only serves as the default value.
        /// </summary>
        private enum ObjectData3DType {
            None,
            Point,
            PolyLine,
            Triangulation
        }
        /// <summary>
        /// Geometry of one data3D element. Triangle and face lists exist only for Triangulation,
        /// the polygon list only for PolyLine; for other types those properties return null.
        /// </summary>
        private sealed class Data3D : IData3D {
            #region Fields

            private readonly List<valtenia.VectorGeometry.Triangle> _triangles;
            private readonly List<Face> _faces;
            private readonly List<TriangulationPoint> _polygon;

            #endregion Fields

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="Data3D"/> class.
            /// </summary>
            /// <param name="guid">The GUID of the corresponding volume.</param>
            /// <param name="points">A readonly collection of the trianlges' points as defined by CPIXML 1.6+.</param>
            /// <param name="type">The type of this data object, since the classes must not implement identity classes such as point, but they are classified through this parameter.</param>
            public Data3D(Guid guid, IReadOnlyDictionary<int, TriangulationPoint> points, ObjectData3DType type) {
                Guid = guid;
                Type = type;
                // Copies the dictionary so later changes to the caller's point dictionary do not
                // reach this instance.
                Points = points.ToDictionary(kv => kv.Key, kv => kv.Value).AsReadOnly();

                switch (type) {
                    case ObjectData3DType.Triangulation:
                        _triangles = new List<valtenia.VectorGeometry.Triangle>();
                        _faces = new List<Face>();
                        break;

                    case ObjectData3DType.PolyLine:
                        _polygon = new List<TriangulationPoint>();
                        break;

                    case ObjectData3DType.Point:
                        break;

                    default:
                        throw new ArgumentException("Unspecified type of IData3D.");
                }
            }

            /// <summary>
            /// A single-point data3D; the point number is kept as its key.
            /// </summary>
            public Data3D(Guid guid, int index, TriangulationPoint point)
                : this(guid, new Dictionary<int, TriangulationPoint>() { [index] = point }, ObjectData3DType.Point) {
            }

            #endregion Constructors

            #region Properties

            public IReadOnlyDictionary<int, TriangulationPoint> Points { get; }

            public IReadOnlyList<valtenia.VectorGeometry.Triangle> Triangles => _triangles?.AsReadOnly();

            public IReadOnlyList<TriangulationPoint> PolyLine => _polygon?.AsReadOnly();

            public IReadOnlyList<Face> Faces => _faces?.AsReadOnly();

            public Guid Guid { get; }

            public ObjectData3DType Type { get; }

            #endregion Properties

            #region Methods

            /// <summary>
            /// Only valid for PolyLine instances; appends vertices in the given order. Always
            /// returns true.
            /// </summary>
            public bool AddPolygonVertices(params TriangulationPoint[] points) {
                if (points == null) {
                    throw new ArgumentNullException(nameof(points));
                }

                if (Type != ObjectData3DType.PolyLine) {
                    throw new InvalidOperationException("Cannot extend a triangulation by polygon points.");
                }

                _polygon.AddRange(points);

                return true;
            }

            /// <summary>
            /// Only valid for Triangulation instances. Always returns true.
            /// </summary>
            public bool AddTrianglulation(valtenia.VectorGeometry.Triangle triangle) {
                if (triangle == null) {
                    throw new ArgumentNullException(nameof(triangle));
                }

                if (Type != ObjectData3DType.Triangulation) {
                    throw new InvalidOperationException("Cannot extend a polyline by triangles.");
                }

                _triangles.Add(triangle);

                return true;
            }

            /// <summary>
            /// Only valid for Triangulation instances; face triangles are resolved later through
            /// GetAllTriangles.
            /// </summary>
            public bool AddTrianglulation(Face face) {
                if (face == null) {
                    throw new ArgumentNullException(nameof(face));
                }

                if (Type != ObjectData3DType.Triangulation) {
                    throw new InvalidOperationException("Cannot extend a triangulation by a face.");
                }

                _faces.Add(face);

                return true;
            }
            #endregion Methods
        }

        /// <summary>
        /// A <c>Object3D</c> object is an intermediate result of the process
        /// of transforming the data from a CPIXML file into Ingenieur CAD's internal structures.
        /// </summary>
        /// <remarks>
        /// It is necessary to gather the infomations about what volume objects (<see cref="ObjectInfo"/>)
        /// and the relevant triangulation data (<see cref="Data3D"/>)
        /// to use in the final conversion (creating a <c>VolumeObject3D</c> from this <c>Object3D</c> object).
        /// It is modeled as a class to retain shared semantics.
        /// </remarks>
        private sealed class Object3D : IObjectInfo, IData3D {
            #region Fields

            private readonly IObjectInfo _info;
            private readonly IData3D _data3D;

            #endregion Fields

            #region Constructors

            /// <summary>
            /// Pairs an object3D with the data3D whose GUID matched its ObjectGuid.
            /// </summary>
            public Object3D(IObjectInfo objectInfo, IData3D data3D) {
                _info = objectInfo ?? throw new ArgumentNullException(nameof(objectInfo));
                _data3D = data3D ?? throw new ArgumentNullException(nameof(data3D));
            }

            #endregion Constructors

            #region Properties

            public Guid ObjectGuid => _info.ObjectGuid;

            public Guid MaterialGuid => _info.MaterialGuid;

            public string ObjectName => _info.ObjectName;

            public IVolumeObjectItemGroup Group => _info.Group;

            public IVolumeObjectStorageItemContainer_VolumeObject3DAddable Container => _info.Container;

            public bool BadGuid => _info.BadGuid;

            public HashSet<PropertyBase> Properties => _info.Properties;

            public TriangulationContainer Triangulation => _info.Triangulation;

            public IReadOnlyDictionary<int, TriangulationPoint> Points => _data3D.Points;

            public IReadOnlyList<valtenia.VectorGeometry.Triangle> Triangles => _data3D.Triangles;

            public IReadOnlyList<TriangulationPoint> PolyLine => _data3D.PolyLine;

            public Guid Guid => _data3D.Guid;

            public ObjectData3DType Type => _data3D.Type;

            public IReadOnlyList<Face> Faces => _data3D.Faces;

            public string OriginalId => _info.OriginalId;

            #endregion Properties

            #region Methods

            /// <summary>
            /// Loose triangles first, then every face's triangles including polygon tesselations.
            /// Throws if called on a non-triangulation, since Triangles and Faces are null there.
            /// </summary>
            public IEnumerable<valtenia.VectorGeometry.Triangle> GetAllTriangles() {
                return _data3D.Triangles.Concat(_data3D.Faces.SelectMany(f => f.GetAllTriangles()));
            }
            #endregion Methods
        }

        /// <summary>
        /// Splits the joined objects by geometry type. Adding to a dictionary throws on a duplicate
        /// data3D GUID within one type.
        /// </summary>
        private sealed class ObjectDataSection {
            #region Constructors

            public ObjectDataSection(IEnumerable<Object3D> mixedData3d) {
                if (mixedData3d == null) {
                    throw new ArgumentNullException(nameof(mixedData3d));
                }

                var points = new Dictionary<Guid, Object3D>();
                var polylines = new Dictionary<Guid, Object3D>();
                var triangulations = new Dictionary<Guid, Object3D>();

                foreach (var proto in mixedData3d) {
                    switch (proto.Type) {
                        case ObjectData3DType.PolyLine:
                            polylines.Add(proto.Guid, proto);
                            break;
                        case ObjectData3DType.Triangulation:
                            triangulations.Add(proto.Guid, proto);
                            break;
                        case ObjectData3DType.Point:
                            points.Add(proto.Guid, proto);
                            break;

                        default:
                            throw new InvalidOperationException();
                    }
                }

                PolyLines = new ReadOnlyDictionary<Guid, Object3D>(polylines);
                Triangulations = new ReadOnlyDictionary<Guid, Object3D>(triangulations);
                StandAlonePoints = new ReadOnlyDictionary<Guid, Object3D>(points);
            }

            #endregion Constructors

            #region Properties

            public IReadOnlyDictionary<Guid, Object3D> StandAlonePoints { get; }

            public IReadOnlyDictionary<Guid, Object3D> PolyLines { get; }

            public IReadOnlyDictionary<Guid, Object3D> Triangulations { get; }

            #endregion Properties
        }

        /// <summary>
        /// A CPIXML face: plain triangles plus polygons that each carry their own tesselation.
        /// </summary>
        private sealed class Face {
            private readonly List<valtenia.VectorGeometry.Triangle> _triangles;
            private readonly List<FacePolygon> _polygons;

            public Face() {
                _triangles = new List<valtenia.VectorGeometry.Triangle>();
                _polygons = new List<FacePolygon>();
            }

            public IReadOnlyList<valtenia.VectorGeometry.Triangle> RawTriangles => _triangles.AsReadOnly();

            public IReadOnlyList<FacePolygon> FacePolygons => _polygons.AsReadOnly();

            public void Add(valtenia.VectorGeometry.Triangle triangle) {
                if (triangle == null) {
                    throw new ArgumentNullException(nameof(triangle));
                }

                _triangles.Add(triangle);
            }

            public void Add(FacePolygon polygon) {
                if (polygon == null) {
                    throw new ArgumentNullException(nameof(polygon));
                }

                _polygons.Add(polygon);
            }

            /// <summary>
            /// Raw triangles followed by all polygon tesselations; the polygon outlines themselves
            /// add no triangles.
            /// </summary>
            public IEnumerable<valtenia.VectorGeometry.Triangle> GetAllTriangles() {
                return _triangles.Concat(_polygons.SelectMany(p => p.Tesselation));
            }
        }

        /// <summary>
        /// A face polygon outline together with the triangles that replace it in the volume.
        /// </summary>
        private sealed class FacePolygon {
            public FacePolygon(
                IEnumerable<TriangulationPoint> polygon,
                IEnumerable<valtenia.VectorGeometry.Triangle> tesselation) {
                if (polygon == null) {
                    throw new ArgumentNullException(nameof(polygon));
                }

                if (tesselation == null) {
                    throw new ArgumentNullException(nameof(tesselation));
                }

                // Both inputs are copied, so later changes to the source sequences have no effect.
                Polygon = polygon.ToList().AsReadOnly();
                Tesselation = tesselation.ToList().AsReadOnly();
            }

            /// <summary>
            /// Gets the triangulation serving as a replacement of this CPIXML face polygon, which could not be treated as a triangle strip
            /// since several tesselated parts could be connected...
            /// </summary>
            /// <remarks>
            /// Example: In CAD, please extrude a closed box from top-most polygon and save as CPIXML.
            /// Result: face contains 40 triangles, forming the top and vertical lateral faces, but no face containing the bottom polygon.
            /// </remarks>
            public IReadOnlyList<valtenia.VectorGeometry.Triangle> Tesselation { get; }

            /// <summary>
            /// Gets a polygon describing the outline (rim) of the polygonalfaced <see cref="FacePolygon"/>.
            /// </summary>
            public IReadOnlyList<TriangulationPoint> Polygon { get; }
        }
        #endregion Nested Types
    }
}
