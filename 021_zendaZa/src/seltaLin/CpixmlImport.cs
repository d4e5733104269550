/*
 * Parses the objectSection and objectDataSection elements of a CPIXML document into intermediate
 * objects, and turns a finished triangulation into a platform volume object. ProcessObjectSection
 * reads the materials, the container tree and then the properties, and returns ObjectInfo entries
 * keyed by GUID. ProcessObjectDataSection parses each data3D element into a single point, a
 * polyline, or triangles and faces, and pairs it with the ObjectInfo of the same GUID. Both
 * sections resolve every XML id through the same IdMapper, so one refID gives the same GUID
 * everywhere. InstantiateVolumeObjectByObjectContainer classifies a triangulation, picks the
 * volume type and tags it with a label property.
 */
namespace seltaLin
{
    using zendaZa;
    using selneVo;
    using fennoNor.Extensions.Generic;
    using zalroRia;
    using ObreDex;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    /// <content>
    /// This part declares all methods that directly include iteration of the XML data.
    /// </content>
    public static partial class CpixmlImport
    {
        /// <summary>
        /// Reads the three children in a fixed order. Materials come first and are optional; a
        /// missing section gives an empty dictionary. The root container comes next. Properties
        /// come last because they are merged into the ObjectInfo entries that the container walk
        /// produced, matched by GUID.
        /// </summary>
        private static ObjectSection ProcessObjectSection(
            XElement element,
            bool compositeAsContainer,
            IdMapper idMapper,
            VolumeObjectStorage storage)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != OBJECT_SECTION_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            var materialSectionRoot = element.Element(MATERIAL_SECTION_IDENTIFIER);
            var materials = materialSectionRoot == null ? new Dictionary<Guid, GARVOTORMaterial>() : ProcessMaterialSection(materialSectionRoot, idMapper);

            var containerRoot = element.Element(ROOT_IDENTIFIER);
            if (containerRoot == null)
            {
                // A section without rootContainer yields null, even though any materials have
                // already been read. TryProcessMaterial may already have registered new materials
                // in the global style list at this point.
                return null;
            }

            var protoObjects = ProcessRootContainer(containerRoot, compositeAsContainer, idMapper, out var vTrans, out var cpixmlImportItemGroup, storage);

            var propertySectionRoot = element.Element(PROPERTY_SECTION_IDENTIFIER);
            if (propertySectionRoot != null)
            {
                // Properties whose refID matches no object built from the containers are dropped
                // without notice.
                ProcessPropertySection(propertySectionRoot, idMapper, protoObjects);
            }

            return new ObjectSection(vTrans, materials, protoObjects, cpixmlImportItemGroup);
        }

        /// <summary>
        /// Only children named "material" are read; other children are ignored. If two materials
        /// resolve to the same GUID, the later one overwrites the earlier one in the result.
        /// </summary>
        private static Dictionary<Guid, GARVOTORMaterial> ProcessMaterialSection(XElement element, IdMapper mapper)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != MATERIAL_SECTION_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            var materials = new Dictionary<Guid, GARVOTORMaterial>();

            foreach (var key in element.Elements())
            {
                if (key.Name.ToString() == MATERIAL_IDENTIFIER)
                {
                    // Every shown path of TryProcessMaterial returns true, so each material
                    // element that does not throw ends up in the dictionary.
                    if (TryProcessMaterial(key, mapper, out var material, out var id))
                    {
                        materials[id] = material;
                    }
                }
            }

            return materials;
        }

        /// <summary>
        /// The returned id is the file's GUID, or a fresh GUID when the ID is missing or
        /// unresolvable. A material found by name or colour keeps its own id, so the dictionary key
        /// can differ from the id of the material it points to.
        /// </summary>
        private static bool TryProcessMaterial(XElement element, IdMapper mapper, out GARVOTORMaterial material, out Guid id)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != MATERIAL_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            material = null;

            var name = element.Attribute(NAME_IDENTIFIER)?.Value ?? "[no name]";

            var guid = element.Attribute(ID_IDENTFIER)?.Value;
            // With a fresh GUID, the two id lookups below cannot match, so matching falls back to
            // the name and then to the colour.
            if (mapper.TryGetGuid(guid, out var originalGuid).HasFlag(IdMapper.MappingResult.Error))
            {
                originalGuid = Guid.NewGuid();
            }

            id = originalGuid;

            var diffuse = element.Element(MATERIAL_DIFF_IDENTIFIER);
            var transparency = element.Element(MATERIAL_TRANSPARENCY_IDENTIFIER);

            // The mid-grey 127 and transparency 0 survive only when the diff or trans element is
            // absent altogether.
            var r = 127;
            var g = 127;
            var b = 127;

            var t = 0;

            if (diffuse != null)
            {
                // int.TryParse writes 0 when it fails. A diff element that is present but lacks a
                // channel therefore gives 0 for that channel, not 127. For example, r="200" b="10"
                // gives (200, 0, 10).
                int.TryParse(diffuse.Attribute(MATERIAL_COLOR_RED_IDENTIFIER)?.Value, out r);
                int.TryParse(diffuse.Attribute(MATERIAL_COLOR_GREEN_IDENTIFIER)?.Value, out g);
                int.TryParse(diffuse.Attribute(MATERIAL_COLOR_BLUE_IDENTIFIER)?.Value, out b);
            }

            if (transparency != null)
            {
                int.TryParse(transparency.Attribute(MATERIAL_TRANSPARENCY_VALUE_IDENTIFIER)?.Value, out t);
            }

            // Alpha is always 0 and transparency is kept separately in _Transparenz. Any channel
            // outside 0..255 makes Color.FromArgb throw ArgumentException.
            var col = Color.FromArgb(0, r, g, b);

            // Existing materials are searched in this order, and the first hit wins: the id from
            // GetID, then _MyID, then the exact name, then the same colour together with the same
            // transparency.
            var matList = StyleManagement._Instance.GarvotorMaterialList;
            material = matList.FirstOrDefault(m => m.GetID().GetGUID() == originalGuid);
            if (material == null)
            {
                material = matList.FirstOrDefault(m => m._MyID == originalGuid);
            }

            if (material == null)
            {
                material = matList.FirstOrDefault(m => m._Bezeichnung == name);
            }

            if (material == null)
            {
                material = matList.FirstOrDefault(m => m._Farbe == col && m._Transparenz == t);
            }

            if (material != null)
            {
                return true;
            }

            // A material that matches nothing is created with the resolved GUID and added to the
            // global style list, so the id lookups above find it on a later import.
            material = new GARVOTORMaterial { _MyID = originalGuid, _Farbe = col, _Transparenz = t, _Bezeichnung = name };

            StyleManagement._Instance.AddMaterial(material);

            return true;
        }

        /// <summary>
        /// The version attribute selects the format. With version 1.7, whole property sets are
        /// merged per object. With any other version, or none, each property element is added on
        /// its own.
        /// </summary>
        private static void ProcessPropertySection(XElement element, IdMapper idMapper, Dictionary<Guid, ObjectInfo> protoObjects)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != PROPERTY_SECTION_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            // This distinction is a consequence of how CPIXML schema is handled by Bentley Descartes, which
            // removed support for <property> in schema V1.4. Both variants are supported.
            if (element.Attribute(VERSION_IDENTIFIER)?.Value == PROPERTY_VERSION_1_7)
            {
                // In the shown code, TryProcessProperties1_7 returns true on every path that does
                // not throw.
                if (TryProcessProperties1_7(element, idMapper, out var refIdToProperties))
                {
                    foreach (var kv in protoObjects)
                    {
                        if (refIdToProperties.TryGetValue(kv.Key, out var props))
                        {
                            // UnionWith adds through the set's own comparer, so a property the set
                            // treats as equal to one already present is not added a second time.
                            kv.Value.Properties.UnionWith(props);
                        }
                    }
                }
            }
            else
            {
                foreach (var key in element.Elements())
                {
                    // The && check means TryProcessProperty1_3 only sees elements named
                    // "property". Any other element would make its name check throw.
                    if ((key.Name.ToString() == PROPERTY_IDENTIFIER_1_3) && TryProcessProperty1_3(key, idMapper, out var refId, out var prop))
                    {
                        if (protoObjects.TryGetValue(refId, out var protoObject))
                        {
                            protoObject.Properties.Add(prop);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the element's text as the value. Returns false when the refID does not resolve or
        /// the name attribute is missing. Unlike the 1.7 path, an empty name is accepted here.
        /// </summary>
        private static bool TryProcessProperty1_3(XElement element, IdMapper idMapper, out Guid refId, out PropertyBase prop)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != PROPERTY_IDENTIFIER_1_3)
            {
                throw new ArgumentException(element.ToString());
            }

            prop = null;

            var value = element.Value;
            var refIdString = element.Attribute(REF_ID_IDENTIFIER)?.Value;
            if (idMapper.TryGetGuid(refIdString, out refId).HasFlag(IdMapper.MappingResult.Error))
            {
                return false;
            }

            var name = element.Attribute(NAME_IDENTIFIER)?.Value;
            if (name == null)
            {
                return false;
            }

            var type = element.Attribute(PROPERTY_DATATYPE_IDENTIFIER)?.Value;
            // A missing datatype attribute passes null, which InstantiatePropertyGARVOTOR turns
            // into a string property.
            prop = InstantiatePropertyGARVOTOR(name, value, type);
            return true;
        }

        /// <summary>
        /// Works in two passes: first the numbered propInst definitions, then the propSet lists
        /// that refer to them by number. Both passes filter the section's children by name, so
        /// propInst elements may come before or after the propSet elements that use them.
        /// </summary>
        private static bool TryProcessProperties1_7(XElement propertySection, IdMapper idMapper, out Dictionary<Guid, List<PropertyBase>> refIdToProperties)
        {
            if (propertySection == null)
            {
                throw new ArgumentNullException(nameof(propertySection));
            }

            if (propertySection.Name.ToString() != PROPERTY_SECTION_IDENTIFIER)
            {
                throw new ArgumentException(propertySection.ToString());
            }

            var properties = new Dictionary<int, PropertyBase>();

            foreach (var propInst in propertySection.Elements(PROPERTY_INST_IDENTIFIER_1_7))
            {
                if (TryProcessPropertyInst1_7(propInst, out var prop, out var nr))
                {
                    // If two propInst elements share a nr, the later one replaces the earlier one.
                    properties[nr] = prop;
                }
            }

            refIdToProperties = new Dictionary<Guid, List<PropertyBase>>();
            foreach (var propSet in propertySection.Elements(PROPERTY_SET_IDENTIFIER_1_7))
            {
                if (TryProcessPropertySet1_7(propSet, idMapper, out var containedPropNrs, out var refId))
                {
                    var containedProps = new List<PropertyBase>();
                    // Numbers with no matching propInst are skipped. For example, definitions 3
                    // and 7 with the set "3 7 9" give a list of two. The same PropertyBase
                    // instance can end up in the lists of several objects.
                    foreach (var nr in containedPropNrs)
                    {
                        if (properties.TryGetValue(nr, out var prop))
                        {
                            containedProps.Add(prop);
                        }
                    }

                    // Dictionary.Add throws ArgumentException when two propSet elements resolve to
                    // the same refID.
                    refIdToProperties.Add(refId, containedProps);
                }
            }

            // Sets that fail to resolve are left out rather than failing the call, so the result
            // is true even when the map is empty.
            return true;
        }

        private static bool TryProcessPropertyInst1_7(XElement propertyInst, out PropertyBase prop, out int nr)
        {
            if (propertyInst == null)
            {
                throw new ArgumentNullException(nameof(propertyInst));
            }

            if (propertyInst.Name.ToString() != PROPERTY_INST_IDENTIFIER_1_7)
            {
                throw new ArgumentException(propertyInst.ToString());
            }

            nr = 0;
            prop = null;

            // A missing or non-integer nr makes TryParse fail. nr is then 0, and the definition is
            // dropped.
            if (!int.TryParse(propertyInst.Attribute(PROPERTY_INST_NR_IDENTIFIER_1_7)?.Value, out nr))
            {
                return false;
            }

            var name = propertyInst.Attribute(NAME_IDENTIFIER)?.Value;
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            var dataType = propertyInst.Attribute(PROPERTY_DATATYPE_IDENTIFIER)?.Value;

            var value = propertyInst.Value;

            prop = InstantiatePropertyGARVOTOR(name, value, dataType);
            return true;
        }

        // Potential Semantic Invariants:
        // All nrs of refIds need to exist as props
        private static bool TryProcessPropertySet1_7(
            XElement propSet,
            IdMapper idMapper,
            out List<int> containedPropNrs,
            out Guid refId)
        {
            if (propSet == null)
            {
                throw new ArgumentNullException(nameof(propSet));
            }

            if (propSet.Name.ToString() != PROPERTY_SET_IDENTIFIER_1_7)
            {
                throw new ArgumentException(propSet.ToString());
            }

            containedPropNrs = null;

            var refIdString = propSet.Attribute(REF_ID_IDENTIFIER)?.Value;
            // When the refID does not resolve, the method returns false and containedPropNrs stays
            // null. The caller skips the whole set.
            if (idMapper.TryGetGuid(refIdString, out refId).HasFlag(IdMapper.MappingResult.Error))
            {
                return false;
            }

            // Splits only on the space character and drops empty entries. Tokens that are not
            // integers become -1, and the filter then removes them together with 0. For example,
            // "3 x 0 7" gives [3, 7], while "3\n7" is a single token that fails to parse and is
            // dropped.
            containedPropNrs =
                propSet.Value.Split(new string[] { PROPERTY_SET_SPLIT_STRING_IDENTIFIER_1_7 }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => int.TryParse(s, out var i) ? i : -1)
                .Where(i => i > 0)
                .ToList();

            return true;
        }

        /// <summary>
        /// The version attribute is read once here and passed to every data3D. The Join is an inner
        /// join on GUID: an object without data3D, or a data3D without a matching object, does not
        /// appear in the result. The Join is deferred, so ObjectDataSection's constructor is what
        /// runs it.
        /// </summary>
        private static ObjectDataSection ProcessObjectDataSection(
            XElement element,
            IdMapper idMapper,
            IEnumerable<IObjectInfo> objectInfos)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != OBJECT_DATA_SECTION_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            var version = element.Attribute(VERSION_IDENTIFIER)?.Value;

            var data3Ds = new List<Data3D>();
            foreach (var inner in element.Elements(DATA3D_IDENTIFIER))
            {
                var p = ProcessData3D(inner, version, idMapper);
                data3Ds.Add(p);
            }

            return new ObjectDataSection(objectInfos.Join(data3Ds, o => o.ObjectGuid, d3 => d3.Guid, (o, d3) => new Object3D(o, d3)));
        }

        private static Data3D ProcessData3D(
            XElement element,
            string version,
            IdMapper idMapper)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != DATA3D_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            var refIdString = element.Attribute(REF_ID_IDENTIFIER)?.Value;
            // Unlike materials and objects, an unresolvable refID here aborts the whole import
            // with InvalidOperationException.
            if (idMapper.TryGetGuid(refIdString, out var guid).HasFlag(IdMapper.MappingResult.Error))
            {
                throw new InvalidOperationException($"Could not resolve GUID of element {element}.");
            }

            var points = new Dictionary<int, TriangulationPoint>();
            foreach (var point in element.Elements(POINT_IDENTIFIER))
            {
                var p = ProcessPoint(point, out var nr);

                // If two points share a nr, the later one replaces the earlier one.
                points[nr] = p;
            }

            var polyline = element.Element(POLYLINE_IDENTIFIER);

            // A single point always becomes a Point entry, even when the element also holds a
            // polyline or triangles, because this check comes first. With zero points the code
            // falls through to the branches below.
            if (points.Count == 1)
            {
                var p = points.First();
                return new Data3D(guid, p.Key, p.Value);
            }

            if (polyline != null)
            {
                // ProcessPolyline throws when the polyline names a point number that is not in the
                // points dictionary.
                var polygonPoints = ProcessPolyline(polyline, points);
                var data3D = new Data3D(guid, points, ObjectData3DType.PolyLine);

                data3D.AddPolygonVertices(polygonPoints);
                return data3D;
            }
            else
            {
                var data3D = new Data3D(guid, points, ObjectData3DType.Triangulation);

                // Faces are read only for version "1.5", "1.6" or "1.7"; PROPERTY_VERSION_1_7
                // holds the same "1.7". Any other value, including a missing attribute, reads
                // loose triangles only. For example, version "1.4" ignores every face.
                if (version == OBJECT_DATA_SECTION_VERSION_1_6 || (version == OBJECT_DATA_SECTION_VERSION_1_7 || (version == OBJECT_DATA_SECTION_VERSION_1_5 || version == PROPERTY_VERSION_1_7)))
                {
                    foreach (var t in element.Elements(TRIANGLE_IDENTIFIER))
                    {
                        if (TryProcessTriangle(t, points, out var triangle))
                        {
                            data3D.AddTrianglulation(triangle);
                        }
                    }

                    // Descendants finds face elements at any depth, not only direct children. Each
                    // face is stored apart from the loose triangles, and Object3D.GetAllTriangles
                    // merges them later.
                    foreach (var f in element.Descendants(FACE_IDENTIFIER))
                    {
                        var face = ProcessFace(f, points);
                        var added = data3D.AddTrianglulation(face);
                    }
                }
                else
                {
                    foreach (var t in element.Elements(TRIANGLE_IDENTIFIER))
                    {
                        if (TryProcessTriangle(t, points, out var triangle))
                        {
                            data3D.AddTrianglulation(triangle);
                        }
                    }
                }

                return data3D;
            }
        }

        /// <summary>
        /// The coordinates are parsed with the invariant culture, so "12.5" uses a dot as the
        /// decimal separator. A missing attribute throws NullReferenceException when .Value is read
        /// on null, and malformed text throws FormatException. There is no fallback.
        /// </summary>
        private static TriangulationPoint ProcessPoint(
            XElement element,
            out int nr)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != POINT_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            nr = int.Parse(element.Attribute(POINT_NUMBER_IDENTIFIER).Value);

            var x = double.Parse(element.Attribute(POINT_X_IDENTFIIER).Value, CultureInfo.InvariantCulture);
            var y = double.Parse(element.Attribute(POINT_Y_IDENTFIIER).Value, CultureInfo.InvariantCulture);
            var z = double.Parse(element.Attribute(POINT_Z_IDENTFIIER).Value, CultureInfo.InvariantCulture);

            return new TriangulationPoint(x, y, z);
        }

        /// <summary>
        /// Returns the points in the order the points attribute lists them, repeats included. For
        /// example, "1 2 3 1" over points {1, 2, 3} gives four entries, and the first and last are
        /// the same instance. A token that is not an integer makes int.Parse throw.
        /// </summary>
        private static TriangulationPoint[] ProcessPolyline(XElement element, Dictionary<int, TriangulationPoint> pointDict)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != POLYLINE_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            var pointsAttr = element.Attribute(POLYLINE_POINTS_IDENTIFIER);
            if (pointsAttr == null)
            {
                throw new InvalidOperationException("Polyline has no attribute 'points'.");
            }

            var nrs = pointsAttr.Value
                .Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(int.Parse)
                .ToList();

            var points = new TriangulationPoint[nrs.Count];

            for (var i = 0; i < nrs.Count; ++i)
            {
                if (!pointDict.TryGetValue(nrs[i], out var point))
                {
                    throw new InvalidOperationException("No point could be found in the appropriate data3D structure.");
                }

                points[i] = point;
            }

            return points;
        }

        /// <summary>
        /// Collects the face's loose triangles and its polylines. Each polyline outline must
        /// resolve completely. Triangles that fail to resolve are skipped.
        /// </summary>
        private static Face ProcessFace(XElement element, Dictionary<int, TriangulationPoint> pointDict)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name != (XName)FACE_IDENTIFIER)
            {
                throw new ArgumentException();
            }

            var face = new Face();

            foreach (var t in element.Elements(TRIANGLE_IDENTIFIER))
            {
                if (TryProcessTriangle(t, pointDict, out var triangle))
                {
                    face.Add(triangle);
                }
            }

            foreach (var p in element.Elements(POLYLINE_IDENTIFIER))
            {
                var polygonPoints = ProcessPolyline(p, pointDict);

                var tris = new List<valtenia.VectorGeometry.Triangle>();
                // Only triangles inside tess children of this pl element are read. A pl element
                // without tess gives a FacePolygon with an empty tessellation.
                foreach (var t in p.Elements(TESSELATION_IDENTIFIER).Elements(TRIANGLE_IDENTIFIER))
                {
                    if (TryProcessTriangle(t, pointDict, out var triangle))
                    {
                        tris.Add(triangle);
                    }
                }

                face.Add(new FacePolygon(polygonPoints, tris));
            }

            return face;
        }

        /// <summary>
        /// Returns false when a point number does not parse or is not in pointDict. An absent p1,
        /// p2 or p3 attribute throws instead, because .Value is read on a null attribute.
        /// </summary>
        private static bool TryProcessTriangle(XElement element, Dictionary<int, TriangulationPoint> pointDict, out valtenia.VectorGeometry.Triangle result)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != TRIANGLE_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            result = null;

            if (!int.TryParse(element.Attribute(TRIANGLE_POINT1_IDENTFIER).Value, out var i1) || !pointDict.TryGetValue(i1, out var p1))
            {
                return false;
            }

            if (!int.TryParse(element.Attribute(TRIANGLE_POINT2_IDENTFIER).Value, out var i2) || !pointDict.TryGetValue(i2, out var p2))
            {
                return false;
            }

            if (!int.TryParse(element.Attribute(TRIANGLE_POINT3_IDENTFIER).Value, out var i3) || !pointDict.TryGetValue(i3, out var p3))
            {
                return false;
            }

            // Triangle.TryCreate makes the last decision, and its result and out value are passed
            // straight through.
            return valtenia.VectorGeometry.Triangle.TryCreate(p1, p2, p3, out result);
        }

        #region Static Helper Methods

        /// <summary>
        /// The check is an exact, case-sensitive comparison with VALUE_TRUE ("true"). Values such
        /// as "True" or "1" count as not composite, and so does a missing attribute.
        /// </summary>
        private static bool IsComposite(XElement containerElement)
        {
            if (containerElement == null)
            {
                throw new ArgumentNullException(nameof(containerElement));
            }

            var compositeAttr = containerElement.Attribute(COMPOSITE_IDENTIFIER);

            if (compositeAttr == null)
            {
                return false;
            }

            return compositeAttr.Value == VALUE_TRUE;
        }

        /// <summary>
        /// Falls back when the name attribute is missing, empty or only whitespace. A null fallback
        /// throws.
        /// </summary>
        private static string GetName(XElement containerElement, string fallback = "[Kein Name]")
        {
            if (containerElement == null)
            {
                throw new ArgumentNullException(nameof(containerElement));
            }

            if (fallback == null)
            {
                throw new ArgumentNullException(nameof(fallback));
            }

            var nameAttr = containerElement.Attribute(NAME_IDENTIFIER);

            if (nameAttr == null)
            {
                return fallback;
            }

            if (!string.IsNullOrWhiteSpace(nameAttr.Value))
            {
                return nameAttr.Value;
            }

            return fallback;
        }

        /// <summary>
        /// Chooses the volume type from the neighbour analysis of container.Triangulation and adds
        /// one label property named GUID_DUPLICATE_PROPERTYNAME. It then sets the name and the
        /// given GUID and copies every property of the container into the volume.
        /// </summary>
        private static VolumeObject3D InstantiateVolumeObjectByObjectContainer(
            IObjectInfo container,
            Guid guid)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            var tool = new TriangulationNeighbourTool3D();
            tool.SetData(container.Triangulation);
            VolumeObject3D volObj = null;

            // This branch is taken when no edge is a border edge and no edge is traversed in the
            // same direction by both of its neighbouring triangles.
            if (!tool.ListOfNeighbourEdges.Any(edge => edge.IsBorderEdge()) && !IsNotClosed(tool))
            {
                // Try finding polylines that describe a volume, like a Delaunay triangulation result, accepting the risk that holes might occour.
                var ex = new ExtendedVolumeObject3D { _Container = container.Triangulation };

                // If any triangle has a normal with a Z component of exactly 0, the volume gets
                // one label string; otherwise it gets the other.
                if (container.Triangulation.GetCompleteTriangleList().Any(triangle => triangle.NormalVector.Z == 0))
                {
                    container.Properties.Add(new PropertyString { Name = GUID_DUPLICATE_PROPERTYNAME, Value = "Flächenobjekt" }); // no technical impact, needed for some GFO3D style funda
                }
                else
                {
                    container.Properties.Add(new PropertyString { Name = GUID_DUPLICATE_PROPERTYNAME, Value = "TIN" });
                }

                // Each outer polyline becomes a solid hull. Select counts from zero, so the hulls
                // are named "Hull No. 0", "Hull No. 1", and so on.
                GetOuterPolyLine(ex).Select((poly, index) => new ExtendedVolumeObject3D.Hull { HullKind = ExtendedVolumeObject3D.Hull.HullKindDef.Solid, hullName = $"Hull No. {index}", HullPointList = poly.PL.ToList() }).ForEach(hull => ex._HullList.Add(hull));

                volObj = ex;
            }
            else
            {
                // Counts the triangle normals by the sign of their Z component. Normals with Z
                // exactly 0 are counted as skewed.
                var upwards = 0;
                var downwards = 0;
                var skewed = 0;
                foreach (var triangle in container.Triangulation.GetCompleteTriangleList())
                {
                    if (triangle.NormalVector.Z < 0)
                    {
                        downwards++;
                    }
                    else if (triangle.NormalVector.Z > 0)
                    {
                        upwards++;
                    }
                    else
                    {
                        skewed++;
                    }
                }

                // == binds tighter than ^, and ^ binds tighter than &&. The test is therefore
                // (downwards == 0 XOR upwards == 0) && skewed == 0. For example, 0 down, 12 up and
                // 0 skewed passes. 3 down with 5 up fails, and a body with only skewed triangles
                // also fails, because the XOR is false.
                if (downwards == 0 ^ upwards == 0 && skewed == 0)
                {
                    // all triangles of the source body have normal vectors of equal orientation in vertical view
                    volObj = new VolumeObject3D { _Container = container.Triangulation };

                    if (downwards > 0)
                    {
                        container.Properties.Add(new PropertyString { Name = GUID_DUPLICATE_PROPERTYNAME, Value = "TIN-unten" }); // vertical view shows downwards normal vectors
                    }
                    else
                    {
                        container.Properties.Add(new PropertyString { Name = GUID_DUPLICATE_PROPERTYNAME, Value = "TIN" }); // no technical impact, needed for some GFO3D style funda
                    }
                }
                else
                {
                    volObj = new VolumeObject3D { _Container = container.Triangulation };
                    string error = null;
                    // TestVolume's result decides which of two label strings is used.
                    if (volObj.TestVolume(out error))
                    {
                        container.Properties.Add(new PropertyString { Name = GUID_DUPLICATE_PROPERTYNAME, Value = "Volume" });
                    }
                    else
                    {
                        container.Properties.Add(new PropertyString { Name = GUID_DUPLICATE_PROPERTYNAME, Value = "falscher Tetraeder" });
                    }
                }
            }

            // Removes the 4-character "[I] " prefix, so "[I] Wall" becomes "Wall".
            if (container.ObjectName.StartsWith("[I] "))
            {
                volObj._Name = container.ObjectName.Substring(4);
            }
            else
            {
                volObj._Name = container.ObjectName;
            }

            // The guid argument may differ from container.ObjectGuid when the caller had to assign
            // a fresh GUID to a duplicate.
            volObj.GetID().SetGUID(guid);

            // The label property added above is among the properties copied here.
            if (container.Properties.Count > 0)
            {
                foreach (var prop in container.Properties)
                {
                    volObj.Properties.Get().ListOfProperties.Add(prop);
                }
            }

            return volObj;
        }

        /// <summary>
        /// Builds the platform property for a CPIXML property by its data type ("Double", "Integer",
        /// "Boolean", as the export writes them; numbers with a dot). Other types and values that
        /// do not parse become a string property.
        /// </summary>
        private static PropertyBase InstantiatePropertyGARVOTOR(string name, string value, string type)
        {
            switch (type)
            {
                case "Double":
                    if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return new PropertyDouble(name, d);
                    break;
                case "Integer":
                    if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) return new PropertyInteger(name, i);
                    break;
                case "Boolean":
                    // bool.TryParse accepts "true" and "false" in any letter case, with
                    // surrounding whitespace. Values such as "1" or "yes" become a string
                    // property.
                    if (bool.TryParse(value, out var b)) return new PropertyBoolean(name, b);
                    break;
            }
            return new PropertyString(name, value);
        }

        #endregion Static Helper Methods
    }
}
