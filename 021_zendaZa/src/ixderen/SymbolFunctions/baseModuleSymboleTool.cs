/*
 * Places symbols into the current master project's symbol source, either one catalog symbol at a
 * time under user control or in bulk from image files attached to named survey points.
 * EstablishConnection must run first: it publishes the instance through _Instance and creates GI.
 * PerformCreateSymbol inserts CAD-cell symbols straight into the symbol model and places other
 * symbols through interactive move and rotation. CreateSymbolCatalog walks every named point,
 * resolves an image name through GetLocalEasyGisImageName, converts that image into a catalog
 * symbol and positions it at the point. Both paths hand new references to the layer from
 * GetUISymbolLayer, whose name subclasses supply by overriding GetLayerName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelvaNix;
using torvaRel;
using solsaBex;
using lorlaZa;
using caltaBex;
using selneVo;
using BralaVel;
using galnono;

namespace ixderen.SymbolFunctions
{
    public  class baseModuleSymboleTool
    {
        /// <summary>
        /// Only EstablishConnection sets this field, so _Instance returns null until a connection
        /// has been made.
        /// </summary>
        static baseModuleSymboleTool _instance;
        public static baseModuleSymboleTool _Instance
        {
            get { return baseModuleSymboleTool._instance; }
        }

        /// <summary>
        /// Holds the module returned by AddStandardModule and is filled only in
        /// EstablishConnection.
        /// </summary>
        public lorlaZa.graphicDataSourceModule GI;

        graphicDataSource graphicConnection = new graphicDataSource();

        /// <summary>
        /// Holds the layer entry from the latest GetUISymbolLayer call and is overwritten on every
        /// call.
        /// </summary>
        public torvaRel.CommonDataSymbolCadLayerEntry SymbolLayer;

        /// <summary>
        /// A new reference object is created on each pass of PerformCreateSymbol, so references
        /// already stored in lists or layers are not changed by the next pass.
        /// </summary>
        torvaRel.CommonDataSymbolReference CurrentSymbolRef;




//=============================================================================================================

        public baseModuleSymboleTool()
        {
            
        }
//=============================================================================================================


        public void EstablishConnection()
        {
            _instance = this;
            GI =  GraphicConnection.AddStandardModule();;
        }
        public void StartFunction()
        {


        }


//=============================================================================================================

        public  graphicDataSource GraphicConnection
        {
            get { return this.graphicConnection; }
        }
//=============================================================================================================

        public  BralaVel.CAD_ObjectLayer GetUISymbolLayer(bool addToLayer)
        {
            // With addToLayer true the layer name comes from GetLayerName, and an empty name
            // returns null. With false the fixed internal layer is used. Both paths use
            // get-or-create, so repeated calls reuse one layer entry.
            if (addToLayer == true)
            {

                string layername = GetLayerName();

                if (layername != "")
                {
                    SymbolLayer = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetOrCreateLayer(layername);
                    return SymbolLayer.CadLayer;
                }
            }
            else 
            {
                SymbolLayer = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetOrCreateLayer("Temp_InternalSymbols");
                return SymbolLayer.CadLayer;            
            }
            return null;
        }
//------------------------------------------------------------------------------------------
         public virtual string GetLayerName()
        {
            // The base class always returns an empty name, so with addToLayer true
            // GetUISymbolLayer returns null and new symbols go on no UI layer unless a subclass
            // overrides this.
            return "";
        }
         /// <summary>
         /// PerformCreateSymbol calls this hook after every placement pass; the base version does
         /// nothing.
         /// </summary>
         public virtual void RefreshSymbolLayer()
         {
         }

//=============================================================================================================
//=============================================================================================================
 public void PerformCreateSymbol(CommonDataSymbolCatalogSelection selcatalog, CommonDataSymbolSelection selsymbol, bool addToLayer, bool repeatCreation)
 {
     // The symbol is created once, before the loop, and every repeat pass works with this same
     // object.
     CommonDataSymbolEntryBase symbol = selcatalog.CreateSymbol(selsymbol);

     bool repeatLoop = true; 
     while (repeatLoop == true)
     {
         // Reset at the start of each pass, so only a successful placement with repeatCreation
         // true starts another pass; any cancel or failure ends the loop.
         repeatLoop = false;

         CurrentSymbolRef = new CommonDataSymbolReference();

         // Check for CAD-Cells
         if (symbol is torvaRel.CommonDataSymbolCadDataObject)
         {
             // The CAD interface inserts the selected catalog entry into the symbol source's
             // simple model and reports the new block reference through bm2D; null means nothing
             // was inserted.
             garvotor_interface_cadDataModelContainerSimple container = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetSimpleModel();

             solsaBex.isl_interface_cadDataBlockReference2D bm2D = null;

             InterfaceModuleCAD.Instance.IF_PerformAddSymbolToDrawing(container, selcatalog, selsymbol, out bm2D);

             if (bm2D != null)
             {
                 CurrentSymbolRef.InternalCadReference = bm2D;

                 BralaVel.CAD_ObjectLayer ly = GetUISymbolLayer(addToLayer);
                 if (ly != null)
                     ly.Add(new CAD_SymbolReference(CurrentSymbolRef));

                 repeatLoop = repeatCreation;

             }
         }
         //--------------------------------------------------------------------------------------------------------------------
         else
         {
             // Other symbols are registered in SymboleList and linked to the reference before the
             // interactive move, so the transformation can place the reference that points to
             // them.
             graphicInteractiveContext Context = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

             caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.SymboleList.Add(symbol);
             CurrentSymbolRef.ReferencedSymbol = symbol;

             graphicInteractiveTransformation.Instance.SetData(Context, CurrentSymbolRef);
             graphicInteractiveTransformation.Instance.SetCreationMode();

             // Perform returns true only when the user completes placement; the rotation that
             // follows pivots around the InsertPoint that placement set.
             bool ok = graphicInteractiveTransformation.Instance.Perform();

             if (ok == true)
             {
                 graphicInteractiveRotation.Instance.SetData(Context, CurrentSymbolRef, CurrentSymbolRef.InsertPoint);
                 bool ok2 = graphicInteractiveRotation.Instance.Perform(false);

                 if (ok2 == true)
                 {
                     // The reference is stored only after both the move and the rotation succeed.
                     caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.ReferenceList.Add(CurrentSymbolRef);

                     repeatLoop = repeatCreation;
                 }
             }
             // Mode reset and context close run whether or not placement succeeded, so the next
             // interaction starts in standard mode.
             graphicInteractiveTransformation.Instance.SetStandardMode();
             Context.CloseContext();

         }
         // Node data is refreshed after each pass; the full graphic refresh below runs once, after
         // the loop ends.
         RefreshSymbolLayer();
         projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
     }

     projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
 }

//=============================================================================================================
 public void LoadImages(bool addToLayer)
 {
     // With true, every point whose stored image name has a known image extension gets a symbol,
     // whatever its other properties. The empty strings only initialise parameters that
     // CreateSymbolCatalog reassigns for each point.
     bool downloadAllPictures = true;
     string picturePath = Pfade._Instance.GetDocumentPath(true);
     string filePath = "";
     string filename = "";
     string catalogName = "Import_Bilder";
     string symbolname = "";

     CreateSymbolCatalog(addToLayer, downloadAllPictures, picturePath, filePath, filename, catalogName, symbolname);
 }
//=============================================================================================================
 public void PerformLoadEasyGisImages(bool addToLayer)
 {
     // Runs only when the project list is non-empty. Its last entry decides the mode: "True"
     // selects all pictures, and text that does not parse leaves downloadAllPictures false because
     // TryParse outputs false on failure.
     if (Projekt._Instance._Projektinformationen.EasyGisProjekt.Count > 0)
     {
         bool downloadAllPictures = false;
         if (!bool.TryParse(Projekt._Instance._Projektinformationen.EasyGisProjekt.Last(), out downloadAllPictures)) ;
         string picturePath = Pfade._Instance.GetDocumentPath(true);
         string filePath = "";
         string filename = "";
         string catalogName = "EasyGIS_Bilder";
         string symbolname = "";

         CreateSymbolCatalog(addToLayer, downloadAllPictures, picturePath, filePath, filename, catalogName, symbolname);
     }
 }
//=======================================================================================================================
 private void CreateSymbolCatalog( bool addToLayer, bool downloadAllPictures, string picturePath, string filePath, string filename, string catalogName, string symbolname)
 {
     // The target folder is the catalog root plus catalogName; it is created only when the first
     // existing image is found.
     string catalogpath = System.IO.Path.Combine(InterfaceModuleCAD.Instance.IF_GetCatalogpath(false), catalogName);



     garvotor_interface_cadDataModelContainerSimple container = null;
     isl_interface_cadDataBlockReference2D bm2D = null;
     CommonDataSymbolReference symbolRef = null;
     BralaVel.CAD_ObjectLayer ly = null;


     CoordinateSystemTool.CoordinateSystem3D coordinateSys = null;
     // Every group in PointGroupList is cast to CommonDataNamedPointGroupInternal, so any group of
     // another type makes the cast throw.
     foreach (CommonDataPointGroupBase pg in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
     {

         foreach (CommonDataNamedPoint point in ((CommonDataNamedPointGroupInternal)pg).GetOriginalPointList())
         {
             filename = GetLocalEasyGisImageName(point, downloadAllPictures);
             // An empty name means the point has no usable image, and the point is skipped.
             if (filename != string.Empty)
             {
                 #region EasyGISLoader

                 filePath = System.IO.Path.Combine(picturePath, filename);
                 // Names without a matching file under the document path are skipped without
                 // notice.
                 if (System.IO.File.Exists(filePath))
                 {
                     symbolname = Path.GetFileNameWithoutExtension(filename);

                     if (!Directory.Exists(catalogpath))
                     {
                         Directory.CreateDirectory(catalogpath);
                     }
                     InterfaceModuleCAD.Instance.IF_ConvertSingleSymbol(symbolname, filePath, catalogpath);

                     // The path is rebuilt to the converted symbol file. Example: "a.jpg" gives
                     // symbolname "a" and the path catalogpath\a plus the CAD symbol extension.
                     filePath = System.IO.Path.Combine(catalogpath, symbolname + InterfaceModuleCAD.Instance.IF_GetSymbolFileExtension());

                     container =caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetSimpleModel();

                     bm2D = InterfaceModuleCAD.Instance.IF_CreateSymbol(container, filePath, catalogName, symbolname);


                     if (bm2D != null)
                     {
                         coordinateSys = new CoordinateSystemTool.CoordinateSystem3D();

                         // The coordinate system is defined at the point's X/Y with zero rotation,
                         // and its output transform moves the block to the point's position.
                         coordinateSys.Define2D(point.X, point.Y, 0);

                         bm2D.Transform(coordinateSys.GetTransformDefinitionOUT());

                         symbolRef = new CommonDataSymbolReference();
                         symbolRef.InternalCadReference = bm2D;

                         ly = GetUISymbolLayer(addToLayer);
                         if (ly != null)
                             ly.Add(new CAD_SymbolReference(symbolRef));
                     }
                 }
             }
             #endregion

         }

     }
     // The layer tree is refreshed once, after all points have been processed.
     ixderen.LayerFunctions.baseModuleLayerTool._Instance.RefreshNodeData();
 }
 //----------------------------------------------------------------------------------------
 public string GetLocalEasyGisImageName(CommonDataNamedPoint point, bool downloadAllPictures)
 {
     // In this mode only points whose "Kennung" property equals "SB" qualify. A stored ImageFile
     // is returned directly. Otherwise the attachment names returned by holePunktAnhaenge for the
     // point's guid are used, and the first one is saved to ImageFile so later calls skip that
     // lookup.
     if (downloadAllPictures == false)
     {
         PropertyContainer pc = point.GetOrCreateUserData();

         if (pc.GetPropertyValueAsString("Kennung") == "SB")
         {
             string localName1 = pc.GetPropertyValueAsString("ImageFile");
             if (localName1 != string.Empty)
             {
                 return localName1;
             }
             else
             {
                 List<string> namen = zendaZa.easyGIS.easyGIS.Instance.holePunktAnhaenge(pc.GetPropertyValueAsString("guid"));
                 if (namen.Count > 0)
                 {
                     pc.SetPropertyValueAsString("ImageFile", namen[0]);
                     return namen[0];
                 }
             }
         }
     }
     else if (downloadAllPictures == true)
     {
         // In this mode only a stored ImageFile counts. It is accepted when its upper-cased
         // extension is in the CAD interface's list; for example, "x.jpg" is checked as ".JPG".
         PropertyContainer pc = point.GetOrCreateUserData();
         string localName1 = pc.GetPropertyValueAsString("ImageFile");
         if (localName1 != string.Empty)
         {
             List<string> exts = InterfaceModuleCAD.Instance.IF_GetImageExtensions();

             if (exts.Contains(Path.GetExtension(localName1).ToUpperInvariant()))
             {
                 return localName1;
             }
         }
     }
     // An empty string signals that no image applies, and CreateSymbolCatalog skips the point.
     return "";
 }
//=============================================================================================================
        public List<String> GetSymbolLayerList()
        {

            // Layer names come straight from the symbol source of the current master project.
            return caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetLayerNameList();
        }

    }
}
