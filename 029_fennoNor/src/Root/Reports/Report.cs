// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
using System.Collections.Generic;
using System.IO;

namespace Root.Reports
{
    /// <summary>
    /// A document of pages. A subclass fills it in Create, which runs once when the report is
    /// saved; each new Page becomes page_Cur.
    /// </summary>
    public class Report
    {
        public readonly Formatter formatter;
        internal readonly List<Page> al_Page = new List<Page>();
        public Page page_Cur;
        private bool bCreated;

        public Report() : this(new PdfFormatter())
        {
        }

        public Report(Formatter formatter)
        {
            this.formatter = formatter;
        }

        /// <summary>
        /// The pages in the order they were made.
        /// </summary>
        public IEnumerable<Page> enum_Page
        {
            get { return al_Page; }
        }

        public int iPageCount
        {
            get { return al_Page.Count; }
        }

        protected virtual void Create()
        {
        }

        public void Save(string sFileName)
        {
            using (FileStream stream = new FileStream(sFileName, FileMode.Create, FileAccess.Write))
            {
                Save(stream);
            }
        }

        public void Save(Stream stream)
        {
            if (!bCreated)
            {
                bCreated = true;
                Create();
            }
            formatter.Create(this, stream);
        }
    }
}
