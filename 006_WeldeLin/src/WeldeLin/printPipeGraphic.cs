/*
 * Builds a PDF report with one page per new pipe section. For each section it prints the A4
 * template, a title and up to three stacked symbolic drawings: floor, elevation profile, and pits
 * unless the section is a pit slope. Each drawing is drawn into the GL of its own
 * graphicDataSourceModule; all three modules share the caller's graphicDataSource, and
 * createPDFGraphics then renders each into a vertical band of the page. When quantities are
 * requested, a lazily created printPipeQuantityTool receives this report and prints them below the
 * drawings. Quantity rows can also be queued in printList, sorted by OZ and printed by
 * PrintAllMasses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Root.Reports;
using lorlaZa;

namespace WeldeLin
{
  class printPipeGraphic : Report, isl_interface_printPipeReport
  {
    /// <summary>
    /// Selects which parts of a queued row printMassRow writes: onlyHeader writes the OZ and
    /// position text, withoutHeader writes only the formula and result line, and withHeader writes
    /// both.
    /// </summary>
    public enum massRowType
    {
      onlyHeader=0,
      withHeader=1,
      withoutHeader=2
    }

    //Daten
    private string                     datum;
    private string                     pageTitle = "";
    private List<GarvotorHaltung>           pipeList;
    private graphicDataSourceModule    GIfloor;
    private graphicDataSourceModule    GIelev;
    private graphicDataSourceModule    GIprofile;

    /// <summary>
    /// Horizontal positions in millimetres for AddMM and AddAlignedMM: rX is the title margin, and
    /// rXTab, rXTab1 and rXTab2 are the OZ, text/formula and result columns. rYTab is the running
    /// row position of the quantity rows and is kept apart from rY.
    /// </summary>
    private double                     rX = 27;
    private double                     rXTab = 50;
    private double                     rXTab1 = 60;
    private double                     rXTab2 = 160;
    private double                     rYTab = 15;
    private double                     rySkizze = 100;

    FontDef                            fd;
    FontProp                           fp;
    FontProp                           fp_Title;
    FontProp                           fp_SubTitle;
    FontProp                           fp_SubTotal;

    FontProp                           fpGrafic;
    PenProp                            penGrafic;
    private int                        pageCounter = 0;
    private Page                       page;
    /// <summary>
    /// Running vertical position on the current page; Create resets it to firstRowY for every
    /// section page.
    /// </summary>
    private double                     rY;
    /// <summary>
    /// Both are filled by readTemplateFromFile in Create and bound the usable body area of a page.
    /// </summary>
    private double                     firstRowY;
    private double                     lastRowY;

    /// <summary>
    /// printManhole is only handed on to the quantity tool. printResults is set to true by the
    /// constructor and decides whether printMassRow writes the result column.
    /// </summary>
    private bool                       printQuantity = true;
    private bool                       printManhole = true;
    private bool                       printResults = true;

    private List<printRowSketch>       printList;
    private GarvotorHaltung                 actPipe;

    private printPipeQuantityTool      massesTool;

    private WeldeLin            kanalnetz = WeldeLin.Get();

    /// <summary>
    /// printWithQuantity decides both the page title and whether quantities are printed after the
    /// drawings.
    /// </summary>
    public             printPipeGraphic(string datum, List<GarvotorHaltung> listOfpipes, bool printWithQuantity,
                                        graphicDataSource  source)
    {
      this.datum = datum;
      GIfloor = new graphicDataSourceModule();
      GIfloor.MainDataSource = source;

      GIelev = new graphicDataSourceModule();
      GIelev.MainDataSource = source;

      GIprofile = new graphicDataSourceModule();
      GIprofile.MainDataSource = source;

      this.printResults = true;
      this.printQuantity = printWithQuantity;
      pipeList = listOfpipes;
    }

    public printPipeQuantityTool MassesTool
    {
      get
      {
        // The tool is created on first access, so it receives the fonts and print options held at
        // that moment. An access before Create has run would hand it unset (null) font fields.
        if (massesTool == null)
        {
          massesTool = new printPipeQuantityTool(this);
          massesTool.SetFontValues(fp, fp_Title, fp_SubTitle, fp_SubTotal);
          massesTool.SetPrintOptions(this.printManhole, this.printResults);
        }
        return massesTool;
      }
    }

    public string Datum
    {
      get { return datum; }
      set { datum = value; }
    }

    public string PageTitle
    {
      get { return pageTitle; }
      set { pageTitle = value; }
    }

    public int PageCounter
    {
      get { return pageCounter; }
      set { pageCounter = value; }
    }

    public Page Page
    {
      get { return page; }
      set { page = value; }
    }

    public double RY
    {
      get { return rY; }
      set { rY = value; }
    }
    public double RYTab
    {
      get { return rYTab; }
      set { rYTab = value; }
    }
    public double RYSkizze
    {
      get { return rySkizze; }
      set { rySkizze = value; }
    }

    public double FirstRowY
    {
      get { return firstRowY; }
      set { firstRowY = value; }
    }
    public double LastRowY
    {
      get { return lastRowY; }
      set { lastRowY = value; }
    }

    public GarvotorHaltung ActPipe
    {
      get { return actPipe; }
    }

    #region Create
    protected override void Create()
    {
      fd = new FontDef(this, FontDef.StandardFont.Helvetica);
      fp = new FontPropMM(fd, 1.9);

      fpGrafic = new FontPropMM(fd, 1.9);
      penGrafic = new PenProp(this, 1.0);

      fp_Title = new FontPropMM(fd, 2.5);
      fp_Title.bBold = true;

      fp_SubTitle = new FontPropMM(fd, 2.5);
      fp_SubTitle.bBold = true;

      fp_SubTotal = new FontPropMM(fd, 1.9);
      fp_SubTotal.bBold = true;

      // The same two limits are passed to every createPDFGraphics call on every page.
      double maxKanalP = 30;
      double maxKanaltiefp = 200;

      string text = "";
      // If the template cannot be read, Create returns before any page exists, so the report has
      // no pages and no message is shown.
      if (RalleVia.garvotor_TemplateReadStatus.error ==
        RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd, RalleVia.garvotor_templateType._A4Template, out firstRowY, out lastRowY, out text))
      {
        return;
      }
      // Body rows start one and a half title line feeds below the template's first row.
      firstRowY += fp_Title.rLineFeedMM * 1.5;

      // Sorting orders the pages by GarvotorHaltung's own comparison. This changes the list the
      // caller passed in.
      pipeList.Sort();
      foreach (GarvotorHaltung pipe in pipeList)
      {
        // Only sections that are not existing get a page. A section without trench stations gets a
        // message box and is skipped, so pageCounter does not advance for it.
        if (pipe.IsExisting == false)
        {
          if (pipe.TrenchStationList.Count == 0)
          {
            DialogResult res = garvotorMessageBox.ShowMessage("Für Haltung " + pipe.Nummer + " liegen keine Profildaten vor !", "Fehler", null);
            continue;
          }

          // actPipe and a fresh printList are set first, because MassesTool and AddQtoRow work on
          // the current section and its queue.
          actPipe = pipe;
          printList = new List<printRowSketch>();

          page = new Page(this);
          pageCounter++;
          if (printQuantity)
            pageTitle = RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.GraphicQtoResult);
          else
            pageTitle = RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.GraphicOnly);

          RalleVia.pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, pageTitle);
          rY = firstRowY;

          page.AddMM(rX, rY, new RepString(fp_Title, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Pipe) + pipe.Nummer));
          rY += fp_Title.rLineFeedMM;

          //Profil:
          double tiefe = 0.04;
          // The same tiefe value goes to every symbolic drawing of this section.
          pipe.drawSymbolicPipeFloor(GIfloor.GL, tiefe);

          double x = 0;
          double y = 0;
          double maxH = 0;
          // The profile is drawn twice with shared x and y passed by ref, so the second call
          // continues from where the first left them. The first call starts at offset 5 and
          // reports its height in maxH; the second receives 0 - maxH and the flag true.
          pipe.drawSymbolicProfile(GIelev.GL, ref x, ref y, 5, false, out maxH, tiefe);
          pipe.drawSymbolicProfile(GIelev.GL, ref x, ref y, 0 - maxH, true, tiefe);

          if (pipe.IsPitSlope==false)
            pipe.drawSymbolicPitsPDF(GIprofile.GL, tiefe);

          //Grafik:
          double startY = 40;
          double deltaY = 60;
          // The drawings are stacked by passing startY + deltaY and startY: the floor gets 100 and
          // 40, the elevation 220 and 100, and the pits 280 and 220.
          RalleVia.clsGraficToPDF._Instance.createPDFGraphics(this, page, GIfloor.GL,
                     penGrafic, fpGrafic, maxKanaltiefp, maxKanalP, startY + deltaY, startY);

          startY += deltaY;
          deltaY = 120;
          RalleVia.clsGraficToPDF._Instance.createPDFGraphics(this, page, GIelev.GL,
                     penGrafic, fpGrafic, maxKanaltiefp, maxKanalP, startY + deltaY, startY);

          if (pipe.IsPitSlope==false)
          {
            startY += deltaY;
            deltaY = 60;
            bool ok = RalleVia.clsGraficToPDF._Instance.createPDFGraphics(this, page, GIprofile.GL,
                       penGrafic, fpGrafic, maxKanaltiefp, maxKanalP, startY + deltaY, startY);
          }

          // The body font colour is set to black before the quantity tool prints.
          fp.color = System.Drawing.Color.Black;
          if (printQuantity)
          {
            // NewPage is called before PrintQuantities for the same section, both with false.
            MassesTool.NewPage(pipe, false);
            MassesTool.PrintQuantities(pipe, false);
          }
        }
      }
    }

    /// <summary>
    /// A queued quantity row holding the container, its OZ, the sort key and the parts to print.
    /// </summary>
    private class printRowSketch : IComparable<printRowSketch>
    {
      public QuantityContainer   mass = null;
      public string              OZ = "";
      public string              SortStr = "";
      public massRowType         printTyp = massRowType.withHeader;

      #region IComparable<printRowSketch>-Member

      /// <summary>
      /// Orders rows by SortStr, which AddQtoRow builds as OZ, an underscore and the queue length
      /// at insertion. For example, OZ "01.02" queued as the fourth row gets "01.02_3", so rows
      /// with the same OZ end up together.
      /// </summary>
      public int CompareTo(printRowSketch other)
      {
        return SortStr.CompareTo(other.SortStr);
      }

      #endregion
    }
    #endregion

    #region printMassQuantities

    /// <summary>
    /// Builds a container counted in pieces whose formula reads "formula = formatted result",
    /// labelled with a fixed text plus GM112ZAmtID, and queues it with header.
    /// </summary>
    private void addQtoRowGM(string oz, string text, string formula, double result)
    {
      QuantityContainer quantRawToAdd = new QuantityContainer(oz, solvino.Einheiten.Einheit.Stck, text, QtoTypes.unknown,
                                                       new callator.clsCalculationLink(), false);
      quantRawToAdd.SetFormulas("Abrechnungsmaß Gewerk " + callator.exportD11.GM112ZAmtID, formula + " = " + callator.exportD11.formatedStr(result));
      this.AddQtoRow(quantRawToAdd, massRowType.withHeader);
    }


    /// <summary>
    /// Same as addQtoRowGM, but the label is the row text and the formula is kept exactly as given.
    /// </summary>
    private void AddMQtoRow(string oz, string text, string formula, double result)
    {
      QuantityContainer quantRawToAdd = new QuantityContainer(oz, solvino.Einheiten.Einheit.Stck, text, QtoTypes.unknown,
                                                       new callator.clsCalculationLink(), false);
      quantRawToAdd.SetFormulas(text, formula);
      this.AddQtoRow(quantRawToAdd, massRowType.withHeader);
    }

    /// <summary>
    /// Checks room for one row through the quantity tool before queuing.
    /// </summary>
    private void addMassRow(QuantityContainer m)
    {
      MassesTool.TestPageBreak(this.actPipe, 1, 0);
      AddQtoRow(m, massRowType.withHeader);
    }

    /// <summary>
    /// A null container is ignored. printList is created per section in Create, so calling this
    /// before the first section page throws a NullReferenceException.
    /// </summary>
    private void AddQtoRow(QuantityContainer m, massRowType printType)
    {
      if (m == null) return;
      printRowSketch rowToAdd = new printRowSketch();
      rowToAdd.OZ = m.MengeOz;
      rowToAdd.mass = m;
      rowToAdd.printTyp = printType;
      rowToAdd.SortStr = rowToAdd.OZ + "_" + printList.Count.ToString();
      printList.Add(rowToAdd);
    }

    /// <summary>
    /// Sorting by SortStr before printing groups the queued rows by OZ, in queue order within each
    /// OZ.
    /// </summary>
    private void PrintAllMasses()
    {
      printList.Sort();
      foreach (printRowSketch row in printList)
      {
        printMassRow(row.mass, row.printTyp);
      }
    }

    private void printMassRow(QuantityContainer m, massRowType printType)
    {
      // Rows whose formula equals the GraphicQtoeMassFormula paragraph text, or whose OZ is empty,
      // are not printed at all.
      if (m.MengeFormula == RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.GraphicQtoeMassFormula)) return;
      if (m.MengeOz == String.Empty) return;

      if (printType != massRowType.withoutHeader)
      {
        // Header part: a page-break check, then the OZ cut to its first 14 characters (a
        // 20-character OZ loses its last 6). The position text is wrapped at width 80 from rXTab1,
        // and PrintSplittetLineWithLineFeed moves rYTab by ref.
        MassesTool.TestPageBreak(this.actPipe, 1, 0);
        String ozToPrint = m.MengeOz;
        if (m.MengeOz.Length > 14) ozToPrint = m.MengeOz.Substring(0, 14);
        this.page.AddAlignedMM(rXTab, 1, rYTab, 1, new RepString(fp, ozToPrint));

        MassesTool.PrintSplittetLineWithLineFeed(fp, m.MengePosText, false, 80, rXTab1, ref rYTab, false);
      }

      if (printType != massRowType.onlyHeader)
      {
        // Formula line: formula at rXTab1, then value and unit at rXTab2 if printResults. Only
        // this part advances rYTab by 1.2 line feeds here, so onlyHeader rows rely on the wrapped
        // text to move down.
        String formulaToPrint = m.MengeFormula;
        page.AddAlignedMM(rXTab1, 0, rYTab, 1, new RepString(fp, formulaToPrint));

        if (printResults)
        {
          page.AddAlignedMM(rXTab2, 1, rYTab, 1, new RepString(fp, callator.exportD11.formatedStr(m.MengeValue) + " " + m.MengeEinheit.ToString() + " "));
        }
        rYTab += fp.rLineFeedMM * 1.2;
      }
    }
    #endregion
  }
}
