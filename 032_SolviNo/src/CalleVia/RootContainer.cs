using System;
using System.Collections.Generic;
using System.Linq;

using fennoNor.garvotor_Extensions.Generic;

namespace CalleVia
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RootContainer", Namespace="CalleVia", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("RootContainer", Namespace="CalleVia")]
    public class RootContainer : IEntityContainer {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<IdVertexType> _sharedVertices;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _version = "";

        private readonly PointProtoCache _cache = new PointProtoCache();

        public RootContainer() {
            this._sharedVertices = new System.Collections.Generic.List<IdVertexType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MetaData")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public MetaDataType MetaData { get; set; }

        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlArrayAttribute("SharedVertices")]
        [System.Xml.Serialization.XmlArrayItemAttribute("IdVertex", Namespace="CalleVia")]
        public System.Collections.Generic.List<IdVertexType> SharedVertices {
            get {
                return this._sharedVertices;
            }
            set {
                this._sharedVertices = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Entities")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public GenericEntityListType Entities { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("version")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Version {
            get {
                return this._version;
            }
            set {
                this._version = value;
            }
        }

        public PointProto GetPoint(solsaBex.InterfacePointBase point, System.Guid? guid, string name = null) {
            return _cache.GetPoint(point, guid, name);
        }

        public void Promote() {
            _cache.Promote(this);
        }

        /// <summary>
        /// Alle <see cref="EntityType"/>-Instanzen dieser Datei.
        /// </summary>
        public System.Collections.Generic.IEnumerable<EntityType> GetEntities() {
            return Entities.GetEntities();
        }

        public System.Collections.Generic.IReadOnlyDictionary<System.Guid, EntityType> GetIdMap() {
            return GetEntities()
                .OfType<IIdAttributes>()
                .Where(i => !string.IsNullOrWhiteSpace(i.UId))
                .ToDictionary(i => Guid.Parse(i.UId), i => (EntityType)i)
                .AsReadOnly();
        }

        /// <summary>
        /// Behält zwischen Erstellung des <see cref="PointProto"/>-Instanz und Serialisierung die Informationen, wann eine gemeinsame Verwendung vorliegt.
        /// </summary>
        public sealed class PointProtoCache {
            /// <summary>
            /// Koordinaten mit einer Referenz auf die ursprüngliche Instanz, zur Gewährleistung der Identitätsgleichheit.
            /// </summary>
            readonly Dictionary<object, IdVertexType> _shared;

            public PointProtoCache() {
                _shared = new(fennoNor.garvotor_customComparer.ReferenceEquality<object>.Default);
            }

            /// <summary>
            /// Erstellt eine <see cref="PointProto"/>-Instanz auf Basis von einer gemeinsam genutzten Punkt-Instanz.
            /// </summary>
            /// <param name="point">Aktuelle Instanz für die Koordinatenwerte.</param>
            /// <param name="original">Referenz zu einer möglicherweise unter <paramref name="guid"/> beschreibbaren/ersetzbaren, gemeinsamen Punktinstanz.
            /// Kann und darf nicht <see langword="null"/> sein.</param>
            /// <param name="guid">Eindeutiger Bezeichner der gemeinsam genutzten Punktinstanz.</param>
            /// <param name="name">Mögliche Namensinformationen.</param>
            public PointProto GetIdProto(solsaBex.InterfacePointBase point, object original, Guid guid, string name) {
                // Works because no reference is made here. The Original is just the key for lookups later (on initial write of a SharedIdVertexRefType).
                return new(point.X, point.Y, point.Z, original, guid, name);
            }

            /// <summary>
            /// Erstellt eine <see cref="PointProto"/>-Instanz auf Basis der Koordinatenwerte.
            /// </summary>
            /// <param name="pointInstance">Instanz aus welcher die einzelnen Koordinatenwerte extrahiert werden.</param>
            /// <param name="guid">
            /// <para>Bezeichner, welcher einerseits eine gemeinsame Verwendung implizieren kann, oder andererseits direkt für diesen Punkt angewendet wird.</para>
            /// <para>Soll keine Eindeutigkeit gewährleistet werden, ist der Parameter auf <see langword="null"/> zu setzen.</para></param>
            /// <param name="name">Optionale Namensinformationen.</param>
            public PointProto GetPoint(solsaBex.InterfacePointBase pointInstance, Guid? guid, string name) {
                if (!guid.HasValue)
                    return new(pointInstance.X, pointInstance.Y, pointInstance.Z, original: pointInstance, ownGuid: null, name: name);

                if (pointInstance is not zalroRia.TriangulationPoint tp) {
                    return GetIdProto(pointInstance, original: pointInstance, guid.Value, name);
                }

                var original = tp.GetOriginal();
                if (original == tp) {
                    return GetIdProto(pointInstance, original, guid.Value, name);
                }

                // Referenz zu einer anderen Punktinstanz, die unter einer GUID beschreibbar ist (z.b.: PointContainer).
                var guidRef = original is telsaLor.InterfaceReferenceGUID refGuid
                                && refGuid.GetID().GetGUID() is Guid g ? g : Guid.NewGuid();
                var success = TryAddShared(original, new IdVertexType(original.X, original.Y, original.Z, guidRef));
                return GetIdProto(pointInstance, original, guidRef, name);
            }

            /// <summary>
            /// Versucht eine Punktreferenz als gemeinsam genutzt zu deklarieren.
            /// </summary>
            /// <returns><see langword="true"/>, wenn einträge in die gemeinsam genutzen Punktinstanzen<br />
            /// nachträglich geändert/hinzugefügt werden müssen, andernfalls <see langword="false"/>.</returns>
            public bool TryAddShared(object original, IdVertexType shared) {
                if (!_shared.TryGetValue(original, out var currentShared)) {
                    _shared.Add(original, shared);
                    return true;
                }

                // Caller wouldnt gain anythings from reassigning the name.
                if (shared.Name is null)
                    return false;

                // shared is apparently named. current isnt? currentShared is reference type: assigning to the particular KVP means assigning to property of instance.
                if (currentShared.Name == shared.Name)
                    return false;

                if (currentShared.Name is null ) {
                    _shared[original] = shared;// Always name this. // No other proto has a name: current must be unnamed.
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Für die Syntax: <c>points.Add(x.Promote())</c>, falls keine gemeinsam genutzten Punkte zugewiesen werden müssen
            /// (insb. wenn das einzige Mitglied einen Namen hat (also ein Konkretes Objekt))
            /// </summary>
            public BaseVertexType Promote(PointProto proto) {
                if (_shared.TryGetValue(proto.OriginalInstance, out var shared)) {
                    if (proto.Name is not null) {
                        if (shared.Name is null)
                            shared.Name = proto.Name;      // First proto with a name upgrades the shared vertex for readback
                    }
                    return new SharedIdVertexRefType(shared.GetGuid());
                }

                if (proto.OwnGuid is null)
                    return new VertexType(proto.X, proto.Y, proto.Z);

                return new IdVertexType(proto.X, proto.Y, proto.Z, proto.OwnGuid!.Value) { Name = proto.Name };
            }

            /// <summary>
            /// Ersetzt alle <see cref="PointProto"/>-Instanzen im <see cref="RootContainer"/>.
            /// <para>Sollte unmittelbar vor der Serialisierung (Aufruf von <c>XmlSerializer.Serialize</c>) aufgrufen werden.</para>
            /// </summary>
            /// <param name="root">Zu promotendendes <see cref="RootContainer"/>.</param>
            public void Promote(RootContainer root) {
                // Promote container-level vertices (shared vertexes first)
                if (_shared.Count > 0) {
                    root.SharedVertices ??= new();
                    root.SharedVertices.AddRange(_shared.Values);
                }

                if (root.Entities.GeometrySubSpecified)
                    foreach (var g in root.Entities.GeometrySub)
                        Promote(g);

                if (root.Entities.CompositeSpecified)
                    foreach (var c in root.Entities.Composite)
                        Promote(c);

                if (root.Entities.GroupSpecified)
                    foreach (var group in root.Entities.Group)
                        Promote(group);

                _shared.Clear();
            }

            void Promote(BaseGeometryType geometryType) {
                for (var i = 0; i < geometryType.Vertices.Count; i++) {
                    if (geometryType.Vertices[i] is PointProto proto)
                        geometryType.Vertices[i] = Promote(proto);
                }
            }

            void Promote(EntityGroupType group) {
                if (group.CompositeSpecified)
                    foreach (var composite in group.Composite)
                        Promote(composite);

                if (group.GeometrySubSpecified)
                    foreach (var geometry in group.GeometrySub)
                        Promote(geometry); 

                if (group.GroupSpecified)
                    foreach (var subGroup in group.Group)
                        Promote(subGroup);
            }

            void Promote(CompositeType composite) {
                if (!composite.CompositeElementSpecified)
                    return;

                foreach (var g in composite.CompositeElement.Select(e => e.GeometrySub))
                    Promote(g);
            }
        }

        public sealed class PointProto : BaseVertexType {
            public PointProto(double x, double y, double z, object original, Guid? ownGuid, string name) {
                X = x;
                Y = y;
                Z = z;
                OriginalInstance = original ?? throw new ArgumentNullException(nameof(original));
                OwnGuid = ownGuid;
                Name = name;
            }

            /// <summary>
            /// X-Komponente der Ursprungsinstanz.
            /// </summary>
            public double X { get; }

            /// <summary>
            /// Y-Komponente der Ursprungsinstanz.
            /// </summary>
            public double Y { get; }

            /// <summary>
            /// Z-Komponente der Ursprungsinstanz.
            /// </summary>
            public double Z { get; }

            /// <summary>
            /// Referenz zur Punktinstanz.
            /// </summary>
            public object OriginalInstance { get; }

            /// <summary>
            /// Eindeutiger Bezeichner, welcher eine gemeinsame Verwendung implizieren (<see cref="OriginalInstance">OriginalInstance ist der Key im Cache</see>), oder direkt zugewiesen werden kann.
            /// </summary>
            public Guid? OwnGuid { get; }

            /// <summary>
            /// Optionaler Punktname.
            /// </summary>
            public string Name { get; }

            /// <summary>
            /// Koordinatenwerte sind gleich, nicht aber die Instanzen.
            /// </summary>
            public bool CoordinatesEqualsExact(solsaBex.InterfacePointBase other) 
                => (X, Y, Z).Equals((other.X, other.Y, other.Z));
        }
    }
}
