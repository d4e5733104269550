/*
 * Builds a printable code-list report of the style catalogue held by the StyleManagement
 * singleton, using the Root.Reports Report base. Create lays out up to three tables, one after
 * another: point styles, then line styles and surface styles when those lists are not empty. Each
 * table has its own TableLayoutManager. When a manager needs space it raises eNewContainer, and
 * Tlm_NewContainer opens a page, draws the shared header and places the container on it. The
 * handler picks its caption from displayString, so Create must set that field before it adds a
 * table's first row.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System;
using System.Drawing;
using System.Windows.Forms;
using Root.Reports;
using System.Collections.Generic;
using System.Linq;
namespace ObreDex
{
    public class Drucken : Report
    {
        FontDef fd;
        PenProp pp_normal;
        /// <summary>
        /// Font roles: fpColumnCell for table cell text, fpColumnSurface for page number and export
        /// date, fpColumnSurfaceBold for the table headers, fpCompany for the company line and
        /// fpCaption for the page title.
        /// </summary>
        FontProp fpColumnCell, fpCompany, fpColumnSurface, fpColumnSurfaceBold, fpCaption;
        /// <summary>
        /// Captured once when the report is constructed, so every page of one report shows the same
        /// export time rather than the time each page is laid out.
        /// </summary>
        private string dateString = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();

        /// <summary>
        /// Table area in millimetres: tables start at 15 mm from the left, and 278 minus 26 gives
        /// the 252 mm height each table container may fill.
        /// </summary>
        private double rPosLeft = 15.0;
        private double rPosTop = 26.0;
        private double rPosBottom = 278.0;
        private string projectName, companyName, listName;
        /// <summary>
        /// Only the point table reads this flag. Line and surface tables are always ordered by
        /// Bezeichnung.
        /// </summary>
        private bool sortByCode;
        /// <summary>
        /// Create sets this before each table starts. Tlm_NewContainer compares it with
        /// "Punktcodes", "Linienstile" and "Flächenstile" to choose the caption, and any other
        /// value, including the initial empty one, prints no caption.
        /// </summary>
        private string displayString = "";

        /// <summary>
        /// Stores the header texts and the sort flag, and builds the fonts and the gray 0.5 pen.
        /// All of them are bound to this report, so they must be created before Create runs.
        /// </summary>
        public Drucken(string projectName, string companyName, string listName, bool sortByCode)
        {
            fd = new FontDef(this, "Helvetica");
            pp_normal = new PenProp(this, 0.5, (Color)System.Drawing.Color.Gray);
            this.listName = listName;
            this.projectName = projectName;
            this.sortByCode = sortByCode;
            fpColumnCell = new FontPropMM(fd, 2.2, (Color)System.Drawing.Color.DarkBlue);
            fpColumnSurface = new FontPropMM(fd, 2.5, (Color)System.Drawing.Color.Black);
            fpColumnSurfaceBold = new FontPropMM(fd, 2.5, (Color)System.Drawing.Color.DarkBlue);
            fpColumnSurfaceBold.bBold = true;
            fpCompany = new FontPropMM(fd, 2.8, (Color)System.Drawing.Color.DarkBlue);
            fpCompany.bItalic = true;
            fpCaption = new FontPropMM(fd, 3.2, (Color)System.Drawing.Color.DarkBlue);
            fpCaption.bBold = true;
            this.companyName = companyName;
        }
        /// <summary>
        /// Produces output only when listName equals "Codeliste_Punkt"; any other name leaves the
        /// report without pages. Each table lives in its own using block, so one manager is
        /// disposed before the next table changes displayString.
        /// </summary>
        protected override void Create()
        {
            if (listName == "Codeliste_Punkt")
            {
                // The bold font given to the manager is the one used for the header row, centred
                // in both directions by the header settings below.
                using (TableLayoutManager tlm = new TableLayoutManager(fpColumnSurfaceBold))
                {
                    displayString = "Punktcodes";
                    // Gives each container the full 252 mm band, so a long list continues in
                    // further containers, each of which raises eNewContainer.
                    tlm.rContainerHeightMM = rPosBottom - rPosTop;
                    tlm.headerCellDef.rAlignV = 0.5;

                    // A transparent default bottom line means rows show no rule unless a column
                    // sets its own, as the loop does.
                    tlm.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.Transparent);
                    // Subscribed before any row is added, so the first container already gets a
                    // page and a header.
                    tlm.eNewContainer += new TlmBase.NewContainerEventHandler(Tlm_NewContainer);
                    tlm.headerCellDef.rAlignV = 0.5;
                    tlm.headerCellDef.rAlignH = 0.5;
                    tlm.cellDef.rAlignH = 0.5;
                    tlm.cellDef.rAlignV = 0.5;
                    // Widths sum to 185 mm (20+75+25+15+50). The column indexes 0 to 4 follow this
                    // creation order, and tlm.Add below relies on them.
                    TableLayoutManager.Column cCode = new TableLayoutManager.ColumnMM(tlm, "Code", 20.0);
                    TableLayoutManager.Column cBez = new TableLayoutManager.ColumnMM(tlm, "Bezeichnung", 75.0);
                    TableLayoutManager.Column cStil = new TableLayoutManager.ColumnMM(tlm, "Symbol-Stil", 25.0);
                    TableLayoutManager.Column cFarbe = new TableLayoutManager.ColumnMM(tlm, "Farbe", 15.0);
                    TableLayoutManager.Column cKommentar = new TableLayoutManager.ColumnMM(tlm, "Kommentar", 50.0);

                    List<GARVOTORStylePoint> myList = null;
                    if (sortByCode)
                        myList = StyleManagement._Instance.GarvotorPointStyleListOrderByCode.ToList<GARVOTORStylePoint>();
                    else
                        myList = StyleManagement._Instance.GarvotorPointStyleListOrderByBezeichnung.ToList<GARVOTORStylePoint>();
                    // Column cell settings are changed before NewRow starts the row. The Farbe
                    // column's background brush is replaced on every pass with the style's
                    // Punktfarbe, so each row carries its own colour.
                    foreach (GARVOTORStylePoint mySt in myList)
                    {
                        cCode.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                        cBez.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                        // Bezeichnung is left-aligned (0.0), while the other cells keep the
                        // centred 0.5 from the table default.
                        cBez.cellDef.rAlignH = 0.0;
                        cStil.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                        cFarbe.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                        cFarbe.cellDef.bp_Back = new BrushProp(this, mySt.Punktfarbe);
                        cKommentar.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                        tlm.NewRow();
                        // Index 3 (Farbe) gets no text; that cell shows only the background colour
                        // set above.
                        tlm.Add(0, new RepString(this.fpColumnCell, mySt.Punktcode));

                        tlm.Add(1, new RepString(this.fpColumnCell, mySt.Bezeichnung));
                        tlm.Add(2, new RepString(this.fpColumnCell, mySt.getSymbolName()));
                        tlm.Add(4, new RepString(this.fpColumnCell, mySt.Kommentar));
                    }

                    // Clearing the bottom lines and resetting the Farbe background to white makes
                    // the closing NewRow add an empty row without rules or colour fill.
                    cCode.cellDef.pp_LineBottom = null;
                    cBez.cellDef.pp_LineBottom = null;
                    cStil.cellDef.pp_LineBottom = null;
                    cFarbe.cellDef.pp_LineBottom = null;
                    cFarbe.cellDef.bp_Back = new BrushProp(this, Color.White);
                    cKommentar.cellDef.pp_LineBottom = null;
                    tlm.NewRow();
                }
                // The line table is built only for a non-empty list, so an empty list produces no
                // "Linienstile" page.
                if (StyleManagement._Instance.GarvotorLineStyleList.Count > 0)
                {
                    using (TableLayoutManager tlm = new TableLayoutManager(fpColumnSurfaceBold))
                    {
                        displayString = "Linienstile";
                        tlm.rContainerHeightMM = rPosBottom - rPosTop;
                        tlm.headerCellDef.rAlignV = 0.5;

                        tlm.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.Transparent);
                        tlm.eNewContainer += new TlmBase.NewContainerEventHandler(Tlm_NewContainer);
                        tlm.headerCellDef.rAlignV = 0.5;
                        tlm.headerCellDef.rAlignH = 0.5;
                        tlm.cellDef.rAlignH = 0.5;
                        tlm.cellDef.rAlignV = 0.5;
                        // Widths again sum to 185 mm (75+20+25+15+50), with indexes 0 to 4 in
                        // creation order.
                        TableLayoutManager.Column cBez = new TableLayoutManager.ColumnMM(tlm, "Bezeichnung", 75.0);
                        TableLayoutManager.Column cLInienbreitet = new TableLayoutManager.ColumnMM(tlm, "Linienbreite", 20.0);
                        TableLayoutManager.Column cLinienStrich = new TableLayoutManager.ColumnMM(tlm, "Linienstrich", 25.0);
                        TableLayoutManager.Column cFarbe = new TableLayoutManager.ColumnMM(tlm, "Farbe", 15.0);
                        TableLayoutManager.Column cKommentar = new TableLayoutManager.ColumnMM(tlm, "Kommentar", 50.0);

                        foreach (GARVOTORStyleLine mySt in StyleManagement._Instance.GarvotorLineStyleListOrderByBezeichnung)
                        {
                            cBez.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            cBez.cellDef.rAlignH = 0.0;
                            cLInienbreitet.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            cLinienStrich.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            cFarbe.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            cFarbe.cellDef.bp_Back = new BrushProp(this, mySt.Linienfarbe);
                            cKommentar.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm.NewRow();
                            tlm.Add(0, new RepString(this.fpColumnCell, mySt.Bezeichnung));
                            // Width and dash values are printed through ToString, with the
                            // formatting of their own types.
                            tlm.Add(1, new RepString(this.fpColumnCell, mySt.Linienbreite.ToString()));
                            tlm.Add(2, new RepString(this.fpColumnCell, mySt.Linienstrich.ToString()));
                            // As in the point table, index 3 (Farbe) shows only the Linienfarbe
                            // background.
                            tlm.Add(4, new RepString(this.fpColumnCell, mySt.Kommentar));
                        }

                        cBez.cellDef.pp_LineBottom = null;
                        cLInienbreitet.cellDef.pp_LineBottom = null;
                        cLinienStrich.cellDef.pp_LineBottom = null;
                        cFarbe.cellDef.pp_LineBottom = null;
                        cFarbe.cellDef.bp_Back = new BrushProp(this, Color.White);
                        tlm.NewRow();
                    }
                }
                // Same guard as the line table, applied to the surface list.
                if (StyleManagement._Instance.GarvotorSurfaceStyleList.Count > 0)
                {
                    using (TableLayoutManager tlm = new TableLayoutManager(fpColumnSurfaceBold))
                    {
                        displayString = "Flächenstile";
                        tlm.rContainerHeightMM = rPosBottom - rPosTop;
                        tlm.headerCellDef.rAlignV = 0.5;

                        tlm.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.Transparent);
                        tlm.eNewContainer += new TlmBase.NewContainerEventHandler(Tlm_NewContainer);
                        tlm.headerCellDef.rAlignV = 0.5;
                        tlm.headerCellDef.rAlignH = 0.5;
                        tlm.cellDef.rAlignH = 0.5;
                        tlm.cellDef.rAlignV = 0.5;
                        // Four columns of 65+65+15+40 = 185 mm, so column indexes here run from 0
                        // to 3 only.
                        TableLayoutManager.Column cBez = new TableLayoutManager.ColumnMM(tlm, "Bezeichnung", 65.0);
                        TableLayoutManager.Column cKommentar = new TableLayoutManager.ColumnMM(tlm, "Kommentar", 65.0);
                        TableLayoutManager.Column cFarbe = new TableLayoutManager.ColumnMM(tlm, "Farbe", 15.0);
                        TableLayoutManager.Column cLIniestil = new TableLayoutManager.ColumnMM(tlm, "Linienstil", 40.0);

                        foreach (GARVOTORStyleSurface mySt in StyleManagement._Instance.GarvotorSurfaceStyleListOrderByBezeichnung)
                        {
                            cBez.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            cBez.cellDef.rAlignH = 0.0;
                            cKommentar.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            cFarbe.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            cFarbe.cellDef.bp_Back = new BrushProp(this, mySt.Flaechenfarbe);
                            cLIniestil.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm.NewRow();
                            tlm.Add(0, new RepString(this.fpColumnCell, mySt.Bezeichnung));
                            tlm.Add(1, new RepString(this.fpColumnCell, mySt.Kommentar));
                            // FlaecheLinienbreite goes into index 3, the Linienstil column, while
                            // index 2 carries only the Flaechenfarbe fill.
                            tlm.Add(3, new RepString(this.fpColumnCell, mySt.FlaecheLinienbreite.ToString()));
                        }

                        cBez.cellDef.pp_LineBottom = null;
                        cKommentar.cellDef.pp_LineBottom = null;
                        cFarbe.cellDef.pp_LineBottom = null;
                        cFarbe.cellDef.bp_Back = new BrushProp(this, Color.White);
                        cLIniestil.cellDef.pp_LineBottom = null;
                        tlm.NewRow();
                    }
                }
            }
        }


        /// <summary>
        /// Runs once for each new container any table manager asks for. It draws the header fresh
        /// on every page, so page numbers count up across all three tables.
        /// </summary>
        public void Tlm_NewContainer(object oSender, TlmBase.NewContainerEventArgs ea)
        {
            // Creating the Page attaches it to this report, and the calls below draw on page_Cur.
            new Page(this);
            page_Cur.AddLT_MM(10.0, 7.0, (RepObj)new RepString(fpCompany, companyName));
            // Rule at 18 mm, 277 mm long from x = 10, below the company line (7 mm) and the
            // caption line (13 mm).
            page_Cur.AddLT_MM(10.0, 18.0, (RepObj)new RepLineMM(pp_normal, 277.0, 0.0));
            page_Cur.AddLT_MM(250.0, 7.0, (RepObj)new RepString(fpColumnSurface, "Seite " + (object)page_Cur.iPageNo));
            page_Cur.AddLT_MM(250.0, 13.0, (RepObj)new RepString(fpColumnSurface, "Exportiert am " + this.dateString));
            // The caption follows displayString as Create last set it, so a page opened for the
            // line table reads "Codeliste: Linienstile".
            if(displayString == "Punktcodes")
                page_Cur.AddLT_MM(10.0, 13.0, (RepObj)new RepString(fpCaption, "Codeliste: Punktstile"));
            else if(displayString == "Linienstile")
                page_Cur.AddLT_MM(10.0, 13.0, (RepObj)new RepString(fpCaption, "Codeliste: Linienstile"));
            else if (displayString == "Flächenstile")
                page_Cur.AddLT_MM(10.0, 13.0, (RepObj)new RepString(fpCaption, "Codeliste: Flächenstile"));
            // The y position is rPosBottom minus the container height. A full 252 mm container
            // gives 26 mm, equal to rPosTop; a 100 mm container gives 178 mm.
            page_Cur.AddMM(rPosLeft, rPosBottom - ea.container.rHeightMM, (RepObj)ea.container);
        }
    }
}
