/*
 * Runs a CPIXML import from a file or stream through to stored volume objects, lines and points.
 * The document is loaded and its sections are processed in order. The container tree is walked to
 * build groups, containers and ObjectInfo entries. Geometry is then split into three buckets
 * (triangulations, polylines and stand-alone points), and each bucket is finalized into storage or
 * the project's line and point sources, shifted by the root's vTrans offset. The container walk is
 * built from lazy iterators, so groups and containers come into being only when
 * ProcessRootContainer materializes the sequence. Afterwards, empty groups are pruned and the UI
 * is refreshed.
 */
namespace seltaLin
{
    using DevExpress.XtraEditors.Controls;
    using ixderen;
    using zendaZa;
    using torvaRel;
    using solvino;
    using caltaBex;
    using selneVo;
    using zalroRia;
    using fenreNo;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Point = valtenia.VectorGeometry.Point;

    /// <content>
    /// This part declares all methods that process data parsed from <c>XElement</c>s.
    /// </content>
    public static partial class CpixmlImport
    {
        #region Static Methods

        // The following methods create and return new objects that hold all information as CPIXML can.
        // In the beginning they check whether the passed XElement has
        // the correct name, ie. they are the correct ones for the given XML, but only
        // on the current hierarchy level, no sub elements are validated.
        //
        // Objects of the type Object3D serve as an intermediate result of
        // processing the ObjectDataSection. In this section, data of
        // triangles and polylines are overlaid with meta infomation
        // stored in the ObjectSection.
        private static bool TryLoadXMLFile(
            Stream stream,
            out XElement file)
        {
            file = null;

            // Every exception from loading is caught, not only XML errors. A message box is shown
            // and false is returned, so the caller stops before anything is written to storage.
            try
            {
                file = XElement.Load(stream);
                return true;
            }
            catch
            {
                garvotorMessageBox.ShowMessage(
                    $"XML-Datei konnte nicht geladen werden.{Environment.NewLine}{Environment.NewLine}Bitte prüfen Sie, ob die XML-Datei korrekt aufgebaut ist.",
                    "Fehler");

                file = null;
                return false;
            }
        }

        /// <summary>
        /// Tries to create new volume objects from a CPIXML, the results are sorted into a specific directory structure rooted at <see cref="VolumeObjectDirectoryStorage.CpixmlImportRoot"/>.
        /// </summary>
        /// <param name="fileName">The path of the CPIXML file.</param>
        /// <param name="compositeAsContainer">Only has sense for debugging purposes.
        ///     Elements in CPIXML that can be composite are all treated as container element if they are composite when this parameter is enabled.
        ///     Composite volumes on the highest level are then lost.</param>
        /// <param name="refreshNodes">If <c>true</c> the directory tree in Ingenieur CAD will be refreshed after successful import, thus showing the imported data.</param>
        /// <param name="nonDefaultStorage">The storage that is used as a storage location for the import.</param>
        /// <returns>true if the import was successful, false if not.</returns>
        public static bool TryCreateVolumesFromCPIXML(
            string fileName,
            bool compositeAsContainer = false,
            bool refreshNodes = true,
            VolumeObjectStorage nonDefaultStorage = null)
        {
            // An empty name and a missing file both raise the same ArgumentException, and no
            // message box is shown for either.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException("File does not exist.");
            }

            if (!File.Exists(fileName))
            {
                throw new ArgumentException("File does not exist.");
            }

            // The stream stays open for the whole import and is disposed afterwards, also when the
            // import throws.
            using (var stream = File.OpenRead(fileName))
            {
                return TryCreateVolumesFromCPIXML(stream, compositeAsContainer, refreshNodes, nonDefaultStorage);
            }
        }

        /// <summary>
        /// Tries to create new volume objects from a CPIXML, the results are sorted into a specific directory structure rooted at <see cref="VolumeObjectDirectoryStorage.CpixmlImportRoot"/>.
        /// </summary>
        /// <param name="stream">The stream from which the CPIXML is read.</param>
        /// <param name="compositeAsContainer">Only has sense for debugging purposes.
        ///     Elements in CPIXML that can be composite are all treated as container element if they are composite when this parameter is enabled.
        ///     Composite volumes on the highest level are then lost.</param>
        /// <param name="refreshNodes">If <c>true</c> the directory tree in Ingenieur CAD will be refreshedafter successful import, thus showing the imported data.</param>
        /// <param name="nonDefaultStorage">The storage that is used as a storage location for the import.</param>
        /// <returns>true if the import was successfull, false if not.</returns>
        public static bool TryCreateVolumesFromCPIXML(
            Stream stream,
            bool compositeAsContainer = false,
            bool refreshNodes = true,
            VolumeObjectStorage nonDefaultStorage = null)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("Stream cannot be null.");
            }

            // A document that cannot be parsed yields false after the message box in
            // TryLoadXMLFile.
            if (!TryLoadXMLFile(stream, out var xmlRoot))
            {
                return false;
            }

            if (!ProcessXmlFile(xmlRoot, compositeAsContainer, nonDefaultStorage))
            {
                return false;
            }

            // Nodes are refreshed only after a successful import.
            if (refreshNodes)
            {
                baseModuleInterface._Instance.RefreshBufferedNodes();
            }

            return true;
        }

        /// <summary>
        /// Reads the sections in a fixed order. content and objectSection must come before
        /// objectDataSection, because the data section is joined against the ObjectInfo entries
        /// built from the containers. IDMapping is read before both, since both resolve ids through
        /// it.
        /// </summary>
        private static bool ProcessXmlFile(
            XElement xmlRoot,
            bool compositeAsContainer = false,
            VolumeObjectStorage storage = null)
        {
            if (xmlRoot == null)
            {
                throw new ArgumentNullException("XElement cannot be null.");
            }

            // A null storage falls back to VolumeObjectStorage.Default for every later step.
            storage = storage ?? VolumeObjectStorage.Default;

            // ProcessContent throws ArgumentNullException when the content element is missing. A
            // file without it therefore aborts with an exception rather than returning false.
            ProcessContent(xmlRoot.Element(CONTENT_IDENTIFIER));

            // A missing IDMapping element gives an IdMapper without a table. Ids must then be GUID
            // strings, either standard or base-64.
            var idMapper = ProcessIdMapping(xmlRoot.Element(ID_MAPPING_IDENTIFIER));

            var objecSectionRoot = xmlRoot.Element(OBJECT_SECTION_IDENTIFIER);
            if (objecSectionRoot == null)
            {
                return false;
            }

            // Group nodes, containers and any new materials are created during this call.
            var objectSection = ProcessObjectSection(objecSectionRoot, compositeAsContainer, idMapper, storage);

            var objectDataSectionRoot = xmlRoot.Element(OBJECT_DATA_SECTION_IDENTIFIER);
            if (objectDataSectionRoot == null)
            {
                return false;
            }

            var objectDataSection = ProcessObjectDataSection(objectDataSectionRoot, idMapper, objectSection.ProtoObjects.Values);

            // Each finalize step reads one bucket of the data section. They share only the object
            // section's translation, materials and groups.
            FinalizeTriangulationImport(objectSection, objectDataSection.Triangulations, storage);

            FinalizePolylineImport(objectSection, objectDataSection.PolyLines);

            FinalizePointImport(objectSection, objectDataSection.StandAlonePoints);

            // Prunes groups under this import's root that received nothing, for example groups
            // whose objects all became lines or points.
            storage.Groupings.RemoveEmpty(objectSection.ImportRoot);

            UpdateUI();

            return true;
        }

        /// <summary>
        /// Turns each triangulation into a volume item and either adds it, or replaces an existing
        /// item with the same file GUID after asking the user once. Afterwards it registers the
        /// containers that were used and reports bad and duplicate GUID counts.
        /// </summary>
        private static void FinalizeTriangulationImport(
            ObjectSection objectSection,
            IReadOnlyDictionary<Guid, Object3D> objectData3d,
            VolumeObjectStorage storage)
        {
            // Yes means that existing volumes are overwritten; Ignore means they are kept.
            bool GetUserPermissionOverride()
            {
                return DialogResult.Yes == garvotorMessageBox.ShowMessage(
                        "Ein oder mehrere empfangene Volumen ist ein bereits in Ingenieur CAD vorhandenes Volumen.\nDas Bestehende Volumenobjekt wird bei Bestätigung überschrieben.\n\nMöchten Sie fortfahren?",
                        "Volumenobjekt existiert bereits.",
                        new DialogResult[] { DialogResult.Yes, DialogResult.Ignore },
                        IconTypes.Warnung,
                        new DynamicLocalizer(Localizer.Active)
                        {
                            [StringId.XtraMessageBoxYesButtonText] = "Ja, jedes Mal",
                            [StringId.XtraMessageBoxIgnoreButtonText] = "Nein, jedes Mal"
                        });
            }

            if (objectSection == null)
            {
                throw new ArgumentNullException(nameof(objectSection));
            }

            // Both instance maps are taken once before the loop, so items added during the loop
            // are not in them. Repeats inside the file are caught by guidSet instead.
            var instanceMap = storage.GetInstanceMap();
            var trashCanInstanceMap = storage.TrashCan.GetInstanceMap();
            var containerSet = new HashSet<IVolumeObjectStorageItemContainer>();
            var guidSet = new HashSet<Guid>();
            var badGuidCount = 0;
            var duplicateGuidCount = 0;
            // The prompt appears at most once, and only when the first conflict is met. That one
            // answer then applies to every later conflict in this import.
            var getUserOverrideOnce = new Lazy<bool>(GetUserPermissionOverride);

            (var vx, var vy, var vz) = objectSection.VTrans;

            foreach (var objectInfo in objectData3d.Values)
            {
                var objectGuid = objectInfo.Guid;
                // guidSet is keyed by the data3D GUID. On a repeat, the object keeps its file GUID
                // as a string property, an error entry is logged, and the volume is built with a
                // fresh GUID that is counted as a duplicate.
                if (!guidSet.Add(objectGuid))
                {
                    objectInfo.Properties.Add(new PropertyString { Value = objectInfo.ObjectGuid.ToString(), Name = GUID_DUPLICATE_PROPERTYNAME });
                    GARVOTOR_errorList._Instance.addError($"Found two different volume objects with the same GUID:\r\nObject 1: {objectInfo.ObjectName}\r\nObject 2: {objectGuid}");
                    objectGuid = Guid.NewGuid();
                    ++duplicateGuidCount;
                }

                var newVolumeObject = InstantiateVolumeObjectByObjectContainer(objectInfo, objectGuid);
                // Loose triangles and all face triangles, tessellations included, are copied in
                // after the volume type has been chosen.
                newVolumeObject._Container.CopyData(objectInfo.GetAllTriangles());

                // The material is assigned only when the file's material GUID is in the section's
                // dictionary. Objects without a material keep whatever default the volume has.
                if (objectSection.Materials.TryGetValue(objectInfo.MaterialGuid, out var material))
                {
                    newVolumeObject._Material = material;
                }

                // The volume is computed on untranslated coordinates. A pure shift by vTrans
                // leaves it unchanged.
                double volume = newVolumeObject.CalculateAndSetVolume(true);

                var volumeStorageItem = new VolumeObject3DStorageItem(newVolumeObject, false)
                                            {
                                                Group = objectInfo.Group,
                                                IsVisible = true,
                                                ImportedId = objectInfo.OriginalId
                                            };

                // Only small items are drawn in 2D. For example, 999 points set Draw2D, while 1000
                // points do not.
                if (volumeStorageItem.PointCount < 1000)
                {
                    volumeStorageItem.Draw2D = true;
                }

                // Shifts every triangulation point by vTrans. For example, (1, 2, 3) with vTrans
                // (1000, 2000, 0) becomes (1001, 2002, 3).
                foreach (var point in volumeStorageItem.Triangulation.PointList.Cast<Point>())
                {
                    point.X += vx;
                    point.Y += vy;
                    point.Z += vz;
                }

                // The conflict check uses the file's ObjectGuid, not objectGuid, which may have
                // been replaced by a fresh GUID above.
                if (instanceMap.TryGetValue(objectInfo.ObjectGuid, out var existingVolumeItem))
                {
                    // When the user declines, this branch ends without adding anything. The
                    // imported object is discarded and is not counted toward the bad-GUID total.
                    if (getUserOverrideOnce.Value)
                    {
                        // don't check for groups because a replace operation in general doesn't
                        // have any reason to move a volume to a new group.
                        VolumeObjectStorage.UpdateItem(existingVolumeItem, volumeStorageItem, true, true);
                        continue;
                    }
                }
                else if (trashCanInstanceMap.TryGetValue(objectInfo.ObjectGuid, out existingVolumeItem))
                {
                    if (getUserOverrideOnce.Value)
                    {
                        VolumeObjectStorage.UpdateItem(existingVolumeItem, volumeStorageItem, true, true);
                        continue;
                    }
                }
                else
                {
                    // Without a container, the item goes straight into storage. Otherwise the
                    // volume is added to its container, and the container is registered once after
                    // the loop.
                    if (objectInfo.Container == null)
                    {
                        storage.AddVolumeObjectStorageItem(volumeStorageItem);
                    }
                    else
                    {
                        objectInfo.Container.Add(newVolumeObject, true);
                        containerSet.Add(objectInfo.Container);
                    }

                    // Face outlines also become lines in a line group named after the group path
                    // plus the object name. An object "Wall" gets lines "Wall@cad@pmdata1",
                    // "Wall@cad@pmdata2", and so on, shifted by vTrans.
                    if (objectInfo.Faces.Any(f => f.FacePolygons.Count > 0))
                    {
                        var groupPath = string.Join("/", objectInfo.Group.GetPath().Select(g => g.Name).Append(objectInfo.ObjectName));

                        var lineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(groupPath);

                        var index = 1;
                        foreach (var linestring in objectInfo.Faces.SelectMany(f => f.FacePolygons))
                        {
                            lineGroup.LineList.Add(
                                new CommonDataNamedLine() { VertexList = linestring.Polygon.Select(p => new CommonDataLineVertex(p + objectSection.VTrans)).ToList(), Name = $"{objectInfo.ObjectName}@cad@pmdata{index++}" });
                        }
                    }

                    // Only objects that were actually added count toward the bad-GUID warning.
                    if (objectInfo.BadGuid)
                    {
                        badGuidCount++;
                    }
                }
            }

            // The HashSet makes sure each container is handed to storage only once, however many
            // volumes it received.
            foreach (var container in containerSet)
            {
                var res = storage.AddContainer(container);
            }

            AddErrorConditionalBadGuid(badGuidCount);
            AddErrorConditionalDuplicateGuid(duplicateGuidCount);
        }

        /// <summary>
        /// Groups the polylines by their item group. Each group gets one line group, named by
        /// joining the names along Group.GetPath() with "/". Each polyline becomes one named line,
        /// with every vertex shifted by vTrans.
        /// </summary>
        private static void FinalizePolylineImport(
            ObjectSection objectSection,
            IReadOnlyDictionary<Guid, Object3D> polylines)
        {
            foreach (var group in polylines.Values.GroupBy(p => p.Group))
            {
                var groupName = string.Join("/", group.Key.GetPath().Select(g => g.Name));

                var commonLineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(groupName);

                foreach (var polyline in group)
                {
                    commonLineGroup.LineList.Add(new CommonDataNamedLine()
                    {
                        Name = polyline.ObjectName,
                        VertexList = polyline.PolyLine.Select(p => new CommonDataLineVertex(p + objectSection.VTrans)).ToList()
                    });
                }
            }
        }

        /// <summary>
        /// A Point entry always holds exactly one point, the one that First() takes. Each entry
        /// becomes a named point in the point group derived from its item group's path, shifted by
        /// vTrans.
        /// </summary>
        private static void FinalizePointImport(ObjectSection objectSection, IReadOnlyDictionary<Guid, Object3D> points)
        {
            foreach (var group in points.Values.GroupBy(p => p.Group))
            {
                var groupName = string.Join("/", group.Key.GetPath().Select(g => g.Name));

                var commonPointGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(groupName, "0", groupName);

                foreach (var point in group)
                {
                    commonPointGroup.AddNewPointWithPointnumberCheck(
                        new CommonDataNamedPoint(
                            (TriangulationPoint)point.Points.First().Value + objectSection.VTrans)
                                                      {
                                                          Name = point.ObjectName
                                                      });
                }
            }
        }

        /// <summary>
        /// Reloads line groups, the project data nodes and point groups, then refreshes every node,
        /// so the lines and points added above become visible.
        /// </summary>
        private static void UpdateUI()
        {
            projectManagermentUI._Instance.CallReloadLinegroup();
            CommonDataLineTool.UpdateProjectDataNodes();
            projectManagermentUI._Instance.CallReloadPointgroup();
            baseModuleInterface._Instance.RefreshCompleteNodes();
        }

        /// <summary>
        /// Nothing is reported for a count below 1.
        /// </summary>
        private static void AddErrorConditionalBadGuid(int badGuidCount)
        {
            if (badGuidCount < 1)
            {
                return;
            }

            // + binds tighter than ?:, so the trailing sentence is appended only to the plural
            // message.
            GARVOTOR_errorList._Instance.addError(badGuidCount == 1 ? $"{badGuidCount} Volumenobjekte wurde eine neue GUID vergeben, da diese im CPIXML-Dokument nicht als gültige GUID interpretiert wurden."
                                                   : $"{badGuidCount} Volumenobjekten wurden neue GUIDs vergeben, da diese im CPIXML-Dokument nicht als gültige GUIDs interpretiert wurden."
                                                   + "Volumenobjekte in Ingenieur-CAD haben üblicherweise eine GUID (Identifikationsschlüssel).",
                ISL_ErrorTyp.Warnung);
        }

        private static void AddErrorConditionalDuplicateGuid(int duplicateGuidCount)
        {
            if (duplicateGuidCount < 1)
            {
                return;
            }

            // As with the bad-GUID warning, the trailing sentence is joined only to the plural
            // text.
            GARVOTOR_errorList._Instance.addError(duplicateGuidCount == 1 ? $"{duplicateGuidCount} Volumenobjekt wurde eine neue GUID vergeben, da die GUID des CPIXML-Dokuments bereits in Ingenieur CAD existiert."
                                                   : $"{duplicateGuidCount} Volumenobjekten wurden neue GUIDs vergeben, da deren GUIDs des CPIXML-Dokuments bereits in Ingenieur CAD existieren."
                                                   + "Volumenobjekte in Ingenieur-CAD haben üblicherweise eine GUID (Identifikationsschlüssel).",
                                              ISL_ErrorTyp.Warnung);
        }

        /// <summary>
        /// Only checks that the content element exists; its contents are not read.
        /// </summary>
        private static void ProcessContent(XElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            // nothing to do
        }

        private static Point ProcessVTrans(XElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != ROOT_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            // vTrans is split on spaces. "100.5 200 3" gives (100.5, 200, 3). Fewer than three
            // parts, or a missing attribute, give the origin.
            var splitVTrans = element.Attribute("vTrans")?.Value?.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            if (splitVTrans == null || splitVTrans.Length < 3)
            {
                return new Point(0, 0, 0);
            }

            // A part that does not parse becomes 0 through TryParse's out value, and parts after
            // the third are ignored.
            double.TryParse(splitVTrans[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x);
            double.TryParse(splitVTrans[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y);
            double.TryParse(splitVTrans[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var z);

            return new Point(x, y, z);
        }

        /// <summary>
        /// Builds this import's wrapper group below CpixmlImportRoot and walks the container tree
        /// into it. The result is the ObjectInfo entries keyed by ObjectGuid, and the wrapper group
        /// is returned as importRoot.
        /// </summary>
        private static Dictionary<Guid, ObjectInfo> ProcessRootContainer(XElement element, bool compositeAsContainer, IdMapper idMapper, out Point vTrans, out VolumeObjectItemGroup importRoot, VolumeObjectStorage storage)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != ROOT_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            var name = (element.Attribute(NAME_IDENTIFIER)?.Value);
            // A named root "Site" gives "[Imported] cpixml-file Site". An unnamed root gets the
            // current time in its name instead.
            name = string.IsNullOrWhiteSpace(name) ? $"[Imported] cpixml-file on {DateTime.Now}" : "[Imported] cpixml-file " + name;
            var groupings = storage.Groupings;

            var result = new Dictionary<Guid, ObjectInfo>();

            vTrans = ProcessVTrans(element);

            var cpixmlWrapperGroup = groupings.GetNewNode(groupings.CpixmlImportRoot, name);

            // The walk is made of lazy iterators, so ToDictionary inside this lambda is what
            // creates every group and container, all of it inside WrapDisable. ToDictionary throws
            // when two objects resolve to the same ObjectGuid.
            groupings.WrapDisable(() =>
                {
                    result = ProcessContainerDescendantsGroup(element, cpixmlWrapperGroup, compositeAsContainer, idMapper, storage)
                        .ToDictionary(c => c.ObjectGuid);
                });

            importRoot = cpixmlWrapperGroup;

            return result;
        }

        /// <summary>
        /// Yields only direct object3D children of the element, not nested ones. Entries without an
        /// ID are skipped. As an iterator, it runs its argument checks only when enumeration
        /// starts.
        /// </summary>
        private static IEnumerable<ObjectInfo> GetRelatedVolumeObjects(
            XElement containerElement,
            IVolumeObjectItemGroup group,
            IdMapper idMapper,
            IVolumeObjectStorageItemContainer_VolumeObject3DAddable container)
        {
            if (containerElement == null)
            {
                throw new ArgumentNullException(nameof(containerElement));
            }

            if (group == null)
            {
                throw new ArgumentNullException(nameof(group));
            }

            if (containerElement.Name.ToString() != CONTAINER_IDENTIFIER && containerElement.Name.ToString() != ROOT_IDENTIFIER)
            {
                throw new ArgumentException(containerElement.ToString());
            }

            foreach (var inner in containerElement.Elements(OBJECT3D_IDENTIFIER))
            {
                var objInfo = GetObject3D(inner, group, idMapper, container);

                if (objInfo != null)
                {
                    yield return objInfo;
                }
            }
        }

        private static ObjectInfo GetObject3D(
            XElement element,
            IVolumeObjectItemGroup group,
            IdMapper idMapper,
            IVolumeObjectStorageItemContainer_VolumeObject3DAddable container)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (group == null)
            {
                throw new ArgumentNullException(nameof(group));
            }

            if (element.Name.ToString() != OBJECT3D_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            // An object3D without an ID attribute yields null, and the caller skips it.
            var refId = element.Attribute(ID_IDENTFIER)?.Value;
            if (refId == null)
            {
                return null;
            }

            bool badGuid = false;

            // An unresolvable ID gets a fresh GUID and is flagged badGuid. Such objects are
            // counted for the warning in FinalizeTriangulationImport.
            if (idMapper.TryGetGuid(refId, out var responsibleId).HasFlag(IdMapper.MappingResult.Error))
            {
                // this never happens in CPIXML 1.4
                responsibleId = Guid.NewGuid();
                badGuid = true;
            }

            // A missing or unresolvable matID becomes Guid.Empty, which makes NoMaterial true, and
            // no material is assigned later.
            var materialID = idMapper.TryGetGuid(element.Attribute(OBJECT3D_MAT_ID_IDENTIFIER)?.Value, out var matGuid);
            if (materialID.HasFlag(IdMapper.MappingResult.Error))
            {
                // this never happens in CPIXML 1.4
                matGuid = Guid.Empty;
            }

            var name = element.Attribute(NAME_IDENTIFIER)?.Value ?? "[no name]";

            // With an IDMapping table, the ID must resolve through its integer keys. A direct GUID
            // string, or any other route, throws, and the stored id is the table's original
            // string. Without a table, the raw ID text is kept.
            var originalId = idMapper.HasMapping ? idMapper.TryGetGuid(refId, out _, out var original).HasFlag(IdMapper.MappingResult.ByIntId) ? original : throw new Exception() : refId; // Something from the mapping table is treated as unprocessable in the first mapping; it is inconsistent then!

            return new ObjectInfo(matGuid, name, responsibleId, originalId, group, container, badGuid);
        }

        /// <summary>
        /// Handles every direct container child in turn. With compositeAsContainer set, a composite
        /// child becomes a storage container; any other child becomes a new group under
        /// parentGroup. Results are streamed lazily.
        /// </summary>
        private static IEnumerable<ObjectInfo> ProcessContainerChildren(XElement containerElement, IVolumeObjectItemGroup parentGroup, bool compositeAsContainer, IdMapper idMapper, VolumeObjectStorage storage)
        {
            if (containerElement == null)
            {
                throw new ArgumentNullException(nameof(containerElement));
            }

            if (parentGroup == null)
            {
                throw new ArgumentNullException(nameof(parentGroup));
            }

            foreach (var child in containerElement.Elements(CONTAINER_IDENTIFIER))
            {
                var name = GetName(child, "[no name]");

                IEnumerable<ObjectInfo> containerItems = null;

                if (compositeAsContainer && IsComposite(child))
                {
                    var containerToProcess = new BasicVolumeObjectStorageItemContainer(name, true);
                    containerItems = ProcessContainerDescendantComposite(child, parentGroup, idMapper, containerToProcess, storage);
                }
                else
                {
                    // The group node is created only when the iterator reaches this child. Empty
                    // groups are removed later by RemoveEmpty.
                    var groupToProcess = storage.Groupings.GetNewNode(parentGroup, name); // create a group where the GUO3Ds are stored. Will be deleted if empty....
                    containerItems = ProcessContainerDescendantsGroup(child, groupToProcess, compositeAsContainer, idMapper, storage);
                }

                foreach (var objInfo in containerItems)
                {
                    yield return objInfo;
                }
            }
        }

        /// <summary>
        /// Registers the container in storage and hangs its group under containerParentGroup.
        /// Objects directly inside the composite get that group and the container.
        /// </summary>
        private static IEnumerable<ObjectInfo> ProcessContainerDescendantComposite(XElement containerElement, IVolumeObjectItemGroup containerParentGroup, IdMapper idMapper, BasicVolumeObjectStorageItemContainer container, VolumeObjectStorage storage)
        {
            if (containerElement == null)
            {
                throw new ArgumentNullException(nameof(containerElement));
            }

            if (containerParentGroup == null)
            {
                throw new ArgumentNullException(nameof(containerParentGroup));
            }

            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            // Because this is an iterator, these checks and the storage calls below run only when
            // enumeration reaches this composite.
            if (!containerParentGroup.AllowAddChildren)
            {
                throw new ArgumentException($"{containerParentGroup} disallows adding a child!");
            }

            var directoryStorage = storage.Groupings;

            var foundGroup = storage.AddContainer(container, out var containerGroup);

            if (!containerParentGroup.CheckAcceptChild(containerGroup))
            {
                throw new InvalidOperationException($"Container Group {containerParentGroup} did not accept the container group child. This should not happen.: {containerGroup}");
            }

            var success = containerParentGroup.AddChild(containerGroup);

            var containerObjects = GetRelatedVolumeObjects(containerElement, containerGroup, idMapper, container);
            // Sub-containers are placed under containerParentGroup, not under the container's own
            // group, and are always processed with compositeAsContainer set to true.
            var subItems = ProcessContainerChildren(containerElement, containerParentGroup, compositeAsContainer: true, idMapper, storage);

            foreach (var objInfo in containerObjects.Concat(subItems))
            {
                yield return objInfo;
            }
        }

        private static IEnumerable<ObjectInfo> ProcessContainerDescendantsGroup(XElement containerElement, IVolumeObjectItemGroup parentGroup, bool compositeAsContainers, IdMapper idMapper, VolumeObjectStorage storage)
        {
            if (containerElement == null)
            {
                throw new ArgumentNullException(nameof(containerElement));
            }

            if (parentGroup == null)
            {
                throw new ArgumentNullException(nameof(parentGroup));
            }

            if (!parentGroup.AllowAddChildren)
            {
                throw new ArgumentException(parentGroup.ToString());
            }

            // Objects directly in this element get parentGroup and no container. They are yielded
            // before anything from sub-containers.
            var containerObjects = GetRelatedVolumeObjects(containerElement, parentGroup, idMapper, null);
            var subItems = ProcessContainerChildren(containerElement, parentGroup, compositeAsContainers, idMapper, storage);

            foreach (var objInfo in containerObjects.Concat(subItems))
            {
                yield return objInfo;
            }
        }

        /// <summary>
        /// A missing element gives an IdMapper without a table, with HasMapping false. Each child
        /// named ID maps its integer k to a GUID parsed from v, and the GUIDs in the table are kept
        /// unique.
        /// </summary>
        private static IdMapper ProcessIdMapping(XElement element)
        {
            if (element == null)
            {
                return new IdMapper(null);
            }

            if (element.Name.ToString() != ID_MAPPING_IDENTIFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            var mapping = new Dictionary<int, (Guid guid, string uniqueString)>();
            var guids = new HashSet<Guid>();

            foreach (var key in element.Elements())
            {
                if (key.Name == ID_IDENTFIER)
                {
                    // The return value is ignored. When v does not parse, the GUID is already a
                    // fresh one.
                    TryProcessIdMappingElement(key, out var integerKey, out var guid, out var unique);
                    // A GUID seen before is replaced by a fresh one, so the first key keeps the
                    // original GUID.
                    if (guids.Contains(guid))
                    {
                        guid = Guid.NewGuid();
                    }

                    // A repeated integer key makes Dictionary.Add throw ArgumentException and
                    // aborts the import.
                    mapping.Add(integerKey, (guid, unique));
                    guids.Add(guid);
                }
            }

            return new IdMapper(mapping);
        }

        private static bool TryParseBase64Guid(string str, out Guid guid)
        {
            // https://stackoverflow.com/a/32250703

            guid = Guid.Empty;

            if (string.IsNullOrWhiteSpace(str))
            {
                return false;
            }

            if (!TryParseGuidBase64(str, out var result))
            {
                return false;
            }

            // A GUID needs exactly 16 bytes. A 24-character base-64 string ending in "==" decodes
            // to 24 / 4 × 3 − 2 = 16 bytes.
            if (result.Length != 16)
            {
                return false;
            }

            guid = new Guid(result);
            return true;
        }

        private static bool TryProcessIdMappingElement(XElement element, out int k, out Guid guid, out string originalString)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            if (element.Name.ToString() != ID_IDENTFIER)
            {
                throw new ArgumentException(element.ToString());
            }

            // A missing or non-integer k throws, unlike an unparsable v.
            if (!int.TryParse(element.Attribute(ID_MAPPING_ID_REFID)?.Value, out k))
            {
                throw new ArgumentException(element.ToString());
            }

            originalString = element.Attribute(ID_MAPPING_ID_VALUE)?.Value;

            // Tries the standard GUID text formats first, then base-64. When both fail, the GUID
            // is a fresh one and the result is false.
            if (!Guid.TryParse(originalString, out guid) && !TryParseBase64Guid(originalString, out guid))
            {
                guid = Guid.NewGuid();
                return false;
            }

            return true;
        }

        #endregion Static Methods
    }
}
