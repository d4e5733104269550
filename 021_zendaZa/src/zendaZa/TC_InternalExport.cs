/*
 * Imports the volumes held by a CpixmlExportTool into the default VolumeObjectStorage, either flat
 * under one timestamped node or mirroring the tool's tree of parts. Export checks its arguments
 * and the instance map, runs the import inside the Groupings WrapDisable call, and then refreshes
 * buffered nodes. Each import path turns tool volumes into storage items through Convert and looks
 * up their GUIDs in the instance map. Volumes whose GUID is already there are not stored at once
 * but collected as duplicates in NodeProcessingResult objects. Once every result is gathered,
 * CheckDuplicateStrategy asks the user a single time how to handle all of them.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using ixderen;
using prirozo;
using solsaBex;
using selneVo;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace zendaZa
{
    public static class TC_InternalExport
    {
        #region Import CadObject from Cpixml

        public static void Export(CpixmlExportTool tool, IInternalExportOptions options)
        {
            if (tool == null)
            {
                throw new ArgumentNullException("tool");
            }
            if (options == null)
            {
                throw new ArgumentNullException("options");
            }
            // Existing storage items keyed by GUID; a null map stops the import with a message and
            // nothing is created.
            Dictionary<Guid, VolumeObject3DStorageItem> instanceMap = VolumeObjectStorage.Default.GetInstanceMap();
            if (instanceMap == null)
            {
                var qd = garvotorMessageBox.ShowMessage("Bitte erhöhen Sie den Speicher, zum Importieren.", "Error", null);
                return;
            }
            VolumeObjectStorage.Default.Groupings.WrapDisable(() =>
            {
                List<NodeProcessingResult> processingResults;
                if (options.KeepHierarchy == true)
                {
                    // ToList forces the lazy AddAsHierarchy iterator to run completely here, so
                    // every node, container and storage item exists before duplicates are handled.
                    processingResults = AddAsHierarchy(tool, options, instanceMap).ToList();
                }
                else
                {
                    processingResults = new List<NodeProcessingResult>
                    {
                        AddVolumesToStorage(tool, options, instanceMap)
                    };
                }

                CheckDuplicateStrategy(processingResults);
            });

            baseModuleInterface._Instance.RefreshBufferedNodes();
        }

        /// <summary>
        /// Outcome of one flat import or one hierarchy node; NewContainer is only set for composite
        /// parts.
        /// </summary>
        private class NodeProcessingResult
        {
            public NodeProcessingResult(IVolumeObjectItemGroup newGroup, BasicVolumeObjectStorageItemContainer newContainer)
            {
                NewGroup = newGroup;
                NewContainer = newContainer;
                DuplicateVolumes = new List<VolumeObjectDuplicate>();
                Processed = new List<VolumeObject3DStorageItem>();
            }

            public IVolumeObjectItemGroup NewGroup { get; private set; }

            public BasicVolumeObjectStorageItemContainer NewContainer { get; private set; }

            public List<VolumeObjectDuplicate> DuplicateVolumes { get; private set; }

            public List<VolumeObject3DStorageItem> Processed { get; private set; }
        }

        /// <summary>
        /// Pairs the stored item with the incoming one that has the same GUID;
        /// AssociatedNewContainer is set only for volumes of a composite part.
        /// </summary>
        private class VolumeObjectDuplicate
        {
            public VolumeObjectDuplicate(VolumeObject3DStorageItem oldVolume, VolumeObject3DStorageItem newVolume, BasicVolumeObjectStorageItemContainer associatedContainer = null)
            {
                New = newVolume ?? throw new ArgumentNullException("newVolume");
                Old = oldVolume ?? throw new ArgumentNullException("oldVolume");
                AssociatedNewContainer = associatedContainer;
            }

            public VolumeObject3DStorageItem New { get; private set; }

            public VolumeObject3DStorageItem Old { get; private set; }

            public BasicVolumeObjectStorageItemContainer AssociatedNewContainer { get; private set; }
        }

        private static void CheckDuplicateStrategy(IEnumerable<NodeProcessingResult> results)
        {
            // Duplicates from all nodes are merged so the user sees one dialog for the whole
            // import.
            var duplicates = results.SelectMany(r => r.DuplicateVolumes).ToList();
            if (duplicates.Count == 0)
            {
                return;
            }

            // The text is singular for exactly one duplicate and otherwise shows the count; the
            // localizer relabels No as import as new volume and Ignore as skip.
            var strategy = garvotorMessageBox.ShowMessage(duplicates.Count == 1 ? "Sollen vorhandene Volumes aktualisiert werden?" : $"Für {duplicates.Count} vorhandene Volume, soll das bestehende Volume aktualisiert werden?", "Duplikate festgestellt",
                new DialogResult[] { DialogResult.Yes, DialogResult.Ignore, DialogResult.No }, fenreNo.IconTypes.Frage,
                new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
                {
                    [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = "Nein (neues Volume einbinden)",
                    [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = "Ja",
                    [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxIgnoreButtonText] = "Überspringen"
                },
                null);

            switch (strategy)
            {
                case DialogResult.Yes:
                    UpdateDuplicates(duplicates);
                    break;
                case DialogResult.No:
                    ImportAsNew(duplicates);
                    break;
                // Ignore, or any other dialog result, leaves the duplicates out of storage
                // entirely.
                default:
                    {
                        break;
                    }
            }
        }

        private static void UpdateDuplicates(IList<VolumeObjectDuplicate> duplicates)
        {
            foreach (var duplicate in duplicates)
            {
                VolumeObjectStorage.UpdateItem(duplicate.Old, duplicate.New, false, true);
            }
        }

        private static void ImportAsNew(IList<VolumeObjectDuplicate> duplicates)
        {
            foreach (var duplicate in duplicates)
            {
                // A fresh GUID means the incoming volume no longer matches the existing entry with
                // the same GUID, so both can be kept.
                duplicate.New.VolumeObject3D.GetID().SetGUID(Guid.NewGuid());
                // Volumes of composite parts go back into their own container; all others go
                // straight into storage.
                if (duplicate.AssociatedNewContainer == null)
                {
                    VolumeObjectStorage.Default.AddVolumeObjectStorageItem(duplicate.New);
                }
                else
                {
                    duplicate.AssociatedNewContainer.Add(duplicate.New.VolumeObject3D, true);
                }
            }
        }

        private static String GetImportTimeStamp()
        {
            // The label uses the local current time formatted with the current culture, so each
            // import gets its own node name.
            return $"Import vom {DateTime.Now}";
        }

        private static NodeProcessingResult AddVolumesToStorage(CpixmlExportTool tool, IInternalExportOptions options, Dictionary<Guid, VolumeObject3DStorageItem> instanceMap)
        {
            if (tool == null)
            {
                throw new ArgumentNullException("tool");
            }
            VolumeObjectDirectoryStorage volumeObjectDirectoryStorage = VolumeObjectStorage.Default.Groupings;
            var node = volumeObjectDirectoryStorage.GetNewNode(volumeObjectDirectoryStorage.InternalImportRoot, GetImportTimeStamp());
            // Select is lazy, so Convert runs once per item as the loop below reaches it.
            var volItems = tool.GetAllVolumes().Select(Convert);
            var result = new NodeProcessingResult(node, null);
            foreach (VolumeObject3DStorageItem item in volItems)
            {
                if (instanceMap.TryGetValue(item.Guid, out var currentVol) == true)
                {
                    // The group is set on the item itself because the duplicate path later adds it
                    // without a node argument.
                    item.Group = node;
                    result.DuplicateVolumes.Add(new VolumeObjectDuplicate(currentVol, item));
                }
                else
                {
                    // Non-duplicates are stored right away under the import node.
                    VolumeObjectStorage.Default.AddVolumeObjectStorageItem(item, node);
                }
            }
            return result;
        }

        /// <summary>
        /// This is an iterator, so even the timestamped root node is only created once Export
        /// enumerates it; all tool roots share this one root node.
        /// </summary>
        private static IEnumerable<NodeProcessingResult> AddAsHierarchy(CpixmlExportTool tool, IInternalExportOptions options, Dictionary<Guid, VolumeObject3DStorageItem> instanceMap)
        {
            VolumeObjectDirectoryStorage volumeObjectDirectoryStorage = VolumeObjectStorage.Default.Groupings;
            var importRootNode = volumeObjectDirectoryStorage.GetNewNode(volumeObjectDirectoryStorage.InternalImportRoot, GetImportTimeStamp());

            foreach (var part in tool.Roots)
            {
                foreach (var grouping in AddAsHierarchyNode(part, importRootNode, instanceMap))
                {
                    yield return grouping;
                }
            }
        }

        /// <summary>
        /// Recurses through the part tree. A composite part becomes a single container and its
        /// children are not visited. Any other part becomes a grouping node, its result is yielded
        /// before the results of its children, and the children are nested under that node.
        /// </summary>
        private static IEnumerable<NodeProcessingResult> AddAsHierarchyNode(CpixmlExportTool.Part part, IVolumeObjectItemGroup group, Dictionary<Guid, VolumeObject3DStorageItem> instanceMap)
        {
            // A blank or whitespace name is replaced with a placeholder text.
            var name = string.IsNullOrWhiteSpace(part.Name) == false 
                ? part.Name 
                : "<Name nicht gesetzt>";

            var volumes = part.Volumes.Select(Convert);

            if (part.Composite)
            {
                var container = new BasicVolumeObjectStorageItemContainer(name, true);

                var volumeDuplicates = new List<VolumeObjectDuplicate>();
                foreach (var volume in volumes)
                {
                    if (instanceMap.TryGetValue(volume.Guid, out var currentVol) == true)
                    {
                        // The container is stored with the duplicate so ImportAsNew can add the
                        // volume to this container later.
                        volumeDuplicates.Add(new VolumeObjectDuplicate(currentVol, volume, container));
                    }
                    else
                    {
                        // Only volumes without a GUID match enter the container before it is
                        // stored.
                        container.Add(volume.VolumeObject3D, true);
                    }
                }

                // The container is registered with storage first, then its group is moved under
                // the parent group.
                var stored = VolumeObjectStorage.Default.AddContainer(container);

                VolumeObjectStorage.Default.Groupings.Move(container.Group, group);

                // For composites, NewGroup is the container's own group rather than the parent.
                var result = new NodeProcessingResult(container.Group, container);
                result.DuplicateVolumes.AddRange(volumeDuplicates);
                yield return result;
            }
            else
            {
                var node = VolumeObjectStorage.Default.Groupings.GetNewNode(group, name);

                // This result records the parent group passed in, while the volumes are placed in
                // the new node.
                var result = new NodeProcessingResult(group, null);
                foreach (var volume in volumes)
                {
                    // Every volume gets the node before the duplicate check, because neither the
                    // add below nor ImportAsNew passes a node.
                    volume.Group = node;
                    if (instanceMap.TryGetValue(volume.Guid, out var currentVol) == true)
                    {
                        result.DuplicateVolumes.Add(new VolumeObjectDuplicate(currentVol, volume));
                    }
                    else
                    {
                        VolumeObjectStorage.Default.AddVolumeObjectStorageItem(volume);
                    }
                }
                yield return result;

                // The new node becomes the parent for the children, so the stored grouping mirrors
                // the part tree.
                foreach (var child in part.Children)
                {
                    foreach (var childRes in AddAsHierarchyNode(child, node, instanceMap))
                    {
                        yield return childRes;
                    }
                }
            }
        }

        private static VolumeObject3DStorageItem Convert(CpixmlExportTool.Volume vol)
        {
            var volObject = new VolumeObject3D
            {
                _Name = vol.Name,
                _Material = vol.Material,
                ComponentType = vol.ComponentType,
                DrawWithConnectedObject = true
            };
            // The volume keeps the tool's GlobalID, which is the key checked against the instance
            // map.
            volObject.GetID().SetGUID(vol.GlobalID);

            Triangle trig;
            List<Triangle> triangles = new List<Triangle>();

            // Points are looked up by LocalPointID; a repeated ID throws on Add, and a triangle
            // naming an absent ID throws when indexed below.
            Dictionary<Int32, CpixmlExportTool.PointCpi> Dict_points = new Dictionary<Int32, CpixmlExportTool.PointCpi>();
            foreach (var point in vol.PointSet)
                Dict_points.Add(point.LocalPointID, point);

            foreach (var triangle in vol.TriangleList)
            {
                CpixmlExportTool.PointCpi p1 = Dict_points[triangle.Vertex1Id];
                CpixmlExportTool.PointCpi p2 = Dict_points[triangle.Vertex2Id];
                CpixmlExportTool.PointCpi p3 = Dict_points[triangle.Vertex3Id];
                // For example, a triangle with vertex IDs 4, 7 and 9 takes the coordinates of
                // those three points, in that order.
                trig = new Triangle(new TriangulationPoint(p1.X, p1.Y, p1.Z), new TriangulationPoint(p2.X, p2.Y, p2.Z), new TriangulationPoint(p3.X, p3.Y, p3.Z), false);
                triangles.Add(trig);
            }

            // The plain triangulation is applied first; the length representation below builds on
            // this container.
            volObject._Container.ApplyData(triangles, null);

            if (vol.LengthRepresentation != null)
            {
                TriangulationContainerExtended tce = volObject.AssureExtendedTriangulation();
                // A copy of the tool's length representation is stored, and the extended container
                // replaces _Container.
                tce.SetLengthRepresentation(vol.LengthRepresentation.CreateCopy().PL);
                volObject._Container = tce;
            }

            // The volume is calculated only after _Container is final, so it reflects the
            // container that is kept.
            volObject.CalculateAndSetVolume(true);

            // Each tool property is converted with ToGarvotorProperty and added in its original
            // order.
            foreach (var propBase in vol.PropertySet.Select(p => p.ToGarvotorProperty()))
            {
                volObject.Properties.AddProperty(propBase);
            }

            return new VolumeObject3DStorageItem(volObject, true);
        }

        #endregion
    }
}
