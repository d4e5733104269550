/*
 * Lays out and draws a stack of text rows (profiles, values at stations, texts at and between
 * stations) into one shared display list, with an optional frame and caption. Callers reset it
 * with IniData or ClearAllRows, fill rowList through the add methods (which hand back the new row
 * or its profile by ref), assign _GL, and then call draw. draw measures all rows first, groups QP
 * profiles that share a positive group index, and derives one common box start, box end, header
 * end and header length. It then writes these values to every row and draws the rows downward from
 * startLevel, lowering it by each drawn row's height.
 */
using GeometrieManager;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;

namespace ELRILIN
{
    public class AllProfiles
    {
        /// <summary>
        /// Single shared instance, created on first access to _Instance.
        /// </summary>
        static AllProfiles instance;

        /// <summary>
        /// Display list used for all text measurement and drawing; it must be assigned before
        /// getBoxDistance or draw, and draw hands it to every row and group.
        /// </summary>
        localDisplayList GL;

        /// <summary>
        /// Level of the top row, copied from startLevel in draw before the rows lower startLevel;
        /// the frame, "u" label and caption hang from it.
        /// </summary>
        double baseStartLevel = 0;
        string caption = "";
        /// <summary>
        /// 99999999 means "not set": draw then derives the level from the rows' minimum heights.
        /// </summary>
        double startLevel = 99999999;
        /// <summary>
        /// Only ever lowered by draw; it returns to its sentinel only in ClearAllRows.
        /// </summary>
        double endOfHeaderBox = 99999999;
        /// <summary>
        /// Left edge of the drawing box, reset at the start of each draw and lowered to the
        /// leftmost row start.
        /// </summary>
        double startOfBox = 9999999;
        /// <summary>
        /// Scale denominator used by toWorld; ClearAllRows resets it to 100.
        /// </summary>
        double massStab = 100;

        List<garvotor_textRow> rowList = new List<garvotor_textRow>();
        /// <summary>
        /// Rebuilt from rowList on every draw; holds one group per distinct positive group index of
        /// QP profiles.
        /// </summary>
        List<garvotor_textRowProfileGroup> rowGroupList = new List<garvotor_textRowProfileGroup>();

        public AllProfiles()
        {

        }

        public static AllProfiles _Instance
        {
            get { if (instance == null) { instance = new AllProfiles(); } return instance; }
        }

        public string _Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public double _BaseStartLevel
        {
            get { return baseStartLevel; }
            set { baseStartLevel = value; }
        }

        public double _StartLevel
        {
            get { return startLevel; }
            set { startLevel = value; }
        }

        public localDisplayList _GL
        {
            get { return GL; }
            set { GL = value; }
        }

        public List<garvotor_textRow> _RowList
        {
            get { return rowList; }
            set { rowList = value; }
        }

        public List<garvotor_textRowProfileGroup> _RowGroupList
        {
            get { return rowGroupList; }
            set { rowGroupList = value; }
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift rows that are still to be checked.
        /// </summary>
        public void clearUserRows()
        {
            for (int i = rowList.Count - 1; i > -1; i--)
            {
                if (rowList[i]._IsUserRow)
                {
                    rowList.RemoveAt(i);
                }
            }
        }

        public void addTextRowToList(garvotor_textRow tR)
        {
            rowList.Add(tR);
        }

        /// <summary>
        /// Orders rows with their default comparer, so the row type must provide one.
        /// </summary>
        public void sortRowList()
        {
            rowList.Sort();
        }

        public void addProfile(string lineText, Color lineColor, double lineWidth, ref garvotor_profile prof)
        {
            addProfile(lineText, "", lineColor, lineWidth, ref prof);
        }

        /// <summary>
        /// Creates the profile row and hands its inner profile back through prof, so the caller
        /// fills in points on the object that is already in rowList.
        /// </summary>
        public void addProfile(string lineText, string lineName, Color lineColor, double lineWidth, ref garvotor_profile prof)
        {
            garvotor_textRowProfile tRp = new garvotor_textRowProfile();
            prof = tRp._Profile;
            tRp._Profile._LineColor = lineColor;
            tRp._LineText = lineText;
            tRp._LineName = lineName;
            tRp._LineWidth = lineWidth;
            rowList.Add(tRp);
        }

        /// <summary>
        /// Like the other add methods, this replaces whatever tVs held with a new row that is
        /// already appended to rowList.
        /// </summary>
        public void addValuList(string lineText, ref garvotor_textRowValueAtStat tVs)
        {
            tVs = new garvotor_textRowValueAtStat();
            tVs._LineText = lineText;
            rowList.Add(tVs);
        }

        public void addObjectList(string lineText, ref garvotor_textRowTextAtStat tpO)
        {
            tpO = new garvotor_textRowTextAtStat();
            tpO._LineText = lineText;
            rowList.Add(tpO);
        }

        public void addSegmentList(string lineText, ref garvotor_textRowTextbetweenStations tBs)
        {
            tBs = new garvotor_textRowTextbetweenStations();
            tBs._LineText = lineText;
            rowList.Add(tBs);
        }

        /// <summary>
        /// ClearAllRows sets massStab back to 100, so the new scale must be stored after it, not
        /// before.
        /// </summary>
        public void IniData(double extMassstab)
        {
            ClearAllRows();
            massStab = extMassstab;
        }

        /// <summary>
        /// Each row is cleared before the list is emptied; all layout values go back to their
        /// sentinels, so the next draw recomputes startLevel.
        /// </summary>
        public void ClearAllRows()
        {
            foreach (garvotor_textRow r in rowList)
            {
                r.clear();
            }

            rowList.Clear();

            baseStartLevel = 0;
            startLevel = 99999999;
            endOfHeaderBox = 99999999;
            startOfBox = 9999999;
            massStab = 100;
        }

        /// <summary>
        /// Example: with massStab 100, a value of 5 becomes 5 * 100 / 1000 = 0.5.
        /// </summary>
        public double toWorld(double val)
        {
            return (val * massStab) / 1000;
        }

        /// <summary>
        /// Exact type check, so subclasses of garvotor_textRowProfile are not counted here, unlike
        /// the "is" checks in groupProfile.
        /// </summary>
        public bool _isQPProfile(garvotor_textRow r)
        {
            if (r.GetType() == typeof(garvotor_textRowProfile))
            {
                if (((garvotor_textRowProfile)r)._IsQPProfile)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uses "is", so subclasses also count. Profiles with group index 0 or below stay
        /// ungrouped; otherwise the profile joins the first group with the same index, and a new
        /// group is created if none exists.
        /// </summary>
        void groupProfile(garvotor_textRow r)
        {
            if (r is garvotor_textRowProfile)
            {
                garvotor_textRowProfile Tpr = (garvotor_textRowProfile)r;

                if (Tpr._IsQPProfile)
                {
                    if (Tpr._GroupIndex > 0)
                    {
                        bool foundGroup = false;
                        foreach (garvotor_textRowProfileGroup iPG in rowGroupList)
                        {
                            if (iPG._GroupIndex == Tpr._GroupIndex)
                            {
                                foundGroup = true;
                                iPG._ProfileList.Add(Tpr);
                                break;
                            }
                        }

                        if (!foundGroup)
                        {
                            garvotor_textRowProfileGroup nG = new garvotor_textRowProfileGroup(Tpr._GroupIndex);
                            nG._ProfileList.Add(Tpr);
                            rowGroupList.Add(nG);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lookup only, with no creation; returns null for non-profiles, non-QP profiles, group
        /// index 0 or below, or an index that has no group yet.
        /// </summary>
        garvotor_textRowProfileGroup getProfileGroup(garvotor_textRow r)
        {
            if (r is garvotor_textRowProfile)
            {
                garvotor_textRowProfile Tpr = (garvotor_textRowProfile)r;

                if (Tpr._IsQPProfile)
                {
                    if (Tpr._GroupIndex > 0)
                    {
                        foreach (garvotor_textRowProfileGroup iPG in rowGroupList)
                        {
                            if (iPG._GroupIndex == Tpr._GroupIndex)
                            {
                                return iPG;
                            }
                        }
                    }

                }
            }

            return null;
        }

        /// <summary>
        /// Horizontal gap between the header and the box: the widest X- or Y-direction text of any
        /// QP row, measured at 1.3 times its text height.
        /// </summary>
        public double getBoxDistance()
        {
            double rDouble = 0;

            foreach (garvotor_textRow r in rowList)
            {
                if (_isQPProfile(r))
                {
                    SizeF size = GL.MeasureText(r._TextHight * 1.3, r.getDirectionXText());
                    SizeF sizeH = GL.MeasureText(r._TextHight * 1.3, r.getDirectionYText());

                    if (size.Width > rDouble)
                    {
                        rDouble = size.Width;
                    }

                    if (sizeH.Width > rDouble)
                    {
                        rDouble = sizeH.Width;
                    }

                }
            }

            // Falls back to 1 so the header is always kept at least one unit away from the box.
            if(rDouble == 0)
            {
                rDouble = 1;
            }

            return rDouble;
        }

        /// <summary>
        /// Largest text height of all rows times 1.2, e.g. 0.25 gives 0.3; an empty list gives 0.
        /// </summary>
        double getStationTextMaxOffset()
        {
            double maxOffsetTextSize = 0;

            foreach (garvotor_textRow r in rowList)
            {
                if (maxOffsetTextSize < r._TextHight)
                {
                    maxOffsetTextSize = r._TextHight;
                }
            }

            return maxOffsetTextSize * 1.2;
        }

        /// <summary>
        /// Makes three passes: measure and collect layout limits, push the shared limits into the
        /// rows, then draw the rows, frame and caption. message is set only when the call stops for
        /// lack of a profile.
        /// </summary>
        public void draw(out string message, bool breakWihoutProfile, double higthFactor, bool drawLine)
        {
            message = "";
            // Start far below any real value so the first row's value wins the maximum.
            double boxLength = -999999999;
            double headerBoxLenght = -999999999;
            double maxPointlabel = -999999999;

            bool profileExist = false;
            double tempDouble = 0;
            bool extendendLayoutData = false;
            
            double maxOffsetTextSize = getStationTextMaxOffset();
            startOfBox = 9999999;

            // startLevel is lowered by every drawn row further down, so a second draw without
            // ClearAllRows or a new _StartLevel starts from the lowered level.
            if (startLevel == 99999999)
            {
                foreach (garvotor_textRow r in rowList)
                {
                    tempDouble = r.getMinHigth();
                    if (startLevel > tempDouble)
                    {
                        // Compared with the raw minimum but stored rounded minus one, e.g. a
                        // minimum of 412.4 gives 411.
                        startLevel = Math.Round(tempDouble, 0) - 1;
                    }
                }
            }

            // Finds whether any QP profile exists (this switches on the frame and marker) and the
            // highest profile point, in exaggerated height.
            foreach (garvotor_textRow r in rowList)
            {
                if (_isQPProfile(r))
                {
                    extendendLayoutData = true;
                }

                if (r is garvotor_textRowProfile)
                {
                    foreach (garvotor_profilePoint p in ((garvotor_textRowProfile)r)._Profile._PointList)
                    {
                        double hval = 0;
                        if(higthFactor == 1)
                        {
                            hval = p._Coord.Y;
                        }
                        else
                        {
                            // Vertical exaggeration about each point's base height, e.g. Y 105,
                            // base 100, factor 2 gives 110.
                            hval = ((p._Coord.Y - p.BaseHigth) * higthFactor) + p.BaseHigth;
                        }

                        if (hval > maxPointlabel)
                        {
                            maxPointlabel = hval;
                        }
                    }
                }
            }

            // The top frame line sits one unit above the highest point.
            maxPointlabel = maxPointlabel+ 1;

            baseStartLevel = startLevel;

            //Box
            double boxdistance = getBoxDistance();
            
            // Groups are rebuilt from scratch, and every row gets the display list first, because
            // later measurements need it.
            rowGroupList.Clear();
            foreach (garvotor_textRow r in rowList)
            {
                r.GL = GL;
                groupProfile(r);
            }

            // Layout pass: ungrouped rows add their own limits, while each group contributes once
            // for all its members.
            foreach (garvotor_textRow r in rowList)
            {
                garvotor_textRowProfileGroup profG = getProfileGroup(r);
                
                if(profG == null)
                {
                    if (startOfBox > r.getStartOfBox())
                    {
                        // The box start is pulled left by the station text offset so station texts
                        // fit inside the box.
                        startOfBox = r.getStartOfBox() - maxOffsetTextSize;
                    }

                    r._BoxLength = r.getEndOfBox();
                    
                    // Only QP profiles compute their height and point labels here; auto point
                    // labels choose the maximum-label variant.
                    if (_isQPProfile(r))
                    {
                        r.setHigth();

                        if (r is garvotor_textRowProfile)
                        {
                            if (((garvotor_textRowProfile)(r))._Profile._AutoPointLabel)
                            {
                                r.calcMaxPointLabels();
                            }
                            else
                            {
                                r.calcIndexCountPointLabels();
                            }
                        }
                    }

                    double maxOffsetStationSize = 0;

                    if (_isQPProfile(r))
                    {
                        maxOffsetStationSize = r._HigthStationText;
                    }

                    if (endOfHeaderBox > r.getEndOfHeaderBox())
                    {
                        endOfHeaderBox = r.getEndOfHeaderBox();
                    }

                    // Keeps the header clear of the box. Example: box start 10, station text 0.5,
                    // gap 2 gives a header end of at most 7.5.
                    if(endOfHeaderBox > startOfBox - maxOffsetStationSize - boxdistance)
                    {
                        endOfHeaderBox = startOfBox - maxOffsetStationSize - boxdistance;
                    }

                    if (r is garvotor_textRowProfile)
                    {
                        profileExist = true;
                    }

                    tempDouble = r.getHeaderboxLength();
                    
                    if (headerBoxLenght < tempDouble)
                    {
                        headerBoxLenght = tempDouble;
                    }
                    
                    tempDouble = r._BoxLength;

                    if (boxLength < tempDouble)
                    {
                        boxLength = tempDouble;
                    }
                }
                else
                {
                    // _IsCalculated stops later members of the same group from adding the group's
                    // limits again.
                    if (!profG._IsCalculated)
                    {
                        profG.GL = GL;

                        tempDouble = profG.getStartOfBox();
                        
                        if (startOfBox > tempDouble)
                        {
                            startOfBox = tempDouble;
                        }

                        // A box length already set on the group is kept; only 0 triggers the
                        // calculation.
                        if (profG._BoxLength == 0)
                        {
                            profG._BoxLength = profG.getEndOfBox();
                        }

                        profG.setHigth();

                        // The first member's auto-label setting decides for the whole group.
                        if (profG._ProfileList[0]._Profile._AutoPointLabel)
                        {
                            profG.calcMaxPointLabels();
                        }
                        else
                        {
                            profG.calcIndexCountPointLabels();
                        }

                        double maxOffsetStationSize = profG._HigthStationText;

                        tempDouble = profG.getEndOfHeaderBox();

                        if (endOfHeaderBox > tempDouble)
                        {
                            endOfHeaderBox = tempDouble;
                        }

                        if (endOfHeaderBox > startOfBox - maxOffsetStationSize - boxdistance)
                        {
                            endOfHeaderBox = startOfBox - maxOffsetStationSize - boxdistance;
                        }

                        profileExist = true;

                        tempDouble = profG.getHeaderboxLength();
                        
                        if (headerBoxLenght < tempDouble)
                        {
                            headerBoxLenght = tempDouble;
                        }

                        tempDouble = profG._BoxLength;
                        
                        if (boxLength < tempDouble)
                        {
                            boxLength = tempDouble;
                        }

                        profG._IsCalculated = true;

                    }
                }
            }

            // Stops before anything is drawn, so the display list stays untouched.
            if (breakWihoutProfile && !profileExist)
            {
                message = "No profile found!";
                return;
            }

            foreach(garvotor_textRowProfileGroup iG in rowGroupList)
            {
                iG._IsCalculated = false;
            }

            // Level before any row is drawn, used as the lower end of the dashed zero line.
            double levelAtStart = startLevel;

            if (extendendLayoutData)
            {
                // rowList[0] exists here, because extendendLayoutData is only set while looping
                // over rows.
                startOfBox = startOfBox - rowList[0]._HigthStationText;

                // Dashed grey line at x = 0, drawn only when the box starts left of zero and has a
                // positive length.
                if ((0 > startOfBox) && (0 < boxLength))
                {
                    Pen p = new Pen(Color.Gray);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    Brush b = new SolidBrush(Color.Gray);
                    GL.AddPenBrush(p, b);
                    GL.AddLine2D(0, maxPointlabel, 0, levelAtStart, 0.05);
                }
            }

            GL.AddColorDef(Color.Black, Color.Black);

            // Every row gets the same box and header limits, so all rows line up; each row or
            // group is drawn at the current startLevel.
            foreach(garvotor_textRow r in rowList)
            {
                r._PositionY = startLevel;
                r._BoxLength = boxLength;
                r._HeaderBoxLenght = headerBoxLenght;
                r._HeaderBoxEnd = endOfHeaderBox;
                r._StartBox = startOfBox;

                garvotor_textRowProfileGroup iG = getProfileGroup(r);

                if (iG == null)
                {
                    if (r is garvotor_textRowProfile)
                    {
                        // startLevel drops only when the row reports that it drew something, so
                        // empty rows take no space.
                        if (r.draw(0, higthFactor, drawLine))
                        {
                            startLevel -= r.Higth;
                        }
                    }
                    else if (r.draw(0))
                    {
                        startLevel -= r.Higth;
                    }
                }
                else
                {
                    // _IsDrawn makes the group draw once, at the position of its first member.
                    if (!iG._IsDrawn)
                    {
                        if (iG.draw(0, higthFactor, drawLine))
                        {
                            startLevel -= iG._Higth;
                        }

                        iG._IsDrawn = true;
                    }
                }
            }
            
            // Frame around the profile area, from the box start to boxLength and from
            // baseStartLevel up to the top point level.
            if (extendendLayoutData)
            {
                GL.AddColorDef(Color.Black, Color.Black);
                GL.AddLineWidth(0.05);

                var line1 = GL.AddLine2D(startOfBox, baseStartLevel, startOfBox, maxPointlabel);
                GL.AddLine2D(startOfBox, maxPointlabel, boxLength, maxPointlabel);
                GL.AddLine2D(boxLength, maxPointlabel, boxLength, baseStartLevel);
                GL.AddLine2D(boxLength, baseStartLevel, startOfBox, baseStartLevel);

                // "u" and the base level in metres are right-aligned against the header end, just
                // above the base level.
                SizeF sizeU = GL.MeasureText(0.3, "u");
                GL.AddText2D("u", endOfHeaderBox - sizeU.Width, baseStartLevel + 0.8, 0.3);
                GL.AddText2D(string.Format("{0}", baseStartLevel) + "m", endOfHeaderBox - sizeU.Width, baseStartLevel + 0.5, 0.3);


                // Thin angled mark in the box's lower-left corner; the border and fill mode set
                // next makes the closed triangle a filled arrowhead.
                GL.AddLineWidth(0.01);
                var line2 = GL.AddLine2D(startOfBox + 0.05, baseStartLevel + 0.65, startOfBox + 0.3, baseStartLevel + 0.65);
                var line3 = GL.AddLine2D(startOfBox + 0.3, baseStartLevel + 0.65, startOfBox + 0.3, baseStartLevel + 0.1);
                GL.AddBorderFillModes(true, true);

                GeometrieManager.GeoObjectPolyline pL = new GeometrieManager.GeoObjectPolyline();
                GeometrieManager.GeoPoint p1 = pL.AddPoint(startOfBox + 0.25, baseStartLevel + 0.15);
                GeometrieManager.GeoPoint p2 = pL.AddPoint(startOfBox + 0.30, baseStartLevel + 0.05);
                GeometrieManager.GeoPoint p3 = pL.AddPoint(startOfBox + 0.35, baseStartLevel + 0.15);
                bool bb1 = pL.Close();

                GL.AddPolyline2D(pL);
            }

            if(caption != "")
            {
                if (extendendLayoutData)
                {
                    SizeF sizeC = GL.MeasureText(1.5, caption);

                    GL.AddColorDef(Color.Black, Color.Black);
                    GL.AddLineWidth(0.05);
                    // The caption frame starts at the header's left edge (header end minus header
                    // length) and rises by the caption height above the top point level.
                    var line1 = GL.AddLine2D(rowList[0]._HeaderBoxEnd - rowList[0]._HeaderBoxLenght, baseStartLevel, rowList[0]._HeaderBoxEnd - rowList[0]._HeaderBoxLenght, maxPointlabel + sizeC.Height);
                    GL.AddLine2D(rowList[0]._HeaderBoxEnd - rowList[0]._HeaderBoxLenght, maxPointlabel + sizeC.Height, boxLength, maxPointlabel + sizeC.Height);
                    GL.AddLine2D(boxLength, maxPointlabel + sizeC.Height, boxLength, baseStartLevel);
                    var line2 = GL.AddLine2D(boxLength, baseStartLevel, rowList[0]._HeaderBoxEnd - rowList[0]._HeaderBoxLenght, baseStartLevel);

                }

                // Guards the rowList[0] access when captions are used without any rows.
                if (rowList.Count > 0)
                {
                    GL.AddTextOnLine2D(caption, rowList[0]._HeaderBoxEnd- rowList[0]._HeaderBoxLenght, maxPointlabel, boxLength, maxPointlabel, 1.5, 2, false);
                }
            }
        }
    }
}
