/*
 * Manages an output folder for PDF reports and merges PDFs with PdfSharp. A shared, replaceable
 * instance holds ProjectBasePath, which SetProjectBasePath has to fill before the directory, clear
 * and path helpers are useful; the static methods take explicit paths. Merged output is written as
 * report_cumul.pdf and then opened with its associated program through Process.Start.
 */
using telnezo;
using caldero;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Security;
using Root.Reports;
using System.Linq;
using System.Windows.Forms;

namespace ixritec
{
  public class ReportManagementTool
  {

    public string ProjectBasePath = string.Empty;

    public ReportManagementTool()
    { }

    static ReportManagementTool _instance = new ReportManagementTool();
    public static ReportManagementTool _Instance { get { return _instance; } set { _instance = value; } }


    public void SetProjectBasePath(string basepath, string basename)
    {
      // Parts are joined with a backslash: base out and name projA give out\projA.
      ProjectBasePath = basepath + @"\" + basename;
    }

    public void CreateOutputDirectory()
    {
      System.IO.DirectoryInfo dirinfo = System.IO.Directory.CreateDirectory(ProjectBasePath);
    }

    public bool ClearOutputDirectory()
    {
      // An empty path returns false without touching the file system.
      if (ProjectBasePath.Length > 0)
        return RemoveAllFiles(ProjectBasePath);
      return false;
    }

    public string GetProjectBasePath()
    {
      return ProjectBasePath;
    }

    public string GetCompleteDocumentPath(string filename)
    {
      // The .pdf extension is appended here, so filename is given without it: report1 becomes
      // out\projA\report1.pdf.
      return ProjectBasePath + @"\" + filename + @".pdf";

    }


    public static void ViewPDF(string filepath)
    {
      RT.ViewDocument(filepath);
    }


    public static void ConcatenateReportFiles(string searchfilepath)
    {
      // The earlier merged file is skipped, case-insensitively, so a rerun does not merge
      // report_cumul.pdf into itself before overwriting it. Pages follow the file order
      // Directory.GetFiles returns, and every other file in the folder is opened as a PDF.
      string[] files = System.IO.Directory.GetFiles(searchfilepath).Where(f => !string.Equals(System.IO.Path.GetFileName(f), "report_cumul.pdf", System.StringComparison.OrdinalIgnoreCase)).ToArray();
      PdfSharp.Pdf.PdfDocument outputDocument = new PdfDocument();
      foreach (string file in files)
      {
        PdfSharp.Pdf.PdfDocument inputDocument = PdfReader.Open(file, PdfDocumentOpenMode.Import);
        int count = inputDocument.PageCount;
        for (int idx = 0; idx < count; idx++)
        {
          // Get the page from the external document
          PdfPage page = inputDocument.Pages[idx];

          // Add it to the output document
          PdfPage itempage = outputDocument.AddPage(page);
        }
      }
      string savefile = searchfilepath + @"\report_cumul.pdf";
      outputDocument.Save(savefile);
      System.Diagnostics.Process.Start(savefile);
    }

    public static void ConcatenateReportFiles(string[] filelist, string savefilepath)
    {
      PdfSharp.Pdf.PdfDocument outputDocument = new PdfDocument();
      foreach (string file in filelist)
      {
        PdfSharp.Pdf.PdfDocument inputDocument = PdfReader.Open(file, PdfDocumentOpenMode.Import);
        int count = inputDocument.PageCount;
        for (int idx = 0; idx < count; idx++)
        {
          // Get the page from the external document
          PdfPage page = inputDocument.Pages[idx];

          // Add it to the output document
          PdfPage itempage = outputDocument.AddPage(page);
        }
      }
      // Unlike the folder overload, filelist is used as given, so a report_cumul.pdf listed in it
      // is merged too; the result goes into savefilepath.
      string savefile = savefilepath + @"\report_cumul.pdf";
      outputDocument.Save(savefile);
      System.Diagnostics.Process psx = System.Diagnostics.Process.Start(savefile);

    }

    public static bool RemoveAllFiles(string filepath)
    {
      // A failed delete marks the result false but the loop goes on, so every other file is still
      // tried.
      bool removebool = true;
      string[] files = System.IO.Directory.GetFiles(filepath);
      foreach (var file in files)
      {
        try
        {
          System.IO.File.Delete(file);
        }
        catch
        {
          removebool = false;
        }
      }
      return removebool;
    }


    /// <summary>
    /// No catch here: the first failing delete throws and the remaining files stay.
    /// </summary>
    public static void RemoveFiles(string[] filelist)
    {
      foreach (string file in filelist)
      {
        System.IO.File.Delete(file);
      }
    }

    public static void RemoveFile(string filepath)
    {
      System.IO.File.Delete(filepath);
    }
  }
}
