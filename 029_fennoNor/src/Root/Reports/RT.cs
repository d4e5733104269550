// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
using System.Diagnostics;
using System.IO;

namespace Root.Reports
{
    /// <summary>
    /// Report tools: unit conversion, writing a report to a PDF file and opening a document.
    /// </summary>
    public static class RT
    {
        public static double rPointFromMM(double rMM)
        {
            return rMM * 72.0 / 25.4;
        }

        public static double rMMFromPoint(double rPoint)
        {
            return rPoint * 25.4 / 72.0;
        }

        /// <summary>
        /// Builds the report and writes it as PDF. A name without the extension ".pdf" gets it;
        /// the name written is returned.
        /// </summary>
        public static string CreatePDF(Report report, string sFileName)
        {
            if (!string.Equals(Path.GetExtension(sFileName), ".pdf", System.StringComparison.OrdinalIgnoreCase))
            {
                sFileName = Path.ChangeExtension(sFileName, ".pdf");
            }
            report.Save(sFileName);
            return sFileName;
        }

        /// <summary>
        /// Opens the document with the program the system associates with it.
        /// </summary>
        public static void ViewDocument(string sFileName)
        {
            Process.Start(sFileName);
        }
    }
}
