/*
 * Tracks coordinate extents and defines the base geometry type. GMMinMaxTool collects the min and
 * max of every coordinate passed to AddCoord after Init. InitForCorrection starts a second pass
 * that uses half of the previous maxima as cutoffs. GMGeomBase gives do-nothing defaults for
 * drawing, moving, stretching and selection. When GroupINDEX is set, it reads its connected object
 * from its drawing group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GraphicManager_EQPPLT
{
    public class GMMinMaxTool
    {
        public double geomminx = 0;
        public double geomminy = 0;
        public double geommaxx = 0;
        public double geommaxy = 0;
        private bool useCorrection = false;
        private double geomminxCorr = 0;
        private double geomminyCorr = 0;

        public GMMinMaxTool()
        {
        }

        public void Init()
        {
            // Minima start at MaxValue and maxima at MinValue, so the first AddCoord sets both
            // bounds; with no coordinates added the extents stay inverted.
            geomminx = double.MaxValue;
            geomminy = double.MaxValue;
            geommaxx = double.MinValue;
            geommaxy = double.MinValue;

            useCorrection = false;
        }

        public void InitForCorrection()
        {
            // Thresholds are half the maxima of the earlier pass, so this must follow a pass begun
            // with Init; for example, an earlier geommaxx of 200 gives a cutoff of 100.
            geomminxCorr = geommaxx / 2;
            geomminyCorr = geommaxy / 2;
            geomminx = double.MaxValue;
            geomminy = double.MaxValue;
            geommaxx = double.MinValue;
            geommaxy = double.MinValue;

            useCorrection = true;
        }

        public void AddCoord(double xc, double yc)
        {
            if (useCorrection == false)
            {
                geomminx = Math.Min(geomminx, xc);
                geommaxx = Math.Max(geommaxx, xc);
                geomminy = Math.Min(geomminy, yc);
                geommaxy = Math.Max(geommaxy, yc);
            }
            else
            {
                // Each axis is filtered separately: with both cutoffs at 100, the coordinate (50,
                // 300) widens only the y range.
                if (xc > geomminxCorr)
                {
                    geomminx = Math.Min(geomminx, xc);
                    geommaxx = Math.Max(geommaxx, xc);
                }
                if (yc > geomminyCorr)
                {
                    geomminy = Math.Min(geomminy, yc);
                    geommaxy = Math.Max(geommaxy, yc);
                }
            }
        }

        public bool CheckDataOk()
        {
            bool ok = true;

            // A span over 10^8 on either axis fails the check; after Init with no coordinates, dx
            // is infinite, so the result is false.
            double dx = Math.Abs(geommaxx - geomminx);
            double dy = Math.Abs(geommaxy - geomminy);
            if (dx > Math.Pow(10, 8))
            {
                ok = false;
            }
            else if (dy > Math.Pow(10, 8))
            {
                ok = false;
            }
            return ok;
        }
    }

    public class GMGeomBase
    {
        public double SelectionDistance = 0;
        public bool IsVisible = true;
        public bool IsSelectable = true;
        public string ObjectName = string.Empty;
        public double Width = 1;
        public double PixelWidth = 1;
        public int GroupINDEX = -1;

        private object connectedObject;

        public object ConnectedObject
        {
            get { return this.GetConnectedObject(); }
            set { connectedObject = value; }
        }

        public void SetConnectedObject(object conobj)
        {
            ConnectedObject = conobj;
        }

        public object GetConnectedObject()
        {
            object retobj = null;
            // A grouped object returns its group's connected object, so a value set through the
            // setter is not returned while GroupINDEX is 0 or more.
            if (this.GroupINDEX >= 0)
            {
                retobj = GraphicCanvas.GetObjectDrawingGroup(this).GetConnectedObject();
            }
            else
            {
                retobj = connectedObject;
            }
            return retobj;
        }

        /// <summary>
        /// The base reports no extents, and GetDistanceToPoint returns MaxValue, so a subclass that
        /// does not override these adds nothing to bounds or selection.
        /// </summary>
        public virtual bool SetMinMax(ref GMMinMaxTool minmax)
        {
            return false;
        }

        public virtual void Move(double xoffset, double yoffset)
        {
        }

        public virtual void StretchByOffset(double borderx, double offsetx, double bordery, double offsety, bool upperside)
        {
        }

        public virtual bool SetSelectionPoints(List<GMGeomPoint> pointlist)
        {
            return false;
        }

        public virtual double GetDistanceToPoint(double xp, double yp)
        {
            return double.MaxValue;
        }

        public virtual void Draw(GraphicCanvas canvas)
        {
        }

        public virtual void DrawTemp(GraphicCanvas canvas, GMGeomList mainlist)
        {
        }
    }
}
