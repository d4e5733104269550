/*
 * Lets a user pick macro points in the drawing, select points inside a drawn polygon and rebase
 * them onto a reference point, build a profile macro from selected lines, sweep a macro along a
 * line into volumes, and save macros to disk. createMacroByLine and addPoint work through two
 * static fields: pM holds the macro being built and bufferLineList collects the points of the
 * current part, so addPoint relies on createMacroByLine having set pM first. areaBuffer is the
 * input record for that builder. TC_OBJ_Export is a lazily created singleton that gathers
 * triangulated volumes under one root and writes them as an OBJ file plus a matching MTL file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

using GeometrieManager;
using valtenia.VectorGeometry;

using solvino;
using solvino.solsaBex;
using solvino.zalroRia;
using zalroRia;

using ixderen;
using ixderen.Koerper3DFunctions;

using fenreNo;
using fennoNor;
using torvaRel;
using lorlaZa;
using zendeRa;
using sytaTec;

using caltaBex;
using WelvaNix;
using System.IO;
using System.Xml.Linq;
using ralvelin;
using prirozo;
using ObreDex;
using zendaZa.torvaRel;
using static zendaZa.graphicCommand;

namespace zendaZa
{
    public static class garvotorProfileMacroTools
    {
        /// <summary>
        /// Null until createMacroByLine runs; afterwards it keeps the last macro built, which
        /// addPoint reads and extends.
        /// </summary>
        private static garvotorProfileMacro pM = null;
        /// <summary>
        /// Holds the ordered points of the line being processed; createMacroByLine clears it per
        /// line and passes it to addPart as the part outline.
        /// </summary>
        private static List<macroPoint> bufferLineList = new List<macroPoint>();

        #region selecting

        // *            Picks a macroPoint from model using the input manager

        public static macroPoint pickMacroPoint(graphicDataSourceModule GIM)
        {
            // Any exception during setup or selection is swallowed; control then reaches the close
            // call at the end and null is returned.
            try
            {
                // Grafische Eingabe           
                graphicInteractiveContext context = GIM.CreateInteractiveContext();
                // Selection starts empty and is then limited to macroPoint objects, so other model
                // objects cannot be picked.
                context.InitSelection();
                context.AddSelectionByType(typeof(macroPoint));

                context.DisplayText("Expected Input: Select macroPoints");

                // The first successful pick returns at once, so at most one point comes back even
                // though this is a loop.
                while (context.SelectObject() == lorlaZa.InputKind.InputSelect)
                {
                    try
                    {
                        // If the selected object is not a macroPoint the cast throws; the catch
                        // clears the prompt and leaves the loop, ending in a null result.
                        macroPoint res = (macroPoint)context.SelectedObject;
                        context.DisplayText("Selected Type: " + res._PointName + " ()");
                        // Closed here because the return skips the close call after the loop.
                        GIM.CloseInteractiveContext();
                        return res;
                    }
                    catch
                    {
                        context.ClearText();
                        break;
                    }

                }
            }
            catch { }
            GIM.CloseInteractiveContext();
            return null;
        }

        // *           Pick points by polygon
        public static List<macroPoint> selectMacroPointsByPolygon(graphicDataSourceModule GIM, macroPoint refPoint, List<macroPoint> allPoints)
        {
            // Stays empty when the user cancels the polygon pick, so callers get an empty list
            // rather than null.
            List<macroPoint> selectedTypes = new List<macroPoint>();
            lorlaZa.graphicInteractiveContext context = GIM.CreateInteractiveContext();
            // Polygon aus Memorymanager picken
            GeometrieManager.GeoObjectPolyline polyLine = new GeoObjectPolyline();

            if (context.PickPolygon(polyLine, false))
            {
                // Closing the polyline makes the inside test treat it as an area.
                polyLine.Close();
                GeoToolInside inside = new GeoToolInside();
                inside.AddLine(polyLine);

                foreach (macroPoint type in allPoints)
                {
                    // The reference point is left out so it is never rebased onto itself.
                    if (!type.Equals(refPoint))
                    {
                        // Model Y and Z are tested as the polygon's 2D X and Y.
                        if (inside.CheckPointInside(new GeoPoint(type._Y, type._Z)))
                        {
                            selectedTypes.Add(type);
                        }
                    }
                }

            }
            context.CloseContext();
            return selectedTypes;
        }

        // *          SetNewRefPoint 

        public static void setNewRefPoint(macroPoint refPoint, List<macroPoint> selectedPoints)
        {
            double yref = 0;
            double zref = 0;

            foreach (macroPoint point in selectedPoints)
            {
                point._RefPoint = refPoint;
                point._RefPointName = refPoint._PointName;
                // Offsets are current absolute differences, so coordinates stay the same while the
                // formulas become relative; a point at Y 2.5, Z 1.0 with reference at Y 1.0, Z
                // -0.5 gets offsets 1.5 and 1.5, formatted to three decimals.
                yref = point._Y - refPoint._Y;
                zref = point._Z - refPoint._Z;
                point._FormulaY = garvotorFormat.format(yref, 3);
                point._FormulaZ = garvotorFormat.format(zref, 3);
            }
        }

        #endregion


        #region make profil work

        #region for macro creation at boschung.dwg

        // *          createVolumeAlongLine 

        public static List<VolumeObject3D> createVolumeAlongLine(CommonDataNamedLine selectedLine, garvotorProfileMacro newMacro)
        {
            // Same as the overload below, with the station table discarded.
            ToolClassVolumeObjectStation stations;
            return createVolumeAlongLine(selectedLine, newMacro, out stations);
        }
        public static List<VolumeObject3D> createVolumeAlongLine(CommonDataNamedLine selectedLine, garvotorProfileMacro newMacro, out ToolClassVolumeObjectStation stations)
        {
            ToolVolumeObjectOutOfMakroCreate makroAlongGeometricCurve = new ToolVolumeObjectOutOfMakroCreate();

            makroAlongGeometricCurve.SetGeometricCurve(selectedLine);
            makroAlongGeometricCurve.SetMakro(newMacro);

            // A single station at 0 holding the macro means the one profile is used from the start
            // of the line onward.
            stations = new ToolClassVolumeObjectStation();
            var stationList = new List<VolumeObjectMakroStationContainer>();
            stationList.Add(new VolumeObjectMakroStationContainer(0, newMacro));

            // The table is sorted by station value; ToDictionary would throw on duplicate
            // stations, which cannot happen with this single entry.
            stations.MakroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(stationList.ToDictionary(x => x.Station, x => x));

            makroAlongGeometricCurve.createVolumeFromGeometricCurve(selectedLine, newMacro, stations);

            // Volumes are read from the tool only after createVolumeFromGeometricCurve has filled
            // them.
            return makroAlongGeometricCurve.CalculatedVolumeList;
        }


        #endregion

        // *          addPoint

        private static void addPoint(double deltaY, double deltaZ, macroPoint startP)
        {
            // An existing point within 0.001 of startP plus the offset on both axes is reused, so
            // corners shared by adjacent parts become one point; with startP at (0, 0) and offset
            // (2.0, 0.0005), a point at (2.0, 0) matches.
            foreach (macroPoint point in pM._MacroPoints.Values)
            {
                if (Math.Abs(startP._Y + deltaY - point._Y) < 0.001)
                {
                    if (Math.Abs(startP._Z + deltaZ - point._Z) < 0.001)
                    {
                        bufferLineList.Add(point);
                        return;
                    }
                }

            }

            // Falls Punkt nicht gefunden wird - entsprechenden erstellen und einen relativen Wert hinterlegen - dadurch wird der relative Wert immer berechnet, damit
            // ein Muster relativ zum Punkt erstellt werden kann
            macroPoint newPoint = new macroPoint();
            // Name follows the current count, so a macro holding 3 points gets "point_4".
            newPoint._PointName = "point_" + (pM._MacroPoints.Count + 1);
            newPoint._FormulaY = garvotorFormat.format(deltaY, 3);
            newPoint._FormulaZ = garvotorFormat.format(deltaZ, 3);
            newPoint._RefPoint = startP;
            newPoint._RefPointName = startP._PointName;
            newPoint._MyParent = pM;
            // Absolute coordinates are computed now so later calls can match this point by
            // position.
            newPoint.calcCoords();
            bool test = pM.addPoint(newPoint);
            bufferLineList.Add(newPoint);
        }


        // *          createMacroByLine 

        public static garvotorProfileMacro createMacroByLine(List<areaBuffer> selectedLineList, out string mssg)
        {
            // Left empty on success; every failure path sets a message and returns null.
            mssg = "";
            if (selectedLineList.Count == 0)
            {
                mssg = "No line has been selected!";
                return null;
            }
            // Only the first line supplies the reference vertex and the vertex-count check.
            areaBuffer selectedLine = selectedLineList[0];

            if (selectedLine.internalLine.VertexList.Count < 2)
            {
                mssg = "An internal error occurred. Line has less than two points " + selectedLine.internalLine.VertexList.Count.ToString();
                return null;
            }

            // Each call replaces the previous macro held in the shared field.
            pM = new garvotorProfileMacro();

            // All generated points are placed relative to the point keyed "f" in the new macro.
            if (pM._MacroPoints["f"] != null)
            {
                double deltaY = 0.0;
                double deltaZ = 0.0;
                // The first vertex of the first line is the origin for every offset, so it
                // corresponds to point "f".
                CommonDataLineVertex reference = selectedLine.internalLine.VertexList[0];
                // Starting at 1 skips the first line's origin vertex, which "f" already stands
                // for; later lines start at 0 and keep all their vertices.
                int i = 1;
                foreach (areaBuffer refLine in selectedLineList)
                {
                    // Cleared per line so each part receives only its own outline points.
                    bufferLineList.Clear();

                    if (refLine.internalLine.IsClosed())
                    {
                        // A closed line whose arc-expanded outline has negative signed area is
                        // reversed, so all parts are stored with the same winding.
                        if (refLine.internalLine.CreateArcPolyline3D(5, 0.02, false).CalculateArea2D() < 0)
                        {
                            refLine.internalLine.Reverse();
                        }
                    }


                    for (int j = i; j < refLine.internalLine.VertexList.Count; j++)
                    {
                        valtenia.VectorGeometry.Point nextPoint = (valtenia.VectorGeometry.Point)refLine.internalLine.VertexList[j];
                        // Line X becomes macro Y and line Y becomes macro Z; with reference (10,
                        // 5) and vertex (12, 4) the offset is (2, -1).
                        deltaY = nextPoint.X - ((valtenia.VectorGeometry.Point)reference).X;
                        deltaZ = nextPoint.Y - ((valtenia.VectorGeometry.Point)reference).Y;
                        addPoint(deltaY, deltaZ, pM._MacroPoints["f"]);
                    }
                    i = 0;
                    // Only closed lines become parts; vertices of open lines are still added to
                    // the macro as points.
                    if (refLine.internalLine.IsClosed() == true)
                    {
                        bool test = pM.addPart(refLine.areaName, bufferLineList, refLine.areaColor, refLine._Material, refLine._ComponentType);
                    }
                }
            }
            else
            {
                mssg = "Error occured at creating points of first selected line wasnt successful!";
                return null;
            }

            // Coordinates are refreshed once after all parts, so formulas and absolute values
            // agree on return.
            pM.refreshAllCoordinates();
            return pM;
        }

        #endregion

        #region saving without gui

        // *            getGlobalMacroDirectoryPath 

        public static string getGlobalMacroDirectoryPath()
        {
            return Pfade._Instance._KonfigurationspfadMakros;
        }

        // *            getProjectMacroDirectoryPath 

        public static string getProjectMacroDirectoryPath()
        {
            // The project macro folder is created on first use, so callers always get an existing
            // directory.
            string path = Projekt._Instance._Projektpfad + "\\macro";
            if (!Directory.Exists(path))
            {
                DirectoryInfo di = Directory.CreateDirectory(path);
            }
            return path;
        }

        // *            getFileExtensionMacro 

        public static string getFileExtensionMacro()
        {
            // Returned without a dot; callers add it when building patterns and paths.
            return "macro";
        }
        public static string GetMacroDescription()
        {
            return "Makro-XML-Format";
        }

        // *            SaveMacroInProject 

        public static bool SaveMacroInProjekt(garvotorProfileMacro macroToSave)
        {
            return SaveMacro(macroToSave, getProjectMacroDirectoryPath(), true, true, false);
        }

        // *            SaveMacro 

        public static bool SaveMacro(garvotorProfileMacro macroToSave, string directoryName, bool overrideFile = true, bool savefilenameUpdate = true, bool newName = false)
        {
            string name = default;
            string potentialNewFileName = string.Empty;

            // A name is asked for when a new name is forced or the macro has never been saved.
            if (newName || macroToSave.GetSaveFileName() == string.Empty)
            {
                // Names already present in the project macro folder are passed to the prompt,
                // whatever target directory was given.
                List<string> usedNames = new List<string>(Directory.GetFiles(getProjectMacroDirectoryPath(), "*." + garvotorProfileMacroTools.getFileExtensionMacro()));
                List<string> fileNameOnly = new List<string>();
                foreach (string name1 in usedNames) { fileNameOnly.Add(Path.GetFileNameWithoutExtension(name1)); }
                if (InputInterface.Instance.InputName("Please insert name for macro-file!", fileNameOnly, out name))
                {
                    potentialNewFileName = name;
                    // A newly named file always updates the stored save name, and the macro's ids
                    // are renewed through CreateNewIds before writing.
                    savefilenameUpdate = true;
                    macroToSave.CreateNewIds();
                }
                else
                {
                    return false;
                }
            }
            else
            {
                potentialNewFileName = macroToSave.GetSaveFileName();
            }

            // The file goes into directoryName, not necessarily the project folder.
            string path = Path.Combine(directoryName, potentialNewFileName + "." + getFileExtensionMacro());
            try
            {
                // The global macro folder is created here even when saving to another directory.
                if (!Directory.Exists(getGlobalMacroDirectoryPath()))
                {
                    DirectoryInfo di = Directory.CreateDirectory(getGlobalMacroDirectoryPath());
                }

                // Defaults to Yes, so an existing file is overwritten without asking unless
                // overrideFile is false.
                var result = System.Windows.Forms.DialogResult.Yes;
                if (System.IO.File.Exists(path) == true && overrideFile == false)
                {
                    result = garvotorMessageBox.ShowMessage("The macro file:" + path + Environment.NewLine + "already exists in project folder." + Environment.NewLine + "Override?");
                }

                switch (result)
                {
                    case System.Windows.Forms.DialogResult.Yes:
                        bool tmpResult = macroManager._Instance.SaveData(path, macroToSave, savefilenameUpdate);
                        // Other modules are notified after the save attempt, whether or not it
                        // succeeded.
                        projectManagermentInterface._Instance.NotifyModulesMacroChanged(macroToSave);

                        // After a successful save the menu switches to the macro-save group of the
                        // desk button.
                        if (tmpResult)
                        {
                                var menuItem =
                                    graphicInterface.Instance.IMenu.GetSelectObject(graphicCommand.menuModel
                                        .menuCommand);
                                Func<graphicObject, bool> predicate = x =>
                                    x is graphicNavigationButton &&
                                    ((graphicNavigationButton)x)._Command == menuModel.cmdDesk;
                                // Single throws unless exactly one desk button exists under the
                                // menu, and again below unless exactly one of its children
                                // belongs to the macro-save group.
                                var menuitem = menuItem.ChildObjects.Where(predicate).Single();
                                // The filter casts every child to graphicNavigationButton, so a
                                // child of another type throws here.
                                var guiFolderItem = menuitem.ChildObjects
                                    .Where(x => ((graphicNavigationButton)x)._ActiveGroup == "tools-objectdesk-macro-save");
                                graphicInterface.Instance.IMenu.InvokeMenuChange(guiFolderItem.Single());
                        }
                        return tmpResult;
                    // Any other answer from the prompt returns false without writing.
                    default:
                        return false;
                }
            }
            catch (System.UnauthorizedAccessException e)
            {
                // Only access and path-length errors are caught; both show a message and fall
                // through to false, while other exceptions propagate to the caller.
                var result = garvotorMessageBox.ShowMessage("The file cannot be saved. There is limited access to folder:" + Environment.NewLine + path + Environment.NewLine + "You probably do not have access rights to create new directories." + Environment.NewLine + " This file will not be expoerted! Try disabling your antivirus software when saving a file.", "Warning", IconTypes.Error);
            }
            catch (System.IO.PathTooLongException e)
            {
                var result = garvotorMessageBox.ShowMessage("The file cannot be saved. The path is to long. " + Environment.NewLine + path + Environment.NewLine + " The n_dimensions parameter was set lower or Namedline tags are twisted up" + Environment.NewLine + "Do NOT Export the file OR restart the program as soon as possible." + Environment.NewLine + "Windows is unable to write" + Environment.NewLine +
                                                      "This file will (?) not be expoerted! Contact GARVOTOR-Support!", "Warning", IconTypes.Error);
            }
            return false;
        }
        #endregion
    }

    #region buffer object

    /// <summary>
    /// Carries one selected line with the name, color, material and component type that
    /// createMacroByLine passes to addPart for a closed line.
    /// </summary>
    public class areaBuffer
    {
        public string areaName = "";
        public System.Drawing.Color areaColor = System.Drawing.Color.Gray;
        public CommonDataNamedLine internalLine;
        public garvotor_ComponentType _ComponentType = null;
        public GARVOTORMaterial _Material = null;

        /// <summary>
        /// Optional details are appended only when set, e.g. "A1; Material: C25" when no component
        /// type is given.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buildName = new StringBuilder(areaName);
            if (_ComponentType != null)
                buildName.Append("; Bauteiltyp: " + _ComponentType.Name);
            if (_Material != null)
                buildName.Append("; Material: " + _Material._Bezeichnung);
            return buildName.ToString();
        }
    }

    #endregion

    public class TC_OBJ_Export
    {
        /// <summary>
        /// Built once with the OZ mask; Clear empties it but never replaces it.
        /// </summary>
        private readonly CpixmlExportTool _exportHierarchy;

        /// <summary>
        /// Created on first access through _Instance and kept for the rest of the run.
        /// </summary>
        private static TC_OBJ_Export _instance;
        private CpixmlExportTool.Part _root;

        private List<string> exportLines = new List<string>();

        private TC_OBJ_Export()
        {
            _exportHierarchy = new CpixmlExportTool(Leistungsverzeichnis.Instance.OZMask);
            _root = _exportHierarchy.NewRoot("ROOT");

        }

        public static TC_OBJ_Export _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TC_OBJ_Export();
                }
                return _instance;
            }
        }

        /// <summary>
        /// A fresh root is needed after clearing because both setData overloads attach volumes
        /// under _root.
        /// </summary>
        public void Clear()
        {
            _exportHierarchy.Clear();
            _root = _exportHierarchy.NewRoot("ROOT");
            exportLines.Clear();
        }

        public void setData(CpixmlExportTool tool)
        {
            // Replaces all content with copies of the other tool's volumes.
            Clear();

            foreach (var vol in tool.GetAllVolumes())
            {
                vol.CopyTo(_root);
            }
        }

        /// <summary>
        /// Appends to the existing root without clearing, so repeated calls accumulate volumes.
        /// </summary>
        public void setData(string objName, Guid objGuID, GARVOTORMaterial material, TriangulationContainer tc)
        {
            var volume = _root.NewVolume(objName, material, objGuID, null);
            volume.AddTriangles(tc);
        }

        /// <summary>
        /// Maps a 0–255 channel to 0–1; 255 gives 1.0 and 128 gives about 0.501961.
        /// </summary>
        private double Normalize(int channel)
        {
            return ((double)channel) / 255;
        }

        private string createColorLine(System.Drawing.Color volCol)
        {
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
            // Invariant culture keeps a dot as decimal separator, as the MTL format expects.
            return garvotorFormat.Format(Normalize(volCol.R), ci, 6)  //R
                + " " + garvotorFormat.Format(Normalize(volCol.G), ci, 6) + " " //G
                + garvotorFormat.Format(Normalize(volCol.B), ci, 6); //B
        }

        private bool writeMTL(string filePath, string fileMTL, out string errMssg)
        {
            errMssg = "";
            // The MTL file is written beside the OBJ file, matching the bare name in its mtllib
            // line.
            string path = Path.GetDirectoryName(filePath) + "\\" + fileMTL;

            List<string> stfLines = new List<string>();
            stfLines.Add("# .MTL-File for TC-Drawing");
            stfLines.Add("# - generated by GARVOTOR - " + DateTime.Now.ToShortDateString());

            // One entry is written per distinct material object used by any volume.
            var materialList = _exportHierarchy.GetAllVolumes().Select(v => v.Material).Distinct();

            foreach (var material in materialList)
            {
                System.Guid id = material.GetID().GetGUID();
                string colorLine = createColorLine(material._Farbe);
                // Tr comes from alpha and d is its complement: A 255 gives Tr 1.000 and d 0.000, A
                // 0 gives Tr 0.000 and d 1.000.
                double Tr = (double)material._Farbe.A / 255;
                var ci = System.Globalization.CultureInfo.InvariantCulture;

                stfLines.Add("newmtl " + material._Bezeichnung);
                stfLines.Add("Ka " + "0.0 0.0 0.0");
                stfLines.Add("Kd " + colorLine);
                stfLines.Add("Ks " + colorLine);
                stfLines.Add("Ns 10.0");
                stfLines.Add("Tr " + garvotorFormat.Format(Tr, ci, 3));
                stfLines.Add("d " + garvotorFormat.Format(1 - Tr, ci, 3));
                // Alpha 0 selects illumination model 2, any other alpha model 9.
                stfLines.Add(string.Format("illum {0}", material._Farbe.A == 0 ? 2 : 9));
            }
            try
            {
                // StreamWriter replaces any existing file at this path.
                using (StreamWriter f = new StreamWriter(path))
                {
                    foreach (string line in stfLines)
                        f.WriteLine(line);
                }
            }
            catch (Exception e)
            {
                errMssg = e.Message;
                return false;
            }
            return true;
        }

        public bool writeExportFile(string filePath, ICpixmlExportOffset offset, out string errMssg)
        {
            errMssg = "";
            // The MTL name is the OBJ name with its extension changed, e.g. "site.obj" refers to
            // "site.mtl".
            string fileMTL = Path.GetFileNameWithoutExtension(filePath);
            fileMTL += ".mtl";
            // The instance list is emptied first, so each export writes only its own lines.
            exportLines.Clear();
            exportLines.Add("# .obj-File for TC-Drawing");
            exportLines.Add("# - generated by GARVOTOR - " + DateTime.Now.ToShortDateString());
            exportLines.Add("mtllib " + fileMTL);
            // OBJ vertex indices count across the whole file, so each volume's triangles get the
            // number of vertices already written; after an 8-point volume the next one starts at
            // offset 8.
            int offsetPointSet = 0;

            // Origins are set before Origin is read for the transform.
            _exportHierarchy.SetTranslationOrigins();

            var transform = offset.GetTransform(_exportHierarchy.Origin);
            foreach (var volume in _exportHierarchy.GetAllVolumes())
            {
                exportLines.Add("o " + volume.Name);
                exportLines.Add("usemtl " + volume.Material._Bezeichnung);

                foreach (var point in volume.PointSet)
                {
                    var p = transform.TransformPoint(point);
                    // Axes are written in Y, Z, X order, rounded to six digits, with commas
                    // replaced because ToString uses the current culture; a point (1, 2, 3)
                    // becomes "v 2 3 1".
                    exportLines.Add("v " + Math.Round(p.Y, 6).ToString().Replace(',', '.') +
                        " " + Math.Round(p.Z, 6).ToString().Replace(',', '.') + " "
                        + Math.Round(p.X, 6).ToString().Replace(',', '.'));
                }

                foreach (var triangle in volume.TriangleList)
                {
                    exportLines.Add(triangle.objFormat(offsetPointSet));
                }

                offsetPointSet += volume.PointSet.Count;
            }

            try
            {
                using (StreamWriter f = new StreamWriter(filePath))
                {
                    foreach (string line in exportLines)
                        f.WriteLine(line);
                }
            }
            catch (Exception e)
            {
                errMssg = e.Message;
                return false;
            }
            // The MTL file is written only after the OBJ succeeds, and its outcome and error
            // message become the result.
            return writeMTL(filePath, fileMTL, out errMssg);
        }
    }
}
