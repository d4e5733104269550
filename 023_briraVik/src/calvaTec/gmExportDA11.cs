/*
 * Turns drawing objects (areas, lines, point symbols, containers, layered volumes and lines with a
 * volume construction) into quantity records for a DA11 export, and also computes a single length
 * or area for display. Every path first converts the object's visible positions, hull vertices and
 * linked subtraction objects into lvPosition, pointNumber and subtractArea lists. It then picks an
 * exportD11 call by the object's AreaCalculationMode and runtime type. The static Last* fields and
 * PositionDictionary are shared state that each calculation overwrites, so read them right after
 * the call that filled them. Printing runs InitExportDefinitions, then AddDA11_Data (which clears
 * the exporter when initData is true), then startPDFPrint.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using GeometrieManager;
using calvaTec.DataStructures;
using callator;
using torvaRel;
using System.Windows.Forms;
using WelvaNix;
using zendaZa;
using drareTra;
using solvino;
using zalroRia;
using solsaBex;
using System.Collections.ObjectModel;
using solbeNia;
namespace calvaTec
{
    /// <summary>
    /// All fields are static, so any instance behaves the same; the instance methods are the print
    /// and batch entry points, and the static ones do the per-object work.
    /// </summary>
    public class gmExportDA11
    {
        /// <summary>
        /// Gross area, before subtraction, from the last CalculateArea call. It is reset to 0 at
        /// the start of each call, so a path that sets nothing leaves 0.
        /// </summary>
        public static double LastCalculatedArea = 0;

        /// <summary>
        /// Net area after linked subtraction areas are removed; CalculateArea returns this field.
        /// </summary>
        public static double LastCalculatedAreaWithSubtraction = 0;

        /// <summary>
        /// fullName of the element built by the last CalculateLength or CalculateArea; it stays
        /// empty when no element was built.
        /// </summary>
        public static string LastCalculatedFullName = string.Empty;

        /// <summary>
        /// Copies the configured DA11 decimal places into the exporter so that the formatted value
        /// strings use the current option; both print methods call it first.
        /// </summary>
        public static void InitExportDefinitions()
        {
            int nachkommastellen = gmModuleInterface._Instance._InternalOptions.getDA11DecimalPlaces();
            exportD11._Instance.setPrecision(nachkommastellen);
        }

        /// <summary>
        /// Dispatches on runtime type: gmObjectArea goes to CalculateArea, gmObjectLine to
        /// CalculateLength, and any other type returns false with value 0 and an empty string. The
        /// work object is looked up here only to supply its node.
        /// </summary>
        public static bool CalculateValue(gmObjectBase gmobj, out double value, out string formattedstring)
        {
            bool ok = false;
            value = 0;
            formattedstring = string.Empty;
            gmWorkObject cadobj = gmModuleInterface._Instance.GetWorkObject(gmobj);
            if (gmobj is gmObjectArea)
            {
                value = CalculateArea(gmobj, cadobj.gmNode, ref formattedstring);
                ok = true;
            }
            else if (gmobj is gmObjectLine)
            {
                value = CalculateLength(gmobj, cadobj.gmNode, ref formattedstring);
                ok = true;
            }
            return ok;
        }

        /// <summary>
        /// Builds a connected 3D line in the exporter from the object's curve, positions and
        /// vertices, and returns its total length. Any exception while building returns 0 and
        /// leaves LastCalculatedFullName empty.
        /// </summary>
        public static double CalculateLength(gmObjectBase gmBaseObject, CommonDataObjectNode gmNode, ref string formattedstring)
        {
            double ret = 0;

            // Cleared before any work so that a failure further down cannot leave the name from an
            // earlier object.
            LastCalculatedFullName = string.Empty;

            gmWorkObject cadobj = new gmWorkObject(gmBaseObject, gmNode);
            List<lvPosition> poslist = new List<lvPosition>();
            // Volume constructions are measured without positions, so their line gets an empty
            // position list.
            if (!gmBaseObject.IsVolumeConstruction())
            {
                // This also clears and refills the shared PositionDictionary.
                bool lok = saveDA11_CreateLVPos(cadobj, ref poslist);
            }

            List<pointNumber> pointlist = new List<pointNumber>();
            saveDA11_CreatePointList(cadobj, ref pointlist);

            try
            {
                GmObjectInfo objInfo = new GmObjectInfo(cadobj.gmObject.Name, cadobj.gmObject.SecondName, cadobj.gmObject.PlotFrameName, cadobj.gmObject.GetStationInfo(),cadobj.gmObject.FreeComment);
                // No subtraction list is passed here (null); only the area paths carry subtraction
                // areas.
                line3D lin = exportD11._Instance.createConnectedCurve3DLine(cadobj.gmObject.GetInternalLine().CommonLineObject.CreateCurve(), objInfo, poslist, pointlist, null);
                ret = lin.getTotalLength();
                formattedstring = lin.createFormatedValueString();
                LastCalculatedFullName = lin.fullName;
            }
            catch (Exception)
            { 
                ret =0; 
            }
            return ret;
        }


        /// <summary>
        /// Tries the triangulation first when the mode is Triangulation or HorizonCut. If that
        /// produced no triangles, or the mode is another one, it falls back to a stationed area
        /// (Stationary mode) or to a 2D area or line. Point symbols return 0 at once, with all
        /// Last* fields already reset.
        /// </summary>
        public static double CalculateArea(gmObjectBase gmBaseObject, CommonDataObjectNode gmNode, ref string formattedstring)
        {
            LastCalculatedArea = 0;
            LastCalculatedAreaWithSubtraction = 0;
            LastCalculatedFullName = string.Empty;

            if (gmBaseObject is gmObjectPointsymbol)
            {
                return 0;
            }

            bool atleast1ok = false;

            gmWorkObject cadobj = new gmWorkObject(gmBaseObject, gmNode);
            List<lvPosition> poslist = new List<lvPosition>();
            bool lok = saveDA11_CreateLVPos(cadobj, ref poslist);

            List<pointNumber> pointlist = new List<pointNumber>();
            saveDA11_CreatePointList(cadobj, ref pointlist);

            List<subtractArea> salist = new List<subtractArea>();
            saveDA11_CreateSAList(cadobj, ref salist);

            // HorizonCut is handled by the same triangulation path as Triangulation.
            if (cadobj.gmObject.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.Triangulation || cadobj.gmObject.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.HorizonCut)
            {
                List<D11Triangle> d11trilist = new List<D11Triangle>();

                ReadOnlyCollection<Triangle> trilist = cadobj.gmObject.CalculationTriangulation.Groups.GetCompleteTriangleList();
                // Names are the object's TrianglePrefix plus a 1-based counter. The counter only
                // advances after a successful triangle, so the numbers stay contiguous. For
                // example, with prefix "D" and three triangles the names are D1, D2 and D3.
                int cnt = 1;
                bool abortmsg = false;
                foreach (Triangle tri in trilist)
                {
                    try
                    {
                        D11Triangle d11tri = new D11Triangle();
                        // Only the three side lengths reach the exporter, in the order v1-v2,
                        // v2-v3, v3-v1. For example, v1=(0,0,0), v2=(3,0,0) and v3=(0,4,0) give 3,
                        // 5 and 4.
                        d11tri._len1 = GeoTool.Get().CoordDistance3D(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z, tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
                        d11tri._len2 = GeoTool.Get().CoordDistance3D(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z, tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
                        d11tri._len3 = GeoTool.Get().CoordDistance3D(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z, tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
                        d11tri._triangleName = gmBaseObject.TrianglePrefix + cnt.ToString();
                        cnt++;

                        d11trilist.Add(d11tri);
                    }
                    catch
                    {
                        abortmsg = true;
                    }
                }
                // Shows a single message box after the loop, naming the object, however many
                // triangles failed.
                if (abortmsg)
                {
                    DialogResult result;
                    result = MessageBox.Show(code.expo0048 + gmBaseObject.Name);
                }

                // Success only needs a non-empty triangle list. atleast1ok is set even when the
                // export call below throws, so a failed triangle export returns 0 and does not try
                // the fallback paths.
                if (d11trilist.Count > 0)
                {
                    try
                    {
                        GmObjectInfo objInfo = new GmObjectInfo(cadobj.gmObject.Name, cadobj.gmObject.SecondName, cadobj.gmObject.PlotFrameName, cadobj.gmObject.GetStationInfo(),cadobj.gmObject.FreeComment);
                        triangleArea tria = exportD11._Instance.createConnectedCurveTrinlgeArea(cadobj.gmObject.GetInternalLine().CommonLineObject.CreateCurve(), d11trilist, objInfo, poslist, pointlist, salist);
                        // Returns the net area and writes the gross area straight into
                        // LastCalculatedArea through the out parameter.
                        LastCalculatedAreaWithSubtraction = tria.getTotalAreaWithSubstract(out LastCalculatedArea);

                        formattedstring = tria.createFormatedValueString();
                        
                        LastCalculatedFullName = tria.fullName;
                    }
                    catch
                    {
                        LastCalculatedAreaWithSubtraction = 0;
                        LastCalculatedArea = 0;
                    }

                    atleast1ok = true;
                }
            }

            // Reached when the mode is neither Triangulation nor HorizonCut, or when the
            // triangulation yielded no triangles.
            if (!atleast1ok)
            {
                if (cadobj.gmObject.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.Stationary)
                {
                    // In Stationary mode with no stationed area, all results stay 0. This branch
                    // has no try/catch, so exceptions from the exporter reach the caller.
                    if (cadobj.gmObject.InternalStationedArea != null)
                    {
                        GmObjectInfo objInfo = new GmObjectInfo(cadobj.gmObject.Name, cadobj.gmObject.SecondName, cadobj.gmObject.PlotFrameName, cadobj.gmObject.GetStationInfo(),cadobj.gmObject.FreeComment);
                        // The stationed path takes axis stations and the calculation link instead
                        // of the vertex list.
                        stationedArea statarea = exportD11._Instance.addStationedArea(objInfo, getAreaStations(cadobj), poslist, cadobj.gmObject.getCalculationLink(), salist);
                        LastCalculatedAreaWithSubtraction = statarea.getTotalAreaWithSubstract();
                        LastCalculatedArea = statarea.getTotalArea();
                        formattedstring = statarea.createFormatedValueString();
                        LastCalculatedFullName = statarea.fullName;
                    }
                }
                else
                {
                    try
                    {
                        bool isArea = false;
                        // Lines that reach here get isArea false, and then formattedstring keeps
                        // the value the caller passed in.
                        if (gmBaseObject is gmObjectArea) isArea = true;

                        GmObjectInfo objInfo = new GmObjectInfo(cadobj.gmObject.Name, cadobj.gmObject.SecondName, cadobj.gmObject.PlotFrameName, cadobj.gmObject.GetStationInfo(),cadobj.gmObject.FreeComment);
                        areaOrLine obj2d = exportD11._Instance.createConnectedCurve2DAreaOrLine(cadobj.gmObject.GetInternalLine().CommonLineObject.CreateCurve(), cadobj.gmObject.ArchRisePrefix, objInfo, isArea, poslist, pointlist, salist);
                        LastCalculatedAreaWithSubtraction = obj2d.getTotalAreaWithSubstract();
                        LastCalculatedArea = obj2d.getTotalArea();

                        if (isArea)
                        {
                            formattedstring = obj2d.createFormatedValueString();
                        }
                        LastCalculatedFullName = obj2d.fullName;
                    }
                    catch
                    {
                        // Only the net area is reset; the gross area keeps any value set before
                        // the failure.
                        LastCalculatedAreaWithSubtraction = 0;
                    }
                }
            }

            return LastCalculatedAreaWithSubtraction;
        }
        
        /// <summary>
        /// Returns the arcs of the object's 2D curve, keyed 1..n in ArcList order. The dictionary
        /// is empty for point symbols, for modes other than Triangulation or Elling, or when
        /// building throws, because the exception is swallowed.
        /// </summary>
        public static Dictionary<int, ID11Arc> CalculateArchRise(gmObjectBase gmBaseObject, CommonDataObjectNode gmNode)
        {
            Dictionary<int, ID11Arc> dic = new Dictionary<int, ID11Arc>();

            if (!(gmBaseObject is gmObjectPointsymbol))
            {
                gmWorkObject cadobj = new gmWorkObject(gmBaseObject, gmNode);
                List<lvPosition> poslist = new List<lvPosition>();
                bool lok = saveDA11_CreateLVPos(cadobj, ref poslist);

                List<pointNumber> pointlist = new List<pointNumber>();
                saveDA11_CreatePointList(cadobj, ref pointlist);

                List<subtractArea> salist = new List<subtractArea>();
                saveDA11_CreateSAList(cadobj, ref salist);

                if (cadobj.gmObject.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.Triangulation || cadobj.gmObject.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.Elling)
                {
                    try
                    {
                        bool isArea = false;
                        if (gmBaseObject is gmObjectArea) isArea = true;

                        GmObjectInfo objInfo = new GmObjectInfo(cadobj.gmObject.Name, cadobj.gmObject.SecondName, cadobj.gmObject.PlotFrameName, cadobj.gmObject.GetStationInfo(),cadobj.gmObject.FreeComment);
                        areaOrLine obj2d = exportD11._Instance.createConnectedCurve2DAreaOrLine(cadobj.gmObject.GetInternalLine().CommonLineObject.CreateCurve(), cadobj.gmObject.ArchRisePrefix, objInfo, isArea, poslist, pointlist, salist);

                        for (int arcIndex = 0; arcIndex < obj2d.ArcList.Count; arcIndex++)
                        {
                            // Keys are 1-based, so ArcList[0] becomes key 1. If a cast fails, the
                            // catch keeps the arcs added up to that point.
                            dic.Add(arcIndex + 1, (ID11Arc)obj2d.ArcList[arcIndex]);
                        }
                    }
                    catch
                    {
                    }

                }

            }

            return dic;


        }
        /// <summary>
        /// Maps each source position to the lvPosition built from it by the latest
        /// saveDA11_CreateLVPos. It is cleared at the start of each call, so it only reflects the
        /// last object processed.
        /// </summary>
        public static Dictionary<torvaRel.CommonDataPosition, lvPosition> PositionDictionary = new Dictionary<CommonDataPosition, lvPosition>();

        /// <summary>
        /// Exports only the linked objects whose FlagAddToDA11 equals addDA11Flag, into freshly
        /// cleared exporter data, then prints a PDF. The customer string is Name, "::", then Name2;
        /// if a lookup throws, any value not yet read stays empty.
        /// </summary>
        public void printDA11_NEW(List<garvotor_interface_DA11_childCoupleLink> objlist, bool addDA11Flag)
        {
            InitExportDefinitions();
            AddDA11_Data(true, addDA11Flag, true, objlist);

            string kunde = "";
            string projekt = "";
            try
            {
                projekt = Projekt._Instance._Projektinformationen._Projektbezeichnung;
                kunde = Firma._Instance._Adresse._Name +"::" + Firma._Instance._Adresse._Name2;
            }
            catch { }
            exportD11._Instance.startPDFPrint(kunde, projekt);
        }

        /// <summary>
        /// Exports every object that is visible both by node and by layer, prints, then shows the
        /// error dialog if the shared error list holds messages.
        /// </summary>
        public void printDA11_NEW(bool addDA11Flag)
        {
            InitExportDefinitions();
            AddDA11_Data(true, addDA11Flag);

            string kunde = "";
            string projekt = "";
            try
            {
                projekt = Projekt._Instance._Projektinformationen._Projektbezeichnung;
                kunde = Firma._Instance._Adresse._Name +"::" + Firma._Instance._Adresse._Name2;
            }
            catch { }
            exportD11._Instance.startPDFPrint(kunde, projekt);

            // Warnings added during export, such as the per-object layer warning in
            // saveSingleWorkObject, show up in this dialog.
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                talneRa.frmErrorMessg fe = new talneRa.frmErrorMessg("Prüflauf DA11 Export", code.expo0049, true);
                fe.setButtonVisibility(true, false);
                DialogResult result;

                result = fe.ShowDialog();
            }
        }

        /// <summary>
        /// Resolves each link to its work object. A link is marked broken when none exists and
        /// unmarked otherwise. Links whose original is not a gmObjectBase are neither exported nor
        /// marked.
        /// </summary>
        public void AddDA11_Data(bool initData, bool addDA11Flag, bool checkAddDA11Flag, List<garvotor_interface_DA11_childCoupleLink> objlist)
        {
            List<gmWorkObject> worklist = new List<gmWorkObject>();

            foreach (garvotor_interface_DA11_childCoupleLink glink in objlist)
            {
                garvotor_interface_DA11_childCoupleObject relObj = glink.IF_GetOriginal();

                if (relObj is gmObjectBase)
                {
                    gmWorkObject gwobj = gmModuleInterface._Instance.GetWorkObject((gmObjectBase)relObj);
                    if (gwobj == null)
                    {
                        glink.IsBrokenLink = true;
                        continue;
                    }
                    else
                    {
                        worklist.Add(gwobj);
                        glink.IsBrokenLink = false;
                    }
                }
            }
            AddDA11_DataWorkObjectList(initData, addDA11Flag, checkAddDA11Flag, worklist);
        }

        /// <summary>
        /// An object is exported only when its node is visible and its layer visibility check
        /// passes.
        /// </summary>
        public void AddDA11_Data(bool initData, bool addDA11Flag)
        {
            List<gmWorkObject> worklist = new List<gmWorkObject>();

            foreach (gmWorkObject gwork in gmModuleInterface._Instance.GetWorkObjectList())
            {
                if (gwork.gmNode.IsVisible && gwork.gmObject.GetDrawDataBuffer().CheckObjectVisibleByLayer(gwork.gmObject))
                {
                    worklist.Add(gwork);
                }
            }
            AddDA11_DataWorkObjectList(initData, addDA11Flag, true, worklist);
        }

        /// <summary>
        /// With checkAddDA11Flag true, only objects whose FlagAddToDA11 equals addDA11Flag pass;
        /// for example, addDA11Flag false selects the objects that are not flagged. With
        /// checkAddDA11Flag false, every object passes. initData false appends to the data already
        /// in the exporter.
        /// </summary>
        public void AddDA11_DataWorkObjectList(bool initData, bool addDA11Flag, bool checkAddDA11Flag, List<gmWorkObject> objlist)
        {
            if (initData)
            {
                exportD11._Instance.ClearAllData();
            }

            foreach (gmWorkObject L_gmWorkObject in objlist)
            {
                if (addDA11Flag == L_gmWorkObject.gmObject.FlagAddToDA11 || !checkAddDA11Flag)
                {
                    // The returned list is not used here; the records are registered with
                    // exportD11 by the add calls inside saveSingleWorkObject.
                    List<mengenObj> rLinq1 = saveSingleWorkObject(L_gmWorkObject);
                }
            }
        }

        /// <summary>
        ///     Alternativer Name (z.B. für Anwendungsmengen)
        /// </summary>
        public static mengenObj saveSingleObject(gmObjectBase gmobj, string alternativename = "")
        {
            // Returns the first record built for the object, which for layered volumes is the
            // first layer's record. It returns null when there is no work object or no record was
            // built.
            gmWorkObject work = gmModuleInterface._Instance.GetWorkObject(gmobj);
            if (work != null)
            {
                List<mengenObj> mlist = saveSingleWorkObject(work, alternativename);
                if (mlist.Count > 0) return mlist[0];
            }
            return null;
        }


        /// <summary>
        /// Chooses one of three paths: layered volumes, lines with a volume construction, or plain
        /// objects (triangulated, stationed, 2D area or line, point symbol or container). Each
        /// record built is added to the exporter and to the returned list.
        /// </summary>
        public static List<mengenObj> saveSingleWorkObject(gmWorkObject cadobj, string alternativename = "")
        {
            mengenObj retObj = null;
            List<mengenObj> retlist = new List<mengenObj>();

            clsCalculationLink linkobj = cadobj.gmObject.getCalculationLink();
            GmObjectInfo objInfo = new GmObjectInfo(getobjname(cadobj.gmObject, alternativename), cadobj.gmObject.SecondName, cadobj.gmObject.PlotFrameName, cadobj.gmObject.GetStationInfo(),cadobj.gmObject.FreeComment);

            // The cost-bearer ID is set on the link only when the RK data is valid; otherwise the
            // link keeps whatever ID it had.
            if (cadobj.gmObject.GetRKData().IsValid)
            {
                System.Guid ktid = cadobj.gmObject.GetRKData().LinkToRK.GetPolygon()._KostentraegerID;
                linkobj.IF_SetKTID(ktid);
            }

            // The object's GUID is set on the link on every call, so the records can be traced
            // back to their drawing object.
            linkobj.IF_SetObjID(cadobj.gmObject.GetID().GetGUID());

            List<lvPosition> poslist = new List<lvPosition>();
            List<pointNumber> pointlist = new List<pointNumber>();
            List<subtractArea> salist = new List<subtractArea>();
            bool lok = saveDA11_CreateLVPos(cadobj, ref poslist);

            // Needs both HasVolumeObjects and a non-empty layer list; any exception here counts as
            // false.
            bool hasVolumeObjects = false;
            try
            {
                if (cadobj.gmObject.HasVolumeObjects())
                {
                    if (cadobj.gmObject.LayerMacroObject.LayerList.Count > 0)
                    {
                        hasVolumeObjects = true;
                    }
                }
            }
            catch { }

            // The flag is true only for lines whose volume construction has a VolumeObject. It is
            // used only when hasVolumeObjects is false, because of the else-if below.
            bool hasVariableLayer = false;
            try
            {
                gmObjectLine objln = cadobj.gmObject as gmObjectLine;
                if (objln != null)
                {
                    if (objln.InternalVolumeConstruction?.VolumeObject != null)
                    {
                        hasVariableLayer = true;
                    }
                }
            }
            catch { }

            if (hasVolumeObjects)
            {
                try
                {
                    gmVolumeContainer volumecontainer = cadobj.gmObject.GetVolumeContainer();

                    List<D11Triangle> TriangleList = new List<D11Triangle>();

                    ReadOnlyCollection<Triangle> trilist = cadobj.gmObject.CalculationTriangulation.Groups.GetCompleteTriangleList();
                    int cnt = 1;
                    foreach (Triangle tri in trilist)
                    {
                        D11Triangle d11tri = new D11Triangle();
                        d11tri._len1 = GeoTool.Get().CoordDistance3D(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z, tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
                        d11tri._len2 = GeoTool.Get().CoordDistance3D(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z, tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
                        d11tri._len3 = GeoTool.Get().CoordDistance3D(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z, tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
                        d11tri._triangleName = cadobj.gmObject.TrianglePrefix + cnt.ToString();
                        cnt++;

                        TriangleList.Add(d11tri);
                    }

                    saveDA11_CreatePointList(cadobj, ref pointlist);

                    // Makes sure the width/height warning is added at most once per object, across
                    // all layers and volumes.
                    bool atLeastOnceOutHeigthWidth = true;

                    //Schichten der Oberbauten Schicht für Schicht
                    foreach (gmLayerConnectionLocal.LayerDefinition superObTyp in cadobj.gmObject.LayerMacroObject.LayerList)
                    {
                        // v restarts at 0 for each layer definition, so each definition starts its
                        // own chain with a new base record.
                        int v = 0;
                        volumeObjectLayer firstSchichtObject = null;
                        foreach (gmVolumeObject volume in volumecontainer.volumeObjectList)
                        {
                            garvotor_interface_oberbauten3D_schicht schicht = superObTyp.InternalLayerDef.IF_GetSchichten()[v];

                            gmLayerConnectionLocal.LocalTriangulationContainer superOb = (gmLayerConnectionLocal.LocalTriangulationContainer)volume.InternalVolume._Container;

                            // objInfo is shared and overwritten for every volume: the base name,
                            // then a string-table text, then the Schicht name.
                            objInfo.ObjectName = getobjname(cadobj.gmObject, alternativename) + StringTable.Get(29218) + schicht.IF_GetName();

                            // This writes to the volume itself: an empty name is replaced by the
                            // Schicht name, and an existing name is kept.
                            volume.InternalVolume._Name = volume.InternalVolume._Name == string.Empty ? schicht.IF_GetName() : volume.InternalVolume._Name;
                            SaveDA11_StripeList(volume, schicht, out double upperArea, out double lowerArea, out bool waringMsg);
                            if (atLeastOnceOutHeigthWidth && waringMsg)
                            {
                                GARVOTOR_errorList._Instance.addWarning(objInfo.ObjectName + StringTable.Get(40748));
                                atLeastOnceOutHeigthWidth = false;
                            }

                            List<lvPosition> volumePosList = new List<lvPosition>();
                            List<lvPosition> upperPosList = new List<lvPosition>();
                            List<lvPosition> lowerPosList = new List<lvPosition>();
                            List<lvPosition> averagePosList = new List<lvPosition>();

                            // A volume whose positions cannot be produced is skipped, but v still
                            // advances, so the next volume is matched to the next Schicht.
                            if (saveDA11_CreateLVPosVolumenByLayer(schicht, ref volumePosList, ref upperPosList, ref lowerPosList, ref averagePosList))
                            {
                                // The first volume builds the base triangle-area record from the
                                // lower area. Each later volume is passed the record returned for
                                // the previous volume, and that variable is then replaced with the
                                // new record.
                                if (v == 0)
                                {
                                    GeoConnectedCurve curve = cadobj.gmObject.GetInternalLine().CommonLineObject.CreateCurve();

                                    firstSchichtObject = exportD11._Instance.addVolumeObjectTriangleArea(curve, TriangleList, lowerArea, schicht.IF_GetDicke(), schicht.IF_GetName(), objInfo, volumePosList, upperPosList, lowerPosList, pointlist, salist, linkobj, averagePosList);
                                    retlist.Add(firstSchichtObject);
                                }
                                else
                                {
                                    firstSchichtObject = exportD11._Instance.addVolumeObjectSecondaryLayer(firstSchichtObject, upperArea, lowerArea, schicht.IF_GetDicke(), schicht.IF_GetName(), objInfo,
                                                                                                    volumePosList, upperPosList, lowerPosList, averagePosList, linkobj);
                                    retlist.Add(firstSchichtObject);
                                }
                            }
                            v++;
                        }
                    }
                }
                catch (Exception exp)
                {
                    DialogResult result;
                    result = MessageBox.Show(code.expo0001 + exp.Message);
                }
            }
            else if (hasVariableLayer)
            {
                try
                {
                    gmObjectLine line = (gmObjectLine)cadobj.gmObject;
                    // Export is handed to the volume construction. Its out parameter replaces
                    // retlist entirely, and it gets an empty subtraction list.
                    zendaZa.torvaRel.VolumeObjectConstructionContainer.VolumeConstructionD11Data d11 = line.InternalVolumeConstruction.GetD11Data();
                    zendaZa.torvaRel.VolumeObjectConstructionContainer.VolumeConstructionD11ParentData par = new zendaZa.torvaRel.VolumeObjectConstructionContainer.VolumeConstructionD11ParentData(getobjname(line, alternativename), line.SecondName, line.GetPlotFrameName(), line.GetStationInfo(),line.FreeComment, linkobj.KtID, line.getCalculationLink(), new List<subtractArea>());
                    line.InternalVolumeConstruction.ExportD11Data(out retlist, d11, par);
                }
                catch (Exception exp)
                {
                    DialogResult result;
                    result = MessageBox.Show(code.expo0001 + exp.Message);
                }
            }
            else
            {
                saveDA11_CreatePointList(cadobj, ref pointlist);
                saveDA11_CreateSAList(cadobj, ref salist);

                bool triangleAreaAdded = false;
                // Teilmenge objects and Teilmenge groups never take the triangulation path; they
                // go straight to the fallbacks below.
                if (!(cadobj.gmObject is gmObjectTeilmengeGroup) && !(cadobj.gmObject is gmObjectTeilmenge))
                {
                    if (cadobj.gmObject.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.Triangulation || cadobj.gmObject.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.HorizonCut)
                    {
                        List<D11Triangle> TriangleList = new List<D11Triangle>();

                        ReadOnlyCollection<Triangle> trilist = cadobj.gmObject.CalculationTriangulation.Groups.GetCompleteTriangleList();
                        int cnt = 1;
                        foreach (Triangle tri in trilist)
                        {
                            D11Triangle d11tri = new D11Triangle();

                            d11tri._len1 = GeoTool.Get().CoordDistance3D(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z, tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
                            d11tri._len2 = GeoTool.Get().CoordDistance3D(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z, tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
                            d11tri._len3 = GeoTool.Get().CoordDistance3D(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z, tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
                            // Unlike CalculateArea, these names are only the counter ("1", "2",
                            // ...), and the TrianglePrefix is passed to the exporter separately.
                            d11tri._triangleName = cnt.ToString();
                            cnt++;

                            TriangleList.Add(d11tri);
                        }

                        // An empty triangulation leaves triangleAreaAdded false and falls through
                        // to the fallbacks.
                        if (TriangleList.Count > 0)
                        {
                            retObj = exportD11._Instance.addConnectedCurveTrinlgeArea(cadobj.gmObject.GetInternalLine().CommonLineObject.CreateCurve(),
                                cadobj.gmObject.TrianglePrefix, cadobj.gmObject.ArchRisePrefix, TriangleList, objInfo, poslist, pointlist, salist, linkobj);
                            retlist.Add(retObj);
                            triangleAreaAdded = true;
                        }
                    }
                }

                if (!triangleAreaAdded)
                {
                    // Stationary mode with no stationed area adds nothing, so retlist stays empty
                    // and saveSingleObject returns null.
                    if (cadobj.gmObject.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.Stationary)
                    {
                        if (cadobj.gmObject.InternalStationedArea != null)
                        {
                            retObj = exportD11._Instance.addStationedArea(objInfo, getAreaStations(cadobj), poslist, linkobj, salist);
                            retlist.Add(retObj);
                        }
                    }
                    else if (cadobj.gmObject is gmObjectArea)
                    {
                        gmObjectArea objArea = cadobj.gmObject as gmObjectArea;

                        retObj = exportD11._Instance.addConnectedCurve2DAreaOr3DLine(objArea.GetInternalLine().CommonLineObject.CreateCurve(), objArea.ArchRisePrefix, objInfo, true, poslist, pointlist, salist, linkobj);
                        retlist.Add(retObj);
                    }
                    else if (cadobj.gmObject is gmObjectLine)
                    {
                        gmObjectLine objLine = cadobj.gmObject as gmObjectLine;
                        retObj = exportD11._Instance.addConnectedCurve2DAreaOr3DLine(objLine.GetInternalLine().CommonLineObject.CreateCurve(), objLine.ArchRisePrefix, objInfo, false, poslist, pointlist, salist, linkobj);
                        retlist.Add(retObj);
                    }
                    else if (cadobj.gmObject is gmObjectPointsymbol)
                    {
                        gmObjectPointsymbol objLine = cadobj.gmObject as gmObjectPointsymbol;
                        string internalpointname = objLine.InsertPoint.GetName();

                        string symbolname = objLine.InternalSymbol.GetSymbolName();

                        // Only X and Y of the insert point are passed, together with the symbol
                        // name and PartCount.
                        retObj = exportD11._Instance.addPointObject(objInfo, symbolname, poslist, cadobj.gmObject.PartCount, internalpointname, objLine.InsertPoint.X, objLine.InsertPoint.Y, linkobj);
                        retlist.Add(retObj);
                    }
                    else if (cadobj.gmObject is GmObjectContainer)
                    {
                        // FetchData runs first so that QuantityContainer holds its current entries
                        // when they are copied into the formula list.
                        bool ans = ((GmObjectContainer)cadobj.gmObject).FetchData();

                        retObj = exportD11._Instance.addFormulaList(((GmObjectContainer)cadobj.gmObject).QuantityContainer.ToList());
                        retlist.Add(retObj);
                    }
                }
            }
            return retlist;
        }

        /// <summary>
        /// Computes the 3D areas of the container's top and bottom triangle groups. If either group
        /// is null, both areas are 0, waringMsg is true, and angle ranges are derived from the
        /// Schicht's left and right angles.
        /// </summary>
        private static void SaveDA11_StripeList(gmVolumeObject gmvolume, solsaBex.garvotor_interface_oberbauten3D_schicht volumeschicht, out double upperArea, out double lowerArea, out bool waringMsg)
        {
            waringMsg = false;
            string volName;
            var volume = gmvolume.InternalVolume;
            var container = volume._Container;

            IEnumerable<Triangle> bottom = container.GetTrianglesByQtyType(TriangleGroupQuantityTypes.Bottom, true);
            IEnumerable<Triangle> top = container.GetTrianglesByQtyType(TriangleGroupQuantityTypes.Top, true);

            if (bottom != null && top != null)
            {
                upperArea = top.CalculateArea3D();

                lowerArea = bottom.CalculateArea3D();
            }
            else
            {
                upperArea = 0;
                lowerArea = 0;

                double angleGradBottom = volumeschicht.IF_GetWinkelLinks();
                double angleGradUp = volumeschicht.IF_GetWinkelRechts();

                volName = volume._Name != string.Empty ? volume._Name : volumeschicht.IF_GetName();
                waringMsg = true;
                var rangeList = CreateRanges(angleGradBottom, angleGradUp);
            }
        }

        /// <summary>
        /// Copies the points into a new list, because the IList overload may append a closing point
        /// and must not change the caller's sequence.
        /// </summary>
        private static double GetArea(IEnumerable<valtenia.VectorGeometry.Point> points)
        {
            return GetArea(points.ToList());
        }

        /// <summary>
        /// Throws when the list is null or has fewer than three points. It closes the ring by
        /// appending a copy of the first point; if the old last point sits at a negligible distance
        /// from the first without being exactly equal, that point is removed to avoid a zero-length
        /// edge. This overload changes the list it is given.
        /// </summary>
        private static double GetArea(IList<Point> points)
        {
            if (points == null)
            {
                throw new ArgumentNullException(StringTable.Get(32529));
            }

            if (points.Count <= 2)
            {
                throw new ArgumentException(StringTable.Get(32529));
            }
            if (Point.ExactPointEquality.Equals(points.First(), points.Last()) == false)
            {
                points.Add(new Point(points.First()));
                int index2 = points.Count - 1;
                int index1 = points.Count - 2;
                var lastEdge = new Edge(points[index1], points[index2]);
                if (lastEdge.Length <= double.Epsilon)
                {
                    points.RemoveAt(index1);
                }
            }

            double area = 0;
            // Triangulates the edge ring and sums the 3D area of only those triangles flagged
            // IsCurrentlyUsedTriangle.
            foreach (Triangle tri in solvino.zalroRia.LineOffsetTriangulator.Triangulate(solvino.drareTra.EdgeExtensions.ToEdges(points).ToList()))
            {
                if (tri.IsCurrentlyUsedTriangle == true)
                {
                    area += tri.CalculateArea3D();
                }
            }

            return area;
        }

        /// <summary>
        /// relativ zur Senkrechten
        /// </summary>
        /// <param name="schichtWinkelGradLinks"> [-90°; 90°] </param>
        /// <param name="schichtWinkelGradRechts"> [-90°; 90°] </param>
        private static List<(double angleFrom, double angleTo)> CreateRanges(double schichtWinkelGradLinks, double schichtWinkelGradRechts)
        {
            double diffRange = 1.0d;
            double minAngleGradRight = 90.0d - schichtWinkelGradRechts - diffRange;
            double maxAngleGradRight = 90.0d - schichtWinkelGradRechts + diffRange;
            double minAngleGradLeft = 90.0d - schichtWinkelGradLinks - diffRange;
            double maxAngleGradLeft = 90.0d - schichtWinkelGradLinks + diffRange;

            List<(double angleFrom, double angleTo)> rangeList;
            if (schichtWinkelGradRechts == schichtWinkelGradLinks
                || (schichtWinkelGradRechts > schichtWinkelGradLinks - diffRange && schichtWinkelGradRechts < schichtWinkelGradLinks + diffRange))
            {

                double minAngle = Math.Min(minAngleGradRight, minAngleGradLeft);
                double maxAngle = Math.Max(maxAngleGradRight, maxAngleGradLeft);

                rangeList = new List<(double angleFrom, double angleTo)>()
                {
                    (minAngle, maxAngle)
                };
            }
            else
            {
                rangeList = new List<(double angleFrom, double angleTo)>()
                {
                    (minAngleGradRight, maxAngleGradRight),
                    (minAngleGradLeft, maxAngleGradLeft)
                };
            }

            return rangeList;
        }

        /// <summary>
        /// Builds one AreaStation per axis station, in list order; UseStationFormat has the same
        /// HasAxisLink value for all of them. InternalStationedArea must not be null, which both
        /// callers check before calling.
        /// </summary>
        public static List<AreaStation> getAreaStations(gmWorkObject gmObj)
        {
            List<AreaStation> retlist = new List<AreaStation>();

            foreach (gmStationaryObject statobj in gmObj.gmObject.InternalStationedArea.AxisStationList)
            {
                AreaStation astat = new AreaStation();
                astat.Station = statobj.StationValue;
                astat.Width = statobj.Width;
                astat.UseStationFormat = gmObj.gmObject.InternalStationedArea.HasAxisLink;

                retlist.Add(astat);
            }

            return retlist;
        }

        /// <summary>
        /// Clears poslist and PositionDictionary, converts the visible positions, and then, for
        /// objects with layers, adds the embedded positions of each volume's local triangulation
        /// container. It returns true once any position was added. A null visible list skips the
        /// embedded positions as well.
        /// </summary>
        public static bool saveDA11_CreateLVPos(gmWorkObject cadobj, ref List<lvPosition> poslist)
        {
            bool retflag = false;

            poslist.Clear();
            PositionDictionary.Clear();

            List<CommonDataPosition> poslinqlist = cadobj.GetPositionListVisible();

            if (poslinqlist != null)
            {
                foreach (CommonDataPosition commonpos in poslinqlist)
                {
                    try
                    {
                        lvPosition pos = new lvPosition();
                        pos.oz = commonpos.GetInternalPosition().ValueOZ;
                        pos.thickness = commonpos.Thickness;
                        pos.specificWeight = commonpos.SpecificWeight;
                        pos.witdh = commonpos.Width;
                        pos.unit = commonpos.GetInternalPosition().Einheit.ToString();
                        pos.ShortText = commonpos.GetInternalPosition().Kurztext;
                        pos.userFactor = commonpos.UserFactor;
                        pos.useThickness = false;
                        // useThickness is true only for ByThickness; every other calculation type
                        // leaves it false.
                        if (commonpos.AreaCalculationType == CommonDataPosition.AreaCalculationTypeDef.ByThickness)
                        {
                            pos.useThickness = true;
                        }
                        poslist.Add(pos);
                        // poslist is filled before this Add, so if Add throws on a duplicate key
                        // the position stays in poslist but not in the dictionary, and retflag is
                        // not set for it.
                        PositionDictionary.Add(commonpos, pos);
                        retflag = true;
                    }
                    catch
                    {
                    }
                }

                gmObjectBase gmObject = cadobj.gmObject;

                if (gmObject.LayerMacroObject.LayerList.Count > 0)
                {
                    // Only volumes whose container is a LocalTriangulationContainer contribute.
                    // This loop has no try/catch, so failures reach the caller.
                    foreach (gmVolumeObject superob in gmObject.GetVolumeContainer().volumeObjectList)
                    {
                        if (superob.InternalVolume._Container is gmLayerConnectionLocal.LocalTriangulationContainer)
                        {
                            foreach (CommonDataPositionEmbedded pos in ((gmLayerConnectionLocal.LocalTriangulationContainer)superob.InternalVolume._Container).PositionList.InternalPositionList)
                            {
                                lvPosition pos2 = new lvPosition();
                                pos2.oz = pos.GetInternalPosition().ValueOZ;
                                pos2.thickness = pos.Thickness;
                                pos2.specificWeight = pos.SpecificWeight;
                                pos2.witdh = pos.Width;
                                pos2.unit = pos.GetInternalPosition().Einheit.ToString();
                                pos2.ShortText = pos.GetInternalPosition().Kurztext;
                                pos2.userFactor = pos.UserFactor;
                                pos2.useThickness = false;
                                if (pos.AreaCalculationType == CommonDataPosition.AreaCalculationTypeDef.ByThickness)
                                {
                                    pos2.useThickness = true;
                                }
                                poslist.Add(pos2);
                                PositionDictionary.Add(pos, pos2);
                                retflag = true;
                            }
                        }
                    }
                }
            }
            return retflag;
        }

        /// <summary>
        /// On false the ref lists are left as they were. Otherwise OfType keeps only the
        /// callator.lvPosition items, so three interface items of which one has another type yield
        /// two.
        /// </summary>
        public static bool saveDA11_CreateLVPosVolumenByLayer(garvotor_interface_oberbauten3D_schicht layerdef, ref List<lvPosition> volumeposList, ref List<lvPosition> upperareaposlist, ref List<lvPosition> lowerareaposlist, ref List<lvPosition> averageareaposlist)
        {
            var positions = InterfaceModuleOBERBAUTEN3D._Instance.IF_SaveDA11_CreateLVPos(layerdef,
                out List<garvotor_interface_DA11_lvPosition> volumePos,
                out List<garvotor_interface_DA11_lvPosition> upperAreaPos,
                out List<garvotor_interface_DA11_lvPosition> lowerAreaPos,
                out List<garvotor_interface_DA11_lvPosition> averageAreaPos);

            if (positions == false)
            {
                return false;
            }
            volumeposList = volumePos.OfType<callator.lvPosition>().ToList();
            upperareaposlist = upperAreaPos.OfType<callator.lvPosition>().ToList();
            lowerareaposlist = lowerAreaPos.OfType<callator.lvPosition>().ToList();
            averageareaposlist = averageAreaPos.OfType<callator.lvPosition>().ToList();

            return true;
        }

        /// <summary>
        /// Appends one position with zero thickness and width. The specific weight comes from the
        /// internal position, not from the position's own SpecificWeight. The list is not cleared
        /// first.
        /// </summary>
        public static bool saveDA11_CreateSingleLVPos(torvaRel.CommonDataPosition position, List<lvPosition> poslist)
        {
            if (position == null)
            {
                return false;
            }

            var lvPos = new lvPosition()
            {
                oz = position.GetInternalPosition().ValueOZ,
                thickness = 0,
                specificWeight = position.GetInternalPosition().SpezifischesGewicht,
                witdh = 0,
                unit = position.GetInternalPosition().Einheit.ToString(),
                ShortText = position.GetInternalPosition().Kurztext,
                userFactor = position.UserFactor,
            };
            poslist.Add(lvPos);

            return true;
        }

        /// <summary>
        /// Uses the same edge order and 1-based prefix naming as the triangle loops above, but for
        /// a single TriangleGroup.
        /// </summary>
        private static void saveDA11_CreateTriangleList(TriangleGroup trigroup, string prefix, out List<D11Triangle> d11trilist)
        {
            d11trilist = new List<D11Triangle>();
            System.Collections.ObjectModel.ReadOnlyCollection<valtenia.VectorGeometry.Triangle> trilist = trigroup.Triangles;
            int cnt = 1;
            foreach (Triangle tri in trilist)
            {
                D11Triangle d11tri = new D11Triangle();

                d11tri._len1 = GeoTool.Get().CoordDistance3D(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z, tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
                d11tri._len2 = GeoTool.Get().CoordDistance3D(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z, tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
                d11tri._len3 = GeoTool.Get().CoordDistance3D(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z, tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
                d11tri._triangleName = prefix + cnt.ToString();
                cnt++;

                d11trilist.Add(d11tri);
            }
        }

        /// <summary>
        /// Clears the list, then adds one entry per link whose object exists, with its name,
        /// CalculatedArea, curve and hull points. Links with no object are skipped.
        /// </summary>
        private static void saveDA11_CreateSAList(gmWorkObject cadobj, ref List<subtractArea> salist)
        {
            salist.Clear();

            foreach (gmObjectLink gmlink in cadobj.gmObject.SubtractObjectLinkList)
            {
                if (gmlink.GetObject() != null)
                {

                    subtractArea sa = new subtractArea();
                    sa.Name = gmlink.GetObject().Name;
                    sa.area = gmlink.GetObject().CalculatedArea;
                    try
                    {
                        // If creating the curve throws, cCurve keeps its default and the entry is
                        // still added.
                        sa.cCurve = gmlink.GetObject().GetInternalLine().CommonLineObject.CreateCurve();
                    }
                    catch { }
                    // A missing internal line falls back to a new gmGeometricLine instead of null,
                    // so the point list is built from that object.
                    gmGeometricLine hull = (gmlink.GetObject()?.GetInternalLine()?.CommonLineObject) ?? new gmGeometricLine();
                    sa.pList = SaveDA11_CreatePointList(hull);

                    salist.Add(sa);
                }
            }
        }
        /// <summary>
        /// Returns an empty list for null; otherwise one pointNumber per vertex in order. The
        /// CreatePointNumber overload is picked by the vertex's static type.
        /// </summary>
        public static List<pointNumber> SaveDA11_CreatePointList(torvaRel.CommonDataNamedLine hull)
        {
            if (hull == null)
            {
                return new List<pointNumber>();
            }

            List<pointNumber> pointlist = new List<pointNumber>();
            for (int i = 0; i < hull.VertexList.Count; i++)
            {
                var pn = CreatePointNumber(hull.VertexList[i]);
                pointlist.Add(pn);
            }

            return pointlist;
        }

        /// <summary>
        /// Clears the list first and returns it empty when there is no internal line. An exception
        /// part-way keeps the points added up to that point.
        /// </summary>
        public static void saveDA11_CreatePointList(gmWorkObject cadobj, ref List<pointNumber> pointlist)
        {
            pointlist.Clear();
            try
            {

                gmInternalLine gmdataLine = cadobj.gmObject.GetInternalLine();
                if (gmdataLine == null)
                {
                    return;
                }
                CommonDataNamedLine gmGeoLine = gmdataLine.CommonLineObject;

                for (int i = 0; i < gmGeoLine.VertexList.Count; ++i)
                {
                    var pn = CreatePointNumber(gmGeoLine.VertexList[i]);
                    pointlist.Add(pn);
                }


            }
            catch
            {
            }

            return;

        }

        /// <summary>
        /// Every point is marked valid; its name defaults to empty.
        /// </summary>
        private static pointNumber CreatePointNumber(solsaBex.InterfacePointBase vertex, string name = "")
        {
            var pn = new pointNumber
            {
                PointName = name,
                isValid = pointNumber.typ.valid,
                X = vertex.X,
                Y = vertex.Y,
                Z = vertex.Z
            };

            return pn;
        }
        private static pointNumber CreatePointNumber(solsaBex.InterfacePointNamed vertex)
        {
            return CreatePointNumber(vertex, vertex.Name);

        }

        /// <summary>
        /// Polyline points get empty names. An exception keeps the points gathered so far.
        /// </summary>
        public static void saveDA11_CreatePointList(GeometrieManager.GeoObjectPolyline3D polyline, ref List<pointNumber> pointlist)
        {
            pointlist.Clear();
            try
            {
                for (int i = 0; i < polyline.PL.Count; ++i)
                {
                    pointNumber p1 = CreatePointNumber(polyline.PL[i], string.Empty);
                    pointlist.Add(p1);
                }
            }
            catch { }
        }


        /// <summary>
        /// A non-empty alternativename overrides the object's name; for example, "F1" with
        /// alternative "Anwendung" gives "Anwendung".
        /// </summary>
        private static string getobjname(gmObjectBase gmObject, string alternativename)
        {
            string retstring = gmObject.Name;

            if (alternativename.Length > 0)
            {
                retstring = alternativename;
            }

            return retstring;
        }
    }
}
