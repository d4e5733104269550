/*
 * Abstract base for output formatters. A subclass supplies factories for per-font and per-page
 * data and sets up font definitions. Create records the report and the target stream, and the
 * stream property later exposes or replaces that stream.
 */
using Root.Reports;
using System.Drawing.Imaging;
using System.IO;

namespace Root.Reports
{
    /**
     * Root.Reports.Formatter class
     */
    public  abstract class Formatter
    {
        Report _report;
        protected Stream _stream;
        //===========================
        protected internal  abstract FontPropData fontPropData_CreateInstance(FontProp fontProp);
        protected internal  abstract PageData pageData_CreateInstance();
        protected internal  abstract void     InitFontDef  (FontDef  fontDef);

        public virtual  void Create(Report report, Stream stream)
        {
            _report   = report;
            _stream   = stream;
        }
        public Stream stream
        {
            get { return _stream; }
            set { _stream = value; }
        }
    }
}
