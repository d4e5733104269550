/*
 * Draws one labelled row of a table beneath a profile plot: a header box holding a title and name,
 * a row box, and for each labelled profile point its X and Y values written along vertical lines.
 * The base class holds the row geometry: top edge, height, header box extent, data box start and
 * end, plus text heights; subclasses override draw and the label-selection hooks. The profile
 * subclass works in a fixed order. It first picks which points get labels and computes the box
 * length, then draw sizes the row with setHigth, lays out the header, and places labels. Drawn
 * stations are carried from point to point through _OldStation, so each label is pushed right of
 * the one before it.
 */
using System;
using GeometrieManager;
using System.Drawing;
using solsaBex;
using lorlaZa;
using System.Drawing.Drawing2D;

namespace ELRILIN
{
    public class garvotor_textRow : IComparable<garvotor_textRow>
    {
        #region variables
            /// <summary>
            /// Display list used by getHeaderboxLength, setHigth and the subclass draw. It must be
            /// assigned before any of them runs; overloads taking a GL parameter draw into that
            /// list instead.
            /// </summary>
            public localDisplayList GL;

            protected string internalName = "";

            /// <summary>
            /// Row height. The box runs from positionY down to positionY - higth.
            /// </summary>
            private double higth = 0.5;
            /// <summary>
            /// Starting height in setHigth, and the base height addStation gives points when no
            /// baseHigth is passed.
            /// </summary>
            protected double minHigth = 0.5;
            /// <summary>
            /// Y of the row's top edge. The profile draw treats 0.0 as "not placed yet".
            /// </summary>
            private double positionY;

            /// <summary>
            /// The three text heights are scaled in place by setTextHeight.
            /// </summary>
            private double textHight = 4.0;
            private double textHightHeaderName = 4.0;
            private double textHightHeader = 6.0;
            /// <summary>
            /// Minimum horizontal gap between two drawn stations. setHigth sets it from measured
            /// label text height; moveStation and drawStation use it when spreading labels.
            /// </summary>
            private double higthStationText;
            private double lineWidth = 0.01;

            /// <summary>
            /// Drawn station of the previous label. Label placement and box-length calculation
            /// start from it.
            /// </summary>
            private double oldStation;

            /// <summary>
            /// Number of decimals produced by getPrintFormat.
            /// </summary>
            private int precision = 2;

            private bool isUserRow;

            /// <summary>
            /// Sort key used by CompareTo.
            /// </summary>
            private int position;

            private bool drawLabelLines = true;
            private bool drawLabel = true;
            private bool isConnectionLineDashed;

            
            private string lineText = "";
            private string lineName = "";
            /// <summary>
            /// Left X of the data box. In the QP header, a second box runs from headerBoxEnd to
            /// here.
            /// </summary>
            private double startBox = AllProfiles._Instance.toWorld(-5);
            /// <summary>
            /// Right X of the data box. calcBoxLengthByLabeledPoints sets it, and draw passes it to
            /// drawBox as endX.
            /// </summary>
            protected double boxLength;
            private double headerBoxLenght;
            /// <summary>
            /// textY_Bottom and textY_Middel are computed in drawHeader. drawBox's middle line and
            /// drawStation's texts read them, so drawHeader has to run first.
            /// </summary>
            protected double textY_Bottom;
            protected double textY_Middel;
            /// <summary>
            /// Right X of the header box. The header spans headerBoxEnd - headerBoxLenght to
            /// headerBoxEnd.
            /// </summary>
            protected double headerBoxEnd;
        #endregion

        #region init
        public garvotor_textRow()
        { }
        #endregion

        #region properties
        public string _InternalName
        {
            set { internalName = value; }
            get { return internalName; }
        }

        public double _OldStation
        {
            set { oldStation = value; }
            get { return oldStation; }
        }

        public double _StartBox
        {
            set { startBox = value; }
            get { return startBox; }
        }
        public double _HeaderBoxEnd
        {
            set { headerBoxEnd = value; }
            get { return headerBoxEnd; }
        }

        public double _HeaderBoxLenght
        {
            set { headerBoxLenght = value; }
            get { return headerBoxLenght; }
        }

        public double _BoxLength
        {
            set { boxLength = value; }
            get { return boxLength; }
        }

        public string _LineText
        {
            set { lineText = value; }
            get { return lineText; }
        }

        public string _LineName
        {
            set { lineName = value; }
            get { return lineName; }
        }

        public double _LineWidth
        {
            set { lineWidth = value; }
            get { return lineWidth; }
        }

        public double _PositionY
        {
            set { positionY = value; }
            get { return positionY; }
        }

        public double Higth
        {
            set { higth = value; }
            get { return higth; }
        }

        public double _TextHight
        {
            set { textHight = value; }
            get { return textHight; }
        }

        public double _TextHightHeaderName
        {
            set { textHightHeaderName = value; }
            get { return textHightHeaderName; }
        }

        public double _TextHightHeader
        {
            set { textHightHeader = value; }
            get { return textHightHeader; }
        }

        public bool _IsUserRow
        {
            set { isUserRow = value; }
            get { return isUserRow; }
        }

        public int _Position
        {
            set { position = value; }
            get { return position; }
        }

        public double _HigthStationText
        {
            set { higthStationText = value; }
            get { return higthStationText; }
        }

        public bool _IsConnectionLineDashed
        {
            set { isConnectionLineDashed = value; }
            get { return isConnectionLineDashed; }
        }

        public bool _DrawLabelLines
        {
            set { drawLabelLines = value; }
            get { return drawLabelLines; }
        }

        public bool _DrawLabel
        {
            set { drawLabel = value; }
            get { return drawLabel; }
        }
        #endregion

        #region overrides
        public override string ToString()
        {
            return lineText;
        }
        #endregion

        #region methods
        /// <summary>
        /// Treats myScale as a percentage and multiplies in place: 50 turns 4.0 into 2.0. A second
        /// call compounds the scaling instead of resetting it.
        /// </summary>
        public void setTextHeight(double myScale)
        {
            textHight *= (myScale / 100);
            textHightHeaderName *= (myScale / 100);
            textHightHeader *= (myScale / 100);
        }

        /// <summary>
        /// Builds a numeric format with "precision" decimals, e.g. precision 2 gives "{0:##0.00}", so
        /// 3.14159 prints as "3.14".
        /// </summary>
        public string getPrintFormat()
        {
            string myformat = new string('0', precision);
            return "{0:##0." + myformat + "}";
        }

        /// <summary>
        /// Orders rows ascending by position alone, so List.Sort lays rows out by that number.
        /// Equal positions compare as 0, and their relative order is not fixed.
        /// </summary>
        public int CompareTo(garvotor_textRow otherRow)
        {
            int ret = 0;
            if (position < otherRow.position)
            {
                ret = -1;
            }
            else if (position > otherRow.position)
            {
                ret = 1;
            }
            return ret;
        }

        public void drawBox(localDisplayList GL, double startX, double endX)
        {
            drawBox(GL, startX, endX, false);
        }

        /// <summary>
        /// Draws a black rectangle, line width 0.05, with its top at positionY and bottom at
        /// positionY - higth. The optional middle line sits at textY_Middel, which only holds a
        /// meaningful value after drawHeader.
        /// </summary>
        public void drawBox(localDisplayList GL, double startX, double endX, bool drawMiddleLine)
        {
            GL.AddColorDef(Color.Black, Color.Black);
            GL.AddLineWidth(0.05);
            displayObjectLine3D line1 = GL.AddLine2D(startX, positionY, endX, positionY);
            displayObjectLine3D line2 = GL.AddLine2D(endX, positionY, endX, positionY - higth);
            displayObjectLine3D line3 = GL.AddLine2D(startX, positionY - higth, endX, positionY - higth);
            displayObjectLine3D line4 = GL.AddLine2D(startX, positionY - higth, startX, positionY);
            if (drawMiddleLine)
            {
                displayObjectLine3D line5 = GL.AddLine2D(startX, textY_Middel, endX, textY_Middel);
            }  
        }
        /// <summary>
        /// Sizes the header to the wider of the title (header height) and the name (name height),
        /// plus 20%. Widths 10 and 12 give 14.4. The result is stored for drawHeader, and the GL
        /// field must already be set.
        /// </summary>
        public double getHeaderboxLength()
        {
            SizeF mySize1 = GL.MeasureText(textHightHeader, lineText);
            SizeF mySize2 = GL.MeasureText(textHightHeaderName, lineName);

            if (mySize1.Width >= mySize2.Width)
            {
                headerBoxLenght = mySize1.Width * 1.2;
            }
            else
            {
                headerBoxLenght = mySize2.Width * 1.2;
            }
            return headerBoxLenght;
        }

        public void drawHeader(localDisplayList GL, bool isProfile)
        {
            drawHeader(GL, isProfile, Color.Black);
        }

        public void drawHeader(localDisplayList GL, bool isProfile, Color textColor)
        {
            drawHeader(GL, isProfile, false, textColor);
        }

        /// <summary>
        /// Sets the text levels first, because everything drawn later depends on them. With
        /// positionY 10 and higth 2: bottom is 8, middle is 9, and the name line is 10 - 2/1.3 ≈
        /// 8.46. Justification flag 4 is used normally and 5 for QP. For profiles, non-QP rows
        /// place small direction texts at 3/4 and 1/3 down inside the header. QP rows add a split
        /// box out to startBox with the direction texts at 3/4 and 1/4 down.
        /// </summary>
        public void drawHeader(localDisplayList GL, bool isProfile, bool isQPProfil, Color textColor)
        {
            textY_Bottom = positionY - higth;
            textY_Middel = positionY - higth / 2.0;

            int justificationFlag = 4;

            if (isQPProfil)
            {
                justificationFlag = 5;
            }

            drawBox(GL, headerBoxEnd - headerBoxLenght, headerBoxEnd);
            GL.AddColorDef(Color.Black, textColor);
            GL.AddTextOnLine2D(
                lineText,
                headerBoxEnd - headerBoxLenght,
                positionY - higth / 2.0,
                headerBoxEnd,
                positionY - higth / 2.0,
                textHightHeader, justificationFlag, false);


            GL.AddTextOnLine2D(
                lineName,
                headerBoxEnd - headerBoxLenght,
                positionY - higth / 1.3,
                headerBoxEnd,
                positionY - higth / 1.3,
                textHightHeaderName, justificationFlag, false);


            if (isProfile)
            {
                if (!isQPProfil)
                {
                    GL.AddTextOnLine2D(
                        getDirectionXText(),
                        headerBoxEnd - headerBoxLenght,
                        positionY - higth * 3.0 / 4.0,
                        headerBoxEnd,
                        positionY - higth * 3.0 / 4.0,
                        textHightHeader * 0.6,
                        9,
                        false);

                    GL.AddTextOnLine2D(
                        getDirectionYText(),
                        headerBoxEnd - headerBoxLenght,
                        positionY - higth / 3.0,
                        headerBoxEnd,
                        positionY - higth / 3.0,
                        textHightHeader * 0.6,
                        3,
                        false);
                }
                else
                {
                    drawBox(GL, headerBoxEnd, startBox, true);

                    GL.AddTextOnLine2D(
                        getDirectionXText(),
                        headerBoxEnd,
                        positionY - higth * 3.0 / 4.0,
                        startBox,
                        positionY - higth * 3.0 / 4.0,
                        textHight * 1.1,
                        justificationFlag,
                        false);

                    GL.AddTextOnLine2D(
                        getDirectionYText(),
                        headerBoxEnd,
                        positionY - higth / 4.0,
                        startBox,
                        positionY - higth / 4.0,
                        textHight * 1.1,
                        justificationFlag,
                        false);

                }

            }

        }

        /// <summary>
        /// Base draw methods and the hooks below do nothing and return neutral values; the profile
        /// subclass overrides them.
        /// </summary>
        public virtual Boolean draw(double minHigth)
        {
            return true;
        }
        public virtual Boolean draw(double minHigth, double higthFactor, Boolean drawLine)
        {
            return true;
        }
        public virtual void calcMaxPointLabels()
        { }
        public virtual void calcIndexCountPointLabels()
        { }
        public virtual void clear()
        { }
        public virtual void sortEntrys()
        { }

        public virtual string getDirectionXText()
        {
            return "X ->";
        }

        public virtual string getDirectionYText()
        {
            return "Y ->";
        }

        public virtual double getMinHigth()
        {
            return 0;
        }

        public virtual double getEndOfBox()
        {
            return 0;
        }

        public virtual double getStartOfBox()
        {
            return 0;
        }

        public virtual double getEndOfHeaderBox()
        {
            return 0;
        }
        public virtual void setHigth()
        { }
        #endregion
    }

    /// <summary>
    /// Row that labels the points of one garvotor_profile. It also forwards box limits and sorting
    /// to that profile.
    /// </summary>
    public class garvotor_textRowProfile : garvotor_textRow
    {
        #region variables
            private garvotor_profile profile;
            private Boolean isQPProfile;
            private int groupIndex;
        #endregion

        #region init
            /// <summary>
            /// Creates an empty profile so _PointList can be used right after construction.
            /// </summary>
            public garvotor_textRowProfile()
            {
                profile = new garvotor_profile();
            }
        #endregion

        #region properties
            public garvotor_profile _Profile
            {
                set { profile = value; }
                get { return profile; }
            }

            public Boolean _IsQPProfile
            {
                set { isQPProfile = value; }
                get { return isQPProfile; }
            }

            public int _GroupIndex
            {
                set { groupIndex = value; }
                get { return groupIndex; }
            }
        #endregion

        #region overrides
            public override double getMinHigth()
            {
                return profile._MinHigth;
            }

            public override double getEndOfBox()
            {
                return profile.endOfBox;
            }

            public override double getStartOfBox()
            {
                return profile.startOfBox;
            }

            public override double getEndOfHeaderBox()
            {
                return profile.endOfHeaderBox;
            }

            public override void sortEntrys()
            {
                profile._PointList.Sort();
            }

            public override void clear()
            {
                profile._PointList.Clear();
            }

            /// <summary>
            /// QP rows replace the base direction texts with their own; every other row keeps "X
            /// -&gt;" and "Y -&gt;".
            /// </summary>
            public override string getDirectionXText()
            {
                if (isQPProfile)
                {
                    return "in QP";
                }
                else
                {
                    return base.getDirectionXText();
                }
            }

            public override string getDirectionYText()
            {
                if (isQPProfile)
                {
                    return "in HP";
                }
                else
                {
                    return base.getDirectionYText();
                }
            }
        #endregion

        #region methods
            /// <summary>
            /// The nested initializer puts a cloned point list on the new row's freshly built
            /// profile. No other profile setting is copied, and neither are position Y, height,
            /// header-name text height, label flags, QP flag, group index or box extents, which
            /// keep their defaults.
            /// </summary>
            public garvotor_textRowProfile createCopy()
            {
                return new garvotor_textRowProfile
                {
                    #region textRow properties
                    _InternalName = _InternalName,
                    _Profile = { _PointList = _Profile.cloneObjectList() },
                    _IsUserRow = _IsUserRow,
                    _LineText = _LineText,
                    _LineName = _LineName,
                    _Position = _Position,
                    _TextHight = _TextHight,
                    _TextHightHeader = _TextHightHeader,
                    _LineWidth = _LineWidth
                    #endregion
                };
            }

            /// <summary>
            /// Both labels stand on one vertical line, station below the middle and height above
            /// it. The row height is therefore the widest station text plus the widest height text,
            /// plus 20%. It is then doubled until the stacked header texts (plus 10%) fit. Sum 3.0
            /// gives 3.6; with infoHigth 8 it grows 3.6 → 7.2 → 14.4.
            /// </summary>
            public override void setHigth()
            {
                string stat = "";
                Higth = minHigth;
                double maxLengthStatRow = 0.0;
                double maxLengthHigthRow = 0.0;
                SizeF mySizeStat = new SizeF();
                SizeF mySizeHig = new SizeF();
                foreach (garvotor_profilePoint point in profile._PointList)
                {
                    stat = String.Format(getPrintFormat(), point.station);
                    mySizeStat = GL.MeasureText(_TextHight, stat);
                    stat = String.Format(getPrintFormat(), point.higth);
                    mySizeHig = GL.MeasureText(_TextHight, stat);
                    if (mySizeStat.Width > maxLengthStatRow)
                    {
                        maxLengthStatRow = mySizeStat.Width;
                    }
                    if (mySizeHig.Width > maxLengthHigthRow)
                    {
                        maxLengthHigthRow = mySizeHig.Width;
                    }
                }

                double mySize = (maxLengthStatRow + maxLengthHigthRow) * 1.2;
                Higth = mySize;

                // The gap between labels is the text height measured for the last point's station
                // string.
                _HigthStationText = mySizeStat.Height;

                SizeF mySizeHidInfo = GL.MeasureText(_TextHightHeaderName, _LineName);
                SizeF mySizeHidInfo2 = GL.MeasureText(_TextHightHeader, _LineText);

                double infoHigth = (mySizeHidInfo2.Height + mySizeHidInfo.Height) * 1.1;

                while (infoHigth > Higth)
                {
                    Higth *= 2;
                }
            }

            /// <summary>
            /// Returns false for an empty point list or when labels are off; in the second case the
            /// profile line is still drawn if drawLine is set. setHigth must come before
            /// drawHeader, and drawHeader before drawBox and drawStation, because each step uses
            /// values the one before it produced.
            /// </summary>
            public override Boolean draw(double minHigth, double higthFactor, Boolean drawLine)
            {
                if (profile._PointList.Count == 0)
                {
                    return false;
                }

                if (_DrawLabel)
                {
                    setHigth();
                    // An unplaced non-QP row is put one unit below the rounded minimum height:
                    // 12.6 gives 13 - 1 = 12.
                    if (_PositionY == 0.0 && !isQPProfile)
                    {
                        _PositionY = Math.Round(minHigth, 0) - 1;
                    }

                    Color textColor = Color.Black;
                    if (profile._UseColorAsLabelColor)
                    {
                        textColor = profile._LineColor;
                    }
                    drawHeader(GL, true, isQPProfile, textColor);
                    drawBox(GL, _StartBox, boxLength, isQPProfile);

                    GeoPoint p1 = null;
                    GeoPoint p2 = null;

                    Boolean useDrawLine = drawLine;


                    // Non-QP rows restart spacing from 0. QP rows keep the carried _OldStation and
                    // use their own _DrawLabelLines setting instead of drawLine for connectors.
                    if (!isQPProfile)
                    {
                        _OldStation = 0;
                    }
                    else
                    {
                        useDrawLine = _DrawLabelLines;
                    }

                    // Counts drawn labels so drawStation leaves the first label at its true
                    // station.
                    int i = 0;

                    foreach (garvotor_profilePoint p in profile._PointList)
                    {
                        if (p._DrawLabel)
                        {
                            drawStation(GL, p, p1, p2, higthFactor, _OldStation, useDrawLine, textColor, ref i);
                            _OldStation = p.StationToDraw;
                            i += 1;
                        }
                    }
                }
                string myAssemText = "";
                if (drawLine)
                {
                    // The profile line is drawn after the labels, so it lies on top of them.
                    profile.draw(GL, higthFactor, isQPProfile, out myAssemText);
                }
                if (!_DrawLabel)
                { return false; }
                else
                { return true; }
            }

            /// <summary>
            /// Connector for a shifted label. As called from drawStation, p1.X equals
            /// stationToDraw, so it draws a short vertical from p1.Y to p1.Y + 1 at the drawn
            /// station, then a slanted line from its top to the true point p2.
            /// </summary>
            public void drawKinkedLine(localDisplayList GL, GeoPoint p1, GeoPoint p2, double lineWidth, double stationToDraw)
            {
                GL.AddLine2D(p1.X, p1.Y + 1, p2.X, p2.Y, lineWidth);
                GL.AddLine2D(p1.X, p1.Y + 1, stationToDraw, p1.Y + 0.5, lineWidth);
                GL.AddLine2D(stationToDraw, p1.Y, stationToDraw, p1.Y + 0.5, lineWidth);
            }

            /// <summary>
            /// Builds clusters of points that were pushed right of their real station, then sorts
            /// each cluster's references with garvotor_refPointComparer. It turns labels off from
            /// the end of each sorted cluster until at most _MaxShiftedPointLabelCount remain, and
            /// recomputes the box length from the labels that are left.
            /// </summary>
            public override void calcMaxPointLabels()
            {
                if (profile._PointList.Count > 0)
                {
                    profile.calcPointAngles();
                    double oldStat = _OldStation;
                    foreach (garvotor_profilePoint p in profile._PointList)
                    {
                        #region detect clusters and save referenced points ordered by kinkAngle
                        groupStation(p, oldStat);
                        oldStat = p.StationToDraw;
                        #endregion
                    }
                    garvotor_refPointComparer refPointComparer = new garvotor_refPointComparer();
                    foreach (garvotor_poitGroup pointGroup in profile._PointGroupList)
                    {
                        pointGroup._ReferencedPointList.Sort(refPointComparer);
                    }
                    foreach (garvotor_poitGroup pointGroup in profile._PointGroupList)
                    {
                        while (pointGroup._ReferencedPointList.Count > profile._MaxShiftedPointLabelCount)
                        {
                            profile.getPointByGuid(pointGroup._ReferencedPointList[pointGroup._ReferencedPointList.Count - 1]._Ref_Id)._DrawLabel = false;
                            pointGroup._ReferencedPointList.RemoveAt((pointGroup._ReferencedPointList.Count - 1));
                        }
                    }
                    calcBoxLengthByLabeledPoints();
                }
            }

            /// <summary>
            /// Labels every Nth point, starting at index 0. With N = 3 and 7 points, indices 0, 3
            /// and 6 are labelled. N = 0 is treated as 1, which labels every point and keeps
            /// counter from getting stuck at 0.
            /// </summary>
            public override void calcIndexCountPointLabels()
            {
                if (profile._PointList.Count > 0)
                {
                    #region check zero entry
                    if (profile._IndexCountPointLabeled == 0)
                    {
                        profile._IndexCountPointLabeled = 1;
                    }
                    #endregion

                    int counter = 0;

                    for (int i = 0; i < profile._PointList.Count; i++)
                    {
                        profile._PointList[i]._DrawLabel = false;
                        if(i == counter)
                        {
                            profile._PointList[i]._DrawLabel = true;
                            counter = i + profile._IndexCountPointLabeled;
                        }
                    }
                    calcBoxLengthByLabeledPoints();
                }
            }

            /// <summary>
            /// Runs the same left-to-right shifting as drawing to find the last drawn station, then
            /// ends the box one spacing past it. Unlabelled points with kink angle 360 also stretch
            /// the box to their station. The large negative start value lets any real station win.
            /// Last drawn station 50 with spacing 2 gives boxLength 52.
            /// </summary>
            private void calcBoxLengthByLabeledPoints()
            {
                double oldStat = _OldStation;

                double valueForVertikalAngles = -999999999999.0;

                foreach (garvotor_profilePoint p in profile._PointList)
                {
                    if (p._DrawLabel)
                    {
                        moveStation(p, oldStat);
                        oldStat = p.StationToDraw;
                    }
                    else if (p._KinkAngle == 360)
                    {
                        valueForVertikalAngles = p.station;
                    }
                }
                if (oldStat > valueForVertikalAngles)
                {
                    boxLength = oldStat + _HigthStationText;
                }
                else
                {
                    boxLength = valueForVertikalAngles + _HigthStationText;
                }

            }


            /// <summary>
            /// Pushes the drawn station right until it lies at least _HigthStationText past the
            /// previous one. With previous 10.0, spacing 0.8 and the point at 10.5, it is drawn at
            /// 10.8. Unlike drawStation, this also shifts the first point.
            /// </summary>
            private void moveStation(garvotor_profilePoint p, double oldStat)
            {
                p.StationToDraw = p._Coord.X;
                if ((p.StationToDraw - oldStat) < _HigthStationText)
                {
                    p.StationToDraw = oldStat + _HigthStationText;
                }
            }

            /// <summary>
            /// A point left at its real station opens a new cluster. The current cluster is saved
            /// only if it has more than one member. Shifted points join the current cluster, and
            /// the last point closes it. With spacing 0.8 and stations 2, 5, 5.2, 5.4, 20: clusters
            /// [2] and [5] open; 5.2 and 5.4 are shifted to 5.8 and 6.6 and join [5]; 20 saves [5,
            /// 5.2, 5.4]; the final [20] is dropped.
            /// </summary>
            private void groupStation(garvotor_profilePoint p, double oldStat)
            {
                moveStation(p, oldStat);

                // Abs of a difference is never negative, so this is true only when the point was
                // not moved at all.
                if (Math.Abs(p.StationToDraw - p.station) <= 0)
                {
                    #region only for the first entry
                    if (profile._CurrentPointGroup._ReferencedPointList.Count > 1)
                    {
                        profile._PointGroupList.Add(profile._CurrentPointGroup);
                    }
                    if (profile._CurrentPointGroup._ReferencedPointList.Count > 0)
                    {
                        profile._CurrentPointGroup = new garvotor_poitGroup();
                    }
                    #endregion
                    if (profile._CurrentPointGroup._ReferencedPointList.Count == 0)
                    {
                        profile._CurrentPointGroup._ReferencedPointList.Add(new garvotor_refPoint(p._Punkt_Id, p._KinkAngle));
                    }
                }
                else
                {
                    profile._CurrentPointGroup._ReferencedPointList.Add(new garvotor_refPoint(p._Punkt_Id, p._KinkAngle));
                }

                if (p == profile._PointList[profile._PointList.Count - 1])
                {
                    #region only for last
                    if (profile._CurrentPointGroup._ReferencedPointList.Count > 1)
                    {
                        profile._PointGroupList.Add(profile._CurrentPointGroup);
                    }
                    if (profile._CurrentPointGroup._ReferencedPointList.Count > 0)
                    {
                        profile._CurrentPointGroup = new garvotor_poitGroup();
                    }
                    #endregion
                }
            }

            /// <summary>
            /// The first label (counter 0) stays at its real X, and later ones keep the minimum
            /// spacing. p1 is anchored at the common base start level. p1 and p2 are value
            /// parameters built here, so the caller's variables stay null, and counter is read but
            /// not changed.
            /// </summary>
            private void drawStation(localDisplayList GL, garvotor_profilePoint p, GeoPoint p1, GeoPoint p2, double higthFactor, double oldStat, Boolean drawLine, Color textColor, ref int counter)
            {

                p.StationToDraw = p._Coord.X;
                if (counter > 0)
                {
                    if ((p.StationToDraw - oldStat) < _HigthStationText)
                    {
                        p.StationToDraw = oldStat + _HigthStationText;
                    }
                }

                p1 = new GeoPoint();
                p1.X = p.StationToDraw;
                p1.Y = (AllProfiles._Instance._BaseStartLevel);

                if (drawLine)
                {
                    Pen myPen = new Pen(textColor);

                    if (_IsConnectionLineDashed)
                    {
                        myPen.DashStyle = DashStyle.Dash;
                    }

                    p2 = new GeoPoint();
                    p2.X = p.station;

                    // With a height factor other than 1, heights are stretched around the point's
                    // base height: Y 105, base 100 and factor 2 give 110.
                    if (higthFactor == 1)
                    {
                        p2.Y = (p._Coord.Y);
                    }
                    else
                    {
                        p2.Y = ((p._Coord.Y - p.BaseHigth) * higthFactor + p.BaseHigth);
                    }

                    Brush dotBrush = new SolidBrush(textColor);
                    GL.AddPenBrush(myPen, dotBrush);


                    // Shifts under 0.01 get a straight connector; larger ones use the kinked line.
                    if (Math.Abs(p.StationToDraw - p.station) < 0.01)
                    {
                        GL.AddLine2D(p1, p2, _LineWidth);
                    }
                    else
                    {
                        drawKinkedLine(GL, p1, p2, _LineWidth, p.StationToDraw);
                    }

                }

                GL.AddColorDef(textColor, textColor);
                // Draws a vertical tick through the whole row at the drawn station. The X value is
                // written along it from the bottom to the middle, and the Y value from the middle
                // to the top.
                GL.AddLine2D(p1.X, _PositionY - Higth, p1.X, _PositionY, 0.05);

                GL.AddTextOnLine2D(
                    String.Format(getPrintFormat(), p._Coord.X),
                    p.StationToDraw,
                    textY_Bottom,
                    p.StationToDraw,
                    textY_Middel, _TextHight, 0, 
                    3, false);

                GL.AddTextOnLine2D(
                    String.Format(getPrintFormat(), p._Coord.Y),
                    p.StationToDraw,
                    textY_Middel,
                    p.StationToDraw,
                    _PositionY, _TextHight, 0, 
                    3, false);
            }

            /// <summary>
            /// Overloads without baseHigth use the minHigth field. The base height only matters for
            /// the scaling in drawStation.
            /// </summary>
            public void addStation(double station, double val)
            {
                addStation(station, val, minHigth);
            }

            public void addStation(double station, double val, double baseHigth)
            {
                garvotor_profilePoint myPoint = new garvotor_profilePoint(station, val, baseHigth);
                profile._PointList.Add(myPoint);
            }

            public void addStation(double station, double val, Boolean drawLabel)
            {
                addStation(station, val, minHigth, drawLabel);
            }

            /// <summary>
            /// Adds a point with its label flag preset, which calcIndexCountPointLabels later
            /// overwrites if it runs.
            /// </summary>
            public void addStation(double station, double val, double baseHigth, Boolean drawLabel)
            {
                garvotor_profilePoint myPoint = new garvotor_profilePoint(station, val, baseHigth);
                myPoint._DrawLabel = drawLabel;
                profile._PointList.Add(myPoint);
            }
        #endregion
    }
}
