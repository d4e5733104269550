using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using sytaTec;
using WelvaNix;
using BralaVel;
using talneRa;
using GeometrieManager;
using caltaBex;
using fennoNor;
using zalroRia;
using Root.Reports;
using zendaZa;
using zendaZa.garvotor_d11Export;
using callator;
using RalleVia;
using solvino;
using talneRa;
using solsaBex;

namespace callator
{
    /// <summary>
    /// Also serves as the DA11 object factory for other modules (the IF_ methods). The constructor
    /// is private, so instances come only from _Instance or PushInstance.
    /// </summary>
    public class exportD11 : garvotor_interface_DA11_classFactory
    {
        /// <summary>
        /// Set through setLineAreaCalcMode and read back through LineAreaCalcMode; no other code in
        /// this class reads it.
        /// </summary>
        lineAreaCalcModes lineAreaCalcMode;
        /// <summary>
        /// intDisplayPrecision and printFormat are kept in step by setPrecision; setting one field
        /// directly leaves the other stale.
        /// </summary>
        public int intDisplayPrecision = 2;
        public int intD11Precision = 3;
        public string printFormat = "0.00";
        public string projectName = "";
        /// <summary>
        /// Guid.Empty means no filter. Both ids are set from the print or export dialogs and read
        /// by IsFilteredByCrit and GetFileName.
        /// </summary>
        public Guid _ktID = System.Guid.Empty, _LocationID = System.Guid.Empty;

        /// <summary>
        /// startExportBRZ_D11 branches on this: BRZ goes to the database export, WEBSERVICE writes
        /// no file, and all other modes open a save dialog.
        /// </summary>
        public generalExportMode GeneralMode = generalExportMode.FILE;

        /// <summary>
        /// In BRZ mode iniExport derives this from mengenTyp; otherwise the options dialog sets it.
        /// startExport refuses D11_79 when 3D lines are present.
        /// </summary>
        public exportREB_Mode REB_Mode = exportREB_Mode.D11_09;

        public exportGAEB_Mode GAEB_Mode = exportGAEB_Mode.X31;
        /// <summary>
        /// Start page for numbering. iniExport and startExport reset PageCounterTool from it,
        /// startExportD12 resets PageCounterD12 from it, and ExportAndCloseAZ passes its page to
        /// the new billing period.
        /// </summary>
        public garvotor_PageLineNumber _StartPageNr = new garvotor_PageLineNumber();

        /// <summary>
        /// Only the BRZ dialog in iniExport changes this; iniExport maps it to REB_Mode and to the
        /// quantity type of clsBRZ.
        /// </summary>
        brzME_Type mengenTyp = brzME_Type.reb09;

        /// <summary>
        /// Passed unchanged to clsX31.WriteX31 when the X31 mode is exported.
        /// </summary>
        public bool IsCTLG = true;

        /// <summary>
        /// only last STLG-Level is exported in D11
        /// </summary>
        private bool _onlyPositionEndSum = true;
        /// <summary>
        /// The setter is private, but iniExport writes the backing field directly from the dialog.
        /// Together with sortD11ByOZ, true makes createGM_DA11Lines write only end sums via
        /// WritePositionSum.
        /// </summary>
        public bool OnlyPositionEndSum
        {

            get { return _onlyPositionEndSum; }
            private set { _onlyPositionEndSum = value; }
        }

        /// <summary>
        /// iniExportOrte sets this to true; iniExport and iniExportLocal set it back to false.
        /// </summary>
        public bool isPlanning = false;
        /// <summary>
        /// Set to the chosen file by startExportBRZ_D11, cleared by iniExportLocal and written to
        /// the log by logExportParameters when not empty.
        /// </summary>
        public string d11FilePath = "";
/// <summary>
/// Writer shared by openExportStream, openExportStreamD12, writeExcelLines, writeDA11Lines,
/// startExportD12 and closeExportStream, so only one such file can be open at a time.
/// startSumExport and startExcel_export use their own local writers.
/// </summary>
System.IO.StreamWriter sw;
/// <summary>
/// Counts line3D objects added by addConnectedCurve2DAreaOr3DLine; ClearAllData resets it, and a
/// value above zero stops startExport in D11_79 mode.
/// </summary>
private int lineCounter3D = 0; 

        /// <summary>
        /// Quantity objects in insertion order; unsorted exports write them in this order, and
        /// sortAllObjectsByName sorts the list in place.
        /// </summary>
        List<mengenObj> listOfObj = new List<mengenObj>();
        /// <summary>
        /// Rebuilt from posDict and sorted at the end of each sortAllObjectsByOZ call; PDF prints
        /// and WritePositionSum read it.
        /// </summary>
        List<lvPositionSort> listPos = new List<lvPositionSort>();
        /// <summary>
        /// Output lines. createGM_DA11Lines refuses to run while this list still holds lines, so it
        /// has to be emptied (ClearAllData) between exports.
        /// </summary>
        List<Datenart11> listD11 = new List<Datenart11>();
        /// <summary>
        /// One lvPositionSort per OZ string, filled by addPosToDict. sortAllObjectsByOZ adds to it
        /// without clearing, so only ClearAllData empties it.
        /// </summary>
        Dictionary<string, lvPositionSort> posDict = new Dictionary<string, lvPositionSort>();

        /// <summary>
        /// Station control entries; startExport writes them through writeFormual23 when the list is
        /// not empty.
        /// </summary>
        List<Formula23PageNumberValue> listD11_Formula23 = new List<Formula23PageNumberValue>();

        /// <summary>
        /// writeDA11Lines adds one per line it writes; iniExportLocal resets it, and
        /// ExportAndCloseAZ treats zero as a failed export.
        /// </summary>
        public int d11RowCounter = 0;       //number of D11 Lines filled in Date
        public bool _OnlyResults = false; //if false Formulas are printed
        /// <summary>
        /// Only openExportStream reads this flag; the D12, CSV and log writers always use code page
        /// 1252.
        /// </summary>
        public bool _IsDOS = false;  //DOS--> Codepage 850 , Windows --> Codepage 1252
        /// <summary>
        /// When true, startExport writes every object without the cost unit/location filter and
        /// without the Formula23 lines.
        /// </summary>
        public bool _IsFilePerObject = false;
        /// <summary>
        /// When true, the page counter moves on after each object, OZ or end sum in the export
        /// loops and in sortKM_Lines.
        /// </summary>
        public bool _IsPagePerObject = false;
        public bool IsLVMengen = false;
        /// <summary>
        /// Copied into the static mengenObj.isVOB at the start of the file/database part of
        /// startExportBRZ_D11.
        /// </summary>
        public bool IsVOB = false;

        /// <summary>
        /// Makes createGM_DA11Lines sort through posDict/listPos, and makes sortKM_Lines order KM
        /// lines by sort string alone.
        /// </summary>
        public bool sortD11ByOZ = false;
        /// <summary>
        /// When true, startExportBRZ_D11 reorders the KM lines with sortKM_Lines before writing.
        /// </summary>
        public bool hasKM_data = false;

        public fileTypeMode fileMode = fileTypeMode.REB;

        public bool hasIndex = false; //flag if Leistungsmodek has a Indexfeld
        /// <summary>
        /// Filled by getMaskArray with one entry per run of equal mask characters; the mask "1122X"
        /// gives [2, 2, 1].
        /// </summary>
        public int[] maskArray; // Array of OZ-Format; length of each Field

        /// <summary>
        /// getMaskArray trims it; while it is empty, testOZ accepts every OZ and returns an empty
        /// padded output.
        /// </summary>
        public string maskString = string.Empty;

        /// <summary>
        /// Set by ExportAndCloseAZ to the next period number when a period is created; GetFileName
        /// puts it into the proposed file name.
        /// </summary>
        private string currentAzNumber = string.Empty;

        public string lastAZName = "";

        public int abrNummerBRZ = 0; //Abrechungsnummer of Projekt, set by BRZ-Export

        /// <summary>
        /// Set when the options dialog is cancelled and reset at the start of iniExport;
        /// createGM_DA11Lines and ExportAndCloseAZ stop while it is true.
        /// </summary>
        public bool userHasCanceled = false;
        /// <summary>
        /// Reset by iniExportLocal; while true, startExportBRZ_D11 shows the error list and stops.
        /// </summary>
        public bool hasCreationErrors = false;

        /// <summary>
        /// While true, the BRZ location export in startExportBRZ_D11 is skipped.
        /// </summary>
        public bool areOrteActual = false;
        /// <summary>
        /// Copied from the options dialog; it enables the period creation in ExportAndCloseAZ and
        /// is required for isLineNumberByOZ.
        /// </summary>
        private bool createAZ = false;

        /// <summary>
        /// Highest numeric suffix in use for generated location ids. fillOrteID increments it
        /// before each use, while createFormula91 uses the current value without incrementing.
        /// </summary>
        public int NextGM_ortID = 0;
        public string HeaderText = string.Empty;

        /// <summary>
        /// createExelList creates or clears it, calls addExeldata on each object and then sorts it;
        /// startExcel_export writes one row per entry.
        /// </summary>
        private List<exelExport> exelSortList;

        /// <summary>
        /// WritePositionSum saves this value before its first pass and puts it back afterwards.
        /// </summary>
        public int lastPageNumber;
        /// <summary>
        /// Set by testAndSetNewPageNumber when the first KM line without a page number arrives;
        /// ClearAllData does not reset it.
        /// </summary>
        private bool haveKM_ObjectsStarted;

        /// <summary>
        /// Start and end are preset so that the first date passed to testDate replaces both.
        /// endTime becomes the end of a new period in ExportAndCloseAZ; setEndDate overrides it.
        /// </summary>
        DateTime startTime = new System.DateTime(2100, 1, 1);
        DateTime endTime = new System.DateTime(2000, 1, 1);

        /// <summary>
        /// Private, so all construction goes through _Instance and the push/pop methods.
        /// </summary>
        private exportD11()
        {
        }

        /// <summary>
        /// Earlier current instances saved by PushInstance and restored by PopInstance.
        /// </summary>
        private static readonly Stack<exportD11> _instances = new Stack<exportD11>();

        /// <summary>
        /// Current instance; created lazily by _Instance.
        /// </summary>
        private static exportD11 _instance = null;

        /// <summary>
        /// Static, so a setD11Precision call on any instance changes the format for every instance;
        /// formatedStr reads it. The default has three fixed decimals and no optional ones.
        /// </summary>
        public static string d11Format = "{0:0.000}";

        // Formula column of 3D line and point lines, and the separator inside their comments
        public const string PLACEHOLDER_FOR_PAGENUMBER = "00";
        public const string GARVOTOR_COMMENT_SEPERATOR = ":";

        // Pieces of the simple formulas written by 021's parameter objects (Parameter_Bulge):
        // no marker before a product, a factor sign, and a factor sign that doubles the next value
        // (both slope faces of a voute).
        public const string NICHTFREI = "";
        public const string TIMES = "*";
        public const string TIMES2 = "*2*";

        /// <summary>
        /// Read-only view of createAZ, which only iniExport sets from the options dialog.
        /// </summary>
        public bool IsCreateAZ
        {
            get { return createAZ; }
        }

        public void setLineAreaCalcMode(lineAreaCalcModes externCalcMode)
        {
            lineAreaCalcMode = externCalcMode;
        }

        /// <summary>
        /// False while no billing period is created; otherwise it depends on ozLineRowTools.
        /// ExportAndCloseAZ logs export parameters only when true.
        /// </summary>
        public bool isLineNumberByOZ
        {
            get
            {
                if (createAZ == false)
                    return false;

                return ozLineRowTools.hasOzLineRows();
            }
        }


        public bool hasOzLineRows
        {
            get
            {
                return ozLineRowTools.hasOzLineRows();

            }

        }


        /// <summary>
        /// Reads fileMode from _Instance rather than this; false for a BRZ free export and for the
        /// iTwoOE and ONRE file modes, true otherwise.
        /// </summary>
        public bool SplitLine
        {
            get
            {

                if (isBRZ_Free || ((_Instance.fileMode == fileTypeMode.iTwoOE) || (_Instance.fileMode == fileTypeMode.ONRE)))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// True only in BRZ mode while clsBRZ is not in REB mode; in every other general mode it is
        /// false.
        /// </summary>
        public bool isBRZ_Free
        {
            get
            {
                if (GeneralMode != generalExportMode.BRZ)
                {
                    return false;
                }
                else
                {
                    if (clsBRZ._Instance.IsREB)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// True when at least one D11 line has been created.
        /// </summary>
        public bool hasExportLines
        {
            get
            {
                if (listD11.Count > 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// The setter swaps the whole object list; posDict and listPos are not rebuilt.
        /// </summary>
        public List<mengenObj> _ListOfObj
        {
            get { return listOfObj; }
            set { listOfObj = value; }
        }

        public string CurrentzAZ
        {
            get { return currentAzNumber; }
            set { currentAzNumber = value; }
        }

        public List<exelExport> _ExelSortList
        {
            get { return exelSortList; }
            set { exelSortList = value; }
        }

        public List<Datenart11> ListD11
        {
            get { return listD11; }
        }

        public List<Formula23PageNumberValue> ListD11_Formula23
        {
            get { return listD11_Formula23; }
            set { listD11_Formula23 = value; }
        }

        public Dictionary<string, lvPositionSort> PosDict
        {
            get { return posDict; }
            set { posDict = value; }
        }

        /// <summary>
        /// Creates the instance on first use and registers it with InterfaceModuleDA11 at that
        /// moment only; instances installed by PushInstance are not registered here.
        /// </summary>
        public static exportD11 _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new exportD11();
                    InterfaceModuleDA11._Instance = _instance;
                }
                return _instance;
            }
        }

        /// <summary>
        /// Groups the containers by their QTO rule so that createPrintBuffer can handle one rule at
        /// a time; containers in one list share the same rule object as key.
        /// </summary>
        public bool createContainerDictonary(List<zalroRia.IVolumeObjectStorageItemContainer> qtoContainers, out Dictionary<ComponentQtoRule, List<BasicVolumeObjectStorageItemContainer>> groupDict)
        {
            // The out dictionary is new on each call, so an empty input gives an empty dictionary.
            groupDict = new Dictionary<ComponentQtoRule, List<BasicVolumeObjectStorageItemContainer>>();
            ComponentQtoRule actualQtoRule = null;
            BasicVolumeObjectStorageItemContainer actContainer = null;
            foreach (IVolumeObjectStorageItemContainer qtoContainer in qtoContainers)
            {
                // The cast requires every container to be a BasicVolumeObjectStorageItemContainer;
                // any other implementation throws InvalidCastException.
                actContainer = (BasicVolumeObjectStorageItemContainer)qtoContainer;

                // Containers without a rule are left out of the dictionary.
                if (actContainer.QtoRule != null)
                {
                    actualQtoRule = ((BasicVolumeObjectStorageItemContainer)qtoContainer).QtoRule;
                    if (groupDict.ContainsKey(actualQtoRule))
                    {
                        groupDict[actualQtoRule].Add(actContainer);
                    }
                    else
                    {
                        List<BasicVolumeObjectStorageItemContainer> newList = new List<BasicVolumeObjectStorageItemContainer>();
                        newList.Add(actContainer);
                        groupDict.Add(actualQtoRule, newList);
                    }
                }

            }


            // Always true; the result carries no failure information.
            return true;
        }

        /// <summary>
        /// Replaces a component formula of the form
        /// "&lt;name&gt;&lt;operators&gt;|&lt;attribute&gt;" by the attribute value of the first 3D
        /// volume in the container whose component type matches the name, formatted with three
        /// decimals.
        /// </summary>
        private string replaceVarByComponentType(string formulaStr, BasicVolumeObjectStorageItemContainer actContainer, out bool hasError)
        {

            hasError = false;
            string LV_IDStr = "";
            string myFormula = "";
            string firstStuffFormulaStr = "";

            char[] charray0 = new char[] { '$', '|' };

            // Splitting on '$' and '|' and dropping empty pieces turns "K1|Length" into "K1" and
            // "Length".
            string[] myStringArr00 = formulaStr.Split(charray0, StringSplitOptions.RemoveEmptyEntries);

            // Anything other than exactly two pieces is an error and yields an empty string.
            if (myStringArr00.Length != 2)
            {
                hasError = true;
                return "";
            }

            firstStuffFormulaStr = myStringArr00[0];
            myFormula = myStringArr00[1];

            //create the LV_ID
            char[] charray = new char[] { '+', '-', '*', '/', '(', ')', '=' };
            // The name is the text before the first operator or parenthesis, so "K1+2" and "K1"
            // both give "K1".
            string[] myStringArr = firstStuffFormulaStr.Split(charray);

            if (myStringArr.Count() > 0)
                LV_IDStr = myStringArr[0];

            // The component type is found by name; an unknown name falls through to the error at
            // the end.
            solvino.zalroRia.garvotor_ComponentType ct = solvino.garvotor_ComponentTypes._Instance.GetTypeByName(LV_IDStr);
            if (ct != null)
            {

                VolumeObject3D v3d = null;

                // Only the first item whose component type GUID equals the looked-up type is used;
                // later matches are ignored.
                foreach (VolumeObject3DStorageItem item in actContainer.Values)
                {

                    if (item.ComponentType != null)
                    {
                        Guid LocalGuid = item.ComponentType.GetID().GetGUID();

                        if (LocalGuid.Equals(ct.GetID().GetGUID()))
                        {
                            v3d = item.VolumeObject3D;
                            break;

                        }

                    }
                }

                if (v3d != null)
                {
                    // The attribute name is built by putting "GM_3DVolume" in front of the part
                    // after the separator, so "Length" is read as "GM_3DVolumeLength".
                    myFormula = "GM_3DVolume" + myFormula;

                    double attributeValue = v3d.getValueFromAttrib(myFormula);
                    return garvotorFormat.format(attributeValue, 3);
                }


            }

            // A missing type or a missing matching item both end here: an error entry, hasError
            // set and the unchanged formula returned.
            GARVOTOR_errorList._Instance.addError("Fehler in Komponenten-Formel Export;  Der Objekttyp mit den LV_ID :" + LV_IDStr + " wurde auf Variblock " + actContainer.Name + "  nicht gefunden");
            hasError = true;
            return formulaStr;
        }


        /// <summary>
        /// Builds one printBuffer per OZ from the grouped containers. Rules with CombineGroups
        /// evaluate their formulas over all items of the group under the label "Kanalisation";
        /// other rules evaluate per container under the container name. Always returns true.
        /// </summary>
        public bool createPrintBuffer(Dictionary<ComponentQtoRule, List<BasicVolumeObjectStorageItemContainer>> groupDict, out Dictionary<string, printBuffer> linkDict)
        {

            linkDict = new Dictionary<string, printBuffer>();

            printBuffer locBuffer;

            string locFormula = null;
            string locF;


            string locValue = "";


            formulaObj locMO = null;


            foreach (ComponentQtoRule key in groupDict.Keys)
            {

                // Combined rules first collect the formula objects of the whole group, then add
                // one evaluated item per formula and per 3D item.
                if (key.CombineGroups)
                {
                    List<mengenObj> printList;

                    // D11_ExportGroupLen builds the quantity objects of the whole group in
                    // printList.
                    TC_QTO_VolumeObjects.D11_ExportGroupLen(groupDict[key].Cast<IVolumeObjectStorageItemContainer>().ToList(), out printList);

                    string actOZ = "";
                    string locComment = "";

                    //Distribute to Print-Items
                    foreach (mengenObj mo in printList)
                    {
                        // Only formulaObj and formulaObjF00 entries are distributed; other objects
                        // in printList are not put into any buffer.
                        if (mo is formulaObj | mo is formulaObjF00)
                        {
                            // The buffer key is the OZ of the first direct position of the object.
                            actOZ = mo.LvPosListDirect[0].IF_GetOZ();
                            if (mo is formulaObj)
                            {
                                locComment = ((formulaObj)mo).D11Comment.commentText;

                            }
                            else
                            {
                                locComment = ((formulaObjF00)mo).D11Comment.commentText;
                            }

                            if (linkDict.ContainsKey(actOZ))
                            {

                                locBuffer = linkDict[actOZ];
                            }
                            else
                            {
                                // A new buffer takes the comment of the first object with that OZ;
                                // later objects with the same OZ keep that first comment.
                                locBuffer = new printBuffer("Kanalisation", locComment);
                                linkDict.Add(actOZ, locBuffer);
                            }

                            locBuffer.addMoItem(mo);
                        }
                    }

                    // An exception ends the formula loop of this rule; buffers filled so far stay
                    // in linkDict and the next rule is processed.
                    try
                    {

                        //Krude Regel entspricht : CCTV=GM_3DLength+GM_3DInspectionLength 

                        foreach (formulaQTO locQTOq in key.Formulas)
                        {

                            // Formulas containing "CCTV" are resolved against the component types
                            // of the first container before evaluation; with an empty group the
                            // formula is used as written.
                            if (locQTOq.Formula.Contains("CCTV"))
                            {
                                if ((groupDict[key].Count > 0))
                                {
                                    BasicVolumeObjectStorageItemContainer cp = groupDict[key][0];

                                    bool error;
                                    locF = replaceVarByComponentType(locQTOq.Formula, cp, out error);
                                    // A formula whose component type cannot be resolved is skipped
                                    // for the whole group.
                                    if (error)
                                        continue;
                                }
                                else
                                {
                                    locF = locQTOq.Formula;
                                }
                            }
                            else
                            {
                                locF = locQTOq.Formula;
                            }


                            // All 3D items of every container in the group are evaluated with the
                            // same formula.
                            List<VolumeObject3DStorageItem> actualObjList = groupDict[key].SelectMany((BasicVolumeObjectStorageItemContainer c) => { return c.Values; }).ToList();

                            foreach (VolumeObject3DStorageItem item3D in actualObjList)
                            {

                                if (ComponentQTO_Tools.createFormula91(locF, item3D.VolumeObject3D, out locValue, out locFormula))
                                {
                                    // The value text becomes "Anzahl <value>*<container count>",
                                    // e.g. "Anzahl 12.5*3" for value 12.5 and three containers.
                                    locValue = "Anzahl " + locValue + "*" + groupDict[key].Count.ToString();
                                    locMO = new formulaObj(locQTOq.OZ, "Kanalisation", locQTOq.Comment, locValue, null);




                                    if (linkDict.ContainsKey(locQTOq.OZ))
                                    {

                                        locBuffer = linkDict[locQTOq.OZ];
                                    }
                                    else
                                    {
                                        locBuffer = new printBuffer("Kanalisation", locQTOq.Comment);
                                        linkDict.Add(locQTOq.OZ, locBuffer);
                                    }

                                    // The item is labelled "Kanalisation-<comment>" and carries
                                    // the raw rule formula, the value text, the unit and the
                                    // result of the formula object.
                                    locBuffer.addItem("Kanalisation-" + locQTOq.Comment, locQTOq.Formula, locValue, locQTOq.Unit, locMO.getResult());
                                }
                                else
                                {
                                    GARVOTOR_errorList._Instance.addError(locQTOq.Comment + " Formel kann nicht ausgewertet werden. " + locF);

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                else
                {
                    // Non-combined rules: every container with a rule evaluates its own rule's
                    // formulas for each of its 3D items.
                    foreach (List<BasicVolumeObjectStorageItemContainer> cpList in groupDict.Values)
                    {

                        foreach (BasicVolumeObjectStorageItemContainer cp in cpList)
                        {
                            if (cp.QtoRule != null)
                            {
                                foreach (formulaQTO locQTOq in cp.QtoRule.Formulas)
                                {
                                    foreach (VolumeObject3DStorageItem item3D in cp.Values.ToList())
                                    {
                                        if (ComponentQTO_Tools.createFormula91(locQTOq.Formula, item3D.VolumeObject3D, out locValue, out locFormula))
                                        {

                                            locMO = new formulaObj(locQTOq.OZ, cp.Name, locQTOq.Comment, locValue, null);

                                            if (linkDict.ContainsKey(locQTOq.OZ))
                                            {

                                                locBuffer = linkDict[locQTOq.OZ];
                                            }
                                            else
                                            {
                                                locBuffer = new printBuffer(cp.Name, locQTOq.Comment);
                                                linkDict.Add(locQTOq.OZ, locBuffer);
                                            }

                                            // The item label is "<container name>\<comment>", so
                                            // items from different containers under the same OZ
                                            // stay apart.
                                            locBuffer.addItem(cp.Name + @"\" + locQTOq.Comment, locQTOq.Formula, locValue, locQTOq.Unit, locMO.getResult());
                                        }
                                        else
                                        {

                                            // A formula that cannot be evaluated for an item is
                                            // reported, and the loop continues with the next item.
                                            GARVOTOR_errorList._Instance.addError(locQTOq.Comment + " Formel kann nicht ausgewertet werden. " + locQTOq.Formula);
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Seitennummer wird geprüft und ggf. neu gesetzt
        /// </summary>
        /// <param name="mO">Objekt mit Seitennummer</param>
        public void testAndSetNewPageNumber(Datenart11 mO)
        {
            // Lines that already have a page number keep it until the first KM line without a page
            // number has been seen; from then on every KM line gets a fresh page number from
            // PageCounterTool. Non-KM lines are never changed.
            if (mO.pageNumber != string.Empty)
                if (!haveKM_ObjectsStarted)
                    return;

            if (!mO.isKmLine)
                return;

            if (mO.pageNumber == string.Empty)
                if (!haveKM_ObjectsStarted)
                    haveKM_ObjectsStarted = true;



            // Once the start flag is set, the page number comes from the OZ of the line and the
            // row number is refreshed to match it.
            if (haveKM_ObjectsStarted)
            {
                mO.pageNumber = PageCounterTool._Instance.GetPageNumber(mO.position.oz);
                mO.RefreshRowNumber();
            }
        }

        /// <summary>
        /// Office id of the trade in the billing texts (named by 006); the id is not part of the project, so it is empty.
        /// </summary>
        public static string GM112ZAmtID = string.Empty;

        /// <summary>
        /// Uses the shared static d11Format and the current culture, so with "{0:0.000####}" the
        /// value 2.5 gives "2.500".
        /// </summary>
        public static string formatedStr(double value)
        {
            return string.Format(d11Format, value);
        }

        /// <summary>
        /// Checks an OZ against maskArray and builds its padded output form. With mask [2, 2, 1]
        /// and an index field, "1.2.3" gives " 1 23" padded to nine characters; "1.2" is also
        /// accepted because the index level may be left out. Returns false and adds an error entry
        /// on any mismatch.
        /// </summary>
        public bool testOZ(string posNumber, string objectName, out string posNumberOutput)
        {
            bool hasMinus;
            posNumberOutput = "";
            // Minimum output width; shorter outputs are padded on the right to this width.
            int MinID = 9;
            //no mask
            if (this.maskString == "")
                return true;

            
            // A missing OZ is reported with the object name and rejected.
            if (posNumber == null)
            {
                _Instance.addError(lng.getOzasnNotexisting(), objectName);
                return false;
            }

            // The levels of the OZ are separated by dots; each piece is checked against one mask
            // entry.
            string[] posNumArray = posNumber.Split('.');

            //test for minus Flag
            if (_Instance.hasIndex && (maskArray.Length == posNumArray.Length))
            {
                // With an index field and a full set of levels, the last level has to be a single
                // character; any other length is rejected.
                int tailLen = posNumArray[posNumArray.Length - 1].Length;

                if (_Instance.hasIndex && (tailLen == 1))
                    hasMinus = true;
                else
                {
                    _Instance.addError(lng.getOZ() + posNumber + (lng.getNotFitsMask()) + maskString + "!", objectName);
                    return false;
                }


            }
            else
                hasMinus = false;

            //two way to find 
            bool isMaskArrayOK = false;

            // The level count has to equal the mask length, or be one less when the mask has an
            // index field and the last level was not given.
            if (maskArray.Length == posNumArray.Length)
                isMaskArrayOK = true;
            else if ((_Instance.hasIndex) && ((maskArray.Length - 1) == posNumArray.Length) && (!hasMinus))
                    isMaskArrayOK = true;
       
            if (!isMaskArrayOK)
            {
                _Instance.addError(lng.getOzNotFitsMask() + posNumber + lng.getNotFitsMask() + maskString, objectName);
                return false;
            }


            //test
            for (int i = 0; i < posNumArray.Length; ++i)
            {
                // A level longer than its mask entry is rejected; the error names the level
                // counted from one.
                if (posNumArray[i].Length  > maskArray[i])
                {
                    int iCounter = i + 1;
                    _Instance.addError(lng.getOZ() + posNumber + " in Ebene " + iCounter.ToString() + lng.getNotFitsMask() + maskString, objectName);
                    return false;
                    
                }

            }

            //create New norm string
            for (int i = 0; i < posNumArray.Length; ++i)
            {
                // Each level is trimmed and padded on the left to its mask width, so "1" in a
                // two-character level becomes " 1".
                posNumberOutput += posNumArray[i].Trim().PadLeft(maskArray[i], ' ');
            }

            //we are not sure if we are export-mode; so we test GAEB
            int minOzLength = 9; //if UK is in LV

            // The maximum output width is 9, or 14 for the X31 mode, BRZ mode and the Excel file
            // mode.
            if ((GAEB_Mode == exportGAEB_Mode.X31) || (GeneralMode == generalExportMode.BRZ) || (fileMode == fileTypeMode.EXCEL) )
                minOzLength = 14;


            // A padded output longer than the maximum width is rejected even when every level fits
            // the mask.
            if (posNumberOutput.Length > minOzLength) //Maske ist mehr als LeistungsModekstellen
            {

                _Instance.addError(lng.getOZ() + posNumber + " : ungltig! Die konfigurierte OZ-Maske " + lng.getOzwithNum() + maskString.Length.ToString() + lng.getOzwithMoreNum(), objectName);
                return false;
            }



            if (posNumberOutput.Length < MinID)
            {
                // Outputs shorter than nine characters are padded with spaces on the right.
                posNumberOutput = posNumberOutput.PadRight(MinID, ' ');
            }

            return true;
        }

        /// <summary>
        /// Parses maskString into maskArray and sets hasIndex. The first pass counts changes
        /// between neighbouring characters to size the array, the second pass stores the length of
        /// each run; "AABBBCC" gives [2, 3, 2].
        /// </summary>
        public void getMaskArray()
        {
            int seperatorCounter = 0;
            int charCounter = 0;
            int preCounter = 0;
            string preChar = "";


            //reset
            if (maskString == "")
            {
                // An empty mask gives an empty array, and hasIndex keeps its previous value.
                maskArray = new int[0];
                return;
            }


            // Trimming writes back to the field, so leading or trailing spaces never count as a
            // level.
            maskString = maskString.Trim();


            //count
            for (int i = 0; i < maskString.Length; ++i)
            {
                // Each position whose character differs from the one before starts a new level.
                if (i > 0)
                {
                    if (maskString.Substring(i, 1) != preChar)
                    {
                        ++seperatorCounter;
                    }

                }
                preChar = maskString.Substring(i, 1);
            }





            //Fill Array
            _Instance.hasIndex = false;
            // hasIndex is reset before the second pass, so only an 'X' in the current mask sets
            // it.
            maskArray = new int[seperatorCounter + 1];

            for (int i = 0; i < maskString.Length; ++i)
            {
                if (i > 0)
                {
                    if (maskString.Substring(i, 1) != preChar)
                    {
                        // The run that just ended has the length i - preCounter; preCounter then
                        // moves to the start of the new run.
                        this.maskArray[charCounter] = i - preCounter;
                        ++charCounter;
                        preCounter = i;
                    }

                }
                preChar = maskString.Substring(i, 1);

                // An 'X' or 'x' anywhere in the mask marks an index field.
                if (preChar.ToUpper().CompareTo("X") == 0)
                {
                    _Instance.hasIndex = true;
                }

            }
            // The last run has no following change, so its length is taken from the end of the
            // mask.
            this.maskArray[seperatorCounter] = maskString.Length - preCounter;
        }

        /// <summary>
        /// Gives every object without a BRZ id a location id: the name of its location if it has
        /// one, otherwise a generated id with the next free number.
        /// </summary>
        public void fillOrteID()
        {
            // NextGM_ortID starts at the highest number already used, so generated ids continue
            // after existing ones.
            iniOrteID();
            foreach (mengenObj a in this.listOfObj)
            {
                if (!a.cLink.HasBrzID())
                {

                    // A missing location gives an empty name, which leads to a generated id below.
                    string locName = Garvotor_Locations.Instance.GetLocationByID(a.cLink.IF_GetLocationID())?.Name ?? "";
                    

                    a.cLink.BrzOrtID = locName;


                    if (string.IsNullOrWhiteSpace(locName))
                    {

                        // Incremented before use: after a highest existing id "F12" the first
                        // generated id is number 13.
                        NextGM_ortID++;

                        // Areas get the prefix "F", lines and line3D objects "S", triangle areas
                        // "F", and all other objects "P".
                        if (a is areaOrLine)
                        {
                            if (a.IsArea)
                            {
                                a.cLink.BrzOrtID = "F" + NextGM_ortID.ToString();
                            }
                            else
                            {
                                a.cLink.BrzOrtID = "S" + NextGM_ortID.ToString();
                            }

                        }
                        else if (a is triangleArea)
                        {
                            a.cLink.BrzOrtID = "F" + NextGM_ortID.ToString();

                        }
                        else if (a is line3D)
                        {
                            a.cLink.BrzOrtID = "S" + NextGM_ortID.ToString();
                        }
                        else
                        {
                            a.cLink.BrzOrtID = "P" + NextGM_ortID.ToString();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Finds the highest number behind the first character of the existing BRZ ids and stores
        /// it in NextGM_ortID.
        /// </summary>
        private void iniOrteID()
        {
            int ortCounter = 0;
            int tempCounter = 0; //STandard: number is continuing if no number is given in Objectname
            foreach (mengenObj a in this.listOfObj)
            {
                if (a.cLink.HasBrzID())
                {
                    // The id "F12" gives 12; a suffix that is not a number makes TryParse yield 0,
                    // which never raises the maximum.
                    bool flagIsNum = int.TryParse(a.cLink.FormattedBrzOrtID.Substring(1), out tempCounter);

                    if (tempCounter > ortCounter)
                        ortCounter = tempCounter;
                }

            }

            NextGM_ortID = ortCounter;
        }

        /// <summary>
        /// Builds printFormat with the given number of decimals: 2 gives "0.00" and 3 gives
        /// "0.000".
        /// </summary>
        public void setPrecision(int printPrecision)
        {
            intDisplayPrecision = printPrecision;
            printFormat = "0.";
            printFormat = printFormat.PadRight(2 + printPrecision, '0');
        }
        /// <summary>
        /// The D11 format has intD11Precision fixed decimals followed by four optional ones. For
        /// precision 3 this gives "{0:0.000####}", so 1.5 prints as 1.500 and 1.23456 as 1.23456.
        /// </summary>
        public void setD11Precision()
        {
            d11Format = "{0:0.";
            // Appends intD11Precision zeros after "{0:0.", so precision 3 gives "{0:0.000" before
            // the optional digits are added.
            d11Format = d11Format.PadRight(d11Format.Length + intD11Precision, '0');


            d11Format += "####}";
        }


        public lineAreaCalcModes LineAreaCalcMode
        {
            get { return this.lineAreaCalcMode; }

        }



        /// <summary>
        /// add an PointObject with aditionall Informations to the exportList
        /// </summary>
        /// <param name="gmObjectInfo">Gemotrieobjekt mit Stichworten</param>
        /// <param name="pointType">UserText</param>
        /// <param name="LvPosList">List of LV-OZ</param>
        public void addPointObject(GmObjectInfo gmObjectInfo, string pointType, List<lvPosition> LvPosList)
        {
            // The Guid.Empty argument selects the overload with a ktID, so the point is added with
            // factor 1 and no coupling link.
            addPointObject(gmObjectInfo, pointType, LvPosList, Guid.Empty);
        }
        /// <summary>
        /// add an PointObject with aditionall Informations to the exportList
        /// </summary>
        /// <param name="gmObjectInfo">Gemotrieobjekt mit Stichworten</param>
        /// <param name="pointType">UserText</param>
        /// <param name="LvPosList">List of LV-OZ</param>
        public pointObject addPointObject(GmObjectInfo gmObjectInfo, string pointType, List<lvPosition> LvPosList, Guid ktID, double factor, clsCalculationLink cLink = null)
        {
            // The point number stays empty and both coordinates stay 0.
            string punktnummer = "";
            double rechtsWert = 0;
            double hochWert = 0;
            return addPointObject(gmObjectInfo, pointType, LvPosList, factor, punktnummer, rechtsWert, hochWert, cLink);
        }

        /// <summary>
        /// add an PointObject with aditionall Informations to the exportList
        /// </summary>
        /// <param name="gmObjectInfo">Gemotrieobjekt mit Stichworten</param>
        /// <param name="pointType">UserText</param>
        /// <param name="LvPosList">List of LV-OZ</param>
        /// <param name="factor">Mengenmultiplikator</param>
        /// <param name="punktnummer">Nunmmer des Punktes</param>
        /// <param name="rechtsWert">Rechtswert</param>
        /// <param name="hochWert">Hochwert</param>
        public pointObject addPointObject(GmObjectInfo gmObjectInfo, string pointType, List<lvPosition> LvPosList,
            double factor, string punktnummer, double rechtsWert, double hochWert, clsCalculationLink cLink = null)
        {
            // Builds the point object, sets the sum value of each of its positions and appends it
            // to listOfObj.
            pointObject po = new pointObject();
            po.ObjectName = gmObjectInfo.ObjectName;
            po.SecondName = gmObjectInfo.SecondName;
            po.plotName = gmObjectInfo.PlotName;
            po.StationInfo = gmObjectInfo.StationInfo;
            po.UserComment = gmObjectInfo.UserComment;

            po.pointType = pointType;
            po.LvPosListDirect = LvPosList;
            po.factor = factor;

            po.cLink = cLink;

            po.rechtsWert = rechtsWert;
            po.hochWert = hochWert;
            po.punktnummer = punktnummer;
            po.IsArea = false;
            po.GeomTyp = GeomTypes.point;

            // The sum value of each position is set here, so later sums and prints read it from
            // the position.
            foreach (lvPosition pos in po.LvPosListDirect)
            {
                //set Posvalue

                if (pos.hasUserFactorAsFormula())
                {
                    // A formula user factor gives the value of the formula alone; the factor
                    // argument is not applied in this case.
                    pos.posSumValue = pos.getUserFactorAsValue();
                }
                else
                {
                    double locVal;
                    // A numeric user factor is multiplied by factor ("2" with factor 3 gives 6);
                    // otherwise the factor alone is used.
                    if (double.TryParse(pos.userFactor, out locVal))
                        pos.posSumValue = locVal * factor;
                    else
                        pos.posSumValue = factor;
                }
            }

            listOfObj.Add(po);

            return po;
        }


        /// <summary>
        /// add an PointObject with aditionall Informations to the exportList
        /// </summary>
        /// <param name="gmObjectInfo">Gemotrieobjekt mit Stichworten</param>
        /// <param name="pointType">UserText</param>
        /// <param name="LvPosList">List of LV-OZ</param>
        public pointObject addPointObject(GmObjectInfo gmObjectInfo, string pointType, List<lvPosition> LvPosList, Guid ktID)
        {
            // Factor 1, no point number, zero coordinates and no link; the ktID argument is not
            // stored.
            return addPointObject(gmObjectInfo, pointType, LvPosList, 1, "", 0, 0, null);
        }



        /// <summary>
        /// Sorts in place using the comparison of mengenObj.
        /// </summary>
        private void sortAllObjectsByName(List<mengenObj> printList)
        {
            printList.Sort();
        }

        /// <summary>
        /// Registers every position of every object in posDict and rebuilds listPos sorted. With
        /// addObjects true each entry also collects the objects that use its OZ.
        /// </summary>
        public void sortAllObjectsByOZ(List<mengenObj> printList, bool addObjects)
        {

            foreach (mengenObj mo in printList)
            {

                if (mo is volumeObjectLayer)
                {
                    volumeObjectLayer layer = (volumeObjectLayer)mo;


                    // The main position of a volume layer is registered before its lists, so its
                    // geometry type decides a new entry first.
                    if (layer.mainPos != null)
                    {
                        addPosToDict(mo, layer.mainPos, addObjects);
                    }

                    //alle LVPositionen mit Darstellungstyp versehen
                    volumeObjectLayer vol = (volumeObjectLayer)mo;
                    // Each list of a volume layer stamps its geometry type on the positions before
                    // they are registered, which is what the type check in addPosToDict compares.
                    foreach (lvPosition pos in vol.LvPosListVolume)
                    {
                        pos.myGeomType = geomType.Volume;
                        addPosToDict(mo, pos, addObjects);
                    }

                    foreach (lvPosition pos in vol.LvPosListUpper)
                    {
                        pos.myGeomType = geomType.TopArea;
                        addPosToDict(mo, pos, addObjects);
                    }

                    foreach (lvPosition pos in vol.LvPosListLower)
                    {
                        pos.myGeomType = geomType.BaseArea;
                        addPosToDict(mo, pos, addObjects);
                    }

                    foreach (lvPosition pos in vol.LvPosListAverageArea)
                    {
                        pos.myGeomType = geomType.AverageArea;
                        addPosToDict(mo, pos, addObjects);
                    }
                }
                else
                {
                    // Other objects register their direct positions; objects without any position
                    // are reported instead.
                    if (mo.LvPosListDirect.Count > 0)
                    {
                        for (int i = 0; i < mo.LvPosListDirect.Count; i++)
                        {
                            addPosToDict(mo, mo.LvPosListDirect[i], addObjects);
                        }
                    }
                    else
                    {
                        addError("no LV_Position found for: " + mo.ObjectName, mo.ObjectName);
                    }
                }
            }

            // listPos holds every entry of posDict, including entries from earlier calls, since
            // the dictionary is not cleared here.
            listPos = posDict.Values.ToList();
            listPos.Sort();



        }

        /// <summary>
        /// Adds or updates the posDict entry for the OZ of lvPos. Without addObjects an existing
        /// entry is left unchanged.
        /// </summary>
        private void addPosToDict(mengenObj mO, lvPosition lvPos, bool addObjects)
        {
            string locKey = lvPos.oz;
            if (posDict.ContainsKey(locKey))
            {
                if (addObjects)
                {
                    posDict[locKey].listOfObj.Add(mO);

                    lvPositionSort locPosInDict = posDict[locKey];
                    // An entry with a known type conflicts with a position of another known type,
                    // unless both are top or base areas; a conflict is reported as a duplicate
                    // position but the object is still added.
                    if (!(locPosInDict.myType == geomType.Undefined))
                    {
                        if (!(locPosInDict.myType == lvPos.myGeomType) && !(lvPos.myGeomType == geomType.Undefined))
                        {
                            if (!bothofAreaType(lvPos, locPosInDict))
                            {
                                GARVOTOR_errorList._Instance.addError("PosNr doppelt: Existierende Position " + lvPos.oz + " mit Dartstelungstyp: " + posDict[locKey].myType.ToString() + " != " + lvPos.myGeomType.ToString());
                            }
                        }
                    }


                    // An entry created from an untyped position takes the type of the first typed
                    // position that follows.
                    if (posDict[locKey].myType == geomType.Undefined)
                    {
                        posDict[locKey].myType = lvPos.myGeomType;
                    }

                    // The object list of the entry is re-sorted after each addition.
                    posDict[locKey].listOfObj.Sort();
                }
            }
            else
            {
                // A new entry copies text, unit, thickness, width, weight, factor and type from
                // the first position seen for this OZ; later positions with the same OZ do not
                // change these values.
                lvPositionSort locPosSort = new lvPositionSort();
                locPosSort.OZ = lvPos.oz;
                locPosSort.shortText = lvPos.ShortText;
                locPosSort.unit = lvPos.unit;
                locPosSort.thickness = lvPos.thickness;
                locPosSort.width = lvPos.witdh;
                locPosSort.weight = lvPos.specificWeight;
                locPosSort.userFactor = lvPos.userFactor;
                locPosSort.useThickness = lvPos.useThickness;
                locPosSort.myType = lvPos.myGeomType;

                if (addObjects)
                    locPosSort.listOfObj.Add(mO);

                posDict.Add(lvPos.oz, locPosSort);
            }
        }

        /// <summary>
        /// True when both types are top or base area, so one OZ may serve as top area in one object
        /// and base area in another.
        /// </summary>
        private bool bothofAreaType(lvPosition lvPos, lvPositionSort posInDict)
        {

            return (((posInDict.myType == geomType.BaseArea) || (posInDict.myType == geomType.TopArea))
                && ((lvPos.myGeomType == geomType.BaseArea) || (lvPos.myGeomType == geomType.TopArea)));


        }

        private bool bothofAreaType(lvPosition lvPos, geomType type)
        {

            return (((type == geomType.BaseArea) || (type == geomType.TopArea))
                && ((lvPos.myGeomType == geomType.BaseArea) || (lvPos.myGeomType == geomType.TopArea)));
        }
        /// <summary>
        /// Convert ExistingCCurve in Polilinie
        /// </summary>
        /// <param name="cCurve">cCurve from GM</param>
        /// <returns></returns>
        private GeoObjectPolyline getPolylinieFromCAD_Curve(CAD_ConnectedCurve cCurve)
        {

            // Builds a 2D polyline from the start point of each curve plus the end point of the
            // last one; arcs contribute only their end points, so three curves give four points
            // and an empty curve list gives an empty polyline.
            GeoObjectPolyline poline1 = new GeoObjectPolyline();


            GeoPoint point = null;
            CAD_Vertex_3D startVertex = null;
            CAD_Vertex_3D endVertex = null;

            int itemCount = 0;

            foreach (CAD_Curve item in cCurve.CurveList)
            {
                // Every element that is not a CAD_Arc is cast to CAD_Line; any other curve type
                // throws InvalidCastException.
                if (item is CAD_Arc)
                {
                    CAD_Arc locArc = (CAD_Arc)item;
                    startVertex = locArc.StartVertex;
                    endVertex = locArc.EndVertex;
                }
                else
                {
                    CAD_Line locLine = (CAD_Line)item;
                    startVertex = locLine.StartVertex;
                    endVertex = locLine.EndVertex;
                }

                point = new GeoPoint();
                point.X = startVertex.X;
                point.Y = startVertex.Y;
                poline1.PL.Add(point);
                ++itemCount;

                // Only the last curve adds its end point, because every other end point is the
                // start point of the next curve.
                if (itemCount == cCurve.CurveList.Count)
                {
                    point = new GeoPoint();
                    point.X = endVertex.X;
                    point.Y = endVertex.Y;
                    poline1.PL.Add(point);
                }
            }
            return poline1;

        }

        public line3D createConnectedCurve3DLine(CAD_ConnectedCurve cCurve, GmObjectInfo gmObjectInfo,
                    List<lvPosition> LvPosList, List<pointNumber> pList)
        {

            // The polyline keeps only vertices; the arc shapes stay available through Ccurve.
            GeoObjectPolyline polyLineWithArc = getPolylinieFromCAD_Curve(cCurve);



            // The cLink is not set here; callers assign it after creation.
            line3D line1 = new line3D()
            {
                ObjectName = gmObjectInfo.ObjectName,
                SecondName = gmObjectInfo.SecondName,
                plotName = gmObjectInfo.PlotName,
                StationInfo = gmObjectInfo.StationInfo,
                UserComment = gmObjectInfo.UserComment,
                ObjectPolyLine = polyLineWithArc,
                Ccurve = cCurve,
                LvPosListDirect = LvPosList,
                PList = pList,
                IsArea = false
            };



            return line1;
        }

        /// <summary>
        /// test if Polyline is in 3D
        /// </summary>
        /// <param name="pList"></param>
        /// <returns></returns>
        public bool isLine3D(List<pointNumber> pList)
        {
            // Each point with a Z within 0.00001 of zero makes the line count as 2D; an empty list
            // counts as 3D.
            foreach (GeoPoint p in pList)
            {
                if (Math.Abs(p.Z) < 0.00001)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// try to create 3DPoints out from pList
        /// </summary>
        /// <param name="pList">diskrete Wertetabelle von 3DPoints</param>
        /// <returns></returns>
        private List<GeoPoint3D> getList3D(List<pointNumber> pList)
        {
            // Copies each point with createCopy, so the 3D list does not share point objects with
            // pList.
            List<GeoPoint3D> resultList = new List<GeoPoint3D>();
            foreach (pointNumber p in pList)
            {
                GeoPoint3D p3d = p.createCopy();
                resultList.Add(p3d);
            }
            return resultList;
        }

        public void addGaussElling(List<lvPosition> LvPosList, List<pointNumber> pList, double stationName, double stationCorrectionFactor,
                                        double stationCenterDistance, double stationRadius, double stationSurfaceArea, string stationSurfaceName)
        {

            // The single station polygon is added directly to listOfObj with the given positions.
            GaussEllingPolyLine gauss = createElling(pList, stationName, stationCorrectionFactor, stationCenterDistance, stationRadius, stationSurfaceArea, stationSurfaceName);
            gauss.LvPosListDirect = LvPosList;
            this.listOfObj.Add(gauss);
        }

        /// <summary>
        /// Builds one station polygon as an area whose 2D outline is made from the X and Y of each
        /// point.
        /// </summary>
        private GaussEllingPolyLine createElling(List<pointNumber> pList, double stationName, double stationCorrectionFactor,
                                        double stationCenterDistance, double stationRadius, double stationSurfaceArea, string stationSurfaceName)
        {
            GaussEllingPolyLine gauss = new GaussEllingPolyLine();
            gauss.IsArea = true;
            gauss.StationName = stationName;
            gauss.StationCorrectionFactor = stationCorrectionFactor;
            gauss.StationCenterDistance = stationCenterDistance;
            gauss.StationRadius = stationRadius;
            gauss.StationSurfaceArea = stationSurfaceArea;
            gauss.ObjectName = stationSurfaceName;
            gauss.PList = pList;

            GeoObjectPolyline polyline1 = new GeoObjectPolyline();
            foreach (pointNumber p in gauss.PList)
            {
                polyline1.AddPoint(p.X, p.Y);
            }
            gauss.ObjectPolyLine = polyline1;
            return gauss;
        }

        /// <summary>
        /// Add GaussElling with Intervals
        /// </summary>
        /// <param name="LvPosList"></param>
        /// <param name="newElling"></param>
        public GaussEllingObject addGaussEllingObj(List<lvPosition> LvPosList, ellingObjectValues newElling, clsCalculationLink cLink)
        {

            // The container object is added to listOfObj; its station polygons live only in its
            // polyList and share the same position list.
            GaussEllingObject gEObj = new GaussEllingObject();
            gEObj.cLink = cLink;
            gEObj.LvPosListDirect = LvPosList;

            gEObj.ObjectName = newElling.GmObjectInfo.ObjectName;
            gEObj.SecondName = newElling.GmObjectInfo.SecondName;
            gEObj.plotName = newElling.GmObjectInfo.PlotName;
            gEObj.StationInfo = newElling.GmObjectInfo.StationInfo;
            gEObj.UserComment = newElling.GmObjectInfo.UserComment;

            this.listOfObj.Add(gEObj);


            GaussEllingPolyLine gauss = null;

            // Each station polygon gets its 3D length and takes the surface name as object name.
            foreach (ellingPoly e in newElling.StationPolyList)
            {
                gauss = createElling(e.PL, e.stationValue, e.stationCorrectionFactor, e.stationCenterDistance, e.stationRadius, e.stationSurfaceArea, e.stationSurfaceName);
                gauss.Length3D = e.Length3D;
                gauss.ObjectName = e.stationSurfaceName;
                gauss.LvPosListDirect = LvPosList;
                gEObj.polyList.Add(gauss);
            }

            return gEObj;

        }

        /// <summary>
        /// The sewer object is added with the given link; no positions are set here.
        /// </summary>
        public void AddSewerObject(string name, clsCalculationLink locLink)
        {
            sewerObject sewO = new sewerObject(name);
            sewO.cLink = locLink;

            listOfObj.Add(sewO);
        }

        /// <summary>
        /// add an station Area
        /// </summary>
        public stationedArea addStationedArea(GmObjectInfo gmObjectInfo, List<AreaStation> stationListExt, List<lvPosition> LvPosListExt, clsCalculationLink cLinkExt,
                    List<subtractArea> sAreaExt)
        {

            // A stationed area needs a coupling link; without one it is reported and nothing is
            // added.
            if (cLinkExt == null)
            {
                _Instance.addError("stationierte Fläche ohne Kopplung", gmObjectInfo.ObjectName);
                return null;
            }

            stationedArea SA = new stationedArea(gmObjectInfo, stationListExt, LvPosListExt, cLinkExt, sAreaExt);


            listOfObj.Add(SA);

            return SA;
        }

        /// <summary>
        /// add ConnectedCurve mit String
        /// </summary>
        public mengenObj addConnectedCurve2DAreaOr3DLine(GeoConnectedCurve ccurve, string praeFix,
             GmObjectInfo gmObjectInfo, bool isArea, List<lvPosition> LvPosList, List<pointNumber> pList, List<subtractArea> sArea)
        {
            // Forwards with a null coupling link.
            return addConnectedCurve2DAreaOr3DLine(ccurve, praeFix,
                gmObjectInfo, isArea, LvPosList, pList, sArea, null);
        }

        /// <summary>
        /// Adds a line3D when the object is not an area and every point has a nonzero Z; every
        /// other case, or a failed 3D creation, adds a 2D areaOrLine. Returns the added object.
        /// </summary>
        public mengenObj addConnectedCurve2DAreaOr3DLine(GeoConnectedCurve ccurve, string praeFix,
          GmObjectInfo gmObjectInfo, bool isArea, List<lvPosition> LvPosList, List<pointNumber> pList, List<subtractArea> sArea, clsCalculationLink cLink = null)
        {

            bool createCCurveYourself = true;
            mengenObj createdMP = null;

            if (!isArea)
            {
                if (isLine3D(pList))
                {
                    line3D line3D1 = createConnectedCurve3DLine(ccurve, gmObjectInfo, LvPosList, pList, sArea);
                    if (line3D1 != null)
                    {
                        // Counted so that startExport can refuse D11_79 output when 3D lines
                        // exist.
                        lineCounter3D++;
                        line3D1.cLink = cLink;
                        this.listOfObj.Add(line3D1);
                        createCCurveYourself = false;
                        createdMP = line3D1;
                       
                    }
                }

            }

            if (createCCurveYourself)
            {

                areaOrLine areaOrLine1 = createConnectedCurve2DAreaOrLine(ccurve, praeFix,
                    gmObjectInfo, isArea, LvPosList, pList, sArea);

                if (areaOrLine1 != null)
                {
                    areaOrLine1.cLink = cLink;
                    listOfObj.Add(areaOrLine1);
                    createdMP = areaOrLine1;
                }
            }


            return createdMP;


        }


        /// <summary>
        /// add ConnectedCurve mit String
        /// </summary>
        public void addConnectedCurve2DAreaOrLine(GeoConnectedCurve ccurve, string praeFix,
             GmObjectInfo gmObjectInfo, bool isArea, List<lvPosition> LvPosList, List<pointNumber> pList, List<subtractArea> sArea)
        {


            // Same as the 2D branch above, but no coupling link is set on the added object.
            areaOrLine areaOrLine1 = createConnectedCurve2DAreaOrLine(ccurve, praeFix,
                gmObjectInfo, isArea, LvPosList, pList, sArea);

            if (areaOrLine1 != null)
            {
                listOfObj.Add(areaOrLine1);
            }

        }

        /// <summary>
        /// Adds all formula objects and returns the first one, or null for an empty list.
        /// </summary>
        public formulaObj addFormulaList(List<formulaObj> formulaList)
        {
            this.listOfObj.AddRange(formulaList);
            if (formulaList.Count > 0)
            {
                return formulaList[0];
            }
            else
            {
                return null;
            }
        }


        public void AddFormula00(lvPosition lvPos, String descr, List<formula0Item> formulaListExt, clsCalculationLink cLink
)
        {

            // The coupling link argument is not passed on to the created object.
            formulaObjF00 locForm00 = new formulaObjF00(lvPos, descr, formulaListExt);
            listOfObj.Add(locForm00);
        }

        /// <summary>
        /// Add Formula
        /// </summary>
        /// <param name="formula">Formelstring</param>
        /// <param name="formulaName">Bezeichnung für Formel</param>
        /// <param name="objectName">Geometrie-Objektname</param>
        /// <param name="plotName">Planblattbezeichnung</param>
        /// <param name="lvPos">Leistungsverzeichnisposition</param>
        public void addFormula(string formula, string formulaName, string objectName,
            string plotName, lvPosition lvPos, clsCalculationLink cLink
)
        {
            // Forwards with the unit test enabled.
            addFormula(formula, formulaName, objectName, plotName, lvPos, cLink, true);

        }



        /// <summary>
        /// Add Formula
        /// </summary>
        /// <param name="formula">Formelstring</param>
        /// <param name="formulaName">Bezeichnung für Formel</param>
        /// <param name="objectName">Geometrie-Objektname</param>
        /// <param name="plotName">Planblattbezeichnung</param>
        /// <param name="lvPos">Leistungsverzeichnisposition</param>
        public void addFormula(string formula, string formulaName, string objectName,
            string plotName, lvPosition lvPos, clsCalculationLink cLink, bool isGmUnitTest
)
        {
            // The object built by createFormula91 is appended to listOfObj.
            listOfObj.Add(createFormula91(formula, formulaName, objectName, plotName, lvPos, cLink, isGmUnitTest));
        }

        /// <summary>
        /// Builds a formula object with a comment line and an ID91 formula line for one position;
        /// it is not added to any list here.
        /// </summary>
        public formulaObj createFormula91(string formula, string formulaName, string objectName,
            string plotName, lvPosition lvPos, clsCalculationLink cLink, bool isGmUnitTest)
        {
            formulaObj actMPF = new formulaObj();
            actMPF.isGmUnitTest = isGmUnitTest;

            // The comment text is "<formula name>\<object name>".
            actMPF.D11Comment.commentText = formulaName + @"\" + objectName;
            actMPF.D11Comment.description = objectName;
            actMPF.D11formula.description = objectName;
            actMPF.plotName = plotName;

            // The comment line is flagged Stern and the formula line empty.
            actMPF.D11Comment.flag = Datenart11.Kennzeichen.Stern;//Leerflag für Kommentar
            actMPF.D11formula.flag = Datenart11.Kennzeichen.leer;//Leerflag
            actMPF.D11formula.formula = "ID91";
            // Decimal commas become dots, so "2,5*3" is stored as "2.5*3".
            actMPF.D11formula.strValue = formula.Replace(",", ".");

            if (cLink == null)
            {
                // Without a link a new one is made with the location id "F" plus the current
                // NextGM_ortID, which is not incremented here.
                cLink = new clsCalculationLink();
                cLink.BrzOrtID = "F" + this.NextGM_ortID.ToString();
            }
            actMPF.cLink = cLink;
            // Both lines take the formatted location id of the link.
            actMPF.D11Comment.brzOrtID = cLink.FormattedBrzOrtID;
            actMPF.D11formula.brzOrtID = cLink.FormattedBrzOrtID;
            actMPF.D11Comment.position = lvPos;
            actMPF.D11formula.position = lvPos;
            // The position is also registered on the object, so OZ sorting and checks see it.
            actMPF.addPosition(lvPos);

            return actMPF;
        }



        /// <summary>
        /// Adds the contents of the print buffers to listOfObj: items with a QTO object add that
        /// object, others become new formula objects with their OZ, name and result.
        /// </summary>
        public void addContainer(Dictionary<string, printBuffer> linkDict)
        {

            formulaObj locMO;
            foreach (string locOz in linkDict.Keys)
            {

                foreach (printBufferItem bItem in linkDict[locOz].ItemList)
                {
                    if (bItem.qtoObject == null)
                    {
                        // The new link passed to the constructor is replaced by another new link
                        // on the next line.
                        locMO = new formulaObj(locOz, bItem.name, "", bItem.formulaResult, new clsCalculationLink());
                        locMO.cLink = new clsCalculationLink();
                        listOfObj.Add(locMO);
                    }
                    else
                    {
                        listOfObj.Add(bItem.qtoObject);
                    }
                }
            }
        }

        /// <summary>
        /// add FreeVolume object to Printlist
        /// </summary>
        /// <param name="v3d"></param>
        public VolumeObjectFree addFreeVolume(string name, VolumeObject3D v3d, ComponentQtoRule qtoRule, out IReadOnlyList<formulaObj> formulas)
        {

            // Adds a free volume object and one formula object per rule formula that can be
            // evaluated against the volume; all of them share the link of the volume, which
            // carries the volume's id.
            VolumeObjectFree volO = new VolumeObjectFree(qtoRule, v3d);
            volO.ObjectName = name;
            // Erstelle neues Kopplungsobjekt
            volO.cLink = new clsCalculationLink();
            volO.cLink.IF_SetObjID(v3d.GetID().GetGUID());

            listOfObj.Add(volO);

            List<formulaObj> result= new List<formulaObj>();

            string locValue = "";
            string locExp = "";
            formulaObj locMO;
            List<double> varList = null;

            // Each formula is tried first as a REB formula with a variable list, otherwise as an
            // ID91 formula.
            foreach (formulaQTO locQTOq in qtoRule.Formulas)
            {
                locMO = null;
                // A formula recognised as REB that createFormulaREB cannot build produces no
                // object and no error entry.
                if (ComponentQTO_Tools.testFormula(locQTOq.Formula, out locExp) == formulaTestResult.isREB)
                {

                    if (ComponentQTO_Tools.createFormulaREB(locQTOq.Formula, v3d, out varList, out locExp))
                    {
                        locMO = new formulaObj(locQTOq.OZ, v3d._Name, locQTOq.Comment, locQTOq.FormulaType, varList, volO.cLink);


                    }

                }
                else if (ComponentQTO_Tools.createFormula91(locQTOq.Formula, v3d, out locValue, out locExp))
                {
                    locMO = new formulaObj(locQTOq.OZ, v3d._Name, locQTOq.Comment, locValue, volO.cLink);
                }
                else
                {

                    // Formulas that fit neither path are reported with the expression text and
                    // skipped.
                    GARVOTOR_errorList._Instance.addError("Die Komponente: " + locQTOq.Comment + " konnte mit der Formel: " + locExp + " nicht exportiert werden.");
                }


                if (locMO != null) 
                {
                    // The shared link ties every formula object to the volume object.
                    locMO.cLink = volO.cLink;
                    listOfObj.Add(locMO);
                    result.Add(locMO);
                }
            }

            // Returned read-only; the same objects are already in listOfObj.
            formulas = result.AsReadOnly();
            return volO;
        }






        /// <summary>
        /// add VolumeObjectTriangle to the printlist
        /// </summary>
        /// <param name="lowerArea">lower Area -- 3D  area</param>
        /// <param name="thickness">thickness of volumeOject</param>
        /// <param name="layerName">name of Layer</param>
        /// <param name="gmObjectInfo"> Informtionsobect from ODA-Geometry</param>
        /// <param name="lvPosListVol"> List of Volumeposition </param>
        /// <param name="LvPosListUpper"> List of UpperAraa </param>
        /// <param name="LvPosListLower"> List of LowerAread </param>

        public volumeObjectTriangle addVolumeObjectTriangleArea(GeoConnectedCurve ccurve, List<D11Triangle> triangleList, double lowerArea, double thickness, string layerName,
            GmObjectInfo gmObjectInfo, List<lvPosition> lvPosListVol, List<lvPosition> LvPosListUpper,
           List<lvPosition> LvPosListLower, List<pointNumber> pList, List<subtractArea> sArea, clsCalculationLink cLink = null, List<lvPosition> LvPosListAverageArea = null)
        {


            // Stops with null when testLvPos finds no positions for the layer.
            if (!testLvPos(gmObjectInfo.ObjectName, layerName, lvPosListVol, LvPosListUpper, LvPosListLower, LvPosListAverageArea))
                return null;

            // The upper surface is built from the curve and triangles and carries the upper area
            // positions.
            triangleArea upperTriangleArea =
                createConnectedCurveTrinlgeArea(ccurve, triangleList,
                gmObjectInfo, LvPosListUpper, pList, sArea);

            upperTriangleArea.cLink = cLink;

            // GetMainPos removes the main position from its list, so the lists passed on to the
            // constructor no longer contain it.
            lvPosition mainPos = GetMainPos(lvPosListVol, LvPosListUpper, LvPosListLower, LvPosListAverageArea);

            volumeObjectTriangle volO = new volumeObjectTriangle(upperTriangleArea, lowerArea,
                thickness, gmObjectInfo, mainPos, lvPosListVol, LvPosListUpper, LvPosListLower, LvPosListAverageArea);



            if (mainPos != null)
                volO.addPosition(mainPos);

            listOfObj.Add(volO);

            return volO;

        }

        /// <summary>
        /// Returns false only when all four lists are empty and the average list is not null; with
        /// a null average list it always returns true.
        /// </summary>
        private bool testLvPos(string objectName, string layerName, List<lvPosition> lvPosListVolume, List<lvPosition> lvPosListUpper, List<lvPosition> lvPosListLower, List<lvPosition> lvPosListAverageArea= null)
        {
            //Test if Positions exists
            if (lvPosListVolume.Count == 0)
            {
                if ((lvPosListUpper.Count == 0) && (lvPosListLower.Count == 0) && ( lvPosListAverageArea != null) )
                {
                    if (lvPosListAverageArea.Count == 0)
                    {
                        // The error entry goes under the object name, and the layer is not
                        // created.
                        addError("Für die 20D-Schicht: " + layerName + " sind keine Massenpositionen im LV definiert. Es wird daher keine D11-Mengenschicht angelegt.", objectName);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// add VolumeObjectTriangle to the printlist
        /// </summary>
        public volumeObjectSecodaryLayer addVolumeObjectSecondaryLayer(volumeObjectLayer lastLayer, double upperArea, double lowerArea,
                                             double thickness, string layerName,
           GmObjectInfo gmObjectInfo, List<lvPosition> LvPosListVolume, List<lvPosition> LvPosListUpper,
         List<lvPosition> LvPosListLower, List<lvPosition> LvPosListAverageArea, clsCalculationLink cLink)
        {

            // A secondary layer needs the layer above it; without one it is reported and null is
            // returned.
            if (lastLayer == null)
            {
                addError("Mengenschicht -" + layerName + " hat keine übergeordnete 2D-Schicht", gmObjectInfo.ObjectName);
                return null;
            }


            lvPosition mainPos = GetMainPos(LvPosListVolume, LvPosListUpper, LvPosListLower, LvPosListAverageArea);

            volumeObjectSecodaryLayer volO = new volumeObjectSecodaryLayer(lastLayer, upperArea, lowerArea,
                thickness, gmObjectInfo, mainPos, LvPosListVolume, LvPosListUpper, LvPosListLower, LvPosListAverageArea, cLink);

            // Only layers with a main position are added to listOfObj, but the layer is returned
            // either way.
            if (mainPos != null)
            {
                volO.addPosition(mainPos);
                this.listOfObj.Add(volO);
            }

            return volO;

        }

        /// <summary>
        /// Takes the main position from the first non-empty list, in the order volume, upper, lower
        /// and average area, and removes it from that list. Returns null when all lists are empty
        /// or null.
        /// </summary>
        private static lvPosition GetMainPos(List<lvPosition> lvPosListVol, List<lvPosition> LvPosListUpper, List<lvPosition> LvPosListLower, List<lvPosition> LvPosListAverageArea = null)
        {
            lvPosition mainPos = null;

            if (lvPosListVol != null)
            {
                if (lvPosListVol.Count > 0)
                {
                    mainPos = lvPosListVol[0];
                    lvPosListVol.RemoveAt(0);
                    return mainPos;
                }
            }

            if (LvPosListUpper?.Count > 0)
            {
                mainPos = LvPosListUpper[0];
                LvPosListUpper.RemoveAt(0);
                return mainPos;
            }
            

            if (LvPosListLower != null)
            {
                if (LvPosListLower.Count > 0)
                {
                    mainPos = LvPosListLower[0];
                    LvPosListLower.RemoveAt(0);
                    return mainPos;
                }
            }

            if (LvPosListAverageArea != null)
            {
                if (LvPosListAverageArea.Count>0)
                {
                    mainPos = LvPosListAverageArea[0];
                    LvPosListAverageArea.RemoveAt(0);
                }
            }

            return mainPos;
        }

        /// <summary>
        /// Verteilungsflaechen
        /// </summary>
        public void addVolumeDividedArea(string objectName, string secondName, double volumeValue,
            double upperAreaVal, double lowerAreVal, double lateralAreaVal,
           List<lvPosition> LvPosListVolume, List<lvPosition> LvPosListUpperArea,
         List<lvPosition> LvPosListLowerArea, List<lvPosition> LvPosListLateralArea,
         clsCalculationLink cLink)
        {
            // Adds a divided volume whose direct positions are the four lists joined in order
            // after each list has been stamped with its geometry type.
            volumeDivided volO = new volumeDivided(volumeValue, upperAreaVal, lowerAreVal, lateralAreaVal,
                LvPosListVolume, LvPosListUpperArea, LvPosListLowerArea, LvPosListLateralArea);
            volO.cLink = cLink;


            volO.ObjectName = objectName;
            volO.SecondName = secondName;

            // The stamping has to run before the lists are joined, because the joined list carries
            // the types onward.
            setPositionMeaning(ref LvPosListVolume, geomType.Volume);
            setPositionMeaning(ref LvPosListUpperArea, geomType.TopArea);
            setPositionMeaning(ref LvPosListLowerArea, geomType.BaseArea);
            setPositionMeaning(ref LvPosListLateralArea, geomType.LateralArea);

            List<lvPosition> lvPosAll = new List<lvPosition>();
            lvPosAll.AddRange(LvPosListVolume);
            lvPosAll.AddRange(LvPosListUpperArea);
            lvPosAll.AddRange(LvPosListLowerArea);
            lvPosAll.AddRange(LvPosListLateralArea);


            volO.LvPosListDirect = lvPosAll;

            listOfObj.Add(volO);

        }

        /// <summary>
        /// Stamps locType on each position. A position already stamped with another type is
        /// reported and left unchanged, unless both types are top or base areas.
        /// </summary>
        private void setPositionMeaning(ref List<lvPosition> LvPos, geomType locType)
        {
            foreach(lvPosition p in LvPos)
            {
                if(p.myGeomType != geomType.Undefined)
                {
                    if (p.myGeomType != locType & locType != geomType.Undefined)
                    {
                        if (!bothofAreaType(p, locType))
                        {
                            GARVOTOR_errorList._Instance.addError("PosNr doppelt: Existierende Position " + p.oz + " mit Dartstelungstyp: " + p.myGeomType.ToString() + " != " + locType.ToString());
                            continue;

                        }
                    }
                }

                // In a volume list, a position with a specific weight above zero is stamped Weight
                // instead of Volume.
                if ( (p.specificWeight > 0) && (locType == geomType.Volume))
                {
                    p.myGeomType = geomType.Weight;

                }
                else
                {
                    p.myGeomType = locType;
                    
                }

            }
        }

        /// <summary>
        /// Verteilungslinie
        /// </summary>
        public void addVolumeDividedLine(string objectName, string secondName, double volumeValue, double areaValth,
           List<lvPosition> LvPosList,
         clsCalculationLink cLink)
        {
            // Adds a divided line whose positions are all stamped as volume positions.
            volumeDivided volO = new volumeDivided(volumeValue, areaValth, LvPosList);
            volO.cLink = cLink;

            volO.ObjectName = objectName;
            volO.SecondName = secondName;



            List<lvPosition> lvPosAll = new List<lvPosition>();
            lvPosAll.AddRange(LvPosList);
            setPositionMeaning(ref lvPosAll, geomType.Volume);


            volO.LvPosListDirect = lvPosAll;
            listOfObj.Add(volO);

        }




        /// <summary>
        /// add volumeObject to the printlist
        /// </summary>
        public void addVolumeObject(triangleArea upperArea, triangleArea lowerArea,
            double thickness, string objectName, lvPosition volumePos, List<lvPosition> LvPosList)
        {

            // Any missing area or volume position ends the call without adding anything.
            if (upperArea == null)
                return;

            if (lowerArea == null)
                return;

            if (volumePos == null)
                return;

            // The volume position is added to both surfaces, so each surface also reports it.
            upperArea.LvPosListDirect.Add(volumePos);
            lowerArea.LvPosListDirect.Add(volumePos);

            // The surfaces are renamed with "Oberfläche" and "Sohlfläche" appended to the object
            // name.
            upperArea.ObjectName = objectName + "Oberfläche";
            lowerArea.ObjectName = objectName + "Sohlfläche";


            // Both surfaces get new empty subtract lists, so holes set earlier are dropped.
            upperArea.SArea = new List<subtractArea>();
            lowerArea.SArea = new List<subtractArea>();


            volumeObject volO = new volumeObject(upperArea, lowerArea,
                thickness, objectName, volumePos, LvPosList);


            volO.addPosition(volumePos);
            listOfObj.Add(volO);


        }


        //Volumen

        public void addVolumeElementContainer(List<volumeObjectRectAngle> volumeElementList)
        {
            // Wraps a list of rectangular volume elements in one container; name, plot, positions
            // and holes come from the first element, and an empty list gives a container with
            // empty values.
            string objectName = "";
            string plotName = "";
            List<lvPosition> LvPosListDirect = new List<lvPosition>();
            List<subtractArea> holeList = new List<subtractArea>();

            if (volumeElementList.Count > 0)
            {
                objectName = volumeElementList[0].ObjectName;
                plotName = volumeElementList[0].plotName;
                LvPosListDirect = volumeElementList[0].LvPosListDirect;
                holeList = volumeElementList[0].InnerArea.SArea;
            }


            volumeObjectRectAngleContainer voCont = new volumeObjectRectAngleContainer(volumeElementList,
                objectName, plotName, LvPosListDirect, holeList);


            if (volumeElementList.Count > 0)
            {
                foreach (lvPosition lvPos in volumeElementList[0].LvPosListDirect)
                {
                    // Short text and specific weight are looked up in the bill of quantities for
                    // each position of the first element.
                    lvPos.ShortText = getShortextByOZ(lvPos.oz, out lvPos.specificWeight);
                    voCont.addPosition(lvPos);
                }
            }
            listOfObj.Add(voCont);

        }
        /// <summary>
        /// add RectangularVolume to the printlist
        /// </summary>
        public void addVolumeElement(elementArea innerArea, elementArea outerArea, string objectName, string plotName, List<lvPosition> LvPosList, List<subtractArea> holeList)
        {


            // Adds the element only when createVolumeElement returns one, that is when the inner
            // area is given.
            volumeObjectRectAngle volObj = createVolumeElement(innerArea, outerArea, objectName, plotName, LvPosList, holeList);

            if (volObj != null)
                this.listOfObj.Add(volObj);
        }


        public volumeObjectRectAngle createVolumeElement(elementArea innerArea, elementArea outerArea, string objectName, string plotName, List<lvPosition> LvPosList, List<subtractArea> holeList)
        {
            // Without an inner area nothing is built.
            if (innerArea == null)
            {
                return null;
            }


            //subArea dürfen keine negativen Längen haben
            foreach (subtractArea arObj in holeList)
            {
                // Negative widths and lengths of holes are made positive, changing the caller's
                // hole objects.
                arObj.width = Math.Abs(arObj.width);
                arObj.length = Math.Abs(arObj.length);
            }
            //setHolesToArea

            innerArea.ObjectName = objectName;
            innerArea.SecondName = "";
            innerArea.AreaPosition = areaPosition.innen;
            // Inner and outer area get the same hole list object, so a change to one list shows in
            // both.
            innerArea.SArea = holeList ;

            if (LvPosList.Count > 0)
            {
                lvPosition lvP = LvPosList[0];
            }


            if (outerArea != null)
            {
                outerArea.ObjectName = objectName;
                outerArea.SecondName = "";
                outerArea.AreaPosition = areaPosition.aussen;
                outerArea.SArea = holeList ;
            }

            volumeObjectRectAngle volO = new volumeObjectRectAngle(innerArea, outerArea, objectName, plotName, LvPosList, holeList);


            // The subtract areas of the inner area are set up after the volume object has been
            // built from it.
            innerArea.iniSubstractAreas();



            // Positions come from the inner area, not from LvPosList; each gets short text and
            // weight from the bill of quantities.
            foreach (lvPosition lvPos in innerArea.LvPosListDirect)
            {
                lvPos.ShortText = getShortextByOZ(lvPos.oz, out lvPos.specificWeight);
                volO.addPosition(lvPos);
            }


            return volO;
        }

        /// <summary>
        /// Returns the trimmed short text and specific weight of the OZ, or an empty string and 0
        /// when the OZ is not in the bill of quantities.
        /// </summary>
        private string getShortextByOZ(string OZ, out double weigth)
        {
            weigth = 0;

            if (Leistungsverzeichnis.Instance.ContainsStufe(OZ))
            {
                weigth = Leistungsverzeichnis.Instance.GetStufe(OZ).SpezifischesGewicht;
                return Leistungsverzeichnis.Instance.GetStufe(OZ).Kurztext.Trim();
            }


            return string.Empty;

        }



        /// <summary>
        /// add AreaOrLine (mit Anfangs-und Endstation)
        /// </summary>
        /// <param name="ccurve"></param>
        /// <param name="isArea"></param>  
        public areaOrLine createConnectedCurve2DAreaOrLine(GeoConnectedCurve ccurve, string praeFix,
             GmObjectInfo gmObjectInfo, bool isArea, List<lvPosition> LvPosList, List<pointNumber> pList, List<subtractArea> sArea)
        {


            // Works on a copy, so rounding and reversing do not touch the caller's curve; the
            // pList argument is still reversed in place below.
            ccurve = ccurve.CreateNewCopy() as GeoConnectedCurve;

            foreach (GeoCurve c in ccurve.CurveList)
            {
                // End points are rounded to three decimals before the polyline is built.
                c.GetStartpoint().X = Math.Round(c.GetStartpoint().X, 3);
                c.GetStartpoint().Y = Math.Round(c.GetStartpoint().Y, 3);
                c.GetEndpoint().X = Math.Round(c.GetEndpoint().X, 3);
                c.GetEndpoint().Y = Math.Round(c.GetEndpoint().Y, 3);
            }



            GeoObjectPolyline polyline1 = ccurve.CreatePolyline();
            areaOrLine areaOrLine1 = new areaOrLine();

            // A polyline with positive area is reversed together with the curve copy and pList, so
            // the stored outline always has an area of zero or below.
            if (polyline1.CalculateArea() > 0)
            {
                polyline1.Reverse();
                ccurve.Reverse();
                pList.Reverse();
            }

            areaOrLine1.ObjectPolyLine = polyline1;
            areaOrLine1.ArcStichPraeFix = praeFix;
            areaOrLine1.ObjectName = gmObjectInfo.ObjectName;
            areaOrLine1.SecondName = gmObjectInfo.SecondName;
            areaOrLine1.plotName = gmObjectInfo.PlotName;
            areaOrLine1.StationInfo = gmObjectInfo.StationInfo;
            areaOrLine1.UserComment = gmObjectInfo.UserComment;


            areaOrLine1.IsArea = isArea;
            areaOrLine1.LvPosListDirect = LvPosList;
            areaOrLine1.cCurve = ccurve;

            //wegen Reversieren ist pList so nicht mehr aktuell
            areaOrLine1.PList = pList;

            // Arcs are collected with is3D false, so their _Sehne stays the planar value.
            addArcs(ccurve, areaOrLine1, null, null, false); //for interface
            areaOrLine1.SArea = sArea;



            return areaOrLine1;

        }

        public line3D createConnectedCurve3DLine(GeoConnectedCurve ccurve, GmObjectInfo gmObjectInfo, List<lvPosition> LvPosList,
            List<pointNumber> pList, List<subtractArea> sArea)
        {


            // Works on a copy and rounds its end points to three decimals, as the 2D variant does.
            ccurve = ccurve.CreateNewCopy() as GeoConnectedCurve;

            foreach (GeoCurve c in ccurve.CurveList)
            {
                //Runden zur Korrektur von eg GeometryError 
                c.GetStartpoint().X = Math.Round(c.GetStartpoint().X, 3);
                c.GetStartpoint().Y = Math.Round(c.GetStartpoint().Y, 3);
                c.GetEndpoint().X = Math.Round(c.GetEndpoint().X, 3);
                c.GetEndpoint().Y = Math.Round(c.GetEndpoint().Y, 3);
            }

            // Copies of the points supply the Z values for the conversion into a 3D CAD curve.
            List<GeoPoint3D> GPlist3D = this.getList3D(pList);

            BralaVel.CAD_ConversionTool cT = new BralaVel.CAD_ConversionTool();
            CAD_ConnectedCurve ccurve3D = cT.ConvertConnectedCurve(ccurve, GPlist3D);


            // The converted curve is passed to the CAD overload, which builds the line3D.
            return createConnectedCurve3DLine(ccurve3D, gmObjectInfo, LvPosList, pList);
        }

        /// <summary>
        /// adds ConnectedCurve as Triangle
        /// </summary>
        /// <param name="ccurve"></param>
        /// <param name="triangleList">Mengenslgorithmus von ODA</param>
        /// <param name="gmObjectInfo">Gemoetrie-Objektinformation</param>
        public mengenObj addConnectedCurveTrinlgeArea(GeoConnectedCurve ccurve, string praeFix, string arcStichPraeFix, List<D11Triangle> triangleList, GmObjectInfo gmObjectInfo, List<lvPosition> LvPosList, List<pointNumber> pList, List<subtractArea> sArea)
        {
            // Forwards with a null coupling link.
            return addConnectedCurveTrinlgeArea(ccurve, praeFix, arcStichPraeFix, triangleList, gmObjectInfo, LvPosList, pList, sArea, null);
        }

        public mengenObj addConnectedCurveTrinlgeArea(GeoConnectedCurve ccurve, string praeFix, string arcStichPraeFix, List<D11Triangle> triangleList, GmObjectInfo gmObjectInfo, List<lvPosition> LvPosList, List<pointNumber> pList, List<subtractArea> sArea, clsCalculationLink cLink = null)
        {

            // The triangle area is built first; prefixes and link are set afterwards, and the
            // object is added to listOfObj.
            triangleArea triangleArea1 = createConnectedCurveTrinlgeArea(ccurve, triangleList, gmObjectInfo, LvPosList, pList, sArea);
            triangleArea1.PraeFix = praeFix;
            triangleArea1.ArcStichPraeFix = arcStichPraeFix;
            triangleArea1.cLink = cLink;
            listOfObj.Add(triangleArea1);

            return triangleArea1;
        }

        public triangleArea createConnectedCurveTrinlgeArea(GeoConnectedCurve ccurve, List<D11Triangle> triangleList, GmObjectInfo gmObjectInfo, List<lvPosition> LvPosList, List<pointNumber> pList, List<subtractArea> sArea)
        {
            // Works on a copy with end points rounded to three decimals.
            ccurve = ccurve.CreateNewCopy() as GeoConnectedCurve;

            foreach (GeoCurve c in ccurve.CurveList)
            {
                c.GetStartpoint().X = Math.Round(c.GetStartpoint().X, 3);
                c.GetStartpoint().Y = Math.Round(c.GetStartpoint().Y, 3);
                c.GetEndpoint().X = Math.Round(c.GetEndpoint().X, 3);
                c.GetEndpoint().Y = Math.Round(c.GetEndpoint().Y, 3);
            }

            GeoObjectPolyline polyline1 = ccurve.CreatePolyline();
            triangleArea triangleArea1 = new triangleArea();

            // The curve length is taken before the orientation is changed.
            triangleArea1._Curvelength = ccurve.GetLength();

            // As in the 2D variant, positive area reverses the polyline, the curve copy and the
            // caller's pList.
            if (polyline1.CalculateArea() > 0)
            {
                polyline1.Reverse();
                ccurve.Reverse();
                pList.Reverse();
            }

            triangleArea1.ObjectPolyLine = polyline1;
            triangleArea1.ObjectName = gmObjectInfo.ObjectName;
            triangleArea1.SecondName = gmObjectInfo.SecondName;
            triangleArea1.plotName = gmObjectInfo.PlotName;
            triangleArea1.StationInfo = gmObjectInfo.StationInfo;
            triangleArea1.UserComment = gmObjectInfo.UserComment;


            triangleArea1.LvPosListDirect = LvPosList;
            triangleArea1.TriangleList = triangleList;

            //wegen Reversieren ist pList so nicht mehr aktuell
            triangleArea1.PList = pList;

            // Arcs are collected with is3D true, so their chords take the height difference into
            // account.
            addArcs(ccurve, triangleArea1, null, null, true);
            triangleArea1.SArea = sArea;

            // The arcs of each subtract area are rebuilt from its own curve, and its direction is
            // checked.
            foreach (subtractArea sA in triangleArea1.SArea)
            {
                addArcs(sA.cCurve, null, sA, sA.ArcList, true);
                sA.testBorderDirectrionClocwise();

            }

            return triangleArea1;

        }

        /// <summary>
        /// Add Arcs from ccurve to Surface.ArcList  --> only in AreaObjects and Polylines
        /// </summary>
        /// <param name="ccurve"></param>
        /// <param name="locObj"></param>
        public void addArcs(GeoConnectedCurve ccurve, mengenObj locObj, subtractArea sArea, List<D11Arc> locArcList, bool is3D)
        {
            // Collects one D11Arc per arc of the curve, into locObj.ArcList when an object is
            // given, otherwise into locArcList, which is emptied first.
            locArcList?.Clear();

            foreach (GeoCurve c in ccurve.CurveList)
            {
                GeoArc arc1 = c as GeoArc;
                if (arc1 != null)
                {
                    double sehne = 0;
                    double stich = 0;
                    // Chord and rise come from the arc; the boolean result is not checked.
                    bool test = arc1.GetSehneUndStich(out sehne, out stich);
                    D11Arc locArc = new D11Arc();
                    locArc._Radius = arc1.RADIUS;
                    locArc._Sehne = sehne;
                    // _Sehne2D keeps the planar chord even when _Sehne is changed for 3D below.
                    locArc._Sehne2D = sehne;
                    locArc._Stich = stich;

                    

                    if (is3D)
                    {
                        double Z1 = 0;
                        double Z2 = 0;

                        // The arc index selects the Z values of its start and end point in the
                        // point list.
                        int locIndex = ccurve.CurveList.IndexOf(arc1);

                        DebugAssert_GetZ_CheckIndex(locIndex);

                        if(locObj!=null)
                        {
                            DebugAssert_GetZ_CheckPoints(ccurve.CurveList, locObj.PList);
                            // Z values come from the object's point list, or from the subtract
                            // area when no object is given.
                            Z1 = locObj.getZ_ValFromPointlist(locIndex);
                            Z2 = locObj.getZ_ValFromPointlist(locIndex + 1);
                        }
                        else
                        {
                            DebugAssert_GetZ_CheckPoints(ccurve.CurveList, sArea.pList);
                            Z1 = sArea.getZ_ValFromPointlist(locIndex);
                            Z2 = sArea.getZ_ValFromPointlist(locIndex + 1);
                        }

                        // Differences up to 0.0001 keep the planar chord; a planar chord of 3 with
                        // a height difference of 4 gives 5.
                        if (Math.Abs(Z2 - Z1) > 0.0001)
                        {
                            locArc._Sehne = Math.Sqrt(Math.Pow(sehne, 2) + Math.Pow(Z2 - Z1, 2) );
                        }
                    }


                    // Positive radius gives operator "A", zero or negative radius "B".
                    if (arc1.RADIUS > 0)
                    {
                        locArc._operator = "A";
                    }
                    else
                    {
                        locArc._operator = "B";
                    }

                    if (locObj != null)
                    {
                        locObj.ArcList.Add(locArc);
                    }
                    else
                    {
                        locArcList.Add(locArc);
                    }

                }
            }
        }

        private void DebugAssert_GetZ_CheckIndex(int index)
        {
            
        }

        private void DebugAssert_GetZ_CheckPoints(List<GeoCurve> geoCurves, List<pointNumber> pointNumbers)
        {
            var factualGeoCurves = geoCurves.Count;
            var factualValidPointNumbers = pointNumbers.Where(p => p.isValid == pointNumber.typ.valid).ToList().Count;
                
            var desiredGeoCurves = geoCurves.Count;
            var desiredPointNumbers = pointNumbers.Where(p => p.isValid == pointNumber.typ.valid).ToList().Count;

            System.Diagnostics.Debug.Assert(factualGeoCurves == desiredGeoCurves);
        }


        /// <summary>
        /// get the length of segment 
        /// </summary>
        /// <param name="locArcList">liste with segments/arc</param>
        /// <param name="segmentIndex">index of segment</param>
        /// <returns></returns>
        public double getSegmentArea(List<D11Arc> locArcList, int segmentIndex, List<lvPosition> LvPosList, bool isClockwise)
        {
            // Computes the signed area of one arc segment by evaluating a SegmentAreaOnly formula
            // with the arc's _Sehne and _Stich, each passed through the helper with 3.
            double area = 0;
            double result2 = 0;
            bool flagIsArea = false;

            Datenart11 d11_formula = new Datenart11();
            // The first position, when present, is set on the temporary line; it is never added to
            // listD11.
            if (LvPosList.Count > 0)
            {
                d11_formula.position = LvPosList[0];
            }
            d11_formula.formula = Datenart11.SegmentAreaOnly;
            area = IF.CommercialRound(locArcList[segmentIndex]._Sehne, 3);
            d11_formula.valueList.Add(area);
            area = IF.CommercialRound(locArcList[segmentIndex]._Stich, 3);
            d11_formula.valueList.Add(area);

            bool flagFormula = d11_formula.GetResult(out area, out result2, out flagIsArea);


            // The sign is flipped for a negative radius on a clockwise outline or a positive
            // radius on a counter-clockwise outline; a zero radius never flips it.
            if (((locArcList[segmentIndex]._Radius < 0) & isClockwise) || ((locArcList[segmentIndex]._Radius > 0) && (!isClockwise)))
            {
                area = area * -1;
            }


            return area;
        }

        /// <summary>
        /// Appends without any check; the line becomes part of the next file write.
        /// </summary>
        public void addDA11Object(Datenart11 da11)
        {
            listD11.Add(da11);
        }

        /// <summary>
        /// Reorders the KM lines of listD11 and gives them new page numbers. They are sorted by
        /// sort string alone, or first by the order in which their object names appeared and then
        /// by sort string.
        /// </summary>
        public void sortKM_Lines(bool sortByOZ)
        {
            List<DA11Sortable> locList = new List<DA11Sortable>();
            //get KM-Lines to list
            int index = 0;

            int locInsertIndex = -1;
            DA11Sortable sP = null;
            string locKategorie = "";
            int posCounter = 1;
            foreach (Datenart11 d11 in listD11)
            {
                if (d11.isKmLine)
                {

                    //if some d11s are created before, the list for sorting also starts after this lines
                    if (locInsertIndex < 0)
                        locInsertIndex = index;

                    // The counter rises each time the object name changes from the previous KM
                    // line, so a name that appears again later gets a new group number.
                    if (d11.objectName != locKategorie)
                    {
                        posCounter++;
                        locKategorie = d11.objectName;
                    }

                    // The index in listD11 and the group counter are stored with each line for
                    // sorting.
                    sP = new DA11Sortable(d11, index, posCounter) { internalData = d11 };
                    locList.Add(sP);
                }

                ++index;
            }

            //sort by New Keynumber
            if (locList.Count > 0)
            {
                if (sortByOZ)
                {
                    locList = locList.OrderBy(s => s.sortString).ToList();
                }
                else
                {
                    locList = locList.OrderBy(s => s.counter).ThenBy(s => s.sortString).ToList();
                }

                //refresh PageNumber
                string lastPage = "";
                string actPage = "";

                foreach (DA11Sortable sortData in locList)
                {
                    actPage = sortData.internalData.position.oz;
                    // With page-per-object, the page counter moves on each time the OZ differs
                    // from the line before.
                    if (lastPage != "")
                    {
                        if (lastPage != actPage)
                        {
                            if (_IsPagePerObject)
                            {
                               PageCounterTool._Instance.increasePage();
                            }
                        }
                    }

                    // Every sorted line gets the page number that PageCounterTool gives for its
                    // OZ.
                    sortData.internalData.pageNumber = PageCounterTool._Instance.GetPageNumber(actPage);
                    sortData.internalData.RefreshRowNumber();

                    lastPage = actPage;
                }



                // Everything from the first KM line to the end of listD11 is removed and replaced
                // by the sorted KM lines alone, so this relies on KM lines forming the tail of the
                // list.
                index = listD11.Count - locInsertIndex;
                listD11.RemoveRange(locInsertIndex, index);


                foreach (DA11Sortable d11 in locList)
                {
                    listD11.Add(d11.internalData);
                }

            }


        }

        /// <summary>
        /// Endsummen erstellen
        /// </summary>
        public void createD11SumObjects()
        {
            // Adds one ID91 end-sum line per position of each triangle area, areaOrLine and
            // line3D; the type check is exact, so subclasses of these types are skipped.
            double sumValue = 0;

            foreach (mengenObj mO in listOfObj)
            {
                if (mO.GetType() == typeof(triangleArea))
                {

                    //TrangleArea - without SArea
                    sumValue = ((triangleArea)mO).getTotalArea();
                    foreach (lvPosition lv in mO.LvPosListDirect)
                    {
                        Datenart11Double hAD = new Datenart11Double(mO.cLink.FormattedBrzOrtID);
                        // Each line carries the object's formatted location id; true marks area
                        // values, false line values.
                        hAD.setValuesAndAddToD11List(lv.oz, lv.getDA11Formula91(sumValue, true, mO.ObjectName, false));

                    }
                }
                else if (mO.GetType() == typeof(areaOrLine))
                {
                    areaOrLine areaOR = (areaOrLine)mO;
                    if (mO.IsArea)
                    {
                        sumValue = areaOR.getTotalArea();

                        foreach (lvPosition lv in mO.LvPosListDirect)
                        {
                            Datenart11Double hAD = new Datenart11Double(mO.cLink.FormattedBrzOrtID);
                            hAD.setValuesAndAddToD11List(lv.oz, lv.getDA11Formula91(sumValue, true, mO.ObjectName, false));


                        }
                    }
                    else
                    {
                        // Non-area areaOrLine objects add their curve length instead of an area.
                        sumValue = areaOR.getConnectedCurveLength();

                        foreach (lvPosition lv in mO.LvPosListDirect)
                        {
                            Datenart11Double hAD = new Datenart11Double(mO.cLink.FormattedBrzOrtID);
                            hAD.setValuesAndAddToD11List(lv.oz, lv.getDA11Formula91(sumValue, false, mO.ObjectName, false));
                        }
                    }
                }
                else if (mO.GetType() == typeof(line3D))
                {
                    sumValue = ((line3D)mO).getTotalLength();
                    foreach (lvPosition lv in mO.LvPosListDirect)
                    {
                        Datenart11Double  hAD = new Datenart11Double(mO.cLink.FormattedBrzOrtID);
                        hAD.setValuesAndAddToD11List(lv.oz, lv.getDA11Formula91(sumValue, false, mO.ObjectName, false));


                    }
                }
            }

            // Collected errors are shown with OK only.
            _Instance.displayErrors("Fehler in der D11-Liste", "", true, false);
        }

        /// <summary>
        /// Inhaltsbezeichungen für  links für Rechungsposten setzen
        /// </summary>
        public void setInvoiceValues()
        {


            double firstResult = 0;
            double secondResult = 0;
            bool flagOrtlich = false;

            foreach (Datenart11 d11 in listD11)
            {
                if (d11.flag != Datenart11.Kennzeichen.Stern)
                {
                    if (d11.GetResult(out firstResult, out secondResult, out flagOrtlich))
                    {
                    }

                }


            }

        }


        /// <summary>
        /// write  one Line to a specified file
        /// </summary>
        /// <param name="filePath">Filepath of D11 File</param>
        /// <param name="startPageNumber">startpagenumber for numbering</param>
        /// <param name="is1979">uses the 1979 Format (80 Byte line +79 range)</param>
        public void exportSingleD11Line(Datenart11 D11, string filePath, int startPageNumber, bool is1979)
        {
            // Writes one line into its own file: the mask is parsed, the OZ padded, the stream
            // opened with its header, the line created and the stream closed with its trailer, in
            // that order.
            _Instance.getMaskArray();
            string outPut;
            _Instance.testOZ(D11.position.oz, D11.objectName, out outPut);
            D11.position.OzOutput = outPut;

            bool ok = openExportStream(filePath);


            string errorLine;

            // The OZ output is stored on the position before the line is created from it.
            D11.createDA11Line(true, out errorLine, true);

            closeExportStream();


            DialogResult dlgRes = garvotorMessageBox.ShowMessage(filePath + " erstellt", "");
        }

        /// <summary>
        /// Empties the object, position and line lists; settings, counters such as d11RowCounter
        /// and haveKM_ObjectsStarted are kept.
        /// </summary>
        public void ClearAllData()
        {
            lineCounter3D = 0;
            listOfObj.Clear();
            listPos.Clear();
            posDict.Clear();
            listD11.Clear();
            listD11_Formula23.Clear();
        }


        /// <summary>
        /// Start PrintDoc
        /// </summary>
        /// <param name="firmName">Firmenname für Druckkopf</param>
        /// <param name="axisName">Achsenbezeichnung für Druckkopf</param>
        /// <param name="projName">Projektname für Druckkopf</param>

        public void startPDFPrintElling(string firmName, string axisName, string projName, List<lvPosition> positionList)
        {
            // This overload takes axis before project name but passes them in project/axis order,
            // and passes no object list.
            string file = pdfTools.createPDF(new pdfPrintQPObjekts(firmName, projName, axisName, true, null, positionList, DateTime.Today, false), "*.pdf", false, true);

        }

        public void startPDFPrintElling(string firmName, string projName, string axisName, List<lvPosition> positionList, DateTime selectedDateTime, bool useCorrectionFactor)
        {
            // Prints all objects in listOfObj without the cost unit/location filter.
            string file = pdfTools.createPDF(new pdfPrintQPObjekts(firmName, projName, axisName, true, listOfObj, positionList, selectedDateTime, useCorrectionFactor), "*.pdf", false, true);
        }

        /// <summary>
        /// Start PrintDoc
        /// </summary>
        /// <param name="firmName">Firmenname für Druckkopf</param>
        /// <param name="projName">Projektname für Druckkopf</param>
        /// <param name="datum">Datum für Druckkopf</param>
        /// <param name="comment">Kommentar</param>
        public void startPDFPrintBlind(string firmName, string projName, string datum, string comment)
        {


            // Sorting by name first gives each OZ entry its objects in name order.
            sortAllObjectsByName(listOfObj);
            sortAllObjectsByOZ(listOfObj, true);

            string file = pdfTools.createPDF(new pdfPrintGMObjekts(firmName, projName, true, false, true, false, true, false, false, listOfObj, listPos, datum, comment), "*.pdf", false, true);

        }

        /// <summary>
        /// Applies the cost unit/location filter and keeps either the objects without any position
        /// (missing-OZ list) or those with at least one.
        /// </summary>
        private List<mengenObj> createFilterdPrintList(bool isMissingOZList)
        {
            List<mengenObj> printList = new List<mengenObj>();

            if (isMissingOZList)
            {
                foreach (mengenObj mO in listOfObj)
                {
                    if (_Instance.IsFilteredByCrit(mO))
                    {
                        if (!mO.hasAnyPosition())
                            printList.Add(mO);
                    }

                }
            }
            else
            {
                foreach (mengenObj mO in listOfObj)
                {
                    if (_Instance.IsFilteredByCrit(mO))
                    {
                        if (mO.hasAnyPosition())
                            printList.Add(mO);
                    }
                }
            }
            return printList;
        }

        /// <summary>
        /// An empty print list shows a message for the chosen list type and stops the print.
        /// </summary>
        private bool testPrintObjData(List<mengenObj> printList, bool IsMissingOZList)
        {
            if (printList.Count < 1)
            {
                if (IsMissingOZList)
                {
                    garvotorMessageBox.ShowMessage(lng.getNoObjWithoutOZ(), lng.info());
                }
                else
                {

                    DialogResult result = garvotorMessageBox.ShowMessage("Keine Geometrieobjkete für Druckdaten, noch nichts aus CAD exportiert?", lng.info());

                }
                return false;
            }

            return true;


        }

        /// <summary>
        /// A delivery print needs at least one position with weight of 0.001 or more that is used
        /// by one of the printed objects.
        /// </summary>
        private bool testPrintDeliveryData(List<mengenObj> printList)
        {
            bool hasObj = false;
            foreach (lvPositionSort posSort in listPos)
            {
                if (posSort.weight < 0.001)
                    continue;

                foreach (mengenObj mo in printList)
                {
                    if (mo.hasAnyPosWeight(posSort.OZ))
                    {
                        hasObj = true;
                        break;
                    }
                }
            }


            if (!hasObj)
            {
                garvotorMessageBox.ShowMessage("Keine Geometrieobjkete für Druckdaten, noch nichts aus CAD exportiert oder nur Flächen ohne Masse?", lng.info());
                return false;
            }

            return true;

        }

        /// <summary>
        /// Shows the print options, filters the objects, sorts them and creates one of three PDF
        /// reports: delivery, object list or measurement results.
        /// </summary>
        public void startPDFPrint(string firmName, string projName)
        {

            xFrmPrintOptions fOpt = new xFrmPrintOptions();

            //if cost unit is present propose it in filling the combobox
            if (Kostentraeger._Instance.HasItems())
            {
                fOpt.fillComboCostUnit();
            }

            if (Garvotor_Locations.Instance.HasItems())
            {
                fOpt.fillComboLocations();
            }
            // The dialog result is not used; only isCancelled decides whether to go on.
            DialogResult dR = fOpt.ShowDialog();

            if (fOpt.isCancelled)
                return;

            // The chosen cost unit and location stay in the fields and also filter later exports.
            _ktID = fOpt.CostUnitId;
            _LocationID = fOpt.LocationId;
            IsVOB = fOpt.isVOB;


            //filter objects by Costunit /Location

            List<mengenObj> printList = createFilterdPrintList(fOpt.IsMissingOZList);

            if (!testPrintObjData(printList, fOpt.IsMissingOZList))
                return;



            sortAllObjectsByName(printList);

            // Position sums are always on for normal lists; the missing-OZ list turns them off and
            // forces the detail view.
            bool PaketSums = true;
            bool IsDetail = fOpt.IsDetail;


            if (!fOpt.IsMissingOZList)
            {
                // Both branches pass true, so each posDict entry collects its objects.
                if (PaketSums)
                    sortAllObjectsByOZ(printList, true);
                else
                    sortAllObjectsByOZ(printList, false);
            }
            else
            {
                PaketSums = false;
                IsDetail = true;
            }



            if (!fOpt.IsMeasurementResult)
            {
                if (fOpt.IsDelivery)
                {

                    if (!testPrintDeliveryData(printList))
                        return;


                    string file = pdfTools.createPDF(new pdfPrintDelivery(firmName, projName, printList, listPos, fOpt.printDate, fOpt.commentText), "*.pdf", false, true);
                }
                else
                {
                    string file = pdfTools.createPDF(new pdfPrintGMObjekts(firmName, projName, IsDetail, fOpt.IsGrafic, PaketSums, fOpt.isSumList, fOpt.isPageBreakPos, fOpt.isPageBreakObj, fOpt.IsMeasurement, printList, listPos, fOpt.printDate, fOpt.commentText), "*.pdf", false, true);
                }
            }
            else
            {
                // The measurement result report receives listOfObj, not the filtered print list.
                string file = pdfTools.createPDF(new pdfPrintAufmassErgebnisse(PaketSums, fOpt.isPageBreakPos, listOfObj, listPos, fOpt.printDate, fOpt.commentText, fOpt.isSumList), "*.pdf", false, true);
            }


        }

        /// <summary>
        /// gets line objects for printing
        /// </summary>
        /// <param name="locOb">object to print</param>
        /// <returns></returns>
        public List<printRow> getLinkedObjectsAsTable(mengenObj locOb, string objectInformation = "")
        {
            // Returns one print row per direct position, with the object's quantity passed through
            // calcPosResult; null for a null object.
            if (locOb == null)
                return null;

            List<printRow> printList = new List<printRow>();

            string objName = "";
            string text = "";
            // The quantity and its label come from calculateLinkedQuantity.
            double formulaResult = calculateLinkedQuantity(locOb, out objName, out text);

            double result = 0;
            
            //Result of each linked LV-Position 

            foreach (lvPosition pos in locOb.LvPosListDirect)
            {
                result = locOb.calcPosResult(pos, formulaResult);

                this.addPrintRow(printList, pos.oz, pos.unit, objName, result, text, locOb.station, objectInformation);
            }




            return printList;
        }

        /// <summary>
        /// Returns the base quantity of an object with a label: 1 for points, area after holes or
        /// curve length for areaOrLine, total length for line3D, area after holes for triangle
        /// areas, and 0 with the default text for other types.
        /// </summary>
        public static double calculateLinkedQuantity(mengenObj locOb, out string objName, out string text)
        {

            double formulaResult = 0.0;
            objName = "";
            // Default formula text for types without their own case.
            text = "profil. L\r\nNetto-Menge";


            if (locOb is pointObject)
            {
                // Points count as one piece.
                formulaResult = 1d;
                objName = "Punkt: " + locOb.fullName;
                text = "Stückzahl";
            }

            else if (locOb is areaOrLine)
            {

                if (locOb.IsArea)
                {
                    formulaResult = ((areaOrLine)locOb).getTotalAreaWithSubstract();
                    objName = "Fläche: " + locOb.ObjectName;
                }
                else
                {
                    formulaResult = ((areaOrLine)locOb).getConnectedCurveLength();
                    objName = "Linie: " + locOb.ObjectName;
                }
            }

            else if (locOb is line3D)
            {
                formulaResult = ((line3D)locOb).getTotalLength();
                objName = "3D-Linie: " + locOb.ObjectName;
            }

            else if (locOb is triangleArea)
            {
                formulaResult = ((triangleArea)locOb).getTotalAreaWithSubstract();
                objName = "Fläche: " + locOb.ObjectName;
            }






            // Types without a case return 0 with an empty object name.
            return formulaResult;
        }

        /// <summary>
        /// adds printrow to printlist
        /// </summary>
        /// <param name="printList"></param>
        /// <param name="OZ"></param>
        /// <param name="unit"></param>
        /// <param name="objName"></param>
        /// <param name="result"></param>
        /// <param name="text"></param>
        private void addPrintRow(List<printRow> printList, string OZ, string unit, string objName, double result, string text, double stat, string objectInformation)
        {
            // Rows built here are marked as linked to geometry objects.
            printRow pr = new printRow();
            pr.OZ = OZ;
            pr.Text = objName;
            pr.formula = text;
            pr.Result = result;
            pr.unit = unit;
            pr.station = stat;
            pr.objectInformation = objectInformation;

            pr.isGM_Link = true;

            printList.Add(pr);

        }
        public void startExportDA11ObjectsAlone(string filePath, int startPageNumber, bool is1979)
        {

            // The last page number is computed but dropped by this overload.
            int covArea = 0;
            this.startExportDA11ObjectsAlone(filePath, startPageNumber, is1979,
                out covArea);
        }

        /// <summary>
        /// write  listD11
        /// </summary>
        /// <param name="filePath">Filepath of D11</param>
        /// <param name="startPageNumber">startPage number of D11 List</param>

        public void startExportDA11ObjectsAlone(string filePath, int startPageNumber, bool is1979,
            out int lastPageNumber)
        {

            // Writes listD11 to one file, reports how many lines were created and returns a last
            // page number derived from the error text of the last line.
            lastPageNumber = 0;

            GARVOTOR_errorList._Instance.clearErrors();

            // Page numbering restarts at the given start page with zero row counters.
            PageCounterTool._Instance.resetCounters(startPageNumber, 0, 0);

            bool ok = openExportStream(filePath);

            int gErr = 0;
            string errorStr = "";

            foreach (Datenart11 d11 in listD11)
            {
                // The mask is parsed again for every line; it only depends on maskString.
                _Instance.getMaskArray();

                string outPut;
                bool test = _Instance.testOZ(d11.position.oz, d11.objectName, out outPut);

                d11.position.OzOutput = outPut;

                // gErr counts the lines for which createDA11Line returns true and is shown as the
                // number of lines written.
                if (d11.createDA11Line(false, out errorStr, true))
                {


                    gErr++;
                }
            }




            closeExportStream();


            // When the count differs from the list size, the count message and then the error list
            // are shown.
            if (gErr != listD11.Count)
            {
                DialogResult diaR = garvotorMessageBox.ShowMessage(gErr.ToString() + " von " + listD11.Count.ToString()
                    + " Zeilen geschrieben", lng.info());
                _Instance.displayErrors("Fehler in der D11-Liste", "", true, true);
            }
            else
            {
                garvotorMessageBox.ShowMessage(listD11.Count.ToString() + " Zeilen geschrieben", lng.info());
            }


            // The first four characters of the error text of the last line are read as a page
            // number.
            errorStr = errorStr.Substring(0, 4);

            // The out parameter hides the field of the same name; the field lastPageNumber is not
            // changed here.
            int.TryParse(errorStr, out lastPageNumber);

            // Integer division drops the units digit before rounding, so 123 gives 12 and then
            // 129; the result always ends in 9.
            double locL = lastPageNumber / 10;
            lastPageNumber = (int)Math.Round(locL, 0) * 10 + 9;

        }




        /// <summary>
        /// create list for CSV export
        /// </summary>
        private void createSumExportList()
        {
            // Clears the sum list of exportD11Sum and calls addSumData on every object, without
            // the cost unit/location filter.
            exportD11Sum._Instance.clearSumList();

            foreach (mengenObj mO in listOfObj)
            {
                mO.addSumData();
            }

        }


        /// <summary>
        /// create list for CSV export
        /// </summary>
        private void createExelList()
        {
            // The list is reused when present and then refilled from every object, without the
            // filter, and sorted.
            if (exelSortList == null)
            {
                exelSortList = new List<exelExport>();
            }
            else
            {
                exelSortList.Clear();
            }


            foreach (mengenObj mO in listOfObj)
            {
                mO.addExeldata();


            }
            exelSortList.Sort();
        }
        private string getNumericValAsString(double tempVal)
        {



            // Positive values become two-decimal text in the current culture; zero and negative
            // values become empty cells.
            if (tempVal > 0)
            {

                return string.Format("{0:0.00}", tempVal);

            }
            else
            {
                return "";

            }

        }

        /// <summary>
        /// The dialog's isCSV choice runs startExcel_export; the other choice runs the sum export
        /// into a .csv path.
        /// </summary>
        public void startCSV_export(string filepath, string separator)
        {
            frmCSVExport locCSVE = new frmCSVExport();

            DialogResult dR = locCSVE.ShowDialog();

            if (locCSVE.isCSV)
                startExcel_export(filepath, separator, locCSVE.isPrices);
            else
            {
                // Only ".xlsx" is replaced, so any other extension keeps the path as given.
                string locFilePath = filepath.Replace(".xlsx", ".csv");
                startSumExport(locFilePath, separator);
            }
        }

        /// <summary>
        /// Writes one CSV line per OZ sum with an end sum above zero, after checking all OZ and
        /// filling the sum list.
        /// </summary>
        public void startSumExport(string filepath, string separator)
        {
            GARVOTOR_errorList._Instance.clearErrors();
            _Instance.getMaskArray();

            // The OZ check sets OzOutput on every position; its error result is not used here.
            bool hasOZ_Err = testAndSetOZ();



            createSumExportList();

            StreamWriter sw = new StreamWriter(filepath, false, Encoding.GetEncoding(1252));



            // The first line is a title and the second a column header; the data lines only fill
            // the first two columns.
            sw.WriteLine("OZ" + separator + "End+Summe"); //Title

            sw.WriteLine("OZ" + separator + "Kurztext" + separator + "Objekt" + separator + "Länge" + separator + "Fläche" + separator + "Breite" + separator + "Dicke" + separator + "Spezifisches Gewicht" + separator + "Ergebnis" + separator + "Einheit" + separator + "Schlüssel-Nummer");
            int counter = 0;
            string endValStr;
            foreach (sumObject sumObj in exportD11Sum._Instance._SumList.Values)
            {



                endValStr = getNumericValAsString(sumObj.Endsumme);

                // Sums that are zero or negative give empty text and are not written.
                if (endValStr.Trim() != "")
                {
                    // The Windows user name is removed from the OZ, and dots become commas in the
                    // value.
                    sw.WriteLine(sumObj.Ordnungszahl.Replace(Environment.UserName, "") + separator + endValStr.Replace(".",","));
                    counter++;
                }
            }

            sw.Close();

            DialogResult dR2 = garvotorMessageBox.ShowMessage(counter.ToString() + " Mengenzeilen geschrieben nach: " + filepath, lng.info());
        }

        /// <summary>
        /// Multiplies the length (lines) or area by width, thickness and weight, each only when
        /// above 0.0001, and rounds to three decimals; area 12.5 with thickness 0.2 and weight 2.4
        /// gives 6.0.
        /// </summary>
        private double getFinalresult(exelExport eE)
        {
            double res = 0;
            if (eE.isLine)
            {
                res = eE.length;
            }
            else
            {
                res = eE.area;
            }

            if (eE.width > 0.0001)
            {
                res = res * eE.width;
            }
            if (eE.thickness > 0.0001)
            {
                res = res * eE.thickness;
            }
            if (eE.weight > 0.0001)
            {
                res = res * eE.weight;
            }




            res = System.Math.Round(res, 3);
            return res;

        }

        /// <summary>
        /// Writes one row per entry of the sorted Excel list, optionally with unit price and total
        /// price.
        /// </summary>
        public void startExcel_export(string filepath, string separator, bool isPrices)
        {
            GARVOTOR_errorList._Instance.clearErrors();
            _Instance.getMaskArray();

            bool hasOZ_Err = testAndSetOZ();



            createExelList();

            string firstRow = "OZ" + separator + "Kurztext" + separator + "GM-Objekt" + separator + "Länge" + separator + "Fläche" + separator + "Breite" + separator + "Dicke" + separator + "Spezifisches Gewicht" + separator + "Ergebnis" + separator + "Einheit";


            //Error when file is locked
            StreamWriter sw = null;
            // A file that cannot be opened, for example because it is locked, ends the export with
            // a message.
            try
            {
                sw = new StreamWriter(filepath, false, Encoding.GetEncoding(1252));

            }
            catch(Exception exc)
            {
                garvotorMessageBox.ShowMessage(exc.Message, "Excel-Export");
                return;
            }

            
            if (isPrices)
            {
                sw.WriteLine(firstRow + separator + "EP" + separator + "GP");
            }
            else
            {
                sw.WriteLine(firstRow);
            }

            int counter = 0;

            string wertString, heigthString, weightString, lengthVal, areaVal, finResultVal;
            string locPosPrice = "";
            string locSumPrice = "";
            string locRow = "";

            double finResult = 0;
            double locTotalPrice = 0;
            double locPrice = 0;

            foreach (exelExport eE in exelSortList)
            {

                //Price
                if (isPrices)
                {
                    // Without prices locPrice stays 0, and the price columns are not written.
                    locPrice = Leistungsverzeichnis.Instance.GetPriceByOZ(eE.OZ);

                    locPosPrice = locPrice.ToString();
                }

                wertString = getNumericValAsString(eE.width);
                heigthString = getNumericValAsString(eE.thickness);
                weightString = getNumericValAsString(eE.weight);
                lengthVal = getNumericValAsString(eE.length);
                areaVal = getNumericValAsString(eE.area);
                finResult = getFinalresult(eE);
                finResultVal = finResult.ToString();

                //Price
                locTotalPrice = finResult * locPrice;
                // The total price is rounded to two decimals: a result of 6.0 with price 12.5
                // gives 75.
                locTotalPrice = Math.Round(locTotalPrice, 2);
                locSumPrice = locTotalPrice.ToString();


                // Columns follow the header order; empty cells come from zero values.
                locRow = eE.OZ + separator + eE.shortText + separator
                    + eE.name + separator + lengthVal + separator + areaVal + separator
                    + wertString + separator + heigthString + separator + weightString + separator + finResultVal + separator + eE.unit;

                if (isPrices)
                {
                    locRow += separator + locPosPrice + separator + locSumPrice;
                }

                sw.WriteLine(locRow);
                counter++;
            }

            sw.Close();

            DialogResult dR2 = garvotorMessageBox.ShowMessage(counter.ToString() + " Mengenzeilen geschrieben nach: " + filepath, lng.info());
        }



        /// <summary>
        /// Returns an empty string for an unknown cost unit.
        /// </summary>
        public string GetKtNameByID(Guid ktid)
        {
            Kostentraeger.Basis locBasis = Kostentraeger._Instance.FindBasis(ktid);

            if (locBasis == null)
                return string.Empty;

            return locBasis.Name;
        }


        public string GetOrtNameByID(Guid ortID)
        {
            Garvotor_Location locBasis = Garvotor_Locations.Instance.GetLocationByID(ortID);

            if (locBasis == null)
                return string.Empty;

            return locBasis.Name;
        }

        /// <summary>
        /// Schreibhilfe für GM-Projekt - Ermittlung der LvPositionen, quasi ein Dummpexport
        /// </summary>
        public bool iniExportOrte()
        {
            // Planning mode: all collected data is cleared so that a later run can gather the
            // positions without exporting.
            this.isPlanning = true;
            ClearAllData();

            return true;

        }


        /// <summary>
        /// Step 1:
        /// Für EIgenen Export im Projekt, ev. mit Optionenfenster
        /// </summary>
        public void iniExportLocal(bool clearData = true)
        {
            // Resets the per-export state, reads the project name and OZ mask from the project and
            // parses the mask.
            this.isPlanning = false;
            projectName = Projekt._Instance._Projektinformationen._Projektbezeichnung;
            this.d11FilePath = "";

            this.d11RowCounter = 0;
            this.hasCreationErrors = false;



            maskString = Leistungsverzeichnis.Instance.OZMask.ToString();
            // The mask is parsed before data is cleared, so maskArray and hasIndex match the
            // current bill of quantities.
            prepareExport();

            if (clearData) ClearAllData();


        }

        /// <summary>
        /// Step 1:
        /// Vorbedingungen testen (OZ-Struktur, erste freie OZ...)
        /// </summary>
        /// <param name="showFileDialog">Optionenfenster anzeigen</param>


        public bool iniExport(bool showFileDialog, Action<xCtrlExportOptions> withOptions = null, bool clearData = true)
        {
            // Prepares an export: local state, BRZ stage, error list, then either the options
            // dialog or the BRZ checks and dialog; finally the D11 precision and the page counter.
            // Returns false on cancel or failed checks.
            this.isPlanning = false;
            userHasCanceled = false;

            iniExportLocal(clearData);


            if (GeneralMode == generalExportMode.BRZ)
            {
                // In BRZ mode a failing stage selection stops the export before any dialog.
                if (!clsBRZ._Instance.setStadium())
                {
                    return false;
                }
            }

            GARVOTOR_errorList._Instance.clearErrors();

            if (showFileDialog)
            {
                xCtrlExportOptions fOp = new xCtrlExportOptions();
                // Lets the caller preset the options control before it is shown.
                withOptions?.Invoke(fOp);

                //if cost unit is present propose it in filling the combobox
                if (Kostentraeger._Instance.HasItems())
                {
                    fOp.FillComboCostUnit();
                }

                if (Garvotor_Locations.Instance.HasItems())
                {
                    fOp.FillComboLocations();
                }

                garvotorForm islform = new garvotorForm("Exportoptionen", true, true, true);
                islform.AddControl(fOp);
                DialogResult dR = islform.ShowDialog();

                // Cancelling marks the export as cancelled, which later steps check.
                if (fOp.IsCanceled)
                {
                    userHasCanceled = true;
                    return false;
                }
                    

                _ktID = fOp.CostUnitId;
                _LocationID = fOp.LocationId;

                _StartPageNr = fOp.StartNr;
                _OnlyResults = fOp.OnlyResults;
                _IsFilePerObject = fOp.IsFilePerObject;
                _IsPagePerObject = fOp.IsPagePerObject;
                fileMode = fOp.FileMode;
                REB_Mode = fOp.Reb_Mode;
                GAEB_Mode = fOp.Gaeb_Mode;
                IsLVMengen = fOp.IsLVMengen;
                IsVOB = fOp.IsVOB;
                HeaderText = fOp.HeaderText;

                // Enables period creation in ExportAndCloseAZ and with it the OZ check there.
                createAZ = fOp.IsCreateAz; //Damit erfolgt abschliessend auch die OZ-Testung

                sortD11ByOZ = fOp.IsSortPerOZ;

                _onlyPositionEndSum = fOp.OnlyPositionEndSum;

                // The precision from the dialog is used by setD11Precision below.
                intD11Precision = fOp.Precision;

                _IsDOS = fOp.IsDOS;
                IsCTLG = fOp.IsCtlg;

            }
            else
            {
                // The BRZ path first checks that every OZ exists in the BRZ bill of quantities and
                // that the lines fit the free pages.
                if (!allOZ_OK())
                    return false;

                string abschlagString = "";

                if (!dataFitsInBrz(ref abschlagString))
                {
                    DialogResult dR = garvotorMessageBox.ShowMessage(abschlagString, "");
                    return false;
                }

                xFrmBRZExport fBrz = new xFrmBRZExport();
                fBrz.ShowDialog();

                if (fBrz.isCanceled)
                {
                    return false;
                }

                mengenTyp = fBrz.MengenTyp;

                _StartPageNr = fBrz.StartNr;
                IsVOB = fBrz._isVOB;
                // The options of the BRZ dialog are handed to clsBRZ.
                clsBRZ._Instance.setOptions(fBrz._isSchaetzmenge, fBrz._createVAMengen, fBrz._createOrte, fBrz._isAllFormuals);



            }

            // Runs after the dialogs, so the chosen precision is in the static d11Format.
            setD11Precision();

            if (GeneralMode == generalExportMode.BRZ)
            {
                // In BRZ mode the quantity type picks the REB mode: brz_LV1997 and everything but
                // reb79 give D11_09, reb79 gives D11_79.
                if (mengenTyp == brzME_Type.brz_LV1997)
                {
                    clsBRZ._Instance.setQuatityType(false);
                    _Instance.REB_Mode = exportREB_Mode.D11_09;
                }
                else if (mengenTyp != brzME_Type.brz_LV1997)
                {
                    clsBRZ._Instance.setQuatityType(true);

                    if (mengenTyp == brzME_Type.reb79)
                    {
                        _Instance.REB_Mode = exportREB_Mode.D11_79;
                    }
                    else
                    {
                        _Instance.REB_Mode = exportREB_Mode.D11_09;
                    }
                }
            }


            // Page numbering starts at the chosen start page.
            PageCounterTool._Instance.resetCounters(_StartPageNr);

            return true;
        }



        /// <summary>
        /// Step 3:
        /// D11-Zeilen aus den Mengenobjekten erzeugen
        /// </summary>
        public void createGM_DA11Lines()
        {
            //Check User-Start Point
            if (listD11.Count > 0)
            {
                // Lines left from an earlier run stop the creation; the list has to be cleared
                // first.
                DialogResult dR = garvotorMessageBox.ShowMessage("Benutzerstart oder interner Fehler; Export mit MassenRest-Werten?", lng.info());
                return;
            }


            // A cancelled options dialog ends the creation without a message.
            if (userHasCanceled)
            {
                return;
            }


            //Check OZ  -Wegen Abrechnung testen
            if (testAndSetOZ())
            {

                // testAndSetOZ returns true when any OZ failed; the creation stops after the
                // message.
                GARVOTOR_errorList._Instance.addError("Bitte prüfen Sie die OZ auf Mengen-Ebene auf korrekte Formatierung bevor Sie die D11-Datei erzeugen. Details auch im Plandaten-Logfile findbar.");
                frmErrorMessg fErrMesg = new frmErrorMessg(lng.info(), "Bitte prüfen Sie die OZ auf Mengen-Ebene auf korrekte Formatierung bevor Sie die D11-Datei erzeugen. Details auch im Plandaten-Logfile findbar.", true);


                DialogResult dRi = fErrMesg.ShowDialog();



                return;


            }


   
            if (this.GeneralMode == generalExportMode.BRZ)
            {
                // BRZ exports need a location id on every object before lines are created.
                _Instance.fillOrteID();

            }

            //Export
            if (sortD11ByOZ)
            {

                // Sorting registers all objects under their OZ so that lines can be written per
                // position.
                sortAllObjectsByOZ(listOfObj, true);

                if (_onlyPositionEndSum)
                {
                    // Only end sums per OZ are written.
                    WritePositionSum(listPos);
                }
                else
                {
                    //alte OZ-Sortierung mit mengenObjects
                    foreach (lvPositionSort posSort in listPos)
                    {

                        // Every object of each position is written, in OZ order.
                        posSort.writeDA11();
                        if (this._IsPagePerObject)
                        {
                           PageCounterTool._Instance.increasePage();
                        }
                    }
                }
            }
            else
            {
                foreach (mengenObj mO in listOfObj)
                {
                    // Objects that do not take part in the quantity export are skipped.
                    if (mO.isMassExport())
                    {
                        if (_OnlyResults)
                        {
                            if (mO.writeResult())
                            {
                                // The finalisation date of each written object widens the
                                // start/end range used for the billing period.
                                testDate(mO);

                                if (this._IsPagePerObject)
                                {
                                   // In result mode the page only moves on for objects that wrote
                                   // something; the formula branch never moves it.
                                   PageCounterTool._Instance.increasePage();
                                }
                            }

                        }
                        else
                        {
                            if (mO.writeFormula())
                            {
                                testDate(mO);

                            }

                        }
                    }
                }
            }


            foreach (Datenart11 item in listD11)
            {
                // All lines, including those that existed before, are marked as coming from the
                // geometry module.
                item.modulTyp = da11Typ.gm;
            }

        }

        public bool TestAndSetConstructionStart()
        {
            // A project without a construction start date asks for one; cancelling returns false.
            if (!Projekt._Instance.HasStartOfConstructionDate)
            {
                xFrmStartOfConstruction ctl = new xFrmStartOfConstruction();

                DialogResult dialRes = ctl.ShowDialog();

                if (ctl.isCanceled)
                    return false;


            }
            return true;

        }


        private void WritePositionSum(List<lvPositionSort> sortedPositions)
        {

            // Writes one end sum per OZ in listPos order. A first pass writes results that are
            // then discarded, the page counter is restored, and the sums of posSumValue are
            // written as a comment line and an ID91 line per OZ.
            Dictionary<string, massSum> endMengen = new Dictionary<string, massSum>();

            //We do have to delete old D11 and create new one with New Pagenumbersetting

            int lastPageNumberTemp = _Instance.lastPageNumber;


            // Page and row counters are saved so that the discarded pass does not move the
            // numbering of the end sums.
            int tempRowCounterR = PageCounterTool._Instance.RowCounter;
            
            
            int tempRowCounte = PageCounterTool._Instance.RowCounterIndex;
            int tempRowNumberString = PageCounterTool._Instance.PageNum;


            foreach (lvPositionSort pS in sortedPositions)
            {

                foreach (mengenObj mO in pS.listOfObj)
                {
                    // The lines this pass adds are removed below; the pass runs before posSumValue
                    // is read for the sums.
                    bool ok = mO.writeResult();


                }
            }

            this.listD11.Clear();

            _Instance.lastPageNumber = lastPageNumberTemp;
            // The saved counters are restored, so the end sums start at the same page and row as
            // the discarded pass.
            PageCounterTool._Instance.resetCounters(tempRowNumberString, tempRowCounterR, tempRowCounte);

            foreach (lvPositionSort pS in sortedPositions)
            {
                //getSum for each OZ
                List<lvPosition> allMatchingPositions = pS.listOfObj.SelectMany(x => x.getAllPositions()).Where(p => p.OZ == pS.OZ).ToList();

                // Every position of every object in the entry whose OZ matches adds its
                // posSumValue to the sum of that OZ.
                foreach (lvPosition lPos in allMatchingPositions)
                {
                    addEndSum(pS.OZ, lPos.posSumValue);
                }

            }

            writeEndSums();



            void addEndSum(string OZ, double result)
            {
                // The first value creates the sum with the text "Endmenge"; later values for the
                // same OZ are added to it.
                if (!endMengen.ContainsKey(OZ))
                {
                    massSum locSum = new massSum();
                    locSum.text = "Endmenge";
                    locSum.value = result;
                    locSum.OZ = OZ;

                    endMengen.Add(OZ, locSum);
                }
                else
                {
                    endMengen[OZ].value += result;

                }


            }

            void writeEndSums()
            {
                //write EndMengen
                Datenart11 da11 = null;

                // Each OZ gets two lines, a Stern comment line with the sum text and an ID91 line
                // with the sum formula.
                foreach (massSum mSum in endMengen.Values)
                {
                    Datenart11 da1 = new Datenart11();
                    da11 = new Datenart11();

                    //EndMengenAusgabe
                    string outPut;
                    // The padded OZ output is computed for each sum line; the check result is not
                    // used.
                    bool test = _Instance.testOZ(mSum.OZ, "", out outPut);

                    da1.position.oz = mSum.OZ;
                    da1.position.OzOutput = outPut;

                    da1.flag = Datenart11.Kennzeichen.Stern;
                    da1.commentText = mSum.text;

                    bool ok = da1.createDA11Line(false);

                    da11.position.oz = mSum.OZ;
                    da11.position.OzOutput = outPut;
                    da11.flag = Datenart11.Kennzeichen.leer;
                    da11.formula = "ID91";
                    da11.strValue = mSum.formula91;

                    bool ok2 = da11.createDA11Line(true);

                    // With page-per-object each OZ starts a new page.
                    if (this._IsPagePerObject)
                    {
                        PageCounterTool._Instance.increasePage();
                    }

                }
            }

        }

        /// <summary>
        /// Runs the main export and, when periods are enabled, creates or finalises a billing
        /// period and links every object to it. On export failure or zero written rows the row
        /// counter backup is restored and false returned.
        /// </summary>
        public bool ExportAndCloseAZ(ModuleBase kanalmodul)
        {

            if (userHasCanceled)
                return false;

            if (createAZ)
            {
                // A period needs a construction start date; cancelling its dialog stops
                // everything.
                if (!TestAndSetConstructionStart())
                    return false;

                //Standard-Fall
                currentAzNumber = GARVOTOR_Abrechnungszeitraume._Instance.GetNextNewAZNumber();
            }

            //Hauptexport
            if (!startExportBRZ_D11(Leistungsverzeichnis.Instance.OZMask.ToString()))
            {
                garvotorRowCounterTool.restoreBackUp();
                return false;
            }

            //kann bei BRZ nötig sein
            if (_instance.d11RowCounter == 0)
            {
                // d11RowCounter is only raised by writeDA11Lines, so zero means no D11 line
                // reached a file in this run.
                garvotorRowCounterTool.restoreBackUp();
                return false;
            }

            //AZ-Erstellung
            if (createAZ)
            {

                GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum cAZ = null;


                //Check Projektphase
                if (Leistungsverzeichnis.Instance.ProjektPhase == Leistungsverzeichnis.Projektphasen.Ausführung)
                {
                    // In the execution phase a new period ends at endTime; in the billing phase
                    // the final invoice is set. Other phases create no period.
                    cAZ = GARVOTOR_Abrechnungszeitraume._Instance.CreateAndAddNewPeriod(this.endTime, _Instance._StartPageNr.PageNumber);
                }
                else if (Leistungsverzeichnis.Instance.ProjektPhase == Leistungsverzeichnis.Projektphasen.Abrechnung)
                {

                    cAZ = GARVOTOR_Abrechnungszeitraume._Instance.SetFinalInvoice(_Instance._StartPageNr.PageNumber);
                }



                if (cAZ != null)
                {
                    


                    //Check Diff
                    bool hasInvalid = false;

                    foreach (mengenObj mO in listOfObj)
                    {
                        // Any object that is neither KM-linked nor finalized makes the user pick a
                        // date for the period.
                        if (!mO.cLink.IsKM_Link && !mO.cLink.IsFinalizedReal)
                        {
                            hasInvalid = true;
                            break;
                        }
                    }


                    DateTime cDate = DateTime.Now;

                    if (hasInvalid)
                    {
                        xFrmSetDate fCG = new xFrmSetDate();

                        DialogResult dR = fCG.ShowDialog();

                        cDate = fCG.FinalDate;

                        // Cancelling the date dialog clears the flag, and the current date set
                        // above is kept.
                        if (fCG.isCanceled)
                        {
                            hasInvalid = false;
                        }
                    }

                    foreach (mengenObj mO in listOfObj)
                    {
                        // Every object, including the finalized ones, is linked to the period.
                        mO.cLink.SetAZ(cAZ, hasInvalid, cDate);
                    }
                }

                if (kanalmodul != null)
                {
                    // The channel module finishes its own part of the export when one is given.
                    bool finished = kanalmodul.finshExport();
                }

                if (_Instance.isLineNumberByOZ)
                {
                    logExportParameters();
                }
            }
            return true;

        }

        private StreamWriter getLogFileStream()
        {
            // Appends to the project log file with code page 1252.
            return new System.IO.StreamWriter(Projekt._Instance._Projektpfad + "\\_PlandatenLogFile.txt", true, Encoding.GetEncoding(1252));
            
        }

        /// <summary>
        /// Logs the next export row of every position that has a row space, headed by the kind of
        /// edit.
        /// </summary>
        public void logEditEndlines(bool isEnd)
        {
            StreamWriter sw = getLogFileStream();

            try
            {
                
                sw.WriteLine("");

                string text = "Bearbeiten von Massen:";

                if (isEnd)
                    text = "Festschreiben der Zwischenmengenlinien:";

                sw.WriteLine("D11-Ausgabe : " + DateTime.Now.ToShortDateString() + " um: " + DateTime.Now.ToLongTimeString() + " Btr.:" + Environment.UserName + " " + text);

                sw.WriteLine("OZ                   Zwischenmengenlinien");

                //for all positions in all Levels with Ordner and Excel, sortAble
                string locOz = "";
                // Positions without a row space are skipped.
                foreach (PositionStufe locPos in Leistungsverzeichnis.Instance.GetAllPositions())
                {

                    if (locPos.RowSpace != null)
                    {

                        
                        locOz = locPos.ValueOZ + ": " ;
                        // OZ and colon padded to 20 characters, then an arrow and the next row
                        // number.
                        sw.WriteLine(locOz.PadRight(20, ' ') + "----------->" + locPos.RowSpace.NextExportLine.RowNumberString);
                    }



                }
            }
            catch (Exception exce)
            {

              // On an error the message is shown and the writer closed; it is closed again after
              // the block.
              DialogResult result =  garvotorMessageBox.ShowMessage("Logdatei für Toleranzen Fehlerhaft " + exce.Message, "");

                sw.Close();
            }

            sw.Close();
        }

        /// <summary>
        /// Logs the deletion of all periods or of one period id with user and time.
        /// </summary>
        public void logDel_AZ(bool isAll, string AZID)
        {
            StreamWriter sw = getLogFileStream();

            try
            {
                sw.WriteLine("");

                if (isAll)
                {
                    sw.WriteLine("Löschen Aller ABR: durch BTR: " + Environment.UserName + " am: " + DateTime.Now.ToShortDateString() + " um: " + DateTime.Now.ToLongTimeString() + " initiiert");
                }
                else
                {
                    sw.WriteLine("Löschen Abr: " + Environment.UserName + " am: " + DateTime.Now.ToShortDateString() + " um: " + DateTime.Now.ToLongTimeString() + " initiiert : ABR-ID:" + AZID + " LÖSCHEN");


                }
            }
            catch (Exception exc)
            {
              DialogResult Dres =  garvotorMessageBox.ShowMessage("Logdatei für Toleranzen Fehlerhaft " + exc.Message, lng.info());

                sw.Close();
            }
            sw.Close();

        }

        /// <summary>
        /// write werkzeugsdateienparameter to Logfile
        /// </summary>
        private void logExportParameters()
        {
            // Logs the D11 file path, user and time and the next export row of each position.
            StreamWriter sw = this.getLogFileStream();

            try
            {
                sw.WriteLine("");

                //Dateiname der D11
                if (d11FilePath != string.Empty)
                {
                    sw.WriteLine("D11: " + d11FilePath);
                }

                sw.WriteLine("Durch BTR: " + DateTime.Now.ToShortDateString() + " um: " + DateTime.Now.ToLongTimeString() + " initiiert" +
                                                              " Ausgeführt BTR: " + Environment.UserName + " (WINDOWS-Login)");
                sw.WriteLine("OZ                   Zwischenmengenlinien");


                //for all positions in all Levels with Ordner and Excel, sortAble
                string locOz = "";
                foreach (PositionStufe locPos in Leistungsverzeichnis.Instance.GetAllPositions())
                {

                    if (locPos.RowSpace != null)
                    {

                        
                        locOz = locPos.ValueOZ + ": " ;
                        sw.WriteLine(locOz.PadRight(20, ' ') + "----------->" + locPos.RowSpace.NextExportLine.RowNumberString);
                    }

                }
            }
            catch (Exception exce)
            {
                garvotorMessageBox.ShowMessage("Logdatei für Toleranzen Fehlerhaft " + exce.Message, lng.info());

                sw.Close();
            }
            sw.Close();
        }

        /// <summary>
        /// Schreibt die D11-Zeilen in die Datei
        /// </summary>
        /// <param name="filePath">Pfad der D11-Datei</param>
        private void writeDA11Lines(string filePath)
        {

            // Writes every D11 line longer than 68 characters, padded to 80, between the header
            // and trailer of openExportStream and closeExportStream.
            bool open = openExportStream(filePath);

            foreach (Datenart11 da11 in _Instance.ListD11)
            {
                try
                {
                    if (da11.da11Line.Length > 68)
                    {
                        sw.WriteLine(da11.da11Line.PadRight(80, ' '));
                        d11RowCounter++;
                    }

                    else
                    {
                        // Lines of 68 characters or fewer are reported and skipped.
                        addError(lng.getMinmumDataNotWritten(), da11.description);
                    }
                }
                catch
                {
                    // A write error closes the file at once, without the DA99 trailer.
                    sw.Close();
                    return;
                }

            }


            closeExportStream();
        }

        /// <summary>
        /// returns if at least one Line or Thema has KM Data
        /// </summary>
        /// <returns></returns>
        private bool hasKMData()
        {

            // True as soon as one line is a KM line.
            foreach (Datenart11 da11 in _Instance.ListD11)
            {
                if (da11.isKmLine)
                    return true;

            }

            return false;
        }

        /// <summary>
        /// Writes KM lines as text in the Excel file mode. Lines without a trailing ';' are
        /// collected into a formula and produce no output; the next line ending in ';' closes the
        /// formula, which is then evaluated.
        /// </summary>
        private void writeExcelLines(string filePath)
        {
            string nLine;
            double resultValue;
            int ignoreKM = 0;
            string locFormula;

            try
            {


                sw = new StreamWriter(filePath, false, Encoding.GetEncoding(1252));
            }
            catch (Exception exce)
            {
                addError(exce.Message, lng.getDatenCorrupted());
                return;
            }

            nLine = "";
           
        
            resultValue = 0;
          
            ignoreKM = 0;

            locFormula = "";


            foreach (Datenart11 da11 in _Instance.ListD11)
            {

                // Non-KM lines are counted and skipped.
                if (!da11.isKmLine)
                {
                    ignoreKM++;
                    continue;
                }

                try
                {
                    if (da11.flag == Datenart11.Kennzeichen.Stern)
                    {
                        // Comment lines print OZ, comment text and a sum placeholder.
                        nLine = da11.position.oz + ": " + da11.commentText + " --> Menge: {=Summe}";

                    }
                    else if (da11.strValue.Substring(da11.strValue.Length - 1, 1) == ";")
                    {


                        if (locFormula == "")
                        {
                            //no additional values
                            da11.getResult(out resultValue);


                            // A single complete line uses the result computed by the line itself.
                            nLine = da11.position.oz + ": " + da11.description + ": " + da11.strValue + ": " + resultValue.ToString() + ": " + da11.position.unit + " : ";

                        }
                        else
                        {

                            locFormula += da11.strValue;
                            double dubResult;
                            // The collected parts are evaluated without semicolons; "2*3" followed
                            // by "+4;" gives 10. A failed evaluation keeps the previous result.
                            bool isResult = Parser.TryEvaluate(locFormula.Replace(";",""), out dubResult);

                            if (isResult)
                            {
                                resultValue = dubResult;

                            }

                            nLine = da11.position.oz + ": " + da11.description + ": " + locFormula + ": " + resultValue.ToString() + ": " + da11.position.unit + " : ";

                            locFormula = "";
                        }
                    }
                    else
                    {
                        nLine = "";
                        // An unfinished formula line is kept for the next line.
                        locFormula += da11.strValue;
                    }

                    if (nLine.Length > 0)
                    {
                        sw.WriteLine(nLine);
                    }

                }
                catch
                {
                    // An error closes the file and ends the export.
                    sw.Close();
                    return;
                }



            }

            sw.Close();
            // The message reports the number of skipped non-KM lines.
            if (ignoreKM > 0)
            {
                garvotorMessageBox.ShowMessage(ignoreKM.ToString() + " von " + " betriebswirtschaftliche Berechungen ignoriert", lng.info());
                return;
            }
        }

        /// <summary>
        /// Keeps the first description for an OZ; later ones are ignored.
        /// </summary>
        private void addEntry(Dictionary<string, string> usedOZ, string OZ, string descr)
        {
            if (!usedOZ.ContainsKey(OZ))
                usedOZ.Add(OZ, descr);
        }

        /// <summary>
        /// gibt an, ob alle OZ für BRZ-Umlage vorhanden sind
        /// </summary>
        /// <returns>gibt an, ob alle OZ für BRZ-Umlage vorhanden sind</returns>
        public bool allOZ_OK()
        {
            // Collects every OZ of a non-comment line that is missing from the BRZ bill of
            // quantities, reports each, and asks whether to continue. Returns false on cancel or
            // on No.
            Dictionary<string, string> usedOZ = new Dictionary<string, string>();

            string descript = "";

            foreach (Datenart11 da11 in _Instance.ListD11)
            {
                if (da11.flag != Datenart11.Kennzeichen.Stern)
                {

                    // Short text is preferred for the description, otherwise the line description.
                    if (!clsBRZ._Instance.existsOZ(da11.position.oz))
                    {
                        if (da11.position.ShortText != string.Empty)
                        {
                            descript = da11.position.ShortText;
                        }
                        else
                        {
                            descript = da11.description;
                        }


                        addEntry(usedOZ, da11.position.oz, descript);
                    }
                }
            }

            //Finden der OZ
            foreach (string OZ in usedOZ.Keys)
            {
                if (!clsBRZ._Instance.existsOZ(OZ))
                {

                    _Instance.addError("Die OZ:" + OZ + " vom Text: " + usedOZ[OZ] + " ist im REB-LV1999 nicht enthalten!!", "");


                }
            }

            // Cancelling the error list ends the check with false.
            if (!_Instance.displayErrors("OZ-Prüfung im BRZ-LV 1999", "", true, true))
            {
                return false;
            }

            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                // With errors left, the user decides; Yes clears the list and continues.
                if (garvotorMessageBox.ShowMessage(lng.getNoUmlageGeneration(), (IWin32Window)null) == DialogResult.No)
                    return false;

                GARVOTOR_errorList._Instance.clearErrors();
            }

            return true;
        }

        /// <summary>
        /// gibt an, ob die Daten ohne Seitenkonflikt ins BRZ-LV passen
        /// </summary>
        /// <param name="mssgText">Meldungstext bei Seitenkonflikt</param>
        /// <returns>gibt an, ob die Daten passen</returns>
        public bool dataFitsInBrz(ref string mssgText)
        {
            //if startpage > NextBrzPage
            if (_Instance._StartPageNr.PageNumber > clsBRZ._Instance.getNextBrzPageNumber(!this.isBRZ_Free) - 1)
            {
                // A start page after the last used BRZ page always fits.
                return true;
            }

            int zLen = _Instance.ListD11.Count;

            int maxZ = 260;
            // Fewer than 260 lines never need a page check.
            if (zLen < maxZ)
                return true;

            int page = _Instance._StartPageNr.PageNumber + 1;

            // One page is checked per further block of 260 lines; 600 lines from start page 10
            // check pages 11 and 12.
            for (int i = maxZ; i < zLen; i += maxZ) //schleife bis MaxZeileArray * Anzahl der benötigte Seiten im BRZ-LV2000
            {
                if (clsBRZ._Instance.existsBrzPageNumber(page)) //prüft ob die Seite im BRZ-LV2000 besteht
                {
                    // The message names the first page already in use.
                    mssgText = "Breche Export ab: Die Seite " + page.ToString() +
                    ", für eine spätere Umlageberechnung mit " + zLen.ToString() +
                            " Zeilen wird im BRZ-LV2000 schon verwendet!\n" +
            "Bitte legen Sie einen Abschlag mit mindestens " + _Instance._StartPageNr.ToString() +
            " Seiten an.";
                    return false;
                }
                ++page;
            }
            return true;
        }

        public bool startExportBRZ_D11(string maskString)
        {
            // The bill of quantities check can stop the export first.
            if (!sytaTec.Leistungsverzeichnis.TestLV.ShowCheckBillOfQuantities())
                return false;

            //test if KMObjects exist
            if ( fileMode == fileTypeMode.EXCEL)
                if (!hasKMData())
                {
                    // The Excel file mode needs at least one KM line.
                    DialogResult result = garvotorMessageBox.ShowMessage("Es sind keine Betr-wirt. Daten für den Export vorhanden. Prüfen Sie im ABR, ob Daten vorhanden sind.", lng.info());
                    return false;
                }

            

            string locInfo = "";


            //TestExcelFormula

            if (_Instance.REB_Mode == exportREB_Mode.D11_79)
                foreach (mengenObj mO in _Instance.listOfObj)
            {
                foreach (lvPosition pos in mO.LvPosListDirect)
                {
                    // In D11_79 mode an object with several positions may not use thickness.
                    if ((pos.useThickness))
                        if (mO.LvPosListDirect.Count > 1)
                            addError("Flächenmengen mit verschiedenen Dicken bei D11-Export REB09 nicht definierelbar.", mO.ObjectName);

                }

            }

            //TestExcelFormula
            foreach (mengenObj mO in _Instance.listOfObj)
            {
                if (mO is stationedArea)
                {
                    foreach (lvPosition pos in mO.LvPosListDirect)
                    {
                        // Stationed areas may not use the layer thickness; each such position is
                        // reported.
                        if (pos.useThickness)
                            addError("In stationierten Flächen ist die Verwendung der Schichtdicke nicht erlaubt.", mO.ObjectName);


                    }
                }
            }


            // Errors from area creation stop the export after they are shown.
            if (hasCreationErrors)
            {
                _Instance.displayErrors("Fehler bei Flächen-Higtoblockbildung", "", true, false);
                return false;
            }

            if (_Instance.ListD11.Count == 0)
            {
                // With no lines at all the export stops with a hint.
                locInfo = "Es wurden keine Mensendaten erzeugt. Vermutlich ist die Vorbedingung nicht erfüllt, dass alle Objekte gekoppelt sind.";

                if (Leistungsverzeichnis.Instance.ProjektPhase == Leistungsverzeichnis.Projektphasen.Ausführung)
                    locInfo += Environment.NewLine + "Bitte beachten Sie auch die Annahme, dass Kanaltechniksysteme als nicht abrechnungsrelevante Info ausgewiesen sind.";

                DialogResult diaresult = garvotorMessageBox.ShowMessage(locInfo, lng.info());
                return false;
            }


            // The VOB choice goes into the static field of mengenObj, shared by all objects.
            mengenObj.isVOB = IsVOB;

            // Page numbering increases numbers from here on.
            PageCounterTool._Instance.increaseNumber = true;

            //3. BetrWirt Linien
            if (hasKM_data)
            {
                // KM lines are reordered when KM data is present.
                _Instance.sortKM_Lines(_Instance.sortD11ByOZ);
            }

            //Export for EXE
            if (GeneralMode == generalExportMode.BRZ)
            {
                // BRZ exports go to the database: VA quantities, locations when not yet exported,
                // or the formula or result export.
                if (clsBRZ._Instance.IsVA)
                {
                    if (!clsBRZ._Instance.startDB_ExportVA(listOfObj))
                    {

                        return false;
                    }
                }
                else if (clsBRZ._Instance.CreateOrte)
                {
                    if (!areOrteActual)
                    {
                        string infoText = "";

                        // The location export result is not checked.
                        bool hasOrteExported = clsBRZ._Instance.startDB_ExportOrte(listOfObj, out infoText);

                    }
                }
                else
                {

                    frmWait locFrm = new frmWait();
                    bool ok = clsBRZ._Instance.prepareExportDB(locFrm);

                    // The free export of the 1997 bill of quantities needs its own SQL
                    // preparation.
                    if (mengenTyp == brzME_Type.brz_LV1997)
                    {
                        clsBRZ._Instance.prepareSQL_stringFree();
                    }


                    // With all formulas on, REB formulas or free formulas are exported; otherwise
                    // only result numbers.
                    if (clsBRZ._Instance.IsAllFormulas)
                    {
                        if (clsBRZ._Instance.IsREB)
                        {
                            ok = clsBRZ._Instance.startDB_ExportREB_Formulas(locFrm);
                        }
                        else
                        {
                            clsBRZ._Instance.startDB_Export_FreeFormulas(locFrm);
                        }

                    }
                    else
                    {
                        //nur Zahlenexport
                        bool test = clsBRZ._Instance.startDB_ExportResults(listOfObj, locFrm);
                    }

                    // The wait form is closed after the database export.
                    locFrm.Close();

                }
            }

            //Export for file
            else if (GeneralMode != generalExportMode.WEBSERVICE) //standard For Export
            {

                // Errors collected so far can cancel the file export.
                if (this.isCancelByErrors())
                {
                    return false;
                }

                SaveFileDialog sFileDialog = new SaveFileDialog();

                try
                {
                    sFileDialog.InitialDirectory = Projekt._Instance._Projektpfad;
                    // The proposed file name comes from GetFileName; the filter follows the file
                    // mode.
                    sFileDialog.FileName = this.GetFileName();



                    if (fileMode == fileTypeMode.GAEB)
                    {
                        if (GAEB_Mode == exportGAEB_Mode.D12)
                            sFileDialog.Filter = lng.getD12Files();
                        else if (GAEB_Mode == exportGAEB_Mode.X31)
                            sFileDialog.Filter = lng.getxXMLFiles();
                    }
                    else if (fileMode == fileTypeMode.REB)
                    {
                        sFileDialog.Filter = lng.getD11Files();
                    }
                    else if (fileMode == fileTypeMode.EXCEL)
                    {
                        sFileDialog.Filter = lng.getExelFiles();
                    }
                    else if (fileMode == fileTypeMode.iTwoOE)
                    {
                        sFileDialog.Filter = lng.getITwoFiles();
                    }
                    else if (fileMode == fileTypeMode.ONRE)
                    {
                        sFileDialog.Filter = lng.getOnreFiles();
                    }





                    // Cancelling the dialog or an empty name ends the export with false.
                    if (sFileDialog.ShowDialog() != DialogResult.OK)
                        return false;

                    if (sFileDialog.FileName == "")
                        return false;
                }
                catch (Exception exce)
                {
                    // A dialog error is only recorded; the export goes on with the dialog's file
                    // name.
                    addError(exce.Message, "File-Dialog");
                }






                //save File
                string filePath = "";
                filePath = sFileDialog.FileName;
                // The chosen path is kept for the log.
                d11FilePath = filePath;

                //export Formats
                if (fileMode == fileTypeMode.GAEB)
                {
                    // Each file mode has its own writer; only the REB mode goes through
                    // writeDA11Lines and counts rows.
                    if (GAEB_Mode == exportGAEB_Mode.D12)
                        startExportD12(sFileDialog.FileName, maskString);
                    else if (GAEB_Mode == exportGAEB_Mode.X31)
                        clsX31._Instance.WriteX31(sFileDialog.FileName,IsCTLG);
                }
                else if (fileMode == fileTypeMode.REB)
                {
                    writeDA11Lines(sFileDialog.FileName);
                }
                else if (fileMode == fileTypeMode.EXCEL)
                {
                    writeExcelLines(sFileDialog.FileName);
                }
                else if (fileMode == fileTypeMode.iTwoOE)
                {
                    TC_AufmassItwo.WriteFile(sFileDialog.FileName, iTwoCountries.AT);
                }
                else if (fileMode == fileTypeMode.ONRE)
                {
                    OnreTool.TryWriteFile(sFileDialog.FileName, Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.Client);

                }




            }

            // Errors are shown at the end; the result is true even when errors were listed.
            bool error = displayErrors(string.Format("Fehler bei {0}-Export", fileMode), "", true, false);


            return true;
        }

        private string GetFileName()
        {
            // Builds "Massen" plus period number, cost unit and location when set; with only
            // period "07" the name is "Massen 07".
            string locDatei = "Massen";

            if (currentAzNumber != "")
                locDatei += " " + currentAzNumber;




            if (_ktID != System.Guid.Empty)
            {
                locDatei += " " + Kostentraeger._Instance.FindKostentraeger(_ktID)?.ToString();

            }
            if (_LocationID != System.Guid.Empty)
            {
                locDatei += " " + Garvotor_Locations.Instance.GetLocationByID(_LocationID)?.ToString();
            }

            return locDatei;

        }

        /// <summary>
        /// Brececht Export , wenn Errroliste Fehlermeldung enthälz
        /// </summary>
        /// <returns></returns>
        private bool isCancelByErrors()
        {
            // Cancelling the error list restores the row counter backup and cancels the export.
            if (!_Instance.displayErrors("Achtung eventuell keine Massen-Nachweisform erzeugt", "", true, true))
            {
                garvotorRowCounterTool.restoreBackUp();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows collected errors; returns false only when errors exist and the user cancels.
        /// Without errors, a non-empty positive text is shown instead.
        /// </summary>
        public bool displayErrors(string titleText, string positivtext, bool showOK, bool showCancel, bool doNotSort = false, bool showZoomButton = false)
        {
            //show collectedErrors
            if (GARVOTOR_errorList._Instance.hasMessages)
            {

                // doNotSort is inverted for the form, so the default sorts the messages.
                frmErrorMessg fm = new frmErrorMessg("Meldungsliste", titleText, !doNotSort);
                fm.setButtonVisibility(showOK, showCancel);

                fm.setZoom_ButtonVisible(showZoomButton); //only True if ->Visual Object reference is in com.mass_errorSort

                DialogResult result = fm.ShowDialog();



                if (fm.DialogResult == DialogResult.Cancel)
                {
                    return false;
                }
            }
            else
            {
                if (positivtext != string.Empty)
                {
                    DialogResult dialogResult = garvotorMessageBox.ShowMessage(positivtext, lng.getDone(), fenreNo.IconTypes.Information);
                }

            }

            return true;
        }

        /// <summary>
        /// Checks the OZ of every position of every object and stores its padded output; returns
        /// true when any OZ failed. Unit checks run for all objects except rectangular volumes and
        /// points.
        /// </summary>
        public bool testAndSetOZ()
        {
            bool retValue = false;

            string posNumberOutput = "";

            foreach (mengenObj mO in listOfObj)
            {
                foreach (lvPosition pos in mO.getAllPositions())
                {
                    if (_Instance.testOZ(pos.oz, mO.ObjectName, out posNumberOutput) == false)
                    {
                        retValue = true;
                    }

                    // The output is stored even when the check fails.
                    pos.OzOutput = posNumberOutput;

                    if ((mO is volumeObjectRectAngle) || (mO is volumeObjectRectAngleContainer))
                    {
                        // volumeObject hat eigene Units im LV
                    }
                    else
                    {
                        if (!mO.GeomTyp.Equals(GeomTypes.point))
                        {
                            testUnit(pos, mO.IsArea, mO.ObjectName, mO.isGmUnitTest);
                        }
                    }
                }


            }
            return retValue;
        }

        private void testDate(mengenObj mO)
        {
            // Keeps the earliest and latest finalisation date seen.
            if (mO.cLink.FinalisationReal < startTime)
                startTime = mO.cLink.FinalisationReal;

            if (mO.cLink.FinalisationReal > endTime)
                endTime = mO.cLink.FinalisationReal;
        }

        public void setEndDate(DateTime end)
        {
            endTime = end;
        }

        /// <summary>
        /// Fülltt Mask-Array
        /// </summary>
        private void prepareExport()
        {
            // Parses maskString into maskArray.
            _Instance.getMaskArray();
        }

        /// <summary>
        /// Forces the REB file mode and sets D11_79 or D11_09, the start page, then runs the full
        /// export with page dialog and messages.
        /// </summary>
        public void startExport(string filePath, string maskString, int startPageNumber, bool isFilePerObject, bool is1979)
        {
            //if dotted Output then, we do not have to give the user a choice again..
            fileMode = fileTypeMode.REB;
            if (is1979)
                REB_Mode = exportREB_Mode.D11_79;
            else
                REB_Mode = exportREB_Mode.D11_09;

            _StartPageNr.setPage(startPageNumber, false);
            startExport(filePath, maskString, true, true);
        }

        /// <summary>
        /// Standard-Ausgabe von Massen nach D11
        /// </summary>
        /// <param name="filePath">Name  der Exportdatei</param>
        /// <param name="maskStringExt">MaskenString</param>
        /// <param name="isStartPageDialog">Startseitendialog</param>
        /// <param name="isMessage">Endemeldungen anzeigen.</param>
        public void startExport(string filePath, string maskStringExt, bool isStartPageDialog = true, bool isMessage = true)
        {
            // Writes all objects to a D11 file: mask setup, start page, object lines, optional
            // Formula23 lines, page numbers for KM lines, then the file write and a summary.
            projectName = Projekt._Instance._Projektinformationen._Projektbezeichnung;
            //D11File exists
            if (maskStringExt == "")
            {
                // An empty mask argument falls back to the bill of quantities mask; with none
                // there either the export stops.
                maskStringExt = Leistungsverzeichnis.Instance.OZMask.ToString();

                if (maskStringExt == "")
                {

                    DialogResult result = garvotorMessageBox.ShowMessage("Keine Ozmaske definiert, bitte wählen Sie im Medu Projekt -->zu berechnendes LV definieren ", lng.info());

                    return;
                }
            }


            maskString = maskStringExt;
            prepareExport();

            

            if (isStartPageDialog)
            {
                frmStartpageNumber fSPNr = new frmStartpageNumber(_StartPageNr.PageNumber);


                DialogResult dRes = fSPNr.ShowDialog();
                // The page counter restarts at the page chosen in the dialog; without the dialog
                // it moves to the next page.
                PageCounterTool._Instance.resetCounters(fSPNr.StartPage);

            }
            else
                PageCounterTool._Instance.increasePage();

            // 3D lines cannot go into D11_79 output here; the export stops with a hint.
            if (lineCounter3D > 0 && this.REB_Mode == exportREB_Mode.D11_79)
            {
                garvotorMessageBox.ShowMessage("Fehler in der REB09-Exportliste eingebettet in D11,im Modus: 'eine Datei für alle Massen' werden ID100-Massenzeilen mit 0 angegeben; auf REB 09 konforme Daten achten: eventuell nachträglichen Modus 'für jedes Objekt eigene Datei wählen", "Achtung");
                return;
            }

            int numberOfRows = 0;
            // Per-object mode writes every object without the cost unit/location filter.
            if (_IsFilePerObject)
            {
                string locPath = System.IO.Path.GetDirectoryName(filePath);
                foreach (mengenObj mO in listOfObj)
                {

                    if (_OnlyResults)
                    {
                        if (mO.writeResult())
                            numberOfRows++;
                    }
                    else
                    {
                        if (mO.writeFormula())
                            numberOfRows++;
                    }


                }
            }
            else
            {
                foreach (mengenObj mO in listOfObj)
                {

                    if (_Instance.IsFilteredByCrit(mO))
                    {
                        string outPut;

                        foreach (lvPosition p in mO.LvPosListDirect)
                        {
                            // Only the first position of the object gets an OZ output when it has
                            // none.
                            if (mO.LvPosListDirect[0].OzOutput == "")
                            {
                                //luckyStart Condition 
                                if (_Instance.testOZ(mO.LvPosListDirect[0].oz, mO.ObjectName, out outPut))
                                {
                                    mO.LvPosListDirect[0].OzOutput = outPut;
                                }
                            }
                        }

                        if (_OnlyResults)
                        {
                            if (mO.writeResult())
                                numberOfRows++;
                        }
                        else
                        {
                            if (mO.writeFormula())
                                numberOfRows++;
                        }
                    }
                }

                //additional wFormual23
                if (listD11_Formula23.Count > 0)
                {
                    // Formula23 lines are written only in the shared file mode.
                    writeFormual23(listD11_Formula23, null);
                }
            }


            // KM lines get page numbers before the lines are written.
            foreach (Datenart11 da11 in _Instance.ListD11)
            {
                _Instance.testAndSetNewPageNumber(da11);
            }
            writeDA11Lines(filePath);


            string locMess = "";

            if (isMessage)
                locMess = "Es wurden " + numberOfRows.ToString() + "\r\n" + "Zeilen in die D11-Datei gechrieben";

            string locErrorMess = "";

            // The second text warns about possible duplicate OZ whenever rows were written.
            if (numberOfRows > 0)
                locErrorMess = "Achtung, evt. doppelte OZ im STLV bei " + numberOfRows.ToString() + " Zeilen";

            bool error = _Instance.displayErrors(locErrorMess, locMess, true, false);

        }

        /// <summary>
        /// Both filters set: cost unit and location must match; only one set: that one must match;
        /// none set: every object passes.
        /// </summary>
        public bool IsFilteredByCrit(mengenObj quantity)
        {
            //Decisiontree
            if (_ktID != System.Guid.Empty)
            {
                if (_LocationID != System.Guid.Empty)
                {
                    if (!quantity.cLink.IF_GetKTID().Equals(_ktID))
                        return false;
                    
                    if (!quantity.cLink.IF_GetLocationID().Equals(_LocationID))
                        return false;

                }
            }

            if (_ktID != System.Guid.Empty)
            {
                if (_LocationID == System.Guid.Empty)
                {
                    if (!quantity.cLink.IF_GetKTID().Equals(_ktID))
                        return false;
                }

            }



            if (_ktID == System.Guid.Empty)
            {
                if (_LocationID != System.Guid.Empty)
                {
                    if (!quantity.cLink.IF_GetLocationID().Equals(_LocationID))
                        return false;

                }
            }
            return true;
        }
        /// <summary>
        /// write Formul23 Container
        /// </summary>
        /// <param name="Formula23List"></param>
        public void writeFormual23(List<Formula23PageNumberValue> Formula23List, clsCalculationLink cLinkExt)
        {
            // Writes one "Formel 23" line per station entry; the list must not be empty, because
            // mD is used after the loop.
            string errStr = "";
            Datenart11 mD = null;
            for (int i = 0; i < Formula23List.Count; i++)
            {
                // Each line gets the external link and names the station with three decimals.
                mD = new Datenart11(cLinkExt);
                mD.objectName = "Stationskontrollelement: " + garvotorFormat.format(Formula23List[i].StationName, 3);
                mD.formula = "Formel 23";
                mD.position = Formula23List[i].CurrentLVPosition;
                mD.flag = Datenart11.Kennzeichen.leer;
                string locStr = "";
                bool ok = exportTools._Instance.formatVal(double.Parse(Formula23List[i].StationName.ToString()), 9, out locStr);
                // The value is the station formatted to width 9 and the page number padded to
                // width 7.
                mD.strValue = locStr.PadLeft(9, ' ') + Formula23List[i].PageNumber.PadLeft(7, ' ');
                mD.isPageNumberRef = true;


                // Only the last entry is flagged H when the unit is "m", and created with true.
                if (i == (Formula23List.Count - 1))
                {
                    if (mD.position.unit == "m")
                    {
                        mD.flag = Datenart11.Kennzeichen.H;
                    }
                    mD.createDA11Line(true, out errStr, true);
                }
                else
                {
                    bool test = mD.createDA11Line(false, out errStr, true);
                }
            }

            // For unit "m" an extra ID91 line follows with the error text of the last line and the
            // specific weight.
            if (mD.position.unit == "m")
            {



                string locObj = mD.objectName;
                lvPosition locPos = mD.position;

                mD = new Datenart11();
                mD.objectName = locObj;
                mD.formula = "ID91";
                mD.position = locPos;
                mD.flag = Datenart11.Kennzeichen.leer;
                mD.strValue = errStr + "Gewicht:" + garvotorFormat.format(locPos.specificWeight, 3);
                bool ok = mD.createDA11Line(true, out errStr, true);

            }
        }

        /// <summary>
        /// Writes all objects to a D12 file after checking every OZ and unit and asking for
        /// confirmation.
        /// </summary>
        public void startExportD12(string filePath, string maskString)
        {
            int count = 0;




            if (Path.GetExtension(filePath).ToUpper() == ".D11")
            {
                // A ".D11" extension is replaced, so "Massen.d11" becomes "Massen.D12".
                filePath = filePath.Substring(0, filePath.Length - 3) + "D12";
            }

            GARVOTOR_errorList._Instance.clearErrors();


            _Instance.getMaskArray();
            DialogResult dRes1 = garvotorMessageBox.ShowMessage("Zuerst werden alle OZ geprüft" + "\r\n", lng.info());

            // D12 numbering uses its own page counter.
            PageCounterD12._Instance.resetCounters(_StartPageNr.PageNumber);
            //Test OZ
            bool outErrors = false;
            string outPut;
            foreach (mengenObj mO in listOfObj)
            {

                foreach (lvPosition p in mO.LvPosListDirect)
                {
                    if (_Instance.testOZ(p.oz, mO.ObjectName, out outPut) == false)
                    {
                        outErrors = true;
                    }
                    p.OzOutput = outPut;

                    if ((mO is volumeObjectRectAngle) || (mO is volumeObjectRectAngleContainer))
                    {
                        // volumeObject hat eigene Units im LV
                    }
                    else
                    {
                        if (!mO.GeomTyp.Equals(GeomTypes.point))
                        {
                            testUnit(p, mO.IsArea, mO.ObjectName, mO.isGmUnitTest);
                        }
                    }

                }

            }

            // Any OZ error stops the export after the list is shown.
            if (outErrors)
            {
                bool error = _Instance.displayErrors("OZ-Prüfung", "", true, false);
                return;
            }

            if (!_Instance.displayErrors("Fortfahren: Export der Massen?", "", true, true))
            {
                return;
            }

            GARVOTOR_errorList._Instance.clearErrors();

            count = 0;
            // The D12 header is written by openExportStreamD12.
            bool ok = openExportStreamD12(filePath, maskString, HeaderText);

            foreach (mengenObj mO in listOfObj)
            {
                if (mO.writeFormula12(sw))
                    count++;
            }

            // The DA99 trailer is also written at the end of a D12 file.
            closeExportStream();

            bool error1 = _Instance.displayErrors("Formeln nach D12 erzeugt", "Es wurden " + count.ToString() + " Zeilen geschrieben", true, false);
        }

        /// <summary>
        /// Anlegen der Exportdatei und Ausgabe der Überschrift
        /// </summary>
        /// <param name="fileName">Exportdateiname</param>
        /// <returns></returns>
        public bool openExportStream(string fileName)
        {
            // Opens sw with code page 850 or 1252 and writes the DA00 header with project name and
            // mask; returns false after showing any error.
            try
            {
                if (_IsDOS)
                {
                    sw = new System.IO.StreamWriter(fileName, false, Encoding.GetEncoding(850));
                }
                else
                {
                    sw = new System.IO.StreamWriter(fileName, false, Encoding.GetEncoding(1252));
                }

                exportTools._Instance.writeDA00(projectName, maskString, sw);
            }
            catch (Exception exce)
            {
                DialogResult dRes = garvotorMessageBox.ShowMessage("Fehler beim Schreiben exportFile.open : " + exce.Message, lng.caption_Error());
                return false;
            }
            return true;
        }

        public bool openExportStreamD12(string fileName, string maskString, string headerText)
        {
            try
            {
                sw = new System.IO.StreamWriter(fileName, false, Encoding.GetEncoding(1252));

                // The header line carries the header text and is padded to 80 characters.
                string outStr = "VBR1990 I WIN1" + headerText;


                sw.WriteLine(outStr.PadRight(80, ' '));


                outStr = "Os " + maskString;
                // The mask line is padded to 49 characters.
                sw.WriteLine(outStr.PadRight(49, ' '));
            }
            catch (Exception exce)
            {

                DialogResult dRes = garvotorMessageBox.ShowMessage("Fehler beim Schreiben: " + exce.Message, lng.caption_Error());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Datei Close + DA99
        /// </summary>
        public void closeExportStream()
        {
            // Writes the DA99 trailer and closes sw; errors are shown but not passed on.
            try
            {
                exportTools._Instance.writeDA99(sw);
                sw.Close();
            }
            catch (Exception exce)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(exce.Message, lng.info());
            }
        }

        /// <summary>
        /// Every error entry starts with the object name and a colon.
        /// </summary>
        public void addError(string errorText, string objectName)
        {
            GARVOTOR_errorList._Instance.addError(objectName + ": " + errorText);
        }

        /// <summary>
        /// Hilfefunktion, die die Postion gegen die Einheit des Objekts
        /// </summary>
        /// <param name="locPos"></param>
        /// <param name="isArea"></param>
        private void testUnit(lvPosition locPos, bool isArea, string objectName, bool isGMTest)
        {
            // Checks position units against the object kind and adds errors; only runs when the
            // object's unit test is on.
            if (!isGMTest)
                return;

            if (isArea)
            {
                //Vist, Wfl etc. muss mit W, T und SG versehen sein
                if (locPos.witdh > 0)
                {

                    addError(locPos.oz + " OZ hat W-Flag obwohl bei Flächen-Objkekten ungültig", objectName);
                }

                string locUnit = locPos.unit.ToUpper();
                // Units are compared in upper case; units without a case are not checked.
                switch (locUnit)
                {
                    //M2Bearbeitung
                    case "WLBM2":
                    //M3Lieferung
                    case "WLBM3":
                    //M2Lieferung
                    case "WLGM2":
                        {
                            // These units are reported for every area object.
                            addError(locPos.oz + " OZ hat Flächeneinheit:" + locUnit + ", aber die Fläche war kein Körper", objectName);
                            break;
                        }
                    //VM1Lieferung
                    case "VLGM1":
                        {
                            // VLGM1 on an area needs a thickness and no specific weight; VLGM3
                            // needs both thickness and specific weight.
                            if (locPos.thickness == 0)
                            {
                                addError(locPos.oz + " OZ hat Länge-Einheit:" + locUnit + ", aber beim D11-Objekt fehlt Dicke-Angabe, bitte ergänzen falls Fläche Körper", objectName);
                            }
                            if (locPos.specificWeight > 0)
                            {
                                addError(locPos.oz + " OZ hat Längeneinheit:" + locUnit + ", aber beim D11-Objekt ist ein spezifisches Gewicht, bitte ergändern falls Fläche Körper", objectName);
                            }
                            break;

                        }
                    //VMLieferung
                    case "VLGM":
                        {
                            if (locPos.specificWeight > 0)
                            {
                                addError(locPos.oz + " OZ hat Längeneinheit:" + locUnit + ", aber beim D11-Objekt ist ein spezifisches Gewicht, bitte ergändern falls Fläche Körper", objectName);
                            }
                            break;



                        }
                    //VM3Lieferung
                    case "VLGM3":
                        {
                            if (locPos.thickness == 0)
                            {
                                addError(locPos.oz + " OZ hat Länge-Einheit:" + locUnit + ", aber beim D11-Objekt fehlt Dicke-Angabe, bitte ergänzen falls Fläche Körper", objectName);
                            }
                            if (locPos.specificWeight == 0)
                            {
                                addError(locPos.oz + ": OZ hat Längenangaben-Einheit:" + locUnit + ", aber beim D11-Objekt fehlt dicke-Angabe, bitte ergänzen", objectName);
                            }
                            break;

                        }
                }

            }
            else
            {

                // Line objects: VLGM needs a width without thickness use or a thickness with it,
                // and no specific weight.
                string locUnit = locPos.unit.ToUpper();
                switch (locUnit)
                {
                    //VMLieferung 
                    case "VLGM":
                        {

                            if (!locPos.useThickness)
                            {
                                if (locPos.witdh == 0)
                                {
                                    addError(locPos.oz + ": Längemaßteinheit:" + locUnit + ", aber beim D11-Linienobjekt fehlt eine breit-Angabe", objectName);

                                }
                            }
                            if (locPos.useThickness)
                            {
                                if (locPos.thickness == 0)
                                {
                                    addError(locPos.oz + ": Längemaßteinheit:" + locUnit + ", aber beim D11-Linienobjekt fehlt eine Dicke-Angabe", objectName);

                                }
                            }
                            if (!locPos.useThickness)
                            {
                                if (locPos.thickness > 0)
                                {
                                    addError(locPos.oz + ": Längemaßteinheit:" + locUnit + ", aber beim D11-Linienobjekt fehlt die Breitenangabe, Linien haben aber eine Dicke, bitte KE einschalten oder 2D_Linie?", objectName);
                                }
                            }



                            if (locPos.specificWeight > 0)
                            {
                                addError(locPos.oz + ": OZ hat Längemaßteinheit:" + locUnit + ", aber beim D11-Linienobjekt ist ein spezifisches Gewicht", objectName);

                            }

                            break;
                        }
                    //VM1Lieferung
                    case "VLGM1":
                        {

                            // VLGM1 on a line needs width and thickness and no specific weight.
                            if (locPos.witdh == 0)
                            {
                                addError(locPos.oz + ": Längemaßteinheit:" + locUnit + ", aber beim D11-Linienobjekt fehlt die Breit-Angabe.", objectName);

                            }
                            if (locPos.thickness == 0)
                            {
                                addError(locPos.oz + ": Längemaßteinheit:" + locUnit + ", obwohl im Linienobjekt im LAFIS (flach modelieiert), fehlt eine Dicke-Angabe", objectName);

                            }
                            if (locPos.specificWeight > 0)
                            {
                                addError(locPos.oz + ": OZ hat Längemaßteinheit:" + locUnit + ", aber beim D11-Linienobjekt ist ein spezifisches Gewicht", objectName);

                            }
                            break;
                        }
                    //VM3Lieferung
                    case "VLGM3":
                        {
                            if (locPos.witdh == 0)
                            {
                                addError(locPos.oz + ": Längemaßteinheit:" + locUnit + ", aber beim D11-Linienobjekt fehlt die Breiten-Angabe.", objectName);

                            }
                            if (locPos.thickness == 0)
                            {
                                addError(locPos.oz + ": Längemaßteinheit:" + locUnit + ", aber beim D11-Linienobjekt fehlt eine Dicke-Angabe", objectName);

                            }
                            if (locPos.specificWeight == 0)
                            {
                                // A missing specific weight for VLGM3 on a line is set to 7.85 on
                                // the position itself.
                                locPos.specificWeight = 7.85;
                            }

                            break;

                        }
                }


            }


        }

        #region interface stuff
        /// <summary>
        /// Factory methods that return new concrete objects typed as the interfaces other modules
        /// use.
        /// </summary>
        public solsaBex.garvotor_interface_DA11_clsCalculationLink IF_CreateClsCalculationLink()
        {
            return new clsCalculationLink();
        }

        public garvotor_interface_DA11_lvPosition IF_CreateLvPosition()
        {
            return new lvPosition();
        }

        public isl_interface_DA11_triangle IF_CreateTriangle()
        {
            return new D11Triangle();
        }

        public isl_interface_DA11_triangleArea IF_CreateTriangleArea()
        {
            return new triangleArea();
        }

        public garvotor_interface_DA11_childCoupleLink IF_CreateChildCoupleLink()
        {
            return new DA11_childCoupleLink();
        }

        public garvotor_interface_DA11_childCoupleLink IF_CreateChildCoupleLink(garvotor_interface_DA11_childCoupleObject childObject)
        {
            return new DA11_childCoupleLink(childObject);
        }

        public garvotor_interface_DA11_parentCoupleLink IF_CreateParentCoupleLink()
        {
            return new DA11_parentCoupleLink();
        }

        public garvotor_interface_DA11_parentCoupleLink IF_CreateParentCoupleLink(isl_interface_DA11_parentCoupleObject parentObject)
        {
            return new DA11_parentCoupleLink(parentObject);
        }

        public void IF_PerformAddToDA11(List<garvotor_interface_DA11_childCoupleLink> linklist)
        {
            // Only links whose original is a geometry object are passed on to the geometry module.
            List<garvotor_interface_DA11_childCoupleLink> locList = new List<garvotor_interface_DA11_childCoupleLink>();

            foreach (garvotor_interface_DA11_childCoupleLink lk in linklist)
            {
                if (lk.IF_GetOriginal() is garvotor_interface_gmObjectBase)
                {
                    locList.Add(lk);
                }
            }


            InterfaceModuleGM._Instance.IF_PerformAddToDA11(locList);

        }

        public void IF_AddVolumeObject(isl_interface_DA11_triangleArea upperArea, isl_interface_DA11_triangleArea lowerArea, double thickness, string objectName, garvotor_interface_DA11_lvPosition volumePos, List<garvotor_interface_DA11_lvPosition> LvPosList)
        {
            List<lvPosition> locLVP = new List<lvPosition>();

            foreach (garvotor_interface_DA11_lvPosition item in LvPosList)
            {
                // Each interface position is cast to lvPosition; another implementation throws
                // InvalidCastException.
                locLVP.Add((lvPosition)item);
            }




            // The areas are cast to triangleArea and added through addVolumeObject.
            this.addVolumeObject((triangleArea)upperArea, (triangleArea)lowerArea, thickness, objectName, (lvPosition)volumePos, locLVP);
        }

        /// <summary>
        /// Nothing to do here after a coupling: the module of the parent object does that work.
        /// </summary>
        public void IF_PerformAfterCoupleCreation(garvotor_interface_DA11_childCoupleObject coupleObject)
        {
        }

        public void IF_CallDummyFunction()
        {
        }
        #endregion

        #region static Instances
        /// <summary>
        /// Saves the current instance (possibly null) and installs a new one; InterfaceModuleDA11
        /// is not updated.
        /// </summary>
        public static void PushInstance()
        {
            _instances.Push(_instance);
            _instance = new exportD11();
        }

        /// <summary>
        /// Saves the current instance and installs the given one.
        /// </summary>
        public static void PushInstance(exportD11 instance)
        {
            _instances.Push(_instance);
            _instance = instance;
        }

        public static void PopInstance()
        {
            // With no saved instance a new one is installed before the exception is thrown.
            if (_instances.Count == 0)
            {
                _instance = new exportD11();
                throw new InvalidOperationException("Keine vorherige Instanz gefunden ");
            }

            // Restores the instance saved by the matching push.
            _instance = _instances.Pop();
        }
        #endregion

    }

}
