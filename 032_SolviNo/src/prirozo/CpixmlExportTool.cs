/*
 * Builds an in-memory tree of parts, volumes and instanced meshes that carry typed properties, and
 * writes it as an XML document with an object section, a property section and a 3D geometry
 * section. Callers create root parts with NewRoot and fill them with child parts, volumes and
 * instanced meshes; volumes hold deduplicated points and triangles that refer to 1-based point
 * IDs. Output first numbers parts, geometries and materials depth-first from one shared counter,
 * then computes minimum-corner origins bottom-up. It then writes the materials, the nested
 * container tree, a flat property list and per-volume vertex and triangle lists. Only volumes
 * reach the object and geometry sections, so instanced meshes appear in the file only after
 * ConvertInstancedMeshes has turned them into volumes.
 */
using System;
using solvino.drareTra;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using solsaBex;
using solvino.solsaBex;
using solvino.lorlaZa;
using fennoNor.garvotor_customComparer;
using fennoNor.Extensions.Generic;
using System.Xml.Linq;
using SharpDX;
using HelixToolkit.Wpf.SharpDX;
using static solvino.Einheiten;
using System.Windows.Media.Media3D;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Point = valtenia.VectorGeometry.Point;
using Triangle = valtenia.VectorGeometry.Triangle;
using MeshGeometry3D = HelixToolkit.Wpf.SharpDX.MeshGeometry3D;
using Transform3D = System.Windows.Media.Media3D.Transform3D;


namespace prirozo
{

    /// <summary>
    /// Owns the root parts and all numbering state for one export. Parts, geometries and materials
    /// reach the tool through Owner and draw their reference IDs from the shared counter here.
    /// </summary>
    public class CpixmlExportTool
    {
        public const string TYPE_HINT_NAME = "Typerkennung";


        /// <summary>
        /// Single running counter for every RefID in the document: parts, volumes, instanced
        /// meshes, materials and the two outer containers. It only grows; Clear is the only place
        /// that resets it to zero.
        /// </summary>
        private int _refIdCounter;


        /// <summary>
        /// Maps each material object to the RefID it received the first time a geometry used it.
        /// WritePartMaterial emits one Material element per entry, and Object elements point back
        /// to these IDs through MaterialRef.
        /// </summary>
        private readonly Dictionary<ObreDex.GARVOTORMaterial, int> _materialDictionary = new Dictionary<ObreDex.GARVOTORMaterial, int>();
        /// <summary>
        /// Cache of generated fallback materials keyed by System.Drawing.Color, so repeated
        /// requests for the same colour share one material and therefore one RefID.
        /// </summary>
        private readonly Dictionary<Color, ObreDex.GARVOTORMaterial> _tempMaterials = new Dictionary<Color, ObreDex.GARVOTORMaterial>();
        /// <summary>
        /// RefID to GUID table that becomes the sorted global-ID list in the output. Entries are
        /// added with Dictionary.Add, so a RefID can be registered only once.
        /// </summary>
        private readonly Dictionary<int, Guid> _connectionGlobalID = new Dictionary<int, Guid>();

        /// <summary>
        /// Top-level parts. They are added only through NewRoot and removed only by RemoveEmpty or
        /// Clear.
        /// </summary>
        private readonly List<Part> _roots;

        /// <summary>
        /// The mask is only stored. It is handed on unchanged to the tool that Copy creates.
        /// </summary>
        public CpixmlExportTool(IOzMask mask)
        {
            this.Mask = mask;
            this._roots = new List<Part>();
        }

        /// <summary>
        /// Read-only view over the live root list, so callers see later additions but cannot add
        /// roots except through NewRoot.
        /// </summary>
        public IReadOnlyList<Part> Roots => this._roots.AsReadOnly();

        /// <summary>
        /// Text formatting shared by the writers below, so that numbers and timestamps look the
        /// same regardless of where they are written.
        /// </summary>
        public static class FormatHelper
        {

            /// <summary>
            /// Produces year/month/dayThour:minute:second with every part after the year padded to
            /// two digits, so month 3 becomes "03". PerformOutput builds the same layout inline for
            /// its timestamp attribute.
            /// </summary>
            public static string GetDateString(DateTime date)
            {
                StringBuilder strValue = new StringBuilder();

                strValue.Append(date.Year.ToString() + "/" +
                                string.Format("{0:00}", date.Month) + "/" +
                                string.Format("{0:00}", date.Day) + "T" +
                                string.Format("{0:00}", date.Hour) + ":" +
                                string.Format("{0:00}", date.Minute) + ":" +
                                string.Format("{0:00}", date.Second));

                return strValue.ToString();
            }

            /// <summary>
            /// Formats with the current culture's default double format and then swaps a decimal
            /// comma for a dot. With a comma-decimal culture, 1234.5 first becomes "1234,5" and is
            /// written as "1234.5". The default format adds no digit grouping, so the only comma
            /// that can appear is the decimal separator. Very small or large values keep exponent
            /// notation, such as "1E-05".
            /// </summary>
            public static string GetValueString(double value)
            {
                return value.ToString().Replace(',', '.');
            }
        }

        /// <summary>
        /// Passed on unchanged to copies; nothing in this class reads it.
        /// </summary>
        public IOzMask Mask { get; }


        /// <summary>
        /// Component-wise minimum over all root origins. SetTranslationOrigins sets it, and
        /// PerformOutput hands it to the offset to build the coordinate transform.
        /// </summary>
        public Point Origin
        {
            get; private set;
        }

        /// <summary>
        /// Deep-copies every root into a fresh tool and then numbers the copy and computes its
        /// origins right away. The material dictionary is not carried over. It is rebuilt by
        /// CalculateIdStructure from the materials the copied geometries still reference, so the
        /// copy can number them differently from the source. With no roots, SetTranslationOrigins
        /// throws from Min.
        /// </summary>
        public CpixmlExportTool Copy()
        {
            CpixmlExportTool copy = new CpixmlExportTool(this.Mask);
            foreach (var part in this._roots)
            {
                // CopyTo(tool) registers the new part as a root of the copy through NewRoot, so
                // the return value is not needed here.
                var copiedPart = part.CopyTo(copy);
            }

            // Must run before SetTranslationOrigins on a copy only in the sense that both leave
            // the copy ready to write. PerformOutput will still number the tree again from the
            // current counter value.
            copy.CalculateIdStructure();
            copy.SetTranslationOrigins();

            return copy;
        }

        /// <summary>
        /// Pre-increments, so the first ID handed out after construction or Clear is 1.
        /// </summary>
        private int GetNextID()
        {
            this._refIdCounter++;

            return this._refIdCounter;
        }

        /// <summary>
        /// Returns true only when the material is new and has just received an ID, which tells the
        /// caller to record its GUID as well. A known material returns false with its stored ID,
        /// and null returns false with -1. New IDs come from the same counter as entity IDs, so
        /// material and entity RefIDs interleave.
        /// </summary>
        private bool AddOrGetID(ObreDex.GARVOTORMaterial material, out int id)
        {
            if (material == null)
            {
                id = -1;
                return false;
            }

            // TryGetValue has already filled id with the stored RefID, which the caller uses as
            // MaterialRef.
            if (this._materialDictionary.TryGetValue(material, out id))
                return false;

            // Same steps as GetNextID, inlined here so the material is stored under the freshly
            // incremented value.
            this._refIdCounter++;
            this._materialDictionary.Add(material, this._refIdCounter);
            id = this._refIdCounter;

            return true;
        }

        /// <summary>
        /// Lazy projection of mesh positions to points whose LocalPointID is the position's 0-based
        /// index in the mesh.
        /// </summary>
        public static IEnumerable<PointCpi> GetCpiPoints(MeshGeometry3D mesh)
        {
            return mesh.Positions.Select((p, index) => new PointCpi(p.X, p.Y, p.Z, index));
        }

        /// <summary>
        /// Reads the index buffer in groups of three and shifts each index by one, so indices
        /// [0,1,2, 2,1,3] give triangles (1,2,3) and (3,2,4). This matches the 1-based point IDs
        /// that volumes use. TriangleIndices.Count is expected to be a multiple of three.
        /// </summary>
        public static IEnumerable<TriangleCpi> GetCpiTriangles(MeshGeometry3D mesh)
        {
            for (int i = 0; i < mesh.TriangleIndices.Count; i += 3)
            {
                yield return new TriangleCpi(1 + mesh.TriangleIndices[i], 1 + mesh.TriangleIndices[i + 1], 1 + mesh.TriangleIndices[i + 2]);
            }
        }

        /// <summary>
        /// Base for the exportable properties: a name, an optional prefix and an optional unit,
        /// plus type-specific value and type strings supplied by the four sealed-by-use subclasses
        /// below.
        /// </summary>
        public abstract class PropertyBaseCpixml
        {
            public PropertyBaseCpixml(string name, string prefix, string unit)
            {
                this.Name = name;
                this.Prefix = prefix;
                this.Unit = unit;
            }

            /// <summary>
            /// Identity used by every Entity.PropertySet: the raw Name and the CLR value type, with
            /// prefix and value ignored. A string "Len" and a double "Len" can therefore coexist,
            /// while a second double "Len" counts as a duplicate.
            /// </summary>
            public static IEqualityComparer<PropertyBaseCpixml> TypeAndNameEquality =>
                ProxyEqualityComparer.Create<PropertyBaseCpixml, (string Name, Type PropertyType)>(p => (p.Name, p.PropertyType));

            /// <summary>
            /// The prefix is applied only once. With prefix "X_", the name "Len" becomes "X_Len",
            /// while "x_Len" stays as it is because the prefix check ignores case. A null prefix
            /// leaves the name unchanged.
            /// </summary>
            public string CombinedName => this.Prefix == null ? this.Name :
                                          this.Name.StartsWith(this.Prefix, StringComparison.InvariantCultureIgnoreCase) ? this.Name :
                                          this.Prefix + this.Name;

            /// <summary>
            /// Second half of the identity key used by TypeAndNameEquality and GetUniqueProperties.
            /// </summary>
            public abstract Type PropertyType { get; }

            public string Name { get; }
            public string Unit { get; }
            public string Prefix { get; }

            /// <summary>
            /// Converts back to the tool's own property type. The subclasses build the name by
            /// plain Prefix + Name concatenation, without the CombinedName check; a null prefix
            /// adds nothing because string concatenation treats null as empty.
            /// </summary>
            public abstract selneVo.PropertyBase ToGarvotorProperty();
            /// <summary>
            /// Maps a tool property to the matching subclass by its runtime type. Integer, double,
            /// boolean and string are supported. Any other type returns false with a null result
            /// instead of throwing; only a null input throws.
            /// </summary>
            public static bool TryConvertFromToolProperty(selneVo.PropertyBase toolProp, out PropertyBaseCpixml cpixmlProp, string prefix)
            {
                if (toolProp == null) throw new ArgumentNullException(nameof(toolProp));

                string name = toolProp.Name;
                // Only properties that implement the unit interface contribute a unit; for all
                // others the unit stays null and no Label is written.
                string unit = (toolProp as selneVo.IPropertyWithUnit)?.Unit;
                switch (toolProp)
                {
                    case selneVo.PropertyInteger intProp:
                        cpixmlProp = new PropertyIntegerCpixml(name, intProp.Value, prefix, unit);
                        break;
                    case selneVo.PropertyDouble doubleProp:
                        cpixmlProp = new PropertyDoubleCpixml(name, doubleProp.Value, prefix, unit);
                        break;
                    case selneVo.PropertyBoolean boolProp:
                        cpixmlProp = new PropertyBoolCpixml(name, boolProp.Value, prefix);
                        break;
                    case selneVo.PropertyString strProp:
                        cpixmlProp = new PropertyStringCpixml(name, strProp.Value, prefix, unit);
                        break;
                    // Unsupported property types are reported to the caller rather than converted
                    // to a string representation.
                    default:
                        cpixmlProp = null;
                        return false;
                }

                return true;
            }
            /// <summary>
            /// The base returns an empty value and an empty type. Each concrete subclass overrides
            /// both.
            /// </summary>
            public virtual string GetValueString()
            {
                return string.Empty;
            }

            public virtual string GetTypeString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Appends one Property element whose RefID is the owning entity's LocalID, not an ID
            /// of the property itself. Several properties therefore share one RefID, and that RefID
            /// is valid only after CalculateIdStructure has numbered the owner.
            /// </summary>
            public void WriteProperty(int refID, XElement xmlPropertySection)
            {
                XElement xmlProperty = new XElement("Property",
                    new XAttribute("RefID", refID.ToString()),
                    new XAttribute("Name", this.CombinedName),
                    new XAttribute("Type", this.GetTypeString()),
                    this.GetValueString());

                // The unit goes into the Label attribute only when it has visible characters;
                // null, empty or whitespace units leave the attribute out.
                if (!string.IsNullOrWhiteSpace(this.Unit))
                {
                    xmlProperty.SetAttributeValue("Label", this.Unit);
                }

                xmlPropertySection.Add(xmlProperty);
            }

            /// <summary>
            /// Entity.Assign and the unique-property query use this to give every entity its own
            /// property instances.
            /// </summary>
            public abstract PropertyBaseCpixml Clone();

            public override string ToString() => this.Name;
        }

        public class PropertyStringCpixml : PropertyBaseCpixml
        {
            public string Value { get; }

            public override Type PropertyType => typeof(string);

            public PropertyStringCpixml(string name, string val, string prefix, string unit = null) : base(name, prefix, unit)
            {
                this.Value = val;
            }

            public override string GetValueString()
            {
                return this.Value;
            }

            public override string GetTypeString()
            {
                return "String";
            }

            /// <summary>
            /// Uses plain Prefix + Name, unlike the CombinedName written to XML.
            /// </summary>
            public override selneVo.PropertyBase ToGarvotorProperty()
            {
                return new selneVo.PropertyString(this.Prefix + this.Name, this.Value);
            }

            public override PropertyBaseCpixml Clone()
            {
                return new PropertyStringCpixml(Name, Value, Prefix, Unit);
            }
        }

        public class PropertyDoubleCpixml : PropertyBaseCpixml
        {
            public double Value { get; }

            public override Type PropertyType => typeof(double);

            public PropertyDoubleCpixml(string name, double val, string prefix, string unit) : base(name, prefix, unit)
            {
                this.Value = val;
            }

            /// <summary>
            /// Formatting goes through FormatHelper, so the value text matches the vertex
            /// coordinates in the geometry section.
            /// </summary>
            public override string GetValueString()
            {
                //toString bei double ist mist, das Kommastellen und Komma muss man custommen.
                //die Zahl muss mit einem Punkt als Komma getrennt werden. Ich hoffe, mann kann, exponentialzahlen einfach als zahl schreiben.
                return CpixmlExportTool.FormatHelper.GetValueString(this.Value);
            }

            public override string GetTypeString()
            {
                return "Double";
            }

            public override selneVo.PropertyBase ToGarvotorProperty()
            {
                return new selneVo.PropertyDouble(this.Prefix + this.Name, this.Value);
            }

            public override PropertyBaseCpixml Clone()
            {
                return new PropertyDoubleCpixml(Name, Value, Prefix, Unit);
            }
        }

        public class PropertyBoolCpixml : PropertyBaseCpixml
        {
            public bool Value { get; }

            public override Type PropertyType => typeof(bool);

            public PropertyBoolCpixml(string name, bool value, string prefix) : base(name, prefix, null)
            {
                this.Value = value;
            }

            /// <summary>
            /// bool.ToString writes "True" or "False" with a capital first letter.
            /// </summary>
            public override string GetValueString()
            {
                return this.Value.ToString();
            }

            public override string GetTypeString()
            {
                return "Boolean";
            }

            public override selneVo.PropertyBase ToGarvotorProperty()
            {
                return new selneVo.PropertyBoolean(this.Prefix + this.Name, this.Value);
            }

            public override PropertyBaseCpixml Clone()
            {
                return new PropertyBoolCpixml(Name, Value, Prefix);
            }
        }

        public class PropertyIntegerCpixml : PropertyBaseCpixml
        {
            public int Value { get; }

            public override Type PropertyType => typeof(int);

            public PropertyIntegerCpixml(string name, int value, string prefix, string unit) : base(name, prefix, unit)
            {
                this.Value = value;
            }

            public override string GetValueString()
            {
                return this.Value.ToString();
            }

            public override string GetTypeString()
            {
                return "Integer";
            }

            public override selneVo.PropertyBase ToGarvotorProperty()
            {
                return new selneVo.PropertyInteger(this.Prefix + this.Name, this.Value);
            }

            public override PropertyBaseCpixml Clone()
            {
                return new PropertyIntegerCpixml(Name, Value, Prefix, Unit);
            }
        }

        /// <summary>
        /// Vertex of a volume. LocalPointID is the 1-based index used by triangles, while equality
        /// and hashing use only the coordinates. A HashSet of these therefore stores each position
        /// once and keeps the ID of whichever point arrived first.
        /// </summary>
        public class PointCpi : Point, IEquatable<PointCpi>
        {
            public PointCpi(double x, double y, double z, int localID) : base()
            {
                this.X = x;
                this.Y = y;
                this.Z = z;
                this.LocalPointID = localID;
            }

            public int LocalPointID { get; }

            /// <summary>
            /// Exact double comparison, so two points that differ only by rounding noise are
            /// treated as distinct vertices.
            /// </summary>
            public bool Equals(PointCpi other)
            {
                if (other == null) return false;
                if (ReferenceEquals(other, this)) return true;
                if (this.X != other.X) return false;
                if (this.Y != other.Y) return false;
                if (this.Z != other.Z) return false;
                return true;
            }

            public override bool Equals(object obj)
            {
                if (obj is PointCpi point)
                    return this.Equals(point);

                return false;
            }

            /// <summary>
            /// Hashes the same three coordinates that Equals compares, so points that compare equal
            /// also hash equal.
            /// </summary>
            public override int GetHashCode()
            {
                return (this.X, this.Y, this.Z).GetHashCode();
            }

            /// <summary>
            /// Shifts the point in place by adding the given vector's coordinates.
            /// </summary>
            public void Translate(Point point)
            {
                this.X += point.X;
                this.Y += point.Y;
                this.Z += point.Z;
            }

            /// <summary>
            /// Keeps the LocalPointID, so triangles copied alongside the point still refer to the
            /// same vertex.
            /// </summary>
            public PointCpi Clone()
            {
                return new PointCpi(this.X, this.Y, this.Z, this.LocalPointID);
            }
        }

        /// <summary>
        /// Triangle given by three point IDs with an optional colour; Color.Empty means uncoloured.
        /// </summary>
        public class TriangleCpi : IEquatable<TriangleCpi>
        {
            public TriangleCpi(int v1Id, int v2Id, int v3Id)
            {
                this.Vertex1Id = v1Id;
                this.Vertex2Id = v2Id;
                this.Vertex3Id = v3Id;
                Color = Color.Empty;
            }
            public TriangleCpi(int v1Id, int v2Id, int v3Id, Color color)
            {
                this.Vertex1Id = v1Id;
                this.Vertex2Id = v2Id;
                this.Vertex3Id = v3Id;
                this.Color = color;
            }

            public int Vertex1Id { get; }
            public int Vertex2Id { get; }
            public int Vertex3Id { get; }
            public Color Color { get; set; }

            /// <summary>
            /// Lets callers write var (a, b, c) = triangle to take the three vertex IDs.
            /// </summary>
            public void Deconstruct(out int V1ID, out int V2ID, out int V3ID)
            {
                V1ID = this.Vertex1Id;
                V2ID = this.Vertex2Id;
                V3ID = this.Vertex3Id;
            }
            /// <summary>
            /// Compares vertex IDs in order; the colour is not part of equality or the hash.
            /// (1,2,3) and (2,3,1) are different triangles.
            /// </summary>
            public bool Equals(TriangleCpi other)
            {
                return (this.Vertex1Id, this.Vertex2Id, this.Vertex3Id)
                    .Equals((other.Vertex1Id, other.Vertex2Id, other.Vertex3Id));
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                if (ReferenceEquals(obj, this))
                    return true;

                if (obj is TriangleCpi other)
                    return this.Equals(other);

                return false;
            }

            public override int GetHashCode()
            {
                return (this.Vertex1Id, this.Vertex2Id, this.Vertex3Id).GetHashCode();
            }

            /// <summary>
            /// Renders the IDs as "(1, 2, 3)".
            /// </summary>
            public string FormatPointIndizes()
            {
                return "(" + this.Vertex1Id.ToString() + ", " + this.Vertex2Id.ToString() + ", " + this.Vertex3Id.ToString() + ")";

            }

            /// <summary>
            /// Builds a Wavefront OBJ face line with the vertex order reversed, which flips the
            /// winding. The offset shifts the IDs into a combined vertex list: with offset 10,
            /// triangle (1,2,3) gives "f 13 12 11".
            /// </summary>
            public string objFormat(int offSet)
            {
                return string.Format("f {0} {1} {2}", this.Vertex3Id + offSet, this.Vertex2Id + offSet, this.Vertex1Id + offSet);
            }

            public TriangleCpi Clone()
            {
                return new TriangleCpi(this.Vertex1Id, this.Vertex2Id, this.Vertex3Id, this.Color);
            }
        }

        /// <summary>
        /// Holds the descriptive attributes of one object and turns them into string properties
        /// through ToProperties. RebResults collects the quantity results that Volume.AddAttributes
        /// passes on when isREB is set.
        /// </summary>
        public sealed class AttribData
        {
            private readonly List<RebResult> _rebResults;

            public AttribData()
            {
                this._rebResults = new List<RebResult>();
            }

            public string Nummer { get; set; }
            public string Name { get; set; }
            public string Bezeichnung { get; set; }
            public string Haltungsnummer { get; set; }
            public string Typ { get; set; }
            public string EntwaesserungsTyp { get; set; }

            public string ParentID { get; set; }

            public string Abrechnungszeitraum { get; set; }
            public string Entstehung { get; set; }
            public string Kostenträger { get; set; }

            public DateTime? FinalizationData { get; set; }

            public IReadOnlyList<RebResult> RebResults => this._rebResults.AsReadOnly();

            /// <summary>
            /// Returns this so that several calls can be chained. A null result throws instead of
            /// being stored.
            /// </summary>
            public AttribData AddRebResult(RebResult result)
            {
                this._rebResults.Add(result ?? throw new ArgumentNullException(nameof(result)));
                return this;
            }
            public AttribData AddRebResult(string formulaNum, string formula, double result,
                Einheit unit, string oz, string shortText)
            {
                return this.AddRebResult(new RebResult(formulaNum, formula, result, unit, oz, shortText));
            }

            /// <summary>
            /// Lazily yields a string property for each attribute that is filled in. The channel
            /// fields Haltungsnummer and EntwaesserungsTyp appear only when isKanal is true.
            /// Because this is an iterator, the field values are read when the caller enumerates
            /// it, not when it is called.
            /// </summary>
            public IEnumerable<PropertyBaseCpixml> ToProperties(bool isKanal, bool isREB, string prefix)
            {
                if (!string.IsNullOrWhiteSpace(this.Nummer))
                    yield return new PropertyStringCpixml(AttributMask.Nummer, this.Nummer, prefix, null);

                if (!string.IsNullOrWhiteSpace(this.Nummer))
                    yield return new PropertyStringCpixml(AttributMask.Name, this.Name, prefix, null);

                if (!string.IsNullOrWhiteSpace(this.Nummer))
                    yield return new PropertyStringCpixml(AttributMask.Bezeichnung, this.Bezeichnung, prefix, null);

                // These two attributes are skipped entirely for non-channel objects, even when
                // they are set.
                if (isKanal)
                {
                    if (!string.IsNullOrWhiteSpace(this.Haltungsnummer))
                        yield return new PropertyStringCpixml(AttributMask.Haltungsnummer, this.Haltungsnummer, prefix, null);

                    if (!string.IsNullOrWhiteSpace(this.EntwaesserungsTyp))
                        yield return new PropertyStringCpixml(AttributMask.EntwaesserungsTyp, this.EntwaesserungsTyp, prefix, null);
                }

                if (!string.IsNullOrWhiteSpace(this.Typ))
                    yield return new PropertyStringCpixml(AttributMask.Typ, this.Typ, prefix, null);

                if (!string.IsNullOrWhiteSpace(this.ParentID))
                    yield return new PropertyStringCpixml(AttributMask.ParentID, this.ParentID, prefix, null);

                if (!string.IsNullOrWhiteSpace(this.Abrechnungszeitraum))
                    yield return new PropertyStringCpixml(AttributMask.Abrechnungszeitraum, this.Abrechnungszeitraum, prefix, null);

                if (!string.IsNullOrWhiteSpace(this.Entstehung))
                    yield return new PropertyStringCpixml(AttributMask.Entstehung, this.Entstehung, prefix, null);

                if (!string.IsNullOrWhiteSpace(this.Kostenträger))
                    yield return new PropertyStringCpixml(AttributMask.Kostenträger, this.Kostenträger, prefix, null);

                // ToShortDateString follows the current culture, so the written date text depends
                // on the machine's regional settings.
                if (this.FinalizationData != null)
                    yield return new PropertyStringCpixml(AttributMask.FinalisierungsDatum, this.FinalizationData.Value.ToShortDateString(), prefix, null);
                
                // Always emitted, so every attributed volume carries an explicit true or false
                // flag.
                yield return new PropertyBoolCpixml(AttributMask.IsQto, isREB, prefix);

            }
        }

        /// <summary>
        /// Common state of parts and geometries: identity (GUID plus numeric LocalID), name,
        /// properties and quantity results. Owner is resolved through the parent chain unless a
        /// subclass overrides it.
        /// </summary>
        public class Entity : IRebResultContainer
        {
            private readonly List<RebResult> _rebResults;

            /// <summary>
            /// The comparer keeps one property per raw name and value type. HashSet.Add and
            /// UnionWith therefore keep the first instance and silently drop later ones with the
            /// same key.
            /// </summary>
            public HashSet<PropertyBaseCpixml> PropertySet { get; } = new HashSet<PropertyBaseCpixml>(PropertyBaseCpixml.TypeAndNameEquality);

            /// <summary>
            /// The parent may be null only for a root Part, which overrides Owner. Geometry rejects
            /// a null parent before this runs.
            /// </summary>
            public Entity(Part parent, string name, Guid guid)
            {
                this.Parent = parent;

                // An empty GUID is rejected here. Only a later change through the public GlobalID
                // setter can empty it again, and Part.CreateGlobalID covers that case.
                if (guid == Guid.Empty)
                    throw new ArgumentException(nameof(guid));

                this._rebResults = new List<RebResult>();

                // A null name falls back to the name of the empty material.
                this.Name = name ?? ObreDex.StyleManagement.EMPTY_IDENTIFIER;

                this.GlobalID = guid;
            }
            public Guid GlobalID { get; set; }
            public int LocalID { get; set; }
            public bool Composite { get; set; }
            public string Name { get; set; }
            public GeometrieManager.GeoObjectPolyline3D LengthRepresentation { get; set; }
            public solvino.zalroRia.garvotor_ComponentType ComponentType { get; set; }

            public IReadOnlyList<RebResult> RebResults => this._rebResults.AsReadOnly();

            public virtual CpixmlExportTool Owner => this.Parent.Owner;

            public Part Parent { get; }

            /// <summary>
            /// Merges rather than replaces. Results are appended, properties already present with
            /// the same name and type win over the cloned incoming ones, and GlobalID, Composite
            /// and Name are overwritten. A copy therefore shares its source's GUID.
            /// </summary>
            public void Assign(Entity other)
            {
                // The RebResult instances are shared with the source, not cloned.
                this._rebResults.AddRange(other.RebResults);

                // Properties are cloned so that the two entities do not hold the same property
                // objects.
                this.PropertySet.UnionWith(other.PropertySet.Select(p => p.Clone()));

                // This replaces the fresh GUID that the constructor generated for the copy.
                this.GlobalID = other.GlobalID;

                this.Composite = other.Composite;

                this.Name = other.Name;
            }

            /// <summary>
            /// Writes one fixed component-type property ("ctype" = "Material") under this entity's
            /// LocalID, whatever ComponentType holds.
            /// </summary>
            public void WritePropertyCpiComponentType(XElement xmlPropertySection)
            {
                XElement xmlProperty = new XElement("Property",
                    new XAttribute("RefID", this.LocalID.ToString()),
                    new XAttribute("Name", "ctype"),
                    new XAttribute("Type", "String"),
                    "Material");

                xmlPropertySection.Add(xmlProperty);
            }

            /// <summary>
            /// Like the other AddPropertyX helpers, this is a no-op when a property with the same
            /// name and type already exists.
            /// </summary>
            public void AddPropertyBool(string name, bool value, string prefix)
            {
                var prop = this.PropertySet.Add(new PropertyBoolCpixml(name, value, prefix));
            }

            public void AddPropertyString(string name, string value, string prefix, string unit = null)
            {
                var prop = this.PropertySet.Add(new PropertyStringCpixml(name, value, prefix, unit));
            }
            public void AddPropertyDouble(string name, double value, string prefix, string unit = null)
            {
                this.PropertySet.Add(new PropertyDoubleCpixml(name, value, prefix, unit));
            }
            public void AddPropertyInteger(string name, int value, string prefix, string unit)
            {
                this.PropertySet.Add(new PropertyIntegerCpixml(name, value, prefix, unit));
            }

            /// <summary>
            /// When replace is true, an existing property with the same name and type is removed
            /// first so the new one takes its place. Without it, the first one stays. For example,
            /// if double "Len" is 1 and double "Len" is then added as 2, the set keeps 1 unless
            /// replace is true.
            /// </summary>
            public void AddProperty(PropertyBaseCpixml prop, bool replace = false)
            {
                if (prop == null) throw new ArgumentNullException(nameof(prop));

                // Remove uses the same name-and-type comparer, so it drops the old instance even
                // though it is a different object.
                if (replace)
                    if (this.PropertySet.Contains(prop))
                    {
                        bool removed = this.PropertySet.Remove(prop);
                    }

                bool added = this.PropertySet.Add(prop);
            }

            public void AddRebResult(RebResult rebResult)
            {
                this._rebResults.Add(rebResult);
            }

            public void AddRebResults(IEnumerable<RebResult> rebResults)
            {
                this._rebResults.AddRange(rebResults);
            }
        }

        /// <summary>
        /// Node of the container tree. Each part becomes an ObjectContainer holding its child parts
        /// and Object entries for its volumes. Child parts exist only through NewChild and roots
        /// only through the tool's NewRoot, so every part's Owner is fixed at creation.
        /// </summary>
        public sealed class Part : Entity
        {
            private readonly List<Part> _children;
            private readonly List<Volume> _volumes;
            private readonly List<InstancedMesh> _instancedMeshes;

            /// <summary>
            /// Child constructor: it inherits the parent's owner, so the whole subtree shares one
            /// tool and one ID counter.
            /// </summary>
            private Part(Part parent, string name)
                : base(parent, name, Guid.NewGuid())
            {
                this._children = new List<Part>();
                this._volumes = new List<Volume>();
                this._instancedMeshes = new List<InstancedMesh>();

                // Owner is an overriding getter-only property, so it can only be set here and in
                // the root constructor.
                this.Owner = parent.Owner;
            }

            /// <summary>
            /// Root constructor: the Entity parent is null, so Owner must be stored directly
            /// instead of coming from the parent.
            /// </summary>
            public Part(CpixmlExportTool owner, string name)
                : base(null, name, Guid.NewGuid())
            {
                this._children = new List<Part>();
                this._volumes = new List<Volume>();
                this._instancedMeshes = new List<InstancedMesh>();

                // Geometries created under this part read Owner through Parent.Owner, which ends
                // at this stored value.
                this.Owner = owner;
            }

            public IReadOnlyList<Part> Children => this._children.AsReadOnly();
            public IReadOnlyList<Volume> Volumes => this._volumes.AsReadOnly();
            public IReadOnlyList<InstancedMesh> InstancedMeshes => this._instancedMeshes.AsReadOnly();

            public Point LocalOrigin { get; private set; }
            public Point GlobalOrigin { get; private set; }

            public override CpixmlExportTool Owner { get; }

            public bool Removed => this.Parent != null ? this.Parent.Children.Contains(this) : this.Owner._roots.Contains(this);

            /// <summary>
            /// The child is added to this part's list right away, so it is already part of the tree
            /// when returned.
            /// </summary>
            public Part NewChild(string name)
            {
                Part child = new Part(this, name);
                this._children.Add(child);
                return child;
            }


            /// <summary>
            /// Fills this freshly created part with deep copies of the source's state and, through
            /// each CopyTo, recursively with copies of its volumes, instanced meshes and child
            /// parts.
            /// </summary>
            void Assign(Part part)
            {
                base.Assign(part);

                foreach (var volume in part._volumes)
                {
                    volume.CopyTo(this);
                }

                foreach (var instancedMesh in part._instancedMeshes)
                {
                    var copiedInstancedMesh = instancedMesh.CopyTo(this);
                }

                foreach (var childPart in part._children)
                {
                    var copiedPart = childPart.CopyTo(this);
                }
            }

            /// <summary>
            /// Creates the child under newParent first and then fills it, so the nested copies
            /// below already see their correct parent and owner.
            /// </summary>
            public Part CopyTo(Part newParent)
            {
                Part newPart = newParent.NewChild(this.Name);
                newPart.Assign(this);

                return newPart;
            }

            /// <summary>
            /// Same as CopyTo(Part) but places the copy as a new root of the given tool.
            /// </summary>
            public Part CopyTo(CpixmlExportTool tool)
            {
                Part newPart = tool.NewRoot(this.Name);
                newPart.Assign(this);

                return newPart;
            }

            /// <summary>
            /// Creates a throwaway tool with a single root so that a part can be used without an
            /// existing export. The tool stays reachable only through the returned part's Owner.
            /// </summary>
            public static Part GetTemporary(IOzMask mask)
            {
                var tool = new CpixmlExportTool(mask);
                return tool.NewRoot("DummyPart");
            }


            /// <summary>
            /// Prunes bottom-up: children that turn out empty after their own pruning are removed,
            /// then this part reports whether it is now empty itself. A volume or instanced mesh
            /// counts as content even when it has no triangles. A part with one empty child and
            /// nothing else loses the child and returns true.
            /// </summary>
            public bool RemoveEmpty()
            {
                // RemoveAll calls RemoveEmpty on each child, so this one line recurses through the
                // whole subtree.
                int numremoved = this._children.RemoveAll(c => c.RemoveEmpty());
                // The caller removes this part when the result is true; the part never removes
                // itself from its parent.
                return this._children.Count == 0 && this._volumes.Count == 0 && this._instancedMeshes.Count == 0;
            }


            /// <summary>
            /// This overload gives the volume the owner's cached green fallback material and a new
            /// GUID.
            /// </summary>
            public Volume NewVolume(string name = null)
            {
                Volume volume = new Volume(this, name);
                this._volumes.Add(volume);
                return volume;
            }

            public Volume NewVolume(string name, ObreDex.GARVOTORMaterial material, Guid guid, solvino.zalroRia.garvotor_ComponentType componentType)
            {
                Volume volume = new Volume(this, name, material, guid, componentType);
                this._volumes.Add(volume);
                return volume;
            }

            /// <summary>
            /// Turns each instanced mesh into a real volume. Every triangle vertex is transformed,
            /// vertices at equal transformed positions are merged, and 1-based point IDs are
            /// assigned in order of first use. The new volume takes the mesh's material, GUID and
            /// component type, plus clones of this part's properties and its quantity results.
            /// Afterwards all instanced meshes of this part are removed, and the new volumes still
            /// need CalculateIdStructure to get RefIDs.
            /// </summary>
            public void ConvertInstancedMeshes()
            {
                foreach (var instanced in this._instancedMeshes)
                {
                    // The volume is named after the part, so volumes converted from several
                    // instanced meshes of one part share that name.
                    var volume = this.NewVolume(this.Name, instanced.Material, instanced.GlobalID, instanced.ComponentType);

                    // Clones, so that each converted volume owns its own property instances.
                    volume.PropertySet.UnionWith(this.PropertySet.Select(p => p.Clone()));
                    volume.AddRebResults(this.RebResults);

                    // Point map and counter are local to one instanced mesh, so IDs start at 1
                    // again for each new volume. This matches a fresh PointSet.
                    Dictionary<Point3D, PointCpi> pointMap = new Dictionary<Point3D, PointCpi>();
                    int pointIdCounter = 1;

                    // Returns the ID of the transformed vertex, adding it on first sight. If two
                    // triangles share a corner that lands at (1,2,3), the first call stores it as
                    // ID n and the second returns n.
                    int GetOrAddTransformedPoint(Vector3 vector)
                    {
                        var point = instanced.Transform.Transform(vector.ToPoint3D());
                        // Point3D equality compares exact coordinates, so only vertices that
                        // transform to identical doubles are merged.
                        if (!pointMap.TryGetValue(point, out PointCpi existingPoint))
                        {
                            existingPoint = new PointCpi(point.X, point.Y, point.Z, pointIdCounter++);
                            pointMap.Add(point, existingPoint);
                            bool added = volume.PointSet.Add(existingPoint);
                        }
                        return existingPoint.LocalPointID;
                    }

                    foreach (var mesh in instanced.Meshes)
                    {
                        foreach (var triangle in mesh.Triangles)
                        {
                            // All sub-meshes of one instanced mesh go into this one volume and
                            // share its point numbering.
                            volume.TriangleList.Add(new TriangleCpi(
                                GetOrAddTransformedPoint(triangle.P0),
                                GetOrAddTransformedPoint(triangle.P1),
                                GetOrAddTransformedPoint(triangle.P2)));
                        }
                    }
                }
                // Runs after the loop because the loop enumerates _instancedMeshes.
                this.ClearInstancedMeshes();
            }

            /// <summary>
            /// The constructor clones the transform, and the mesh list is kept by reference.
            /// </summary>
            public InstancedMesh NewInstancedMesh(string name, Guid guid, IReadOnlyList<MeshGeometry3D> meshes, Transform3D transform, ObreDex.GARVOTORMaterial material,
                solvino.zalroRia.garvotor_ComponentType componentType, InstancingModes instancingMode)
            {
                InstancedMesh mesh = new InstancedMesh(this, name, guid, meshes, transform, material, componentType, instancingMode);
                this._instancedMeshes.Add(mesh);
                return mesh;
            }

            public void ClearInstancedMeshes()
            {
                this._instancedMeshes.Clear();
            }


            /// <summary>
            /// Writes every material registered in the owner's dictionary, not just the ones of
            /// this part, which is why PerformOutput calls it on one root only. It must run after
            /// CalculateIdStructure, otherwise the dictionary is empty and no Material element is
            /// written.
            /// </summary>
            public void WritePartMaterial(XElement xmlMaterialSection)
            {
                foreach (var keyValuePair in this.Owner._materialDictionary)
                {
                    Color diffuseColor = keyValuePair.Key._Farbe;

                    // Colour channels are written as 0-255 integers, except the diffuse alpha,
                    // which is scaled to 0-1: A = 255 gives 1 and A = 128 gives about 0.502.
                    // Ambient reuses the diffuse RGB, and specular is fixed white.
                    XElement xmlMaterial = new XElement("Material",
                        new XAttribute("RefID", keyValuePair.Value),
                        new XAttribute("Name", keyValuePair.Key._Bezeichnung),
                        new XElement("DiffuseColor",
                            new XAttribute("R", diffuseColor.R),
                            new XAttribute("G", diffuseColor.G),
                            new XAttribute("B", diffuseColor.B),
                            new XAttribute("A", diffuseColor.A / 255f)),
                        new XElement("AmbientColor",
                            new XAttribute("R", diffuseColor.R),
                            new XAttribute("G", diffuseColor.G),
                            new XAttribute("B", diffuseColor.B),
                            new XAttribute("A", 1)),
                        new XElement("SpecularColor",
                            new XAttribute("R", 255),
                            new XAttribute("G", 255),
                            new XAttribute("B", 255),
                            new XAttribute("A", 1)),
                        new XElement("Shininess",
                            new XAttribute("R", 0)),
                        new XElement("Transparency",
                            new XAttribute("R", 0.5)));

                    xmlMaterialSection.Add(xmlMaterial);
                }
            }

            /// <summary>
            /// Numbers the subtree depth-first: this part first, then each child's whole subtree,
            /// then its volumes, then its instanced meshes. For a root with one volume using a new
            /// material, the root gets 1, the volume 2 and the material 3.
            /// </summary>
            public void CreateGlobalID()
            {
                // Every call draws a new ID, so numbering again later gives the same entities new,
                // higher RefIDs.
                this.LocalID = this.Owner.GetNextID();

                // Only an empty GUID is replaced; an existing one, including one copied by Assign,
                // is kept.
                if (this.GlobalID == Guid.Empty)
                {
                    this.GlobalID = Guid.NewGuid();
                }

                // Dictionary.Add throws if this RefID is already registered, which cannot happen
                // as long as IDs come only from GetNextID.
                this.Owner._connectionGlobalID.Add(this.LocalID, this.GlobalID);

                foreach (var childPart in this.Children)
                {
                    childPart.CreateGlobalID();
                }

                foreach (var volume in this.Volumes)
                {
                    volume.CreateGlobalID();
                }

                foreach (var instancedMesh in this.InstancedMeshes)
                {
                    instancedMesh.CreateGlobalID();
                }
            }
            /// <summary>
            /// Adds this part's ObjectContainer under the given element, nests child containers
            /// inside it, and adds one Object per volume with its material RefID. Instanced meshes
            /// are not written here.
            /// </summary>
            public void WritePartObject(XElement xmlObjectContainerBlocks)
            {
                int objectContainerLocalID = this.LocalID; // Container ID

                XElement xmlObjectContainer = new XElement("ObjectContainer",
                    new XAttribute("RefID", this.LocalID),
                    new XAttribute("Name", this.Name),
                    new XAttribute("Composite", this.Composite));
                xmlObjectContainerBlocks.Add(xmlObjectContainer);

                foreach (var childPart in this.Children)
                {
                    childPart.WritePartObject(xmlObjectContainer);
                }

                // Child containers are written before the volumes, so within a container the
                // nested containers come first.
                foreach (var volume in this.Volumes)
                {
                    // The name falls back to "V_" plus the RefID only when the volume name is null
                    // or empty, for example "V_7".
                    string objectShowName = "V_" + volume.LocalID.ToString();
                    if (!string.IsNullOrEmpty(volume.Name))
                    {
                        objectShowName = volume.Name;
                    }

                    int objectLocalID = volume.LocalID;

                    XElement xmlObject = new XElement("Object",
                            new XAttribute("RefID", volume.LocalID),
                            new XAttribute("MaterialRef", volume.MaterialID),
                            new XAttribute("Name", objectShowName));
                    xmlObjectContainer.Add(xmlObject);
                }
            }

            /// <summary>
            /// Writes a flat list in which each property's RefID links it to its part or volume.
            /// The order is children's subtrees first, then this part's properties and ctype, then
            /// each volume's properties and ctype.
            /// </summary>
            public void WritePartProperties(XElement xmlPropertySection)
            {
                foreach (var childPart in this.Children)
                {
                    childPart.WritePartProperties(xmlPropertySection);
                }

                foreach (var prop in this.PropertySet)
                {
                    prop.WriteProperty(this.LocalID, xmlPropertySection);
                }
                // Each part and each volume gets exactly one ctype entry, whether or not it has
                // other properties.
                this.WritePropertyCpiComponentType(xmlPropertySection);

                foreach (var volume in this.Volumes)
                {
                    foreach (var prop in volume.PropertySet)
                    {
                        prop.WriteProperty(volume.LocalID, xmlPropertySection);
                    }

                    volume.WritePropertyCpiComponentType(xmlPropertySection);
                }
            }
            /// <summary>
            /// Recurses through the children before writing this part's volumes. Each volume
            /// becomes a GeometryContainer with its RefID, its vertices and its triangles.
            /// </summary>
            public void WritePartVolumes(XElement xmlObjectSectionData3D, IProjectTransform transform)
            {
                foreach (var childpart in this.Children)
                {
                    childpart.WritePartVolumes(xmlObjectSectionData3D, transform);
                }
                foreach (var volume in this.Volumes)
                {
                    XElement xmlGeometryContainer = new XElement("GeometryContainer", new XAttribute("RefID", volume.LocalID));
                    xmlObjectSectionData3D.Add(xmlGeometryContainer);

                    foreach (var point in volume.PointSet)
                    {
                        // The project transform from PerformOutput is applied to every vertex at
                        // write time; stored coordinates are not changed.
                        var transformedPoint = transform.TransformPoint(point);
                        // IDs are written 0-based: LocalPointID 1 becomes ID 0. The vertices come
                        // out in HashSet enumeration order, so the ID attribute, not the position
                        // in the list, links triangles to vertices.
                        XElement xmlVertex =
                            new XElement("Vertex",
                                new XAttribute("ID", point.LocalPointID - 1),
                                new XAttribute("X", CpixmlExportTool.FormatHelper.GetValueString(transformedPoint.X)),
                                new XAttribute("Y", CpixmlExportTool.FormatHelper.GetValueString(transformedPoint.Y)),
                                new XAttribute("Z", CpixmlExportTool.FormatHelper.GetValueString(transformedPoint.Z)));
                        xmlGeometryContainer.Add(xmlVertex);
                    }

                    foreach (var f in volume.TriangleList)
                    {
                        // Same 1-to-0 shift as the vertex IDs, so triangle (1,2,3) is written as
                        // P1=0, P2=1, P3=2.
                        XElement xmlTriangle = new XElement("Triangle", new XAttribute("P1", f.Vertex1Id - 1), new XAttribute("P2", f.Vertex2Id - 1), new XAttribute("P3", f.Vertex3Id - 1));
                        xmlGeometryContainer.Add(xmlTriangle);
                    }
                }
            }

            /// <summary>
            /// Computes the component-wise minimum over the origins of the children, of volumes
            /// that have points and of instanced meshes that have positions. For example, a child
            /// at (1,5,2) and a volume at (3,0,4) give (1,0,2). An empty root gets (0,0,0), while
            /// an empty non-root gets null and later receives the origin of the nearest ancestor
            /// that has one.
            /// </summary>
            internal Point CalculateGlobalOrigin()
            {
                // OfType<Point> drops the null origins returned by empty children.
                var childrenOrigins = this.Children.Select(p => p.CalculateGlobalOrigin()).OfType<Point>();
                var volumeOrigins = this.Volumes.Where(v => v.PointSet.Count > 0).Select(v => v.CalculateGlobalOrigin());
                var meshOrigins = this.InstancedMeshes.Where(
                    m => m.Meshes.Any(c => c.Positions.Count > 0)).Select(m => m.CalculateGlobalOrigin());
                // The combined sequence is lazy. Any and Min below each enumerate it, which runs
                // the children's, volumes' and meshes' calculations again and assigns the same
                // results.
                var origins = childrenOrigins.Concat(volumeOrigins).Concat(meshOrigins);

                // Checking for no origins first keeps Min from throwing on an empty sequence.
                if (!origins.Any())
                {
                    // Only roots get a concrete zero origin here. A null origin on a non-root
                    // tells the parent to fill it in.
                    this.GlobalOrigin = this.Parent == null ? new Point(0, 0, 0) : null;

                    return this.GlobalOrigin;
                }

                // The result is a corner of the bounding box and need not be one of the input
                // points.
                this.GlobalOrigin = Min(origins);

                // Child origins were computed above, so the nulls here mark children whose whole
                // subtree is empty.
                var childrenWithNotDefined = this.Children.Where(p => p.GlobalOrigin == null);

                // Gives every part in such an empty subtree this part's origin, so SetLocalOrigin
                // later produces zero offsets for them.
                foreach (var p in childrenWithNotDefined.SelectMany(c => c.TraverseTreeStructure(n => n, n => n.Children)))
                {
                    p.GlobalOrigin = this.GlobalOrigin;
                }

                return this.GlobalOrigin;
            }
            /// <summary>
            /// Stores each part's offset from its parent's global origin and recurses. Volumes and
            /// instanced meshes compute theirs the same way. It must run after
            /// CalculateGlobalOrigin has filled the global origins.
            /// </summary>
            internal void SetLocalOrigin(Point parentGlobalOrigin)
            {
                // A part without a global origin gets a default Point as its local origin.
                this.LocalOrigin = this.GlobalOrigin != null ? this.GlobalOrigin - parentGlobalOrigin : new Point();
                foreach (var part in this.Children)
                {
                    part.SetLocalOrigin(this.GlobalOrigin);
                }

                foreach (var volume in this.Volumes)
                {
                    var localOrigin = volume.CalculateLocalOrigin(this.GlobalOrigin);
                }

                foreach (var mesh in this.InstancedMeshes)
                {
                    var localOrigin = mesh.CalculateLocalOrigin(this.GlobalOrigin);
                }
            }

            public override string ToString()
            {
                return "Object (From CPIXML): " + this.Name + ".";
            }
        }


        /// <summary>
        /// Triangle geometry with deduplicated vertices. PointSet holds points unique by
        /// coordinates with 1-based IDs, and TriangleList refers to them by those IDs.
        /// </summary>
        public class Volume : Geometry, IRebResultContainer
        {
            /// <summary>
            /// Short form: a new GUID, no component type, and the owner's cached green material. A
            /// null parent leads to ArgumentNullException from Geometry.
            /// </summary>
            public Volume(Part parent, string name = null) :
                base(parent, name, parent?.Owner.AddOrGetTempMaterialByColor(Color.Green), Guid.NewGuid(), null)
            {
                this.TriangleList = new List<TriangleCpi>();
                this.PointSet = new HashSet<PointCpi>();
            }

            public Volume(Part parent, string name, ObreDex.GARVOTORMaterial material, Guid guid,
                solvino.zalroRia.garvotor_ComponentType componentType) : base(parent, name, material, guid, componentType)
            {
                this.TriangleList = new List<TriangleCpi>();
                this.PointSet = new HashSet<PointCpi>();
            }

            public List<TriangleCpi> TriangleList { get; }
            public HashSet<PointCpi> PointSet { get; }

            public override Point GlobalOrigin { get; protected set; }
            public override Point LocalOrigin { get; protected set; }

            public override string ToString()
            {
                return this.Name + "_" + this.GlobalID.ToString();
            }

            public void AddAttributes(AttribData attributes, bool isKanal, ICPIXMLExportOptions options, bool isREB = true)
            {
                this.PropertySet.UnionWith(attributes.ToProperties(isKanal, isREB, options.PropertyPrefix));

                if (isREB)
                {
                    this.PropertySet.UnionWith(options.QtoPropertyGenerator.GenerateQtoProperties(options.QtoMode, options.PropertyPrefix, attributes.RebResults));
                    this.AddRebResults(attributes.RebResults);
                }
            }

            /// <summary>
            /// Adds the point or returns the stored one with equal coordinates.
            /// </summary>
            public PointCpi AddOrGetPoint(Point tripoint)
            {
                return this.AddOrGetPoint(tripoint.X, tripoint.Y, tripoint.Z);
            }

            /// <summary>
            /// Builds a candidate with the next ID (Count + 1) and keeps it only if no point with
            /// equal coordinates exists. Adding (0,0,0), then (1,0,0), then (0,0,0) again gives IDs
            /// 1, 2 and 1, with two points stored. IDs therefore stay 1..Count with no gaps as long
            /// as points are only added this way.
            /// </summary>
            public PointCpi AddOrGetPoint(double px, double py, double pz)
            {
                // The ID depends on the current Count, so points added with other IDs through
                // PointSet directly can make it collide with an existing ID.
                PointCpi point = new PointCpi(px, py, pz, this.PointSet.Count + 1);

                // HashSet.TryGetValue hands back the stored instance, so the caller gets the ID
                // assigned the first time.
                if (this.PointSet.TryGetValue(point, out PointCpi existingPoint))
                    return existingPoint;

                bool added = this.PointSet.Add(point);
                return point;
            }
            /// <summary>
            /// Each corner is added or looked up in order, so a triangle over three new points gets
            /// IDs n+1, n+2 and n+3.
            /// </summary>
            public TriangleCpi AddAndGetTriangle(Point p1, Point p2, Point p3)
            {
                TriangleCpi t = new TriangleCpi(this.AddOrGetPoint(p1).LocalPointID, this.AddOrGetPoint(p2).LocalPointID, this.AddOrGetPoint(p3).LocalPointID);
                this.TriangleList.Add(t);
                return t;
            }

            public TriangleCpi AddAndGetTriangle(double p1x, double p1y, double p1z, double p2x, double p2y, double p2z, double p3x, double p3y, double p3z)
            {
                TriangleCpi t = new TriangleCpi(this.AddOrGetPoint(p1x, p1y, p1z).LocalPointID, this.AddOrGetPoint(p2x, p2y, p2z).LocalPointID,
                    this.AddOrGetPoint(p3x, p3y, p3z).LocalPointID);
                this.TriangleList.Add(t);
                return t;
            }

            /// <summary>
            /// Copies the container's used triangles and carries over a colour only when the source
            /// triangle has one; otherwise the colour stays Color.Empty.
            /// </summary>
            public void AddTriangles(zalroRia.TriangulationContainer tc)
            {
                foreach (Triangle triangle in tc.GetUsedTriangleList())
                {
                    var cpiTriangle = this.AddAndGetTriangle(triangle.Vertex1, triangle.Vertex2, triangle.Vertex3);
                    if (triangle.HasColor)
                    {
                        cpiTriangle.Color = triangle.Color;
                    }
                }
            }

            public void AddTriangles(IEnumerable<Triangle> triangles)
            {
                foreach (Triangle t in triangles)
                {
                    var cpiTriangle = this.AddAndGetTriangle(t.Vertex1, t.Vertex2, t.Vertex3);
                }
            }

            /// <summary>
            /// ToDictionary throws if two points share a LocalPointID.
            /// </summary>
            public Dictionary<int, PointCpi> GetPointIdToPointMap()
            {
                return this.PointSet.ToDictionary(p => p.LocalPointID, p => p);
            }

            /// <summary>
            /// Rebuilds geometry triangles from point IDs. The map is built at call time, while the
            /// triangles are produced lazily. The result refers to the stored PointCpi instances,
            /// and a triangle counts as coloured exactly when its colour is not Color.Empty.
            /// </summary>
            public IEnumerable<Triangle> ConvertCPITriangles()
            {
                var dic = this.GetPointIdToPointMap();
                return this.TriangleList.Select(t => new Triangle(dic[t.Vertex1Id], dic[t.Vertex2Id], dic[t.Vertex3Id])
                {
                    Color = t.Color,
                    HasColor = (t.Color != Color.Empty)
                });
            }

            /// <summary>
            /// The minimum corner of all points; Min throws when PointSet is empty, which
            /// Part.CalculateGlobalOrigin avoids by skipping such volumes.
            /// </summary>
            public Point CalculateGlobalOrigin()
            {
                this.GlobalOrigin = CpixmlExportTool.Min(this.PointSet);
                return this.GlobalOrigin;
            }
            /// <summary>
            /// With no global origin the previous local origin is returned unchanged, which is null
            /// if none was ever set.
            /// </summary>
            public Point CalculateLocalOrigin(Point parentGlobalOrigin)
            {
                if (this.GlobalOrigin != null)
                    this.LocalOrigin = this.GlobalOrigin - parentGlobalOrigin;

                return this.LocalOrigin;
            }

            /// <summary>
            /// Recreates the volume under newParent with the same name, material, GUID and
            /// component type. It then merges the entity state and clones points and triangles with
            /// their IDs and colours, so the triangle-to-point references stay valid.
            /// </summary>
            public Volume CopyTo(Part newParent)
            {
                var volume = newParent.NewVolume(this.Name, this.Material, this.GlobalID, this.ComponentType);
                volume.Assign(this);

                // Clones keep their LocalPointID, so the copied TriangleList still matches.
                volume.PointSet.UnionWith(this.PointSet.Select(p => p.Clone()));

                volume.TriangleList.AddRange(this.TriangleList.Select(t => t.Clone()));

                return volume;
            }
        }

        /// <summary>
        /// Geometry kept as source meshes plus a transform instead of baked triangles. It counts
        /// for origins and numbering but is not written until ConvertInstancedMeshes bakes it into
        /// a volume.
        /// </summary>
        public sealed class InstancedMesh : Geometry
        {

            /// <summary>
            /// Requires at least one mesh and a non-null transform.
            /// </summary>
            public InstancedMesh(Part parent, string name, Guid guid, IReadOnlyList<MeshGeometry3D> meshes, Transform3D transform,
                ObreDex.GARVOTORMaterial material, solvino.zalroRia.garvotor_ComponentType componentType, InstancingModes instancingMode)
                : base(parent, name, material, guid, componentType)
            {
                this.Meshes = meshes ?? throw new ArgumentNullException(nameof(meshes));
                // An empty mesh list throws ArgumentException.
                if (this.Meshes.Count == 0) throw new ArgumentException();
                // Transform3D is a WPF Freezable, and Clone returns a modifiable copy, so later
                // Translate calls do not change the caller's transform.
                this.Transform = (transform?.Clone() ?? throw new ArgumentNullException(nameof(transform)));
                this.InstancingMode = instancingMode;
            }

            public IReadOnlyList<MeshGeometry3D> Meshes { get; }

            public Transform3D Transform { get; private set; }
            public InstancingModes InstancingMode { get; }

            public override Point GlobalOrigin { get; protected set; }
            public override Point LocalOrigin { get; protected set; }

            /// <summary>
            /// Transforms each mesh's bounding-box minimum with the instance transform and takes
            /// the smallest of the results.
            /// </summary>
            public Point CalculateGlobalOrigin()
            {
                this.GlobalOrigin = this.Meshes.Select(m => this.Transform.Transform(m.Bound.Minimum.ToPoint3D()).ToValtenia()).Min();
                return this.GlobalOrigin;
            }
            public Point CalculateLocalOrigin(Point parentGlobalOrigin)
            {
                if (this.GlobalOrigin != null)
                    this.LocalOrigin = this.GlobalOrigin - parentGlobalOrigin;

                return this.LocalOrigin;
            }

            /// <summary>
            /// Appends the translation after the existing transform, so the shift applies to
            /// already transformed coordinates.
            /// </summary>
            internal void Translate(InterfacePointBase point)
            {
                this.Transform = this.Transform.AppendTransform(Transforms3D.Translate(point));
            }

            /// <summary>
            /// The copy shares the same mesh objects, while the transform is cloned again by the
            /// constructor. GetAllMeshes therefore removes duplicates by reference.
            /// </summary>
            public InstancedMesh CopyTo(Part newParent)
            {
                var instancedMesh = newParent.NewInstancedMesh(this.Name, this.GlobalID, this.Meshes, this.Transform, this.Material,
                    this.ComponentType, this.InstancingMode);
                instancedMesh.Assign(this);
                return instancedMesh;
            }
        }

        /// <summary>
        /// Base of volumes and instanced meshes. It adds a required parent, a material and the
        /// RefID of that material.
        /// </summary>
        public abstract class Geometry : Entity
        {
            ObreDex.GARVOTORMaterial _material;

            public Geometry(Part parent, string name, ObreDex.GARVOTORMaterial material, Guid guid,
                solvino.zalroRia.garvotor_ComponentType componentType) : base(parent ?? throw new ArgumentNullException(nameof(parent)), name, guid)
            {
                this.Material = material;
                this.ComponentType = componentType;
            }

            /// <summary>
            /// A null material reads as the style management's fallback material, so numbering
            /// always sees the fallback instead of null.
            /// </summary>
            public ObreDex.GARVOTORMaterial Material
            {
                get => this._material ?? ObreDex.StyleManagement.NoneMaterial;
                set => this._material = value;
            }
            public int MaterialID { get; private set; }

            public abstract Point GlobalOrigin { get; protected set; }
            public abstract Point LocalOrigin { get; protected set; }

            /// <summary>
            /// Takes an entity RefID and then registers the material. The first geometry using a
            /// material also records the material's GUID under its RefID. Later geometries with the
            /// same material reuse its RefID without adding another entry.
            /// </summary>
            public void CreateGlobalID()
            {
                this.LocalID = this.Owner.GetNextID();

                int material;
                // The material ID is drawn after this geometry's own ID, so a volume at 2 with a
                // new material gives the material 3.
                if (this.Owner.AddOrGetID(this.Material, out material))
                {
                    this.Owner._connectionGlobalID.Add(material, this.Material.GetID().GetGUID());
                }

                // Stored for the MaterialRef attribute written by WritePartObject.
                this.MaterialID = material;
                this.Owner._connectionGlobalID.Add(this.LocalID, this.GlobalID);
            }
        }

        public enum InstancingModes
        {
            Seperate, Grouped
        }

        public interface IRebResultContainer
        {
            IReadOnlyList<RebResult> RebResults { get; }

            void AddRebResult(RebResult rebResult);
            void AddRebResults(IEnumerable<RebResult> rebResults);
        }

        /// <summary>
        /// Drops the instanced meshes of every part without converting them.
        /// </summary>
        public void ClearInstancedMeshes()
        {
            this.GetAllParts().ForEach(p => p.ClearInstancedMeshes());
        }

        /// <summary>
        /// Converts the instanced meshes of every part in the tree. Each part adds volumes only to
        /// itself, so walking the tree while converting does not disturb the traversal.
        /// </summary>
        public void ConvertInstancedMeshes()
        {
            foreach (var part in this.GetAllParts())
            {
                part.ConvertInstancedMeshes();
            }
        }


        /// <summary>
        /// Returns one cached material per colour. System.Drawing.Color equality also compares
        /// whether a colour is named, so Color.Green and Color.FromArgb(255, 0, 128, 0) produce two
        /// separate materials.
        /// </summary>
        public ObreDex.GARVOTORMaterial AddOrGetTempMaterialByColor(Color col)
        {
            ObreDex.GARVOTORMaterial material;

            if (this._tempMaterials.TryGetValue(col, out material))
                return material;

            // Known colours are named after their enum value ("TempMaterialCpixml_Green"); others
            // use the signed ARGB integer, such as -16744448 for opaque 0/128/0.
            var knownColor = col.ToKnownColor();

            material = new ObreDex.GARVOTORMaterial(
                col,
                "TempMaterialCpixml_" + (knownColor == 0 ? col.ToArgb().ToString() :
                                                           knownColor.ToString()),
                null,
                "");

            this._tempMaterials.Add(col, material);
            return material;
        }
        /// <summary>
        /// Same naming as AddOrGetTempMaterialByColor, but it builds a new material on every call
        /// and bypasses the cache. Equal colours therefore give distinct materials and distinct
        /// RefIDs.
        /// </summary>
        public static ObreDex.GARVOTORMaterial AddOrGetTempMaterialByColorAndTransparency(Color col, int transparence)
        {
            KnownColor knownColor = col.ToKnownColor();
            var material = new ObreDex.GARVOTORMaterial(
                col,
                "TempMaterialCpixml_" + (knownColor == 0 ? col.ToArgb().ToString() :
                                                           knownColor.ToString()),
                null,
                "");

            return material;
        }

        /// <summary>
        /// Component-wise minimum over the points; throws on null or on an empty sequence. The
        /// input is enumerated twice, once by Any and once by the loop.
        /// </summary>
        public static Point Min(IEnumerable<Point> points)
        {
            if (points == null) throw new ArgumentNullException(nameof(points));
            if (!points.Any()) throw new ArgumentException(nameof(points));

            // Starting from MaxValue means the first point always sets all three minima.
            double minX = double.MaxValue, minY = double.MaxValue, minZ = double.MaxValue;
            foreach (var p in points)
            {
                if (p.X < minX) minX = p.X;
                if (p.Y < minY) minY = p.Y;
                if (p.Z < minZ) minZ = p.Z;
            }
            return new Point(minX, minY, minZ);
        }

        /// <summary>
        /// Collects the volume properties of the whole tree, keeping the first per combined name
        /// and type, and returns clones in a set using the same comparer. Unlike PropertySet, this
        /// key uses CombinedName, so "Len" with prefix "X_" and "X_Len" without a prefix collapse
        /// into one.
        /// </summary>
        public HashSet<PropertyBaseCpixml> GetUniqueProperties()
        {
            // Key by prefixed name and type, so properties with equal raw names but different
            // prefixes stay apart.
            var comparer = ProxyEqualityComparer.Create<PropertyBaseCpixml, (string Name, Type PropertyType)>(p => (p.CombinedName, p.PropertyType));

            return this.TraverseTreeStructure<CpixmlExportTool, Part, IReadOnlyList<Volume>>(tool => tool.Roots, n => n.Volumes, n => n.Children)
                .SelectMany(volumes => volumes)
                .SelectMany(volume => volume.PropertySet)
                .Distinct(comparer)
                .Select(p => p.Clone())
                .ToHashSet(comparer);
        }

        /// <summary>
        /// Flattens the roots and all their descendants into one sequence.
        /// </summary>
        public IEnumerable<Part> GetAllParts()
        {
            return this.TraverseTreeStructure<CpixmlExportTool, Part, Part>(t => t.Roots, p => p, p => p.Children);
        }

        public IEnumerable<Volume> GetAllVolumes()
        {
            return this.GetAllParts().SelectMany(v => v.Volumes);
        }

        public IEnumerable<InstancedMesh> GetAllInstancedMeshes()
        {
            return this.GetAllParts().SelectMany(v => v.InstancedMeshes);
        }

        /// <summary>
        /// Volumes and instanced meshes of every part, typed as their common base.
        /// </summary>
        public IEnumerable<Geometry> GetAllGeometries()
        {
            return this.GetAllParts().SelectMany(p => p.Volumes.Concat<Geometry>(p.InstancedMeshes));
        }

        /// <summary>
        /// Each mesh object appears once, even when copies of instanced meshes share it.
        /// </summary>
        public IEnumerable<MeshGeometry3D> GetAllMeshes()
        {
            return this.GetAllInstancedMeshes().SelectMany(i => i.Meshes).Distinct(ReferenceEquality<MeshGeometry3D>.Default);
        }

        /// <summary>
        /// The only way to add a root, so every root has this tool as Owner.
        /// </summary>
        public Part NewRoot(string name)
        {
            Part root = new Part(this, name);
            this._roots.Add(root);
            return root;
        }

        /// <summary>
        /// Prunes every root as Part.RemoveEmpty does and returns true when no root is left.
        /// </summary>
        public bool RemoveEmpty()
        {
            int numremoved = this._roots.RemoveAll(r => r.RemoveEmpty());
            return this._roots.Count == 0;
        }

        /// <summary>
        /// Writes to a file and reports success as a boolean; any exception from output, including
        /// I/O errors, is swallowed and returns false.
        /// </summary>
        public bool PerformOutputWithRootnode(string rootcontainername, string maincontainername, string filename)
        {
            try
            {
                this.PerformOutput(filename, rootcontainername, maincontainername, null);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Shows a save dialog; filename is set only when the user confirms, and stays empty with a
        /// false result otherwise.
        /// </summary>
        public static bool GetCpiFileName(string preSetName, out string filename, IWin32Window owner = null)
        {
            filename = "";
            SaveFileDialog dialog = new SaveFileDialog
            {
                FileName = preSetName + "UNREADABLE_29439",
                RestoreDirectory = true,
                Title = "UNREADABLE_29454",
                Filter = "UNREADABLE_29493|*.*"
            };

            using (dialog)
            {
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    filename = dialog.FileName;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes with an empty root container name and default options.
        /// </summary>
        public void PerformOutput(string filename, string maincontainername)
        {
            this.PerformOutput(filename, string.Empty, maincontainername, null);
        }

        /// <summary>
        /// Numbers every root's subtree. Each call takes new IDs from the running counter.
        /// </summary>
        public void CalculateIdStructure()
        {
            foreach (var root in this.Roots)
            {
                root.CreateGlobalID();
            }
        }

        /// <summary>
        /// Opens the file for writing and passes the stream on; the stream is closed when writing
        /// ends, even on failure.
        /// </summary>
        public void PerformOutput(string filename, string rootcontainername, string maincontainername, ICPIXMLExportOptions options = null)
        {
            using (FileStream stream = File.OpenWrite(filename))
            {
                // File.OpenWrite does not truncate an existing file, so without this a shorter
                // export would leave the tail of an older, longer file behind.
                stream.SetLength(0);
                this.PerformOutput(stream, rootcontainername, maincontainername, options);
            }
        }

        /// <summary>
        /// Writes the whole document in a fixed order. Entities are numbered first, then two outer
        /// containers get IDs after all entities, then origins are computed. After that come the
        /// header, the sorted global-ID table, materials, the container tree, properties and
        /// geometry. Options may be null, which selects the default offset.
        /// </summary>
        public void PerformOutput(Stream stream, string rootcontainername, string maincontainername, ICPIXMLExportOptions options = null)
        {
            // IDs must exist before anything is written, because materials, containers, properties
            // and geometry all refer to them.
            this.CalculateIdStructure();

            // The outer containers are numbered after the tree, so their IDs are always the two
            // highest in the table.
            int rootContainerID = this.GetNextID();
            this._connectionGlobalID.Add(rootContainerID, Guid.NewGuid());
            int mainContainerID = this.GetNextID();
            this._connectionGlobalID.Add(mainContainerID, Guid.NewGuid());

            // Origin must be up to date before the offset builds the transform below.
            this.SetTranslationOrigins();

            XElement xmlRoot = new XElement("UNREADABLE_29600");
            string sectionName = "UNREADABLE_29615";

            string projectName = WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung;
            // Long project names are cut to their first word: a 30-character "Main Sewer Renewal
            // Section Two" becomes "Main". A first word longer than 20 characters is kept whole.
            if (projectName.Length > 20)
            {
                projectName = projectName.Split(' ')[0];
            }

            XNamespace xmlNamespace = "UNREADABLE_29622";
            xmlRoot.SetAttributeValue(XNamespace.Xmlns + "UNREADABLE_29705", xmlNamespace.NamespaceName);
            xmlRoot.SetAttributeValue(xmlNamespace + "UNREADABLE_29712", "UNREADABLE_29763");
            xmlRoot.SetAttributeValue("UNREADABLE_29794", projectName);
            xmlRoot.SetAttributeValue("UNREADABLE_29813", WelvaNix.Firma._Instance._Adresse._Name);
            xmlRoot.SetAttributeValue("UNREADABLE_29832", "UNREADABLE_447");
            xmlRoot.SetAttributeValue("UNREADABLE_29851", "UNREADABLE_29876");

            DateTime now = DateTime.Now;
            // Local time in the same zero-padded layout as FormatHelper.GetDateString.
            xmlRoot.SetAttributeValue("UNREADABLE_29883",
                now.Year.ToString() + "/" +
                string.Format("{0:00}", now.Month) + "/" +
                string.Format("{0:00}", now.Day) + "T" +
                string.Format("{0:00}", now.Hour) + ":" +
                string.Format("{0:00}", now.Minute) + ":" +
                string.Format("{0:00}", now.Second));
            xmlRoot.SetAttributeValue("UNREADABLE_29914", sectionName);
            xmlRoot.SetAttributeValue("UNREADABLE_29935", "");

            XElement xmlSectionList = new XElement("UNREADABLE_29964",
                new XAttribute("UNREADABLE_29979", "UNREADABLE_440"),
                new XElement("UNREADABLE_29994", new XAttribute("Name", "UNREADABLE_30009")),
                new XElement("UNREADABLE_29994", new XAttribute("Name", "UNREADABLE_30036")));
            xmlRoot.Add(xmlSectionList);

            XElement xmlGlobalIDs = new XElement("UNREADABLE_30071");
            // Sorting gives the table in ascending RefID order, whatever order the dictionary
            // holds.
            List<int> localIDs = this._connectionGlobalID.Keys.ToList();
            localIDs.Sort();
            foreach (int localID in localIDs)
            {
                XElement xmlGlobalID = new XElement("RefID",
                    new XAttribute("UNREADABLE_30090", localID),
                    new XAttribute("R", this._connectionGlobalID[localID]));
                xmlGlobalIDs.Add(xmlGlobalID);
            }
            xmlRoot.Add(xmlGlobalIDs);

            XElement xmlObjectSection = new XElement("UNREADABLE_30009",
                new XAttribute("Label", "UNREADABLE_30105"),
                new XAttribute("UNREADABLE_29979", "UNREADABLE_29615"));
            xmlRoot.Add(xmlObjectSection);

            XElement xmlMaterialSection = new XElement("UNREADABLE_30108",
                new XAttribute("UNREADABLE_29979", "UNREADABLE_29615"));
            xmlObjectSection.Add(xmlMaterialSection);

            // The material list is owned by the tool, so one call covers every root.
            this.Roots.FirstOrDefault()?.WritePartMaterial(xmlMaterialSection);

            // With no options or no offset, OffsetDefault is used. The resulting transform's
            // origin goes on the root container, and every vertex is passed through the same
            // transform.
            ICpixmlExportOffset offset = options?.Offset ?? new OffsetDefault();
            IProjectTransform transform = offset.GetTransform(this.Origin);
            Point transformOrigin = transform.Origin;

            // Both angles are zero, so these format to "0" and "1" and the container carries no
            // rotation.
            string sin = CpixmlExportTool.FormatHelper.GetValueString(Math.Sin(0d));
            string cos = CpixmlExportTool.FormatHelper.GetValueString(Math.Cos(0d));

            // The root container holds the main container, which in turn holds one container tree
            // per root part.
            XElement xmlRootContainer = new XElement("UNREADABLE_30139",
                new XAttribute("RefID", rootContainerID),
                new XAttribute("Name", rootcontainername),
                new XAttribute("UNREADABLE_30166", cos + "UNREADABLE_30175" + sin + "UNREADABLE_30180" + sin + "UNREADABLE_621" + cos + "UNREADABLE_30187"),
                new XAttribute("UNREADABLE_30204",
                    CpixmlExportTool.FormatHelper.GetValueString(transformOrigin.X) + "UNREADABLE_621" +
                    CpixmlExportTool.FormatHelper.GetValueString(transformOrigin.Y) + "UNREADABLE_621" +
                    CpixmlExportTool.FormatHelper.GetValueString(transformOrigin.Z)));
            xmlObjectSection.Add(xmlRootContainer);

            XElement xmlMainContainer = new XElement("ObjectContainer",
                new XAttribute("RefID", mainContainerID),
                new XAttribute("Name", maincontainername));
            xmlRootContainer.Add(xmlMainContainer);

            // Containers are written under the main container in root order.
            foreach (var root in this.Roots)
            {
                root.WritePartObject(xmlMainContainer);
            }

            XElement xmlPropertySection = new XElement("UNREADABLE_30217",
                new XAttribute("UNREADABLE_29979", "UNREADABLE_30248"));
            xmlObjectSection.Add(xmlPropertySection);

            // Properties form one flat section; nesting is expressed only through RefIDs.
            foreach (var root in this.Roots)
            {
                root.WritePartProperties(xmlPropertySection);
            }

            XElement xmlObjectSectionData3D = new XElement("UNREADABLE_30036",
                new XAttribute("UNREADABLE_29979", "UNREADABLE_29615"));
            xmlRoot.Add(xmlObjectSectionData3D);

            // The geometry section sits directly under the document root, not inside the object
            // section.
            foreach (var root in this.Roots)
            {
                root.WritePartVolumes(xmlObjectSectionData3D, transform);
            }

            xmlRoot.Save(stream);
        }

        /// <summary>
        /// Computes every part's global origin bottom-up, takes the minimum over the roots as the
        /// tool origin and then sets local origins top-down. With no roots, Min throws.
        /// </summary>
        public void SetTranslationOrigins()
        {
            var origins = this.Roots.Select(p => p.CalculateGlobalOrigin());
            // Roots always return a non-null origin, at least (0,0,0) when empty, so Min never
            // sees a null.
            this.Origin = Min(origins);

            foreach (var root in this.Roots)
            {
                root.SetLocalOrigin(this.Origin);
            }
        }

        /// <summary>
        /// Resets the tool to its freshly constructed state except that Origin becomes (0,0,0). The
        /// next ID handed out is 1 again.
        /// </summary>
        public void Clear()
        {
            this._roots.Clear();
            this.Origin = new Point(0, 0, 0);
            this._connectionGlobalID.Clear();
            this._materialDictionary.Clear();
            this._tempMaterials.Clear();
            this._refIdCounter = 0;
        }

        /// <summary>
        /// True as soon as any part holds a volume or an instanced mesh, even one with no
        /// triangles.
        /// </summary>
        public bool HasData()
        {
            return this.GetAllGeometries().Any();
        }
    }
}
