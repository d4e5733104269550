/*
 * Groups the horizon cuts and the segment cuts of one station and draws them. In area mode it
 * draws one closed outline filled with FillColor. That outline comes from the chained segment
 * polylines, or from the chained horizon polylines when the segments yield no points. Otherwise
 * each horizon polyline and each segment line is drawn with its own group's color. GetCutPointList
 * concatenates the horizon points for the interface.
 */
using GeometrieManager;
using solsaBex;
using lorlaZa;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace bridaVik.FunctionHorizonCut
{
    public class CutResultStationCompound : CutResultBase
        , isl_interface_dgmFunctionFreeCut_ResultStationCompound
    {
        /// <summary>
        /// True selects the single filled outline in drawObject; false draws each horizon and
        /// segment separately as unfilled lines.
        /// </summary>
        public bool IsArea;
        public List<CutResultStationHorizon> HorizonList = new List<CutResultStationHorizon>();
        public List<CutResultStationSegments> SegmentList = new List<CutResultStationSegments>();
        public string PositionOZ = string.Empty;
        public bool IsActive = true;
        /// <summary>
        /// Used only in area mode; the line mode takes each child group's FillColor instead.
        /// </summary>
        public Color FillColor = Color.Magenta;
        /// <summary>
        /// Line width passed to every AddPolyline2D and AddLine2D call in drawObject.
        /// </summary>
        public double CurrentLineWith = 0.1;

        public CutResultStationCompound()
        {
        }

        /// <summary>
        /// True as soon as either list has an entry, even if those entries hold no points or
        /// segments.
        /// </summary>
        public bool HasValidData()
        {
            if (HorizonList.Count > 0 || SegmentList.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both branches append the same way, so the result is the horizon points in HorizonList
        /// order, not re-sorted by Distance. The result holds references to the same CutResultPoint
        /// objects, not copies.
        /// </summary>
        public List<CutResultPoint> GetCutPointList()
        {
            List<CutResultPoint> points = new List<CutResultPoint>();

            bool first = true;

            foreach (CutResultStationHorizon horizon in HorizonList)
            {
                if (horizon.GetCutPointList().Count > 0)
                {
                    if (first)
                    {

                        points.AddRange(horizon.GetCutPointList());
                        first = false;
                    }
                    else
                    {
                        points.AddRange(horizon.GetCutPointList());
                    }
                }
            }

            return points;
        }

        /// <summary>
        /// Chains each horizon's profile into one polyline; the first is added with false, later
        /// ones with true. With one horizon the line stays open. With two horizons of three points
        /// each, the six points are joined and closed.
        /// </summary>
        public GeoObjectPolyline CreateClosedViewPolylineHorizon()
        {
            GeoObjectPolyline PolyLine = new GeoObjectPolyline();

            bool first = true;
            foreach (CutResultStationHorizon horizon in HorizonList)
            {
                GeoObjectPolyline pl = horizon.CreateViewPolyline();

                if (first)
                {

                    PolyLine.AddLine(pl, false);
                    first = false;
                }
                else
                {
                    PolyLine.AddLine(pl, true);
                }
            }

            if (HorizonList.Count > 1)
            {
                bool close = PolyLine.Close();
            }

            return PolyLine;
        }

        /// <summary>
        /// Same chaining as the horizon version, using each group's chained segment polyline; with
        /// an empty SegmentList the result has no points.
        /// </summary>
        public GeoObjectPolyline CreateClosedViewPolylineSegments()
        {
            GeoObjectPolyline PolyLine = new GeoObjectPolyline();

            bool first = true;
            foreach (CutResultStationSegments segments in SegmentList)
            {
                GeoObjectPolyline pl = segments.CreateViewPolyline();

                if (first)
                {

                    PolyLine.AddLine(pl, false);
                    first = false;
                }
                else
                {
                    PolyLine.AddLine(pl, true);
                }
            }

            if (SegmentList.Count > 1)
            {
                bool close = PolyLine.Close();
            }


            return PolyLine;
        }

        /// <summary>
        /// Builds a new list on each call, typed to the interface.
        /// </summary>
        public List<isl_interface_dgmFunctionFreeCut_CutResultPoint> IF_GetCutPointList()
        {
            return GetCutPointList().ToList<isl_interface_dgmFunctionFreeCut_CutResultPoint>();
        }

        /// <summary>
        /// Defaults to drawing with fill mode on.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            return drawObject(GL, true);
        }

        public bool drawObject(localDisplayList GL, bool useFillMode)
        {
            GL.AddAdaptiveModesOn();

            if (IsArea)
            {
                displayObjectGroup groupObject = GL.StartGroup(this);

                //brush
                GL.AddBorderFillModes(true, useFillMode);
                GL.AddColorDef(Color.Black, FillColor);

                // Segments take precedence; only when their outline has no points, e.g.
                // SegmentList empty or all groups empty, is the horizon outline used.
                GeoObjectPolyline PolyLine = CreateClosedViewPolylineSegments();

                if (PolyLine.PL.Count == 0)
                {
                    PolyLine = CreateClosedViewPolylineHorizon();
                }

                GL.AddPolyline2D(PolyLine, CurrentLineWith);

                GL.StopGroup();
            }
            else
            {
                GL.StartGroup(this);

                foreach (CutResultStationHorizon horizon in HorizonList)
                {
                    //brush
                    GL.AddBorderFillModes(true, false);
                    GL.AddColorDef(horizon.FillColor);

                    //border
                    GeoObjectPolyline PolyLine = horizon.CreateViewPolyline();

                    GL.AddPolyline2D(PolyLine, CurrentLineWith);
                }

                foreach (CutResultStationSegments segments in SegmentList)
                {
                    //brush
                    GL.AddBorderFillModes(true, false);
                    GL.AddColorDef(segments.FillColor);

                    foreach (CutResultStationSegment segment in segments.CutSegmentList)
                    {
                        // Each segment is drawn on its own, so gaps between segments stay visible,
                        // unlike the chained polyline in area mode.
                        GL.AddLine2D(segment.SegmentLine.SP, segment.SegmentLine.EP, CurrentLineWith);
                    }
                }

                GL.StopGroup();
            }

            return true;
        }
    }
}
