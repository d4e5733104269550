/*
 * Interpolates, for a station inside a slope-change section, the cross slopes on both sides of a
 * kink and the kink's offset, scaling each by how far the station lies between _StartStat and
 * _EndStat. The caller sets the section's stations, slopes, _Type and _Range through the
 * properties, then calls getKinkDistance, which reads track widths at the current, previous and
 * next stations from dynamicCrossProfile._Instance. getKinkDistance overwrites the startWidth and
 * endWidth fields and can raise startSlope and endSlope to minSlope, so those changes carry into
 * later calls.
 */
using System;

namespace TallaZo
{
        class GARVOTOR_slopeChangePlanum
        {
            GARVOTOR_slopeChangeType locType;

            double startStat;
            double endStat;

            double startSlope;
            double endSlope;

            double startWidth;
            double endWidth;

            /// <summary>
            /// Defaults to bevorZero, so an instance whose _Range is never set uses the formulas
            /// that split the section at f = 0.5.
            /// </summary>
            GARVOTOR_slopeChangeRange locRange=GARVOTOR_slopeChangeRange.bevorZero;

            public GARVOTOR_slopeChangePlanum()
            {
                
            }

            public double _EndWidth
            {
                get { return endWidth; }
                set { endWidth = value; }
            }

            public double _StartWidth
            {
                get { return startWidth; }
                set { startWidth = value; }
            }

            public double _EndSlope
            {
                get { return endSlope; }
                set { endSlope = value; }
            }
            public double _StartSlope
            {
                get { return startSlope; }
                set { startSlope = value; }
            }

            public double _EndStat
            {
                get { return endStat; }
                set { endStat = value; }
            }

            public double _StartStat
            {
                get { return startStat; }
                set { startStat = value; }
            }
            public GARVOTOR_slopeChangeType _Type
            {
                get { return locType; }
                set { locType = value; }
            }

            public GARVOTOR_slopeChangeRange _Range
            {
                get { return locRange; }
                set { locRange = value; }
            }


        /// <summary>
        /// Returns the kink offset for actStation and passes back the left and right cross slopes.
        /// f is the fraction of the section already passed: startStat 100, endStat 140 and
        /// actStation 110 give f = 0.25, and the offset is then dist1 + (dist2 - dist1) * f. FBRL
        /// and FBRR are only passed on to getTrackWidthAtStation.
        /// </summary>
        public double getKinkDistance(double actStation, double actWidth, double standardDist, double kinkSlope, double actSlope, double minSlope,
            out double leftSlope, out double rightSlope, string FBRL, string FBRR)
        {
            double f = 1;
            double dist1 = 0;
            double dist2 = 0;
            string loc;


            // Both widths start as the width at actStation, and each is replaced by the width at
            // the previous or next station when there is one, so at either end of the profile the
            // current width is used.
            startWidth = dynamicCrossProfile._Instance.getTrackWidthAtStation(actStation, FBRL, FBRR, out loc);
            endWidth =  dynamicCrossProfile._Instance.getTrackWidthAtStation(actStation, FBRL, FBRR, out loc);

            if (dynamicCrossProfile._Instance.getPreviousStation(actStation) != null)
            {
                startWidth = dynamicCrossProfile._Instance.getTrackWidthAtStation(dynamicCrossProfile._Instance.getPreviousStation(actStation)._Station, FBRL, FBRR, out loc);
            }

            if (dynamicCrossProfile._Instance.getNextStation(actStation) != null)
            {
                endWidth = dynamicCrossProfile._Instance.getTrackWidthAtStation(dynamicCrossProfile._Instance.getNextStation(actStation)._Station, FBRL, FBRR, out loc);
            }

            leftSlope = 0;
            rightSlope = 0;

            // Raising a section slope here changes the stored field, not just this call's value,
            // and it takes minSlope with its own sign.
            if (Math.Abs(startSlope) < Math.Abs(minSlope))
                startSlope = minSlope;
            if (Math.Abs(endSlope) < Math.Abs(minSlope))
                endSlope = minSlope;

            f = (actStation - startStat) / (endStat - startStat);
            // In bevorZero the slopes fall from the start values to minSlope over the first half
            // (f <= 0.5) and rise to the end values over the second half; kinkSlope 0.04, minSlope
            // 0.025 and f 0.25 give leftSlope 0.04 - 0.015 * 0.5 = 0.0325 for innerSlope.
            if (locRange == GARVOTOR_slopeChangeRange.bevorZero)
            {
                // standardDist 1.5 and endWidth 7.5 give dist1 1.5 and dist2 6.0, so f 0.25
                // returns 1.5 + 4.5 * 0.25 = 2.625.
                dist1 = standardDist;
                dist2 = endWidth - standardDist;

                if (locType== GARVOTOR_slopeChangeType.innerSlope)
                {
                    if (f <= 0.5)
                    {
                        leftSlope = kinkSlope - (kinkSlope - Math.Abs(minSlope)) * f * 2;
                        rightSlope = startSlope - (startSlope - Math.Abs(minSlope)) * f * 2; ;
                    }
                    else
                    {
                        leftSlope = (Math.Abs(endSlope) - minSlope) * ((f - 0.5) * 2) + Math.Abs(minSlope);
                        rightSlope = (kinkSlope - Math.Abs(minSlope)) * ((f - 0.5) * 2) + minSlope;
                    }
                }
                else
                {
                    if (f <= 0.5)
                    {
                        leftSlope = Math.Abs(startSlope) - (Math.Abs(startSlope) - Math.Abs(minSlope)) * f * 2;
                        rightSlope = kinkSlope - (kinkSlope - Math.Abs(minSlope)) * f * 2;
                    }
                    else
                    {
                        leftSlope = (kinkSlope - Math.Abs(minSlope)) * ((f - 0.5) * 2) + minSlope;
                        rightSlope = (Math.Abs(endSlope) - minSlope) * ((f - 0.5) * 2) + Math.Abs(minSlope);
                    }
                }
            }
            else if (locRange == GARVOTOR_slopeChangeRange.afterZero)
            {
                // In afterZero the offset starts at half the start width and both slopes change
                // linearly over the whole section, starting near minSlope at f = 0.
                dist1 = startWidth / 2;
                dist2 = endWidth - standardDist;

                if (locType == GARVOTOR_slopeChangeType.innerSlope)
                {
                    leftSlope = (Math.Abs(endSlope) - minSlope) * f  + Math.Abs(minSlope);
                    rightSlope = (kinkSlope - Math.Abs(minSlope)) * f + minSlope;
                }
                else
                {
                    leftSlope = (kinkSlope - Math.Abs(minSlope)) * f + minSlope;
                    rightSlope = (Math.Abs(endSlope) - minSlope) * f + Math.Abs(minSlope);
                }

            }
            else if (locRange == GARVOTOR_slopeChangeRange.bevorZero)
            {
                dist1 = standardDist;
                dist2 = endWidth / 2;

                if (locType == GARVOTOR_slopeChangeType.innerSlope)
                {
                    leftSlope = kinkSlope - (kinkSlope - Math.Abs(minSlope)) * f ;
                    rightSlope = startSlope - (startSlope - Math.Abs(minSlope)) * f;
                }
                else
                {
                    leftSlope = Math.Abs(startSlope) - (Math.Abs(startSlope) - Math.Abs(minSlope)) * f;
                    rightSlope = kinkSlope - (kinkSlope - Math.Abs(minSlope)) * f;
                }


            }
            else if (locRange == GARVOTOR_slopeChangeRange.excatlyZero)
            {
                // At the zero point both slopes are minSlope and the offset is half of actWidth;
                // this return skips the final clamp and the f-based offset.
                rightSlope = minSlope;
                leftSlope = minSlope;
                return actWidth / 2;
            }

            // Keeps each output slope from falling below minSlope in magnitude. A _Range that
            // matches none of the tested values leaves both slopes at 0, so they end as minSlope
            // and the method returns 0.
            if (Math.Abs(rightSlope) < Math.Abs(minSlope))
                rightSlope = minSlope;

            if (Math.Abs(leftSlope) < Math.Abs(minSlope))
                leftSlope = minSlope;

            return (dist2 - dist1) * f + dist1;
        }
        }
}
