// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
using System.Collections.Generic;
using PdfSharp.Drawing;

namespace Root.Reports
{
    /// <summary>
    /// Report object that holds other report objects, placed relative to its top left. It is
    /// itself anchored at its top left. The Add..MM methods take millimeters; the letters say
    /// which point of the object lies at the position: L/C/R left, centre, right and T/C/B top,
    /// centre, bottom (AddRightMM: right and bottom).
    /// </summary>
    public abstract class Container : RepObj
    {
        internal readonly List<RepObj> al_RepObj = new List<RepObj>();

        /// <summary>
        /// Adds the object at (rX, rY) points with the object's own alignment.
        /// </summary>
        public void Add(double rX, double rY, RepObj repObj)
        {
            repObj.matrixD.rDX = rX;
            repObj.matrixD.rDY = rY;
            repObj.container = this;
            al_RepObj.Add(repObj);
        }

        public void AddMM(double rX, double rY, RepObj repObj)
        {
            Add(RT.rPointFromMM(rX), RT.rPointFromMM(rY), repObj);
        }

        public void AddAligned(double rX, double rAlignH, double rY, double rAlignV, RepObj repObj)
        {
            repObj.rAlignH = rAlignH;
            repObj.rAlignV = rAlignV;
            Add(rX, rY, repObj);
        }

        public void AddAlignedMM(double rX, double rAlignH, double rY, double rAlignV, RepObj repObj)
        {
            AddAligned(RT.rPointFromMM(rX), rAlignH, RT.rPointFromMM(rY), rAlignV, repObj);
        }

        public void AddLT_MM(double rX, double rY, RepObj repObj) { AddAlignedMM(rX, 0, rY, 0, repObj); }
        public void AddCT_MM(double rX, double rY, RepObj repObj) { AddAlignedMM(rX, 0.5, rY, 0, repObj); }
        public void AddRT_MM(double rX, double rY, RepObj repObj) { AddAlignedMM(rX, 1, rY, 0, repObj); }
        public void AddCC_MM(double rX, double rY, RepObj repObj) { AddAlignedMM(rX, 0.5, rY, 0.5, repObj); }
        public void AddRC_MM(double rX, double rY, RepObj repObj) { AddAlignedMM(rX, 1, rY, 0.5, repObj); }
        public void AddCB_MM(double rX, double rY, RepObj repObj) { AddAlignedMM(rX, 0.5, rY, 1, repObj); }
        public void AddRightMM(double rX, double rY, RepObj repObj) { AddAlignedMM(rX, 1, rY, 1, repObj); }

        protected internal override void Write(XGraphics gfx, double rX, double rY)
        {
            foreach (RepObj repObj in al_RepObj)
            {
                repObj.WriteAligned(gfx, rX, rY);
            }
        }
    }

    /// <summary>
    /// Container of a fixed size, in points.
    /// </summary>
    public class StaticContainer : Container
    {
        public StaticContainer(double rWidth, double rHeight)
        {
            this.rWidth = rWidth;
            this.rHeight = rHeight;
        }
    }

    /// <summary>
    /// A page of the report, A4 portrait unless set otherwise. Making it adds it to the report
    /// and makes it the report's page_Cur.
    /// </summary>
    public class Page : StaticContainer
    {
        public readonly Report report;
        public readonly int iPageNo;
        internal readonly PageData pageData;

        public Page(Report report) : base(RT.rPointFromMM(210), RT.rPointFromMM(297))
        {
            this.report = report;
            report.al_Page.Add(this);
            iPageNo = report.al_Page.Count;
            report.page_Cur = this;
            pageData = report.formatter.pageData_CreateInstance();
        }

        /// <summary>
        /// Turns the page to landscape: the longer side becomes the width.
        /// </summary>
        public void SetLandscape()
        {
            if (rWidth < rHeight)
            {
                double r = rWidth;
                rWidth = rHeight;
                rHeight = r;
            }
        }
    }
}
