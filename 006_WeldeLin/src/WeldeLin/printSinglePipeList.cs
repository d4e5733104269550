/*
 * Prints a list of new pipe sections with counts of their pipe pieces, followed by summary pages.
 * Create reads the A4 template, opens the first page, and for each section prints a title, a line
 * for each special piece, totals for standard, sketch and embankment pieces, and a comparison of
 * section length with summed piece length. Along the way it counts every piece into a dictionary
 * keyed by section ID, piece type and drainage type. That dictionary is then printed as summary
 * rows on pages opened with the end-sum header. newPage and testPageBreak share the rY cursor,
 * which each printed row moves down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Root.Reports;
using lorlaZa;

namespace WeldeLin
{
  class printSinglePipeList : Report
  {
    //Daten
    private string                     datum;
    /// <summary>
    /// Positions in millimetres on the page: rX is the left column, rXTab0 the profile text column,
    /// rXTab1 the type column of the summary and rXTab2 the count column. The start value of rY is
    /// replaced by firstRowY in newPage.
    /// </summary>
    private double                     rX = 27;
    private double                     rXTab0 = 100;
    private double                     rXTab1 = 135;
    private double                     rXTab2 = 170;
    private double                     rY = 50;

    FontDef                            fd;
    FontProp                           fp;
    FontProp                           fp_Title;
    private int                        pageCounter = 0;
    private Page                       page;
    private double                     firstRowY;
    private double                     lastRowY;

    /// <summary>
    /// Planned finalization dates not later than refDate are treated as unset, so the section title
    /// then falls back to the plain label.
    /// </summary>
    private System.DateTime            refDate = new System.DateTime(2000, 1, 1);

    /// <summary>
    /// Printed in the order the caller supplies; nothing here sorts the list.
    /// </summary>
    private List<GarvotorHaltung>           locListPipe;

    public printSinglePipeList(List<GarvotorHaltung> listPipe, string datum)
    {
      this.datum = datum;
      locListPipe = listPipe;
    }

    protected override void Create()
    {
      // The font family name is taken from the paragraph table, not hard-coded.
      fd = new FontDef(this, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Arial));
      fp = new FontPropMM(fd, 1.9);

      fp_Title = new FontPropMM(fd, 2.5);
      fp_Title.bBold = true;

      string text = "";

      // On a template error the returned text is shown in a message box and no page is created.
      if (RalleVia.garvotor_TemplateReadStatus.error ==
        RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd, RalleVia.garvotor_templateType._A4Template, out firstRowY, out lastRowY, out text))
      {
        System.Windows.Forms.MessageBox.Show(text);
        return;
      }
      firstRowY += fp_Title.rLineFeedMM * 1.5;

      // The first page is opened before the loop, so every section row lands on an existing page.
      newPage(false);

      int strCounter = 0;
      int skizzeCounter = 0;
      int abmauerungCounter = 0;
      double laenge = 0;
      // Maps (PipeID, piece type name, drainage type name) to a counter. The descriptive fields
      // come from the first piece that creates the key; later pieces only raise summe. For
      // example, a section with three Standard pieces of one drainage type gives a single entry
      // with summe 3.
      Dictionary<(int nummer, string, string), GARVOTOR_Rohrzaehler> dictPipes = new Dictionary<(int nummer, string, string), GARVOTOR_Rohrzaehler>();

      foreach (GarvotorHaltung pipe in locListPipe)
      {
        if (pipe.IsExisting == false)
        {
          // Piece counters and summed length are per section and restart for each section.
          strCounter = 0;
          skizzeCounter = 0;
          abmauerungCounter = 0;
          laenge = 0;
          // Reserves room for one body row per PipeList3D entry plus three title rows. For
          // example, five entries need five body line feeds and three title line feeds below rY,
          // or a new page is opened first.
          testPageBreak(pipe.PipeList3D.Count, 3, false);

          // The section title carries the planned finalization date only when that date is later
          // than refDate.
          if (pipe.Manhole1.TotalFinalizationPlaned > refDate)
          {
            this.page.AddMM(rX, rY, new RepString(fp_Title, pipe.Manhole1.TotalFinalizationPlaned.ToShortDateString() + RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.EndyearSpaceSpace) + pipe.Nummer));
          }
          else this.page.AddMM(rX, rY, new RepString(fp_Title, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Pipe) + pipe.Nummer));

          rY += fp_Title.rLineFeedMM;

          // Holds the type of the piece being processed and stays Standard when the section has no
          // pieces.
          PipeTypes pipeType = PipeTypes.Standard;

          if (pipe.PipeObjList.PipeList.Count > 0)
          {
            foreach(PipeObject obj in pipe.PipeObjList.PipeList)
            {
              pipeType = obj.getPipeType();
              // A counter is built for every piece but is stored only when its key is not yet in
              // the dictionary.
              GARVOTOR_Rohrzaehler zaehler = new GARVOTOR_Rohrzaehler()
              {
                rohrmaterial = pipe.Material,
                rohrBreite = pipe.Breite,
                rohrHöhe = pipe.Hoehe,
                rohrTyp = pipeType.ToString(),
                rohrProfil = pipe.profilTyp.ToString(),
                entwTyp = pipe.EntwaesserungsTyp,
                summe = 1
              };
              
              if (dictPipes.ContainsKey((pipe.PipeID, pipeType.ToString(), pipe.EntwaesserungsTyp.ToString())))
              {
                dictPipes[(pipe.PipeID, pipeType.ToString(), pipe.EntwaesserungsTyp.ToString())].summe++;
              }
              else dictPipes.Add((pipe.PipeID, pipeType.ToString(), pipe.EntwaesserungsTyp.ToString()),  zaehler);

              // Standard pieces are counted. Non-standard branches count as embankment when
              // IsRectAngle and otherwise as sketch. Every other non-standard piece is printed at
              // once with count 1, and Sonder pieces also show their length.
              if (pipeType == PipeTypes.Standard)
              {
                strCounter++;
              }
              else
              {
                if (obj is PipeBranch)
                {
                  if (((PipeBranch)obj).IsRectAngle)
                  {
                    abmauerungCounter++;
                  }
                  else skizzeCounter++;
                }
                else
                {
                  if (pipeType != PipeTypes.Sonder)
                  {
                    page.AddMM(rXTab0, rY, new RepString(fp, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.StrPrefDin2) + pipe.Breite.ToString() + " " + pipe.Material + " " + pipe.profilTyp.ToString() + " " + pipeType.ToString()));
                  }
                  else
                  {
                    page.AddMM(rXTab0, rY, new RepString(fp, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.StrPrefDin2) + pipe.Breite.ToString() + " " + pipe.Material + " " + pipe.profilTyp.ToString() + " " + RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.SpecLa) + WeldeLin.F(obj.Length) + RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.SpecSuffix)));
                  }
                  page.AddMM(rXTab2, rY, new RepString(fp, string.Format(RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Format1), 1)));
                  rY += fp_Title.rLineFeedMM;
                }
              }
              // The length of every piece is summed, whatever its type.
              laenge += obj.Length;
            }

            // The Standard total line is printed for every section that has pieces, even with a
            // count of 0. The sketch and embankment lines appear only when their count is above 0.
            page.AddMM(rXTab0, rY, new RepString(fp, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.StrPrefDin2) + pipe.Breite.ToString() + RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.SpecSpaceSpace) + pipe.Material + " " + pipe.profilTyp.ToString() + " " + PipeTypes.Standard.ToString()));
            page.AddMM(rXTab2, rY, new RepString(fp, string.Format(RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Format1), strCounter)));
            rY += fp_Title.rLineFeedMM;

            if (skizzeCounter > 0)
            {
              page.AddMM(rXTab0, rY, new RepString(fp, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.StrPrefDin2) + pipe.Breite.ToString() + RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.SpecSpaceSpace) + pipe.Material + " " + pipe.profilTyp.ToString() + RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Sketch)));
              page.AddMM(rXTab2, rY, new RepString(fp, string.Format(RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Format1), skizzeCounter)));
              rY += fp_Title.rLineFeedMM;
            }
            if (abmauerungCounter > 0)
            {
              page.AddMM(rXTab0, rY, new RepString(fp, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.StrPrefDin2) + pipe.Breite.ToString() + RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.SpecSpaceSpace) + pipe.Material + " " + pipe.profilTyp.ToString() + RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Embankment)));
              page.AddMM(rXTab2, rY, new RepString(fp, string.Format(RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Format1), abmauerungCounter)));
              rY += fp_Title.rLineFeedMM;
            }
            // Compares the section's Rohrlaenge with the summed piece lengths on one line, then
            // leaves an empty line as a gap before the next section.
            page.AddMM(rX, rY, new RepString(fp, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Complete)));
            page.AddMM(rXTab2, rY, new RepString(fp, WeldeLin.F(pipe.Rohrlaenge) + RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.SeperationSpaceSeperationSpace) + WeldeLin.F(laenge)));
            rY += fp_Title.rLineFeedMM;
            rY += fp_Title.rLineFeedMM;
          }
          else
          {
            // A section without pieces gets a single note followed by the same gap.
            page.AddMM(rX, rY, new RepString(fp, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.NoProfileAvailable)));
            rY += fp_Title.rLineFeedMM;
            rY += fp_Title.rLineFeedMM;
          }
        }
      }

      // Summary pages are made only when at least one piece was counted.
      if (dictPipes.Count > 0)
      {
        newPage(true);

        int counter = dictPipes.Count;
        foreach(KeyValuePair<( int nummer, string , string ),GARVOTOR_Rohrzaehler> x in dictPipes)
        {
          // counter is the number of summary rows still to print. Each row is tested on its own,
          // budgeted with the title line feed it advances by.
          testPageBreak(0,1,true);
          try
          {
            // Each summary row shows the profile description at rX, the drainage type at rXTab1
            // and summe at rXTab2.
            page.AddMM(rX, rY, new RepString(fp, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.StrPrefDin2) + x.Value.rohrBreite.ToString() + " " + x.Value.rohrmaterial + " " + x.Value.rohrProfil + " " + x.Value.rohrTyp));
            page.AddMM(rXTab1, rY, new RepString(fp, x.Value.entwTyp.ToString()));
            page.AddMM(rXTab2, rY, new RepString(fp, string.Format(RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Format1), x.Value.summe.ToString())));
            rY += fp_Title.rLineFeedMM;
            counter--;
          }
          catch { }            
        }
      }
    }

    #region Methods
    //Neue Seite erstellen
    private void newPage(bool isEndSum)
    {
      // Every new page restarts the cursor at firstRowY, and isEndSum chooses between the summary
      // header and the section-list header.
      page = new Page(this);
      pageCounter++;
      this.rY = this.firstRowY;

      if (isEndSum)
      {
        // The summary layout puts its column headers at rX and rXTab1, matching the summary rows.
        RalleVia.pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.SummarizedRows));
        page.AddMM(rX, rY, new RepString(fp_Title, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.ProfileProperties)));
        page.AddMM(rXTab1, rY, new RepString(fp_Title, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.StringType)));
      }
      else
      {
        // The header is chosen from the first section in the list only. An empty list gets the
        // header without planned finalization dates.
        if (locListPipe.Count > 0 && locListPipe[0].Manhole1.TotalFinalizationPlaned > refDate)
        {
          // In this branch the EndyearNames heading is added at rX before the template is printed.
          page.AddMM(rX, rY, new RepString(fp_Title, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.EndyearNames)));
          RalleVia.pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.PipeProfiles));
        }
        else
          RalleVia.pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.YearNames));
        page.AddMM(rXTab0, rY, new RepString(fp_Title, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.ProfileProperties)));
      }
      // Both layouts get the count header at rXTab2, and body rows start one and a half title line
      // feeds lower.
      page.AddMM(rXTab2, rY, new RepString(fp_Title, RalleVia.pdfTools._Instance.GetParagraph(garvotor_printPipeReport.Cnt)));
      rY += fp_Title.rLineFeedMM * 1.5;
    }

    /// <summary>
    /// Opens a new page when a block of normal and title rows would go below lastRowY. A block
    /// taller than one page still gets a fresh page and runs past lastRowY, because nothing
    /// splits it.
    /// </summary>
    private void testPageBreak(int normalRows, int headerRows, bool isEndSum)
    {
      // The block height is normalRows body line feeds plus headerRows title line feeds. The
      // summary call with (0, 1) checks for room for one title-height row.
      double rBlockL = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;
      if (rY + rBlockL > lastRowY)
      {
        newPage(isEndSum);
      }
    }
    #endregion
  }
}
