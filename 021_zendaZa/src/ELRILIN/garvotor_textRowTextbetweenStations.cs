/*
 * Holds text segments that run from a start to an end station for one text row, and draws them as
 * bounded cells with their text inside the row box. Box extents come from the start of the first
 * segment and the end of the last, so the list order set by sortEntrys matters. draw sets position
 * and height, draws the base row box and header, then draws each segment with its boundary lines.
 */
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ELRILIN
{
    public class garvotor_textRowTextbetweenStations : garvotor_textRow
    {
        private List<garvotor_segment> segmentList;

        #region constructors and initializer

        public garvotor_textRowTextbetweenStations()
        {
            segmentList = new System.Collections.Generic.List<garvotor_segment>();
        }
        #endregion

        #region functions

        #region getter_setter
        public List<garvotor_segment> _ObjectList
        {
            get
            {
                return segmentList;
            }

            set
            {
                segmentList = value;
            }
        }
        #endregion

        /// <summary>
        /// drawTwoLines asks for a closing vertical line at the segment end as well as the one at
        /// its start.
        /// </summary>
        public void addObject(double stationStart, double stationEnd, string segmentText, bool drawTwoLines)
        {
            garvotor_segment addSegment= new garvotor_segment();
            addSegment._StartStation = stationStart;
            addSegment._EndStation = stationEnd;
            addSegment._Value = segmentText;
            addSegment._DrawTwoLines = drawTwoLines;
            segmentList.Add(addSegment);
        }

        #region Copyfunctions
        public List<garvotor_segment> cloneObjectList()
        {
            List<garvotor_segment> clone = new List<garvotor_segment>();
            foreach (var obj in segmentList)
            {
                clone.Add(obj.createDeepCopy());
            }
            return clone;
        }

        public garvotor_textRowTextbetweenStations createCopy()
        {
            return new garvotor_textRowTextbetweenStations
            {
                _InternalName = _InternalName,
                _ObjectList = cloneObjectList(),
                _IsUserRow = _IsUserRow,
                _LineText = _LineText,
                _Position = _Position,
                _TextHight = _TextHight,
                _TextHightHeader = _TextHightHeader
            };
        }
        #endregion

        public override double getEndOfBox()
        {
            if (segmentList.Count > 0)
            {
                return segmentList[(segmentList.Count - 1)]._EndStation;
            }
            return 0;
        }

        public override double getStartOfBox()
        {
            if (segmentList.Count > 0)
            {
                return segmentList[0]._StartStation;
            }
            return 0;
        }

        public override double getEndOfHeaderBox()
        {
            if (segmentList.Count > 0)
            {
                // The header ends left of the first segment by the world length that
                // AllProfiles._Instance.toWorld returns for 10.
                return segmentList[0]._StartStation - AllProfiles._Instance.toWorld(10);
            }
            return 0;
        }

        public override void clear()
        {
            segmentList.Clear();
        }

        public override void sortEntrys()
        {
            segmentList.Sort();
        }

        /// <summary>
        /// This draw has no empty check: with no segments the box and header are still drawn and
        /// true is returned.
        /// </summary>
        public override bool draw(double minHigth)
        {
            if (_PositionY == 0d)
            {
                _PositionY = System.Math.Round(minHigth, 0) - 1d;
            }

            GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);

            // Row height is 1.2 times the larger of the text and header text heights.
            Higth = System.Math.Max(_TextHight, _TextHightHeader) * 1.2d;

            //Zeichnet die Boxen (Höhe, Station etc.)
            drawBox(GL, _StartBox, _BoxLength);

            //Zeichnet den Anfang des Boxkästchen
            drawHeader(GL, false);
            int i = 0;
            while (i < segmentList.Count)
            {
                drawObject(GL, segmentList[i]);
                // Every segment gets a line at its start; an end line is added only when asked for
                // or for the last segment, so touching segments share the next segment's start
                // line.
                if(segmentList[i]._DrawTwoLines || i == segmentList.Count - 1)
                {
                    drawVertikalLine(GL, segmentList[i]._EndStation);
                }
                ++i;
            }

            return true;
        }

        private void drawVertikalLine(localDisplayList GL, double x)
        {
            GL.AddLine2D(x, _PositionY, x, _PositionY - Higth, _LineWidth);
        }

        private void drawObject(localDisplayList GL, garvotor_segment s)
        {
            drawVertikalLine(GL, s._StartStation);
            double d;
            // Numeric text is rewritten to three decimals in the stored segment itself, so 2.5
            // becomes 2.500; double.TryParse without a culture argument uses the current culture.
            if(double.TryParse(s._Value, out d))
            {
                s._Value = string.Format("{0:0.000}", d);
            }
            // The text spans the segment plus one unit on either side, on the bottom text line.
            GL.AddTextOnLine2D(s._Value,s._StartStation - 1, textY_Bottom,s._EndStation + 1,textY_Bottom, _TextHight, 0d,2,true);
        }
        #endregion
    }
}
