/*
 * Declares the contracts that each program module offers to the others. These cover CAD symbol
 * catalogs and symbol building, DGM horizons with pit and triangulation tools, GM objects with
 * DA11 entries and couple mode, supply pipes, BG objects and plan-frame assignment. The interfaces
 * share no base type, so each one declares its own IF_RegisterModule. Callers reach a module's
 * features only through these methods, and most results come back as other interface types such as
 * horizons, symbol references or object links.
 */
using System.Collections.Generic;
using System.Drawing;

namespace solsaBex
{
    /// <summary>
    /// Exposes registration only.
    /// </summary>
    public interface garvotor_interface_moduleAufmassassistent
    {
        void IF_RegisterModule();
    }
    public interface garvotor_interface_moduleBAP
    {
        void IF_ShowMainDialog();
    }
    /// <summary>
    /// The status queries and IF_RefreshMaterialLinks all answer with a bool. Registration and the
    /// full name complete the contract.
    /// </summary>
    public interface garvotor_interface_moduleBase
    {
        bool IF_IsCurrentModule();
        bool IF_IsBaseModule();
        bool IF_RefreshMaterialLinks();
        void IF_RegisterModule();
        string IF_GetFullName();
    }
    public interface garvotor_interface_moduleCAD
    {
        void IF_PerformLoadData();
        void IF_RegisterModule();
        /// <summary>
        /// Callers that pass no argument get the global catalog path, because isGlobal defaults to
        /// true. IF_FinishAddingSymbol uses the same default.
        /// </summary>
        string IF_GetCatalogpath(bool isGlobal = true);
        string IF_GetSymbolFileExtension();
        List<string> IF_GetImageExtensions();

        /// <summary>
        /// Three catalog lists are offered: one without any flag, one global and one local.
        /// IF_GetCatalogpath makes the same global/local split through its isGlobal flag.
        /// </summary>
        List<garvotor_interface_CommonData_SymbolCatalogSelection> IF_GetCatalogList();
        List<garvotor_interface_CommonData_SymbolCatalogSelection> IF_GetGlobalCatalogList();
        List<garvotor_interface_CommonData_SymbolCatalogSelection> IF_GetLocalCatalogList();
        /// <summary>
        /// The file path, the symbol definition and the bitmap are each looked up from the same
        /// pair of catalog selection and symbol selection.
        /// </summary>
        string IF_GetSymbolFilePath(garvotor_interface_CommonData_SymbolCatalogSelection catalog, garvotor_interface_CommonData_SymbolSelection symbol);
        isl_interface_cadDataSymbolDefinitionInternal IF_GetSymbolDefinition(garvotor_interface_CommonData_SymbolCatalogSelection catalog, garvotor_interface_CommonData_SymbolSelection symbol);
        System.Drawing.Bitmap IF_GetSymbolBitmap(garvotor_interface_CommonData_SymbolCatalogSelection catalog, garvotor_interface_CommonData_SymbolSelection symbol);
        /// <summary>
        /// Unlike the selection-based methods, this one names the symbol by a file path plus
        /// catalog and symbol name strings, and it builds the symbol inside the given container.
        /// </summary>
        isl_interface_cadDataBlockReference2D IF_CreateSymbol(garvotor_interface_cadDataModelContainerSimple container, string filepath, string catalogname, string symbolname);
        /// <summary>
        /// Two variants exist: this one takes no container, and the next one ties the new entity to
        /// a container passed by the caller.
        /// </summary>
        garvotor_interface_cadDataEntityBase IF_CreateSymbolWithoutReference(garvotor_interface_CommonData_SymbolCatalogSelection catalog, garvotor_interface_CommonData_SymbolSelection symbol);
        garvotor_interface_cadDataEntityBase IF_CreateSymbolWithContainerConnection(garvotor_interface_cadDataModelContainerSimple container, garvotor_interface_CommonData_SymbolCatalogSelection catalog, garvotor_interface_CommonData_SymbolSelection symbol);
        garvotor_interface_cadDataModelContainerSimple IF_CreateContainerSimple();
        /// <summary>
        /// The overloads differ in what they return. This one returns nothing. The next adds the
        /// block reference as an out value, then insert point and rotation. The last of those
        /// splits the rotation into a 2D and a 3D angle.
        /// </summary>
        void IF_PerformAddSymbolToDrawing(garvotor_interface_CommonData_SymbolCatalogSelection catalog, garvotor_interface_CommonData_SymbolSelection symbol);
        void IF_PerformAddSymbolToDrawing(garvotor_interface_cadDataModelContainerSimple container, garvotor_interface_CommonData_SymbolCatalogSelection catalog, garvotor_interface_CommonData_SymbolSelection symbol, out isl_interface_cadDataBlockReference2D symbolreference);
        void IF_PerformAddSymbolToDrawing(garvotor_interface_cadDataModelContainerSimple container, garvotor_interface_CommonData_SymbolCatalogSelection catalog, garvotor_interface_CommonData_SymbolSelection symbol, out isl_interface_cadDataBlockReference2D symbolreference, out InterfacePointBase insert, out double rotation);
        void IF_PerformAddSymbolToDrawing(garvotor_interface_cadDataModelContainerSimple container, garvotor_interface_CommonData_SymbolCatalogSelection catalog, garvotor_interface_CommonData_SymbolSelection symbol, out isl_interface_cadDataBlockReference2D symbolreference, out InterfacePointBase insert, out double rotation2D, out double rotation3D);
        /// <summary>
        /// Here the insert point and rotation are inputs rather than outputs, the symbol is named
        /// by strings, and a bool reports the outcome.
        /// </summary>
        bool IF_PerformAddSymbolToDrawing(string catalogname, string symbolname, InterfacePointBase insert, double rotation, out isl_interface_cadDataBlockReference2D symbolreference);
        /// <summary>
        /// This overload places an existing block reference together with its block definition and
        /// reports the outcome as a bool.
        /// </summary>
        bool IF_PerformAddSymbolToDrawing(isl_interface_cadDataBlockReference2D symbolReference, isl_interface_cadDataBlockDefinitionInternal symbolBlock);


        /// <summary>
        /// Works on one symbol by name, reading it from one path and writing it to another.
        /// </summary>
        void IF_ConvertSingleSymbol(string symbolname, string loadfrompath, string savetopath);
        /// <summary>
        /// Only this method receives the catalog and symbol names. The IF_AddSymbol methods below
        /// carry no symbol argument, so the symbol they add to is not passed per call.
        /// </summary>
        void IF_StartAddingSymbol(string catalogname, string symbolname);
        void IF_AddSymbolLine(InterfacePointBase pa, InterfacePointBase pe, Color col);
        void IF_AddSymbolArc(InterfacePointBase pa, InterfacePointBase pe, double radius, Color col);
        void IF_AddSymbolCircle(InterfacePointBase pc, double radius, Color col);
        /// <summary>
        /// Polylines and hatches take an isFilled flag with separate border and fill colors. The
        /// other primitives take a single color.
        /// </summary>
        void IF_AddSymbolPolyline2D(IFGeometricCurveComplex curve, bool isFilled, Color borderColor, Color fillColor);
        void IF_AddSymbolPolyline3D(garvotor_interface_geometry_polyline3D curve, Color col);
        void IF_AddSymbolHatch(IFGeometricCurveComplex outline, bool isFilled, Color borderColor, Color fillColor);
        void IF_AddSymbolText(string text, double size, InterfacePointBase startpoint, double rotation, Color col);
        /// <summary>
        /// This text overload places text between a start point and an end point, with an int
        /// matrixpoint, instead of using a start point and rotation.
        /// </summary>
        void IF_AddSymbolText(string text, double size, InterfacePointBase startpoint, InterfacePointBase endpoint, int matrixpoint, Color col);
        /// <summary>
        /// isGlobal defaults to true, matching IF_GetCatalogpath.
        /// </summary>
        void IF_FinishAddingSymbol(bool isGlobal = true);
        void IF_Redraw();

    }


    /// <summary>
    /// Inherits isl_interface_dgmFunctionSlopeNew, so any implementer must also provide that
    /// interface's members.
    /// </summary>
    public interface garvotor_interface_moduleDGM : isl_interface_dgmFunctionSlopeNew
    {
        /// <summary>
        /// The parameterless overload stands beside the one that takes extents, name, kennziffer,
        /// two angles and an addToProject flag.
        /// </summary>
        isl_interface_dgmHorizon IF_CreateHorizon();
        bool IF_AddMergedHorizonToProject(isl_interface_dgmHorizon resultHorizonNotReady);
        /// <summary>
        /// Builds a volume object from two horizons. The bool decides whether the volume is added
        /// to the project.
        /// </summary>
        garvotor_interface_volumeObject3D IF_createVolume(isl_interface_dgmHorizon firstHorizon, isl_interface_dgmHorizon secodHorizonbool, string name, bool adToProject);

        isl_interface_dgmHorizon IF_mergeTwoHorizonsSilent(isl_interface_dgmHorizon firstHorizon, isl_interface_dgmHorizon secodHorizon);

        /// <summary>
        /// 
        /// erstellt die Böschung
        /// 
        /// </summary>
        /// <param name="maindgm">Horizon auf normaler Ebene z.B. GOK</param>
        /// <param name="pitdgm">Pit Horizon z.B. Baugrubensohle </param>
        /// <param name="angleUpside"> oberer Böschungswinkel  20 = 20%</param>
        /// <param name="angleDownside">unterer Böschungswinkel. 30 = 30%</param>
        isl_interface_dgmHorizon createSlopeHorizon(isl_interface_dgmHorizon maindgm, isl_interface_dgmHorizon pitdgm, double angleUpside, double angleDownside, string basename, int baseKZ, bool createvolume);

        isl_interface_dgmHorizon IF_CreateHorizon(IFGeoExtents3D extents, string name, string kennziffer, double neigungswinkel, double richtungswinkel, bool addToProject);

        
        

        /// <summary>
        /// Erstellt aus einer Liste von Linien ein neues Horizon
        /// </summary>
        isl_interface_dgmHorizon IF_CreateNewDgmByPitContainer(string horizonName, List<GeometrieManager.pitBreakLineContainer> pitLineContainer, garvotor_interface_geoObjectPolyline hull, bool addToProject);

        /// <summary>
        /// Erstellt aus einer Liste von 3Dpolylines eine dgm
        /// </summary>
        isl_interface_dgmHorizon IF_CreateNewDgmByPolylines3D(string horizonName, List<GeometrieManager.GeoObjectPolyline3D> polylist,bool addToProject, bool createBoder);

        /// <summary>
        /// Errors come back through hasErrors alongside the triangle list, so callers must check
        /// the flag and not only the returned list.
        /// </summary>
        List<valtenia.VectorGeometry.Triangle> IF_GetTrianglesByHull(List<zalroRia.constrainedTriangulationVertex> hull, List<zalroRia.constrainedTriangulationEdge> holeList, List<zalroRia.constrainedPolygon> breaklines, bool switchOrientation, out bool hasErrors);

        /// <summary>
        /// Derives a new horizon from an existing one, a new name and a new border polyline.
        /// </summary>
        isl_interface_dgmHorizon IF_CreateNewDgmByHorizonAndBorder(isl_interface_dgmHorizon dgm, string newName, GeometrieManager.GeoObjectPolyline3D newBoder);

        isl_interface_dgmHorizon IF_GetCurrentHorizon();

        /// <summary>
        /// Horizons are looked up by a string kennziffer, while IF_GetNextKZ returns an int, so
        /// callers must convert between the two types.
        /// </summary>
        isl_interface_dgmHorizon IF_GetHorizonByKennziffer(string kz);
        

        /// <summary>
        /// This local graphic refresh is separate from IF_PerformCompleteRefresh.
        /// </summary>
        void IF_PerformLocalGraphicRefresh();

        /// <summary>
        /// The params object[] signature fixes neither the count nor the types of the arguments.
        /// </summary>
        bool IF_PerformConnectionCAD(params object[] values);

        void IF_RegisterModule();

        void IF_AddHorizonNode(isl_interface_dgmHorizon dgm);

        /// <summary>
        /// Unlike the one-argument overload, this one sets the node's name and kennziffer
        /// explicitly.
        /// </summary>
        void IF_AddHorizonNode(isl_interface_dgmHorizon dgm, string name, string kennziffer);

        isl_interface_dgmFunctionFreeCut IF_CreateToolFreeCut();

        List<isl_interface_dgmHorizon> IF_GetHorizonList();

        void IF_RemoveHorizon(isl_interface_dgmHorizon dgm);

        void IF_PerformCompleteRefresh();

        int IF_GetNextKZ();

        /// <summary>
        /// Diese Funktion erstellt einen Dialog mit dem Punktdaten erfasst und die aus diesen 
        /// eine Triangulation erstellen lassenkann. 
        /// </summary>
        isl_interface_dgmFunctionTriangulationCreationData IF_CreateTriangulationCreationData();

        /// <summary>
        /// Mit dieser Funktion kann eine Triangulation auch direkt aus Punkten erstellt werden. 
        /// Die isl_interface_dgmFunctionTriangulationCreationTool.IF_PerformTriangulationCreation 
        /// benötigt isl_interface_dgmFunctionTriangulationCreationTool.IF_SetDataPointList
        /// und isl_interface_dgmFunctionTriangulationCreationTool.IF_SetPolyline
        /// </summary>
        isl_interface_dgmFunctionTriangulationCreationTool IF_CreateTriangulationCreationTool();

        isl_interface_dgmFunctionPit IF_CreateFunctionPit();

        garvotor_interface_dgmFunctionPit_Polyline3D IF_CreateFunctionPitPolyline3D();

        /// <summary>
        /// Unlike the parameterless overload, this one starts from a given polyline and a
        /// PitPolylineTypeDef.
        /// </summary>
        garvotor_interface_dgmFunctionPit_Polyline3D IF_CreateFunctionPitPolyline3D( garvotor_interface_geometry_polyline3D polyline, InterfaceModuleDGM.PitPolylineTypeDef type);

        isl_interface_dgmFunctionPit_HorizonData IF_CreateFunctionPitHorizonData();

        /// <summary>
        /// Pit union of several cutting horizons (named by 006): start, add each horizon, unite, then read the result.
        /// </summary>
        void IF_CreateFunctionPitInterface_Start();

        void IF_CreatePitInterface_AddCuttingHorizon(isl_interface_dgmFunctionPit_HorizonData horizonData);

        void IF_CreatePitInterfaceUnion(List<isl_interface_dgmFunctionPit_HorizonData> horizonData);

        /// <summary>
        /// Returns a bool, so callers can test for a union result before they call
        /// IF_CreatePitInterface_GetUnionResultHorizon.
        /// </summary>
        bool IF_CreatePitInterface_UnionResultExists();

        isl_interface_dgmHorizon IF_CreatePitInterface_GetUnionResultHorizon();

        /// <summary>
        /// Returns the imported horizons and passes the file name back through an out parameter.
        /// </summary>
        List<isl_interface_dgmHorizon> IF_ImportREB(out string filename);
    }
    /// <summary>
    /// GM module contract covering object lists, object links, DA11 export, object creation and
    /// couple mode.
    /// </summary>
    public interface garvotor_interface_moduleGM
    {
        void IF_RegisterModule();
        void IF_CallReloadGroupControl();

        garvotor_interface_gmObjectLink IF_CreateObjectLink();

        /// <summary>
        /// Unlike the parameterless overload, this one binds the link to the given object from the
        /// start.
        /// </summary>
        garvotor_interface_gmObjectLink IF_CreateObjectLink(garvotor_interface_gmObjectBase gmobj);

        /// <summary>
        /// Aktuell alle 2D-Objekt Punktobjekte in die A11 eintragen()
        /// </summary>
        void IF_PerformAddToDA11(List<garvotor_interface_DA11_childCoupleLink> linklist);
        /// <summary>
        /// Saves one object under a separate second name and returns the DA11 quantity object it
        /// creates.
        /// </summary>
        garvotor_interface_DA11_mengenObj IF_SaveSingleObjectToDA11(garvotor_interface_gmObjectBase gmobj, string secondname);
        /// <summary>
        /// Called with no argument, onlyVisible is false, so visibility does not filter the list.
        /// </summary>
        List<garvotor_interface_gmObjectBase> IF_GetCompleteObjectList(bool onlyVisible = false);
        List<garvotor_interface_gmObjectBase> IF_GetActiveObjectList();

        garvotor_interface_gmObjectBase IF_CreateObjektByPolyline3D(GeometrieManager.GeoObjectPolyline3D polyLine);

        garvotor_interface_gmObjectBase IF_GetSelectedObjekt();

        void IF_ResetNewFunction();

        void IF_CallObjectCreation();

        void IF_CallObjectCreation(isl_interface_DA11_parentCoupleObject coupleObject);
        void IF_PerformGeometryChange(garvotor_interface_gmObjectBase gmObject);
        void IF_PerformPositionChange(garvotor_interface_gmObjectBase gmObject);
        void IF_StartCoupleMode(isl_interface_DA11_parentCoupleObject coupleObject);
        /// <summary>
        /// Takes no argument, so it does not name the couple object that was passed to
        /// IF_StartCoupleMode.
        /// </summary>
        void IF_StopCoupleMode();
    }


    public interface garvotor_interface_moduleKANAL
    {
        void IF_RegisterModule();
    }

    public interface garvotor_interface_moduleOD
    {
        void IF_RegisterModule();
    }

    /// <summary>
    /// VL module contract: factories for pipes, installation parts and profile objects, plus pipe
    /// selection.
    /// </summary>
    public interface garvotor_interface_moduleVL
    {
        void IF_RegisterModule();

        garvotor_interface_SupplyPipe IF_CreateSupplyPipe();

        garvotor_interface_InstallationPart IF_CreateInstallationPart();

        /// <summary>
        /// Of the profile factories, only this one starts from an existing supply pipe. Station and
        /// culvert are created without arguments.
        /// </summary>
        isl_interface_ProfileSupplyPipe IF_CreateProfileSupplyPipe( garvotor_interface_SupplyPipe originalPipe);

        isl_interface_ProfileSupplyPipeStation IF_CreateProfileSupplyPipeStation();

        isl_interface_ProfileSupplyPipeCulvert IF_CreateProfileSupplyPipeCulvert();

        garvotor_interface_SupplyPipe IF_SelectPipe();
    }
    

    public interface garvotor_interface_moduleBG
    {
        void IF_RegisterModule();
        /// <summary>
        /// Each slope value comes with a unit string, so the same number is read by its unit. The
        /// defaults are a fill slope of 1.5 in "n:1" and a standard slope of 60 in "grad".
        /// </summary>
        void IF_CreateBGObjektExternalCall(string kzHorizont, isl_interface_commonDataNamedLine polyline, isl_interface_dgmHorizon dgmCutHorizon, double hoeheNN, string bgName = "easyRB-Baugrube", double neigungAuftrag = 1.5, string neigungAuftragEinheit = "n:1", double hoehenVersatz = 0.0, double standardneigung = 60.0, string standardneigungEinheit = "grad", double breiteArbeitsbereich = 0.0);

        /// <summary>
        /// This overload takes a list of BGPolylineWithInformation instead of a single line. It
        /// drops hoeheNN, hoehenVersatz, standardneigung and breiteArbeitsbereich, but keeps the
        /// same defaults for name and fill slope.
        /// </summary>
        void IF_CreateBGObjektExternalCall(string kzHorizont, List<BGPolylineWithInformation> bgPolylineList, isl_interface_dgmHorizon dgmCutHorizon, string bgName = "easyRB-Baugrube", double neigungAuftrag = 1.5, string neigungAuftragEinheit = "n:1");
    }
    public interface garvotor_interface_planrahmen_assignedModule
    {
        /// <summary>
        /// Same signature as IF_GetAssignedObjectList on garvotor_interface_planrahmen.
        /// </summary>
        List<IPlanFrameAssignedObject> IF_GetAssignedObjectList();
    }
}
