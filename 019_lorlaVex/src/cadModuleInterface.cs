/*
 * Makes the CAD part available as a project module: on construction it registers itself as the
 * shared CAD interface, and it binds to a project node that holds a CADProject with a data
 * connection. Most IF_ methods cast the interface types they receive to the concrete catalog,
 * symbol and container classes, forward the call to cadDataConnection and return the results as
 * interface types. Symbols can also be built piece by piece: IF_StartAddingSymbol creates an empty
 * definition, the IF_AddSymbol methods append entities to it, and IF_FinishAddingSymbol saves it
 * into a catalog folder and re-registers the catalogs. LoadRootNode must run before any method
 * that reads ProjectRootNode directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using fenreNo;
using lorlaVex;
using caltaBex;
using torvaRel;
using cadDataSymbolDefinitionInternal = lorlaVex.cadDataSymbolDefinitionInternal;

namespace lorlaVex

{
    public class cadModuleInterface : ModuleBase, solsaBex.garvotor_interface_moduleCAD
    {
        /// <summary>
        /// Holds the most recently constructed instance; _Instance creates one on first use if none
        /// exists yet.
        /// </summary>
        static cadModuleInterface _instance;
        /// <summary>
        /// The node holding this module's project data; it is null until LoadRootNode runs and
        /// again after ClearRootNode.
        /// </summary>
        public CommonDataObjectNode ProjectRootNode;

        /// <summary>
        /// State of the symbol being built between IF_StartAddingSymbol and IF_FinishAddingSymbol.
        /// The definition stays null until the first start call, so an IF_AddSymbol call before
        /// that fails.
        /// </summary>
        private cadDataSymbolDefinitionInternal AddingSymbolBlockDefinition;
        private string AddingSymbolCatalogName=string .Empty ;
        private string AddingSymbolSymbolName = string.Empty;

        /// <summary>
        /// Each construction overwrites both the local singleton and
        /// solsaBex.InterfaceModuleCAD.Instance, so other modules reach the newest instance.
        /// </summary>
        public cadModuleInterface()
        {
            _instance = this;
            solsaBex.InterfaceModuleCAD.Instance = this;
        }

        public override void PerformSaveProject()
        {
        }

        public static cadModuleInterface _Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new cadModuleInterface();
                return _instance;
            }
        }

        /// <summary>
        /// Loads the root node first so the visibility check never reads a null node.
        /// </summary>
        public override bool IsModuleVisible()
        {
            LoadRootNode();
            return ProjectRootNode.IsVisible;
        }

        /// <summary>
        /// Activates the module UI only when it has been created.
        /// </summary>
        public override void PerformSetAsCurrentModule()
        {
            if (cadModuleUI._Instance != null)
            {
                cadModuleUI._Instance.CallActivateModuleUI();
            }
        }

        /// <summary>
        /// Only makes sure the root node and its CAD project are in place.
        /// </summary>
        public void CreateOrLoadProject(string mainpath, string projectname)
        {
            LoadRootNode();
        }

        /// <summary>
        /// Drops the cached node so the next LoadRootNode looks it up again in the current master
        /// project.
        /// </summary>
        public void ClearRootNode ()
        {
            ProjectRootNode = null;
        }

        /// <summary>
        /// Brings the root node into a known state in three steps: find or create the node, make
        /// sure it holds a CADProject, and make sure that project has a data connection. A second
        /// call on a node that is already set up changes nothing apart from the standard-layer
        /// check at the end.
        /// </summary>
        public void LoadRootNode()
        {
            if (ProjectRootNode == null)
            { 
                // The node is found or created by type name under the master project's root node,
                // and its display type and name are then set to empty strings.
                ProjectRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("Grafik-Objektdaten");
                ProjectRootNode.DisplayType = "";
                ProjectRootNode.DisplayName = "";
            }
            
            // An empty node gets a new CADProject. A node holding a bare cadDataConnection has it
            // wrapped in a new CADProject that keeps that connection, and any other object is left
            // unchanged.
            if (ProjectRootNode.InternalObject == null)
            { 
                CADProject cp1=new CADProject ();
                ProjectRootNode.InternalObject = cp1;
            }
            else 
            { 
                cadDataConnection cp2=ProjectRootNode.InternalObject as cadDataConnection ;
                if (cp2 != null)
                {
                    CADProject cp1 = new CADProject();
                    cp1.DataConnection = cp2;
                    ProjectRootNode.InternalObject = cp1;
                }
            }
            {
                CADProject cp1;
                cp1 = ProjectRootNode.InternalObject as CADProject;
                // A CADProject without a connection gets one here; if the node holds something
                // other than a CADProject, this step is skipped.
                if (cp1 != null)
                {
                    if (cp1.DataConnection == null)
                    {
                    
                        cp1.CreateConnection();
                    }
                }
            }
            // Runs on every call, through cadDataConnection._Instance.
            cadDataConnection._Instance.GetSimpleModel().CheckStandardLayer();
        }

        public override void PerformRefreshAfterLoading()
        {
            LoadRootNode();
        }

        /// <summary>
        /// Rebuilds the module's graphic list from scratch: clear it, let the CADProject draw into
        /// it, then repaint. If the node holds no CADProject, the view is repainted empty.
        /// ProjectRootNode must already be loaded.
        /// </summary>
        public override void PerformRefreshLocalGraphic()
        {
            GI.GL.Clear();
            CADProject cadp = ProjectRootNode.InternalObject as CADProject;
            if (cadp != null)
            {
                bool ret = cadp.drawObject(GI.GL);
            }
            GI.RedrawAll();
        }

        /// <summary>
        /// Shortcut to the singleton's graphic connection.
        /// </summary>
        static public lorlaZa.graphicDataSourceModule GI
        {
            get { return _Instance.graphicConnection; }
        }

        /// <summary>
        /// Registers the singleton with the project manager, with its module name and display name
        /// set to empty strings.
        /// </summary>
        public override void IF_RegisterModule()
        {
            cadModuleInterface ap = _Instance;
            ap.ModuleInformation.ModuleName = "";
            ap.ModuleInformation.ModuleDisplayName = "";
            projectManagermentInterface._Instance.RegisterModule(ap);

        }
        public override solsaBex.isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return ProjectRootNode;
        }

        /// <summary>
        /// Title and caption both return an empty string while no root node is loaded.
        /// </summary>
        public override string GetTitle()
        {
            if (ProjectRootNode == null) return string.Empty;
            return ProjectRootNode.GetDisplayName();
        }

        public override string GetCaption()
        {
            if (ProjectRootNode == null) return string.Empty;
            return ProjectRootNode.GetDisplayDescription();
        }

        /// <summary>
        /// Joins title and caption as "Title: Caption", or gives only the title when the caption is
        /// empty, e.g. title "A" and caption "B" give "A: B". Without a root node the base class
        /// result is used.
        /// </summary>
        public override string IF_GetFullName()
        {
            if (ProjectRootNode != null)
            {
                if (!string.IsNullOrEmpty(GetCaption()))
                {
                    return GetTitle() + ": " + GetCaption();
                }
                else
                {
                    return GetTitle();
                }
            }
            return base.IF_GetFullName();
        }

        /// <summary>
        /// Forwards to the module UI only when it exists.
        /// </summary>
        public void IF_PerformLoadData()
        {
            if (cadModuleUI._Instance != null)
            {
                cadModuleUI._Instance.PerformLoadData();
            }
        }

        public string IF_GetCatalogpath(bool isGlobal = true)
        {
            return cadDataConnection.GetCatalogpath(isGlobal);
        }

        public string IF_GetSymbolFileExtension()
        {
            return cadDataConnection.SymbolFileExtension;
        }

        public List<string> IF_GetImageExtensions()
        {
            return cadDataConnection.ImageExtensions;
        }

        /// <summary>
        /// OfType keeps only entries that implement the interface type and drops nulls, so the
        /// result can be shorter than the catalog list. The global and local variants below work
        /// the same way.
        /// </summary>
        public List <solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection> IF_GetCatalogList()
        {
            return cadDataConnection.GetCatalogList().OfType<solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection>().ToList(); 
        }

        public List <solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection> IF_GetGlobalCatalogList()
        {
            return cadDataConnection.GetGlobalCatalogList().OfType<solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection>().ToList();
        }

        public List <solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection> IF_GetLocalCatalogList()
        {
            return cadDataConnection.GetLocalCatalogList().OfType<solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection>().ToList();
        }

        /// <summary>
        /// The interface arguments are cast to the concrete selection classes. An object of another
        /// implementation throws InvalidCastException, while null passes through the cast as null.
        /// </summary>
        public string IF_GetSymbolFilePath(solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection catalog, solsaBex.garvotor_interface_CommonData_SymbolSelection symbol)
        {
            return cadDataConnection.GetSymbolFilePath((CommonDataSymbolCatalogSelection)catalog, (CommonDataSymbolSelection)symbol);
        }

        public solsaBex.isl_interface_cadDataSymbolDefinitionInternal IF_GetSymbolDefinition(solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection catalog, solsaBex.garvotor_interface_CommonData_SymbolSelection symbol)
        {
            return cadDataConnection._Instance.GetSymbolDefinition((CommonDataSymbolCatalogSelection)catalog, (CommonDataSymbolSelection)symbol);
        }

        public Bitmap IF_GetSymbolBitmap(solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection catalog, solsaBex.garvotor_interface_CommonData_SymbolSelection symbol)
        {
            return cadDataConnection._Instance.GetSymbolBitmap((CommonDataSymbolCatalogSelection)catalog, (CommonDataSymbolSelection)symbol);
        }

        public solsaBex.isl_interface_cadDataBlockReference2D IF_CreateSymbol(solsaBex.garvotor_interface_cadDataModelContainerSimple container, string filepath, string catalogname, string symbolname)
        {
            return cadDataConnection._Instance.CreateSymbol((cadDataModelContainerSimple)container, filepath, catalogname, symbolname);
        }

        public solsaBex.garvotor_interface_cadDataEntityBase IF_CreateSymbolWithoutReference(solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection catalog, solsaBex.garvotor_interface_CommonData_SymbolSelection symbol)
        {
            return cadDataConnection._Instance.CreateSymbolWithoutReference((CommonDataSymbolCatalogSelection)catalog, (CommonDataSymbolSelection)symbol);
        }

        public solsaBex.garvotor_interface_cadDataEntityBase IF_CreateSymbolWithContainerConnection(solsaBex.garvotor_interface_cadDataModelContainerSimple container, solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection catalog, solsaBex.garvotor_interface_CommonData_SymbolSelection symbol)
        {
            return cadDataConnection._Instance.CreateSymbolWithContainerConnection((cadDataModelContainerSimple)container, (CommonDataSymbolCatalogSelection)catalog, (CommonDataSymbolSelection)symbol);
        }

        /// <summary>
        /// Returns a new empty container on each call.
        /// </summary>
        public solsaBex.garvotor_interface_cadDataModelContainerSimple IF_CreateContainerSimple()
        {
            return new cadDataModelContainerSimple();
        }

        /// <summary>
        /// Each overload resolves the symbol's file path from catalog and symbol, then forwards it
        /// together with the catalog and symbol names. Overloads with out parameters receive the
        /// concrete block reference in a local variable and hand it back as the interface type.
        /// </summary>
        public void IF_PerformAddSymbolToDrawing(solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection catalog, solsaBex.garvotor_interface_CommonData_SymbolSelection symbol)
        {
            CommonDataSymbolCatalogSelection cat = (CommonDataSymbolCatalogSelection)catalog;
            CommonDataSymbolSelection sym = (CommonDataSymbolSelection)symbol;
            string filepath = cadDataConnection.GetSymbolFilePath(cat, sym);
            cadDataConnection.PerformAddSymbolToDrawing(filepath, cat.CatalogName, sym.SymbolName);
        }

        public void IF_PerformAddSymbolToDrawing(solsaBex.garvotor_interface_cadDataModelContainerSimple container, solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection catalog, solsaBex.garvotor_interface_CommonData_SymbolSelection symbol, out solsaBex.isl_interface_cadDataBlockReference2D symbolreference)
        {
            CommonDataSymbolCatalogSelection cat = (CommonDataSymbolCatalogSelection)catalog;
            CommonDataSymbolSelection sym = (CommonDataSymbolSelection)symbol;
            cadDataBlockReference2D sr = null;
            string filepath = cadDataConnection.GetSymbolFilePath(cat, sym);
            cadDataConnection.PerformAddSymbolToDrawing((cadDataModelContainerSimple)container, filepath, cat.CatalogName, sym.SymbolName, out sr);
            symbolreference = sr;
        }

        public void IF_PerformAddSymbolToDrawing(solsaBex.garvotor_interface_cadDataModelContainerSimple container, solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection catalog, solsaBex.garvotor_interface_CommonData_SymbolSelection symbol, out solsaBex.isl_interface_cadDataBlockReference2D symbolreference, out solsaBex.InterfacePointBase insert, out double rotation)
        {
            CommonDataSymbolCatalogSelection cat = (CommonDataSymbolCatalogSelection)catalog;
            CommonDataSymbolSelection sym = (CommonDataSymbolSelection)symbol;
            cadDataBlockReference2D sr = null;
            string filepath = cadDataConnection.GetSymbolFilePath(cat, sym);
            cadDataConnection.PerformAddSymbolToDrawing((cadDataModelContainerSimple)container, filepath, cat.CatalogName, sym.SymbolName, out sr, out insert, out rotation);
            symbolreference = sr;
        }

        public void IF_PerformAddSymbolToDrawing(solsaBex.garvotor_interface_cadDataModelContainerSimple container, solsaBex.garvotor_interface_CommonData_SymbolCatalogSelection catalog, solsaBex.garvotor_interface_CommonData_SymbolSelection symbol, out solsaBex.isl_interface_cadDataBlockReference2D symbolreference, out solsaBex.InterfacePointBase insert, out double rotation2D, out double rotation3D)
        {
            CommonDataSymbolCatalogSelection cat = (CommonDataSymbolCatalogSelection)catalog;
            CommonDataSymbolSelection sym = (CommonDataSymbolSelection)symbol;
            cadDataBlockReference2D sr = null;
            string filepath = cadDataConnection.GetSymbolFilePath(cat, sym);
            cadDataConnection.PerformAddSymbolToDrawing((cadDataModelContainerSimple)container, filepath, cat.CatalogName, sym.SymbolName, out sr, out insert, out rotation2D, out rotation3D);
            symbolreference = sr;
        }
        /// <summary>
        /// Places a symbol, chosen by catalog and symbol name, at a given point and rotation in the
        /// master project's symbol-source model. When the symbol file is missing it returns false,
        /// and the reference is still created, but for the symbol named "Fehlersymbol" in the same
        /// catalog. So an unknown symbol name yields a placed "Fehlersymbol" reference and false.
        /// </summary>
        public bool IF_PerformAddSymbolToDrawing(string catalogname, string symbolname, solsaBex.InterfacePointBase insert, double rotation, out solsaBex.isl_interface_cadDataBlockReference2D symbolreference)
        {
            bool ret = true;
            cadDataBlockReference2D blockReference;
            cadDataModelContainerSimple container = (cadDataModelContainerSimple)projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetSimpleModel();
            CommonDataSymbolCatalogSelection catalog = CommonDataSymbolCatalogSelectionTool._Instance.GetCatalogByName(catalogname, true);
            CommonDataSymbolSelection symbol = new CommonDataSymbolSelection(symbolname);
            string filepath = cadDataConnection.GetSymbolFilePath(catalog, symbol);
            if (!File.Exists(filepath))
            {
                symbol = new CommonDataSymbolSelection("Fehlersymbol");
                filepath = cadDataConnection.GetSymbolFilePath(catalog, symbol);
                ret = false;
            }
            blockReference = cadDataConnection._Instance.CreateSymbolWithContainerConnection(container, filepath, catalog.CatalogName, symbol.SymbolName);
            // Position and rotation are set after creation, on whichever symbol was chosen.
            blockReference.SetInsertPointAndRotation(insert, rotation);
            symbolreference = blockReference;
            return ret;
        }

        /// <summary>
        /// Builds the symbol from the given block into the symbol-source model; this overload
        /// returns true on every call.
        /// </summary>
        public bool IF_PerformAddSymbolToDrawing(solsaBex.isl_interface_cadDataBlockReference2D symbolReference, solsaBex.isl_interface_cadDataBlockDefinitionInternal symbolBlock)
        {
            cadDataConnection.CreateSymbolByBlock((cadDataModelContainerSimple)projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetSimpleModel(), symbolReference, symbolBlock);
            return true;
        }

        public void IF_ConvertSingleSymbol(string symbolname, string loadfrompath, string savetopath)
        {            
            cadDataConnection._Instance.ConvertSingleSymbol(symbolname, loadfrompath, savetopath);
        }

        /// <summary>
        /// Starts a new symbol. It stores the catalog and symbol name for the save path and
        /// replaces any definition still being built, which drops the entities already added.
        /// </summary>
        public void IF_StartAddingSymbol(string catalogname, string symbolname)
        {
            AddingSymbolCatalogName = catalogname;
            AddingSymbolSymbolName = symbolname;

            AddingSymbolBlockDefinition = new cadDataSymbolDefinitionInternal();
        }

        /// <summary>
        /// Each IF_AddSymbol method builds one entity from the given geometry and colour and
        /// appends it to the definition created by IF_StartAddingSymbol.
        /// </summary>
        public void IF_AddSymbolLine(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, Color col)
        {
            cadDataCurveLine2D line=new cadDataCurveLine2D();
            line.SetStartCoord(pa);
            line.SetEndCoord(pe);
            line.EntityColor = col;
            AddingSymbolBlockDefinition.AddObject(line);
        }

        /// <summary>
        /// The arc runs from the start point to the end point, and the radius is passed on
        /// unchanged.
        /// </summary>
        public void IF_AddSymbolArc(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, double radius, Color col)
        {
            cadDataCurveArc2D arc = new cadDataCurveArc2D ();
            arc.SetStartCoord(pa);
            arc.SetEndCoord(pe);
            arc.Radius = radius;
            arc.EntityColor = col;
            AddingSymbolBlockDefinition.AddObject(arc);
        }

        /// <summary>
        /// The circle is set to draw with simple geometry; centre and radius are used as given.
        /// </summary>
        public void IF_AddSymbolCircle(solsaBex.InterfacePointBase pc, double radius, Color col)
        {
            cadDataCircle2D circle = new cadDataCircle2D();
            circle._StartPoint.set(pc);
            circle.SetRadius(radius,true);
            circle.drawSimpleGeometry = true;
            circle.EntityColor = col;
            AddingSymbolBlockDefinition.AddObject(circle);
        }

        /// <summary>
        /// The polyline becomes a named line: every vertex is copied in order with its X, Y, Z and
        /// radius, together with the fill flag and both colours.
        /// </summary>
        public void IF_AddSymbolPolyline2D(solsaBex.IFGeometricCurveComplex curve, bool isFilled, Color borderColor, Color fillColor)
        {
            cadDataCurveNamedLineSpecialVersion line = new cadDataCurveNamedLineSpecialVersion();
            line.EntityColor = borderColor;
            line.IsFilled = isFilled;
            line.FillColor = fillColor;
            for (int n = 0; n < curve.IFGetVertexCount(); n++)
            {
                solsaBex.IFGeometricCurveVertex va = curve.IFGetVertexAt(n);
                line.InternalLine.AddVertex(va.X, va.Y, va.Z, va.Radius);
            }
            AddingSymbolBlockDefinition.AddObject(line);
        }

        /// <summary>
        /// The cast to GeoObjectPolyline3D throws for any other implementation of the interface.
        /// Vertices are copied without a radius, and no fill is set.
        /// </summary>
        public void IF_AddSymbolPolyline3D(solsaBex.garvotor_interface_geometry_polyline3D ccurve, Color col)
        {
            cadDataCurveNamedLineSpecialVersion line = new cadDataCurveNamedLineSpecialVersion();
            line.EntityColor = col;
            GeometrieManager.GeoObjectPolyline3D pl = (GeometrieManager.GeoObjectPolyline3D)ccurve;
            for (int n = 0; n < pl.PL.Count; n++)
            {
                GeometrieManager.GeoPoint3D va = pl.PL[n];
                line.InternalLine.AddVertex(va.X, va.Y, va.Z);
            }
            AddingSymbolBlockDefinition.AddObject(line);
        }

        /// <summary>
        /// Builds the same kind of object as IF_AddSymbolPolyline2D, from the outline's vertices,
        /// fill flag and colours.
        /// </summary>
        public void IF_AddSymbolHatch(solsaBex.IFGeometricCurveComplex outline, bool isFilled, Color borderColor, Color fillColor)
        {
            cadDataCurveNamedLineSpecialVersion line = new cadDataCurveNamedLineSpecialVersion();
            line.EntityColor = borderColor;
            line.IsFilled = isFilled;
            line.FillColor = fillColor;
            for (int n = 0; n < outline.IFGetVertexCount(); n++)
            {
                solsaBex.IFGeometricCurveVertex va = outline.IFGetVertexAt(n);
                line.InternalLine.AddVertex(va.X, va.Y, va.Z, va.Radius);
            }
            AddingSymbolBlockDefinition.AddObject(line);            
        }

        /// <summary>
        /// Only X and Y of the start point are copied; Z is not used.
        /// </summary>
        public void IF_AddSymbolText(string text, double size, solsaBex.InterfacePointBase startpoint,double rotation, Color col)
        {
            cadDataText2D textEntity = new cadDataText2D();
            textEntity.TextString = text;
            textEntity.TextSize = size;
            textEntity.Rotation = rotation;
            textEntity.Vertex.X = startpoint.X;
            textEntity.Vertex.Y = startpoint.Y;
            textEntity.EntityColor = col;
            AddingSymbolBlockDefinition.AddObject(textEntity);
        }

        /// <summary>
        /// The text is placed between two points, and only X and Y of each point are copied;
        /// matrixpoint is passed through unchanged.
        /// </summary>
        public void IF_AddSymbolText(string text, double size, solsaBex.InterfacePointBase startpoint, solsaBex.InterfacePointBase endpoint, int matrixpoint, Color col)
        {
            cadDataTextOnLine2D textEntity = new cadDataTextOnLine2D();
            textEntity.TextString = text;
            textEntity.TextSize = size;
            textEntity.MatrixPoint = matrixpoint;

            textEntity.StartVertex.X = startpoint.X;
            textEntity.StartVertex.Y = startpoint.Y;
            textEntity.EndVertex.X = endpoint.X;
            textEntity.EndVertex.Y = endpoint.Y;

            textEntity.EntityColor = col;
            AddingSymbolBlockDefinition.AddObject(textEntity);
        }

        /// <summary>
        /// The file path is the catalog path joined with the catalog name and the symbol name, plus
        /// the symbol file extension. For catalog "A" and symbol "B" that is the catalog path, then
        /// A, then B followed by the extension. Registration runs afterwards so the new symbol
        /// appears in the catalog lists. The fields are not reset, so a second call without a new
        /// start saves the same definition again.
        /// </summary>
        public void IF_FinishAddingSymbol(bool isGlobal = true)
        {
            string filepath = Path.Combine(IF_GetCatalogpath(isGlobal), AddingSymbolCatalogName, AddingSymbolSymbolName);
            cadDataSymbolManagement.SaveSymbol(AddingSymbolBlockDefinition, filepath + cadDataConnection.SymbolFileExtension);
            torvaRel.CommonDataSymbolCatalogSelectionTool._Instance.PerformStandardRegistration();
        }

        /// <summary>
        /// Repaints through the shared connection.
        /// </summary>
        public void IF_Redraw()
        {
            cadDataConnection._Instance.Redraw();
        }
    }
}
