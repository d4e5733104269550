// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Root.Reports
{
    /// <summary>
    /// Writes the pages of a report as a PDF document through PDFsharp.
    /// </summary>
    public class PdfFormatter : Formatter
    {
        public PdfFormatter()
        {
            PdfFontResolver.Register();
        }

        protected internal override FontPropData fontPropData_CreateInstance(FontProp fontProp)
        {
            return new PdfFontPropData(fontProp);
        }

        protected internal override PageData pageData_CreateInstance()
        {
            return new PageData();
        }

        protected internal override void InitFontDef(FontDef fontDef)
        {
            PdfFontResolver.Register();
        }

        public override void Create(Report report, Stream stream)
        {
            base.Create(report, stream);
            PdfDocument document = new PdfDocument();
            foreach (Page page in report.enum_Page)
            {
                PdfPage pdfPage = document.AddPage();
                pdfPage.Width = XUnit.FromPoint(page.rWidth);
                pdfPage.Height = XUnit.FromPoint(page.rHeight);
                using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage))
                {
                    page.Write(gfx, 0, 0);
                }
            }
            document.Save(stream, false);
        }
    }
}
