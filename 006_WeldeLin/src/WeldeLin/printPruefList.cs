/*
 * Builds a PDF report that lists every manhole, then every pipe, then every house connection, each
 * with its parameters and related lists. Create first reads a page template, which sets the
 * printable vertical band firstRowY to lastRowY, and then runs the three section methods; each of
 * them starts a new page. The headerText field is changed before each section so that newPage
 * stamps that section's title into the page template. For every object the line count is estimated
 * first, and testPageBreak opens a new page when the block would pass lastRowY. Then the
 * printTextRowLF overloads write rows and move the shared rY cursor. isParamList switches between
 * a compact parameter row with parts, formulas and extra lists, and a detailed one-value-per-row
 * layout without them.
 */
using System.Collections.Generic;
using solsaBex;

using System.Linq;

namespace WeldeLin
{
    /// <summary>
    /// Report subclass whose Create override is the entry point; every print helper writes to the
    /// shared page field at the rX/rXTab columns and the rY cursor.
    /// </summary>
    class printPruefList:Root.Reports.Report
    {
          /// <summary>
          /// Unit passed to formatStr: mm is printed with zero decimals, no is printed without a
          /// suffix, and every other value uses two decimals with the enum name as suffix, so m2
          /// appears as "m2".
          /// </summary>
          public enum printUnit { m, m2, m3, mm, no }

        /// <summary>
        /// Date text handed to the page template on every new page.
        /// </summary>
        string datum;
        Dictionary<string, GarvotorHaltung> pipeList;
        Dictionary<string, GarvotorSchacht> mHoleList;
        Dictionary<string, GarvotorHausanschluss> connList;

        /// <summary>
        /// Incremented by newPage before it is passed to the template, so the first page gets
        /// number 1.
        /// </summary>
        int pageCounter = 0;

        /// <summary>
        /// Current page. It is null until the first newPage call, so each section method calls
        /// newPage before it writes anything.
        /// </summary>
        Root.Reports.Page page;

        /// <summary>
        /// Filled by readTemplateFromFile as out parameters; newPage resets rY to firstRowY, and
        /// testAndCreate measures against lastRowY.
        /// </summary>
        double firstRowY;
        double lastRowY;

        /// <summary>
        /// rX is the left column and rXTab the value column of the two-column rows, both in mm; rY
        /// is the running vertical position and grows with every row written.
        /// </summary>
        double rX = 28, rY = 50, rXTab = 60;
       
        /// <summary>
        /// Created in the constructor because FontDef needs the report instance; all three font
        /// sizes in Create derive from it.
        /// </summary>
        Root.Reports.FontDef fd;
        /// <summary>
        /// Read by newPage; this initial value is the title of the manhole section, and Create
        /// overwrites it before the pipe and connector sections start.
        /// </summary>
        string headerText = "Bauwerksliste";

        /// <summary>
        /// True selects the detailed parameter layout and suppresses parts, formulas, extra
        /// positions, constraint points and fittings.
        /// </summary>
        bool isParamList;

        /// <summary>
        /// Only stores the dictionary references and the date; nothing is printed until the report
        /// framework calls Create.
        /// </summary>
        public printPruefList(Dictionary<string, GarvotorHaltung> pipes,Dictionary<string, GarvotorSchacht> manHoles, Dictionary<string, GarvotorHausanschluss> connectors,
            string datum,bool isParam)
        {
            isParamList = isParam;
            pipeList = pipes;
            mHoleList = manHoles;
            connList = connectors;
            this.datum = datum;
            fd = new Root.Reports.FontDef(this, Root.Reports.FontDef.StandardFont.Helvetica);
        }

        /// <summary>
        /// The three section methods must run after the template read, because newPage and
        /// testAndCreate rely on firstRowY and lastRowY.
        /// </summary>
        protected override void Create()
        {

            Root.Reports.FontProp fp,fp_Title,fp_SubTitle;
            // Sizes are in mm: 1.9 for body rows, bold 2.5 for object titles and bold 2 for
            // subtitles; their rLineFeedMM values drive both the row spacing and the page-break
            // estimates.
            fp = new Root.Reports.FontPropMM(fd, 1.9);
            fp_Title = new Root.Reports.FontPropMM(fd, 2.5);
            fp_Title.bBold = true;
            fp_SubTitle = new Root.Reports.FontPropMM(fd, 2);
            fp_SubTitle.bBold = true;

            string errMessage = "";
            // If the template read returns the error status, the message is shown and Create
            // returns before any page is added.
            if (RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd, RalleVia.garvotor_templateType.AttributList, out firstRowY, out lastRowY, out errMessage)
            == RalleVia.garvotor_TemplateReadStatus.error)
            {
                System.Windows.Forms.DialogResult dR = garvotorMessageBox.ShowMessage( errMessage, "Baupassliste",
                     fenreNo.IconTypes.Frage, null);
                return;
            }

              
            // The fixed order is manholes, then pipes, then connectors, and each section opens on
            // its own page.
            printManholes(fp,fp_Title,fp_SubTitle);

            headerText = "Leitungsliste";
            printPipes(fp,fp_Title,fp_SubTitle);

            // When there are no connectors the whole section is skipped, so no page is created for
            // it.
            if (connList.Values.Count > 0)
            {
                headerText = "Hausanschlußliste";
                printConnectors(fp, fp_Title, fp_SubTitle);
            }

      }


        #region BRANOLIA-Protokol
        /// <summary>
        /// For each manhole the pipe-derived entries are collected first, so they can be counted
        /// into the page-break estimate before the manhole is printed.
        /// </summary>
        private void printManholes(Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp_SubTitle)
        {
            newPage();
                    string vt = "";

            // One list is reused for every manhole and cleared at the top of each loop pass, so
            // entries never carry over to the next manhole.
            List<infoFromPipe> informationFromPipe = new List<infoFromPipe>();

            GarvotorHaltung actualPipe = null;
            string wertstr = "";

            foreach (GarvotorSchacht mH in mHoleList.Values)
            {

                // If no calculation pipe is returned, the list stays empty and no pipe-derived
                // entries are printed for this manhole.
                actualPipe = mH.GetCalculationPipe();
                informationFromPipe.Clear();
                if (actualPipe != null)
                {                
                      // The call order sets the print order. The pavement, soil exchange and fill
                      // type helpers add at most one entry each, while the soil layer helper adds
                      // one entry per layer.
                      addPavemt(informationFromPipe, actualPipe, mH, "Oberbau Aushub (alt)", true);
                    addPavemt(informationFromPipe, actualPipe, mH, "Oberbau Einbau (neu)", false);
                    addSoilExChange(informationFromPipe, actualPipe, mH, "Bodenaustausch");
                    addFillType(informationFromPipe, actualPipe, mH, "Verfüllklasse");
                    addSoilLAyers(informationFromPipe, actualPipe, mH, "Homogenbereiche");
                }
                int HeaderLines;
                // Each pipe entry is printed as a subtitle plus one text row, so it is counted as
                // both a header and a normal line. Example: 3 standard parts, no formulas and 2
                // entries give HeaderLines 1+2=3 and NormalLines 3+2=5.
                int NormalLines = getTotalPrintLinesManhole(mH, out HeaderLines);

                HeaderLines += informationFromPipe.Count;
                NormalLines += informationFromPipe.Count;

                // The five-argument overload also reserves room for the manhole title row.
                testPageBreak(fp,fp_SubTitle, fp_Title,
                    NormalLines, HeaderLines);

                printTextRowLF(fp_Title, mH.ToString(), 1.5);
                printTextRowLF(fp_SubTitle, "Parameter", 1.5);
                // Compact mode puts all four dimensions on one row at rX.
                if (!isParamList)
                {
                    wertstr = vt + " Ba-Dch." + formatStr(mH.BasisDurchmesser, printUnit.m) + " Wst " + formatStr(mH.Wandstaerke, printUnit.m)
                        + " Ar-Raum" + formatStr(mH.Arbeitsraum, printUnit.m)
                        + " BSt" + formatStr(mH.Bodenstaerke, printUnit.m);
                    printTextRowLF(fp, wertstr);
                }
                else
                {
                    // Detailed mode writes one row per value, with the label at rX and the value
                    // at rXTab.
                    printTextRowLF(fp, vt + " Ba-Dch.", mH.BasisDurchmesser, printUnit.m);
                    printTextRowLF(fp, vt + " Wst.", mH.Wandstaerke, printUnit.m);
                    printTextRowLF(fp, vt + "Ar-Raum.", mH.Arbeitsraum, printUnit.m);
                    printTextRowLF(fp, vt + "BSt.", mH.Bodenstaerke, printUnit.m);
                    printTextRowLF(fp, vt + "Dicke Einstiegsplatte", WeldeLin.Get().optDickeAuflagerSchacht, printUnit.m);
                    double Verbau = 0;
                    // This block is printed only when the global manhole pit option is set, and
                    // only in detailed mode.
                    if (WeldeLin.Get().isManholePit)
                    {
                        // rY is advanced once before the subtitle is placed and once after it, so
                        // the following rows start below the subtitle.
                        rY += fp_Title.rLineFeedMM;
                        page.AddLT_MM(rX, rY, new Root.Reports.RepString(fp_SubTitle, "Grabenbreiten über Oberkante Rohr: "));
                        rY += fp_Title.rLineFeedMM;
                        if (WeldeLin.Get().ManholeShoringType == ManholeShoringTypes.twoSides)
                        {
                            // Two-sided shoring width is 1 + 2·(working space + wall thickness).
                            // Example: 0.5 and 0.15 give 1 + 2·0.65 = 2.30 m. The text shows the
                            // summands and the result, but not the constant 1 or the factor 2.
                            Verbau = 1 + 2 * (WeldeLin.Get().optArbeitsraumSchacht + mH.Wandstaerke);
                            printTextRowLF(fp, " entlang des Rohres", " - Arbeitsraum: ",
                                " " + fennoNor.garvotorFormat.format(mH.Wandstaerke, 2)
                                + " + " + fennoNor.garvotorFormat.format(WeldeLin.Get().optArbeitsraumSchacht, 2)
                                + " = " + fennoNor.garvotorFormat.format(Verbau, 2) + "m", 1);
                        }
                        else
                        {// Schachtbohlen seitlich angestellt
                            // Otherwise the shoring thickness is included as well. Example:
                            // working space 0.5, shoring 0.1 and wall 0.15 give 1 + 2·0.75 = 2.50
                            // m.
                            Verbau = 1 + 2 * (WeldeLin.Get().optArbeitsraumSchacht + WeldeLin.Get().optVerbaustaerke + mH.Wandstaerke);
                            printTextRowLF(fp, " entlang des Rohres", " - Arbeitsraum + Verbauw.: ",
                                " " + fennoNor.garvotorFormat.format(mH.Wandstaerke, 2)
                                + " + " + fennoNor.garvotorFormat.format(WeldeLin.Get().optArbeitsraumSchacht, 2)
                                + " + " + fennoNor.garvotorFormat.format(WeldeLin.Get().optVerbaustaerke, 2)
                                + " = " + fennoNor.garvotorFormat.format(Verbau, 2) + "m", 1);
                        }

                        // The width across the pipe always includes the shoring thickness,
                        // whatever ManholeShoringType is set.
                        Verbau = 1 + 2 * (WeldeLin.Get().optArbeitsraumSchacht + WeldeLin.Get().optVerbaustaerke + mH.Wandstaerke);
                         printTextRowLF(fp, " senkrecht zum Rohr", " - Arbeitsraum + Verbauw.: ",
                                " " + fennoNor.garvotorFormat.format(mH.Wandstaerke, 2)
                                + " + " + fennoNor.garvotorFormat.format(WeldeLin.Get().optArbeitsraumSchacht, 2)
                                + " + " + fennoNor.garvotorFormat.format(WeldeLin.Get().optVerbaustaerke, 2)
                                + " = " + fennoNor.garvotorFormat.format(Verbau, 2) + "m", 1);
                    }
                }
                // Parts are listed only in compact mode; they bring their own page-break check.
                if (!isParamList) {

                    printmanholeParts(mH,  "Bauteile", fp, fp_Title);
                }
                // Printed after the parameters and parts, each as a subtitle followed by its
                // single text row.
                foreach (infoFromPipe ifp in informationFromPipe)
                {
                    printTextRowLF(fp_SubTitle, ifp.header, 1.5);
                    printTextRowLF(fp, ifp.text);
                }
                // Formulas and extra positions are printed only in compact mode, and each checks
                // page room for itself.
                if (!isParamList) {
                    printUserFormula(mH, "Formeln", fp, fp_SubTitle);
                    printExtraPos(mH, "Extra Positionen", fp, fp_Title);
                }
            }
        }

        /// <summary>
        /// Always adds exactly one entry; the row shows the pipe id and the fill type's ToString
        /// text.
        /// </summary>
        private void addFillType(List<infoFromPipe> informationFromPipe, GarvotorHaltung actPipe, GarvotorSchacht mH,string text)
        {
            fillType fT = mH.getFillType(actPipe);
            infoFromPipe ifp = new infoFromPipe(text);
            ifp.text = "Rohr-Id: " + actPipe.ToString() + " → " + text + ": " + fT.ToString();
            informationFromPipe.Add(ifp);
        }

        /// <summary>
        /// Adds one entry per soil layer, each with its name and middle elevation in m; when there
        /// are no layers it adds nothing.
        /// </summary>
        private void addSoilLAyers(List<infoFromPipe> informationFromPipe, GarvotorHaltung actPipe, GarvotorSchacht mH,string text)
        {
            if (mH.SoilLayers.Count == 0)
                return;
            foreach (manHoleLayer mhl in mH.SoilLayers)
            {
                infoFromPipe ifp = new infoFromPipe(text);
                ifp.text = "Rohr-Id: " + actPipe.ToString() + " → " + text + ": " + mhl.name +
                    " Mittelpunkt:" + formatStr(mhl.elevationMiddle, printUnit.m);
                informationFromPipe.Add(ifp);

            }
        }

        /// <summary>
        /// An entry is added only when the soil exchange value is greater than zero; zero or
        /// negative values produce nothing.
        /// </summary>
        private void addSoilExChange(List<infoFromPipe> informationFromPipe, GarvotorHaltung actPipe, GarvotorSchacht mH,string text)
        {
            double dSE = actPipe.getSoilExchangeAtManhole(mH);
            if (dSE > 0)
            {
                infoFromPipe ifp = new infoFromPipe(text); //"Bodenaustausch"
                ifp.text = "Rohr-Id: " + actPipe.ToString() + " → " + text + ": " + formatStr(dSE, printUnit.m);
                informationFromPipe.Add(ifp);
            }
        }

        /// <summary>
        /// isOld chooses between the excavated and the new pavement, and IsFirstManhole tells the
        /// lookup which end of the pipe this manhole is. When the lookup returns null, nothing is
        /// added. The row shows the pavement's own designation, while text becomes the subtitle.
        /// </summary>
        private void addPavemt(List<infoFromPipe> informationFromPipe, GarvotorHaltung currentPipe, GarvotorSchacht manhole, string text, bool isOld)
        {
            garvotor_interface_oberbauten3D_sewerPavement op = currentPipe.getPavmentAtManhole(manhole, currentPipe.IsFirstManhole(manhole), isOld);
            if (op != null)
            {
                infoFromPipe ifp = new infoFromPipe(text);
                ifp.text = "Rohr-Id: " + currentPipe.ToString() + " → " + op.IF_GetBezeichnung()
                    + ": " + formatStr(op.IF_GetDickeGesamt(), printUnit.m);
                informationFromPipe.Add(ifp);
            }
        }

        /// <summary>
        /// The parameter named pipe receives the manhole. The four-argument page-break check
        /// reserves one row per part plus one header, before the header and rows are written.
        /// </summary>
        private void printmanholeParts(GarvotorSchacht pipe, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            int count = pipe.AllManholeParts.Count;
            if (count == 0)
                return;

            testPageBreak(fp, fp_Title, count, 1);
            string m = "";

            printTextRowLF(fp_Title, header, 1.5);
            foreach (GARVOTOR_Schachtbauteil sb in pipe.AllManholeParts)
            {
                // Each row shows the part's designation, height, wall thickness and lower
                // diameter, all formatted in m.
                m = " > " + sb.Bezeichnung + ": "
                            + formatStr(sb.Bauhoehe, printUnit.m) + " " + formatStr(sb.Wandstaerke_Wand, printUnit.m)
                            + " " + formatStr(sb.Durchmesser_unten, printUnit.m);
                printTextRowLF(fp, m);
            }
        }

        /// <summary>
        /// Counts the standard part and user formula lines. Each non-empty list adds one header
        /// through getSinglePrintLines, and the header count is returned through the out parameter.
        /// </summary>
        private int getTotalPrintLinesManhole(GarvotorSchacht mH, out int HeaderLines)
        {
            HeaderLines = 0;
            int result = getSinglePrintLines(mH.StandardParts.Count, ref HeaderLines)
                + getSinglePrintLines(mH.UserFormulasDef.Count, ref HeaderLines);

            return result;
        }
        #endregion

        #region Rohrliste
        /// <summary>
        /// Works like printManholes: for each pipe it estimates the lines, may break the page,
        /// writes the title, subtitle and parameter row, and then the lists.
        /// </summary>
        private void printPipes(Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title,Root.Reports.FontProp fp_SubTitle)
        {
            newPage();

            string wertText;
            wertText = "";

            foreach (GarvotorHaltung pipe in pipeList.Values)
            {
                int HeaderLines;
                int NormalLines = getTotalPrintLinesPipe(pipe, out HeaderLines);

                testPageBreak(fp, fp_SubTitle, fp_Title,
                    NormalLines, HeaderLines);

                printTextRowLF(fp_Title, pipe.ToString(), 1.5);
                printTextRowLF(fp_SubTitle, "Parameter", 1.5);
                // Breite is formatted with the mm unit, so it has no decimals and an " mm" suffix;
                // the pipe length uses two decimals and m.
                wertText = " Art " + pipe.Material + " Typ " + pipe.profilTyp.ToString() + " Durchmesser "
                    + formatStr(pipe.Breite, printUnit.mm) + " Rohrlänge "
                    + formatStr(pipe.Rohrlaenge, printUnit.m);

                printTextRowLF(fp, wertText );

                // Each list printer returns at once when its list is empty, so only non-empty
                // sections appear, always in this order.
                printPavement(pipe.AushubOberbau, "Oberbau Aushub", fp, fp_SubTitle);
                printPavement(pipe.EinbauOberbau, "Oberbau Einbau", fp, fp_SubTitle);
                printPitWidth(pipe, "Grabenbreiten", fp, fp_SubTitle);

                printPipeSupport(pipe, "Rohrauflager", fp, fp_SubTitle);
                printFillSections(pipe, "Verfüllklasse / Kieslieferung", fp, fp_SubTitle);
                printSoilExchange(pipe.BodenAustausch, "Bodenaustausch", fp, fp_SubTitle);
                printHorizons(pipe, "Homogenbereiche", fp, fp_SubTitle);
                if (!isParamList)
                 {
                    printUserFormula(pipe, "Formeln", fp, fp_SubTitle);
                    printGmObj(pipe, "Zwangpunkte", fp, fp_SubTitle);
                }
            }
            
        }

        /// <summary>
        /// Adds up the entry counts of every pipe list that can be printed, plus the shoring
        /// stations; ListOfPitWidth and ListOfShoring are counted only when they are not null.
        /// </summary>
        private int getTotalPrintLinesPipe(GarvotorHaltung pipe, out int HeaderLines)
        {
            HeaderLines = 0;
            int result = getSinglePrintLines(pipe.AushubOberbau.Count, ref HeaderLines)
            + getSinglePrintLines(pipe.EinbauOberbau.Count, ref HeaderLines);
            if (pipe.ListOfPitWidth != null)
                result += getSinglePrintLines(pipe.ListOfPitWidth.StationList.Count, ref HeaderLines);
            result+= getSinglePrintLines(pipe.UserFormulasDef.Count, ref HeaderLines)
            + getSinglePrintLines(pipe.BodenAustausch.Count, ref HeaderLines)
            + getSinglePrintLines(pipe.PipeSupport.Count, ref HeaderLines);
            if(pipe.ListOfShoring !=null)
             result+= getSinglePrintLines(pipe.ListOfShoring.UserStationList.Count, ref HeaderLines);

            result += getSinglePrintLines(pipe.VerfuellSections.Count, ref HeaderLines) 
            + getSinglePrintLines(pipe.DA11Links.Count, ref HeaderLines) ;

            // Soil layers take one line per layer plus one per vertex. Example: 2 layers with 3
            // and 4 vertices give 2+7=9 normal lines and one header.
            int count = 0;
            foreach (soilLayer sl in pipe.LayerList)
            {
                count++;
                count+= sl.VertexList.Count;       
            }
            result += getSinglePrintLines(count, ref HeaderLines);
            return result;
        }

        /// <summary>
        /// Returns the count unchanged and adds one header for a non-empty list. Example: counts 4,
        /// 0 and 2 give 6 lines and 2 headers.
        /// </summary>
        private int getSinglePrintLines(int listCount,ref int HeaderLines)
        {
            if (listCount > 0)
                HeaderLines++;
            return listCount;
        }
        /// <summary>
        /// Its own page-break check counts only the layers plus one header; the vertex rows were
        /// already counted in the whole-pipe estimate.
        /// </summary>
        private void printHorizons(GarvotorHaltung pipe, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            if (pipe.LayerList.Count == 0)
                return;

            testPageBreak(fp, fp_Title, pipe.LayerList.Count, 1);
            string user = "";

            printTextRowLF(fp_Title, header, 1.5);
            foreach (soilLayer cpl in pipe.LayerList)
            {
                // The layer name is looked up by typeID in the clsSoilLayers singleton.
                user = " > " + clsSoilLayers._Instance.getNameByID(cpl.typeID);
                printTextRowLF(fp, user);

                foreach(layerVertex lv in cpl.VertexList)
                {
                    // Vertex rows are indented further than layer rows; the station has no unit
                    // and the height is in m.
                    user = "     Stat.: " + formatStr(lv.Station, printUnit.no)
                            + " Höhe: " + formatStr(lv.Elevation, printUnit.m);
                    printTextRowLF(fp, user);
                }
            }
        }

        /// <summary>
        /// One row per DA11 link with its description and station; nothing is printed for an empty
        /// list.
        /// </summary>
        private void printGmObj(GarvotorHaltung pipe, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            if (pipe.DA11Links.Count == 0)
                return;

            testPageBreak(fp, fp_Title, pipe.DA11Links.Count, 1);
            string user = "";

            printTextRowLF(fp_Title, header, 1.5);
            foreach (isl_interface_DA11_stationedChildCoupleLinkContainer cpl in pipe.DA11Links)
            {
                user = " > " + cpl.Description
                            + " Stat.: " + formatStr(cpl.Station, printUnit.no);
                printTextRowLF(fp, user);
            }
        }

        /// <summary>
        /// One row per fill section, showing its type and its start and end stations.
        /// </summary>
        private void printFillSections(GarvotorHaltung pipe, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            if (pipe.VerfuellSections.Count == 0)
                return;

            testPageBreak(fp, fp_Title, pipe.VerfuellSections.Count, 1);
            string user = "";

            printTextRowLF(fp_Title, header, 1.5);
            foreach (garvotorFillSection fs in pipe.VerfuellSections)
            {
                user = " > " + fs.Typ.ToString()
                            + " Stat.: " + formatStr(fs.StartStat, printUnit.no)
                            + " -" + formatStr(fs.EndStat, printUnit.no);
                         
                printTextRowLF(fp, user);
            }
        }

        /// <summary>
        /// One row per pipe support, showing its designation, station and thickness in m.
        /// </summary>
        private void printPipeSupport(GarvotorHaltung pipe, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            if (pipe.PipeSupport.Count == 0)
                return;

            testPageBreak(fp, fp_Title, pipe.PipeSupport.Count, 1);
            string user = "";

            printTextRowLF(fp_Title, header, 1.5);
            foreach (GARVOTOR_pipeSupport ps in pipe.PipeSupport)
            {
                user = " > " + ps.Bezeichnung
                            + " Stat.: " + formatStr(ps.Station, printUnit.no)
                            + " Dic.:" + formatStr(ps.Dicke, printUnit.m);
                printTextRowLF(fp, user);
            }
        }

        /// <summary>
        /// Takes the list itself rather than the owning object, so both pipes and house connections
        /// use it.
        /// </summary>
        private void printSoilExchange(List<GARVOTOR_soilExchange> sEList, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            if (sEList.Count == 0)
                return;

            testPageBreak(fp, fp_Title, sEList.Count, 1);

            string user = "";

            printTextRowLF(fp_Title, header, 1.5);
            foreach (GARVOTOR_soilExchange se in sEList)
            {
                user = " > " + se.Bezeichnung
                            + " Stat.: " + formatStr(se.Station, printUnit.no)
                            + " Dicke:" + formatStr(se.Dicke, printUnit.m);
                printTextRowLF(fp, user);
            }
        }

        /// <summary>
        /// Prints nothing when the container is null or its position list is empty; each row shows
        /// description, OZ and formula text.
        /// </summary>
        private void printExtraPos(GarvotorSchacht s, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            if (s.MepContainer == null)
                return;
            if (s.MepContainer.posList.Count == 0)
                return;

            testPageBreak(fp, fp_Title, s.MepContainer.posList.Count, 1);
            string user = "";
 
            printTextRowLF(fp_Title, header, 1.5);
            foreach (manholeExtraPosition mep in s.MepContainer.posList)
            {
                user = " > " + mep.Description
                            + " OZ " + mep.OZ
                            + " Formel:" + mep.Formula;
                printTextRowLF(fp, user);
            }

        }
        /// <summary>
        /// Takes the common weldelinObjekt type, so both manholes and pipes are passed to it.
        /// </summary>
        private void printUserFormula(weldelinObjekt kO, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            if (kO.UserFormulasDef.Count == 0)
                return;

            testPageBreak(fp, fp_Title, kO.UserFormulasDef.Count, 1);

            string user = "";

            printTextRowLF(fp_Title, header, 1.5);
            foreach (GARVOTOR_UserFormula uF in kO.UserFormulasDef)
            {
                user = " > " + uF.Name
                            + " OZ " + uF.OZ
                            + " Formel:" + uF.FormulaText;
                printTextRowLF(fp, user);
            }
        }

        /// <summary>
        /// The null check must come before the count check, because the pit width list object may
        /// be missing.
        /// </summary>
        private void printPitWidth(GarvotorHaltung pipe, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            if (pipe.ListOfPitWidth == null)
                return;
            if (pipe.ListOfPitWidth.StationList.Count == 0)
                return;

            testPageBreak(fp, fp_Title, pipe.ListOfPitWidth.StationList.Count, 1);

            string user = "";

            printTextRowLF(fp_Title, header, 1.5);
            // Each row shows the station and the left and right widths in m.
            foreach (pitWidthStation pw in pipe.ListOfPitWidth.StationList)
            {
                user = " > " + pw.Decription
                            + " Stat.: " + formatStr(pw.Station, printUnit.no)
                            + " L: " + formatStr(pw.LeftWidth, printUnit.m)
                            + " R: " + formatStr(pw.RightWidth, printUnit.m) ;
                printTextRowLF(fp, user);
            }

            
        }

        /// <summary>
        /// One row per pavement, showing its station range without a unit and its total thickness
        /// in m.
        /// </summary>
        private void printPavement(List<garvotor_interface_oberbauten3D_sewerPavement> printList, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            if (printList.Count == 0)
                return;

            testPageBreak(fp, fp_Title, printList.Count, 1);
            string op = "";

            printTextRowLF(fp_Title, header, 1.5);
            foreach (garvotor_interface_oberbauten3D_sewerPavement p in printList)
            {
                op = "   " + p.IF_GetBezeichnung()
                    + ": von " + formatStr(p.GetStartStationValue(), printUnit.no)
                    + " bis " + formatStr(p.GetEndStationValue(), printUnit.no)
                    + ": Dicke: " + formatStr(p.IF_GetDickeGesamt(), printUnit.m);
                printTextRowLF(fp, op );
            }
        }

        #endregion

        #region Hausanschlussliste
        /// <summary>
        /// Same flow as printPipes; only the kink point entry is collected before the estimate is
        /// made.
        /// </summary>
        private void printConnectors(Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp_SubTitle)
        {
            newPage();

            string wertText;
            wertText = "";
            List<kinkText> shapeTextList = new List<kinkText>();

            foreach (GarvotorHausanschluss hausanschluss in connList.Values)
            {
                int HeaderLines;
                int NormalLines;

                shapeTextList.Clear();
                // The kink count is converted to double and formatted like a station value, and
                // the entry exists only when the polygon has points.
                if (hausanschluss.PipeAxis3D.PipePolygon.Count > 0)
                {
                    kinkText kt = new kinkText("Blockzug Punktliste");
                    kt.text = "Anz. Knickpunkte: " + formatStr(hausanschluss.PipeAxis3D.PipePolygon.Count, printUnit.no);
                    shapeTextList.Add(kt);
                }

                // The estimate covers only the two pavement lists, plus one extra line and one
                // extra header.
                NormalLines = getTotalPrintLinesConn(hausanschluss, out HeaderLines);
                NormalLines += 1;
                HeaderLines += 1;

                testPageBreak(fp, fp_SubTitle, fp_Title,
                    NormalLines, HeaderLines);

                printTextRowLF(fp_Title, hausanschluss.ToString(), 1.5);
                printTextRowLF(fp_SubTitle, "Parameter", 1.5);
                wertText = " Art " + hausanschluss.Material + " DN " + formatStr(hausanschluss.Durchmesser, printUnit.mm)
                    + " Länge " + formatStr(hausanschluss.SiginficantLengthTotal, printUnit.m);

                printTextRowLF(fp, wertText);
                printPavement(hausanschluss.AushubOberbau, "Oberbau Aushub", fp, fp_SubTitle);
                printPavement(hausanschluss.EinbauOberbau, "Oberbau Einbau", fp, fp_SubTitle);
                printSoilExchange(hausanschluss.BodenAustausch, "Bodenaustausch", fp, fp_SubTitle);

                // The trench extension block is always printed, with the start value and the
                // PitProlongation value for the end.
                printTextRowLF(fp_SubTitle, "Grabenverlängerung", 1.5);

                wertText = " am Anfang " + formatStr(hausanschluss.GrabenverlaengerungAnfang, printUnit.m) 
                    + " am Ende " + formatStr(hausanschluss.PitProlongation, printUnit.m);
                printTextRowLF(fp, wertText);

                foreach (kinkText kt in shapeTextList)
                {
                    printTextRowLF(fp_SubTitle, kt.header, 1.5);
                    printTextRowLF(fp, kt.text);
                }
                if (!isParamList)
                    printFormStuecke(hausanschluss, "Formstücke", fp, fp_SubTitle);
            }
        }

        /// <summary>
        /// Counts only the excavated and the new pavement lists, with one header for each non-empty
        /// list.
        /// </summary>
        private int getTotalPrintLinesConn(GarvotorHausanschluss conn, out int HeaderLines)
        {
            HeaderLines = 0;
            int result = getSinglePrintLines(conn.AushubOberbau.Count, ref HeaderLines)
            + getSinglePrintLines(conn.EinbauOberbau.Count, ref HeaderLines);
            return result;
        }
        
        
        /// <summary>
        /// The station is written with double.ToString rather than formatStr, so it follows the
        /// default number format.
        /// </summary>
        private void printFormStuecke(GarvotorHausanschluss conn, string header, Root.Reports.FontProp fp, Root.Reports.FontProp fp_Title)
        {
            if (conn.FormstuckList.Count == 0)
                return;
            testPageBreak(fp, fp_Title, conn.FormstuckList.Count, 1);

            string user = "";

            printTextRowLF(fp_Title, header, 1.5);
            foreach (formstuecke fs in conn.FormstuckList)
            {
                user = " > " + fs.Bezeichnung
                            + " OZ " + fs.OZ + " Mat. " + fs.Material
                            + " Stat." + fs.Station.ToString();
                printTextRowLF(fp, user);
            }
        }
        #endregion
        #region helper
        /// <summary>
        /// Writes the header at rX and the label at rXTab on the current row, then advances, writes
        /// the value at rXTab on the next row and advances again. rY therefore ends below the
        /// value, while the other overloads advance before they write.
        /// </summary>
        private void printTextRowLF(Root.Reports.FontProp fp,
            string headerText, string formualaText, string fomulaVal,
            double factorLF=1)
        {
            page.AddMM(rX, rY, new Root.Reports.RepString(fp,headerText));
            page.AddMM(rXTab, rY, new Root.Reports.RepString(fp, formualaText));
            rY += fp.rLineFeedMM;
            page.AddMM(rXTab, rY, new Root.Reports.RepString(fp,fomulaVal));
            rY += fp.rLineFeedMM;     
        }
        /// <summary>
        /// Advances rY by one line feed times factorLF, then puts the label at rX and the formatted
        /// value at rXTab on the same row.
        /// </summary>
        private void printTextRowLF(Root.Reports.FontProp fp,
            string headerText, double pVal, printUnit pUnit,
            double factorLF = 1)
        {
            rY +=  fp.rLineFeedMM * factorLF;
            page.AddMM(rX, rY,  new Root.Reports.RepString(fp, headerText));
            page.AddMM(rXTab, rY, new Root.Reports.RepString(fp,
                formatStr(pVal, printUnit.m)));
        }

         /// <summary>
         /// Advancing before writing means a factor of 1.5, as used for titles and subtitles,
         /// leaves half a line of extra space above the row. Example: a line feed of L mm moves rY
         /// by 1.5·L.
         /// </summary>
         private void printTextRowLF(Root.Reports.FontProp fp,
            string text,  double factorLF = 1)
        {
            rY +=  fp.rLineFeedMM * factorLF;
            page.AddMM(rX, rY,  new Root.Reports.RepString(fp, text));
        }
        /// <summary>
        /// Numbers use two decimals, except for mm, which uses zero; a value of 250 in mm is
        /// formatted with no decimals and the suffix " mm".
        /// </summary>
        private string formatStr(double val, printUnit unit = printUnit.no)
        {

            if (unit == printUnit.no)
                return talneRa.formatTool.formatedStr(val , 2);

            if (unit == printUnit.mm)
                return talneRa.formatTool.formatedStr(val,0 ) + " " + unit;
            return talneRa.formatTool.formatedStr(val ,2) + " " + unit;
        }
        /// <summary>
        /// The template draws the page frame with the page number, date and current headerText; rY
        /// then restarts at the top of the printable band.
        /// </summary>
        private void newPage()
        {
            page = new Root.Reports.Page(this);
            pageCounter++;
            RalleVia.pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum,headerText );
            rY = firstRowY;
        }

        /// <summary>
        /// The height needed is the body rows times the body line feed, plus the header rows times
        /// 1.5 subtitle line feeds. Example: 4 rows and 1 header need 4·fLF + 1.5·sLF.
        /// </summary>
        private void testPageBreak(Root.Reports.FontProp fp, Root.Reports.FontProp fp_subTitle
            , int normalRows, int headerRows)
        {
            double rest = normalRows * fp.rLineFeedMM +
                headerRows * fp_subTitle.rLineFeedMM * 1.5;
            testAndCreate(rest);
        }
        /// <summary>
        /// Same as the four-argument overload, plus one title row at 1.5 title line feeds.
        /// </summary>
        private void testPageBreak(Root.Reports.FontProp fp, Root.Reports.FontProp fp_subTitle
            , Root.Reports.FontProp fp_Title
            , int normalRows, int headerRows)
        {
            double rest = normalRows * fp.rLineFeedMM +
                headerRows * fp_subTitle.rLineFeedMM * 1.5
                
                + fp_Title.rLineFeedMM * 1.5;

            testAndCreate(rest);
        }

        /// <summary>
        /// A new page is opened only when the block would end past lastRowY; a block ending exactly
        /// at lastRowY still fits. Nothing here splits a block across pages.
        /// </summary>
        private void testAndCreate(double rest)
        {
            if(rY + rest > lastRowY)
                newPage();
        }
        #endregion
    }
}
