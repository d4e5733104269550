/*
 * SystemException subclass that only carries a message; its constructor is internal, not public.
 */
using System;
using Root.Reports;
using PdfSharp.Drawing.Layout;


namespace Root.Reports {
    public class ReportException : SystemException {
        internal ReportException(string sMsg) : base(sMsg) { }
    }
}
