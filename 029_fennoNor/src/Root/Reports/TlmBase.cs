// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
using System;
using System.Collections.Generic;

namespace Root.Reports
{
    /// <summary>
    /// Lays out rows of cells in columns into containers of rContainerHeightMM. Each container
    /// starts with the header row; when a row does not fit, a new container is made and handed
    /// to eNewContainer, whose handler places it on a page.
    /// </summary>
    public abstract class TlmBase : LayoutManager, IDisposable
    {
        public enum TextMode
        {
            MultiLine,
            TruncateText
        }

        /// <summary>
        /// Look of a cell: alignment of its content, margins, border pens and background.
        /// A null pen or brush draws nothing.
        /// </summary>
        public class TlmCellDef
        {
            public double rAlignH;
            public double rAlignV;
            public double rMarginLeft;
            public double rMarginRight;
            public double rMarginTop;
            public double rMarginBottom;
            public PenProp pp_LineLeft;
            public PenProp pp_LineRight;
            public PenProp pp_LineTop;
            public PenProp pp_LineBottom;
            public BrushProp bp_Back;
            public TextMode textMode = TextMode.MultiLine;

            internal TlmCellDef Copy()
            {
                return (TlmCellDef)MemberwiseClone();
            }
        }

        /// <summary>
        /// Height a row has at least, in points.
        /// </summary>
        public class TlmRowDef
        {
            public double rPreferredHeight;

            public double rPreferredHeightMM
            {
                get { return RT.rMMFromPoint(rPreferredHeight); }
                set { rPreferredHeight = RT.rPointFromMM(value); }
            }
        }

        public class NewContainerEventArgs : EventArgs
        {
            public readonly TlmBase tlmBase;
            public readonly Container container;

            public NewContainerEventArgs(TlmBase tlmBase, Container container)
            {
                this.tlmBase = tlmBase;
                this.container = container;
            }
        }

        public delegate void NewContainerEventHandler(object oSender, NewContainerEventArgs ea);

        public event NewContainerEventHandler eNewContainer;

        public readonly Report report;
        internal readonly List<TlmColumn> al_Column = new List<TlmColumn>();
        public TlmCellDef cellDef { get; } = new TlmCellDef();
        public TlmCellDef headerCellDef { get; } = new TlmCellDef();
        public TlmRowDef rowDef { get; } = new TlmRowDef();
        public TlmRowDef _rowDef { get { return rowDef; } }

        /// <summary>
        /// Height of each container in points; 0 means no limit.
        /// </summary>
        public double rContainerHeight;
        public Container container_Cur;
        /// <summary>
        /// Position below the last row in the current container, in points.
        /// </summary>
        public double rCurY;

        private List<RepObj>[] aCell_Cur;

        protected TlmBase(Report report)
        {
            this.report = report;
            foreach (TlmCellDef def in new[] { cellDef, headerCellDef })
            {
                def.rMarginLeft = def.rMarginRight = RT.rPointFromMM(1);
                def.rMarginTop = def.rMarginBottom = RT.rPointFromMM(0.5);
                def.pp_LineLeft = def.pp_LineRight = def.pp_LineTop = def.pp_LineBottom = new PenProp(report, 0.5);
            }
        }

        public double rContainerHeightMM
        {
            get { return RT.rMMFromPoint(rContainerHeight); }
            set { rContainerHeight = RT.rPointFromMM(value); }
        }

        public double rCurY_MM
        {
            get { return RT.rMMFromPoint(rCurY); }
        }

        /// <summary>
        /// Header cell of the column, or null when the column has none.
        /// </summary>
        internal abstract RepObj HeaderCell(TlmColumn column);

        /// <summary>
        /// Starts a new container for the next rows.
        /// </summary>
        public void Open()
        {
            if (container_Cur == null)
            {
                CreateContainer();
            }
        }

        /// <summary>
        /// Writes the pending row; the next row goes into a new container.
        /// </summary>
        public void Close()
        {
            FlushRow();
            container_Cur = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Writes the pending row and starts a new one.
        /// </summary>
        public void NewRow()
        {
            FlushRow();
            aCell_Cur = new List<RepObj>[al_Column.Count];
        }

        /// <summary>
        /// Adds the object to the cell of the column in the current row.
        /// </summary>
        public void Add(int iColumn, RepObj repObj)
        {
            if (aCell_Cur == null || aCell_Cur.Length < al_Column.Count)
            {
                List<RepObj>[] aCell = new List<RepObj>[al_Column.Count];
                if (aCell_Cur != null) Array.Copy(aCell_Cur, aCell, aCell_Cur.Length);
                aCell_Cur = aCell;
            }
            if (aCell_Cur[iColumn] == null) aCell_Cur[iColumn] = new List<RepObj>();
            aCell_Cur[iColumn].Add(repObj);
        }

        protected override void NextContainer()
        {
            CreateContainer();
        }

        private void CreateContainer()
        {
            double rWidth = 0;
            foreach (TlmColumn column in al_Column) rWidth += column.rWidth;
            container_Cur = new StaticContainer(rWidth, rContainerHeight);
            rCurY = 0;
            eNewContainer?.Invoke(this, new NewContainerEventArgs(this, container_Cur));

            List<RepObj>[] aHeader = new List<RepObj>[al_Column.Count];
            bool bHeader = false;
            for (int i = 0; i < al_Column.Count; i++)
            {
                RepObj header = HeaderCell(al_Column[i]);
                if (header != null)
                {
                    aHeader[i] = new List<RepObj> { header };
                    bHeader = true;
                }
            }
            if (bHeader) WriteRow(aHeader, true);
        }

        private void FlushRow()
        {
            List<RepObj>[] aCell = aCell_Cur;
            aCell_Cur = null;
            if (aCell == null || Array.TrueForAll(aCell, c => c == null)) return;

            if (container_Cur == null) CreateContainer();
            double rHeight = RowHeight(aCell, false);
            // A row that does not fit starts a new container, unless the container holds no row
            // of data yet.
            if (rContainerHeight > 0 && rCurY + rHeight > rContainerHeight + 0.01 && rCurY > HeaderHeight() + 0.01)
            {
                CreateContainer();
            }
            WriteRow(aCell, false);
        }

        private double HeaderHeight()
        {
            List<RepObj>[] aHeader = new List<RepObj>[al_Column.Count];
            for (int i = 0; i < al_Column.Count; i++)
            {
                RepObj header = HeaderCell(al_Column[i]);
                if (header != null) aHeader[i] = new List<RepObj> { header };
            }
            return Array.TrueForAll(aHeader, c => c == null) ? 0 : RowHeight(aHeader, true);
        }

        private TlmCellDef CellDef(int iColumn, bool bHeader)
        {
            return bHeader ? al_Column[iColumn].headerCellDef : al_Column[iColumn].cellDef;
        }

        /// <summary>
        /// The lines of a cell: strings are wrapped (MultiLine) or cut (TruncateText) to the
        /// inner width of the column.
        /// </summary>
        private List<RepObj> CellLines(List<RepObj> al_Obj, TlmColumn column, TlmCellDef def)
        {
            List<RepObj> al_Line = new List<RepObj>();
            double rInner = Math.Max(1, column.rWidth - def.rMarginLeft - def.rMarginRight);
            foreach (RepObj repObj in al_Obj)
            {
                RepString repString = repObj as RepString;
                if (repString == null || repString.rWidth <= rInner)
                {
                    al_Line.Add(repObj);
                }
                else if (def.textMode == TextMode.TruncateText)
                {
                    al_Line.Add(new RepString(repString.fontProp, repString.fontProp.sTruncateTextMM(repString.sText, RT.rMMFromPoint(rInner))));
                }
                else
                {
                    // LayoutManager.FormatString breaks the text into lines of the inner width.
                    System.Collections.ArrayList al = new System.Collections.ArrayList();
                    double rCurX = 0, rY = 0;
                    FormatString(al, repString, ref rCurX, 0, 0, ref rY, rInner);
                    foreach (RepObj line in al) al_Line.Add(line);
                }
            }
            return al_Line;
        }

        private static double LineHeight(RepObj repObj)
        {
            RepString repString = repObj as RepString;
            return repString != null ? repString.fontProp.rLineFeed : Math.Abs(repObj.rHeight);
        }

        private double RowHeight(List<RepObj>[] aCell, bool bHeader)
        {
            double rHeight = bHeader ? 0 : rowDef.rPreferredHeight;
            for (int i = 0; i < aCell.Length && i < al_Column.Count; i++)
            {
                if (aCell[i] == null) continue;
                TlmCellDef def = CellDef(i, bHeader);
                double rCell = def.rMarginTop + def.rMarginBottom;
                foreach (RepObj line in CellLines(aCell[i], al_Column[i], def)) rCell += LineHeight(line);
                rHeight = Math.Max(rHeight, rCell);
            }
            return rHeight;
        }

        private void WriteRow(List<RepObj>[] aCell, bool bHeader)
        {
            double rHeight = RowHeight(aCell, bHeader);
            double rX = 0;
            for (int i = 0; i < al_Column.Count; i++)
            {
                TlmColumn column = al_Column[i];
                TlmCellDef def = CellDef(i, bHeader);
                if (def.bp_Back != null)
                {
                    container_Cur.AddAligned(rX, 0, rCurY, 0, new RepRect(null, def.bp_Back, column.rWidth, rHeight));
                }
                if (i < aCell.Length && aCell[i] != null)
                {
                    List<RepObj> al_Line = CellLines(aCell[i], column, def);
                    double rBlock = 0;
                    foreach (RepObj line in al_Line) rBlock += LineHeight(line);
                    double rInnerWidth = column.rWidth - def.rMarginLeft - def.rMarginRight;
                    double rInnerHeight = rHeight - def.rMarginTop - def.rMarginBottom;
                    double rAnchorX = rX + def.rMarginLeft + def.rAlignH * rInnerWidth;
                    double rTop = rCurY + def.rMarginTop + def.rAlignV * (rInnerHeight - rBlock);
                    foreach (RepObj line in al_Line)
                    {
                        double rLine = LineHeight(line);
                        if (line is RepString)
                        {
                            // Text sits on its base line, a little above the bottom of its line.
                            container_Cur.AddAligned(rAnchorX, def.rAlignH, rTop + rLine - (rLine - ((RepString)line).fontProp.rSize) / 2, 1, line);
                        }
                        else
                        {
                            container_Cur.AddAligned(rAnchorX, def.rAlignH, rTop, 0, line);
                        }
                        rTop += rLine;
                    }
                }
                if (def.pp_LineTop != null) container_Cur.AddAligned(rX, 0, rCurY, 0, new RepLine(def.pp_LineTop, column.rWidth, 0));
                if (def.pp_LineBottom != null) container_Cur.AddAligned(rX, 0, rCurY + rHeight, 0, new RepLine(def.pp_LineBottom, column.rWidth, 0));
                if (def.pp_LineLeft != null) container_Cur.AddAligned(rX, 0, rCurY, 0, new RepLine(def.pp_LineLeft, 0, rHeight));
                if (def.pp_LineRight != null) container_Cur.AddAligned(rX + column.rWidth, 0, rCurY, 0, new RepLine(def.pp_LineRight, 0, rHeight));
                rX += column.rWidth;
            }
            rCurY += rHeight;
        }
    }

    /// <summary>
    /// A column of a table layout; its cell definitions start as copies of the table's.
    /// </summary>
    public class TlmColumn
    {
        public readonly TlmBase tlmBase;
        public double rWidth;
        public readonly TlmBase.TlmCellDef cellDef;
        public readonly TlmBase.TlmCellDef headerCellDef;

        public TlmColumn(TlmBase tlmBase, double rWidth)
        {
            this.tlmBase = tlmBase;
            this.rWidth = rWidth;
            cellDef = tlmBase.cellDef.Copy();
            headerCellDef = tlmBase.headerCellDef.Copy();
            tlmBase.al_Column.Add(this);
        }

        public TlmBase.TlmCellDef _cellDef
        {
            get { return cellDef; }
        }

        public double rWidthMM
        {
            get { return RT.rMMFromPoint(rWidth); }
            set { rWidth = RT.rPointFromMM(value); }
        }

        /// <summary>
        /// Horizontal alignment of the cells of the column.
        /// </summary>
        public double rAlignH
        {
            get { return cellDef.rAlignH; }
            set { cellDef.rAlignH = value; }
        }
    }
}
