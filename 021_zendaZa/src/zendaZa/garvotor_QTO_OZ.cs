/*
 * Builds a paged quantity report that groups 3D volume objects and formula results under OZ keys
 * and prints, for each key, a title, one row per value and a sum. Create drives the whole run: it
 * loads the page template, which fixes the printable band _minRowY.._maxRowY, and opens the first
 * page. It then prints container formulas, closed-object volumes, areas, lengths, counts and
 * object formulas, in that order. Each section first collects its values into a dictionary keyed
 * by OZ and then prints them. Every drawing method shares the current page and the running y
 * position _currentRowY, which TestPageBreak and NewPage reset when a page fills.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils.Extensions;
using solvino;
using zalroRia;

namespace zendaZa
{
    /// <summary>
    /// Report whose Create override lays out every section; nothing is drawn until the report
    /// engine calls Create.
    /// </summary>
    public class garvotor_QTO_OZ : Root.Reports.Report
    {
        /// <summary>
        /// Only stores the inputs and builds the fonts. Sizes are in millimetres: 1.9 for body
        /// rows, 2.5 bold for OZ titles, 2.0 bold for sums, and 2.0 bold red for sums that disagree
        /// with the listed quantity.
        /// </summary>
        public garvotor_QTO_OZ(List<VolumeObject3D> extObjectList, List<zalroRia.IVolumeObjectStorageItemContainer> qtoContainersExt, isl_QTO_quickParam qtoParam)
        {
            fd = new Root.Reports.FontDef(this, Root.Reports.FontDef.StandardFont.Helvetica);
            fp = new Root.Reports.FontPropMM(fd, 1.9);
            fpM = new Root.Reports.FontPropMM(fd, 1.5);
            fp_Title = new Root.Reports.FontPropMM(fd, 2.5);
            fp_Title.bBold = true;

            fp_Title2 = new Root.Reports.FontPropMM(fd, 2.0);
            fp_Title2.bBold = true;

            fp_TitleError = new Root.Reports.FontPropMM(fd, 2.0);
            fp_TitleError.bBold = true;
            fp_TitleError.color = System.Drawing.Color.Red;

            objectList = extObjectList;
            localParam = qtoParam;
            qtoContainers = qtoContainersExt;
        }
        private isl_QTO_quickParam localParam;

        private List<VolumeObject3D> objectList;
        private List<zalroRia.IVolumeObjectStorageItemContainer> qtoContainers;
        /// <summary>
        /// Maps each volume OZ to the objects linked to it. It is filled by FillDict; an object
        /// linked to several OZs appears in several lists.
        /// </summary>
        private Dictionary<string, List<zalroRia.VolumeObject3D>> printDict = new Dictionary<string, List<VolumeObject3D>>();

        private Root.Reports.Page page;

        /// <summary>
        /// Left column for names, titles and formula text.
        /// </summary>
        private double rXTab1 = 30; // x-cord

        /// <summary>
        /// Right edge that right-aligned numeric values end at.
        /// </summary>
        private double rXTab5 = 175; // x-cord
        private double rXTabunit = 180; // start x-cord for unit

        /// <summary>
        /// Top and bottom of the printable band. The template read sets them, and Create then moves
        /// the top further down.
        /// </summary>
        private double _minRowY;
        private double _maxRowY;

        /// <summary>
        /// Running y position in millimetres. Every print method writes at this value and then
        /// advances it; NewPage resets it to _minRowY.
        /// </summary>
        private double _currentRowY = 50; // actual y-cord

        private Root.Reports.FontDef fd;
        private Root.Reports.FontProp fp;
        private Root.Reports.FontProp fpM;
        private Root.Reports.FontProp fp_Title;
        private Root.Reports.FontProp fp_Title2;
        private Root.Reports.FontProp fp_TitleError;

        private Root.Reports.PenProp pen;

        /// <summary>
        /// Sections print in a fixed order onto one continuous page flow. A section starts on a new
        /// page only when TestPageBreak decides so, not just because a new section begins.
        /// </summary>
        protected override void Create()
        {
            pen = new Root.Reports.PenProp(this, 1.0);

            string wName = "";

            // Fills _minRowY, _maxRowY and wName from the template. A return value of 2 ends
            // Create before any page exists, so the report stays empty.
            int retInt = (int)RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd,
                 RalleVia.garvotor_templateType.QTO_OZ, out _minRowY, out _maxRowY, out wName);

            if (retInt == 2)
            {
                var wError = garvotorMessageBox.ShowMessage(wName, "template file missing", null);
                return;
            }


            // NewPage resets every page to _minRowY, so this shift gives each page, including
            // continuation pages, 1.5 title line feeds of space below the template's top value.
            _minRowY = _minRowY + fp_Title.rLineFeedMM * 1.5;

            // Must run before any section prints, because all drawing goes to the page field that
            // NewPage creates.
            NewPage(); // erste Seite starten

            PrintFormulaContainer(qtoContainers);


            // Grand total across all volume OZs. sumValue is reset for each OZ.
            double zValue = 0;

            double sumValue = 0;

            if (localParam.isVolume)
            {
                FillDict();

                if (printDict.Count > 0)
                {
                    foreach (var curOz in printDict)
                    {
                        sumValue = 0;

                        // The block size passed here counts every object under the OZ, so unclosed
                        // objects also weigh in on the page-break decision.
                        TestPageBreak(curOz.Value.Count, 1, true, curOz.Key);

                        printTitle(curOz.Key + " - " + GetShortText(curOz.Key), fp_Title, true);

                        bool isFirst = true;

                        foreach (var curVal in curOz.Value)
                        {
                            // Only objects with closeStatus.closed add to the volume. The others are
                            // left out of both the rows and the sums.
                            if (curVal.GetStatus() == VolumeObject3D.closeStatus.closed)
                            {
                                isFirst = PrintEmptyLine(isFirst);
                                printValueRow(curVal._Name, curVal._Volumen, "m³", curOz.Key);

                                sumValue = sumValue + curVal._Volumen;
                            }
                        }

                        // A closed object linked to two OZs is added to both per-OZ sums. It
                        // therefore counts twice in the grand total below.
                        printSumRow(curOz.Key, sumValue, "m³", true);
                        zValue = zValue + sumValue;
                    }

                    // hasOZ is false, so the grand total is never compared with a listed quantity.
                    printSumRow("Gesamt", zValue, "m³", false);
                }
            }

            PrintAreas();

            PrintLines();

            PrintCounts();

            PrintFormulasVolumes();
        }

        /// <summary>
        /// Texts longer than 83 characters are cut to 80 and get "..." appended. A 90-character
        /// text becomes 83 characters, and an 83-character text is kept whole.
        /// </summary>
        private static string GetShortText(string oZ)
        {
            var text = global::sytaTec.Leistungsverzeichnis.Instance.GetShortTextByOZ(oZ);

            if (text.Length > 83)
            {
                text = text.Substring(0, 80) + "...";
            }
            return text;
        }


        /// <summary>
        /// When doLinefeedBefore is set, the title gets a gap of 1.2 line feeds above it. It is
        /// always followed by 1.2 line feeds, so a title takes 1.2 to 2.4 of its font's line feeds.
        /// </summary>
        private void printTitle(string comment, Root.Reports.FontProp titleFont, bool doLinefeedBefore)
        {
            if (doLinefeedBefore)
            {
                _currentRowY = _currentRowY + titleFont.rLineFeedMM * 1.2;
            }

            page.AddMM(rXTab1, _currentRowY, new Root.Reports.RepString(titleFont, comment));

            _currentRowY = _currentRowY + titleFont.rLineFeedMM * 1.2;
        }


        /// <summary>
        /// Prints the bold sum line. When the option is on and descr is an OZ, a second line shows
        /// that OZ's listed quantity and turns red if it differs by more than 1 %.
        /// </summary>
        private void printSumRow(string descr, double zValue, string unit, bool hasOZ)
        {
            // Leaves one body line of space between the last row and the sum.
            _currentRowY = _currentRowY + fp.rLineFeedMM;

            // Passing isResult lets a sum line run up to 10 mm past _maxRowY instead of breaking
            // away from its rows.
            TestPageBreak(1, 0, false, descr, true);

            // Rounding to three decimals comes before the comparison below, so the check uses the
            // printed value.
            zValue = Math.Round(zValue, 3);

            page.AddMM(rXTab1, _currentRowY, new Root.Reports.RepString(fp_Title2, "Summe " + descr + ":"));
            page.AddRightMM(rXTab5, _currentRowY, new Root.Reports.RepReal64(fp_Title2, zValue, callator.exportD11._Instance.printFormat));
            page.AddMM(rXTabunit, _currentRowY, new Root.Reports.RepString(fp_Title2, " " + unit));

            _currentRowY = _currentRowY + fp_Title2.rLineFeedMM;

            if (localParam.PrintBoQ & hasOZ)
            {

                var posStufe = global::sytaTec.Leistungsverzeichnis.Instance.GetStufe(descr);

                if (posStufe != null)
                {
                    var locFp = fp_Title2;

                    // The tolerance is 1 % of the listed quantity. For example, with Menge 100 and
                    // a sum of 101.5 the gap of 1.5 exceeds 1.0, so the line is red. With Menge 0
                    // any non-zero sum is red.
                    if (Math.Abs(posStufe.Menge - zValue) > posStufe.Menge * 0.01)
                    {
                        locFp = fp_TitleError;
                    }

                    page.AddMM(rXTab1, _currentRowY, new Root.Reports.RepString(locFp, "Summe " + descr + " LV:"));
                    page.AddRightMM(rXTab5, _currentRowY, new Root.Reports.RepReal64(locFp, posStufe.Menge, callator.exportD11._Instance.printFormat));
                    page.AddMM(rXTabunit, _currentRowY, new Root.Reports.RepString(locFp, " " + unit));

                    _currentRowY = _currentRowY + fp_Title2.rLineFeedMM;

                }
            }

        }

        /// <summary>
        /// A plain value row breaks only when the cursor has already passed _maxRowY. The new page
        /// then starts with a continuation line that names lastOz.
        /// </summary>
        private void printValueRow(string name, double locValue, string unit, string lastOz)
        {
            TestPageBreak(1, 0, false, lastOz);

            page.AddMM(rXTab1, _currentRowY, new Root.Reports.RepString(fp, name));
            page.AddRightMM(rXTab5, _currentRowY, new Root.Reports.RepReal64(fp, locValue, callator.exportD11._Instance.printFormat));
            page.AddMM(rXTabunit, _currentRowY, new Root.Reports.RepString(fp, " " + unit));

            _currentRowY = _currentRowY + fp.rLineFeedMM;
        }


        /// <summary>
        /// Takes two or three body lines: the indented description, then the definition with "="
        /// removed only if anything is left, then the formula text with its value and unit. The
        /// page-break test covers only the first line.
        /// </summary>
        private void printFormulaRow(string formulaDescr, string definitionFormula, string formula, string lastOz, double locValue, string unit)
        {
            TestPageBreak(1, 0, false, lastOz);

            page.AddMM(rXTab1, _currentRowY, new Root.Reports.RepString(fp, "     " + formulaDescr));

            _currentRowY = _currentRowY + fp.rLineFeedMM;

            definitionFormula = definitionFormula.Replace("=", "");

            if (definitionFormula != "")
            {
                page.AddMM(rXTab1, _currentRowY, new Root.Reports.RepString(fp, "     (" + definitionFormula));
                _currentRowY = _currentRowY + fp.rLineFeedMM;
            }

            page.AddMM(rXTab1, _currentRowY, new Root.Reports.RepString(fp, formula));
            page.AddRightMM(rXTab5, _currentRowY, new Root.Reports.RepReal64(fp, locValue, callator.exportD11._Instance.printFormat));
            page.AddMM(rXTabunit, _currentRowY, new Root.Reports.RepString(fp, " " + unit));

            _currentRowY = _currentRowY + fp.rLineFeedMM;
        }


        /// <summary>
        /// Prints a formula-object entry and returns its total, which PrintFomulas adds to the OZ
        /// sum. The unit always comes from the first linked position.
        /// </summary>
        private double PrintFormulaRowQTO(callator.mengenObj mO)
        {
            double result = 0;

            callator.formulaObj formula = mO as callator.formulaObj;

            if (formula != null)
            {
                result = formula.getResult();

                printFormulaRow(formula.D11Comment.commentText, "", formula.D11formula.strValue, formula.D11formula.OZ, formula.getResult(), formula.LvPosListDirect[0].IF_GetUnit());
            }
            else
            {
                // Any mengenObj that is not a formulaObj is cast to formulaObjF00, so any other
                // type makes this cast throw. Each sub-formula prints its own row, and the results
                // add up to the returned total.
                callator.formulaObjF00 formulaF00 = (callator.formulaObjF00)mO;

                foreach (callator.formula0Item item in formulaF00.FormulaList)
                {
                    result += item.GetResult();

                    printFormulaRow(formulaF00.ObjectName, "", item.GetSimpleFormula(), "", item.GetResult(), formulaF00.LvPosListDirect[0].IF_GetUnit());
                }
            }

            return result;

        }

        /// <summary>
        /// Returns null when the object has no component type or rule, or for a massTypes value
        /// without a case. Callers other than FillDict check the first two conditions themselves
        /// first.
        /// </summary>
        private IReadOnlyList<solvino.ozLinkQTO> GetOzLinkList(VolumeObject3D v3D, massTypes mTyp)
        {
            if (v3D.ComponentType == null)
                return null;

            if (v3D.ComponentType.QTORule == null)
                return null;

            switch (mTyp)
            {
                case massTypes.vol:
                    return v3D.ComponentType.QTORule.VolumeOZ;
                case massTypes.top:
                    return v3D.ComponentType.QTORule.UpperOZ;
                case massTypes.bottom:
                    return v3D.ComponentType.QTORule.LowerOZ;
                case massTypes.side:
                    return v3D.ComponentType.QTORule.OuterSideOZ;

                case massTypes.SideInner:
                    return v3D.ComponentType.QTORule.InnerSideOZ;

                case massTypes.SideFront:
                    return v3D.ComponentType.QTORule.FrontOZ;

                case massTypes.mid:
                    return v3D.ComponentType.QTORule.MidAreaOZ;

                case massTypes.length:
                    return v3D.ComponentType.QTORule.LengthOZ;


                default:
                    return null;
            }
        }

        /// <summary>
        /// Objects without a component type or QTO rule go to the info list and are skipped. Every
        /// other object is added under each of its volume OZ links, in link order.
        /// </summary>
        private void FillDict()
        {
            List<VolumeObject3D> wobuffer = null;

            foreach (var curObj in objectList)
            {
                if (curObj.ComponentType == null)
                {
                    solvino.GARVOTOR_errorList._Instance.addInfo("Component ist NULL: " + curObj._Name);
                    continue;
                }

                if (curObj.ComponentType.QTORule == null)
                {
                    solvino.GARVOTOR_errorList._Instance.addInfo("QTO Rule ist NULL: " + curObj._Name);
                    continue;
                }

                var datList = GetOzLinkList(curObj, massTypes.vol);




                if (curObj.ComponentType.QTORule != null)
                {
                    if (datList.Count > 0)
                    {
                        foreach (var datItem in datList)
                        {
                            if (printDict.ContainsKey(datItem.OZ))
                            {
                                printDict[datItem.OZ].Add(curObj);
                            }
                            else
                            {
                                wobuffer = new List<VolumeObject3D>();
                                wobuffer.Add(curObj);
                                printDict.Add(datItem.OZ, wobuffer);
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// The area is looked up again for each link but is the same value each time. Each link
        /// adds one row to its OZ buffer. The container cast throws only if ozList has entries and
        /// the container is not a TriangulationContainerExtended.
        /// </summary>
        private void FillByAreaType(ref Dictionary<string, printBuffer> linkDict, zalroRia.VolumeObject3D v3D, IReadOnlyList<solvino.ozLinkQTO> ozList, solvino.QuantityTypes vType)
        {
            foreach (var item in ozList)
            {
                var result = ((zalroRia.TriangulationContainerExtended)v3D._Container).GetAreaResultByType(vType);
                CreateSingleLines(v3D._Name, "m²", result, ref linkDict, item.Yield());
            }
        }

        /// <summary>
        /// Collects top, bottom, outer side, inner side, front and mid areas into one dictionary.
        /// If one object links several area types to the same OZ, each adds a separate row under
        /// that OZ.
        /// </summary>
        private void PrintAreas()
        {
            Dictionary<string, printBuffer> linkDict = new Dictionary<string, printBuffer>();

            foreach (var curObj in objectList)
            {
                if (!(curObj._Container is zalroRia.TriangulationContainerExtended))
                {
                    TC_testVolumes.getPrintList(objectList, localParam);
                }

                if (curObj.ComponentType != null)
                {
                    if (curObj.ComponentType.QTORule != null)
                    {
                        var datList = GetOzLinkList(curObj, massTypes.top);
                        FillByAreaType(ref linkDict, curObj, datList, solvino.QuantityTypes.Top);

                        datList = GetOzLinkList(curObj, massTypes.bottom);
                        FillByAreaType(ref linkDict, curObj, datList, solvino.QuantityTypes.Bottom);

                        datList = GetOzLinkList(curObj, massTypes.side);
                        FillByAreaType(ref linkDict, curObj, datList, solvino.QuantityTypes.SideOuter);

                        FillByAreaType(ref linkDict, curObj, GetOzLinkList(curObj, massTypes.SideInner), solvino.QuantityTypes.SideInner);

                        FillByAreaType(ref linkDict, curObj, GetOzLinkList(curObj, massTypes.SideFront), solvino.QuantityTypes.SideFront);

                        datList = GetOzLinkList(curObj, massTypes.mid);
                        FillByAreaType(ref linkDict, curObj, datList, solvino.QuantityTypes.MidArea);
                    }
                }
            }

            AppendLines(linkDict, "m²");
        }

        /// <summary>
        /// result is an out value filled by GetREB_Length, so each length link rows the object's
        /// length once.
        /// </summary>
        private void PrintLines()
        {
            Dictionary<string, printBuffer> linkDict = new Dictionary<string, printBuffer>();
            double result = 0;

            foreach (var curObj in objectList)
            {
                if (curObj.ComponentType != null)
                {
                    if (curObj.ComponentType.QTORule != null)
                    {
                        var datList = GetOzLinkList(curObj, massTypes.length);

                        foreach (var datItem in datList)
                        {
                            ((zalroRia.TriangulationContainerExtended)curObj._Container).GetREB_Length(curObj._Name, solvino.volumeQTO_Types.length, out result);
                            CreateSingleLines(curObj._Name, "lm", result, ref linkDict, datItem.Yield());
                        }
                    }
                }
            }

            AppendLines(linkDict, "lm");
        }



        /// <summary>
        /// Counts need no measurement. Each CountOZ link adds a row with value 1, so an object
        /// linked twice to one OZ counts as 2.
        /// </summary>
        private void PrintCounts()
        {
            Dictionary<string, printBuffer> linkDict = new Dictionary<string, printBuffer>();

            foreach (var curObj in objectList)
            {
                if (curObj.ComponentType != null)
                {
                    if (curObj.ComponentType.QTORule != null)
                    {
                        var datList = curObj.ComponentType.QTORule.CountOZ;
                        CreateSingleLines(curObj._Name, "Stk.", 1, ref linkDict, datList);
                    }
                }
            }

            AppendLines(linkDict, "Stk.");
        }

        /// <summary>
        /// Gets or creates the buffer for each OZ key and appends one row. The first object seen
        /// for a key also names the new buffer.
        /// </summary>
        private void CreateSingleLines(string name, string unit, double result, ref Dictionary<string, printBuffer> linkDict, IEnumerable<solvino.ozLinkQTO> ozs)
        {
            foreach (var item in ozs)
            {
                printBuffer bufVal;

                if (linkDict.ContainsKey(item.OZ))
                {
                    bufVal = linkDict[item.OZ];
                }
                else
                {
                    var formulaName = fennoNor.EnumTools.GetDescriptionFromEnumVal(solvino.QuantityTypes.Count);
                    bufVal = new printBuffer(name, formulaName);
                    linkDict.Add(item.OZ, bufVal);
                }

                bufVal.addItem(name, unit, result, solvino.QuantityTypes.Count);
            }
        }

        /// <summary>
        /// Same layout as the volume section: a page-break test for the whole block, then a title,
        /// rows separated by half-line gaps, and a sum checked against the listed quantity.
        /// </summary>
        private void AppendLines(Dictionary<string, printBuffer> linkDict, string unit)
        {
            double sumValue = 0;

            foreach (var curOz in linkDict)
            {
                sumValue = 0;

                var shortText = global::sytaTec.Leistungsverzeichnis.Instance.GetShortTextByOZ(curOz.Key);

                TestPageBreak(curOz.Value.ItemList.Count, 1, true, curOz.Key);

                printTitle(curOz.Key + " - " + GetShortText(curOz.Key), fp_Title, true);

                bool isFirst = true;

                foreach (var curVal in curOz.Value.ItemList)
                {
                    isFirst = PrintEmptyLine(isFirst);
                    printValueRow(curVal.name, curVal.value, unit, curOz.Key);

                    sumValue = sumValue + curVal.value;
                }

                printSumRow(curOz.Key, sumValue, unit, true);
            }
        }

        /// <summary>
        /// Used as isFirst = PrintEmptyLine(isFirst). The first call adds no gap and returns false;
        /// each later call adds half a body line. The first row of a group therefore sits right
        /// under the title.
        /// </summary>
        private bool PrintEmptyLine(bool isFist)
        {
            if (!isFist)
            {
                _currentRowY = _currentRowY + fp.rLineFeedMM / 2;
            }
            else
            {
                isFist = false;
            }

            return isFist;
        }

        /// <summary>
        /// Groups the containers by QTO rule, turns the groups into per-OZ print buffers and prints
        /// them through the shared formula printer.
        /// </summary>
        private void PrintFormulaContainer(List<zalroRia.IVolumeObjectStorageItemContainer> qtoContainers)
        {
            Dictionary<ComponentQtoRule, List<BasicVolumeObjectStorageItemContainer>> qdDict = null;


            var testDict = callator.exportD11._Instance.createContainerDictonary(qtoContainers, out qdDict);

            Dictionary<string, printBuffer> formulaDict = null;


            var ttestDict = callator.exportD11._Instance.createPrintBuffer(qdDict, out formulaDict);

            PrintFomulas(formulaDict);
        }

        /// <summary>
        /// Each formula of each object with a rule is first classified. REB formulas are built from
        /// their values, and the printed text is the formula type's description plus " = " and the
        /// formula. Free formulas are printed as entered. Any other result is logged as an error
        /// with the message from testFormula and adds no row.
        /// </summary>
        private void PrintFormulasVolumes()
        {
            Dictionary<string, printBuffer> formulaDict = new Dictionary<string, printBuffer>();
            printBuffer wobuffer = null;
            string Kann_GoTo = null;
            callator.formulaObj curItemObj;
            string wformula;
            string printFormula = "";
            List<double> v1 = null;

            foreach (var curObj in objectList)
            {
                if (curObj.ComponentType == null)
                    continue;


                if (curObj.ComponentType.QTORule == null)
                    continue;
                {
                    foreach (var curFormula in curObj.ComponentType.QTORule.Formulas)
                    {
                        // Reset per formula so that a failed build adds no row. printFormula is
                        // set only on a successful build, so a stale value is never printed.
                        curItemObj = null;
                        wformula = "";

                        var testResult = solvino.ComponentQTO_Tools.testFormula(curFormula.Formula, out Kann_GoTo);

                        if (testResult == solvino.formulaTestResult.isREB)
                        {
                            if (solvino.ComponentQTO_Tools.createFormulaREB(curFormula.Formula, curObj, out v1, out Kann_GoTo))
                            {
                                curItemObj = new callator.formulaObj(curFormula.OZ, curObj._Name, curFormula.Comment, curFormula.FormulaType, v1, null);

                                bool bSuccess = curItemObj.D11formula.getSimpleFormula(out wformula);

                                printFormula = fennoNor.EnumTools.GetDescriptionFromEnumVal(curFormula.FormulaType) + " = " + curFormula.Formula;
                            }
                        }
                        else if (testResult == solvino.formulaTestResult.isFree)
                        {
                            if (solvino.ComponentQTO_Tools.createFormula91(curFormula.Formula, curObj, out wformula, out Kann_GoTo))
                            {
                                printFormula = curFormula.Formula;

                                curItemObj = new callator.formulaObj(curFormula.OZ, curObj._Name, curFormula.Comment, wformula, null);
                            }
                        }
                        else
                        {
                            solvino.GARVOTOR_errorList._Instance.addError("Formelfehler für " +
                                curFormula.Comment + " - " + Kann_GoTo);
                        }

                        if (curItemObj != null)
                        {
                            if (formulaDict.ContainsKey(curFormula.OZ))
                            {
                                wobuffer = formulaDict[curFormula.OZ];
                            }
                            else
                            {
                                wobuffer = new printBuffer(curObj._Name, curFormula.Comment);
                                formulaDict.Add(curFormula.OZ, wobuffer);
                            }

                            // Rows are labelled "object; comment" and grouped by the formula's OZ.
                            // The value is the built formula object's result.
                            wobuffer.addItem(curObj._Name + "; " + curFormula.Comment, printFormula, wformula, curFormula.Unit, curItemObj.getResult());
                        }
                    }
                }
            }
            PrintFomulas(formulaDict);
        }

        /// <summary>
        /// Each entry must have at least one item, because the sum's unit is read from ItemList[0].
        /// When that first item has a formula object, the unit of its first linked position wins.
        /// Titles use the full short text with no page-break test first, and rows are separated by
        /// a whole body line.
        /// </summary>
        private void PrintFomulas(Dictionary<string, printBuffer> linkDict)
        {
            double sumValue = 0;

            foreach (var curOz in linkDict)
            {
                sumValue = 0;

                var shortText = global::sytaTec.Leistungsverzeichnis.Instance.GetShortTextByOZ(curOz.Key);

                printTitle(curOz.Key + " - " + shortText, fp_Title, true);

                bool isFirst = true;

                string unitStrSum = curOz.Value.ItemList[0].unitStr;

                if (curOz.Value.ItemList[0].qtoObject != null)
                {
                    unitStrSum = curOz.Value.ItemList[0].qtoObject.LvPosListDirect[0].IF_GetUnit();
                }


                foreach (var curVal in curOz.Value.ItemList)
                {
                    if (!isFirst)
                    {
                        _currentRowY = _currentRowY + fp.rLineFeedMM;
                    }
                    else
                    {
                        isFirst = false;
                    }

                    // Rows without a formula object are printed from their stored strings. The
                    // others are printed and summed by PrintFormulaRowQTO.
                    if (curVal.qtoObject == null)
                    {
                        printFormulaRow(curVal.name, curVal.formulaSource, curVal.formulaResult, curOz.Key, curVal.value, curVal.unitStr);

                        sumValue = sumValue + curVal.value;
                    }
                    else
                    {
                        sumValue = sumValue + PrintFormulaRowQTO(curVal.qtoObject);
                    }
                }

                printSumRow(curOz.Key, sumValue, unitStrSum, true);
            }
        }

        // Neue Seite starten
        private void NewPage()
        {
            page = new Root.Reports.Page(this);
            RalleVia.pdfTools._Instance._A4Page.printTemplate(page, page.iPageNo, localParam.printDate.ToShortDateString(), "Mengen gemäß OZ", localParam.UserDescription);

            _currentRowY = _minRowY;
        }

        /// <summary>
        /// plusMM is the height of the coming block: for example, 20 rows at 4 mm plus one 5 mm
        /// title make 85 mm. The isFirstBreak branch is for group starts and keeps blocks under 240
        /// mm whole when the cursor is below 100. At y 200 with _maxRowY 270, that 85 mm block
        /// moves to a new page. A taller block, or one near the top, breaks only when less than 20
        /// mm remain.
        /// </summary>
        private void TestPageBreak(int normalRows, int headerRows, bool isFirstBreak, string lastOz, bool isResult = false)
        {
            double plusMM = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;

            // A sum line that still ends within 10 mm past _maxRowY stays on the page. Otherwise
            // it falls through to the plain rule below.
            if (isResult && _currentRowY + plusMM < _maxRowY + 10)
            {
                return;
            }

            if (isFirstBreak)
            {
                if (plusMM < 240 && _currentRowY > 100)
                {
                    if (_currentRowY + plusMM > _maxRowY)
                    {
                        NewPage();
                    }
                }
                else
                {
                    if (_maxRowY - _currentRowY < 20)
                    {
                        NewPage();
                    }
                }
            }
            else
            {
                // Inside a group, a break happens only after the cursor has passed _maxRowY. The
                // new page opens with a line naming the previous page number and the OZ being
                // continued.
                if (_currentRowY > _maxRowY)
                {
                    int oldPage = page.iPageNo;

                    NewPage();
                    page.AddMM(rXTab1, _currentRowY, new Root.Reports.RepString(fp_Title2, string.Format("Seite {0} OZ {1} Fortsetzung...", oldPage, lastOz)));

                    _currentRowY = _currentRowY + fp_Title2.rLineFeedMM;
                }
            }
        }
    }
}
