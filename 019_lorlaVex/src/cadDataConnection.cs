/*
 * Acts as the shared entry point of the CAD data module. One instance, reachable through
 * _Instance, owns the model container, its draw buffer and a reference ID, and serializes the ID
 * and the container. Static helpers resolve two kinds of symbol catalog: a global folder taken
 * from the configuration paths and a per-project SymbolLib folder. They list the non-empty
 * subfolders of each and build symbol file paths as folder/catalog/name.CADSymbol. The
 * CreateSymbol overloads all end in one method that finds or loads a block definition in a
 * container's block table, reading the file only the first time, and returns a new reference to
 * it. Other overloads load a symbol definition or its first image without touching any block
 * table.
 */
using System.Collections.Generic;
using telsaLor;
using caldero;
using lorlaZa;
using galnono;
using torvaRel;
using solsaBex;
using System.Drawing;
using System.IO;
using caltaBex;
using WelvaNix;
using dalbetia;
using lorlaVex.FUNCTIONS;

namespace lorlaVex
{
    public class cadDataConnection : InterfaceReferenceGUID,
        SerializationInterface,
        garvotor_interface_drawable,
        garvotor_interface_bufferedDrawable,
        garvotor_interface_transformable,
        garvotor_interface_commonnode_event,
        isl_interface_property,
        garvotor_interface_node_displayname,
        garvotor_interface_node_displaydescription,
        garvotor_interface_node_sortEnabled,
        garvotor_interface_node_iconname,
        garvotor_interface_nodeGetConnectedDataSourceModule
    {

        #region private Variablen

        /// <summary>
        /// Identity returned by GetID and written first in version 2 serialization data.
        /// </summary>
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        /// <summary>
        /// Created as a cadDataModelContainerSimple because GetSimpleModel hard-casts to that type;
        /// assigning any other container type makes GetSimpleModel, and every method that calls it,
        /// throw an InvalidCastException.
        /// </summary>
        public cadDataModelContainerBase ModelContainer = new cadDataModelContainerSimple();
        /// <summary>
        /// Created on the first GetDrawDataBuffer call, not in the constructor.
        /// </summary>
        private DrawDataBuffer InternalDrawingBuffer;

        #endregion

        #region Singleton
        private static cadDataConnection _instance = null;
        /// <summary>
        /// Creates an instance on first read. The constructor also stores itself here, so
        /// constructing another cadDataConnection anywhere replaces the shared instance, and the
        /// setter can replace it directly.
        /// </summary>
        public static cadDataConnection _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new cadDataConnection();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Registers itself as the singleton before anything else, then makes sure the model's
        /// standard layer exists. The field initializer has already created the simple container,
        /// so the cast inside GetSimpleModel succeeds here.
        /// </summary>
        public cadDataConnection()
        {
            _instance = this;
            GetSimpleModel().CheckStandardLayer();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Read once during type initialization, so later changes to the configured symbol path are
        /// not picked up.
        /// </summary>
        private static string globalCatalogpath = Pfade._Instance._KonfigurationspfadSymbole;
        public static string GlobalCatalogpath
        {
            get { return cadDataConnection.globalCatalogpath; }
        }


        /// <summary>
        /// Per project catalog folder "&lt;ProjectPath&gt;/SymbolLib/", created on first access;
        /// returns an empty string when no master project or project path is set.
        /// </summary>
        public static string LocalCatalogpath
        {
            get
            {
                if ((caltaBex.projectManagermentInterface._Instance?.CurrentMasterProject?.ProjectPath) is string path)
                {
                    // The pattern match only tests for a non-null path; the SymbolLib folder is
                    // appended to it.
                    path = Path.Combine(path, "SymbolLib") + Path.DirectorySeparatorChar;
                    // Directory.CreateDirectory also creates missing parent folders and does
                    // nothing for an existing folder.
                    if (Directory.Exists(path) == false)
                    {
                        var info = Directory.CreateDirectory(path);
                    }
                    return path;
                }
                // getCatalogListByPath treats this empty string as no local catalogs.
                // GetSymbolFilePath would then combine only the catalog and symbol names into a
                // relative path.
                return "";
            }
        }

        private static string symbolFileExtension = ".CADSymbol";
        public static string SymbolFileExtension
        {
            get
            {
                return cadDataConnection.symbolFileExtension;
            }
        }

        public static readonly List<string> ImageExtensions = new List<string> { ".JPG", ".JPE", ".BMP", ".GIF", ".PNG", ".TIFF" };
        #endregion

        #region SimpleModel
        /// <summary>
        /// Hard cast of ModelContainer; see that field for when it throws.
        /// </summary>
        public cadDataModelContainerSimple GetSimpleModel()
        {
            return (cadDataModelContainerSimple)ModelContainer;
        }
        #endregion

        #region Interfaces

        #region InterfaceReferenceGUID
        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }
        #endregion

        #region InterfaceSerialization
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            // In version 2 data the reference ID comes before the model container. For any other
            // version the callback reports, only the container is exchanged, and the ID keeps the
            // value it was constructed with. The order of the AddObject calls defines the data
            // layout, so writing and reading must match.
            if (cb.SerializationVersion == 2)
            {
                cb.AddObject(this._internalReferenceID);
                cb.AddObject(this.ModelContainer);
            }
            else
            {
                cb.AddObject(this.ModelContainer);
            }
        }
        #endregion

        #region isl_interface_property

        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return null;
        }

        public void InitTransformFunction()
        {

        }
        #endregion

        /// <summary>
        /// Builds the buffer on first use and binds its 2D and 3D graphic and its owner module to
        /// the CAD module singleton, so cadModuleInterface._Instance must exist before the first
        /// call. Later calls return the same buffer, which Redraw and every object notification
        /// use.
        /// </summary>
        public DrawDataBuffer GetDrawDataBuffer()
        {
            if (this.InternalDrawingBuffer == null)
            {
                this.InternalDrawingBuffer = new DrawDataBuffer();
                InternalDrawingBuffer.OwnGL2D.ModuleGraphic = cadModuleInterface._Instance.graphicConnection;
                InternalDrawingBuffer.OwnGL3D.ModuleGraphic = cadModuleInterface._Instance.graphicConnection;
                InternalDrawingBuffer.OwnerModule = cadModuleInterface._Instance;
            }

            return this.InternalDrawingBuffer;
        }

        /// <summary>
        /// Returns false only when the CAD module is hidden. Otherwise the container draws into the
        /// display list and the method returns true whatever the container reported.
        /// </summary>
        public bool drawObject(localDisplayList displaylist)
        {
            if (cadModuleInterface._Instance.IsModuleVisible() == false)
                return false;
            bool result = ModelContainer.drawObject(displaylist);
            return true;
        }

        /// <summary>
        /// Redraws this buffer first, then asks the current master project to refresh its buffered
        /// nodes. There is no null check, so a missing project manager instance or master project
        /// raises a NullReferenceException after the local redraw.
        /// </summary>
        public void Redraw()
        {
            GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Transform, TransformProject and CallCommonNodeEvent are empty, so transforming this node
        /// or sending it a common event changes nothing.
        /// </summary>
        public void Transform(transformationDefinitionBase transform)
        {
        }

        public void TransformProject(transformationDefinitionBase transform)
        {

        }

        public void CallCommonNodeEvent(CommonDataNodeEvent data)
        {

        }
        #endregion

        #region Methodes

        public static string GetCatalogpath(bool isGlobal)
        {
            if (isGlobal)
            {
                return globalCatalogpath;
            }
            return LocalCatalogpath;
        }

        /// <summary>
        /// Global catalogs come first, then local ones. A catalog folder name present in both roots
        /// appears twice, once from each folder.
        /// </summary>
        public static List<CommonDataSymbolCatalogSelection> GetCatalogList()
        {
            List<CommonDataSymbolCatalogSelection> result = new List<CommonDataSymbolCatalogSelection>();
            result.AddRange(GetGlobalCatalogList());
            result.AddRange(GetLocalCatalogList());
            return result;
        }

        public static List<CommonDataSymbolCatalogSelection> GetGlobalCatalogList()
        {
            return getCatalogListByPath(true);
        }

        public static List<CommonDataSymbolCatalogSelection> GetLocalCatalogList()
        {
            return getCatalogListByPath(false);
        }

        /// <summary>
        /// Lists each direct subfolder of the chosen root that holds at least one file of any type;
        /// deeper folders are not examined. An empty or missing root yields an empty list, and any
        /// exception while reading folders is swallowed, returning whatever was collected so far.
        /// </summary>
        private static List<CommonDataSymbolCatalogSelection> getCatalogListByPath(bool isGlobalPath)
        {
            List<CommonDataSymbolCatalogSelection> result = new List<CommonDataSymbolCatalogSelection>();
            try
            {
                string pathToCheck = GetCatalogpath(isGlobalPath);
                if (string.IsNullOrEmpty(pathToCheck))
                {
                    return result;
                }
                if (Directory.Exists(pathToCheck) == false)
                {
                    return result;
                }
                foreach (string dir in Directory.GetDirectories(pathToCheck))
                {
                    var DIR = new DirectoryInfo(dir);
                    if (DIR.GetFiles().Length > 0)
                    {
                        // The full folder name is used, so a folder "A.B" is listed as "A.B".
                        result.Add(new easyCADSymbolLib(Path.GetFileName(dir), isGlobalPath));
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// For catalog "Pumps" in the local root and symbol "P1", this gives
        /// "&lt;ProjectPath&gt;/SymbolLib/Pumps/P1.CADSymbol"; the catalog's IsGlobal flag picks
        /// the root.
        /// </summary>
        public static string GetSymbolFilePath(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol)
        {
            return Path.Combine(GetCatalogpath(catalog.IsGlobal), catalog.CatalogName, symbol.SymbolName + symbolFileExtension);
        }

        public cadDataBlockReference2D CreateSymbol(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol)
        {
            string filepath = GetSymbolFilePath(catalog, symbol);
            return this.CreateSymbol(filepath, catalog.CatalogName, symbol.SymbolName);
        }

        public cadDataBlockReference2D CreateSymbol(cadDataModelContainerSimple container, CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol)
        {
            string filepath = GetSymbolFilePath(catalog, symbol);
            return this.CreateSymbol(container, filepath, catalog.CatalogName, symbol.SymbolName);
        }

        /// <summary>
        /// Targets the singleton's own simple model container.
        /// </summary>
        public cadDataBlockReference2D CreateSymbol(string filepath, string catalogname, string symbolname)
        {
            cadDataModelContainerSimple container = GetSimpleModel();
            return this.CreateSymbol(container, filepath, catalogname, symbolname);
        }

        /// <summary>
        /// Erstellt eine BlockReferenz auf das jeweilige Symbol im zugreordneten container anhand des angegebenen Pfades.
        /// Falls das Symbol noch nicht im container vorhanden ist, wird es von der Festplatte geladen
        /// </summary>
        public cadDataBlockReference2D CreateSymbol(cadDataModelContainerSimple container, string filepath, string catalogname, string symbolname)
        {
            // Blocks are keyed by "catalog:symbol". The same symbol name in two catalogs gives two
            // blocks, while one catalog and symbol name found in both the global and the local
            // root shares a single block, whichever was loaded first.
            string blockname = catalogname + ":" + symbolname;

            // The as-cast treats a block of that name that is not a cadDataBlockDefinitionInternal
            // as missing.
            var block = container.GlobalBlockTable.FindBlockByName(blockname) as cadDataBlockDefinitionInternal;
            if (block == null)
            {
                // Only reached the first time a name is requested in this container; later
                // requests reuse the block and do not read the file again.
                cadDataSymbolDefinitionBase loadedSymbolDef = this.CreateSymbolWithoutReference(filepath, symbolname);
                block = new cadDataBlockDefinitionInternal();
                // The loaded definition is added before the name is set and the block is entered
                // in the table. The third argument is always the singleton's simple model, even
                // when another container was passed in.
                container.AddObjectToCollection(loadedSymbolDef, block, GetSimpleModel());
                block.BlockName = blockname;

                container.AddToBlockTable(block);
            }


            // Each call returns a new reference, and all of them share the one block definition.
            cadDataBlockReference2D reference = new cadDataBlockReference2D();
            reference.SetBlockData(block);
            return reference;
        }

        /// <summary>
        /// Copies a block into another container by name. If the target already has a block with
        /// the old block's name, that block is reused as it is, even if its entities differ;
        /// otherwise a new block receives the old block's entities via AddObjects and is added to
        /// the table. Both interface arguments are hard-cast, so other implementations raise an
        /// InvalidCastException.
        /// </summary>
        public static void CreateSymbolByBlock(cadDataModelContainerSimple container, isl_interface_cadDataBlockReference2D ifreference, isl_interface_cadDataBlockDefinitionInternal ifoldblock)
        {
            cadDataBlockDefinitionInternal oldblock = (cadDataBlockDefinitionInternal)ifoldblock;
            cadDataBlockReference2D reference = (cadDataBlockReference2D)ifreference;
            string blockname = oldblock.BlockName;

            var newBlock = container.GlobalBlockTable.FindBlockByName(blockname) as cadDataBlockDefinitionInternal;
            if (newBlock == null)
            {
                newBlock = new cadDataBlockDefinitionInternal();
                newBlock.BlockName = blockname;
                newBlock.EntityList.AddObjects(oldblock.EntityList);
                container.AddToBlockTable(newBlock);
            }

            reference.SetBlockData(newBlock);

        }

        /// <summary>
        /// lädt die jeweilige Symboldatei von der Festplatte
        /// </summary>
        public cadDataSymbolDefinitionBase CreateSymbolWithoutReference(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol)
        {
            string filepath = GetSymbolFilePath(catalog, symbol);
            return this.CreateSymbolWithoutReference(filepath, symbol.SymbolName);
        }

        /// <summary>
        /// lädt die jeweilige Symboldatei von der Festplatte
        /// </summary>
        public cadDataSymbolDefinitionBase CreateSymbolWithoutReference(string filepath, string symbolname)
        {
            cadDataSymbolDefinitionBase symboldef = cadDataSymbolManagement.LoadSymbol(filepath);
            if (symboldef != null)
            {
                symboldef.SymbolName = symbolname;
                if (symboldef is cadDataSymbolDefinitionInternal)
                {
                    foreach (var entity in ((cadDataSymbolDefinitionInternal)symboldef).EntityList.GetEntityList())
                    {
                        if (entity is cadDataImageContainerInsertRotationSize)
                        {
                            cadDataImageContainerInsertRotationSize castOfEntity = (cadDataImageContainerInsertRotationSize)entity;
                            // Every image entity is reset to the standard width, and its height
                            // becomes that width divided by its SizeFactor. For example, a
                            // standard width of 1000 and a SizeFactor of 2 give a height of 500.
                            castOfEntity.BitmapWidth = cadDataImageContainerInsertRotationSize.StandardBitmapWidth;
                            castOfEntity.BitmapHeight = cadDataImageContainerInsertRotationSize.StandardBitmapWidth / castOfEntity.SizeFactor;
                        }
                    }
                }
            }
            return symboldef;
        }

        /// <summary>
        /// Erstellt eine cadDataBlockReference2D auf das abgefragte Symbol und verknüpft sie mit dem Container
        /// </summary>
        public cadDataBlockReference2D CreateSymbolWithContainerConnection(cadDataModelContainerSimple container, CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol)
        {
            string filepath = GetSymbolFilePath(catalog, symbol);
            return this.CreateSymbolWithContainerConnection(container, filepath, catalog.CatalogName, symbol.SymbolName);
        }

        /// <summary>
        /// Same as CreateSymbol on the given container, plus setting the reference's
        /// ParentContainer to that container, which the CreateSymbol overloads do not do
        /// themselves.
        /// </summary>
        public cadDataBlockReference2D CreateSymbolWithContainerConnection(cadDataModelContainerSimple container, string filepath, string catalogname, string symbolname)
        {
            cadDataBlockReference2D reference = this.CreateSymbol(container, filepath, catalogname, symbolname);
            reference.ParentContainer = container;
            return reference;
        }

        /// <summary>
        /// Lädt das Symbol von der Festplatte
        /// </summary>
        public cadDataSymbolDefinitionInternal GetSymbolDefinition(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol)
        {
            string filepath = GetSymbolFilePath(catalog, symbol);
            return this.GetSymbolDefinition(filepath, catalog.CatalogName, symbol.SymbolName);
        }

        /// <summary>
        /// Lädt das Symbol von der Festplatte
        /// </summary>
        public cadDataSymbolDefinitionInternal GetSymbolDefinition(string filepath, string catalogname, string symbolname)
        {
            try
            {
                cadDataSymbolDefinitionBase symboldef = cadDataSymbolManagement.LoadSymbol(filepath);
                if (symboldef != null)
                {
                    symboldef.SymbolName = symbolname;
                    if (symboldef is cadDataSymbolDefinitionInternal)
                    {
                        return (cadDataSymbolDefinitionInternal)symboldef;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        public Bitmap GetSymbolBitmap(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol)
        {
            string filepath = GetSymbolFilePath(catalog, symbol);
            return this.GetSymbolBitmap(filepath, catalog.CatalogName, symbol.SymbolName);
        }

        /// <summary>
        /// Returns the bitmap of the first image entity only and ignores any later ones. It gives
        /// null when the definition cannot be loaded, has no image entity, or an exception occurs.
        /// </summary>
        public Bitmap GetSymbolBitmap(string filepath, string catalogname, string symbolname)
        {
            try
            {
                cadDataSymbolDefinitionInternal symboldef = this.GetSymbolDefinition(filepath, catalogname, symbolname);
                if (symboldef != null)
                {
                    foreach (var entity in symboldef.EntityList.GetEntityList())
                    {
                        if (entity is cadDataImageContainerInsertRotationSize)
                        {
                            return ((cadDataImageContainerInsertRotationSize)entity).GetInternalBitmap();
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Wraps one image file in a new symbol, saves it as
        /// "&lt;savetopath&gt;/&lt;symbolname&gt;.CADSymbol" and then refreshes the catalog
        /// registration so the new symbol is listed.
        /// </summary>
        public void ConvertSingleSymbol(string symbolname, string loadfrompath, string savetopath)
        {
            cadDataImageContainerInsertRotationSize image = new cadDataImageContainerInsertRotationSize();
            image.CreateFromFile(loadfrompath);

            cadDataSymbolDefinitionInternal symbol = new cadDataSymbolDefinitionInternal();
            symbol.SymbolName = symbolname;
            symbol.AddObject(image);
            cadDataSymbolManagement.SaveSymbol(symbol, Path.Combine(savetopath, symbolname + SymbolFileExtension));
            // Runs after the save so the registration sees the new file.
            CommonDataSymbolCatalogSelectionTool._Instance.PerformStandardRegistration();
        }

        /// <summary>
        /// These overloads only forward to CadModuleFunctionAddSymbol.CallFunction, which fills the
        /// out parameters.
        /// </summary>
        public static void PerformAddSymbolToDrawing(string filepath, string catalogname, string symbolname)
        {
            CadModuleFunctionAddSymbol.CallFunction(filepath, catalogname, symbolname);
        }

        /// <summary>
        /// Nimmt eine Symbol aus dem Container und klont es an die Einfügestelle des Symbols
        /// </summary>
        public static void PerformAddSymbolToDrawing(cadDataModelContainerSimple container, string filepath, string catalogname, string symbolname, out cadDataBlockReference2D symbolreference)
        {
            CadModuleFunctionAddSymbol.CallFunction(container, filepath, catalogname, symbolname, out symbolreference);
        }

        public static void PerformAddSymbolToDrawing(cadDataModelContainerSimple container, string filepath, string catalogname, string symbolname, out cadDataBlockReference2D symbolreference, out InterfacePointBase insert, out double rotation)
        {
            CadModuleFunctionAddSymbol.CallFunction(container, filepath, catalogname, symbolname, out symbolreference, out insert, out rotation);
        }

        public static void PerformAddSymbolToDrawing(cadDataModelContainerSimple container, string filepath, string catalogname, string symbolname, out cadDataBlockReference2D symbolreference, out InterfacePointBase insert, out double rotation2D, out double rotation3D)
        {
            CadModuleFunctionAddSymbol.CallFunction(container, filepath, catalogname, symbolname, out symbolreference, out insert, out rotation2D, out rotation3D);
        }
        #endregion

        #region Display name interface
        public string GetNodeDisplayName()
        {
            return "Symbol-3D";
        }
        #endregion

        #region IF - Display description|
        public string IF_GetNodeDisplayDescription()
        {
            return "Dient für 3D Darstellung und 2&3D-Symbolbibliothek";
        }
        #endregion

        #region IF - Sortierung
        public string IF_GetNodeSortString()
        {
            return "1.12.0";
        }
        #endregion

        public string GetNodeIconName()
        {
            return "iconCAD";
        }

        public graphicDataSourceModule IF_GetConnectedDataSourceModule()
        {
            return cadModuleInterface.GI;
        }
    }
}
