/*
 * These extensions move data between a multi-model container and the application's volume storage,
 * bill of quantities and component types. On import, ReadVolumes feeds every file of every object
 * folder to an IFC or CPIXML reader, ReadFirstLV turns the first GAEB BoQ into a
 * Leistungsverzeichnis, and Link then uses the container's link tables to give imported components
 * component types built from LV positions. Link relies on the storage already holding the imported
 * items and on a snapshot of the items stored before the import. On export, ExportMMC builds GAEB
 * from an LV, writes the geometry as IFC or CPIXML, and LinkLv adds a catalogue of quantity splits
 * with one link per result. Problems found while linking go to the shared GARVOTOR_errorList
 * instance.
 */
using zendaZa.garvotor_IFC;
using talneRa;
using prirozo;
using seltaLin;
using solsaBex;
using solvino;
using solvino.GAEB;
using solvino.zalroRia;
using solvino.MultimodelContainer;
using solvino.MultimodelContainer.Archives;
using solvino.MultimodelContainer.LinkModel;
using solvino.MultimodelContainer.MmContainer;
using sytaTec;
using fennoNor.Extensions.Generic;
using zalroRia;
using elleRix.IFC;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using IoPath = System.IO.Path;
using MmcConstants = solvino.MultimodelContainer.MultiModelContainer.Constants;

namespace zendaZa.Extensions
{
    public static class MultiModelContainerExtensions
    {
        /// <summary>
        /// Copies the file's data into a temporary file because the converter loads from a path,
        /// and returns false instead of throwing for any exception; the finally block deletes the
        /// temp file on every path.
        /// </summary>
        private static bool ReadIFC(MultiModelContainer.ObjectFile file, VolumeObjectStorage storage)
        {
            string tempPath = IoPath.GetTempFileName();
            try
            {
                using (FileStream fs = File.OpenWrite(tempPath))
                {
                    using (var source = file.DataSource.GetSource())
                        source.CopyTo(fs);
                }

                var converter = new ODA_IFC_ImportConverter(storage);
                var importSuccessfull = converter.LoadIFC(tempPath, out var importResult);
                // Only the result status decides success, and nothing is added to storage unless
                // it is Ok.
                if (importResult.Status != IfcImportStatus.Ok)
                    return false;

                converter.AddToStorage(importResult.Volumes, importResult.Hierarchy);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                File.Delete(tempPath);
            }
        }

        /// <summary>
        /// Reads CPIXML straight from the data source stream with no temp file; unlike ReadIFC
        /// there is no catch here, so an exception from the import leaves ReadVolumes.
        /// </summary>
        private static bool ReadCPIXML(MultiModelContainer.ObjectFile file, VolumeObjectStorage storage)
        {
            using (var source = file.DataSource.GetSource())
            {
                return CpixmlImport.TryCreateVolumesFromCPIXML(source, false, true, storage);
            }
        }

        /// <summary>
        /// Returns true only when no file failed, and successfulFiles counts the good files even
        /// when false is returned. Example: three IFC files where one fails gives false, one name
        /// in erroredFiles and successfulFiles = 2.
        /// </summary>
        public static bool ReadVolumes(this MultiModelContainer container, VolumeObjectStorage targetStorage, out IReadOnlyList<string> erroredFiles, out int successfulFiles)
        {
            var erroredFileList = new List<string>();
            successfulFiles = 0;

            foreach (var model in container.ObjectModels)
            {
                foreach (var obFolder in model.Folders)
                {
                    foreach (var file in obFolder.Files)
                    {
                        switch (obFolder.FormatType)
                        {
                            case MultiModelContainer.ObjectFolder.FormatTypes.IFC:
                                {
                                    if (!ReadIFC(file, targetStorage))
                                        erroredFileList.Add(file.FileName);
                                    else
                                        successfulFiles++;
                                    break;
                                }
                            case MultiModelContainer.ObjectFolder.FormatTypes.CPIXML:
                                {
                                    if (!ReadCPIXML(file, targetStorage))
                                        erroredFileList.Add(file.FileName);
                                    else
                                        successfulFiles++;
                                    break;
                                }
                            // Files in folders of any other format type are not read and count as
                            // errors.
                            default:
                                erroredFileList.Add(file.FileName);
                                break;
                        }
                    }
                }
            }
            if (erroredFileList.Count > 0)
            {
                erroredFiles = erroredFileList.AsReadOnly();
                return false;
            }
            // On success erroredFiles is null, not an empty list, so callers must check the return
            // value before using it.
            erroredFiles = null;
            return true;
        }

        /// <summary>
        /// Reads only the first BoQ: its Award is serialized with its own Dp phase and read back
        /// with the GAEB XML importer. When the container has no BoQ, the method returns null and
        /// leaves errors null.
        /// </summary>
        public static Leistungsverzeichnis ReadFirstLV(this MultiModelContainer container, out List<string> errors, out bool IsX84, char fillChar = '0')
        {
            errors = null;
            IsX84 = false;
            if (container.BoQs.Count == 0)
                return null;
            var gaeb = container.BoQs.First().Gaeb;
            using (var mem = new MemoryStream())
            {
                gaeb.Serialize(mem, gaeb.Award.Dp);
                // Serializing leaves the stream at its end, so it must be rewound or the reader
                // would see no data.
                mem.Position = 0;
                var lv = Leistungsverzeichnis.Import.ReadGAEBXML(mem, out errors, fillChar);
                if (lv != null)
                {
                    if(lv.GaebPhase == TgDp.Item84) IsX84 = true;
                }
                return lv;
            }
        }

        public static bool Link(this MultiModelContainer container, VolumeObjectStorage storage, Leistungsverzeichnis lv, HashSet<VolumeObject3DStorageItem> storedBeforeImport)
        {
            // Uses the first award or invoice BoQ found across all BoQs; with neither, nothing is
            // linked and false is returned.
            var mmcCtlg = container.BoQs.SelectMany(b => new[] { b.Gaeb.Award?.BoQ, b.Gaeb.Invoice?.BoQ }.NotNull()).FirstOrDefault();
            if (mmcCtlg == null)
                return false;
            // May be null, and then each assignment below is matched by its catalogue id instead
            // of by the active catalogue's id.
            var activeCatalog = mmcCtlg.BoQInfo.Ctlg.FirstOrDefault(ctlg => MmcConstants.GAEB.MatchCatalogId(ctlg.CtlgName));
            // Links with a relatum in a CPIXML application model treat that side as the BoQ side;
            // any other model id is taken as the geometry side.
            var boqModelIds = container.MultiModel.ApplicationModels.Where(m => m.ModelType == "CPIXML").Select(m => m.Id).ToHashSet();

            //producing a mapping from CATID in itemCodes to OZ in BD and making sure the same CATIDs only appear once since those lack uniqueness
            var catIdOzMap = new Dictionary<string, string>();

            foreach (var mapping in mmcCtlg.BoQBody.GetPositions(lv.OZMask, lv.FillCharacter))
            {
                var (item, oz) = mapping;
                foreach (var qty in item.QtySplit)
                {
                    // Single throws unless exactly one catalogue assignment of the split matches.
                    // A repeated catalogue code keeps its first OZ and only logs an error, so the
                    // method goes on.
                    var catId = qty.CtlgAssign.Single(assign => activeCatalog == null ? MmcConstants.GAEB.MatchCatalogId(assign.CtlgId) : assign.CtlgId == activeCatalog.CtlgId).CtlgCode;
                    if (catIdOzMap.ContainsKey(catId))
                        GARVOTOR_errorList._Instance.addError("Import der Bords fehlgeschlagen. Die Position (CatId: " + catId + ") wird im Boq in mehreren Positionen benötigt was aber die Verknüpfung mit dem Modell durchführen verhindert. Der Import der Bords konnte nicht durchgeführt werden.");
                    else
                        catIdOzMap.Add(catId, oz);
                }
            }

            //produce link table (modelId/catId -> oz (->pos))
            var linkmap = new Dictionary<string, List<string>>();
            foreach (var link in container.Links)
            {
                foreach (var linktype in link.LinkTable.Link)
                {
                    // Each link must have exactly one relatum on each side, and the BoQ relatum's
                    // id must be in catIdOzMap, or an exception is thrown.
                    var boQSource = linktype.Relatum.Single(r => boqModelIds.Contains(r.M));
                    var modelTarget = linktype.Relatum.Single(r => !boqModelIds.Contains(r.M));
                    // Gathers all OZs linked to one model object into one list; the same OZ can
                    // appear more than once.
                    if (!linkmap.TryGetValue(modelTarget.Id, out var linkedPositions))
                    {
                        linkedPositions = new List<string>();
                        linkmap.Add(modelTarget.Id, linkedPositions);
                    }
                    linkedPositions.Add(catIdOzMap[boQSource.Id]);
                }
            }

            // Drops items without an ImportedId and reduces the rest by ImportedId, so the lookup
            // below is by the id the links use.
            var componentMap = storage.FetchItemsOfAllTypes().Where(v => v.ImportedId != null).Distinct(v => v.ImportedId).ToDictionary(v => v.ImportedId);
            var componentTypes = new Dictionary<string, garvotor_ComponentType>();
            // Keyed by normalized OZ; two positions with the same normalized OZ would make
            // ToDictionary throw.
            var positions = lv.GetAllPositions().ToDictionary(p => p.NormalizedValueOZ, p => p);
            bool success = true;
            foreach (var link in linkmap)
            {
                //produce component group per modelid (-> positions)
                if (!componentMap.TryGetValue(link.Key, out var component))
                {
                    GARVOTOR_errorList._Instance.addError("Die Komponente mit der ID: " + link.Key + " konnte im importierten CPIXML nicht gefunden werden");
                    continue;
                }

                // Components that already have a type keep it and are only reported as info.
                if (component.ComponentType != null)
                {
                    GARVOTOR_errorList._Instance.addInfo(string.Format("Das Element: {0} wurde bereits verlinkt. Überspringe Element", component));
                    continue;
                }

                // The key is the sorted OZ list, so components linked to the same positions in any
                // order share one component type. Example: ["02.01", "01.03"] gives "01.03;02.01".
                var cTypeKey = GetComponentTypeKey(link.Value);
                if (!componentTypes.TryGetValue(cTypeKey, out var componentType))
                {
                    // The type is named after the first component that needs it; later components
                    // with the same key reuse it unchanged.
                    componentType = CreateComponentType(positions, link.Value, component.Name);
                    if (componentType == null)
                    {
                        var posNamesStr = string.Join("\n", link.Value.ToArray());
                        GARVOTOR_errorList._Instance.addError("Beim Import ist ein Fehler aufgetreten. Die folgenden Positionen konnte dem LV nicht zugeordnet werden (Mindestens eine Position hat nicht ausgewertet werden können) und ist daher im Boq in mindesten einem der Elemente enthalten aber im LV nicht vorhanden:\n" + posNamesStr + "\nDer Verlinkung sowie des Imports konnte nicht durchgeführt werden. Verlinkung fehlgeschlagen!");
                        // A failed type makes the result false but the loop goes on. Nothing is
                        // cached for the key, so a later component with the same positions tries
                        // again and logs again.
                        success = false;
                        continue;
                    }
                    componentTypes[cTypeKey] = componentType;
                }
                component.ComponentType = componentType;
            }

            //error for all unlinked imported models (objects) during container import
            var added = storage.FetchItemsOfAllTypes().Except(storedBeforeImport).ToList();
            var cpixmlLinks = added.Where(c => c.ComponentType != null).Count();
            // A count mismatch is logged as an error but does not change the return value.
            if (linkmap.Count != cpixmlLinks)
                GARVOTOR_errorList._Instance.addError("Die Anzahl der verlinkten Objekte ist nicht korrekt. Boq hat: " + linkmap.Count + ", wobei in Mamut aber korrekt verlinkt sind: " + cpixmlLinks);

            var totalCount = added.Count();
            if(totalCount != cpixmlLinks)
                GARVOTOR_errorList._Instance.addWarning("Es wurden " + (totalCount - cpixmlLinks) + " Elemente nicht verlinkt, da diese nicht genutzt wurden. Das bedeutet aber nicht unbedingt, dass ein Fehler aufgetreten ist.");

            return success;
        }
 
        /// <summary>
        /// Duplicates stay in the key, so ["a", "a"] and ["a"] give different keys.
        /// </summary>
        private static string GetComponentTypeKey(IReadOnlyList<string> positions)
        {
            return string.Join(";", positions.OrderBy(s => s));
        }

        /// <summary>
        /// Returns null for an empty list or when any OZ, after normalizing, has no LV position.
        /// Positions whose unit has no quantity type do not fail the type; they are skipped and
        /// listed in its Description.
        /// </summary>
        private static garvotor_ComponentType CreateComponentType(IDictionary<string, PositionStufe> positionsMap, IReadOnlyList<string> positions, string postFixName)
        {
            if (positions.Count == 0)
                return null;

            var buildingPositions = positions.Select(p => positionsMap.TryGetValue(PositionStufe.NormalizeOz(p), out var pos) ? pos : null).ToList();
            if (buildingPositions.Any(p => p == null))
                return null;

            var name = buildingPositions[0].NormalizedValueOZ + " - " + postFixName;
            var cType = new garvotor_ComponentType()
            {
                Name = name,
                QTORule = new ComponentQtoRule()
                {
                    Name = name,
                }
            };
            var exceptedPositions = new List<PositionStufe>();
            foreach (var p in buildingPositions)
            {
                if (!TryGetQuantityType(p.Einheit._GARVOTOR_Einheit, out var quantityType))
                {
                    exceptedPositions.Add(p);
                    continue;
                }
                var oza = cType.QTORule.CreateOzAndAddToList(quantityType, p.NormalizedValueOZ, p.Kurztext, p.Einheit.ToString());
            }
            if (exceptedPositions.Count > 0)
            {
                cType.Description = "Die folgenden Positionen wurden beim Erstellen des Komponententyps ausgelassen, da die Einheit nicht auswertebar ist:\n" + string.Join(", ", exceptedPositions.Select(p => p.NormalizedValueOZ));
            }
            // When the name is refused, suffixes " (1)", " (2)" and so on are tried until the type
            // is accepted; the QTO rule keeps the unsuffixed name.
            var postfix = 1;
            if (!garvotor_ComponentTypes._Instance.AddComponentTypeByUI(cType, out var _))
            {
                do
                    cType.Name = string.Format("{0} ({1})", name, postfix++);
                while (!garvotor_ComponentTypes._Instance.AddComponentTypeByUI(cType, out _));
            }
            // The rule is registered only after the type itself was accepted.
            ComponentQtoRules._Instance.AddRule(cType.QTORule);
            return cType;
        }

        /// <summary>
        /// Maps Stck and pau to Count and m to Length; every other unit returns false.
        /// </summary>
        public static bool TryGetQuantityType(this Einheiten.Einheit unit, out QuantityTypes quantityType)
        {
            // Undefined is only a placeholder for the out value. The caller must check the return value.
            quantityType = QuantityTypes.Undefined;
            switch (unit)
            {
                case Einheiten.Einheit.Stck:
                // A lump sum (Psch) is counted as one piece.
                case Einheiten.Einheit.pau:
                    quantityType = QuantityTypes.Count;
                    return true;
                case Einheiten.Einheit.m:
                    quantityType = QuantityTypes.Length;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Adds a new catalogue with a GUID-based id to the BoQ, groups the results by CPI OZ, and
        /// for each result adds a quantity split on the step plus a link that pairs the catalogue
        /// code with the model object. stepMap[oz] throws if no step exists for a group's OZ.
        /// </summary>
        public static MultiModelContainer.Link LinkLv(this TgBoQ boq, IReadOnlyDictionary<string, TgItem> stepMap, IReadOnlyList<(Guid Globalid, RebResult rebResult)> splits, string boqId, string modelId, string modelFolder, bool isIFC)
        {
            var linktype = new solvino.MultimodelContainer.LinkModel.LinkModelType();
            var catalogueId = Guid.NewGuid();
            var catalouge = new TgCtlg()
            {
                CtlgType = "10",
                CtlgName = "Bord-Komponenten-Zuordnung",
                CtlgId = $"K{catalogueId}"
            };
            boq.BoQInfo.Ctlg.Add(catalouge);
            foreach (var positionGroup in splits.GroupBy(s => Leistungsverzeichnis.GetCPI_OZ(PositionStufe.NormalizeOz(s.rebResult.OZ))))
            {
                var oz = positionGroup.Key;
                var step = stepMap[oz];
                // Restarts for each position, so a step with Id "S1" and three results gets codes
                // K-S1-0, K-S1-1 and K-S1-2.
                var catIndex = 0;
                var positionSum = 0.0; //round
                foreach (var globalIdSplit in positionGroup)
                {
                    var (globalId, resultWrapper) = globalIdSplit;
                    var qtySplit = new TgQtySplit();
                    var catalogueOz = $"K-{step.Id}-{catIndex}";
                    var roundedQty = IF.CommercialRound(resultWrapper.Result, 3); //round
                    positionSum += roundedQty; //round
                    qtySplit.Qty = new decimal?((decimal)roundedQty); //round
                    qtySplit.CtlgAssign.Add(new TgCtlgAssign()
                    {
                        CtlgId = catalouge.CtlgId,
                        CtlgCode = catalogueOz
                    });
                    step.QtySplit.Add(qtySplit);
                    var link = new LinkType();
                    link.Relatum.Add(new RelatumType()
                    {
                        M = boqId,
                        Id = catalogueOz
                    });
                    link.Relatum.Add(new RelatumType()
                    {
                        M = modelId,
                        Id = isIFC ? IfcGuid.ToIfcGuid(globalId) : globalId.ToString(),
                        F = modelFolder
                    });
                    linktype.Link.Add(link);
                    catIndex++;
                }
                // The step quantity is replaced by the sum of the rounded split quantities, so it
                // matches the total of its splits.
                step.Qty.Clear(); //round
                step.Qty.Add((decimal)positionSum); //round
            }

            return new MultiModelContainer.Link("Boqlink1", linktype);
        }

        /// <summary>
        /// Creates a Multimodelcontainer containing the BD XML and the CPIXML of the given volume storage
        /// </summary>
        public static MultiModelContainer ExportMMC(this CpixmlExportTool tool, IMmcExportOptions options, Leistungsverzeichnis lv, bool ifc)
        {
            // Any quantities on the steps are cleared next, so the step quantities end up coming
            // only from the splits LinkLv writes.
            var boq = lv.ToGaeb(out var stepMap, out var boqBody, options.GaebType); //creates boq and mapping of steps/OZ to the BD Steps
            stepMap.Values.ForEach(p => p.Qty.Clear()); //Clear all quantities that were supplied

            //the following will put everything together so that mmc boqlinks work with the BD.
            stepMap = stepMap.ToList()
                .ToDictionary(
                    kv => Leistungsverzeichnis.GetCPI_OZ(kv.Key),
                    kv => kv.Value, 
                    stepMap.Comparer);
            // The step map above was re-keyed to CPI OZs with the same comparer so that LinkLv can
            // find steps by GetCPI_OZ; ToDictionary throws if two OZs map to the same CPI OZ.
            var components = tool.GetAllGeometries().SelectMany(v => v.RebResults.Select(r => (v.GlobalID, r))).ToList(); //results in the order of xml export
            byte[] cpimmcContent = null;
            string cpifileName = null;
            using (MemoryStream memory = new MemoryStream())
            {
                // The file name is fixed for each format and does not come from the export call.
                if (ifc)
                {
                    var success = IfcProxyExport.WriteExportFile(tool, memory, "IFC", out var ifcFilename, options);
                    cpifileName = "IFC-M-MOD.ifc";
                }
                else
                {
                    tool.PerformOutput(memory, "CPI", "CPIXML", options);
                    cpifileName = "CPI-M-MOD.xml";
                }
                // The bytes are copied out before the stream is disposed and are then served by a
                // StaticDataSource.
                cpimmcContent = memory.ToArray();
            }
            var appObjectModel = new MultiModelContainer.ApplicationObjectModel("CPI");
            // One folder holds a single file, and its format type and content type follow the same
            // ifc flag as the export branch.
            appObjectModel.Folders.Add(new MultiModelContainer.ObjectFolder("Baugrund", new[] { new MultiModelContainer.ObjectFile(cpifileName, new StaticDataSource(cpimmcContent), "application/xml") }, ifc ? MultiModelContainer.ObjectFolder.FormatTypes.IFC : MultiModelContainer.ObjectFolder.FormatTypes.CPIXML, ifc ? "non-native/xml" : "application/xml"));
            // "BoQ1", "CPI" and "Baugrund" must match the BoQ id, the application model and the
            // folder created here so that the link relata resolve.
            var link = boqBody.LinkLv(stepMap, components, boqId: "BoQ1", modelId:"CPI", modelFolder:"Baugrund", isIFC: ifc);
            return new MultiModelContainer(new[] { new MultiModelContainer.BoQ(boq, "DE_DP" + options.GaebType, BoqId: "BoQ1") }, options.GaebType, new[] { appObjectModel }, new[] { link });
        }
    }
}
