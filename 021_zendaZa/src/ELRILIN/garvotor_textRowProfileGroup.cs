/*
 * Combines several text-row profiles into one labeled band. It merges their points into one sorted
 * list, decides which points get a label, and draws a shared header box, a row box and, for each
 * labeled point, a tick with its station and level values. The extent getters fold the extents of
 * all profiles, while the first entry of profileList supplies position, box limits, text heights,
 * print format and line options for the whole group. calcMaxPointLabels or
 * calcIndexCountPointLabels has to run before draw, because they fill pointList and draw returns
 * false while it is empty. Labels that would crowd each other are pushed right, so consecutive
 * labels stay at least higthStationText apart.
 */
using GeometrieManager;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ELRILIN
{
    public class garvotor_textRowProfileGroup
    {
        #region variable declaration

        /// <summary>
        /// Display list that every measuring and drawing call in this class goes through, so it
        /// must be set before any of them runs; drawHeader and drawBox also receive it as a
        /// parameter.
        /// </summary>
        public localDisplayList GL;

        private int groupIndex;

        /// <summary>
        /// The first entry acts as the template for the group: most methods index profileList[0]
        /// without a count check, so an empty list throws there.
        /// </summary>
        private List<garvotor_textRowProfile> profileList = new System.Collections.Generic.List<garvotor_textRowProfile>();

        private bool isCalculated;

        private bool isDrawn;

        private double boxLength;

        /// <summary>
        /// Height of the row box, starting at 0.5; setHigth only ever raises it, taking the tallest
        /// profile and then doubling it until the stacked header texts fit.
        /// </summary>
        private double higth = 0.5d;

        /// <summary>
        /// Minimum horizontal gap between two consecutive station labels; moveStation and
        /// drawStation push a label right to keep it.
        /// </summary>
        private double higthStationText;

        /// <summary>
        /// Set by drawHeader to the bottom edge and the vertical middle of the row box; drawStation
        /// and the middle line of drawBox read them, so drawHeader has to run first.
        /// </summary>
        private double textY_Bottom;

        private double textY_Middel;

        /// <summary>
        /// Far-left previous station used as the starting point of each pass, so the first point is
        /// never pushed.
        /// </summary>
        private double oldStation = -999999999999.999d;

        /// <summary>
        /// Points of all profiles merged and sorted by addAllPointsToPointList; both label
        /// calculations and draw walk it in this order.
        /// </summary>
        private System.Collections.Generic.List<garvotor_profilePoint> pointList = new System.Collections.Generic.List<garvotor_profilePoint>();

        /// <summary>
        /// Runs of points whose labels were pushed away from their real station, each begun by an
        /// unpushed point; filled by groupStation and trimmed in calcMaxPointLabels.
        /// </summary>
        private List<garvotor_poitGroup> pointGroupList = new List<garvotor_poitGroup>();

        /// <summary>
        /// Group being collected while groupStation walks the points; it is added to pointGroupList
        /// only once it holds more than one reference.
        /// </summary>
        private garvotor_poitGroup currentPointGroup = new garvotor_poitGroup();
        #endregion

        #region constructors and initializer

        public garvotor_textRowProfileGroup(int index)
        {
            groupIndex = index;
        }
        #endregion

        #region functions

        #region getter_setter

        public int _GroupIndex
        {
            get { return groupIndex; }
            set { groupIndex = value; }
        }

        public bool _IsCalculated
        {
            get { return isCalculated; }
            set { isCalculated = value; }
        }
        public bool _IsDrawn
        {
            get { return isDrawn; }
            set { isDrawn = value; }
        }

        public List<garvotor_textRowProfile> _ProfileList
        {
            get { return profileList; }
            set { profileList = value; }
        }

        public double _BoxLength
        {
            get { return boxLength; }
            set { boxLength = value; }
        }

        public double _Higth
        {
            get { return higth; }
            set { higth = value; }
        }

        /// <summary>
        /// Gets or sets the higth of the station textbox
        /// </summary>
        public double _HigthStationText
        {
            get { return higthStationText; }
            set { higthStationText = value; }
        }
        #endregion

        /// <summary>
        /// Gets the start of box of the whole group
        /// </summary>
        public double getStartOfBox()
        {
            // Starts from a large value and keeps the smallest profile start, so an empty
            // profileList returns 999999999999.
            double start = 999999999999;
            foreach (var prof in profileList)
            {
                double prStart = prof.getStartOfBox();
                if (start > prStart)
                {
                    start = prStart;
                }
            }
            return start;
        }

        /// <summary>
        /// Gets the end of box of the whole group
        /// </summary>
        public double getEndOfBox()
        {
            // Keeps the largest profile end; an empty list returns the negative starting value.
            double end = -999999999999;
            foreach (var prof in profileList)
            {
                double prEnd = prof.getEndOfBox();
                if (end < prEnd)
                {
                    end = prEnd;
                }
            }
            return end;
        }

        /// <summary>
        /// Gets the end of header box of the whole group
        /// </summary>
        public double getEndOfHeaderBox()
        {
            // Takes the smallest, that is leftmost, header-box end of all profiles.
            double end = 999999999999;
            foreach (var prof in profileList)
            {
                double prStart = prof.getEndOfHeaderBox();
                if (end > prStart)
                {
                    end = prStart;
                }
            }
            return end;
        }

        /// <summary>
        /// Gets the headerbox length of the whole group
        /// </summary>
        public double getHeaderboxLength()
        {
            // A non-zero header box length on the first profile is used as is, with no measuring.
            double newHeaderBoxLength = profileList[0]._HeaderBoxLenght;

            if (newHeaderBoxLength == 0)
            {
                double maxTLineLength = 0;
                // With several profiles the box must fit the widest name plus text pair, since
                // drawHeader puts both on one line per profile; for example widths 3 and 5 give 8,
                // times a 1.2 margin is 9.6. A single profile computes its own length.
                if (profileList.Count > 1)
                {
                    foreach (var entry in profileList)
                    {
                        SizeF txtBoxValue = GL.MeasureText(entry._TextHightHeader, entry._LineText);
                        SizeF txtBoxName = GL.MeasureText(entry._TextHightHeaderName, entry._LineName);

                        if (maxTLineLength < txtBoxName.Width + txtBoxValue.Width)
                        {
                            maxTLineLength = txtBoxName.Width + txtBoxValue.Width;
                        }
                    }
                    newHeaderBoxLength = maxTLineLength * 1.2;
                }
                else
                {
                    newHeaderBoxLength = profileList[0].getHeaderboxLength();
                }
            }

            return newHeaderBoxLength;
        }

        public void setHigth()
        {
            foreach (var entry in profileList)
            {
                // Each profile first works out its own height and station text height, and the
                // group keeps the largest of each without dropping below the values it already
                // holds.
                entry.setHigth();
                if (higth < entry.Higth)
                {
                    higth = entry.Higth;
                }

                if (higthStationText < entry._HigthStationText)
                {
                    higthStationText = entry._HigthStationText;
                }
            }

            double nameMinPos = 0;
            SizeF txtBoxSizeValue = new SizeF();
            SizeF txtBoxSizeName = new SizeF();

            // Sums, per profile, the taller of its name and value text, because drawHeader stacks
            // one line per profile inside the box.
            foreach (var entry in profileList)
            {
                txtBoxSizeName = GL.MeasureText(entry._TextHightHeaderName, entry._LineName);
                txtBoxSizeValue = GL.MeasureText(entry._TextHightHeader, entry._LineText);
                if (txtBoxSizeName.Height > txtBoxSizeValue.Height)
                {
                    nameMinPos += txtBoxSizeName.Height;
                }
                else
                {
                    nameMinPos += txtBoxSizeValue.Height;
                }
            }

            double minHigth = nameMinPos * 1.01;
            while(minHigth > higth)
            {
                higth *= 2;
            }
        }

        public bool draw(double minHigth, double higthFactor, bool drawLine)
        {
            // An empty pointList means neither label calculation has filled it, so nothing is
            // drawn, not even the profile lines.
            if (pointList.Count == 0)
            {
                return false;
            }

            // Only the first profile's _DrawLabel decides whether the whole label band is drawn.
            if (profileList[0]._DrawLabel)
            {
                setHigth();
                // A zero position counts as unset; the row is then placed one unit below the
                // rounded minimum height, so minHigth 12.6 gives 12.
                if (profileList[0]._PositionY == 0d)
                {
                    profileList[0]._PositionY = System.Math.Round(minHigth, 0) - 1d;
                }
                Color stationColor = Color.Black;

                // drawHeader has to come before drawBox here because it sets textY_Middel, which
                // the middle line of the box uses.
                drawHeader(GL, stationColor);

                // drawBox treats both arguments as x coordinates, so the box runs from _StartBox
                // to the x value held in _BoxLength.
                drawBox(GL, profileList[0]._StartBox, profileList[0]._BoxLength, true);
                GeoPoint p1 = null, p2 = null;

                bool drawLineOfProfile = profileList[0]._DrawLabelLines;
                // lastStation carries the pushed position of each drawn label to the next one, so
                // spacing is enforced only between labeled points.
                double lastStation = oldStation;
                foreach (garvotor_profilePoint p in pointList)
                {
                    if (p._DrawLabel)
                    {
                        // When label colors follow line colors, the owning profile is found by
                        // comparing the point with == against the points of each profile; if none
                        // matches, the color from the previous point stays in effect.
                        if (profileList[0]._Profile._UseColorAsLabelColor)
                        {
                            bool profileFoundet = false;
                            foreach (var prof in profileList)
                            {
                                foreach (var point in prof._Profile._PointList)
                                {
                                    if (point == p)
                                    {
                                        profileFoundet = true;
                                        stationColor = prof._Profile._LineColor;
                                        break;
                                    }
                                }
                                if (profileFoundet)
                                {
                                    break;
                                }
                            }
                        }

                        drawStation(GL, p, p1, p2, higthFactor, lastStation, drawLineOfProfile, stationColor);


                        lastStation = p.StationToDraw;
                    }
                }
            }
            
            string txt="";
            // Profile lines are drawn whether or not labels are on; the result and output text of
            // each profile's draw are not used here.
            if (drawLine)
            {
                foreach (var prof in profileList)
                {
                    bool done = prof._Profile.draw(GL, higthFactor, true, out txt);
                }
            }

            // The return value reports only whether labels were drawn, not whether lines were.
            if (!profileList[0]._DrawLabel)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// draw the headerbox of the group
        /// </summary>
        public void drawHeader(localDisplayList GL, System.Drawing.Color textColor)
        {
            // Bottom edge and midline of the row box, computed from the first profile's top
            // position and the group height.
            textY_Bottom = profileList[0]._PositionY - higth;
            textY_Middel = profileList[0]._PositionY - higth / 2d;
            double headerBoxLength = getHeaderboxLength();
            double drawEnd = profileList[0]._HeaderBoxEnd;

            // The header box ends at the first profile's _HeaderBoxEnd and extends left by the
            // measured header length, without a middle line.
            drawBox(GL, drawEnd - headerBoxLength, drawEnd, false);
            for (int i = 0; i < profileList.Count; i++)
            {
                // textColor is overwritten in place, so a profile without its own line color
                // inherits the color of the last profile that set one.
                if (profileList[i]._Profile._UseColorAsLabelColor)
                {
                    textColor = profileList[i]._Profile._LineColor;
                }

                GL.AddColorDef(System.Drawing.Color.Black, textColor);
                if (profileList.Count > 1)
                {
                    double counter = (i + i + 1);
                    double max = profileList.Count * 2;

                    GL.AddTextOnLine2D(profileList[i]._LineText, drawEnd - headerBoxLength, profileList[0]._PositionY - higth * counter / max, drawEnd, profileList[0]._PositionY - higth * counter / max, profileList[i]._TextHightHeader, 4, false);
                    GL.AddTextOnLine2D(profileList[i]._LineName, drawEnd - headerBoxLength, profileList[0]._PositionY - higth * counter / max, drawEnd, profileList[0]._PositionY - higth * counter / max, profileList[i]._TextHightHeaderName, 6, false);

                }
                else
                {
                    // A single profile puts its text at half height and its name lower, at
                    // higth/1.3 below the top.
                    GL.AddTextOnLine2D(profileList[i]._LineText, drawEnd - headerBoxLength, profileList[0]._PositionY - (higth / 2d), drawEnd, profileList[0]._PositionY - (higth / 2d), profileList[i]._TextHightHeader, 5, false);
                    GL.AddTextOnLine2D(profileList[i]._LineName, drawEnd - headerBoxLength, profileList[0]._PositionY - (higth / 1.3d), drawEnd, profileList[0]._PositionY - (higth / 1.3d), profileList[i]._TextHightHeaderName, 5, false);
                }
            }

            // Between the header and the points, a box from drawEnd to _StartBox labels the lower
            // half as station and the upper half as level, matching where drawStation writes the X
            // and Y values.
            drawBox(GL, drawEnd, profileList[0]._StartBox, true);
            GL.AddTextOnLine2D(garvotor_CommonStructs.CommonStrings.STATION, drawEnd, profileList[0]._PositionY - higth * 3/4, profileList[0]._StartBox, profileList[0]._PositionY - higth*3 / 4, profileList[0]._TextHight * 1.1, 5, false);
            GL.AddTextOnLine2D(garvotor_CommonStructs.CommonStrings.LEVEL, drawEnd, profileList[0]._PositionY - higth/4, profileList[0]._StartBox, profileList[0]._PositionY - higth/4 , profileList[0]._TextHight * 1.1, 5, false);
        }

        public void drawBox(localDisplayList GL, double startX, double endX, bool drawMiddleLine)
        {
            // Draws the four edges of a rectangle whose top is the first profile's _PositionY and
            // whose height is higth, in black with line width 0.05.
            GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
            GL.AddLineWidth(0.05d); 
            displayObjectLine3D drawR1 = GL.AddLine2D(startX, profileList[0]._PositionY, endX, profileList[0]._PositionY);
            displayObjectLine3D drawR2 = GL.AddLine2D(endX, profileList[0]._PositionY, endX, profileList[0]._PositionY - higth);
            displayObjectLine3D drawR3 = GL.AddLine2D(startX, profileList[0]._PositionY - higth, endX, profileList[0]._PositionY - higth);
            displayObjectLine3D drawL1 = GL.AddLine2D(startX, profileList[0]._PositionY - higth, startX, profileList[0]._PositionY);

            // The middle line uses textY_Middel, which is only current after drawHeader has run.
            if (drawMiddleLine)
            {
                displayObjectLine3D drawMiddleLines = GL.AddLine2D(startX, textY_Middel, endX, textY_Middel);
            }
        }

        private void drawStation(localDisplayList GL, garvotor_profilePoint p, GeoPoint p1, GeoPoint p2, double higthFactor, double oldStat, bool drawLine, System.Drawing.Color textColor)
        {
            // Same push rule as moveStation: a previous label at 10, a gap of 0.6 and an X of 10.3
            // move the label to 10.6.
            p.StationToDraw = p._Coord.X;
            if (p.StationToDraw - oldStat < higthStationText)
            {
                p.StationToDraw = oldStat + higthStationText;
            }


            // p1 is the foot of the connection at the pushed x, on the common base level from
            // AllProfiles.
            p1 = new GeoPoint();
            p1.X = p.StationToDraw;
            p1.Y = AllProfiles._Instance._BaseStartLevel;

            if (drawLine)
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(textColor);
                if (profileList[0]._IsConnectionLineDashed)
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }

                p2 = new GeoPoint();
                p2.X = p.station;

                // With a height factor other than 1 the level is exaggerated around the point's
                // base height; for example Y 105, base 100 and factor 2 give 110.
                if (higthFactor == 1.0d)
                {
                    p2.Y = p._Coord.Y;
                }
                else
                {
                    p2.Y = (p._Coord.Y - p.BaseHigth) * higthFactor + p.BaseHigth;
                }
                System.Drawing.Brush brush = new System.Drawing.SolidBrush(textColor);

                GL.AddPenBrush(pen, brush);
                // Within 0.01 of the real station a straight connection is drawn; otherwise the
                // line is drawn kinked.
                if (System.Math.Abs(p.StationToDraw - p.station) < 0.01)
                {
                    GL.AddLine2D(p1, p2, profileList[0]._LineWidth);
                }
                else
                {
                    //Weicht die Labelposition von der realen Position ab wird an den Labelpunkt einen senkrechte Linie und danach die Verbindungslinie gezeichnet
                    profileList[0].drawKinkedLine(GL, p1, p2, profileList[0]._LineWidth, p.StationToDraw);
                }
            }


            // Tick across the full row box at the label position, in the label color.
            GL.AddColorDef( textColor, textColor);
            GL.AddLine2D(p1.X, profileList[0]._PositionY - higth, p1.X, profileList[0]._PositionY, 0.05d);


            // The X value goes into the lower half and the Y value into the upper half, both
            // written along a vertical line at the pushed position; the texts show the real
            // coordinates even when the label was moved.
            GL.AddTextOnLine2D(string.Format(profileList[0].getPrintFormat(), p._Coord.X), p.StationToDraw, textY_Middel, p.StationToDraw, textY_Bottom, profileList[0]._TextHight,0d, 3 , true);
            GL.AddTextOnLine2D(string.Format(profileList[0].getPrintFormat(), p._Coord.Y), p.StationToDraw, profileList[0]._PositionY, p.StationToDraw, textY_Middel, profileList[0]._TextHight,0d, 3, true);
        }

        private bool isEven(int number)
        {
            return number % 2 == 0;
        }

        /// <summary>
        /// Linear search returning the first point with that id, or null when none matches.
        /// </summary>
        public garvotor_profilePoint getPointByGuid(Guid id)
        {
            foreach (var entry in pointList)
            {
                if (entry._Punkt_Id == id)
                {
                    return entry;
                }
            }
            return null;
        }

        private void addAllPointsToPointList()
        {
            // Appends the points of every profile to pointList without clearing it, then sorts
            // with the points' own ordering.
            foreach (var entry in profileList)
            {
                foreach (var point in entry._Profile._PointList)
                {
                    pointList.Add(point);
                }
            }
            pointList.Sort();
        }

        public void calcMaxPointLabels()
        {
            // Point angles are computed first because groupStation stores each point's _KinkAngle
            // in the group references.
            foreach (var entry in profileList)
            {
                entry._Profile.calcPointAngles();
            }

            addAllPointsToPointList();

            if (pointList.Count > 0)
            {
                // First pass: assigns a pushed label position to every point and collects runs of
                // pushed points into pointGroupList.
                double oldStat = oldStation;

                foreach (garvotor_profilePoint p in pointList)
                {
                    groupStation(p, oldStat);
                    oldStat = p.StationToDraw;
                }

                // Each run is sorted with garvotor_refPointComparer and then cut from its end
                // until it holds no more than the first profile's _MaxShiftedPointLabelCount
                // references, and every cut point loses its label; with a maximum of 2, a run of 5
                // keeps its first 2 references in comparer order.
                garvotor_refPointComparer refComparer = new garvotor_refPointComparer();
                foreach (var point in pointGroupList)
                {
                    point._ReferencedPointList.Sort(refComparer);
                }

                foreach (var point in pointGroupList)
                {
                    while (point._ReferencedPointList.Count > profileList[0]._Profile._MaxShiftedPointLabelCount)
                    {
                        getPointByGuid(point._ReferencedPointList[point._ReferencedPointList.Count - 1]._Ref_Id)._DrawLabel = false;
                        point._ReferencedPointList.RemoveAt(point._ReferencedPointList.Count - 1);
                    }
                }

                // Second pass recomputes positions for the points still labeled and may widen the
                // box.
                calcBoxLengthByLabeledPoints();
            }
        }

        public void calcIndexCountPointLabels()
        {
            addAllPointsToPointList();
            if (pointList.Count > 0)
            {
                // A count of 0 is turned into 1; otherwise index would stay at 0 and only the
                // first point would be labeled.
                if (profileList[0]._Profile._IndexCountPointLabeled == 0)
                {
                    profileList[0]._Profile._IndexCountPointLabeled = 1;
                }
                // Labels every N-th point starting with the first: with N = 3 and seven points,
                // indexes 0, 3 and 6 keep labels and all others are cleared.
                int index = 0;
                for (int i = 0; i < pointList.Count; i++)
                {
                    pointList[i]._DrawLabel = false;
                    if(i == index)
                    {
                        pointList[i]._DrawLabel = true;
                        index = i + profileList[0]._Profile._IndexCountPointLabeled;
                    }

                }

                calcBoxLengthByLabeledPoints();
            }
        }

        private void calcBoxLengthByLabeledPoints()
        {
            // Pushes each labeled point right of the previous labeled one, starting from the
            // far-left oldStation.
            double oldStat = oldStation;
            foreach (var entry in pointList)
            {
                if (entry._DrawLabel)
                {
                    moveStation(entry, oldStat);
                    oldStat = entry.StationToDraw;
                }
            }

            // If the last label lies beyond the box end of every profile, boxLength is extended
            // past it by one label gap; for example box end 100, last label 101.2 and gap 0.6 give
            // 101.8. Otherwise boxLength keeps its value.
            if (oldStat > getEndOfBox())
            {
                boxLength = oldStat + higthStationText;
            }
        }

        /// <summary>
        /// Starts from the point's own X and moves it to previous + higthStationText when closer
        /// than that; higthStationText is read at call time, so the result depends on whether
        /// setHigth has run.
        /// </summary>
        private void moveStation(garvotor_profilePoint p, double oldStat)
        {
            p.StationToDraw = p._Coord.X;
            if (p.StationToDraw - oldStat < higthStationText)
            {
                p.StationToDraw = oldStat + higthStationText;
            }
        }

        private void groupStation(garvotor_profilePoint p, double oldStat)
        {
            moveStation(p, oldStat);

            // Abs(...) <= 0 holds only when the label was not moved. An unmoved point closes the
            // current group, which is kept only with more than one reference, and starts a new
            // group with itself.
            if (System.Math.Abs(p.StationToDraw - p.station) <= 0)
            {
                if (currentPointGroup._ReferencedPointList.Count > 1)
                {
                    pointGroupList.Add(currentPointGroup);
                }

                if (currentPointGroup._ReferencedPointList.Count > 0)
                {
                    currentPointGroup = new garvotor_poitGroup();
                }

                if (currentPointGroup._ReferencedPointList.Count == 0)
                {
                    currentPointGroup._ReferencedPointList.Add(new garvotor_refPoint(p._Punkt_Id, p._KinkAngle));
                }
            }
            else
            {
                // A moved point joins the group of the unmoved point before it; for example A
                // unmoved, B and C moved and D unmoved yield the group A, B, C when D arrives.
                currentPointGroup._ReferencedPointList.Add(new garvotor_refPoint(p._Punkt_Id, p._KinkAngle));
            }

            // After the last point the open group is flushed the same way, so a trailing run is
            // kept while a lone point is dropped.
            if (p == pointList[pointList.Count - 1])
            {
                if (currentPointGroup._ReferencedPointList.Count > 1)
                {
                    pointGroupList.Add(currentPointGroup);
                }

                if (currentPointGroup._ReferencedPointList.Count > 0)
                {
                    currentPointGroup = new garvotor_poitGroup();
                }
            }
        }
        #endregion
    }
}
