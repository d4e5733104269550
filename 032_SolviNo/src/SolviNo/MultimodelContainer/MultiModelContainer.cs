using ICSharpCode.SharpZipLib.Zip;
using solvino.MultimodelContainer.Archives;
using solvino.MultimodelContainer.LinkModel;
using solvino.MultimodelContainer.MmContainer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using LT = solvino.MultimodelContainer.LinkModel.LinkType;
using MetaType = solvino.MultimodelContainer.MmContainer.MetaType;
using LV = solvino.GAEB.Gaeb;

namespace solvino.MultimodelContainer
{
    public sealed class MultiModelContainer
    {
        /// <summary>
        /// Entry name of the index at the archive root; Load reads it before anything else and Save
        /// writes it first.
        /// </summary>
        public const string FILE_PATH_MMC = "MultiModel.xml";
        public const string LOCATION_FILE_PREFIX = "file:///";

        /// <summary>
        /// Empty container: MultiModel stays null and MainDataPhase keeps its default until set, as
        /// Load does.
        /// </summary>
        public MultiModelContainer()
        {
            ObjectModels = new List<ApplicationObjectModel>();
            BoQs = new List<BoQ>();
            Links = new List<Link>();
        }

        /// <summary>
        /// Each sequence is copied into a list and the index is derived from those copies, so later
        /// changes to the source sequences reach neither.
        /// </summary>
        public MultiModelContainer(IEnumerable<BoQ> gaebFiles, GAEB.TgDp mainDataPhase, IEnumerable<ApplicationObjectModel> objectModels, IEnumerable<Link> links)
        {
            BoQs = gaebFiles.ToList();
            MainDataPhase = mainDataPhase;
            ObjectModels = objectModels.ToList();
            Links = links.ToList();
            MultiModel = CreateMultiModel(BoQs, mainDataPhase, ObjectModels, Links);
        }

        /// <summary>
        /// Save writes this index exactly as it is and nothing in this class regenerates it from
        /// the lists below, so after editing Links, ObjectModels or BoQs a caller must rebuild it,
        /// e.g. through CreateMultiModel.
        /// </summary>
        public MultiModelType MultiModel { get; set; }
        public List<Link> Links { get; }
        public List<ApplicationObjectModel> ObjectModels { get; }
        public List<BoQ> BoQs { get; }
        public GAEB.TgDp MainDataPhase { get; set; }

        /// <summary>
        /// Returns the namespace URI of the first element, or null when that URI is empty or
        /// whitespace. Throws when the node reached by MoveToContent is not an element.
        /// </summary>
        private static string GetXmlRootNamespace(Stream stream)
        {
            using (var reader = XmlReader.Create(stream))
            {
                if (reader.MoveToContent() == XmlNodeType.Element)
                {
                    var ns = reader.NamespaceURI;
                    return string.IsNullOrWhiteSpace(ns) ? null : ns;
                }
            }

            throw new Exception("");
        }

        /// <summary>
        /// Passes the namespace found in the document to the SetNamespace helpers for TRoot and
        /// each additional type, so a file whose root sits in a different namespace can still be
        /// deserialized.
        /// </summary>
        private static XmlAttributeOverrides GetIgnoredNamespaceOverrides<TRoot>(Stream stream, params Type[] additionalOverrides)
        {
            var overrides = new XmlAttributeOverrides();
            var ns = GetXmlRootNamespace(stream);
            overrides.SetNamespace<TRoot>(ns);
            overrides.SetNamespace(ns, additionalOverrides);
            return overrides;
        }

        /// <summary>
        /// Without the flag a plain serializer for TRoot is returned. With it, the entry is opened
        /// once only to read its root namespace and that stream is disposed; DeserializeXml then
        /// opens the same entry a second time, so the entry must be readable twice.
        /// </summary>
        private static XmlSerializer GetSerializer<TRoot>(IArchive archive, string entryKey, bool ignoreNameSpaceRestrictions, params Type[] additionalOverrides)
        {
            if (!ignoreNameSpaceRestrictions) return new XmlSerializer(typeof(TRoot));
            using var stream = archive.GetInputStream(entryKey);
            return new XmlSerializer(typeof(TRoot), GetIgnoredNamespaceOverrides<TRoot>(stream, additionalOverrides));
        }

        private static TRoot DeserializeXml<TRoot>(IArchive archive, string entryKey, bool ignoreNameSpaceRestrictions, params Type[] additionalOverrides)
        {
            var serializer = GetSerializer<TRoot>(archive, entryKey, ignoreNameSpaceRestrictions, additionalOverrides);
            using var stream = archive.GetInputStream(entryKey);
            return (TRoot)serializer.Deserialize(stream);
        }

        /// <summary>
        /// Single throws when the key is missing or occurs more than once, so every key looked up
        /// here must appear exactly once; the key comparison is case-sensitive.
        /// </summary>
        private static string GetMetaValue(MmContainer.MetaDataType metaData, string key)
        {
            return metaData.MetaData.Single(m => m.Key == key).Value;
        }

        /// <summary>
        /// Maps stored text to an enum member by its XmlEnum name, not its member name. The IsEnum
        /// filter drops the underlying value field that GetFields also returns. For BoqLinkTypes,
        /// "OZ" gives Oz and "QtySplit" gives Split; a value with no match throws, and a member
        /// without an XmlEnum attribute would throw a null reference.
        /// </summary>
        private static T GetMetaXmlEnum<T>(MmContainer.MetaDataType metaData, string key) where T : Enum
        {
            var xmlValue = GetMetaValue(metaData, key);
            return (T)typeof(T).GetFields()
            .Where(f => f.FieldType.IsEnum)
            .Single(f => f.GetCustomAttribute<XmlEnumAttribute>().Name == xmlValue)
            .GetValue(null);
        }

        /// <summary>
        /// Lazy iterator: nothing is read until the caller enumerates it, as AddRange in Load does,
        /// so the archive must still be readable then. Both link keys are read for every model data
        /// before the format check, so model data lacking them throws even when it is not
        /// GAEB-DA-XML. Resources in other formats are skipped.
        /// </summary>
        private static IEnumerable<BoQ> GetLVs(IArchive archive, ApplicationModelType applicationModel)
        {
            foreach (var modelData in applicationModel.ModelData)
            {
                var boqLinks = GetMetaXmlEnum<BoQLinks>(modelData, Constants.ApplicationModels.Meta.Keys.QTO_SPLIT);
                var boqLinkType = GetMetaXmlEnum<BoqLinkTypes>(modelData, Constants.ApplicationModels.Meta.Keys.QTO_DETAILS);
                foreach (var ressource in modelData.DataRessource)
                {
                    var filePath = LocationToPath(ressource.Location);
                    if (modelData.FormatType == Constants.ApplicationModels.FORMAT_TYPE_GAEB_XML)
                    {
                        // GAEB documents are always deserialized with namespace restrictions
                        // ignored, whatever flag Load received.
                        yield return new BoQ(DeserializeXml<GAEB.Gaeb>(archive, filePath, true), filePath, applicationModel.Id, modelData.Id, ressource.Id, boqLinks, boqLinkType);
                    }
                }
            }
        }

        private static string PathToLocation(string path) => LOCATION_FILE_PREFIX + path;
        /// <summary>
        /// Inverse of PathToLocation; Load applies it to every link-model and resource location
        /// before opening the entry.
        /// </summary>
        private static string LocationToPath(string location) => location.RemoveStart(LOCATION_FILE_PREFIX);

        /// <summary>
        /// TryParse is case-insensitive against the FormatTypes member names, so "IFC", "ifc" and
        /// "cpixml" all parse, while "" does not and that model data is dropped. A value that
        /// parses but matches neither lowercase case, such as "Undefined", still yields a folder,
        /// one with no files. Entry contents are not read here; each ObjectFile wraps its archive
        /// entry in an EntryDataSource.
        /// </summary>
        private static ApplicationObjectModel GetApplicationObjectModel(IArchive archive, ApplicationModelType applicationModel)
        {
            var aom = new ApplicationObjectModel(applicationModel.Id);
            foreach (var modelData in applicationModel.ModelData)
            {
                if (Enum.TryParse(modelData.FormatType, true, out ObjectFolder.FormatTypes formatType))
                {
                    var objectFiles = new List<ObjectFile>();
                    foreach (var ressource in modelData.DataRessource)
                    {
                        var filePath = LocationToPath(ressource.Location);
                        switch (modelData.FormatType.ToLower())
                        {
                            case Constants.ApplicationModels.FORMAT_TYPE_GAEB_CPIXML:
                            case Constants.ApplicationModels.FORMAT_TYPE_GAEB_IFC:
                                var entry = archive.GetEntry(filePath);
                                objectFiles.Add(new ObjectFile(filePath, new EntryDataSource(entry), ressource.Id));
                                break;
                        }
                    }
                    aom.Folders.Add(new ObjectFolder(modelData.Id, objectFiles, formatType, modelData.FormatVersion));
                }
            }
            return aom;
        }

        /// <summary>
        /// The index is read first because the container type, link locations and application
        /// models all come from it. BoQs are fully read here, but object files keep references to
        /// entries of this archive.
        /// </summary>
        public static MultiModelContainer Load(string path, bool ignoreNameSpaceRestrictions)
        {
            var archive = Archive.FromFile(path, true);
            var mmc = new MultiModelContainer();
            mmc.MultiModel = DeserializeXml<MultiModelType>(archive, FILE_PATH_MMC, ignoreNameSpaceRestrictions);
            // The ContainerType key must occur exactly once, and its value must be the XmlEnum
            // name of a TgDp member.
            mmc.MainDataPhase = GetMetaXmlEnum<GAEB.TgDp>(mmc.MultiModel, Constants.MultiModel.Meta.Keys.Mandatory.CONTAINER_TYPE);

            foreach (var link in mmc.MultiModel.LinkModels)
            {
                var locPath = LocationToPath(link.Location);
                // LT is passed as an additional type so that the namespace found in the link table
                // is applied to it as well.
                mmc.Links.Add(new Link(locPath, DeserializeXml<LinkModel.LinkModelType>(archive, locPath, ignoreNameSpaceRestrictions, typeof(LT))));
            }
            foreach (var application in mmc.MultiModel.ApplicationModels)
            {
                // Application models of any other type are neither kept nor written again by Save.
                switch (application.ModelType)
                {
                    case Constants.ApplicationModels.MODEL_TYPE_BOQ:
                        mmc.BoQs.AddRange(GetLVs(archive, application));
                        break;
                    case Constants.ApplicationModels.MODEL_TYPE_BUILDING_MODEL:
                        mmc.ObjectModels.Add(GetApplicationObjectModel(archive, application));
                        break;
                    default:
                        break;
                }
            }
            return mmc;
        }

        /// <summary>
        /// ZipFile.Create makes a new archive at the path; entries are staged between BeginUpdate
        /// and CommitUpdate and written on commit. Object files are copied from their data sources,
        /// so files that came from a loaded archive still need that archive readable at this point.
        /// </summary>
        public void Save(string path)
        {
            var zip = ZipFile.Create(path);
            zip.BeginUpdate();
            zip.Add(XmlDataSource.FromObject(MultiModel), FILE_PATH_MMC);
            foreach (var boq in BoQs)
            {
                // Each GAEB document is serialized with overrides chosen by its own award data
                // phase, not by MainDataPhase.
                zip.Add(XmlDataSource.FromObject(boq.Gaeb, boq.Gaeb.GetOverrides(boq.Gaeb.Award.Dp)), boq.FilePath);
            }
            foreach (var objectModel in ObjectModels)
            {
                foreach (var folder in objectModel.Folders)
                {
                    foreach (var objectFile in folder.Files)
                    {
                        zip.Add(objectFile.DataSource, objectFile.FilePath);
                    }
                }
            }
            foreach (var link in Links)
            {
                zip.Add(XmlDataSource.FromObject(link.LinkTable), link.FilePath);
            }
            zip.CommitUpdate();
            zip.Close();
        }

        /// <summary>
        /// Every BoQ becomes its own Bill of Quantities application model with one model data and
        /// one resource. Each object model becomes a Building Model application model with one
        /// model data per folder and one resource per file. Each link becomes one link-model entry.
        /// Ids and locations are copied from the parts, so uniqueness rests on the values the parts
        /// carry.
        /// </summary>
        public static MultiModelType CreateMultiModel(IEnumerable<BoQ> gaebFiles, GAEB.TgDp mainDataPhase, IEnumerable<ApplicationObjectModel> objectModels, IEnumerable<Link> links)
        {
            var mm = new MultiModelType() { MmDomain = Constants.MultiModel.MM_DOMAIN };
            mm.MetaData.Add(new MetaType()
            {
                Key = Constants.MultiModel.Meta.Keys.Mandatory.CONTAINER_TYPE,
                Value = mainDataPhase.GetXmlEnumValue()
            });
            foreach (var boq in gaebFiles)
            {
                var application = new ApplicationModelType() { ModelType = Constants.ApplicationModels.MODEL_TYPE_BOQ, Id = boq.ApplicationModelId };
                mm.ApplicationModels.Add(application);
                var modelData = new ModelDataType()
                {
                    FormatType = Constants.ApplicationModels.FORMAT_TYPE_GAEB_XML,
                    FormatVersion = boq.Gaeb.GaebInfo.Version.GetXmlEnumValue(),
                    Id = boq.ModelDataId
                };
                application.ModelData.Add(modelData);
                modelData.DataRessource.Add(new DataRessourceType() { Id = boq.RessourceId, Location = boq.Location });
                // The qtosplit and qtodetails values are what GetLVs reads back into BoQLinks and
                // BoqLinkTypes; fileFormat joins the format constant and the phase's XML value
                // with a colon.
                modelData.MetaData.AddRange(new[]
                {
                    new MetaType() { Key = Constants.ApplicationModels.Meta.Keys.Mandatory.DATA_PHASE, Value = boq.Gaeb.Award.Dp.GetXmlEnumValue() },
                    new MetaType() { Key = Constants.ApplicationModels.Meta.Keys.Mandatory.FILE_FORMAT, Value = $"{Constants.ApplicationModels.FORMAT_TYPE_GAEB_XML}:{boq.Gaeb.Award.Dp.GetXmlEnumValue()}" },
                    new MetaType() { Key = Constants.ApplicationModels.Meta.Keys.QTO_SPLIT, Value = boq.Link.GetXmlEnumValue() },
                    new MetaType() { Key = Constants.ApplicationModels.Meta.Keys.QTO_DETAILS, Value = boq.LinkType.GetXmlEnumValue() },
                });
            }
            foreach (var objectModel in objectModels)
            {
                var application = new ApplicationModelType() { Id = objectModel.ApplicationModelId, ModelType = Constants.ApplicationModels.MODEL_TYPE_BUILDING_MODEL };
                mm.ApplicationModels.Add(application);
                foreach (var folder in objectModel.Folders)
                {
                    // FormatType is written as "IFC", "cpixml" or ""; the first two parse back in
                    // GetApplicationObjectModel, the empty one makes Load drop the folder.
                    var modelData = new ModelDataType()
                    {
                        FormatType = folder.FormatType.GetXmlEnumValue(),
                        FormatVersion = folder.FormatVersion,
                        Id = folder.ModelDataId
                    };
                    application.ModelData.Add(modelData);
                    foreach (var objectFile in folder.Files)
                    {
                        modelData.DataRessource.Add(new DataRessourceType() { Location = objectFile.Location, Id = objectFile.DataRessourceID });
                    }
                }
            }
            foreach (var link in links)
            {
                // LinkedModel receives the distinct model ids that Link collected from its relata.
                var linkModel = new MmContainer.LinkModelType() { Location = link.Location };
                linkModel.LinkedModel.AddRange(link.LinkedModels);
                mm.LinkModels.Add(linkModel);
            }

            return mm;
        }

        /// <summary>
        /// One file of an object folder: its archive path, the data source Save copies its content
        /// from, and the resource id written into the index.
        /// </summary>
        public sealed class ObjectFile
        {
            public ObjectFile(string filePath, IStaticDataSource dataSource, string ressourceId)
            {
                FilePath = filePath;
                FileName = Path.GetFileName(filePath);
                DataSource = dataSource;
                DataRessourceID = ressourceId;
            }
            public IStaticDataSource DataSource { get; }
            public string FileName { get; }
            public string DataRessourceID { get; }
            public string FilePath { get; }
            public string Location => PathToLocation(FilePath);
        }

        /// <summary>
        /// Groups object folders under one application model id; Folders is a mutable list that
        /// GetApplicationObjectModel fills.
        /// </summary>
        public sealed class ApplicationObjectModel
        {
            public ApplicationObjectModel(string id)
            {
                Folders = new List<ObjectFolder>();
                ApplicationModelId = id;
            }
            public List<ObjectFolder> Folders { get; }
            public string ApplicationModelId { get; }
        }

        public sealed class ObjectFolder
        {
            /// <summary>
            /// The XmlEnum names are what CreateMultiModel writes as FormatType, while Load parses
            /// member names case-insensitively, so IFC and CPIXML round-trip and Undefined does
            /// not.
            /// </summary>
            public enum FormatTypes
            {
                [XmlEnum("")]
                Undefined,
                [XmlEnum("IFC")]
                IFC,
                [XmlEnum(Constants.ApplicationModels.FORMAT_TYPE_GAEB_CPIXML)]
                CPIXML,
            }

            public ObjectFolder(string modelDataId, IEnumerable<ObjectFile> files, FormatTypes formatType = FormatTypes.Undefined, string formatVersion = "")
            {
                ModelDataId = modelDataId;
                // Copied into a read-only list, so the caller's sequence can change without
                // affecting the folder.
                Files = files.ToList().AsReadOnly();
                FormatType = formatType;
                FormatVersion = formatVersion;
            }
            /// <summary>Officially FormatType <b>IFC or CPIXML</b></summary>
            public FormatTypes FormatType { get; }
            /// <summary>Has to be unique within ApplicationModel</summary>
            public string ModelDataId { get; }
            /// <summary>At least one file has to exist</summary>
            public IReadOnlyList<ObjectFile> Files { get; }
            /// <summary>Officially <b>&lt;FormatVersion/&gt;</b></summary>
            public string FormatVersion { get; }
        }

        public static class Constants
        {
            public static class GAEB
            {
                public const string CATALOG_ID_DINSPEC91350 = "DINSPEC91350_QtyLink";
                public const string CATALOG_ID_DIN18290 = "DIN18290_QtyLink";
                public const string CATALOG_TYPE_MISC = "miscellaneous";

                /// <summary>
                /// Exact, case-sensitive comparison against the two catalog ids; null or any other
                /// text gives false.
                /// </summary>
                public static bool MatchCatalogId(string @string)
                {
                    return @string == CATALOG_ID_DINSPEC91350
                        || @string == CATALOG_ID_DIN18290;
                }
            }

            public static class ApplicationModels
            {
                public static class Meta
                {
                    public static class Keys
                    {
                        #region Not specified names
                        public const string DESCRIPTION = "description";
                        public const string EXTENSION = "extension";
                        #endregion

                        /// <summary>Applicable in Multimodel and mandatory in 18290 P2-7</summary>
                        public const string QTO_DETAILS = "qtodetails";
                        /// <summary>Applicable in Multimodel and mandatory in DINSPEC91350 Level3 and RB-OL responsible place</summary>
                        public const string QTO_SPLIT = "qtosplit";
                        /// <summary>Presents in multimodel and 18290</summary>
                        public const string UNIT_RATE = "unitrate";
                        /// <summary>Presents in multimodel and mandatory in 18290</summary>
                        public const string UNIT_RATE_BREAKDOWN = "unitrate_breakdown";

                        public static class Mandatory
                        {
                            public const string DATA_PHASE = "DP";
                            public const string FILE_FORMAT = "fileFormat";
                            public const string LINKED_ELEMENT = "linkedElement";
                            public const string LINKED_ELEMENT_ID_TYPE = "linkedElementIdType";
                        }
                    }
                }

                /// <summary>
                /// Load compares ModelType to these two strings exactly. The cpixml and ifc
                /// constants are compared against a lowercased FormatType, so they must stay
                /// lowercase to match.
                /// </summary>
                public const string MODEL_TYPE_BOQ = "Bill of Quantities";
                public const string MODEL_TYPE_BUILDING_MODEL = "Building Model";
                public const string FORMAT_TYPE_GAEB_XML = "GAEB-DA-XML";
                public const string FORMAT_TYPE_GAEB_CPIXML = "cpixml";
                public const string FORMAT_TYPE_GAEB_IFC = "ifc";
            }

            public static class BuildingModel
            {
                public const string MODEL_TYPE = Constants.ApplicationModels.MODEL_TYPE_BUILDING_MODEL;
            }

            public static class MultiModel
            {
                public const string MM_DOMAIN = "http://www.DINSPEC91350.de/BIM-LV-Container";

                public static class Meta
                {
                    public static class Keys
                    {
                        public const string CREATED = "created";
                        public const string CREATOR_ID = "creatorId";
                        public const string APP_VERSION = "appVersion";
                        public const string APPLICATION = "application";
                        public const string CONTAINER_NAME_DE = "ContainerName_de";
                        public const string CONTEXT_ID = "contextId";
                        public static class Mandatory
                        {
                            public const string CONTAINER_TYPE = "ContainerType";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Their XmlEnum names are the values stored under the qtosplit key.
        /// </summary>
        public enum BoQLinks
        {
            [XmlEnum("Item")]
            Item,
            [XmlEnum("QtySplit")]
            QtySplit
        }

        /// <summary>
        /// Stored under the qtodetails key. Item and Split have member names that differ from their
        /// XML names, and only the XML names have to match the files.
        /// </summary>
        public enum BoqLinkTypes
        {
            [XmlEnum("ItemID")]
            Item,
            [XmlEnum("OZ")]
            Oz,
            [XmlEnum("QtySplit")]
            Split
        }

        /// <summary>
        /// A GAEB document with its archive path and the three ids CreateMultiModel writes into the
        /// index; Location is derived from FilePath.
        /// </summary>
        public sealed class BoQ
        {
            /// <summary>
            /// Link and LinkType become the qtosplit and qtodetails metadata when the index is
            /// built.
            /// </summary>
            public BoQ(LV gaeb, string filePath, string applicationModelId, string modelDataId, string ressourceId, BoQLinks link, BoqLinkTypes linkType)
            {
                Gaeb = gaeb;
                FilePath = filePath;
                FileName = Path.GetFileName(filePath);
                ApplicationModelId = applicationModelId;
                ModelDataId = modelDataId;
                RessourceId = ressourceId;
                Link = link;
                LinkType = linkType;
            }

            /// <summary>
            /// A BoQ whose positions are linked through quantity splits; BoqId is the id that the links
            /// name as its model, and serves as its model data and resource id too.
            /// </summary>
            public BoQ(LV gaeb, string filePath, string BoqId)
                : this(gaeb, filePath, BoqId, BoqId, BoqId, BoQLinks.QtySplit, BoqLinkTypes.Split)
            {
            }

            public LV Gaeb { get; }
            public string FilePath { get; }
            public string FileName { get; }
            public string Location => PathToLocation(FilePath);
            public string ApplicationModelId { get; }
            public string ModelDataId { get; }
            public string RessourceId { get; }
            public BoQLinks Link { get; }
            public BoqLinkTypes LinkType { get; }
        }

        public sealed class Link
        {
            /// <summary>
            /// LinkedModels flattens every relatum of every link, keeps its model id M and removes
            /// duplicates; relata naming A, B and A give A and B.
            /// </summary>
            public Link(string filePath, LinkModel.LinkModelType linkTable)
            {
                FilePath = filePath;
                FileName = Path.GetFileName(filePath);
                LinkTable = linkTable;
                var links = linkTable.Link;
                LinkedModels = links
                    .SelectMany(l => l.Relatum)
                    .Select(r => r.M)
                    .Distinct()
                    .ToList()
                    .AsReadOnly();
            }
            public string FilePath { get; }
            public string FileName { get; }
            public string Location => PathToLocation(FilePath);
            public LinkModel.LinkModelType LinkTable { get; }
            public IReadOnlyList<string> LinkedModels { get; }
        }
    }
}
