/*
 * Reads user-chosen text files, pulls a reference height, two horizon values, a result value and a
 * calculation type out of each, and prints them as a PDF report in two sections.
 * PerformWithFilename parses one file into a REBFileEntry and appends it to ListOfFiles.
 * PerformPrinting sorts those entries, prints the Abtrag section, starts a new page, prints the
 * Auftrag section and hands the report to the PDF viewer. PrintByType clears and refills
 * ListOfHorizons with per-horizon totals on every call, so each section gets its own summary.
 * PerformWithFilename only appends, so Clear must run before a fresh batch.
 */
using System;
using System.Collections.Generic;
using Root.Reports;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using bridaVik.DataStructures;
using DevExpress.XtraEditors.Filtering.Templates;
using telnezo;

namespace bridaVik.FunctionReports
{
  public class dgmFunctionReportREBFiles
  {
    /// <summary>
    /// One parsed file; CompareTo compares file names with string.CompareTo, so ListOfFiles.Sort
    /// prints the entries ordered by name.
    /// </summary>
    public class REBFileEntry : IComparable<REBFileEntry>
    {
      public string                     REBFileName = string.Empty;
      public double                     ReferenceHorizonHeight;
      public dgmHorizonProperty.HorizonCalculationTypeDef HorizonCalculationType;

      /// <summary>
      /// Stays empty until the first calculation line is read; the parser uses that emptiness to
      /// decide whether a calculation line fills the ONE or the TWO fields.
      /// </summary>
      public string                     HorizonONE = string.Empty;
      public double                     CalculationValueONE;

      public string                     HorizonTWO = string.Empty;
      public double                     CalculationValueTWO;


      public double                     CalculationValueResult;

      public int CompareTo(REBFileEntry other)
      {
        return this.REBFileName.CompareTo(other.REBFileName);
      }
    }

    /// <summary>
    /// Running total for one horizon name, filled by PrintByType through
    /// ListOfHorizons.GetOrCreate; CompleteValue starts at 0 and only ever grows by added values.
    /// </summary>
    public class REBHorizon
    {
      [SearchObjectName]
      public string Name
      {
        get { return this.name; }
        set { this.name = value; }
      }

      public string name = string.Empty;

      public double CompleteValue;
    }

    private ReportPrint report;
    /// <summary>
    /// X position of the date text in every page header written by StartNewPage.
    /// </summary>
    private double textx = 40d;

    public List<dgmFunctionReportREBFiles.REBFileEntry> ListOfFiles     = new List<REBFileEntry>();
    public NamedList<REBHorizon>                        ListOfHorizons  = new NamedList<REBHorizon>();
    
    public dgmFunctionReportREBFiles()
    { }

    public void PerformWithFileSelection()
    {
      OpenFileDialog dialog = new OpenFileDialog();
      dialog.Title        = R.T_CHOISEREBFILES;
      dialog.Filter       = R.T_FILTERREBFILES;
      dialog.Multiselect  = true;

      // Only on OK are the old entries cleared; cancelling leaves ListOfFiles and any previous
      // results untouched.
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        this.Clear();

        foreach (string filename in dialog.FileNames)
        {
          PerformWithFilename(filename);
        }

        PerformPrinting();
      }
    }

    public void PerformWithFilename(string filename)
    {
      StreamReader reader = new StreamReader(filename);
      string readLine = null;
      int index = 0;

      // The entry is added before any parsing, so a file containing none of the tags still appears
      // in the report with zeros, empty horizon names and the enum's default calculation type.
      REBFileEntry newEntry = new REBFileEntry();
      ListOfFiles.Add(newEntry);

      newEntry.REBFileName = Path.GetFileNameWithoutExtension(filename);

      while ((readLine = reader.ReadLine()) != null)
      {
        if (readLine.Length >= 2)
        {
          // Only lines of at least two characters that begin with "01" are examined; index counts
          // those lines, and the first of them is never parsed.
          if (readLine.Substring(0, 2) == "01")
          {
            if (index != 0)
            {
              // The tags are tested in this order, so a line containing several tags is handled
              // only by the first matching branch.
              if (readLine.Contains(R.T_REFERENCEHEIGHTSTART))
              {
                // Tokens are split on spaces with empty entries dropped; the value is always the
                // second token, with R.T_COMMA replaced by R.T_DOT before parsing with the
                // invariant culture.
                string[] prearray = readLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                if (prearray.Length > 1)
                  newEntry.ReferenceHorizonHeight = double.Parse(prearray[1].Replace(R.T_COMMA, R.T_DOT), CultureInfo.InvariantCulture);
              }
              else if (readLine.Contains(R.T_CALCULATIONSTART))
              {
                string[] prearray = readLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                if (prearray.Length > 1)
                {
                  // The first calculation line fills the ONE fields and every later one overwrites
                  // the TWO fields; the horizon name is the fifth token, so such a line needs at
                  // least five tokens or the index throws.
                  if (newEntry.HorizonONE.Length < 1)
                  {
                    newEntry.CalculationValueONE = double.Parse(prearray[1].Replace(R.T_COMMA, R.T_DOT), CultureInfo.InvariantCulture);
                    newEntry.HorizonONE = prearray[4];
                  }
                  else
                  {
                    newEntry.CalculationValueTWO = double.Parse(prearray[1].Replace(R.T_COMMA, R.T_DOT), CultureInfo.InvariantCulture);
                    newEntry.HorizonTWO = prearray[4];
                  }
                }
              }
              else if (readLine.Contains(R.T_CALCULATIONRESULTSTART))
              {
                string[] prearray = readLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                if (prearray.Length > 1)
                {
                  newEntry.CalculationValueResult = double.Parse(prearray[1].Replace(R.T_COMMA, R.T_DOT), CultureInfo.InvariantCulture);
                }
              }
              else if (readLine.Contains(R.T_CALCULATIONTYPE_ABTRAG_TAG))
              {
                newEntry.HorizonCalculationType = dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag;
              }
              else if (readLine.Contains(R.T_CALCULATIONTYPE_AUFTRAG_TAG))
              {
                newEntry.HorizonCalculationType = dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag;
              }
            }

            ++index;
          }
        }
      }

      reader.Close();
    }

    public void Clear()
    {
      ListOfFiles.Clear();
    }

    public void PerformPrinting()
    {
      // Sorting happens here, right before output, so entries print in name order regardless of
      // the order the files were chosen in.
      ListOfFiles.Sort();

      this.report = new ReportPrint();

      // Passing false skips AddNewPage for the first header; the Auftrag section is always forced
      // onto a new page.
      StartNewPage(false);

      PrintByType(dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag);

      StartNewPage(true);

      PrintByType(dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag);

      this.StopReport();
    }

    public void StartNewPage(bool startNewPage)
    { 
      if (startNewPage)
        report.AddNewPage();

      report.AddHeaderText(R.T_FUNCTIONREPORTREBFILES_HEADER);
      report.AddText(string.Empty);
      report.AddText(R.T_DATE);
      report.AddText(textx, DateTime.Now.ToShortDateString());
      report.AddText(string.Empty);
      report.AddText(string.Empty);
      report.AddText(string.Empty);
    }

    public void StopReport()
    {
      RalleVia.pdfTools.ViewPDF(report);
    }

    /// <summary>
    /// Prints every entry of one calculation type, then a per-horizon summary and the grand total.
    /// linecount numbers the calculations from 1 through the whole section, while linemax counts
    /// entries on the current page: after the 8th entry linemax reaches 8, a new page starts and
    /// linemax resets to 0.
    /// </summary>
    public void PrintByType(dgmHorizonProperty.HorizonCalculationTypeDef calculationtype)
    { 
      int col1 = 0;
      int col2 = 20;
      int col3 = 45;
      int linecount = 1;
      int linemax   = 0;

      double totalvalue = 0.0;

      string einheit = R.T_CALCULATIONUNIT;

      // Cleared per call so totals from the Abtrag section do not leak into the Auftrag summary.
      ListOfHorizons.Clear();

      foreach (REBFileEntry entry in ListOfFiles)
      { 
        if(entry.HorizonCalculationType == calculationtype)
        {
          report.AddText(string.Empty);
          report.AddText(string.Empty);
          
          report.AddText(col1, R.T_BERECHNUNG + linecount.ToString() + R.T_BERECHNUNG_END);
          
          report.AddText(col2, entry.REBFileName);
          
          report.AddText(string.Empty);
          report.AddText(string.Empty);
          
          report.AddText(col2, R.T_HORIZONTAG + entry.HorizonONE);
          report.AddText(col3, R.T_VALUEINTERNAL + entry.CalculationValueONE.ToString() + einheit);
          report.AddText(string.Empty);
          report.AddText(col2, R.T_HORIZONTAG + entry.HorizonTWO);
          report.AddText(col3, R.T_VALUEINTERNAL + entry.CalculationValueTWO.ToString() + einheit);
          report.AddText(string.Empty);
          report.AddText(string.Empty);
          report.AddText(col3, R.T_TOTALVALUEINTERNAL + entry.CalculationValueResult.ToString() + einheit);
          report.AddText(string.Empty);

          // The grand total sums only the result values, whereas the horizon totals below sum the
          // ONE and TWO values separately.
          totalvalue += entry.CalculationValueResult;
          
          // horizont 1
          this.ListOfHorizons.GetOrCreate(entry.HorizonONE).CompleteValue += entry.CalculationValueONE;
          // horizont 2
          this.ListOfHorizons.GetOrCreate(entry.HorizonTWO).CompleteValue += entry.CalculationValueTWO;

          ++linecount;
          ++linemax;

          if (linemax > 7)
          {
            this.StartNewPage(true);
            linemax = 0;
          }
        }
      }

      // With 6 or 7 entries on the last page the summary moves to a new page; with 0 to 5 it
      // follows after three blank lines (a page that reached 8 has already been reset to 0).
      if (linemax > 5)
      {
        this.StartNewPage(true);
      }
      else
      {
        report.AddText(string.Empty);
        report.AddText(string.Empty);
        report.AddText(string.Empty);
      }

      // One summary line per horizon name collected above, in ListOfHorizons order.
      foreach (REBHorizon hor in this.ListOfHorizons)
      { 
        report.AddText(col1, R.T_HORIZONT + hor.Name + R.T_COMPLETEVALUE);
        report.AddText(col3, hor.CompleteValue.ToString() + einheit);
        report.AddText(string.Empty);
      }

      report.AddText(string.Empty);

      // Any type other than Abtrag gets the Auftrag label.
      if (calculationtype == dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag)
        report.AddText(col1, R.T_TOTALABTRAGVALUES);
      else
        report.AddText(col1, R.T_TOTALAUFTRAGVALUES);

      report.AddText(col3, totalvalue.ToString() + einheit);
    }
  }
}
