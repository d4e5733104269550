using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Windows;


namespace BELVOLIO.Fachkonzept
{
    /// <summary>
    /// Zusammenfassung für Konstruktion.
    /// </summary>
    public class Konstruktion
    {
        /// <summary>
        /// Form that supplies horizon tables through createFilteredSortedDataTable, the macro
        /// recording and playback state, the selected station and horizon IDs, and drawGraphics for
        /// previews; it is set once in the constructor and dereferenced by most constructions, so
        /// it must not be null.
        /// </summary>
        private BELVOLIO.Visualisierung.easyQP mainForm;
        /// <summary>
        /// Reset to false at the start of each parallel-offset helper and set to true there when
        /// the line is vertical; the mirror branch of constructNewHorizon also sets it when a joint
        /// angle is exactly 90 or 270 degrees, without resetting it first.
        /// </summary>
        private bool isInvalidTan;
        /// <summary>
        /// Slope angle in degrees of the last line given to an offset helper:
        /// constructParallelRisingPointsPar stores 0 to 90, constructParallelRisingPointsZ can
        /// store a negative angle because it keeps the sign of deltaX.
        /// </summary>
        private double degree;
        private PointF lastIntersectionPoint = new PointF(0, 0);
        private ArrayList intersectPoints = new ArrayList();

        public Konstruktion(BELVOLIO.Visualisierung.easyQP mainForm)
        {
            this.mainForm = mainForm;
        }
        /// <summary>
        /// constructNewPoint
        /// </summary>
        /// <param name="constIdent"></param>
        /// <param name="referenceObjects"></param>
        /// <param name="constructionObjects"></param>
        /// <returns></returns>
        public PointF constructNewPoint(string constIdent, Hashtable referenceObjects, Hashtable constructionObjects, bool drawPreview)
        {
            #region Variables
            // Works out one construction point for constIdent. referenceObjects holds PointF
            // references under the origin key, the Sourcehorizon key and "ref1" to "ref4", plus a
            // "horizonID" string; constructionObjects holds entered values under "x", "x2",
            // "Abstand_2", "leftright_2" and several Constants keys. Every key a case reads must
            // be present, because a missing Hashtable entry comes back null and the following
            // ToString call or unboxing cast throws. nearestDistance only receives the out value
            // of GetNearestPoint in the horizontal-bisectrice case.
            double nearestDistance = 0;
            // Points handed to getPreviewPoints; index 0 is normally the constructed point, and
            // getPreviewPoints reads the other indices by position, so the order of Add calls in
            // each case must match that identifier's layout there. The intersect case also adds
            // GeoLine objects after its points.
            System.Collections.ArrayList previewList = new System.Collections.ArrayList();
            // Scratch arrays filled by the helpers: returnPoints holds the two ends of a rising
            // line, paralPoints its offset copy, and straightPoints the second rising line of the
            // double-rising intersect.
            System.Drawing.PointF[] returnPoints = new PointF[0];
            System.Drawing.PointF[] straightPoints = new PointF[0];
            System.Drawing.PointF[] paralPoints = new PointF[0];
            GeometrieManager.GeoTool g = GeometrieManager.GeoTool.Get();
            #endregion

            // Each case returns from inside the switch; an identifier without a case falls to
            // default and yields (0, 0), not the (8888, 8888) no-result value.
            switch (constIdent)
            {
                case Constants.StringConstPoint:
                    {
                        #region Point
                        // Point: the "x" entry becomes X and the Height entry becomes Y, both
                        // parsed with the current culture's number format; no reference object is
                        // read.
                        PointF newPoint = new PointF(float.Parse(constructionObjects["x"].ToString()), float.Parse(constructionObjects[Constants.StringConstHeight].ToString()));
                        System.Drawing.PointF[] pointArray = new System.Drawing.PointF[] { newPoint };
                        previewList.Add(newPoint);

                        if (drawPreview)
                        {
                            getPreviewPoints(Constants.StringConstPoint, previewList);
                        }

                        // pointArray holds only newPoint, so the parsed point is returned
                        // unrounded.
                        return pointArray[0];
                        #endregion
                    }

                case Constants.StringConstRefpoint:
                    {
                        #region Reference Point
                        // Reference point: hands back the origin reference unchanged, with no
                        // rounding and no preview.
                        PointF refP = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        return (new System.Drawing.PointF[] { refP })[0];
                        #endregion
                    }

                case Constants.StringConstRight:
                    {
                        #region Right
                        // Right: steps from the origin by x along X, then puts the result at the
                        // height entry on that new X.
                        PointF issPoint = (PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];

                        double zSpW = double.Parse(constructionObjects["x"].ToString());
                        double ySpW = double.Parse(constructionObjects[Constants.StringConstHeight].ToString());

                        // With the reference choice Right the height is relative to the origin's
                        // Y, otherwise it is an absolute Y. Example: origin (10, 2), x 5, height
                        // -1.5 relative gives ySpW 0.5.
                        if (constructionObjects[Constants.StringConstReferencepoint].ToString() == Constants.StringConstRight)
                        {
                            ySpW = (double)issPoint.Y + ySpW;
                        }

                        PointF fpNeu, fpNeuSchnitt;

                        // fpNeu is the foot point on the origin's Y and fpNeuSchnitt the final
                        // point on the same X; with the example above, fpNeu is (15, 2) and the
                        // result (15, 0.5).
                        fpNeu = new PointF((float)Math.Round(issPoint.X + zSpW, 3), (float)Math.Round((double)issPoint.Y, 3));
                        fpNeuSchnitt = new PointF((float)Math.Round((double)fpNeu.X, 3), (float)Math.Round(ySpW, 3));

                        if (drawPreview)
                        {
                            // Order is result, origin, foot point; the Right layout draws
                            // origin-to-foot and foot-to-result from indices 1 and 2.
                            previewList.Add(fpNeuSchnitt);
                            previewList.Add(issPoint);
                            previewList.Add(fpNeu);

                            getPreviewPoints(Constants.StringConstRight, previewList);
                        }

                        return new PointF((float)Math.Round((double)fpNeuSchnitt.X, 3), (float)Math.Round((double)fpNeuSchnitt.Y, 3));
                        #endregion
                    }

                case Constants.StringConstReference:
                    {
                        #region Reference
                        DataTable dt = new DataTable();
                        // A missing or zero x means no horizontal offset, in which case the
                        // vertical search line is nudged by 0.001 instead of moved. The
                        // empty-string test comes first, so Double.Parse never sees an empty
                        // value.
                        bool addReference = true;
                        if (constructionObjects["x"].ToString() == "" || Double.Parse(constructionObjects["x"].ToString()) == 0)
                        {
                            addReference = false;
                        }
                        double hPreferenceDist = addReference ? Double.Parse(constructionObjects["x"].ToString()) : 0;
                        // Starts as the no-result value and stays so when horizonID is empty or no
                        // horizon segment meets the search line.
                        PointF neuPunktRef = new PointF(8888, 8888);
                        System.Drawing.PointF referencePoint = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];

                        // refPX is the X of a vertical search line reaching from 100 above to 100
                        // below the origin's Y.
                        double refPX = referencePoint.X;
                        double refP1Ydown = referencePoint.Y + 100.0;
                        double refP1Yup = referencePoint.Y - 100.0;

                        if (referenceObjects["horizonID"].ToString() != "")
                        {
                            // While a macro is recorded or played back, the nudge direction comes
                            // from the macro's stored direction rather than from the horizon
                            // table; a direction other than "right" or "left" leaves refPX on the
                            // origin's X.
                            if (mainForm.IsRecordingMacro || mainForm.IsPlayingMacro)
                            {
                                if (!addReference)
                                {
                                    if (mainForm.XMLV.MacroDirection == "right")
                                        refPX = refPX + 0.001;
                                    else if (mainForm.XMLV.MacroDirection == "left")
                                        refPX = refPX - 0.001;
                                }
                                else refPX = refPX + hPreferenceDist;
                            }
                            else
                            {
                                // Horizon rows in ascending order; the first and last rows are
                                // indexed directly below, so the horizon must have at least one
                                // row when no offset is given.
                                dt = mainForm.createFilteredSortedDataTable(Constants.StringConstList1, Constants.StringConstTableWhereTrackId + referenceObjects["horizonID"].ToString() + Constants.StringConstEndOfQuery, Constants.StringConstAscendingSortOrder, "", null);

                                if (!addReference)
                                {
                                    // If the origin's X equals the first row's X the line moves
                                    // 0.001 to smaller X, if it equals the last row's X 0.001 to
                                    // larger X; otherwise the sign of refPX decides. Example:
                                    // refPX 0 away from both ends becomes 0.001, refPX -2 becomes
                                    // -2.001.
                                    if (float.Parse(dt.Rows[0][Constants.StringConstpascX].ToString()) == refPX)
                                    {
                                        refPX = refPX - 0.001;
                                    }
                                    else if (float.Parse(dt.Rows[dt.Rows.Count - 1][Constants.StringConstpascX].ToString()) == refPX)
                                    {
                                        refPX = refPX + 0.001;
                                    }
                                    else if (refPX >= 0)
                                    {
                                        refPX = refPX + 0.001;
                                    }
                                    else
                                    {
                                        refPX = refPX - 0.001;
                                    }
                                }
                                else refPX = refPX + hPreferenceDist;
                            }

                            // In the macro path dt is still the empty table created above, so this
                            // query is what the scan below works on in both paths.
                            dt = mainForm.createFilteredSortedDataTable(Constants.StringConstList1, Constants.StringConstTableWhereTrackId + referenceObjects["horizonID"].ToString() + Constants.StringConstEndOfQuery, Constants.StringConstAscendingSortOrder, "", null);

                            neuPunktRef = new PointF(8888, 8888);

                            // Treats consecutive rows as segments; the first segment for which
                            // GetMeetPoint reports MeetAbsolute against the vertical line gives
                            // the point, rounded to three decimals, and ends the scan. With fewer
                            // than two rows the loop never runs and the no-result value remains.
                            for (int i = 0; i < dt.Rows.Count - 1; i++)
                            {
                                PointF firstPoint = new PointF(float.Parse(dt.Rows[i][Constants.StringConstpascX].ToString()), float.Parse(dt.Rows[i][Constants.StringConstpascY].ToString()));
                                PointF secondPoint = new PointF(float.Parse(dt.Rows[i + 1][Constants.StringConstpascX].ToString()), float.Parse(dt.Rows[i + 1][Constants.StringConstpascY].ToString()));

                                GeometrieManager.GeoPoint meetPoint = new GeometrieManager.GeoPoint();

                                // Passing the float through ToString yields the double of its
                                // printed decimal text rather than of its exact binary value; the
                                // same conversion recurs in later cases.
                                GeometrieManager.GeoPoint firstT1 = new GeometrieManager.GeoPoint(Double.Parse(firstPoint.X.ToString()), Double.Parse(firstPoint.Y.ToString()));
                                GeometrieManager.GeoPoint secondT2 = new GeometrieManager.GeoPoint(Double.Parse(secondPoint.X.ToString()), Double.Parse(secondPoint.Y.ToString()));

                                GeometrieManager.GeoPoint firstP1 = new GeometrieManager.GeoPoint(refPX, refP1Ydown);
                                GeometrieManager.GeoPoint firstP2 = new GeometrieManager.GeoPoint(refPX, refP1Yup);

                                if (g.GetMeetPoint(firstT1, secondT2, firstP1, firstP2, ref meetPoint) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                                {
                                    neuPunktRef = new PointF((float)Math.Round(meetPoint.X, 3), (float)Math.Round(meetPoint.Y, 3));
                                    break;
                                }
                            }
                            // During playback a result whose X and Y both round to 8887 or more
                            // returns the no-result value at once.
                            if (mainForm.IsPlayingMacro)
                            {
                                if (Math.Round(neuPunktRef.X, 1) >= 8887)
                                {
                                    if (Math.Round(neuPunktRef.Y, 1) >= 8887)
                                    {
                                        return new PointF(8888, 8888);
                                    }
                                }
                            }
                        }

                        // Every path that left the no-result value in place, including an empty
                        // horizonID, returns here before any preview.
                        if (neuPunktRef.X == 8888 && neuPunktRef.Y == 8888)
                        {
                            return neuPunktRef;
                        }

                        if (drawPreview)
                        {
                            previewList.Add(neuPunktRef);
                            previewList.Add(referencePoint);

                            // Third entry is the offset point (origin X plus the distance, origin
                            // Y), so the layout draws origin-to-offset and offset-to-result.
                            previewList.Add(new PointF(referencePoint.X + (float)hPreferenceDist, referencePoint.Y));

                            getPreviewPoints(Constants.StringConstReference, previewList);
                        }

                        return neuPunktRef;
                        #endregion
                    }

                case Constants.StringConstRadialneu:
                    {
                        #region Radial (neu)
                        System.Drawing.PointF centerPoint = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];

                        // Radial: the GradFactor entry goes to Sin and Cos unchanged, so it must
                        // already be in radians, and x is the radius. Only dy is rounded here; dz
                        // is rounded with the final X. Example: angle 0, x 4, center (1, 1) gives
                        // (5, 1).
                        double dy = Math.Round(Math.Sin(double.Parse(constructionObjects[Constants.StringConstGradFactor].ToString())) * double.Parse(constructionObjects["x"].ToString()), 3);
                        double dz = Math.Cos(double.Parse(constructionObjects[Constants.StringConstGradFactor].ToString())) * double.Parse(constructionObjects["x"].ToString());

                        PointF radialPoint = new PointF((float)Math.Round(centerPoint.X + dz, 3), (float)Math.Round(centerPoint.Y + dy, 3));

                        if (drawPreview)
                        {
                            previewList.Add(radialPoint);
                            previewList.Add(centerPoint);

                            getPreviewPoints(Constants.StringConstRadialneu, previewList);
                        }

                        return new PointF((float)Math.Round((double)radialPoint.X, 3), (float)Math.Round((double)radialPoint.Y, 3));
                        #endregion
                    }

                case Constants.StringConstRightDistance:
                    {
                        #region Right Distance
                        // Right distance: meets a rising line through the origin, whose slope is
                        // the HeightOrigin entry, with a short vertical line at a chosen X.
                        PointF srcPoint = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        double dist = double.Parse(constructionObjects["x"].ToString());
                        GeometrieManager.GeoPoint verticalMeetPoint = new GeometrieManager.GeoPoint();

                        // With the reference choice Right, x is an offset from the origin's X;
                        // otherwise it is taken as an absolute X. Example: origin X 10 and x 3
                        // relative give X 13.
                        if (constructionObjects[Constants.StringConstReferencepoint].ToString() == Constants.StringConstRight)
                        {
                            dist = srcPoint.X + dist;
                        }

                        // The HeightOrigin entry is unboxed straight to double, so the Hashtable
                        // must hold a boxed double there; a string or float throws
                        // InvalidCastException.
                        returnPoints = constructRisingPoints(srcPoint, (double)constructionObjects[Constants.StringConstHeightOrigin]);

                        GeometrieManager.GeoPoint risingStart = new GeometrieManager.GeoPoint(double.Parse(returnPoints[0].X.ToString()), double.Parse(returnPoints[0].Y.ToString()));
                        GeometrieManager.GeoPoint risingEnd = new GeometrieManager.GeoPoint(double.Parse(returnPoints[1].X.ToString()), double.Parse(returnPoints[1].Y.ToString()));
                        // The vertical line runs from 5 below to 5 above the origin's Y at the
                        // chosen X, rounded to three decimals.
                        GeometrieManager.GeoPoint verticalTop = new GeometrieManager.GeoPoint(Math.Round(dist, 3), Math.Round((double)(srcPoint.Y - 5f), 3));
                        GeometrieManager.GeoPoint verticalBottom = new GeometrieManager.GeoPoint(Math.Round(dist, 3), Math.Round((double)(srcPoint.Y + 5f), 3));

                        // Only a MeetNot result is rejected; any other result type is taken as the
                        // point.
                        if (g.GetMeetPoint(risingStart, risingEnd, verticalTop, verticalBottom, ref verticalMeetPoint) == GeometrieManager.GeoTool.MeetPointDef.MeetNot)
                        {
                            return new PointF(8888, 8888);
                        }

                        if (drawPreview)
                        {
                            // Order is result, origin, vertical line ends, rising line ends; the
                            // Right distance layout reads indices 1 to 3.
                            previewList.Add(new PointF((float)verticalMeetPoint.X, (float)verticalMeetPoint.Y));
                            previewList.Add(srcPoint);
                            previewList.Add(new PointF((float)verticalTop.X, (float)verticalTop.Y));
                            previewList.Add(new PointF((float)verticalBottom.X, (float)verticalBottom.Y));
                            previewList.Add(new PointF((float)risingStart.X, (float)risingStart.Y));
                            previewList.Add(new PointF((float)risingEnd.X, (float)risingEnd.Y));

                            getPreviewPoints(Constants.StringConstRightDistance, previewList);
                        }

                        return new PointF((float)Math.Round(verticalMeetPoint.X, 3), (float)Math.Round(verticalMeetPoint.Y, 3));
                        #endregion
                    }

                case Constants.StringConstLeftDistance:
                    {
                        #region Left Distance
                        // Left distance: like the right-distance case, but the rising line is met
                        // by a short horizontal line at a chosen Y.
                        PointF sourcePoint = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        double height = double.Parse(constructionObjects["x"].ToString());
                        GeometrieManager.GeoPoint horizontalMeetPoint = new GeometrieManager.GeoPoint();

                        // With the reference choice Right, x is added to the origin's Y; otherwise
                        // it is an absolute Y.
                        if (constructionObjects[Constants.StringConstReferencepoint].ToString() == Constants.StringConstRight)
                        {
                            height += sourcePoint.Y;
                        }

                        returnPoints = constructRisingPoints(sourcePoint, (double)constructionObjects[Constants.StringConstHeightOrigin]);

                        GeometrieManager.GeoPoint risingStart = new GeometrieManager.GeoPoint(double.Parse(returnPoints[0].X.ToString()), double.Parse(returnPoints[0].Y.ToString()));
                        GeometrieManager.GeoPoint risingEnd = new GeometrieManager.GeoPoint(double.Parse(returnPoints[1].X.ToString()), double.Parse(returnPoints[1].Y.ToString()));
                        // The horizontal line runs from 5 left to 5 right of the origin's X at
                        // that Y, rounded to three decimals through float.
                        GeometrieManager.GeoPoint horizontalLeft = new GeometrieManager.GeoPoint((float)Math.Round((double)(sourcePoint.X - 5f), 3), (double)(float)Math.Round(height, 3));
                        GeometrieManager.GeoPoint horizontalRight = new GeometrieManager.GeoPoint((double)(float)Math.Round((double)(sourcePoint.X + 5f), 3), (double)(float)Math.Round(height, 3));

                        // As in the right-distance case, only MeetNot counts as no point.
                        if (g.GetMeetPoint(risingStart, risingEnd, horizontalLeft, horizontalRight, ref horizontalMeetPoint) == GeometrieManager.GeoTool.MeetPointDef.MeetNot)
                        {
                            return new PointF(8888, 8888);
                        }

                        if (drawPreview)
                        {
                            previewList.Add(new PointF((float)horizontalMeetPoint.X, (float)horizontalMeetPoint.Y));
                            previewList.Add(sourcePoint);
                            previewList.Add(new PointF((float)horizontalLeft.X, (float)horizontalLeft.Y));
                            previewList.Add(new PointF((float)horizontalRight.X, (float)horizontalRight.Y));
                            previewList.Add(new PointF((float)risingStart.X, (float)risingStart.Y));
                            previewList.Add(new PointF((float)risingEnd.X, (float)risingEnd.Y));

                            getPreviewPoints(Constants.StringConstLeftDistance, previewList);
                        }

                        return new PointF((float)Math.Round(horizontalMeetPoint.X, 3), (float)Math.Round(horizontalMeetPoint.Y, 3));
                        #endregion
                    }

                case Constants.StringConstSingleRisingId:
                    {
                        #region Single Rising
                        // Single rising: intersects the rising line through the origin (slope
                        // HeightOrigin) with a copy of the line ref1-ref2 offset by x.
                        PointF oPoint = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        PointF lineStart = (System.Drawing.PointF)referenceObjects["ref1"];
                        PointF lineEnd = (System.Drawing.PointF)referenceObjects["ref2"];

                        returnPoints = constructRisingPoints(oPoint, (double)constructionObjects[Constants.StringConstHeightOrigin]);

                        // The reference choice Vertical shifts the copy by x in Y; any other
                        // choice moves it x at right angles to the line.
                        if (constructionObjects[Constants.StringConstReferencepoint].ToString() == Constants.StringConstVertical)
                            paralPoints = constructParallelRisingPointsZ(lineStart, lineEnd, double.Parse(constructionObjects["x"].ToString()));
                        else
                            paralPoints = constructParallelRisingPointsPar(lineStart, lineEnd, double.Parse(constructionObjects["x"].ToString()));

                        // retrieveIntersectPoint gives the no-result value when GetMeetPoint
                        // reports neither MeetAbsolute nor MeetUndefined.
                        PointF intersectPoint = retrieveIntersectPoint(constIdent, returnPoints[0], returnPoints[1], paralPoints[0], paralPoints[1]);

                        // Points with |X| over 1500 or |Y| over 4000 are treated as no result, so
                        // a meet of nearly parallel lines far away is dropped as well.
                        if (Math.Abs(intersectPoint.X) > 1500 || Math.Abs(intersectPoint.Y) > 4000)
                        {
                            intersectPoint.X = 8888;
                            intersectPoint.Y = 8888;
                        }

                        // Without a result the preview still shows the construction: index 0 is
                        // then the origin and index 1 a point 5 units from it in the GradFactor
                        // direction, drawn with the separate SingleRising layout that has no
                        // horizon links. Without preview the no-result value falls through to the
                        // rounded return, which keeps it at 8888.
                        if (intersectPoint.X == 8888 && intersectPoint.Y == 8888 && drawPreview)
                        {
                            previewList.Add(oPoint);

                            double tmpXX = Math.Round(Math.Sin(double.Parse(constructionObjects[Constants.StringConstGradFactor].ToString())) * 5, 3);
                            double tmpYY = Math.Cos(double.Parse(constructionObjects[Constants.StringConstGradFactor].ToString())) * 5;

                            previewList.Add(new PointF((float)Math.Round(oPoint.X + tmpYY, 3), (float)Math.Round(oPoint.Y + tmpXX, 3)));

                            previewList.Add(lineStart);
                            previewList.Add(lineEnd);
                            previewList.Add(paralPoints[0]);
                            previewList.Add(paralPoints[1]);

                            getPreviewPoints(Constants.StringConstSingleRising, previewList);
                            return intersectPoint;
                        }

                        // Result, origin, the ends of ref1-ref2 and the offset ends, in the order
                        // the SingleRisingId layout reads them.
                        if (drawPreview)
                        {
                            previewList.Add(intersectPoint);
                            previewList.Add(oPoint);
                            previewList.Add(lineStart);
                            previewList.Add(lineEnd);
                            previewList.Add(paralPoints[0]);
                            previewList.Add(paralPoints[1]);

                            getPreviewPoints(Constants.StringConstSingleRisingId, previewList);
                        }

                        return new PointF((float)Math.Round(intersectPoint.X, 3), (float)Math.Round(intersectPoint.Y, 3));
                        #endregion
                    }

                case Constants.StringConstIntersect:
                    {
                        #region Intersect
                        // Intersect: meets one or two rising lines through the origin with a copy
                        // of the whole horizon polyline offset by x, and keeps the first offset
                        // segment whose meet point lies inside that segment's X range.
                        System.Collections.Generic.List<SurfaceTool.namedGeopoint> horizonPointList = new System.Collections.Generic.List<SurfaceTool.namedGeopoint>();
                        System.Collections.Generic.List<SurfaceTool.namedGeopoint> parallelHorizon = new System.Collections.Generic.List<SurfaceTool.namedGeopoint>();
                        PointF intersectionResult = new PointF(8888, 8888);
                        PointF risingOrigin = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];

                        // An empty horizonID skips all work: the no-result value is returned and
                        // no preview is drawn, since horizonPointList stays empty.
                        if (referenceObjects["horizonID"].ToString() != "")
                        {
                            string horizonId = referenceObjects["horizonID"].ToString();
                            returnPoints = constructRisingPoints(risingOrigin, (double)constructionObjects[Constants.StringConstHeightOrigin]);

                            // In double-rising mode a second rising line with slope x2 (also read
                            // as a boxed double) passes through the same origin; which of the two
                            // lines is used depends on which side of the horizon the origin lies.
                            if (constructionObjects["leftright_2"].ToString() == Constants.StringConstDoubleRising)
                            {
                                straightPoints = constructRisingPoints(risingOrigin, (double)constructionObjects["x2"]);
                            }

                            DataTable horizonTable = mainForm.createFilteredSortedDataTable(Constants.StringConstList1, Constants.StringConstTrackIdWhereStart + horizonId, Constants.StringConstAscendingSortOrder, "", null);

                            for (int i = 0; i < horizonTable.Rows.Count; i++)
                            {
                                // Each row becomes a named point with the table's X in Y and its
                                // vertical value in Z, both rounded to three decimals, and the
                                // track element name as designation.
                                SurfaceTool.namedGeopoint horizonPoint = new SurfaceTool.namedGeopoint("",
                                                                                Math.Round(double.Parse(horizonTable.Rows[i][Constants.StringConstpascX].ToString()), 3),
                                                                                Math.Round(double.Parse(horizonTable.Rows[i][Constants.StringConstpascY].ToString()), 3),
                                                                                horizonTable.Rows[i][Constants.StringConstTrackElementName].ToString());
                                horizonPointList.Add(horizonPoint);
                            }

                            // Layout constructNewHorizon expects: [0] horizon id, [1] point list,
                            // [2] offset; the mirror branch unboxes [2] as double, so the entry is
                            // parsed to a double here.
                            object[] horizonInput = new object[3];
                            horizonInput[0] = horizonId;
                            horizonInput[1] = horizonPointList;
                            horizonInput[2] = double.Parse(constructionObjects["x"].ToString());

                            // The reference choice Vertical shifts every point by x in Z; any
                            // other choice builds the perpendicular offset polyline.
                            if (constructionObjects[Constants.StringConstReferencepoint].ToString() == Constants.StringConstVertical)
                                parallelHorizon = constructNewHorizon(Constants.StringConstRightNeu, horizonInput);
                            else
                                parallelHorizon = constructNewHorizon(Constants.StringConstMirror, horizonInput);

                            // foundCount lets only the first accepted segment set the result;
                            // later segments are still intersected but not taken.
                            int foundCount = 0;
                            intersectionResult = new PointF(8888, 8888);
                            PointF segmentIntersect = new PointF();

                            for (int i = 0; i < parallelHorizon.Count - 1; i++)
                            {
                                // Offset points keep the horizontal coordinate in Y and the
                                // vertical one in Z, so they map to PointF X and Y.
                                PointF segmentStart = new PointF((float)parallelHorizon[i].Y, (float)parallelHorizon[i].Z);
                                PointF segmentEnd = new PointF((float)parallelHorizon[i + 1].Y, (float)parallelHorizon[i + 1].Z);

                                // Single mode always intersects with the first rising line; double
                                // mode first locates the origin relative to the original horizon.
                                if (constructionObjects["leftright_2"].ToString() != Constants.StringConstDoubleRising)
                                {
                                    segmentIntersect = retrieveIntersectPoint("", returnPoints[0], returnPoints[1], segmentStart, segmentEnd);
                                }
                                else
                                {
                                    for (int j = 0; j < horizonTable.Rows.Count - 1; j++)
                                    {
                                        // Looks for the original horizon segment whose X range
                                        // contains the origin's X, using the table rows, not the
                                        // offset polyline.
                                        if (risingOrigin.X >= double.Parse(horizonTable.Rows[j][Constants.StringConstpascX].ToString())
                                            && risingOrigin.X <= double.Parse(horizonTable.Rows[j + 1][Constants.StringConstpascX].ToString()))
                                        {
                                            GeometrieManager.GeoPoint segmentLeft = new GeometrieManager.GeoPoint(double.Parse(horizonTable.Rows[j][Constants.StringConstpascX].ToString()), double.Parse(horizonTable.Rows[j][Constants.StringConstpascY].ToString()));
                                            GeometrieManager.GeoPoint segmentRight = new GeometrieManager.GeoPoint(double.Parse(horizonTable.Rows[j + 1][Constants.StringConstpascX].ToString()), double.Parse(horizonTable.Rows[j + 1][Constants.StringConstpascY].ToString()));

                                            // Linear interpolation of the horizon's Y at the
                                            // origin's X. Example: segment (0, 10)-(10, 20) and
                                            // origin X 4 give 10 + 10 * 4 / 10 = 14; with origin Y
                                            // 15, 14.001 < 15 picks the first rising line, with
                                            // origin Y 13 the x2 line is used.
                                            double segmentDz = segmentRight.X - segmentLeft.X;
                                            double originDz = risingOrigin.X - segmentLeft.X;
                                            double segmentDy = segmentRight.Y - segmentLeft.Y;
                                            double horizonY = Math.Round(segmentLeft.Y + segmentDy * originDz / segmentDz, 3);

                                            // When the origin lies within 0.001 of the horizon, or
                                            // no row range contains its X, neither branch runs and
                                            // segmentIntersect keeps the value it had from the
                                            // previous segment, initially (0, 0).
                                            if (horizonY + 0.001 < risingOrigin.Y)
                                            {
                                                segmentIntersect = retrieveIntersectPoint("", returnPoints[0], returnPoints[1], segmentStart, segmentEnd);
                                            }
                                            else if (horizonY - 0.001 > risingOrigin.Y)
                                            {
                                                segmentIntersect = retrieveIntersectPoint("", straightPoints[0], straightPoints[1], segmentStart, segmentEnd);
                                            }
                                            break;
                                        }
                                    }
                                }

                                // Bound check with the same 1500 / 4000 limits, applied to the
                                // result found so far before this segment is considered.
                                if (Math.Abs(intersectionResult.X) > 1500 || Math.Abs(intersectionResult.Y) > 4000)
                                {
                                    intersectionResult.X = 8888;
                                    intersectionResult.Y = 8888;
                                }

                                // Accepts the meet only when its X lies between the segment's
                                // start Y and end Y, so the test can pass only where the start is
                                // not to the right of the end.
                                if (foundCount == 0 && segmentIntersect.X >= parallelHorizon[i].Y && segmentIntersect.X <= parallelHorizon[i + 1].Y)
                                {
                                    intersectionResult = new PointF(segmentIntersect.X, segmentIntersect.Y);
                                    foundCount++;
                                }
                            }
                        }

                        // The preview needs horizonPointList[0], so it is skipped when the horizon
                        // had no rows.
                        if (drawPreview && horizonPointList.Count > 0)
                        {
                            // Without a result, index 0 is a point 5 units from the origin in the
                            // GradFactor direction so the rising line can still be drawn, and the
                            // IntersectId layout is used.
                            if (intersectionResult.X == 8888 && intersectionResult.Y == 8888)
                            {
                                double tmpXX = Math.Round(Math.Sin(double.Parse(constructionObjects[Constants.StringConstGradFactor].ToString())) * 5, 3);
                                double tmpYY = Math.Cos(double.Parse(constructionObjects[Constants.StringConstGradFactor].ToString())) * 5;
                                previewList.Add(new PointF((float)Math.Round(risingOrigin.X + tmpYY, 3), (float)Math.Round(risingOrigin.Y + tmpXX, 3)));
                            }
                            else
                            {
                                previewList.Add(intersectionResult);
                            }

                            previewList.Add(risingOrigin);
                            // Index 2 is the first horizon point and index 3 onward the offset
                            // segments as GeoLine objects; the intersect layouts rely on this
                            // order and on at least one segment being present.
                            previewList.Add(new PointF((float)horizonPointList[0].Y, (float)horizonPointList[0].Z));

                            for (int i = 0; i < parallelHorizon.Count - 1; i++)
                            {
                                previewList.Add(new GeometrieManager.GeoLine(parallelHorizon[i].Y, parallelHorizon[i].Z, parallelHorizon[i + 1].Y, parallelHorizon[i + 1].Z));
                            }

                            if (intersectionResult.X == 8888 && intersectionResult.Y == 8888)
                                getPreviewPoints(Constants.StringConstIntersectId, previewList);
                            else
                                getPreviewPoints(Constants.StringConstIntersect, previewList);
                        }

                        return new PointF((float)Math.Round((double)intersectionResult.X, 3), (float)Math.Round((double)intersectionResult.Y, 3));
                        #endregion
                    }

                case Constants.StringConstHorizontalintersection:
                    {
                        #region Horizontal Intersection
                        // Horizontal intersection: cuts the line ref1-ref2 with the horizon
                        // polyline through GeoToolIntersection and accepts exactly one cut.
                        PointF horOrigin = (PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        PointF lineFirst = (PointF)referenceObjects["ref1"];
                        PointF lineSecond = (PointF)referenceObjects["ref2"];
                        string horizonId = referenceObjects["horizonID"].ToString();

                        DataTable hDt = mainForm.createFilteredSortedDataTable(Constants.StringConstList1, Constants.StringConstTableWhereTrackId + horizonId + Constants.StringConstEndOfQuery,
                                                                               Constants.StringConstAscendingSortOrder, "", null);

                        // Adds each row as a vertex in table order; the returned GeoPoint is not
                        // needed.
                        GeometrieManager.GeoObjectPolyline geoPolyline = new GeometrieManager.GeoObjectPolyline();

                        for (int i = 0; i < hDt.Rows.Count; i++)
                        {
                            GeometrieManager.GeoPoint pol1 = geoPolyline.AddPoint(double.Parse(hDt.Rows[i][Constants.StringConstpascX].ToString()), double.Parse(hDt.Rows[i][Constants.StringConstpascY].ToString()));
                        }

                        GeometrieManager.GeoToolIntersection interSec = new GeometrieManager.GeoToolIntersection();
                        interSec.SetData(new GeometrieManager.GeoLine(Double.Parse(lineFirst.X.ToString()), Double.Parse(lineFirst.Y.ToString()),
                                                                      Double.Parse(lineSecond.X.ToString()), Double.Parse(lineSecond.Y.ToString())), geoPolyline);
                        // The mode is set after SetData and before Perform, so Perform runs with
                        // OnlyAbsolutePoints.
                        interSec.CurrentPerformMode = GeometrieManager.GeoToolIntersection.PerformMode.OnlyAbsolutePoints;

                        PointF horCut;
                        if (interSec.Perform())
                        {
                            // Two or more cuts give the no-result value, as does Perform returning
                            // false; otherwise the first cut is taken.
                            if (interSec.GetCutCount() > 1)
                            {
                                return new PointF(8888, 8888);
                            }
                            horCut = new PointF(float.Parse(((GeometrieManager.GeoPoint)interSec.GetFirst()).X.ToString()), float.Parse(((GeometrieManager.GeoPoint)interSec.GetFirst()).Y.ToString()));
                        }
                        else return new PointF(8888, 8888);

                        if (drawPreview)
                        {
                            previewList.Add(horCut);
                            previewList.Add(horOrigin);

                            getPreviewPoints(Constants.StringConstHorizontalintersection, previewList);
                        }

                        return new PointF((float)Math.Round((double)horCut.X, 3), (float)Math.Round((double)horCut.Y, 3));
                        #endregion
                    }

                case Constants.StringConstParallelRaising:
                    {
                        #region Parallel Rising
                        // Parallel rising: offsets a rising line through the origin (slope
                        // HeightOrigin) and one through the Sourcehorizon point (slope x2), then
                        // returns where the two offset lines meet.
                        PointF firstReferencePoint = (PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        PointF secondReferencePoint = (PointF)referenceObjects[Constants.StringConstSourcehorizon];

                        returnPoints = constructRisingPoints(firstReferencePoint, (double)constructionObjects[Constants.StringConstHeightOrigin]);

                        // For the first line, the reference choice Horizon means a perpendicular
                        // offset by x and anything else a shift in Y by x.
                        if (constructionObjects[Constants.StringConstReferencepoint].ToString() == Constants.StringConstHorizon)
                            paralPoints = constructParallelRisingPointsPar(returnPoints[0], returnPoints[1], double.Parse(constructionObjects["x"].ToString()));
                        else
                            paralPoints = constructParallelRisingPointsZ(returnPoints[0], returnPoints[1], double.Parse(constructionObjects["x"].ToString()));

                        // The second line uses leftright_2 and Abstand_2 with the same mapping,
                        // written as a negated test.
                        System.Drawing.PointF[] secondRisingPoints = constructRisingPoints(secondReferencePoint, (double)constructionObjects["x2"]);
                        System.Drawing.PointF[] paralPointsSec;
                        if (constructionObjects["leftright_2"].ToString() != Constants.StringConstHorizon)
                            paralPointsSec = constructParallelRisingPointsZ(secondRisingPoints[0], secondRisingPoints[1], double.Parse(constructionObjects["Abstand_2"].ToString()));
                        else
                            paralPointsSec = constructParallelRisingPointsPar(secondRisingPoints[0], secondRisingPoints[1], double.Parse(constructionObjects["Abstand_2"].ToString()));

                        PointF intersectPoint2 = retrieveIntersectPoint("", paralPoints[0], paralPoints[1], paralPointsSec[0], paralPointsSec[1]);

                        // Out-of-range or missing meets return the no-result value without
                        // preview.
                        if (Math.Abs(intersectPoint2.X) > 1500 || Math.Abs(intersectPoint2.Y) > 4000)
                        {
                            intersectPoint2.X = 8888;
                            intersectPoint2.Y = 8888;
                        }

                        if (intersectPoint2.X == 8888 && intersectPoint2.Y == 8888) return intersectPoint2;

                        if (drawPreview)
                        {
                            // Eleven entries; the Parallel rising layout reads index 1 and indices
                            // 3 to 10 by position, so additions must keep this order.
                            previewList.Add(intersectPoint2);
                            previewList.Add(firstReferencePoint);
                            previewList.Add(secondReferencePoint);
                            previewList.Add(returnPoints[0]);
                            previewList.Add(returnPoints[1]);
                            previewList.Add(paralPoints[0]);
                            previewList.Add(paralPoints[1]);
                            previewList.Add(secondRisingPoints[0]);
                            previewList.Add(secondRisingPoints[1]);
                            previewList.Add(paralPointsSec[0]);
                            previewList.Add(paralPointsSec[1]);

                            getPreviewPoints(Constants.StringConstParallelRaising, previewList);
                        }

                        return new PointF((float)Math.Round(intersectPoint2.X, 3), (float)Math.Round(intersectPoint2.Y, 3));
                        #endregion
                    }

                case Constants.StringConstConCircle:
                    {
                        #region Con. Circle
                        // Con. circle: builds a horizontal line at the origin's Y plus the height
                        // entry and a vertical line at the Sourcehorizon point's X plus x, and
                        // returns their meet. Example: origin (0, 5) and height 2 give Y 7, second
                        // point (3, 1) and x 1 give X 4, so the lines meet at (4, 7).
                        PointF centerPoint5 = (PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        PointF pointOnCircle5 = (PointF)referenceObjects[Constants.StringConstSourcehorizon];

                        double dy = centerPoint5.Y + Convert.ToDouble(constructionObjects[Constants.StringConstHeight].ToString());

                        double dz = pointOnCircle5.X + Convert.ToDouble(constructionObjects["x"].ToString());

                        GeometrieManager.GeoTool geo = GeometrieManager.GeoTool.Get();

                        // intersectValue starts as the no-result value; the MeetPointDef that
                        // GetMeetPoint returns is not tested, only the coordinates it leaves here.
                        GeometrieManager.GeoPoint intersectValue = new GeometrieManager.GeoPoint(8888.0, 8888.0);
                        PointF newP5 = new PointF(8888, 8888);
                        // sPoi and ePoint lie 10 either side of the origin's X; sCoi is the origin
                        // projected onto the horizontal line and sCoix the second point projected
                        // onto the vertical line, both used only as preview arrow ends.
                        GeometrieManager.GeoPoint sPoi = new GeometrieManager.GeoPoint((double)(centerPoint5.X - 10f), dy);
                        GeometrieManager.GeoPoint ePoint = new GeometrieManager.GeoPoint((double)(centerPoint5.X + 10f), dy);
                        GeometrieManager.GeoPoint sCoi = new GeometrieManager.GeoPoint((double)centerPoint5.X, dy);

                        GeometrieManager.GeoPoint sPoix = new GeometrieManager.GeoPoint(dz, (double)(pointOnCircle5.Y + 10f));
                        GeometrieManager.GeoPoint ePointx = new GeometrieManager.GeoPoint(dz, (double)(pointOnCircle5.Y - 10f));
                        GeometrieManager.GeoPoint sCoix = new GeometrieManager.GeoPoint(dz, (double)pointOnCircle5.Y);

                        GeometrieManager.GeoTool.MeetPointDef ofPoint = geo.GetMeetPoint(sPoi, ePoint, sPoix, ePointx, ref intersectValue);

                        newP5 = new PointF((float)Math.Round((double)intersectValue.X, 3), (float)Math.Round((double)intersectValue.Y, 3));

                        if (newP5.X == 8888 && newP5.Y == 8888) return newP5;

                        if (drawPreview)
                        {
                            previewList.Add(newP5);
                            previewList.Add(centerPoint5);
                            previewList.Add(pointOnCircle5);
                            previewList.Add(new PointF((float)sPoi.X, (float)sPoi.Y));
                            previewList.Add(new PointF((float)ePoint.X, (float)ePoint.Y));
                            previewList.Add(new PointF((float)sCoi.X, (float)sCoi.Y));
                            previewList.Add(new PointF((float)sPoix.X, (float)sPoix.Y));
                            previewList.Add(new PointF((float)ePointx.X, (float)ePointx.Y));
                            previewList.Add(new PointF((float)sCoix.X, (float)sCoix.Y));

                            getPreviewPoints(Constants.StringConstConCircle, previewList);
                        }
                        return new PointF((float)Math.Round((double)newP5.X, 3), (float)Math.Round((double)newP5.Y, 3));
                        #endregion
                    }

                case Constants.StringConstParalellId:
                    {
                        #region Parallel Intersection
                        // Parallel intersection: offsets two given lines, origin to Sourcehorizon
                        // and ref3 to ref4, and returns where the offset copies meet.
                        PointF firstLineStart = (PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        PointF firstLineEnd = (PointF)referenceObjects[Constants.StringConstSourcehorizon];
                        PointF secondLineStart = (PointF)referenceObjects["ref3"];
                        PointF secondLineEnd = (PointF)referenceObjects["ref4"];

                        // The reference choice Horizon gives a perpendicular offset by x,
                        // otherwise a shift in Y; leftright_2 and Abstand_2 choose the same for
                        // the second line.
                        if (constructionObjects[Constants.StringConstReferencepoint].ToString() == Constants.StringConstHorizon)
                            paralPoints = constructParallelRisingPointsPar(firstLineStart, firstLineEnd, double.Parse(constructionObjects["x"].ToString()));
                        else
                            paralPoints = constructParallelRisingPointsZ(firstLineStart, firstLineEnd, double.Parse(constructionObjects["x"].ToString()));

                        System.Drawing.PointF[] paralPointsSec = new System.Drawing.PointF[2];
                        if (constructionObjects["leftright_2"].ToString() == Constants.StringConstHorizon)
                            paralPointsSec = constructParallelRisingPointsPar(secondLineStart, secondLineEnd, double.Parse(constructionObjects["Abstand_2"].ToString()));
                        else
                            paralPointsSec = constructParallelRisingPointsZ(secondLineStart, secondLineEnd, double.Parse(constructionObjects["Abstand_2"].ToString()));

                        g = GeometrieManager.GeoTool.Get();
                        GeometrieManager.GeoPoint parallelMeet = new GeometrieManager.GeoPoint(8888.0, 8888.0);
                        PointF parallelResult = new PointF(8888, 8888);
                        GeometrieManager.GeoPoint firstParallelStart = new GeometrieManager.GeoPoint((double)paralPoints[0].X, (double)paralPoints[0].Y);
                        GeometrieManager.GeoPoint firstParallelEnd = new GeometrieManager.GeoPoint(paralPoints[1].X, (double)paralPoints[1].Y);
                        GeometrieManager.GeoPoint secondParallelStart = new GeometrieManager.GeoPoint((double)paralPointsSec[0].X, (double)paralPointsSec[0].Y);
                        GeometrieManager.GeoPoint secondParallelEnd = new GeometrieManager.GeoPoint(paralPointsSec[1].X, (double)paralPointsSec[1].Y);

                        // parallelMeet starts as the no-result value and the returned MeetPointDef
                        // is not checked, so the test below only sees whether the coordinates were
                        // replaced.
                        g.GetMeetPoint(firstParallelStart, firstParallelEnd, secondParallelStart, secondParallelEnd, ref parallelMeet);

                        parallelResult = new PointF((float)Math.Round(parallelMeet.X, 3), (float)Math.Round(parallelMeet.Y, 3));

                        if (parallelResult.X == 8888 && parallelResult.Y == 8888) return parallelResult;

                        if (drawPreview)
                        {
                            previewList.Add(parallelResult);
                            previewList.Add(firstLineStart);
                            previewList.Add(firstLineEnd);
                            previewList.Add(secondLineStart);
                            previewList.Add(secondLineEnd);
                            previewList.Add(paralPoints[0]);
                            previewList.Add(paralPoints[1]);
                            previewList.Add(paralPointsSec[0]);
                            previewList.Add(paralPointsSec[1]);

                            getPreviewPoints(Constants.StringConstParalellId, previewList);
                        }

                        return new PointF((float)Math.Round((double)parallelResult.X, 3), (float)Math.Round((double)parallelResult.Y, 3));
                        #endregion
                    }

                case Constants.StringConstBisectriceId:
                    {
                        #region Bisectrice
                        // Bisectrice: extends the line between the origin and the Sourcehorizon
                        // point by x beyond one end, chosen by the reference choice "left" or
                        // "right"; no preview is drawn.
                        double zEP = 0;
                        double yEP = 0;
                        double zSecEP = 0;
                        double ySecEP = 0;
                        PointF sourcePoint = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        PointF srcPoint = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourcehorizon];
                        string side = constructionObjects[Constants.StringConstReferencepoint].ToString();
                        double bisectDistance = double.Parse(constructionObjects["x"].ToString());

                        // The direction comes from atan(dy / dz); the degree conversion and its
                        // reverse cancel, leaving radians in -pi/2..pi/2, so the step never points
                        // toward smaller X. dz 0 gives plus or minus pi/2, and coinciding points
                        // make the ratio and the result NaN.
                        double dy = sourcePoint.Y - srcPoint.Y;
                        double dz = sourcePoint.X - srcPoint.X;
                        double dist = Math.Sqrt(dy * dy + dz * dz);

                        double rising = Math.Atan(dy / dz) * 180 / Math.PI * Math.PI / 180;

                        double cosinus = Math.Cos(rising);
                        double sinus = Math.Sin(rising);

                        // yNeu is the X part and zNeu the Y part of a step of length x along the
                        // line.
                        double yNeu = cosinus * bisectDistance;
                        double zNeu = sinus * bisectDistance;

                        // Left subtracts the step from the origin, right adds it to the second
                        // point. Example: origin (0, 0), second point (10, 0), x 2 give (-2, 0) on
                        // the left and (12, 0) on the right; with the points swapped, left gives
                        // (8, 0). A negative x at least as long as the line, such as -10 here,
                        // returns the no-result value.
                        if (side == "left")
                        {
                            if (bisectDistance < 0 && Math.Abs(bisectDistance) >= dist)
                            {
                                return new System.Drawing.PointF(8888, 8888);
                            }

                            zEP = sourcePoint.X - yNeu;
                            yEP = sourcePoint.Y - zNeu;
                        }
                        else if (side == "right")
                        {
                            if (bisectDistance < 0 && Math.Abs(bisectDistance) >= dist)
                            {
                                return new System.Drawing.PointF(8888, 8888);
                            }

                            zSecEP = srcPoint.X + yNeu;
                            ySecEP = srcPoint.Y + zNeu;
                        }

                        PointF newPoint1;

                        // A side other than "left" or "right" leaves zSecEP and ySecEP at 0, so
                        // (0, 0) is returned.
                        if (side == "left")
                        {
                            newPoint1 = new PointF((float)Math.Round(zEP, 3), (float)Math.Round(yEP, 3));
                        }
                        else
                        {
                            newPoint1 = new PointF((float)Math.Round(zSecEP, 3), (float)Math.Round(ySecEP, 3));
                        }

                        return newPoint1;
                        #endregion
                    }

                case Constants.StringConstTangens:
                    {
                        #region Tangens
                        // Tangens: extends the origin-Sourcehorizon line by 30 at the chosen end
                        // and returns its first MeetAbsolute with a horizon segment, or the
                        // no-result value; no preview is drawn.
                        PointF sPunkt = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        PointF sPunkt2 = (System.Drawing.PointF)referenceObjects[Constants.StringConstSourcehorizon];
                        string tangentSide = constructionObjects[Constants.StringConstReferencepoint].ToString();

                        DataTable horizonPoints = mainForm.createFilteredSortedDataTable(Constants.StringConstList1, Constants.StringConstTableWhereTrackId + referenceObjects["horizonID"].ToString() + Constants.StringConstEndOfQuery,
                                                                                          Constants.StringConstAscendingSortOrder, "", null);

                        double tangentDy = sPunkt.Y - sPunkt2.Y;
                        double tangentDz = sPunkt.X - sPunkt2.X;
                        // Same direction rule as the bisectrice: the angle is in radians from
                        // atan, so the 30-unit step never has a negative X part.
                        double winkel = Math.Atan(tangentDy / tangentDz) * 180 / Math.PI * Math.PI / 180;

                        double cosinus2 = Math.Cos(winkel);
                        double sinus2 = Math.Sin(winkel);

                        double tp = cosinus2 * 30;
                        double lp = sinus2 * 30;

                        // Left moves the origin back by the step, right moves the second point
                        // forward, and any other value searches with the unextended line. sPunkt
                        // and sPunkt2 are unboxed copies, so moving them leaves referenceObjects
                        // unchanged.
                        if (tangentSide == "left")
                        {
                            sPunkt.X = sPunkt.X - (float)tp;
                            sPunkt.Y = sPunkt.Y - (float)lp;
                        }
                        else if (tangentSide == "right")
                        {
                            sPunkt2.X = sPunkt2.X + (float)tp;
                            sPunkt2.Y = sPunkt2.Y + (float)lp;
                        }

                        PointF tangentResult = new PointF(8888, 8888);

                        GeometrieManager.GeoPoint intersectPoint3 = new GeometrieManager.GeoPoint(sPunkt.X, (double)sPunkt.Y);
                        GeometrieManager.GeoPoint intersectPoint4 = new GeometrieManager.GeoPoint(sPunkt2.X, (double)sPunkt2.Y);

                        // Segments are taken in the table's ascending order and the first
                        // MeetAbsolute wins; with fewer than two rows the loop does not run.
                        for (int i = 0; i < horizonPoints.Rows.Count - 1; i++)
                        {
                            GeometrieManager.GeoPoint intersectPoint = new GeometrieManager.GeoPoint();

                            GeometrieManager.GeoPoint firstStraightP1 = new GeometrieManager.GeoPoint(double.Parse(horizonPoints.Rows[i][Constants.StringConstpascX].ToString()), double.Parse(horizonPoints.Rows[i][Constants.StringConstpascY].ToString()));
                            GeometrieManager.GeoPoint firstStraightP2 = new GeometrieManager.GeoPoint(double.Parse(horizonPoints.Rows[i + 1][Constants.StringConstpascX].ToString()), double.Parse(horizonPoints.Rows[i + 1][Constants.StringConstpascY].ToString()));

                            if (g.GetMeetPoint(firstStraightP1, firstStraightP2, intersectPoint3, intersectPoint4, ref intersectPoint) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                            {
                                tangentResult = new PointF((float)Math.Round(intersectPoint.X, 3), (float)Math.Round(intersectPoint.Y, 3));
                                break;
                            }
                        }

                        return tangentResult;
                        #endregion
                    }

                case Constants.StringConstHorizontalbisectrice:
                    {
                        #region Horizontalbisectrice
                        // Horizontal bisectrice: extends firstRef-secRef by 30 on the chosen side,
                        // then finds either where a vertical line through ref3 meets it (LeftOut
                        // type) or the foot of the perpendicular from ref3 onto it; results here
                        // are not rounded.
                        PointF firstRef = (PointF)referenceObjects[Constants.StringConstSourceHorizonOrigin];
                        PointF secRef = (PointF)referenceObjects[Constants.StringConstSourcehorizon];
                        PointF thirdRef = (PointF)referenceObjects["ref3"];
                        string side = constructionObjects[Constants.StringConstReferencepoint].ToString();
                        string bisectType = constructionObjects["leftright_2"].ToString();

                        double extension = 30;
                        double bisectDy = firstRef.Y - secRef.Y;
                        double bisectDz = firstRef.X - secRef.X;
                        double bisectAngle = Math.Atan(bisectDy / bisectDz) * 180 / Math.PI * Math.PI / 180;
                        double dCosinus = Math.Cos(bisectAngle);
                        double dSinus = Math.Sin(bisectAngle);
                        double extensionZ = dCosinus * extension;
                        double extensionY = dSinus * extension;

                        // The unextended ends are kept because the side checks compare ref3's X
                        // with them.
                        GeometrieManager.GeoPoint firstOriginal = new GeometrieManager.GeoPoint((double)firstRef.X, (double)firstRef.Y);
                        GeometrieManager.GeoPoint secondOriginal = new GeometrieManager.GeoPoint((double)secRef.X, (double)secRef.Y);

                        if (side == "left")
                        {
                            firstRef.X = firstRef.X - (float)extensionZ;
                            firstRef.Y = firstRef.Y - (float)extensionY;
                        }
                        else if (side == "right")
                        {
                            secRef.X = secRef.X + (float)extensionZ;
                            secRef.Y = secRef.Y + (float)extensionY;
                        }

                        GeometrieManager.GeoPoint firstExtended = new GeometrieManager.GeoPoint((double)firstRef.X, (double)firstRef.Y);
                        GeometrieManager.GeoPoint secondExtended = new GeometrieManager.GeoPoint((double)secRef.X, (double)secRef.Y);

                        // LeftOut: the vertical line runs 100 above and below ref3. The meet
                        // counts only for MeetAbsolute and only when ref3 lies beyond the original
                        // end: left of the first point for "left", right of the second for
                        // "right".
                        if (bisectType == Constants.StringConstLeftOut)
                        {
                            GeometrieManager.GeoPoint meetPoint = new GeometrieManager.GeoPoint();
                            GeometrieManager.GeoPoint verticalTop = new GeometrieManager.GeoPoint(thirdRef.X, (double)(thirdRef.Y - 100f));
                            GeometrieManager.GeoPoint verticalBottom = new GeometrieManager.GeoPoint((double)thirdRef.X, (double)(thirdRef.Y + 100f));

                            if (g.GetMeetPoint(firstExtended, secondExtended, verticalTop, verticalBottom, ref meetPoint) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                            {
                                if (side == "left")
                                {
                                    if (thirdRef.X < firstOriginal.X)
                                    {
                                        return new PointF((float)meetPoint.X, (float)meetPoint.Y);
                                    }
                                    return new PointF(8888, 8888);
                                }
                                if (side == "right")
                                {
                                    if (thirdRef.X > secondOriginal.X)
                                    {
                                        return new PointF((float)meetPoint.X, (float)meetPoint.Y);
                                    }
                                    return new PointF(8888, 8888);
                                }
                            }
                            else return new PointF(8888, 8888);
                        }
                        else
                        {
                            // Other types: GetNearestPoint on the extended line supplies the foot
                            // point; the same call on the original line is used as a test below.
                            GeometrieManager.GeoPoint perpendicularPoint = new GeometrieManager.GeoPoint();
                            GeometrieManager.GeoPoint originalPerpendicular = new GeometrieManager.GeoPoint();
                            GeometrieManager.GeoLine originalLine = new GeometrieManager.GeoLine(firstOriginal, secondOriginal);
                            GeometrieManager.GeoLine extendedLine = new GeometrieManager.GeoLine(firstExtended, secondExtended);

                            ((GeometrieManager.GeoCurve)extendedLine).GetNearestPoint(new GeometrieManager.GeoPoint(thirdRef.X, (double)thirdRef.Y), ref perpendicularPoint, out nearestDistance);

                            // If the nearest-point call on the original line reports MeetAbsolute,
                            // the no-result value is returned; the foot point is kept only for
                            // other results.
                            if (((GeometrieManager.GeoCurve)originalLine).GetNearestPoint(new GeometrieManager.GeoPoint((double)thirdRef.X, (double)thirdRef.Y), ref originalPerpendicular, out nearestDistance) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                            {
                                return new PointF(8888, 8888);
                            }

                            if (side == "left")
                            {
                                if (thirdRef.X < firstOriginal.X)
                                {
                                    return new PointF((float)perpendicularPoint.X, (float)perpendicularPoint.Y);
                                }
                                return new PointF(8888, 8888);
                            }
                            if (side == "right")
                            {
                                if (thirdRef.X > secondOriginal.X)
                                {
                                    return new PointF((float)perpendicularPoint.X, (float)perpendicularPoint.Y);
                                }
                                return new PointF(8888, 8888);
                            }
                        }

                        // Reached when side is neither "left" nor "right", after a MeetAbsolute in
                        // the LeftOut branch or after the nearest-point test, giving (0, 0).
                        return new PointF(0, 0);
                        #endregion
                    }

                default:
                    #region default
                    return new PointF(0, 0);
                    #endregion
            }
        }

        /// <summary>
        /// getPreviewPoints
        /// should draw the tool if the User is still editing something
        /// </summary>
        /// <param name="constIdent"></param>
        /// <param name="constPoints"></param>
        public void getPreviewPoints(string constIdent, System.Collections.ArrayList constPoints)
        {
            // Turns a construction's point list into a flat drawing list for
            // mainForm.drawGraphics: runs of a pen, a brush, then GeoLine or GeoPoint objects.
            // constPoints[0] is the point drawn in red, and constIdent picks a fixed layout that
            // reads the other entries by index, so it must match the case in constructNewPoint
            // that filled the list. Each array is sized exactly for its layout; an identifier
            // without a case leaves objectsToDraw empty, and that empty array is still passed on.
            object[] objectsToDraw = new object[0];

            System.Data.DataTable viewDT = mainForm.createFilteredSortedDataTable(Constants.StringConstViewDataTable, Constants.StringConstWhereViewIdentStaN + mainForm.ActSelectedStationID,
                                              Constants.StringConstViewIdentStaAscending, "", null);

            // Rows of the currently selected horizon (ActSelectedHorizonID), which supply the
            // neighbours drawn as red links to the new point.
            System.Data.DataTable horPoints = mainForm.createFilteredSortedDataTable(Constants.StringConstList1, Constants.StringConstWhereViewIdentHorN + mainForm.ActSelectedHorizonID,
                                                                                     Constants.StringConstAscendingSortOrder, "", null);

            bool horFirstBigger = false;
            bool horSecBigger = false;
            PointF horFirst = new PointF(8888, 8888);
            PointF horSec = new PointF(8888, 8888);

            // Index 0 must hold a PointF; an empty list or a GeoLine there makes this cast throw.
            PointF mPoint = (PointF)constPoints[0];

            // Picks horizon neighbours by X: left of the first vertex links to the first vertex
            // (horSec), right of the last links to the last (horFirst), otherwise the vertices on
            // either side. The tests are strict, so an X equal to a vertex's X gets no link.
            // Example: vertices at X 0, 5, 10: X 7 links to both X 5 and X 10, X -2 only to X 0, X
            // 5 to none.
            if (horPoints.Rows.Count == 0)
            {
                horFirstBigger = false;
                horSecBigger = false;
            }
            else if (mPoint.X < float.Parse(horPoints.Rows[0][Constants.StringConstpascX].ToString()))
            {
                horSec = new PointF(float.Parse(horPoints.Rows[0][Constants.StringConstpascX].ToString()), float.Parse(horPoints.Rows[0][Constants.StringConstpascY].ToString()));
                horSecBigger = true;
            }
            else if (mPoint.X > float.Parse(horPoints.Rows[horPoints.Rows.Count - 1][Constants.StringConstpascX].ToString()))
            {
                horFirst = new PointF(float.Parse(horPoints.Rows[horPoints.Rows.Count - 1][Constants.StringConstpascX].ToString()), float.Parse(horPoints.Rows[horPoints.Rows.Count - 1][Constants.StringConstpascY].ToString()));
                horFirstBigger = true;
            }
            else
            {
                for (int i = 0; i < horPoints.Rows.Count - 1; i++)
                {
                    if (mPoint.X > float.Parse(horPoints.Rows[i][Constants.StringConstpascX].ToString()) && mPoint.X < float.Parse(horPoints.Rows[i + 1][Constants.StringConstpascX].ToString()))
                    {
                        horFirst = new PointF(float.Parse(horPoints.Rows[i][Constants.StringConstpascX].ToString()), float.Parse(horPoints.Rows[i][Constants.StringConstpascY].ToString()));
                        horSec = new PointF(float.Parse(horPoints.Rows[i + 1][Constants.StringConstpascX].ToString()), float.Parse(horPoints.Rows[i + 1][Constants.StringConstpascY].ToString()));
                        horSecBigger = true;
                        horFirstBigger = true;
                    }
                }
            }
            // horizonIncrement counts the link lines, 0 to 2, and is added to each array size so
            // the slots after the links still fit.
            int horizonIncrement = 0;
            if (horFirstBigger) horizonIncrement++;
            if (horSecBigger) horizonIncrement++;

            // Slots 0 and 1 always hold the red line pen and the brush; counterForPreview then
            // moves past the link lines.
            int counterForPreview = 2;

            switch (constIdent)
            {
                case Constants.StringConstPoint:
                    #region Point
                    // Point: links, then the red point pen, brush and point, 5 + links slots.
                    objectsToDraw = new object[5 + horizonIncrement];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (horFirstBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, mPoint.X, mPoint.Y);
                        counterForPreview++;
                    }
                    if (horSecBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(mPoint.X, mPoint.Y, horSec.X, horSec.Y);
                        counterForPreview++;
                    }
                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoPoint(mPoint.X, mPoint.Y);
                    #endregion
                    break;

                case Constants.StringConstRight:
                    #region Right
                    PointF tmpN1 = (PointF)constPoints[1];
                    PointF tmpN2 = (PointF)constPoints[2];
                    // Right: after the links a gray run with origin-to-foot and foot-to-point
                    // lines, then the red point; 9 + links slots.
                    objectsToDraw = new object[9 + horizonIncrement];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (horFirstBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, mPoint.X, mPoint.Y);
                        counterForPreview++;
                    }
                    if (horSecBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(mPoint.X, mPoint.Y, horSec.X, horSec.Y);
                        counterForPreview++;
                    }

                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoLine(tmpN1.X, tmpN1.Y, tmpN2.X, tmpN2.Y);
                    objectsToDraw[counterForPreview + 3] = new GeometrieManager.GeoLine(tmpN2.X, tmpN2.Y, mPoint.X, mPoint.Y);
                    objectsToDraw[counterForPreview + 4] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 5] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 6] = new GeometrieManager.GeoPoint(mPoint.X, mPoint.Y);
                    #endregion
                    break;

                case Constants.StringConstReference:
                    #region Reference
                    PointF rPointP = (PointF)constPoints[1];
                    PointF srcPoint = (PointF)constPoints[2];

                    // Reference: gray lines origin-to-offset and offset-to-point, then the red
                    // point; 9 + links slots.
                    objectsToDraw = new object[9 + horizonIncrement];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (horFirstBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, mPoint.X, mPoint.Y);
                        counterForPreview++;
                    }
                    if (horSecBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(mPoint.X, mPoint.Y, horSec.X, horSec.Y);
                        counterForPreview++;
                    }

                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoLine(rPointP.X, rPointP.Y, srcPoint.X, srcPoint.Y);
                    objectsToDraw[counterForPreview + 3] = new GeometrieManager.GeoLine(srcPoint.X, srcPoint.Y, mPoint.X, mPoint.Y);
                    objectsToDraw[counterForPreview + 4] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 5] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 6] = new GeometrieManager.GeoPoint(mPoint.X, mPoint.Y);
                    #endregion
                    break;

                case Constants.StringConstRadialneu:
                    #region Radial
                    PointF rPoint = (PointF)constPoints[1];

                    // Radial: one gray line from the center to the point, then the red point; 8 +
                    // links slots.
                    objectsToDraw = new object[8 + horizonIncrement];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (horFirstBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, mPoint.X, mPoint.Y);
                        counterForPreview++;
                    }
                    if (horSecBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(mPoint.X, mPoint.Y, horSec.X, horSec.Y);
                        counterForPreview++;
                    }

                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoLine(rPoint.X, rPoint.Y, mPoint.X, mPoint.Y);
                    objectsToDraw[counterForPreview + 3] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 4] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 5] = new GeometrieManager.GeoPoint(mPoint.X, mPoint.Y);
                    #endregion
                    break;

                case Constants.StringConstRightDistance:
                    #region Right Distance
                    PointF originPoint = (PointF)constPoints[1];
                    PointF verticalTop = (PointF)constPoints[2];
                    PointF verticalBottom = (PointF)constPoints[3];

                    // Right distance: gray line from the origin to the point plus the short
                    // vertical helper line, then the red point; 9 + links slots.
                    objectsToDraw = new object[9 + horizonIncrement];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (horFirstBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, mPoint.X, mPoint.Y);
                        counterForPreview++;
                    }
                    if (horSecBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(mPoint.X, mPoint.Y, horSec.X, horSec.Y);
                        counterForPreview++;
                    }

                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoLine(originPoint.X, originPoint.Y, mPoint.X, mPoint.Y);
                    objectsToDraw[counterForPreview + 3] = new GeometrieManager.GeoLine(verticalTop.X, verticalTop.Y, verticalBottom.X, verticalBottom.Y);
                    objectsToDraw[counterForPreview + 4] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 5] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 6] = new GeometrieManager.GeoPoint((double)mPoint.X, (double)mPoint.Y);
                    #endregion
                    break;

                case Constants.StringConstLeftDistance:
                    #region Left Distance
                    PointF softPoint = (PointF)constPoints[1];
                    PointF horizontalLeft = (PointF)constPoints[2];
                    PointF horizontalRight = (PointF)constPoints[3];

                    // Left distance: gray line from the origin to the point plus the short
                    // horizontal helper line, then the red point; 9 + links slots.
                    objectsToDraw = new object[9 + horizonIncrement];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (horFirstBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, mPoint.X, mPoint.Y);
                        counterForPreview++;
                    }
                    if (horSecBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(mPoint.X, mPoint.Y, horSec.X, horSec.Y);
                        counterForPreview++;
                    }

                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoLine(softPoint.X, softPoint.Y, mPoint.X, mPoint.Y);
                    objectsToDraw[counterForPreview + 3] = new GeometrieManager.GeoLine(horizontalLeft.X, horizontalLeft.Y, (double)horizontalRight.X, (double)horizontalRight.Y);
                    objectsToDraw[counterForPreview + 4] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 5] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 6] = new GeometrieManager.GeoPoint(mPoint.X, mPoint.Y);
                    #endregion
                    break;

                case Constants.StringConstSingleRisingId:
                    #region Single Rising Id
                    PointF op = (PointF)constPoints[1];
                    PointF asp = (PointF)constPoints[2];
                    PointF aop = (PointF)constPoints[3];
                    PointF fParalP = (PointF)constPoints[4];
                    PointF sParalP = (PointF)constPoints[5];

                    // Single rising with a result: solid gray offset line with both ends as
                    // points, a blue arrow from ref1 to the offset start, gray lines
                    // origin-to-point and ref1-ref2, then the red point; 2 + links + 15 slots.
                    objectsToDraw = new object[17 + horizonIncrement];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (horFirstBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, mPoint.X, mPoint.Y);
                        counterForPreview++;
                    }
                    if (horSecBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine((double)mPoint.X, (double)mPoint.Y, (double)horSec.X, (double)horSec.Y);
                        counterForPreview++;
                    }

                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenLineGraySolid;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoPoint(fParalP.X, (double)fParalP.Y);
                    objectsToDraw[counterForPreview + 3] = new GeometrieManager.GeoPoint(sParalP.X, (double)sParalP.Y);
                    objectsToDraw[counterForPreview + 4] = new GeometrieManager.GeoLine(fParalP.X, fParalP.Y, sParalP.X, (double)sParalP.Y);
                    objectsToDraw[counterForPreview + 5] = BELVOLIO.Visualisierung.easyQP.previewPenLineBlueArrow;
                    objectsToDraw[counterForPreview + 6] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 7] = new GeometrieManager.GeoLine(asp.X, asp.Y, fParalP.X, (double)fParalP.Y);
                    objectsToDraw[counterForPreview + 8] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[counterForPreview + 9] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 10] = new GeometrieManager.GeoLine((double)op.X, (double)op.Y, (double)mPoint.X, (double)mPoint.Y);
                    objectsToDraw[counterForPreview + 11] = new GeometrieManager.GeoLine(asp.X, asp.Y, aop.X, (double)aop.Y);
                    objectsToDraw[counterForPreview + 12] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 13] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 14] = new GeometrieManager.GeoPoint((double)mPoint.X, (double)mPoint.Y);
                    #endregion
                    break;

                case Constants.StringConstSingleRising:
                    #region Single Rising
                    PointF sPoint = (PointF)constPoints[0];
                    PointF risingPoint = (PointF)constPoints[1];
                    PointF lineStart = (PointF)constPoints[2];
                    PointF lineEnd = (PointF)constPoints[3];
                    PointF paralStart = (PointF)constPoints[4];
                    PointF paralEnd = (PointF)constPoints[5];

                    // Single rising without a result: a fixed 16 slots with no horizon links;
                    // index 0 is the origin here and the red point drawn is the direction point at
                    // index 1.
                    objectsToDraw = new object[16];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineGraySolid;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[2] = new GeometrieManager.GeoPoint(paralStart.X, (double)paralStart.Y);
                    objectsToDraw[3] = new GeometrieManager.GeoPoint(paralEnd.X, (double)paralEnd.Y);
                    objectsToDraw[4] = new GeometrieManager.GeoLine(paralStart.X, paralStart.Y, paralEnd.X, (double)paralEnd.Y);
                    objectsToDraw[5] = BELVOLIO.Visualisierung.easyQP.previewPenLineBlueArrow;
                    objectsToDraw[6] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[7] = new GeometrieManager.GeoLine(lineStart.X, lineStart.Y, paralStart.X, (double)paralStart.Y);
                    objectsToDraw[8] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[9] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[10] = new GeometrieManager.GeoLine(sPoint.X, sPoint.Y, risingPoint.X, (double)risingPoint.Y);
                    objectsToDraw[11] = new GeometrieManager.GeoLine(lineStart.X, lineStart.Y, lineEnd.X, (double)lineEnd.Y);
                    objectsToDraw[12] = new GeometrieManager.GeoLine(paralStart.X, paralStart.Y, paralEnd.X, (double)paralEnd.Y);
                    objectsToDraw[13] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[14] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[15] = new GeometrieManager.GeoPoint(risingPoint.X, (double)risingPoint.Y);
                    #endregion
                    break;

                case Constants.StringConstIntersect:
                case Constants.StringConstIntersectId:
                    #region Intersect
                    // Intersect layouts: fProp is the rising origin and sProp the first horizon
                    // point, and entries from index 3 on are GeoLine segments of the offset
                    // horizon. IntersectId, used when no result exists, has no links and no final
                    // red point.
                    PointF fProp = (PointF)constPoints[1];
                    PointF sProp = (PointF)constPoints[2];

                    int sizeConstPoints = constPoints.Count;
                    // Sizes match the slots written: IntersectId uses 2 + 8 + 2(n - 3) + 1 = 2n +
                    // 5, Intersect adds the links and 3 point slots, giving 2n + 8 + links.
                    // Example: n 6 gives 17, or 22 with two links.
                    if (constIdent == Constants.StringConstIntersectId) objectsToDraw = new object[sizeConstPoints + sizeConstPoints + 5];
                    else objectsToDraw = new object[horizonIncrement + sizeConstPoints - 3 + sizeConstPoints - 2 + 13];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (constIdent != Constants.StringConstIntersectId)
                    {
                        if (horFirstBigger)
                        {
                            objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, (double)mPoint.X, (double)mPoint.Y);
                            counterForPreview++;
                        }
                        if (horSecBigger)
                        {
                            objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(mPoint.X, mPoint.Y, horSec.X, horSec.Y);
                            counterForPreview++;
                        }
                    }
                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenLineBlueArrow;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;

                    // Blue arrow from the first horizon point to the start of the first offset
                    // segment.
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoLine(sProp.X, sProp.Y, ((GeometrieManager.GeoLine)constPoints[3]).SP.X, ((GeometrieManager.GeoLine)constPoints[3]).SP.Y);
                    objectsToDraw[counterForPreview + 3] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[counterForPreview + 4] = BELVOLIO.Visualisierung.easyQP.previewBrush;

                    objectsToDraw[counterForPreview + 5] = new GeometrieManager.GeoLine(fProp.X, fProp.Y, mPoint.X, mPoint.Y);
                    objectsToDraw[counterForPreview + 6] = BELVOLIO.Visualisierung.easyQP.previewPenLineGraySolid;
                    objectsToDraw[counterForPreview + 7] = BELVOLIO.Visualisierung.easyQP.previewBrush;

                    counterForPreview = counterForPreview + 8;
                    // Each segment adds its line and start point, and the last one also its end
                    // point, so every offset vertex appears once.
                    for (int i = 3; i < constPoints.Count; i++)
                    {
                        objectsToDraw[counterForPreview] = ((GeometrieManager.GeoLine)constPoints[i]);
                        counterForPreview++;
                        objectsToDraw[counterForPreview] = ((GeometrieManager.GeoLine)constPoints[i]).SP;
                        counterForPreview++;

                        if (constPoints.Count - 1 == i)
                        {
                            objectsToDraw[counterForPreview] = ((GeometrieManager.GeoLine)constPoints[i]).EP;
                            counterForPreview++;
                        }
                    }
                    // Without a result there is no red point to add, and the array has no slots
                    // for one.
                    if (constIdent == Constants.StringConstIntersectId) break;

                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoPoint(mPoint.X, mPoint.Y);
                    #endregion
                    break;

                case Constants.StringConstParallelRaising:
                    #region Parallel Rising
                    // Parallel rising: index 1 is the origin and indices 3 to 10 the ends of the
                    // first rising line, its offset, the second rising line and its offset, in
                    // that order.
                    PointF o = (PointF)constPoints[1];
                    PointF t1 = (PointF)constPoints[3];
                    PointF t2 = (PointF)constPoints[4];
                    PointF t3 = (PointF)constPoints[5];
                    PointF i1 = (PointF)constPoints[6];
                    PointF i2 = (PointF)constPoints[7];
                    PointF i3 = (PointF)constPoints[8];
                    PointF i4 = (PointF)constPoints[9];
                    PointF i5 = (PointF)constPoints[10];

                    // Red point first, then gray lines origin-to-point, first rising, first
                    // offset, second rising and second offset; 12 + links slots.
                    objectsToDraw = new object[12 + horizonIncrement];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (horFirstBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, (double)mPoint.X, (double)mPoint.Y);
                        counterForPreview++;
                    }
                    if (horSecBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(mPoint.X, (double)mPoint.Y, (double)horSec.X, (double)horSec.Y);
                        counterForPreview++;
                    }
                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoPoint(mPoint.X, (double)mPoint.Y);
                    objectsToDraw[counterForPreview + 3] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[counterForPreview + 4] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 5] = new GeometrieManager.GeoLine(o.X, o.Y, mPoint.X, (double)mPoint.Y);
                    objectsToDraw[counterForPreview + 6] = new GeometrieManager.GeoLine(t1.X, t1.Y, t2.X, (double)t2.Y);
                    objectsToDraw[counterForPreview + 7] = new GeometrieManager.GeoLine(t3.X, t3.Y, i1.X, (double)i1.Y);
                    objectsToDraw[counterForPreview + 8] = new GeometrieManager.GeoLine((double)i2.X, (double)i2.Y, (double)i3.X, (double)i3.Y);
                    objectsToDraw[counterForPreview + 9] = new GeometrieManager.GeoLine(i4.X, i4.Y, (double)i5.X, (double)i5.Y);
                    #endregion
                    break;

                case Constants.StringConstConCircle:
                    #region Con. Circle
                    PointF conCirclePointOrigin = (PointF)constPoints[1];
                    PointF conCirclePoint = (PointF)constPoints[2];
                    PointF sPointPro = (PointF)constPoints[3];
                    PointF ePointPro = (PointF)constPoints[4];
                    PointF newPointPro = (PointF)constPoints[5];
                    PointF sPointPro2 = (PointF)constPoints[6];
                    PointF ePointPro2 = (PointF)constPoints[7];
                    PointF newPointPro2 = (PointF)constPoints[8];

                    // Con. circle: red point, gray horizontal and vertical helper lines, then blue
                    // arrows from each reference point to its projection on its helper line; 13 +
                    // links slots.
                    objectsToDraw = new object[13 + horizonIncrement];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (horFirstBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, mPoint.X, mPoint.Y);
                        counterForPreview++;
                    }
                    if (horSecBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(mPoint.X, mPoint.Y, horSec.X, horSec.Y);
                        counterForPreview++;
                    }

                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoPoint(mPoint.X, mPoint.Y);

                    objectsToDraw[counterForPreview + 3] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[counterForPreview + 4] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 5] = new GeometrieManager.GeoLine(sPointPro.X, sPointPro.Y, ePointPro.X, ePointPro.Y);
                    objectsToDraw[counterForPreview + 6] = new GeometrieManager.GeoLine(sPointPro2.X, sPointPro2.Y, ePointPro2.X, ePointPro2.Y);

                    objectsToDraw[counterForPreview + 7] = BELVOLIO.Visualisierung.easyQP.previewPenLineBlueArrow;
                    objectsToDraw[counterForPreview + 8] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 9] = new GeometrieManager.GeoLine(conCirclePointOrigin.X, conCirclePointOrigin.Y, newPointPro.X, newPointPro.Y);
                    objectsToDraw[counterForPreview + 10] = new GeometrieManager.GeoLine(conCirclePoint.X, conCirclePoint.Y, newPointPro2.X, newPointPro2.Y);
                    #endregion
                    break;

                case Constants.StringConstParalellId:
                    #region Parallel Intersection
                    PointF firstLineStart = (PointF)constPoints[1];
                    PointF firstLineEnd = (PointF)constPoints[2];
                    PointF secondLineStart = (PointF)constPoints[3];
                    PointF secondLineEnd = (PointF)constPoints[4];
                    PointF firstParalPoint = (PointF)constPoints[5];
                    PointF secondParalPoint = (PointF)constPoints[6];
                    PointF firstParalPointTwo = (PointF)constPoints[7];
                    PointF secondParalPointTwo = (PointF)constPoints[8];

                    // Parallel intersection: red point, solid gray offset ends and offset lines,
                    // blue arrows from each original line start to its offset start, then gray
                    // original lines and offset-end-to-point lines; 23 + links slots.
                    objectsToDraw = new object[23 + horizonIncrement];

                    objectsToDraw[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                    objectsToDraw[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    if (horFirstBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(horFirst.X, horFirst.Y, (double)mPoint.X, (double)mPoint.Y);
                        counterForPreview++;
                    }
                    if (horSecBigger)
                    {
                        objectsToDraw[counterForPreview] = new GeometrieManager.GeoLine(mPoint.X, mPoint.Y, horSec.X, horSec.Y);
                        counterForPreview++;
                    }

                    objectsToDraw[counterForPreview] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                    objectsToDraw[counterForPreview + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 2] = new GeometrieManager.GeoPoint(mPoint.X, mPoint.Y);

                    objectsToDraw[counterForPreview + 3] = BELVOLIO.Visualisierung.easyQP.previewPenLineGraySolid;
                    objectsToDraw[counterForPreview + 4] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 5] = new GeometrieManager.GeoPoint((double)firstParalPoint.X, (double)firstParalPoint.Y);
                    objectsToDraw[counterForPreview + 6] = new GeometrieManager.GeoPoint(secondParalPoint.X, (double)secondParalPoint.Y);
                    objectsToDraw[counterForPreview + 7] = new GeometrieManager.GeoPoint(firstParalPointTwo.X, (double)firstParalPointTwo.Y);
                    objectsToDraw[counterForPreview + 8] = new GeometrieManager.GeoPoint((double)secondParalPointTwo.X, (double)secondParalPointTwo.Y);
                    objectsToDraw[counterForPreview + 9] = new GeometrieManager.GeoLine(firstParalPoint.X, firstParalPoint.Y, secondParalPoint.X, secondParalPoint.Y);
                    objectsToDraw[counterForPreview + 10] = new GeometrieManager.GeoLine(firstParalPointTwo.X, firstParalPointTwo.Y, secondParalPointTwo.X, secondParalPointTwo.Y);

                    objectsToDraw[counterForPreview + 11] = BELVOLIO.Visualisierung.easyQP.previewPenLineBlueArrow;
                    objectsToDraw[counterForPreview + 12] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 13] = new GeometrieManager.GeoLine(firstLineStart.X, firstLineStart.Y, firstParalPoint.X, firstParalPoint.Y);
                    objectsToDraw[counterForPreview + 14] = new GeometrieManager.GeoLine(secondLineStart.X, secondLineStart.Y, (double)firstParalPointTwo.X, (double)firstParalPointTwo.Y);

                    objectsToDraw[counterForPreview + 15] = BELVOLIO.Visualisierung.easyQP.previewPenLineGray;
                    objectsToDraw[counterForPreview + 16] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                    objectsToDraw[counterForPreview + 17] = new GeometrieManager.GeoLine(firstLineStart.X, firstLineStart.Y, firstLineEnd.X, firstLineEnd.Y);
                    objectsToDraw[counterForPreview + 18] = new GeometrieManager.GeoLine(secondLineStart.X, secondLineStart.Y, secondLineEnd.X, secondLineEnd.Y);
                    objectsToDraw[counterForPreview + 19] = new GeometrieManager.GeoLine(secondParalPoint.X, secondParalPoint.Y, (double)mPoint.X, (double)mPoint.Y);
                    objectsToDraw[counterForPreview + 20] = new GeometrieManager.GeoLine(secondParalPointTwo.X, secondParalPointTwo.Y, mPoint.X, mPoint.Y);
                    #endregion
                    break;
            }

            // The list is handed to the form together with the selected horizon ID.
            mainForm.drawGraphics(mainForm.ActSelectedHorizonID, false, objectsToDraw);
        }

        /// <summary>
        /// constructNewHorizon
        /// </summary>
        /// <param name="constIdent"></param>
        /// <param name="objectsToDraw"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<SurfaceTool.namedGeopoint> constructNewHorizon(string constIdent, object[] objectsToDraw)
        {
            // Builds an offset copy of a horizon polyline. objectsToDraw carries [0] a horizon id,
            // [1] the List of namedGeopoint to copy (horizontal coordinate in Y, vertical in Z)
            // and [2] the offset. RightNeu shifts every point by the offset in Z; Mirror offsets
            // perpendicular with mitred joints, then repairs places where the offset folds back.
            // New points are labelled "rNHP" plus the source designation, repaired ones with
            // Constants labels; an unknown identifier returns an empty list.
            System.Collections.ArrayList arrOfAllMargins = new System.Collections.ArrayList();
            // Set by most repairs in the mirror branch and checked once after the switch to show a
            // single message.
            bool errorInStraightPolyiningWarning = false;
            System.Collections.Generic.List<SurfaceTool.namedGeopoint> resultingHorizonPoints = new System.Collections.Generic.List<SurfaceTool.namedGeopoint>();

            switch (constIdent)
            {
                case Constants.StringConstRightNeu:
                    {
                        #region Right Neu

                        System.Collections.Generic.List<SurfaceTool.namedGeopoint> dtgp = (System.Collections.Generic.List<SurfaceTool.namedGeopoint>)objectsToDraw[1];
                        // RightNeu parses the offset from its string form, so a boxed number of
                        // any type or a numeric string works here.
                        double ddist = double.Parse(objectsToDraw[2].ToString());

                        // Keeps name and Y and adds the offset to Z; a negative offset lowers Z.
                        for (int i = 0; i < dtgp.Count; i++)
                        {
                            resultingHorizonPoints.Add(new SurfaceTool.namedGeopoint(
                                                                        dtgp[i].Punktname,
                                                                        dtgp[i].Y,
                                                                        dtgp[i].Z + ddist,
                                                                        "rNHP" + dtgp[i].Punktbezeichnung
                            ));
                        }

                        #endregion
                    }
                    break;

                case Constants.StringConstMirror:
                    {
                        #region Left Neu

                        System.Collections.Generic.List<SurfaceTool.namedGeopoint> generatedDt = new System.Collections.Generic.List<SurfaceTool.namedGeopoint>();
                        string reeref = (string)objectsToDraw[0];
                        System.Collections.Generic.List<SurfaceTool.namedGeopoint> dttgp = (System.Collections.Generic.List<SurfaceTool.namedGeopoint>)objectsToDraw[1];
                        // Mirror unboxes the offset directly, so it must be a boxed double.
                        double dddist = (double)objectsToDraw[2];

                        double alpha_1;
                        double aalpha_1;
                        double phi_1;
                        double t_1;
                        double aphi_1;
                        double omega_1;

                        System.Data.DataTable rwD = mainForm.createFilteredSortedDataTable(Constants.StringConstList1, Constants.StringConstTrackIdWhereStart + reeref, Constants.StringConstAscendingSortOrder, "", null);
                        SurfaceTool.namedGeopoint pointAhead0;
                        SurfaceTool.namedGeopoint pointAheadSc;
                        SurfaceTool.namedGeopoint prevGp;
                        SurfaceTool.namedGeopoint currGp;
                        double dy;
                        double dx;
                        double dw;

                        // First pass: for each segment stores its slope angle in degrees and then
                        // its end point, so arrOfAllMargins alternates angle of segment 0, end of
                        // segment 0, angle of segment 1, and so on. At least two points are
                        // needed, since index 0 is read below.
                        for (int i = 0; i < dttgp.Count - 1; i++)
                        {
                            prevGp = new SurfaceTool.namedGeopoint("", dttgp[i].Y, dttgp[i].Z, dttgp[i].Punktbezeichnung);
                            currGp = new SurfaceTool.namedGeopoint("", dttgp[i + 1].Y, dttgp[i + 1].Z, dttgp[i + 1].Punktbezeichnung);

                            dy = currGp.Z - prevGp.Z;
                            dx = currGp.Y - prevGp.Y;

                            dw = 90;

                            // Flat segments give 0 and vertical ones plus or minus 90, from atan
                            // of an infinite ratio.
                            if (dy == 0) dw = 0;
                            else dw = (Math.Atan(dy / dx) * 180 / Math.PI);

                            arrOfAllMargins.Add(dw);
                            arrOfAllMargins.Add(currGp);
                        }

                        // Start point: phi is the complement of the first segment's angle, and the
                        // point moves the offset distance along that segment's normal. Example:
                        // first angle 45 and offset sqrt 2 give phi 45, alx 1, aly 1, a move of
                        // (-1, +1).
                        alpha_1 = (double)arrOfAllMargins[0];
                        aalpha_1 = Math.Abs(alpha_1);
                        SurfaceTool.namedGeopoint point = dttgp[0];

                        phi_1 = 90 - aalpha_1;
                        aphi_1 = (double)(phi_1 * Math.PI / 180);

                        double alx, aly;

                        // A flat first segment (phi 90) only adds the offset to Z.
                        if (phi_1 == 90 || phi_1 == 270)
                        {
                            pointAhead0 = new SurfaceTool.namedGeopoint("", Math.Round(point.Y, 3), Math.Round(point.Z + dddist, 3), "rNHP" + point.Punktbezeichnung);
                        }
                        else
                        {
                            alx = Math.Cos(aphi_1) * dddist;
                            aly = Math.Sin(aphi_1) * dddist;

                            // A negative angle swaps the sign of the Y step, so the point stays on
                            // the same side of the polyline.
                            if (alpha_1 >= 0) pointAhead0 = new SurfaceTool.namedGeopoint("", Math.Round(point.Y - alx, 3), Math.Round(point.Z + aly, 3), "rNHP" + point.Punktbezeichnung);
                            else pointAhead0 = new SurfaceTool.namedGeopoint("", Math.Round(point.Y + alx, 3), Math.Round(point.Z + aly, 3), "rNHP" + point.Punktbezeichnung);
                        }

                        generatedDt.Add(pointAhead0);

                        // Joints: each step takes the angle before (ift), the joint point (second)
                        // and the angle after (third), and places the new point where the two
                        // offset segments meet, at miter length jj from the joint. Each of the
                        // four sign combinations has its own formula; an angle of exactly 0 goes
                        // to the first branch that accepts it.
                        for (int i = 0; i < arrOfAllMargins.Count - 3; i += 2)
                        {
                            double ift = (double)arrOfAllMargins[i];
                            SurfaceTool.namedGeopoint second = (SurfaceTool.namedGeopoint)arrOfAllMargins[i + 1];
                            double third = (double)arrOfAllMargins[i + 2];

                            double jj = 0;

                            // Both angles non-negative. Example: ift 0, third 90, offset 1 give
                            // omega 45, jj 1 / sin 45 = 1.414, phi_2 45 and m = mm = 1, so the
                            // point is (Y - 1, Z + 1), which is 1 from both segments.
                            if (ift >= 0 && third >= 0)
                            {
                                // For a straight joint (ift equal to third, angle a) omega is 90
                                // and jj equals the offset, giving a plain perpendicular step of
                                // (-sin a, cos a) times the offset.
                                omega_1 = (180 - third + ift) / 2;
                                t_1 = (double)(omega_1 * Math.PI / 180);

                                if (third >= ift)
                                {
                                    jj = (double)(dddist / Math.Sin(t_1));
                                }
                                else
                                {
                                    double y = (double)(((omega_1 - 90) * Math.PI) / 180);
                                    jj = (double)(dddist / Math.Cos(y));
                                }

                                double phi_2 = omega_1 - ift;

                                // A phi_2 of exactly 90 or 270 sets the shared isInvalidTan flag;
                                // the point is still computed.
                                if (phi_2 == 90 || phi_2 == 270) isInvalidTan = true;

                                double gamma_2 = (double)(phi_2 * Math.PI / 180);

                                double m = Math.Sin(gamma_2) * jj;
                                double mm = Math.Cos(gamma_2) * jj;

                                SurfaceTool.namedGeopoint pointAhead1 = new SurfaceTool.namedGeopoint("", Math.Round(second.Y - mm, 3), Math.Round(second.Z + m, 3), "rNHP" + second.Punktbezeichnung);
                                generatedDt.Add(pointAhead1);
                            }
                            else if ((ift <= 0 && third <= 0))
                            {
                                // Both angles non-positive: works on their magnitudes and steps
                                // toward larger Y instead of smaller, mirroring the previous
                                // branch.
                                ift = Math.Abs(ift); third = Math.Abs(third);
                                omega_1 = (180 - ift + third) / 2;
                                t_1 = (double)(omega_1 * Math.PI / 180);

                                if (ift >= third)
                                {
                                    jj = (double)(dddist / Math.Sin(t_1));
                                }
                                else
                                {
                                    double y = (double)((omega_1 - 90) * Math.PI / 180);
                                    jj = (double)(dddist / Math.Cos(y));
                                }

                                double phi_2 = omega_1 - third;

                                if (phi_2 == 90 || phi_2 == 270) isInvalidTan = true;

                                double gamma_2 = (double)(phi_2 * Math.PI / 180);

                                double m = Math.Sin(gamma_2) * jj;
                                double mm = Math.Cos(gamma_2) * jj;

                                SurfaceTool.namedGeopoint pointAhead1 = new SurfaceTool.namedGeopoint("", Math.Round(second.Y + mm, 3), Math.Round(second.Z + m, 3), "rNHP" + second.Punktbezeichnung);
                                generatedDt.Add(pointAhead1);
                            }
                            else if (ift <= 0 && third >= 0)
                            {
                                // Falling then rising: omega_22 is half of what remains of 180
                                // after both magnitudes, and the sign of the Y step depends on
                                // whether omega_22 + |ift| reaches 90.
                                ift = Math.Abs(ift);
                                double omega_22 = (180 - ift - third) / 2;

                                t_1 = (double)(omega_22 * Math.PI / 180);
                                jj = (double)(dddist / Math.Sin(t_1));

                                double y = 0;

                                if (omega_22 + ift >= 90)
                                {
                                    y = omega_22 + third;
                                    if (y == 90 || y == 270)
                                    {
                                        isInvalidTan = true;
                                    }
                                }
                                else
                                {
                                    y = omega_22 + ift;
                                    if (y == 90 || y == 270)
                                    {
                                        isInvalidTan = true;
                                    }
                                }

                                double phi_2 = (double)(y * Math.PI / 180);

                                double m = Math.Sin(phi_2) * jj;
                                double mm = Math.Cos(phi_2) * jj;

                                if (omega_22 + ift >= 90)
                                {
                                    SurfaceTool.namedGeopoint pointAhead1 = new SurfaceTool.namedGeopoint("", Math.Round(second.Y + mm, 3), Math.Round(second.Z + m, 3), "rNHP" + second.Punktbezeichnung);
                                    generatedDt.Add(pointAhead1);
                                }
                                else
                                {
                                    SurfaceTool.namedGeopoint pointAhead1 = new SurfaceTool.namedGeopoint("", Math.Round(second.Y - mm, 3), Math.Round(second.Z + m, 3), "rNHP" + second.Punktbezeichnung);
                                    generatedDt.Add(pointAhead1);
                                }
                            }
                            else if (ift >= 0 && third <= 0)
                            {
                                // Rising then falling: the miter length uses the cosine of
                                // omega_22 - 90, and the sign of the Y step depends on whether
                                // omega_22 - ift reaches 90.
                                third = Math.Abs(third);
                                double omega_22 = (180 + ift + third) / 2;

                                t_1 = (double)((omega_22 - 90) * Math.PI / 180);
                                jj = (double)(dddist / Math.Cos(t_1));

                                double y = 0;

                                if (omega_22 - ift >= 90)
                                {
                                    y = omega_22 - third;
                                    if (y == 90 || y == 270) isInvalidTan = true;
                                }
                                else
                                {
                                    y = omega_22 - ift;
                                    if (y == 90 || y == 270) isInvalidTan = true;
                                }

                                double gamma_2 = (double)(y * Math.PI / 180);

                                double m = Math.Sin(gamma_2) * jj;
                                double mm = Math.Cos(gamma_2) * jj;

                                if (omega_22 - ift >= 90)
                                {
                                    SurfaceTool.namedGeopoint pointAhead1 = new SurfaceTool.namedGeopoint("", Math.Round(second.Y + mm, 3), Math.Round(second.Z + m, 3), "rNHP" + second.Punktbezeichnung);
                                    generatedDt.Add(pointAhead1);
                                }
                                else
                                {
                                    SurfaceTool.namedGeopoint pointAhead1 = new SurfaceTool.namedGeopoint("", Math.Round(second.Y - mm, 3), Math.Round(second.Z + m, 3), "rNHP" + second.Punktbezeichnung);
                                    generatedDt.Add(pointAhead1);
                                }
                            }
                        }

                        // End point: the same construction as the start point, using the last
                        // segment's angle (second-to-last entry) and the last source point.
                        t_1 = (double)arrOfAllMargins[arrOfAllMargins.Count - 2];
                        alpha_1 = Math.Abs(t_1);
                        SurfaceTool.namedGeopoint eSurface = dttgp[dttgp.Count - 1];

                        phi_1 = (90 - alpha_1);
                        aphi_1 = (double)(phi_1 * Math.PI / 180);

                        if (phi_1 == 90 || phi_1 == 270)
                        {
                            pointAheadSc = new SurfaceTool.namedGeopoint("", Math.Round(eSurface.Y, 3), Math.Round(eSurface.Z + dddist, 3), "rNHP" + eSurface.Punktbezeichnung);
                        }
                        else
                        {
                            alx = Math.Cos(aphi_1) * dddist;
                            aly = Math.Sin(aphi_1) * dddist;

                            if (t_1 >= 0) pointAheadSc = new SurfaceTool.namedGeopoint("", Math.Round(eSurface.Y - alx, 3), Math.Round(eSurface.Z + aly, 3), "rNHP" + eSurface.Punktbezeichnung);
                            else pointAheadSc = new SurfaceTool.namedGeopoint("", Math.Round(eSurface.Y + alx, 3), Math.Round(eSurface.Z + aly, 3), "rNHP" + eSurface.Punktbezeichnung);
                        }
                        generatedDt.Add(pointAheadSc);

                        // Second pass over windows of four generated points (previous, current,
                        // next, one after) to remove folds where Y stops increasing. The bound is
                        // re-read each time because points are removed inside the loop.
                        for (int i = 1; i < generatedDt.Count - 2; i++)
                        {
                            SurfaceTool.namedGeopoint pPuffer = generatedDt[i - 1];
                            SurfaceTool.namedGeopoint mPuffer = generatedDt[i];
                            SurfaceTool.namedGeopoint psPuffer = generatedDt[i + 1];
                            SurfaceTool.namedGeopoint ps2Puffer = generatedDt[i + 2];

                            // At the first window, a start point lying right of the first joint
                            // point is replaced by one placed the first source segment's Y span
                            // left of that joint and shifted in Z by minus the same signed span,
                            // labelled with StringConstrnfhp.
                            if (i == 1)
                            {
                                if (mPuffer.Y < pPuffer.Y)
                                {
                                    SurfaceTool.namedGeopoint psc = dttgp[0];
                                    SurfaceTool.namedGeopoint psc2 = dttgp[1];

                                    double pz = -(psc2.Y - psc.Y);
                                    double pd2 = Math.Abs(psc2.Y - psc.Y);

                                    generatedDt[0].Y = Math.Round(mPuffer.Y - pd2, 3);
                                    generatedDt[0].Z = Math.Round(mPuffer.Z + pz, 3);
                                    generatedDt[0].Punktbezeichnung = Constants.StringConstrnfhp;

                                    pPuffer = generatedDt[0];
                                }
                            }

                            // At the last window three repairs end the pass. If the next point is
                            // right of both the last and the current point, the last point moves
                            // to the next point plus the last source segment's Y span and Z rise
                            // (no warning).
                            if (i == generatedDt.Count - 3)
                            {
                                if (psPuffer.Y > ps2Puffer.Y)
                                {
                                    if (psPuffer.Y > mPuffer.Y)
                                    {
                                        SurfaceTool.namedGeopoint psc = dttgp[dttgp.Count - 2];
                                        SurfaceTool.namedGeopoint psc2 = dttgp[dttgp.Count - 1];

                                        double pz = (double)(psc2.Z - psc.Z);
                                        double pd2 = Math.Abs(psc2.Y - psc.Y);

                                        generatedDt[generatedDt.Count - 1].Y = Math.Round(psPuffer.Y + pd2, 3);
                                        generatedDt[generatedDt.Count - 1].Z = Math.Round(psPuffer.Z + pz, 3);
                                        generatedDt[generatedDt.Count - 1].Punktbezeichnung = Constants.StringConstnson;

                                        ps2Puffer = generatedDt[generatedDt.Count - 1];

                                        break;
                                    }
                                }
                                // If the next point falls back while the last point is past
                                // current, the last point is dropped and the warning set.
                                if (psPuffer.Y < mPuffer.Y)
                                {
                                    if (ps2Puffer.Y > mPuffer.Y)
                                    {
                                        generatedDt.RemoveAt(generatedDt.Count - 1);
                                        errorInStraightPolyiningWarning = true;
                                        break;
                                    }
                                }
                                // If both fall back, the last point is dropped and the new last
                                // point moves to current plus the last source segment's Y span and
                                // Z rise, labelled StringConstnfp.
                                if (psPuffer.Y < mPuffer.Y && ps2Puffer.Y < mPuffer.Y)
                                {
                                    SurfaceTool.namedGeopoint psc = dttgp[dttgp.Count - 2];
                                    SurfaceTool.namedGeopoint psc2 = dttgp[dttgp.Count - 1];

                                    double pz = psc2.Z - psc.Z;
                                    double pd2 = Math.Abs(psc2.Y - psc.Y);

                                    generatedDt.RemoveAt(generatedDt.Count - 1);
                                    errorInStraightPolyiningWarning = true;

                                    generatedDt[generatedDt.Count - 1].Y = Math.Round(mPuffer.Y + pd2, 3);
                                    generatedDt[generatedDt.Count - 1].Z = Math.Round(mPuffer.Z + pz, 3);
                                    generatedDt[generatedDt.Count - 1].Punktbezeichnung = Constants.StringConstnfp;

                                    psPuffer = generatedDt[generatedDt.Count - 1];

                                    break;
                                }
                            }
                            // General fold: if current is right of next, current is replaced by
                            // the meet of lines previous-current and next-after and next is
                            // removed. Example: (0, 0), (5, 5), (4, 3), (8, 3): y = x meets y = 3
                            // at (3, 3), leaving (0, 0), (3, 3), (8, 3).
                            if (mPuffer.Y > psPuffer.Y)
                            {
                                System.Drawing.PointF interPointSc = retrieveIntersectPoint(
                                                                                            "",
                                                                                            new System.Drawing.PointF((float)pPuffer.Y, (float)pPuffer.Z),
                                                                                            new System.Drawing.PointF((float)mPuffer.Y, (float)mPuffer.Z),
                                                                                            new System.Drawing.PointF((float)psPuffer.Y, (float)psPuffer.Z),
                                                                                            new System.Drawing.PointF((float)ps2Puffer.Y, (float)ps2Puffer.Z)
                                                                                           );
                                interPointSc.Y = (float)(Math.Round((double)interPointSc.Y, 3));

                                generatedDt[i].Y = Math.Round((double)interPointSc.X, 3);
                                generatedDt[i].Z = Math.Round((double)interPointSc.Y, 3);
                                generatedDt[i].Punktbezeichnung = Constants.StringConstrnWP;

                                generatedDt.RemoveAt(i + 1);

                                errorInStraightPolyiningWarning = true;

                                // Together with the loop's increment this revisits index i, now
                                // with its new neighbour.
                                i -= 1;
                            }
                        }

                        // The generated points are objects created in this method, so the repairs
                        // above never change the input list.
                        resultingHorizonPoints = generatedDt;

                        #endregion
                    }
                    break;
            }

            if (errorInStraightPolyiningWarning)
            {
                // Shown once per call, after any mirror repair that set the flag; RightNeu never
                // sets it.
                System.Windows.Forms.MessageBox.Show(Constants.StringConstConLinesIn);
            }
            return resultingHorizonPoints;
        }

        /// <summary>
        /// contructPoints
        /// </summary>
        /// <param name="refPoint"></param>
        /// <param name="rising"></param>
        /// <returns></returns>
        private System.Drawing.PointF[] constructRisingPoints(System.Drawing.PointF refPoint, double rising)
        {
            // Returns two points on the line through refPoint with slope rising, the vertical
            // change per unit of X: CalculatePointVector is called with lengths -50 and +50 along
            // the angle atan(rising) in radians, e.g. slope 1 gives pi/4.
            GeometrieManager.GeoTool g = GeometrieManager.GeoTool.Get();

            GeometrieManager.GeoPoint gp = new GeometrieManager.GeoPoint((double)refPoint.X, (double)refPoint.Y);
            GeometrieManager.GeoPoint gpp1 = new GeometrieManager.GeoPoint();
            GeometrieManager.GeoPoint gpp2 = new GeometrieManager.GeoPoint();
            // Index 0 comes from the -50 call and index 1 from the +50 call.
            bool bi = g.CalculatePointVector(gp, -50.0, Math.Atan(rising), ref gpp1);
            g.CalculatePointVector(gp, 50.0, Math.Atan(rising), ref gpp2);
            return new System.Drawing.PointF[2]{
                    new System.Drawing.PointF((float)gpp1.X,(float)gpp1.Y),
                    new System.Drawing.PointF((float)gpp2.X,(float)gpp2.Y)
            };
        }

        /// <summary>
        /// constructParallelRisingPointsPar
        /// </summary>
        /// <param name="sourcePointBegin"></param>
        /// <param name="sourcePointEnd"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        private System.Drawing.PointF[] constructParallelRisingPointsPar(System.Drawing.PointF sourcePointBegin, System.Drawing.PointF sourcePointEnd, double distance)
        {
            // Moves the line sourcePointBegin-sourcePointEnd sideways by distance at right angles
            // to it and returns the moved ends rounded to three decimals. The shift (vectDo,
            // vectGe) uses the angle 90 + newAngle, with the X part negated for a falling or flat
            // line, so for a positive distance the Y shift is never negative.
            bool reverseTangens = true;
            double deltaY;
            double deltaX;
            double newAngle = 90;
            double vectDo, vectGe;
            double winkelBeta;

            System.Drawing.PointF[] returnPoints = new System.Drawing.PointF[2];
            isInvalidTan = false;

            // After this swap Begin has the smaller X, so the rising test does not depend on the
            // caller's order, and the returned points follow the new order.
            if (sourcePointBegin.X > sourcePointEnd.X)
            {
                PointF buffer = sourcePointBegin;
                sourcePointBegin = sourcePointEnd;
                sourcePointEnd = buffer;
            }

            if (sourcePointEnd.Y - sourcePointBegin.Y <= 0)
            {
                reverseTangens = true;
            }
            else
            {
                reverseTangens = false;
            }
            deltaY = Math.Abs(sourcePointEnd.Y - sourcePointBegin.Y);
            deltaX = Math.Abs(sourcePointEnd.X - sourcePointBegin.X);

            // newAngle is the unsigned slope angle in degrees, 0 to 90; a vertical line gives 90
            // through atan of an infinite ratio, and coinciding points give 0.
            if (deltaY == 0) newAngle = 0;
            else newAngle = Math.Atan(Math.Abs(deltaY) / Math.Abs(deltaX)) * 180 / Math.PI;

            winkelBeta = (double)((90 + newAngle) * Math.PI / 180);

            // Example with distance 1: a 45 degree rising line gives beta 135 and a shift of
            // (-0.707, 0.707); a 45 degree falling line gives (0.707, 0.707); a flat line gives
            // (0, 1) up to rounding.
            if (!reverseTangens)
            {
                vectDo = Math.Cos(winkelBeta) * distance;
                vectGe = Math.Sin(winkelBeta) * distance;
            }
            else
            {
                vectDo = Math.Cos(winkelBeta) * (-distance);
                vectGe = Math.Sin(winkelBeta) * distance;
            }

            // All four branches compute the same two points; they differ only in that a vertical
            // line (newAngle 90) sets isInvalidTan. newAngle cannot reach 270.
            if (sourcePointBegin.Y >= sourcePointEnd.Y && newAngle != 90 && newAngle != 270)
            {
                returnPoints[0] = new PointF((float)Math.Round((sourcePointBegin.X + vectDo), 3), (float)Math.Round((sourcePointBegin.Y + vectGe), 3));
                returnPoints[1] = new PointF((float)Math.Round((sourcePointEnd.X + vectDo), 3), (float)Math.Round((sourcePointEnd.Y + vectGe), 3));
            }
            else if (sourcePointBegin.Y < sourcePointEnd.Y && newAngle != 90 && newAngle != 270)
            {
                returnPoints[0] = new PointF((float)Math.Round((sourcePointBegin.X + vectDo), 3), (float)Math.Round((sourcePointBegin.Y + vectGe), 3));
                returnPoints[1] = new PointF((float)Math.Round((sourcePointEnd.X + vectDo), 3), (float)Math.Round((sourcePointEnd.Y + vectGe), 3));
            }
            else
            {
                if (sourcePointBegin.Y >= sourcePointEnd.Y && (newAngle == 90 || newAngle == 270))
                {
                    returnPoints[0] = new System.Drawing.PointF((float)Math.Round((sourcePointBegin.X + vectDo), 3), (float)Math.Round((sourcePointBegin.Y + vectGe), 3));
                    returnPoints[1] = new System.Drawing.PointF((float)Math.Round((sourcePointEnd.X + vectDo), 3), (float)Math.Round((sourcePointEnd.Y + vectGe), 3));
                    isInvalidTan = true;
                }
                else
                {
                    returnPoints[0] = new System.Drawing.PointF((float)Math.Round((sourcePointBegin.X + vectDo), 3), (float)Math.Round(sourcePointBegin.Y + vectGe, 3));
                    returnPoints[1] = new System.Drawing.PointF((float)Math.Round((sourcePointEnd.X + vectDo), 3), (float)Math.Round(sourcePointEnd.Y + vectGe, 3));
                    isInvalidTan = true;
                }
            }
            // degree is overwritten with this call's angle.
            degree = newAngle;
            return returnPoints;
        }

        /// <summary>
        /// retrieveIntersectpoint
        /// </summary>
        /// <param name="constIdent"></param>
        /// <param name="firstPointOnFirstStraight"></param>
        /// <param name="secondPointOnFirstStraight"></param>
        /// <param name="firstPointOnSecondStraight"></param>
        /// <param name="secondPointOnSecondStraight"></param>
        /// <returns></returns>
        private PointF retrieveIntersectPoint(string constIdent, PointF firstPointOnFirstStraight, PointF secondPointOnFirstStraight, PointF firstPointOnSecondStraight, PointF secondPointOnSecondStraight)
        {
            // Intersects the line through the first two points with the line through the last two
            // and returns the meet rounded to three decimals, or (8888, 8888) when GetMeetPoint
            // reports neither MeetAbsolute nor MeetUndefined.
            GeometrieManager.GeoTool myGeoTool = GeometrieManager.GeoTool.Get();
            GeometrieManager.GeoTool.MeetPointDef meetPointDef;

            GeometrieManager.GeoPoint meetPoint = new GeometrieManager.GeoPoint(8888, 8888);
            PointF newPointAhead = new PointF(8888, 8888);

            GeometrieManager.GeoPoint vp11 = new GeometrieManager.GeoPoint((double)firstPointOnFirstStraight.X, (double)firstPointOnFirstStraight.Y);
            GeometrieManager.GeoPoint vp12 = new GeometrieManager.GeoPoint((double)secondPointOnFirstStraight.X, (double)secondPointOnFirstStraight.Y);

            // The second line's first X is lowered and its second X raised by 0.0005, which
            // lengthens it slightly when its points run toward larger X and shortens it otherwise.
            GeometrieManager.GeoPoint vp21 = new GeometrieManager.GeoPoint((double)firstPointOnSecondStraight.X - 0.0005, (double)firstPointOnSecondStraight.Y);
            GeometrieManager.GeoPoint vp22 = new GeometrieManager.GeoPoint((double)secondPointOnSecondStraight.X + 0.0005, (double)secondPointOnSecondStraight.Y);

            meetPointDef = myGeoTool.GetMeetPoint(vp11, vp12, vp21, vp22, ref meetPoint);

            // Both branches end up accepting MeetAbsolute and MeetUndefined, so constIdent does
            // not change the result.
            if (constIdent != Constants.StringConstSingleRisingId)
            {
                if (meetPointDef == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                {
                    newPointAhead = new PointF((float)Math.Round(meetPoint.X, 3), (float)Math.Round(meetPoint.Y, 3));
                }
                else
                {
                    if (meetPointDef == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute || meetPointDef == GeometrieManager.GeoTool.MeetPointDef.MeetUndefined)
                    {
                        newPointAhead = new PointF((float)Math.Round(meetPoint.X, 3), (float)Math.Round(meetPoint.Y, 3));
                    }
                }
            }
            else
            {
                if (meetPointDef == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute || meetPointDef == GeometrieManager.GeoTool.MeetPointDef.MeetUndefined)
                {
                    newPointAhead = new PointF((float)Math.Round(meetPoint.X, 3), (float)Math.Round(meetPoint.Y, 3));
                }
            }
            return newPointAhead;
        }

        /// <summary>
        /// constructParallelRisingPointsZ
        /// </summary>
        /// <param name="sourcePointBegin"></param>
        /// <param name="sourcePointEnd"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        private System.Drawing.PointF[] constructParallelRisingPointsZ(System.Drawing.PointF sourcePointBegin, System.Drawing.PointF sourcePointEnd, double distance)
        {
            // Shifts the line by distance in Y, keeping each X, and returns the ends in the given
            // order rounded to three decimals. Example: (0, 0)-(10, 5) with distance 2 gives (0,
            // 2) and (10, 7).
            double deltaY;
            double deltaX;

            System.Drawing.PointF[] returnPoints = new System.Drawing.PointF[2];
            isInvalidTan = false;
            // degree uses the absolute deltaY but a signed deltaX, so it is negative for lines
            // running toward smaller X; 90 stays only when deltaX is 0 and deltaY is not, and
            // equal points give 0.
            deltaY = Math.Abs(sourcePointEnd.Y - sourcePointBegin.Y);
            deltaX = sourcePointEnd.X - sourcePointBegin.X;
            degree = 90;
            if (deltaX != 0 || deltaY == 0)
            {
                if (deltaX == 0 && deltaY == 0) degree = 0;
                else degree = Math.Atan(deltaY / deltaX) * 180 / Math.PI;
            }

            // All branches produce the same points; only a vertical line (degree 90) sets
            // isInvalidTan.
            if (sourcePointBegin.Y >= sourcePointEnd.Y && degree != 90 && degree != 270)
            {
                returnPoints[0] = new PointF((float)Math.Round((double)sourcePointBegin.X, 3), (float)Math.Round((sourcePointBegin.Y + distance), 3));
                returnPoints[1] = new PointF((float)Math.Round((double)sourcePointEnd.X, 3), (float)Math.Round((sourcePointEnd.Y + distance), 3));
            }
            else if (sourcePointBegin.Y < sourcePointEnd.Y && degree != 90 && degree != 270)
            {
                returnPoints[0] = new PointF((float)Math.Round((double)sourcePointBegin.X, 3), (float)Math.Round((sourcePointBegin.Y + distance), 3));
                returnPoints[1] = new PointF((float)Math.Round((double)sourcePointEnd.X, 3), (float)Math.Round((sourcePointEnd.Y + distance), 3));
            }
            else
            {
                if (sourcePointBegin.Y >= sourcePointEnd.Y && (degree == 90 || degree == 270))
                {
                    returnPoints[0] = new System.Drawing.PointF((float)Math.Round((double)sourcePointBegin.X, 3), (float)Math.Round((sourcePointBegin.Y + distance), 3));
                    returnPoints[1] = new System.Drawing.PointF((float)Math.Round((double)sourcePointEnd.X, 3), (float)Math.Round((sourcePointEnd.Y + distance), 3));
                    isInvalidTan = true;
                }
                else
                {
                    returnPoints[0] = new System.Drawing.PointF((float)Math.Round((double)sourcePointBegin.X, 3), (float)Math.Round((sourcePointBegin.Y + distance), 3));
                    returnPoints[1] = new System.Drawing.PointF((float)Math.Round((double)sourcePointEnd.X, 3), (float)Math.Round((sourcePointEnd.Y + distance), 3));
                    isInvalidTan = true;
                }
            }
            return returnPoints;
        }

        /// <summary>
        /// getInterpolationPoints
        /// </summary>
        /// <param name="firstHorP"></param>
        /// <param name="secHorP"></param>
        /// <param name="pFirstRefNumbers"></param>
        /// <param name="statDistance"></param>
        /// <param name="distance"></param>
        /// <param name="whatKindOfPol"></param>
        /// <returns></returns>
        public System.Collections.ArrayList interpolateHorizonPoints(System.Drawing.PointF[] firstHorP, System.Drawing.PointF[] secHorP, int[] pFirstRefNumbers, double statDistance, double distance, int whatKindOfPol)
        {
            // Pairs firstHorP and secHorP by index and, for each pair, adds the entry of
            // pFirstRefNumbers at that index followed by a new PointF, so the result alternates
            // int and PointF. whatKindOfPol selects interpolation (0), stepping back past the
            // first point (-1) or past the second (1); any other value adds nothing for that pair.
            // pFirstRefNumbers must be at least as long as the shorter array.
            System.Collections.ArrayList returnArray = new System.Collections.ArrayList();
            int distToGo = 0;
            int trackElementName = 0;

            // distToGo is the shorter length, so neither array is read past its end.
            if (firstHorP.Length > secHorP.Length) distToGo = secHorP.Length;
            else distToGo = firstHorP.Length;

            for (int j = 0; j < distToGo; j++)
            {
                System.Drawing.PointF point1 = firstHorP[j];
                System.Drawing.PointF point2 = secHorP[j];
                trackElementName = pFirstRefNumbers[j];
                switch (whatKindOfPol)
                {
                    case 0:
                        // 0: moves from point1 toward point2 by the fraction distance /
                        // statDistance. Example: (0, 0) and (10, 20) with statDistance 10 and
                        // distance 4 give (4, 8). A statDistance of 0 yields infinity or NaN in
                        // double arithmetic, not an exception.
                        double dz = ((point2.X - point1.X) / statDistance) * distance;
                        double tz = point1.X + dz;

                        double dy = ((point2.Y - point1.Y) / statDistance) * distance;
                        double ty = point1.Y + dy;

                        returnArray.Add(trackElementName);
                        returnArray.Add(
                                                  new PointF((float)Math.Round(tz, 3), (float)Math.Round(ty, 3)));
                        break;

                    case -1:
                        // -1: the step is the pair difference divided by (statDistance - distance)
                        // times distance, subtracted from point1. With the example: 10 / 6 * 4 =
                        // 6.667, giving (-6.667, -13.333); statDistance equal to distance divides
                        // by zero the same way.
                        dz = ((point2.X - point1.X) / (statDistance - distance)) * distance;
                        tz = point1.X - dz;

                        dy = ((point2.Y - point1.Y) / (statDistance - distance)) * distance;
                        ty = point1.Y - dy;

                        returnArray.Add(trackElementName);
                        returnArray.Add(
                                            new PointF((float)Math.Round(tz, 3), (float)Math.Round(ty, 3)));
                        break;

                    case 1:
                        // 1: the same step added to point2, giving (16.667, 33.333) for the
                        // example.
                        dz = ((point2.X - point1.X) / (statDistance - distance)) * distance;
                        tz = point2.X + dz;

                        dy = ((point2.Y - point1.Y) / (statDistance - distance)) * distance;
                        ty = point2.Y + dy;

                        returnArray.Add(trackElementName);
                        returnArray.Add(
                                       new PointF((float)Math.Round(tz, 3), (float)Math.Round(ty, 3)));
                        break;
                }
            }
            // Entries come in pairs, so callers read index 2k as the reference number and 2k + 1
            // as the point.
            return returnArray;
        }
    }
}
