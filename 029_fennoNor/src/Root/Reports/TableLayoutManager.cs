// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
namespace Root.Reports
{
    /// <summary>
    /// Table layout with a header line of column captions in the header font.
    /// </summary>
    public class TableLayoutManager : TlmBase
    {
        public readonly FontProp fp_Header;

        public TableLayoutManager(FontProp fp_Header) : base(fp_Header.fontDef.report)
        {
            this.fp_Header = fp_Header;
        }

        internal override RepObj HeaderCell(TlmColumn column)
        {
            Column col = column as Column;
            return col == null || string.IsNullOrEmpty(col.sHeader) ? null : new RepString(fp_Header, col.sHeader);
        }

        /// <summary>
        /// Column with a caption; the width is given in points.
        /// </summary>
        public class Column : TlmColumn
        {
            public string sHeader;

            public Column(TableLayoutManager tlm, string sHeader, double rWidth) : base(tlm, rWidth)
            {
                this.sHeader = sHeader;
            }
        }

        /// <summary>
        /// Column with a caption; the width is given in millimeters.
        /// </summary>
        public class ColumnMM : Column
        {
            public ColumnMM(TableLayoutManager tlm, string sHeader, double rWidthMM) : base(tlm, sHeader, RT.rPointFromMM(rWidthMM))
            {
            }
        }
    }
}
