/*
 * Imports CAD drawings, bitmaps and PDF pages into the current master project as CAD layers, point
 * groups or line groups, and lets the user re-place an imported layer using control lines. DWG/DXF
 * import gives a LocalDwgDxf callback to the object from IF.Get(); that object later calls
 * CallImportFunction, which sends the loaded layer down one branch chosen by its return mode. PDF
 * import opens a page-selection step, and its ImportAction and CloseAction callbacks add each
 * chosen page as an external layer and then clear the previews. Layer transforms take translation,
 * rotation and scale from one old and one new line and save the result to the layer's external
 * file. Most paths end by refreshing the project's nodes and graphics.
 */
using GeometrieManager;
using WelvaNix;
using BralaVel;
using torvaRel;
using zendaZa;
using solsaBex;
using telnoVex;
using lorlaZa;
using caltaBex;
using fenreNo;
using zalrolia;
using galnono;
using melvoRio;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fennoNor;
using ixderen.LineDataFunctions;

namespace ixderen.LayerFunctions
{
    /// <summary>
    /// Singleton with no per-call state of its own; all work goes through the project, UI and layer
    /// tools reached through their own shared instances.
    /// </summary>
    public class baseModuleLayerTool
    {
        /// <summary>
        /// Private so that _Instance stays the only object of this class.
        /// </summary>
        private baseModuleLayerTool() { }

        /// <summary>
        /// Created eagerly at type initialisation; the static PerformLayerTransform does not need
        /// it.
        /// </summary>
        private static baseModuleLayerTool _instance = new baseModuleLayerTool();
        public static baseModuleLayerTool _Instance { get { return _instance; } }

        #region Steuerung / Programmfunktionen

        /// <summary>
        /// Update der Darstellungsdaten und Baum im ModelExplorer
        /// </summary>
        public void RefreshNodeData()
        {
            // Both calls act on CurrentMasterProject, so a project must be loaded; graphics are
            // refreshed first, then the node tree.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }

        #endregion

        #region Importroutinen

        /// <summary>
        /// A value counts as local when its truncated integer part has at most five characters. For
        /// example, 12345.9 gives "12345" (5 characters), so the result is true; 123456.0 gives
        /// "123456" (6), so it is false. A minus sign also counts, so -12345 gives 6 characters and
        /// returns false.
        /// </summary>
        private static bool HasLocalCoord(double valDWG)
        {
            if (((int)valDWG).ToString().Length > 5) return false;
            return true;
        }

        public void ImportDwgDxf()
        {
            // Runs the dialog-based import with symbol-only mode switched off.
            ImportDwgDxf(false);
        }

        public void ImportDwgDxf(bool importSymbolsOnly)
        {
            // A new LocalDwgDxf callback is set on the object from IF.Get() before the modeless
            // dialog opens. The import itself runs later when CallImportFunction is called, so
            // this method returns before any data is added.
            IF testif = IF.Get();
            testif.CallBack = new LocalDwgDxf();
            testif.CallDialogModeless(importSymbolsOnly);
        }

        public void ImportDwg(bool importSymbolsOnly, string path, bool deleteFileAfterLoading)
        {
            // Same as the dialog variant, but passes a given path and the delete-after-loading
            // flag through unchanged.
            IF testif = IF.Get();
            testif.CallBack = new LocalDwgDxf();
            testif.CallDialogModeless(importSymbolsOnly, path, deleteFileAfterLoading);
        }

        /// <summary>
        /// Bild importieren und als Layer im Projekt ablegen
        /// </summary>
        public void ImportBITMAP()
        {
            // bitmapTool.CallImport fills this empty layer; when it returns false, the method
            // stops and nothing is added to the project.
            BralaVel.CAD_ObjectLayer cadLayer = new BralaVel.CAD_ObjectLayer();
            bitmapTool bmpTool = new bitmapTool();
            if (!bmpTool.CallImport(cadLayer)) return;

            // Only images without georeference are checked for position. When both extents are
            // valid and do not overlap, the image is shifted by the difference of the lower-left
            // corners. For example, project min (500000, 5400000) and image min (0, 0) give a
            // translation of (500000, 5400000).
            if (!bmpTool.isGeoReferenced)
            {
                GeoExtents layerExtents = new GeoExtents();
                cadLayer.GetExtents(layerExtents);
                GeoExtents projectExtents = new GeoExtents();
                projectManagermentInterface._Instance.CurrentMasterProject.GetCompleteGeoExtents(projectExtents);

                //Bild liegt außerhalb des Projekts: in den Projektbereich verschieben
                if (layerExtents.IsValid() && projectExtents.IsValid() && !layerExtents.CheckOverlapping(projectExtents))
                {
                    double offsetX = projectExtents.MinPoint.X - layerExtents.MinPoint.X;
                    double offsetY = projectExtents.MinPoint.Y - layerExtents.MinPoint.Y;
                    transformationDefinitionMoveRotateScale2D curTransformation = new transformationDefinitionMoveRotateScale2D();
                    curTransformation.SetTranslation(offsetX, offsetY);
                    cadLayer.Transform(curTransformation);
                    // The answer is not read; the box only informs the user about the shift.
                    DialogResult resMove = garvotorMessageBox.ShowMessage("Das Bild lag außerhalb des Projektbereichs und wurde in das Projekt verschoben.", "Abfrage", null);
                }
            }

            // The layer is named after the image file without its extension and stored as an
            // internal, non-selectable bitmap layer.
            projectCadLayerEntry layerentry = new projectCadLayerEntry();
            layerentry.Name = System.IO.Path.GetFileNameWithoutExtension(bmpTool.selectedFilePath);
            layerentry.CadLayer = cadLayer;
            layerentry.LayerType = projectCadLayerEntry.LayerTypeDef.Internal;
            layerentry.LayerSource = projectCadLayerEntry.LayerSourceDef.BITMAP;
            layerentry.IsSelectable = false;
            // AddLayer returns the tree node that the scaling and rotation steps below act on; the
            // node refresh follows so the new entry shows before the scaling dialog opens.
            CommonDataObjectNode objNode = projectCadLayerTool._Instance.AddLayer(layerentry);
            _Instance.RefreshNodeData();

            // Images without georeference go straight to the interactive scale function and
            // return, with no rotation and no confirmation message.
            if (!bmpTool.isGeoReferenced)
            {
                projectManagermentUI._Instance.PerformNodeScaleFunction(objNode);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
                return;
            }

            // For georeferenced images, rotation from the import is applied through
            // bitmapRotationTool only when it is non-zero.
            if (bmpTool.rotation != 0)
            {
                bitmapRotationTool rotationTool = new bitmapRotationTool();
                rotationTool.DoFunctionRotate(bmpTool.rotation, objNode);
            }
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            DialogResult resImport = garvotorMessageBox.ShowMessage("Das georeferenzierte Bild wurde importiert.", "Abfrage", null);
        }

        /// <summary>
        /// Callback given to the object from IF.Get(): it supplies the dialog title and the routine
        /// that takes over the loaded CAD layer.
        /// </summary>
        private class LocalDwgDxf : CB
        {
            public override string GetCurrentModuleName()
            {
                // The title is a fixed prefix followed by the setup version string.
                return "GARVOTOR-UEK " + WelvaNix.Version._Instance._SetupVersionString; //Überschrift des Dialogfensters
            }

            /// <summary>
            /// Reads the loaded layer and RetMode from the object returned by IF.Get() and
            /// branches: point group, line group, hand-over to one of two named modules, or a plain
            /// layer. Every path that does not return early ends with the shared tail: node
            /// refresh, graphic refresh with calculation, an optional ZoomAll, and closing
            /// FormView2D. Cancelling a name prompt returns before that tail.
            /// </summary>
            public override void CallImportFunction()
            {
                IF dxftool = IF.Get();

                // Only the UseAsLayer branch sets this, and only after it has really added a
                // layer.
                bool refresh2D = false; //wenn neue Layer importiert werden, muss die 2D Ansicht neu aktualisiert werden

                // Set before the branching so that every mode sees the file name on the layer.
                dxftool.CurrentCADLayer.FileName = System.IO.Path.GetFileNameWithoutExtension(dxftool.LoadedFileName);

                // Only the line-group branch uses this converter, passing it to
                // ConvertCADObjectIntoLines for hatch loops.
                BralaVel.CAD_ConversionTool cconv = new BralaVel.CAD_ConversionTool();

                if (dxftool.RetMode == IF.ReturnModeDef.UseAsPointGroup)
                {
                    string gName = "";
                    // Cancelling the name input returns at once and skips the final refresh and
                    // FormView2D.closeForm.
                    if (!InputInterface.Instance.InputName("Name der neuen Punktgruppe", out gName)) return;

                    // Gets the group with this name or creates it, so importing again under the
                    // same name adds to the existing group.
                    CommonDataNamedPointGroupInternal currentPointGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(gName, "DWG", gName);
                    // The option is read once before the loop and decides whether plain points and
                    // circles are converted.
                    bool convertSimplePoints = GARVOTOR_ConversionDef.Get().ConvertSimplePointsToModule;
                    foreach (CAD_Data_Base cadobj in dxftool.CurrentCADLayer.CADObjectList)
                    {
                        // Cases are tested in order and the first match wins. Geodata points keep
                        // their name and code. Plain points and circle centres get an empty name
                        // and are added only when the option is on. All other object types are
                        // skipped.
                        switch (cadobj)
                        {
                            case CAD_Point_GEODATA geoobj:
                                currentPointGroup.AddNewPointWithPointnumberCheck(geoobj.PointName, geoobj.X, geoobj.Y, geoobj.Z, geoobj.PointCode);
                                break;
                            case BralaVel.CAD_Point point:
                                if (convertSimplePoints == false) break;
                                CommonDataNamedPoint genPoint = currentPointGroup.AddNewPointWithPointnumberCheck("", point.X, point.Y, point.Z);
                                break;
                            case BralaVel.CAD_Circle geoCircle:
                                if (convertSimplePoints == false) break;
                                currentPointGroup.AddNewPointWithPointnumberCheck("", geoCircle.X, geoCircle.Y, geoCircle.Z);
                                break;
                        }
                    }
                    // The group becomes current only if it holds points; the reload and the node
                    // refresh run even when it is empty.
                    if (currentPointGroup.GetPointCount() > 0) { projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup = currentPointGroup; }
                    projectManagermentUI._Instance.CallReloadPointgroup();
                    PointImportTool._Instance.RefreshNodeData();
                }
                else if (dxftool.RetMode == IF.ReturnModeDef.UseAsLineGroup)
                {
                    string gName = "";
                    if (!InputInterface.Instance.InputName("Name der neuen Linien-Gruppe", out gName)) return;

                    // Same get-or-create behaviour as for point groups, keyed by the entered name.
                    CommonDataLineGroupInternal lineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(gName);

                    int cadObjectCounter = 0;
                    // An index loop is used because the counter builds the line name. Numbering is
                    // 1-based over all CAD objects, including those that produce no line, so names
                    // can have gaps: if object 2 is text, the lines are named Linie_Nr. 1 and
                    // Linie_Nr. 3.
                    while (cadObjectCounter < dxftool.CurrentCADLayer.CADObjectList.Count)
                    {
                        BralaVel.CAD_Data_Base cadObj = (BralaVel.CAD_Data_Base)dxftool.CurrentCADLayer.CADObjectList[cadObjectCounter];
                        // Looks up the object's CAD layer by LayerID; the code below handles a
                        // null result.
                        BralaVel.CAD_ObjectLayer_LayerData_Entry layerObj = dxftool.CurrentCADLayer.LAYERData.GetLayerByID(cadObj.LayerID);

                        string lineName = "Linie_Nr. " + (cadObjectCounter + 1).ToString();
                        // The line code is the CAD layer name, or empty when the layer was not
                        // found or its name is empty.
                        string lineCode = layerObj == null ? string.Empty : (!layerObj.Name.Any()) ? string.Empty : layerObj.Name; 
                        ConvertCADObjectIntoLines(cadObj, lineGroup, lineName, lineCode, cconv);
                        cadObjectCounter++;
                    }
                    // Only a group that received lines is sorted by name and made current; the
                    // reload and the node update run in either case.
                    if (lineGroup.GetLineCount() > 0)
                    {
                        lineGroup.SortByName();
                        projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup = lineGroup; 
                    }
                    projectManagermentUI._Instance.CallReloadLinegroup();
                    CommonDataLineTool.UpdateProjectDataNodes();

                }
                else if (dxftool.RetMode == IF.ReturnModeDef.UseAsEasyGMData)
                {
                    // The point-group step runs only when the module named "garvotor_lineModule"
                    // accepts the layer through CallForLayerImport; otherwise nothing more happens
                    // in this branch.
                    if (projectManagermentInterface._Instance.GetModuleByName("garvotor_lineModule").CallForLayerImport(dxftool.CurrentCADLayer))
                    {
                        string gName = "";
                        if (!InputInterface.Instance.InputName("Name der neuen Punktgruppe", out gName)) return;

                        CommonDataNamedPointGroupInternal currentPointGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(gName, "DWG", gName);
                        bool convertSimplePoints = GARVOTOR_ConversionDef.Get().ConvertSimplePointsToModule;
                        // Same conversion rules as the point-group branch: geodata points always,
                        // plain points and circle centres only when the option is on.
                        foreach (CAD_Data_Base cadobj in dxftool.CurrentCADLayer.CADObjectList)
                        {
                            switch (cadobj)
                            {
                                case CAD_Point_GEODATA geoobj:
                                    currentPointGroup.AddNewPointWithPointnumberCheck(geoobj.PointName,
                                    geoobj.X,
                                    geoobj.Y,
                                    geoobj.Z,
                                    geoobj.PointCode);
                                    break;
                                case BralaVel.CAD_Point point:
                                    if (convertSimplePoints == false) break;
                                    currentPointGroup.AddNewPointWithPointnumberCheck("",
                                    point.X,
                                    point.Y,
                                    point.Z);
                                    break;
                                case BralaVel.CAD_Circle geoCircle:
                                    if (convertSimplePoints == false) break;
                                    currentPointGroup.AddNewPointWithPointnumberCheck("",
                                    geoCircle.X,
                                    geoCircle.Y,
                                    geoCircle.Z);
                                    break;
                            }
                        }
                        if (currentPointGroup.GetPointCount() > 0) { projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup = currentPointGroup; }
                        projectManagermentUI._Instance.CallReloadPointgroup();
                        PointImportTool._Instance.RefreshNodeData();
                    }
                }
                else if (dxftool.RetMode == IF.ReturnModeDef.UseAsEasyDGMData)
                {
                    // The layer goes to the module named "bridaVik"; its return value is not
                    // checked here.
                    projectManagermentInterface._Instance.GetModuleByName("bridaVik").CallForLayerImport(dxftool.CurrentCADLayer);
                }
                else if (dxftool.RetMode == IF.ReturnModeDef.UseAsLayer)
                {
                    // The layer name in the project is the loaded file name without its extension.
                    string layername = System.IO.Path.GetFileNameWithoutExtension(dxftool.LoadedFileName);
                    string projektsystemname = "";
                    string systemname = "";
                    double offsetX = 0;
                    double offsetY = 0;
                    // Stays NotAssigned when the project has no extents and the coordinate-system
                    // analysis is skipped.
                    coordSystem coordSys = coordSystem.NotAssigned;

                    GeoExtents CADExtents = new GeoExtents();
                    // The extents of the loaded CAD data are computed once and used for the
                    // preview message, the offsets and the overlap test.
                    dxftool.CurrentCADLayer.GetExtents(CADExtents);
                    // Shows the lower-left corner and the width of the CAD data to three decimals;
                    // answering No returns before any change to the layer or project.
                    if( garvotorMessageBox.ShowMessage("Import von: " + Environment.NewLine +
                        "Links-unten: " + garvotorFormat.format(CADExtents.MinPoint.X, 3) + " / " + garvotorFormat.format(CADExtents.MinPoint.Y, 3) + Environment.NewLine +
                        "Rechts-oben: " + garvotorFormat.format(CADExtents.MaxPoint.X - CADExtents.MinPoint.X, 3) + " (Breite)" + Environment.NewLine +
                        "\r\nFortfahren?", null ) == DialogResult.No)
                    {
                        return;
                    }


                    // Despite its name, this flag ends up true exactly when TryGetExtends
                    // succeeds, that is when the project already has extents; it gates the offset
                    // and coordinate-system analysis.
                    bool createNewProject = true;

                    GeoExtents projectExtents;
                    if (!projectManagermentInterface._Instance.CurrentMasterProject.TryGetExtends(out projectExtents))
                    {
                        createNewProject = false;
                    }

                    // realimport is cleared only by a No or non-Yes answer below. state starts as
                    // shure, so when no analysis runs, MustUserDecide receives that value.
                    bool realimport = true;
                    RecognitionStates state = RecognitionStates.shure;
                    if (createNewProject)
                    {
                        // Preliminary offsets line up the lower-left corners. For example, project
                        // min X 500000 and CAD min X 1200 give offsetX 498800. They are replaced
                        // in offset mode and used unchanged in layer mode.
                        offsetX = projectExtents.MinPoint.X - CADExtents.MinPoint.X;
                        offsetY = projectExtents.MinPoint.Y - CADExtents.MinPoint.Y;

                        // Grows the project extents by an offset of three times their width before
                        // the overlap test, so CAD data lying near but outside the project still
                        // counts as overlapping. For example, a width of 200 gives an offset of
                        // 600.
                        projectExtents.ExtendByOffset(projectExtents.GetWidth() * 3);

                        string projekttitle;
                        string geoSysInfo;
                        string requrecement;
                        int utmzone;
                        // Derives the coordinate system, the recognition state and the title and
                        // info texts from the CAD extents alone; after the text is shown, the
                        // project and system names for that system are looked up for later
                        // messages.
                        Garvotor_coordSysAssistent.AnalyseCoordSystemByExtends(CADExtents, false, out requrecement, out coordSys, out utmzone, out state, out projekttitle, out geoSysInfo);
                        var resut = garvotorMessageBox.ShowMessage(projekttitle + Environment.NewLine + geoSysInfo, "Ausgegebenes Koordinatensystem", null);
                        Garvotor_coordSysAssistent.GetSytemsInfo(coordSys, out projektsystemname, out systemname);
                    }

                    // When either extents are invalid, the else branch below decides. Overlapping
                    // data is taken over without any translation.
                    if (CADExtents.IsValid() && projectExtents.IsValid())
                    {
                        if (CADExtents.CheckOverlapping(projectExtents))
                        {
                            //copy layer
                        }
                        else
                        {
                            // Koordinaten ausserhalb!
                            Transformmode mode = Transformmode.layer;

                            // The user chooses the mode only when the recognition state calls for
                            // it. Otherwise offset mode is chosen when the detected system matches
                            // the project's configured system, and layer mode is kept in all other
                            // cases.
                            if (Garvotor_coordSysAssistent.MustUserDecide(state))
                            {
                                mode = Garvotor_coordSysAssistent.GetTransformmode(coordSys, projectExtents, CADExtents, projektsystemname, systemname);
                            }
                            else if (coordSys == Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum)
                            {
                                mode = Transformmode.offset;
                            }

                            // Both modes translate the CAD layer by (offsetX, offsetY) before it
                            // is added; they differ only in how the offsets are set and in the
                            // message shown.
                            if (mode == Transformmode.layer || mode == Transformmode.offset)
                            {
                                string message = "";
                                //Dwg Layer wird unverschoben übernommen
                                if (mode == Transformmode.layer)
                                {
                                    message = "Transformationen für die Koordinaten benötigt." + Environment.NewLine +
                                              "Die Datei liegt im '" + projektsystemname + "'-Koordinatensystem vor." + Environment.NewLine +
                                              "Stellen Sie bitte einen Verschiebung über die Einstellungen in der Bedienfunktion 'Projekt' -> 'Koordinatensysteme' sicher." + Environment.NewLine +
                                              "\r\n(Der Import wird nun mit den unverschobenen Koordinaten vollzogen!)";
                                }

                                //Dwg Layer muss verschoben werden.
                                if (mode == Transformmode.offset)
                                {
                                    // In offset mode the offsets are recomputed with
                                    // CreateExactOffset from the two lower-left corners, replacing
                                    // the preliminary differences.
                                    offsetX = Garvotor_coordSysAssistent.CreateExactOffset(projectExtents.MinPoint.X, CADExtents.MinPoint.X);
                                    offsetY = Garvotor_coordSysAssistent.CreateExactOffset(projectExtents.MinPoint.Y, CADExtents.MinPoint.Y);

                                    // The sign label is "+" when offsetX is negative and "-"
                                    // otherwise; for example, offsetX = -498800 shows "+".
                                    string mod = "-";
                                    if (offsetX < 0) { mod = "+"; }

                                    message = "Die Datei liegt im '" + projektsystemname + "'-Koordinatensystem vor (Offset " + mod + "), die UEK Transformation erfolgt nach: " + systemname + Environment.NewLine +
                                              "Die Transformation wird mit folgendem Offset durchgeführt: X " + garvotorFormat.format(offsetX, 0) + " Y " + garvotorFormat.format(offsetY, 0) + "." + Environment.NewLine +
                                              Environment.NewLine + "(bitte Rückfrage unten beachten)";
                                }
                                transformationDefinitionMoveRotateScale2D curTransformation = new transformationDefinitionMoveRotateScale2D();
                                curTransformation.SetTranslation(offsetX, offsetY);
                                dxftool.CurrentCADLayer.Transform(curTransformation);
                                DialogResult resut = garvotorMessageBox.ShowMessage(message, "Abfrage", null);
                                
                            }
                            else if (mode == Transformmode.project)
                            {
                                // Project mode builds translation points from the two lower-left
                                // corners and transforms the project; realimport stays true, so
                                // the layer is still added untranslated.
                                TC_ModuleTransformation.createTranslationPoints(
                                        projectExtents.MinPoint.X, CADExtents.MinPoint.X,
                                        projectExtents.MinPoint.Y, CADExtents.MinPoint.Y);
                                TC_ModuleTransformation.TransformProject();

                                DialogResult resultx = garvotorMessageBox.ShowMessage("Es wurde eine Translation zwischen den Datenständen erstellt.\r\nBitte importieren Sie die Datensätze erneut.", "Abfrage", null);
                            }
                            else
                            {
                                // In any other mode the user is asked whether to take the layer
                                // undistorted; any answer other than Yes skips adding it.
                                DialogResult res2 = garvotorMessageBox.ShowMessage("Soll der Layer unverzerrt übernommen werden (Scale 1:1, Rotation 0)?\n\r\n\rJa: Die stimmige Geometrie wird genutzt.\n\rNein: Koordinaten in den Nullpunkt versetzen.", null);
                                if (res2 != DialogResult.Yes)
                                {
                                    realimport = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when either extents are invalid. If the project holds data, a
                        // warning is shown and No skips the import; if the project has no data,
                        // the layer is added without asking.
                        if (projectManagermentInterface._Instance.HasData())
                        {
                            DialogResult resultx = garvotorMessageBox.ShowMessage("Der zu importierende Layer ist außerhalb des aktuellen Projektsystems.\r\rBitte stellen hierzu eine Transformation im Projekt bereit!" + Environment.NewLine + " Oder legen Sie den Layer erneut in das DWG in der zulässigen Projektumgebung." + Environment.NewLine + "\r\nEs wird nur der Layer importiert.\r\nDaten im Projekt sind vorhanden.", null);
                            if (resultx == DialogResult.No)
                            {
                                realimport = false;
                            }
                        }
                    }

                    if (realimport)
                    {
                        torvaRel.CommonDataObjectNode objNode;
                        // The entry receives the loaded layer and is marked as a non-selectable
                        // DWG layer; unlike the bitmap import, LayerType is not set here.
                        caltaBex.projectCadLayerEntry layerentry = new caltaBex.projectCadLayerEntry();
                        layerentry.Name = layername;
                        layerentry.CadLayer = dxftool.CurrentCADLayer; //Layer wird übergeben
                        layerentry.LayerSource = projectCadLayerEntry.LayerSourceDef.DWG;
                        layerentry.IsSelectable = false;
                        objNode = caltaBex.projectCadLayerTool._Instance.AddLayer(layerentry);
                        // Makes the shared tail zoom to all so that the new layer becomes visible.
                        refresh2D = true;
                    }

                    baseModuleLayerTool._Instance.RefreshNodeData();
                }

                // Shared tail for every mode that did not return early.
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();

                if (refresh2D) { baseModuleInterface.GI.ZoomAll(); }

                FormView2D.closeForm();
            }


            /// <summary>
            /// Turns one CAD object into one named line and adds it to the group only when it has
            /// at least two vertices. Only CAD_Curve objects are handled, and the type tests run
            /// from hatch solid down to arc with the first match winning. Each vertex carries the
            /// radius of the arc that starts there, and 0 for straight segments and for the closing
            /// end point.
            /// </summary>
            private static void ConvertCADObjectIntoLines(BralaVel.CAD_Data_Base cadobj, CommonDataLineGroupInternal group, string name, string linecode, BralaVel.CAD_ConversionTool converter)
            {
                if (cadobj is BralaVel.CAD_Curve)
                {
                    CommonDataNamedLine commLine = new CommonDataNamedLine()
                    {
                        Name = name,
                        LineCode = linecode,
                    };

                    // For a hatch solid, every loop in LoopList is added to the same line, so
                    // several loops end up in one line one after another.
                    BralaVel.CAD_HatchSolid hs = cadobj as BralaVel.CAD_HatchSolid;
                    if(hs != null)
                    {
                        foreach(BralaVel.CAD_HatchLoop loop in hs.LoopList)
                        {
                            // The loop becomes a connected curve, then a polyline with arcs, which
                            // is thinned by ClearSegmentsByAngle before the area check.
                            GeoConnectedCurve cconv = converter.ConvertHatchLoop(loop);
                            GeoObjectPolyline geoPoly = cconv.CreatePolylineWithArc(5d);
                            geoPoly.ClearSegmentsByAngle(0.01d);

                            // The absolute area is tested so the sign does not decide: loops with
                            // an area of 0.1 or less are skipped. For example, 0.05 is dropped and
                            // -3.2 is kept.
                            if (Math.Abs(geoPoly.CalculateArea()) > 0.1d)
                            {
                                // Rebuilds a connected curve from the thinned polyline so that
                                // CurveList reflects the cleaned geometry.
                                cconv = new GeometrieManager.GeoConnectedCurve();
                                cconv.AddCurvesStart();
                                cconv.AddCurvesAddPolylinePoints(geoPoly);

                                foreach (GeoCurve cc in cconv.CurveList)
                                {
                                    double radius = 0;
                                    if (cc is GeometrieManager.GeoArc) { radius = ((GeometrieManager.GeoArc)cc).RADIUS; }
                                    GeoPoint gvPoint = cc.GetStartpoint();
                                    commLine.AddPoint(gvPoint.X, gvPoint.Y, gvPoint.Z, radius);                                    
                                }

                                // Curve starts cover every vertex except the last, so the end
                                // point of the whole curve is added separately with radius 0.
                                GeoPoint gvendPoint = ((GeoCurve)cconv).GetEndpoint();
                                commLine.AddPoint(gvendPoint.X, gvendPoint.Y, gvendPoint.Z, 0);
                            }
                        }
                    }
                    else
                    {
                        // A single hatch loop goes through the same convert, thin, area-check and
                        // rebuild steps as each loop of a hatch solid.
                        BralaVel.CAD_HatchLoop hsloop = cadobj as BralaVel.CAD_HatchLoop;
                        if (hsloop != null)
                        {
                            GeoConnectedCurve cconv = converter.ConvertHatchLoop(hsloop);
                            GeoObjectPolyline geoPoly = cconv.CreatePolylineWithArc(5d);
                            geoPoly.ClearSegmentsByAngle(0.01d);

                            if (Math.Abs(geoPoly.CalculateArea()) > 0.1d)
                            {
                                cconv = new GeometrieManager.GeoConnectedCurve();
                                cconv.AddCurvesStart();
                                cconv.AddCurvesAddPolylinePoints(geoPoly);

                                foreach (GeometrieManager.GeoCurve cc in cconv.CurveList)
                                {
                                    double radius = 0;
                                    if (cc is GeometrieManager.GeoArc) { radius = ((GeometrieManager.GeoArc)cc).RADIUS; }
                                    GeoPoint gvPoint = cc.GetStartpoint();
                                    commLine.AddPoint(gvPoint.X, gvPoint.Y, gvPoint.Z, radius);
                                }
                                GeoPoint gvendPoint = ((GeoCurve)cconv).GetEndpoint();
                                commLine.AddPoint(gvendPoint.X, gvendPoint.Y, gvendPoint.Z, 0);
                            }
                        }
                        else
                        {
                            BralaVel.CAD_ConnectedCurve ccurv = cadobj as BralaVel.CAD_ConnectedCurve;
                            if (ccurv != null)
                            {
                                // For a connected CAD curve, the start vertex of each sub-curve is
                                // added with the arc radius where there is one, followed by the
                                // end vertex of the whole curve.
                                BralaVel.CAD_Vertex_3D vert = null;
                                foreach (BralaVel.CAD_Curve cc in ccurv.CurveList)
                                {
                                    double radius = 0;
                                    if (cc is BralaVel.CAD_Arc) { radius = ((BralaVel.CAD_Arc)cc).Radius; }
                                    vert = cc.GetStartVertex();
                                    CommonDataLineVertex genPoint2 = commLine.AddPoint(vert.X, vert.Y, vert.Z, radius);
                                }

                                vert = ccurv.GetEndVertex();
                                CommonDataLineVertex genPoint = commLine.AddPoint(vert.X, vert.Y, vert.Z, 0);
                            }
                            else
                            {
                                BralaVel.CAD_Polyline cpoly = cadobj as BralaVel.CAD_Polyline;
                                if (cpoly != null)
                                {
                                    // Polyline vertices are copied in order, all with radius 0.
                                    foreach (InterfacePointBase vert in cpoly.Vertices)
                                    {
                                        CommonDataLineVertex genPoint = commLine.AddPoint(vert.X, vert.Y, vert.Z, 0);
                                    }
                                }
                                else
                                {
                                    BralaVel.CAD_Line cline = cadobj as BralaVel.CAD_Line;
                                    if (cline != null)
                                    {
                                        // A straight line gives its two end points with radius 0.
                                        CommonDataLineVertex genPoint = commLine.AddPoint(cline.StartVertex.X, cline.StartVertex.Y, cline.StartVertex.Z, 0);
                                        CommonDataLineVertex genPoint2 = commLine.AddPoint(cline.EndVertex.X, cline.EndVertex.Y, cline.EndVertex.Z, 0);
                                    }
                                    else
                                    {
                                        BralaVel.CAD_Circle ccircle = cadobj as BralaVel.CAD_Circle;
                                        if (ccircle != null)
                                        {
                                            // A circle becomes three vertices: bottom, top, bottom
                                            // again, with the radius on the first two and Z forced
                                            // to 0. For example, centre (10, 20) and r 5 give (10,
                                            // 15, r 5), (10, 25, r 5) and (10, 15, 0).
                                            commLine.AddPoint(ccircle.CenterVertex.X, ccircle.CenterVertex.Y - ccircle.Radius, 0, ccircle.Radius);
                                            commLine.AddPoint(ccircle.CenterVertex.X, ccircle.CenterVertex.Y + ccircle.Radius, 0, ccircle.Radius);
                                            CommonDataLineVertex genPoint = commLine.AddPoint(ccircle.CenterVertex.X, ccircle.CenterVertex.Y - ccircle.Radius, 0, 0);
                                        }
                                        else
                                        {
                                            BralaVel.CAD_Arc carc = cadobj as BralaVel.CAD_Arc;
                                            if (carc != null)
                                            {
                                                // An arc gives its start with the radius and its end
                                                // with 0, both at Z 0; its two vertices pass the
                                                // count check.
                                                commLine.AddPoint(carc.StartVertex.X, carc.StartVertex.Y, 0, carc.Radius);
                                                commLine.AddPoint(carc.EndVertex.X, carc.EndVertex.Y, 0, 0);
                                            }                                         
                                        }                                        
                                    }
                                }
                            }
                        }                        
                    }
                    
                    // Objects matching no case, and hatches whose loops were all too small, leave
                    // fewer than two vertices and add nothing.
                    if (commLine.GetVertexCount() > 1 ) group.LineList.Add(commLine);
                }           
            }
        }

        #endregion

        #region PDF

        /// <summary>
        /// PDF mit Dialog importieren
        /// </summary>
        public void ImportPDF()
        {
            // An empty path makes the overload below use its dialog variant.
            ImportPDF(string.Empty);
        }

        /// <summary>
        /// PDF mit bestimmtem Pfad importieren
        /// </summary>
        /// <param name="pdffilepath"></param>
        public void ImportPDF(string pdffilepath)
        {
            // Options are copied onto the tool before the import; vector data is skipped only in
            // onlyBitmap mode.
            string projectPath = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;
            PDFImportTool PDFImport = new PDFImportTool();
            PDFImport.MaxBitmapSize = (int)baseModuleInterface._Instance._InternalOptions.PdfMaxPixel;
            PDFImport.MaxDPI = (int)baseModuleInterface._Instance._InternalOptions.PdfMaxDPI;
            PDFImport.ImportVectorData = (baseModuleInterface._Instance._InternalOptions.PdfImportMode == baseModuleOptions.PDFImportModeDef.onlyBitmap) ? false : true;
            PDFImport.VectorRemoveMaxLength = baseModuleInterface._Instance._InternalOptions.PdfRemoveMaxLength;
            PDFImport.VectorCleanMinCount = baseModuleInterface._Instance._InternalOptions.PdfCleanMinCount;


            bool success = false;
            // A non-empty path is imported directly; otherwise only the project path is passed. A
            // null path throws here because Length is read.
            if (pdffilepath.Length > 0)
            {
                success = PDFImport.CallImport(pdffilepath, projectPath);
            }
            else
            {
                success = PDFImport.CallImport(projectPath);
            }

            // A failed or cancelled import stops here, before any page selection.
            if (!success) { return; }

            // The selection UI gets the pages, the tool and two callbacks: ImportAction adds the
            // chosen pages and CloseAction clears the previews.
            projectManagermentUI._Instance.PerformPageSelectionPDF(PDFImport.ImportedPagesPDF, PDFImport, ImportAction, CloseAction);
        }
        /// <summary>
        /// Builds one external PDF layer for each selected page: a copy of the page's CAD layer
        /// with a unique name, a frame, a title, the bitmap, scale and rotation. Each layer is then
        /// placed, added and has its image copied. Pages that are not selected are ignored.
        /// </summary>
        private void ImportAction(IEnumerable<PDFImportPage> allPages, PDFImportTool pdftool, IWin32Window ownerForm)
        {
            projectCadLayerEntry currententry = null;
            int addCount = 0;
            foreach (PDFImportPage cPage in allPages)
            {
                if (cPage.IsSelected)
                {
                    addCount++;
                    //spawn currententry
                    currententry = new projectCadLayerEntry();
                    currententry.CadLayer = cPage.GetCADLayerCopy();
                    currententry.LayerType = projectCadLayerEntry.LayerTypeDef.External;
                    currententry.LayerSource = projectCadLayerEntry.LayerSourceDef.PDF;
                    currententry.IsSelectable = false;

                    // create unique filename for currententry
                    // layer names based on source name and whether a layer with this external file name already exists
                    string numberadder = "";
                    // If the file name is taken, the suffixes _2, _3 and so on are tried until one
                    // is free. For example, when "plan" and "plan_2" exist, the layer gets
                    // "plan_3".
                    if (projectCadLayerTool._Instance.CheckLayerExternalFileNameExists(currententry.CadLayer.FileName))
                    {
                        int loopi = 2;
                        bool found;
                        do
                        {
                            numberadder = "_" + loopi.ToString();
                            loopi++;
                            found = projectCadLayerTool._Instance.CheckLayerExternalFileNameExists(currententry.CadLayer.FileName + numberadder);
                        }
                        while (found);
                    }
                    // The display name takes the same suffix. The image path is the project
                    // folder, then Dateien, then the project file name, an underscore, the layer
                    // file name plus suffix, and .png.
                    currententry.Name = currententry.CadLayer.GetDisplayName() + numberadder;
                    currententry.ExternalFileName.SetFileNameComplete(projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + @"\Dateien\" + projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension + @"_" + currententry.CadLayer.FileName + numberadder + ".png");

                    //Bild wird in Projektkoordinaten verschoben und inkl. CAD in Projekt-Dateien abgelegt

                    //create rectangle for currententry around picture
                    BralaVel.CAD_Polyline cadpoly = new CAD_Polyline();
                    // The frame is closed by repeating the first corner and uses the extents of
                    // the whole PDF, so it is the same for every page.
                    CAD_Vertex_3D curVertex = cadpoly.AddPoint(pdftool.ExtentsPDF.MinPoint.X, pdftool.ExtentsPDF.MinPoint.Y);
                    cadpoly.AddPoint(pdftool.ExtentsPDF.MaxPoint.X, pdftool.ExtentsPDF.MinPoint.Y);
                    cadpoly.AddPoint(pdftool.ExtentsPDF.MaxPoint.X, pdftool.ExtentsPDF.MaxPoint.Y);
                    cadpoly.AddPoint(pdftool.ExtentsPDF.MinPoint.X, pdftool.ExtentsPDF.MaxPoint.Y);
                    cadpoly.AddPoint(pdftool.ExtentsPDF.MinPoint.X, pdftool.ExtentsPDF.MinPoint.Y);
                    currententry.AdditionalCadLayer.Add(cadpoly);

                    // create title and add to lines
                    CAD_Text cadtext = new CAD_Text();
                    // The title text of size 2 sits at the lower-left corner and shows the PDF
                    // file name.
                    cadtext.InsertVertex.Set(pdftool.ExtentsPDF.MinPoint.X, pdftool.ExtentsPDF.MinPoint.Y);
                    cadtext.TextSize = 2;
                    cadtext.TextString = System.IO.Path.GetFileName(pdftool.FilePathCompletePDF);
                    currententry.AdditionalCadLayer.Add(cadtext);

                    //set image
                    currententry.CadLayer.ResetImageAngles();
                    currententry.CadLayer.SetBitmapImage(cPage.GetInternalBitmap());

                    //apply additional data
                    currententry.SetScalePDF(cPage.PageScale);
                    currententry.SetRotationPDF(cPage.PageAngle);

                    // The defaults 1000 and 2000 are kept only when the project has no extents.
                    // Otherwise the layer is placed to the right of the project: its min X goes to
                    // the project's max X and the min Y values are aligned. For example, project
                    // max X 800 and layer min X 0 give offsetX 800.
                    double offsetX = 1000, offsetY = 2000;
                    bool considerMargin = true;
                    GeoExtents projectextents = new GeoExtents();
                    if (projectManagermentInterface._Instance.CurrentMasterProject.GetCompleteGeoExtents(projectextents)) //the project is not empty
                    {
                        considerMargin = false;
                        GeoExtents cadlayerextents = new GeoExtents();
                        currententry.GetOriginalExtents(cadlayerextents);

                        offsetX = projectextents.MaxPoint.X - cadlayerextents.MinPoint.X;
                        offsetY = projectextents.MinPoint.Y - cadlayerextents.MinPoint.Y;
                    }
                    transformationDefinitionMoveRotateScale2D curTransformation = new transformationDefinitionMoveRotateScale2D();
                    curTransformation.SetTranslation(offsetX, offsetY);
                    // The translation is applied after scale and rotation have been set on the
                    // entry.
                    currententry.Transform(curTransformation);

                    //finally add layer to project
                    var impobj = projectCadLayerTool._Instance.AddLayer(currententry);


                    // Refreshing happens inside the loop, so each added page triggers its own full
                    // node and graphic refresh.
                    RefreshNodeData();
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                    projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();

                    // Zooms to all only when the default offsets were used for this page.
                    if (considerMargin) { baseModuleInterface._Instance.GC.ZoomAll(); }

                    //return file name after addlayer to copy image with correct filename
                    cPage.CopyImageToProject();
                }
            }

            // Only when at least one page was added is the user asked about scale adjustment; Yes
            // starts the measure function in a new interactive context.
            if (addCount > 0)
            {
                if (garvotorMessageBox.ShowMessage("Ohne Maßstab importierten Grafiken bedürfen einer Maßstabsanpassung." + Environment.NewLine + "Möchten Sie diese nun durchführen?", "Fortfahren", new DialogResult[2] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage) == DialogResult.Yes)
                {
                    graphicInteractiveContext initem = baseModuleInterface.GI.CreateInteractiveContext();
                    baseModuleLineEdit._Instance.CallMeasureFunctionControl(initem, true);
                }

            }
        }
        /// <summary>
        /// Clears the preview image and data of every page, selected or not.
        /// </summary>
        private void CloseAction(IEnumerable<PDFImportPage> allPages)
        {
            foreach (PDFImportPage cPage in allPages)
            {
                cPage.DeletePreviewImage();
                cPage.ClearPreviewData();
            }
        }


        /// <summary>
        /// The user picks a 2D line; on success its two points are stored as a transform line on
        /// the layer and the transform function is initialised. The context is closed on both
        /// outcomes.
        /// </summary>
        public void PerformEditLayerData(projectCadLayerEntry layerentry)
        {
            GeoPoint pA = new GeoPoint();
            GeoPoint pE = new GeoPoint();

            graphicInteractiveContext initem = baseModuleInterface.GI.CreateInteractiveContext();
            initem.DisplayText("Linienpunkt 1 eingeben");

            if (initem.PickLine2D("", "", pA, pE))
            {
                projectCadLayerEntryTransformLine pdfLine = new projectCadLayerEntryTransformLine();

                pdfLine.LinePA.set(pA);
                pdfLine.LinePE.set(pE);

                layerentry.TransformData.Add(pdfLine);
                layerentry.InitTransformFunction();
            }
            initem.CloseContext();
        }


        /// <summary>
        /// Builds one transform that maps the old line (first to second point) onto the new one.
        /// The translation moves the old first point onto the new first point. The rotation is the
        /// new line's direction minus the old one's, around the new first point. The scale is the
        /// new length over the old length, around the old first point. The result is saved to the
        /// layer's external file.
        /// </summary>
        public static void PerformLayerTransform(projectCadLayerEntry layerentry, double pOneOld_X, double pOneOld_Y, double pOneNew_X, double pOneNew_Y, double pTwoOld_X, double pTwoOld_Y, double pTwoNew_X, double pTwoNew_Y)
        {
            double valNewLength, valOldLength, valNewOldPartLength, valOldValue;
            double pAO_X = pOneOld_X; double pAO_Y = pOneOld_Y;
            double pEO_X = pTwoOld_X; double pEO_Y = pTwoOld_Y;

            double pAN_X = pOneNew_X; double pAN_Y = pOneNew_Y;
            double pEN_X = pTwoNew_X; double pEN_Y = pTwoNew_Y;

            //Längen
            valNewLength = System.Math.Abs(pEN_X - pAN_X);
            valOldLength = System.Math.Abs(pEO_X - pAO_X);
            valNewOldPartLength = valNewLength / valOldLength;

            //Winkel
            valOldValue = GeoTool.Get().CoordDirection(pAO_X, pAO_Y, pEO_X, pEO_Y);

            //Offsetberechnung
            double valNewValue = GeoTool.Get().CoordDirection(pAN_X, pAN_Y, pEN_X, pEN_Y);
            // Rotation is the difference of the two directions in whatever unit CoordDirection
            // returns, so both lines must be given in the same point order.
            double valRotValue = valNewValue - valOldValue;
            double valOffsetX = pAN_X - pAO_X;
            double valOffsetY = pAN_Y - pAO_Y;

            //Faktor bestimmen
            double length1 = GeoTool.Get().CoordDistance2D(pAO_X, pAO_Y, pEO_X, pEO_Y);
            double length2 = GeoTool.Get().CoordDistance2D(pAN_X, pAN_Y, pEN_X, pEN_Y);
            // Equals length2 / length1. For example, an old line of length 10 and a new one of 20
            // give a factor of 2. Identical old points give length1 0 and an infinite factor.
            double valFaktor = 1 / (length1 / length2);

            //Neue Bildtransformation
            transformationDefinitionMoveRotateScale2D curTransformation = new transformationDefinitionMoveRotateScale2D();
            // Translation, rotation, scale and scale origin are all set on one definition, and
            // only then is it applied to the layer.
            curTransformation.SetTranslation(valOffsetX, valOffsetY);
            curTransformation.SetRotation(pAN_X, pAN_Y, valRotValue);

            curTransformation.SetScaleXY(valFaktor);
            curTransformation.SetScaleNullpoint(pAO_X, pAO_Y);

            layerentry.Transform(curTransformation);

            //Speichern
            layerentry.PerformSaveToExternalFile();
        }

        public void PerformTransformLayerByGrip(projectCadLayerEntry layerEntry)
        {
            // Each call uses a new tool instance, so no drag state carries over between calls.
            PerformTransformLayerByGripTool tt = new PerformTransformLayerByGripTool();
            tt.PerformFunction(layerEntry);
        }

        /// <summary>
        /// Callback for the node scale function; when confirmed, it strips short 2D lines from the
        /// layer and may trigger the PDF optimisation.
        /// </summary>
        private class PDFScaleCallBack : projectManagermentUI.PerformNodeScaleFunctionCallback
        {
            public projectCadLayerEntry LayerEntry;

            public PDFScaleCallBack(projectCadLayerEntry layer)
            {
                LayerEntry = layer;
            }

            public override void PerformWhenOK()
            {
                //kurze Linien entfernen
                for (int objIndex = LayerEntry.CadLayer.CADObjectList.Count - 1; objIndex >= 0; objIndex--)
                {
                    BralaVel.CAD_Line_2D line2D = LayerEntry.CadLayer.CADObjectList[objIndex] as BralaVel.CAD_Line_2D;
                    if (line2D != null && line2D.GetLength2D() < baseModuleInterface._Instance._InternalOptions.PdfRemoveMaxLength)
                    {
                        LayerEntry.CadLayer.CADObjectList.RemoveAt(objIndex);
                    }
                }

                // The optimisation runs only when strictly more objects than PdfCleanMinCount
                // remain after the removal.
                if (LayerEntry.CadLayer.CADObjectList.Count > baseModuleInterface._Instance._InternalOptions.PdfCleanMinCount)
                {
                    projectManagermentUI._Instance.CallOptimizePDF(LayerEntry);
                }
            }
        }

        /// <summary>
        /// Holds the state of one grip drag: the target layer, a snapshot of all layer entries, the
        /// selected transform line and its end points from the last mouse move.
        /// </summary>
        private class PerformTransformLayerByGripTool
        {
            projectCadLayerEntry CurrentLayer;
            List<projectCadLayerEntry> CompleteLayerList;
            GeoPoint OldPA = new GeoPoint();
            GeoPoint OldPE = new GeoPoint();
            projectCadLayerEntryTransformLine OriginalLine;
            public PerformTransformLayerByGripTool()
            { }
            public void PerformFunction(projectCadLayerEntry layer)
            {
                CurrentLayer = layer;
                CompleteLayerList = projectCadLayerTool._Instance.GetLayerEntryList();
                // Image drawing is switched off through a static flag for the whole drag and
                // switched back on at the end, after the selection and drag have finished.
                projectCadLayerEntry.DrawImageData = false;
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();


                graphicInteractiveContext initem = baseModuleInterface.GI.CreateInteractiveContext();
                initem.DisplayText("Linienpunkt wählen ...");
                // Only transform lines can be selected; if nothing is selected, the flag is still
                // reset and the context closed.
                initem.AddSelectionByType(typeof(projectCadLayerEntryTransformLine));
                if (initem.SelectObject() == InputKind.InputSelect)
                {
                    OriginalLine = (projectCadLayerEntryTransformLine)initem.SelectedObject;
                    // The grip tool receives the on-change callback that applies the transform and
                    // the mouse-move callback that snaps the grip.
                    graphicInteractiveGripTool._Instance.PerformWithSingleObject(initem, OriginalLine, true, CallDraggingGripPointOnChangeEvent, CallDraggingGripPointMouseMoveEvent);
                }

                projectCadLayerEntry.DrawImageData = true;
                initem.CloseContext();
            }

            /// <summary>
            /// Stores the line's current end points as the old ones, then snaps the grip to the
            /// nearest start, end or midpoint of a transform line on another layer, searching
            /// within 50 units. For example, a grip at (100, 100) snaps to (103, 104), which is 5
            /// units away, but not to (130, 140), which is exactly 50 away. Without any candidate
            /// the grip keeps its position.
            /// </summary>
            public void CallDraggingGripPointMouseMoveEvent(graphicInteractiveGripTool.GripPoint grippoint)
            {
                GeoPoint calculatedMiddlePoint = new GeoPoint();
                double minimalLength = 50;
                // OldPA and OldPE are refreshed on every mouse move, so the on-change callback
                // relies on this having run at least once before it.
                OldPA.set(OriginalLine.LinePA);
                OldPE.set(OriginalLine.LinePE);
                double length;
                double relevantX = grippoint.xcoord, relevantY = grippoint.ycoord;

                // The layer being moved is skipped so the grip cannot snap to its own transform
                // lines.
                foreach (projectCadLayerEntry layer in CompleteLayerList)
                {
                    if (layer != CurrentLayer)
                    {
                        foreach (projectCadLayerEntryTransformLine pdfLine in layer.TransformData)
                        {
                            length = GeoTool.Get().CoordDistance2D(pdfLine.LinePA.X, pdfLine.LinePA.Y, grippoint.xcoord, grippoint.ycoord);
                            if (length < minimalLength)
                            {
                                minimalLength = length;
                                relevantX = pdfLine.LinePA.X;
                                relevantY = pdfLine.LinePA.Y;
                            }
                            length = GeoTool.Get().CoordDistance2D(pdfLine.LinePE.X, pdfLine.LinePE.Y, grippoint.xcoord, grippoint.ycoord);
                            if (length < minimalLength)
                            {
                                minimalLength = length;
                                relevantX = pdfLine.LinePE.X;
                                relevantY = pdfLine.LinePE.Y;
                            }
                            // The midpoint is a third snap candidate next to the two end points.
                            bool found = GeoTool.Get().CalculateMidPoint(pdfLine.LinePA, pdfLine.LinePE, ref calculatedMiddlePoint);
                            length = GeoTool.Get().CoordDistance2D(calculatedMiddlePoint.X, calculatedMiddlePoint.Y, grippoint.xcoord, grippoint.ycoord);
                            if (length < minimalLength)
                            {
                                minimalLength = length;
                                relevantX = calculatedMiddlePoint.X;
                                relevantY = calculatedMiddlePoint.Y;
                            }

                        }
                    }
                }

                // Writes either the snapped or the unchanged coordinates back into the grip point.
                grippoint.xcoord = relevantX;
                grippoint.ycoord = relevantY;
            }

            /// <summary>
            /// Reads the dragged line ends, resets the line to the positions stored during the last
            /// mouse move, and then transforms the whole layer from the old line to the new one
            /// with PerformLayerTransform.
            /// </summary>
            public void CallDraggingGripPointOnChangeEvent()
            {
                GeoPoint pA = new GeoPoint(OriginalLine.LinePA);
                GeoPoint pE = new GeoPoint(OriginalLine.LinePE);
                OriginalLine.LinePA.set(OldPA);
                OriginalLine.LinePE.set(OldPE);
                baseModuleLayerTool.PerformLayerTransform(CurrentLayer, OldPA.X, OldPA.Y, pA.X, pA.Y, OldPE.X, OldPE.Y, pE.X, pE.Y);
            }
        }

        #endregion
    }
}
