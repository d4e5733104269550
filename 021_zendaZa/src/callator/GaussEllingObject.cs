/*
 * Holds a series of cross-section polylines, each with a station and an area, and turns them into
 * one quantity for its direct positions. In the normal export, each polyline writes its own
 * formula lines and records its last page number, its station and the first direct position. These
 * records are then passed together to writeFormual23. When exportD11._Instance.isBRZ_Free is set,
 * only the summed result is written, through writeResult. The result is the volume between
 * consecutive stations, or that volume times specific weight for unit t. The print-row counters
 * size the printed output.
 */
using System;
using System.Collections.Generic;
using static callator.exportD11;
using static System.Collections.Specialized.BitVector32;
using callator;
namespace callator
{
    public class GaussEllingObject : mengenObj
    {
        /// <summary>
        /// Cross sections in the order they are walked; getTotalVol takes the stations in this list
        /// order and does not sort them.
        /// </summary>
        public List<GaussEllingPolyLine> polyList = new List<GaussEllingPolyLine>();
        /// <summary>
        /// Collects one page-number record for each polyline that wrote successfully, for the
        /// combined writeFormual23 call.
        /// </summary>
        private List<Formula23PageNumberValue> listD11_Formula23 = new List<Formula23PageNumberValue>();
        public GaussEllingObject()
        {
        }
        /// <summary>
        /// Counts each polyline's own rows, plus one extra row per polyline, plus the result rows.
        /// For example, 3 polylines of 4 rows each with 2 result rows give 12 + 3 + 2 = 17.
        /// </summary>
        public override int getTotalPrintRows()
        {
            int res = 0;
            foreach (GaussEllingPolyLine actPolyLine in polyList)
            {
                res += actPolyLine.getTotalPrintRows();
            }
            res += polyList.Count;
            res += getResultPrintRows();
            return res;
        }
        /// <summary>
        /// One base row, plus one for m³ or t, compared case-insensitively; any other unit stays at
        /// 1.
        /// </summary>
        public override int getSumPrintRows(lvPosition pos)
        {
            int res = 1;
            if (pos.unit.ToLower() == "m³")
            {
              res++;
            }
            if (pos.unit.ToLower() == "t")
            {
                res++;
            }
            return res;
        }
        /// <summary>
        /// Same layout as getTotalPrintRows, but it sums each polyline's list rows instead of its
        /// print rows.
        /// </summary>
        public override int getListPrintRows()
        {
            int res = 0;

            foreach (GaussEllingPolyLine actPolyLine in polyList)
            {
                res += actPolyLine.getListPrintRows();
            }
            res += polyList.Count;
            res += getResultPrintRows();
            return res;
        }
        public override bool writeFormula()
        {
            bool res = true;
            // In BRZ-free mode no per-polyline formulas are written; the result of writeResult is
            // not used and true is returned.
            if (exportD11._Instance.isBRZ_Free)
            {
                bool writeResultOk = writeResult();
            }
            else
            {
                Formula23PageNumberValue listD11_Formula23New = null;
                foreach (GaussEllingPolyLine actPolyLine in polyList)
                {
                    // Each polyline is marked as not global and given this object's cLink before
                    // writing, so its lines attach to the same link.
                    actPolyLine.isGlobalElling = false;
                    actPolyLine.cLink = this.cLink;
                    res = actPolyLine.writeFormula();
                    // The first failing polyline stops the loop and gets no record; records from
                    // earlier polylines are still passed on below, and false is returned.
                    if (!res)
                    {
                       break;
                    }
                    // Each record takes lvPosListDirect[0], so at least one direct position has to
                    // exist by this point.
                    listD11_Formula23New = new Formula23PageNumberValue(actPolyLine.lastPageNum, actPolyLine.StationName,
                        lvPosListDirect[0]);
                    listD11_Formula23.Add(listD11_Formula23New);
                }
                // writeFormual23 runs only when at least one record has been collected.
                if (listD11_Formula23.Count > 0)
                {
                    exportD11._Instance.writeFormual23(listD11_Formula23, cLink);
                }
            }
            return res;
        }
        /// <summary>
        /// The unit match here is exact and case-sensitive, unlike getSumPrintRows. Any other unit
        /// yields 0 and an empty name. For t the volume is scaled by weight: 75 m³ at 1.8 gives
        /// 135.
        /// </summary>
        double GetResultByUnit(string unit,double weight,out string outPutName)
        {
            double actResBez = 0;
            outPutName = "";
            if (unit == "m³")
            {
                outPutName = this.fullName + " Auslitt. Grenzprofile";
                actResBez = getTotalVol();
            }
            else if (unit == "t")
            {
                outPutName = this.fullName + " Auslitt. Grenzprofile";
                actResBez = getTotalVol() * weight;
            }
            return actResBez;
        }
        /// <summary>
        /// Applies the average-end-area rule: each pair of neighbouring sections adds the mean of
        /// their absolute areas times the station difference. Areas 10 and 20 at stations 0 and 5,
        /// then 30 at station 8, give 75 + 75 = 150. The first section only seeds lastArea and
        /// lastStation, so fewer than two sections give 0. A falling station makes its slice
        /// negative.
        /// </summary>
        double getTotalVol()
        {
            double aV = 0;
            double lastArea = 0;
            double actArea = 0;
            double lastStation = 0;
            double actStation = 0;
            int counter = 0;
            foreach (GaussEllingPolyLine actGepl in polyList)
            {
                actArea = System.Math.Abs(actGepl.getEllingArea());
                actStation = actGepl.StationName;
                if (counter > 0)
                {
                    aV += (lastArea + actArea) / 2 * (actStation - lastStation);
                }
                counter++;
                lastArea = actArea;
                lastStation = actStation;
            }
            return aV;
        }
        /// <summary>
        /// For each direct position, writes its comment lines and one formula-91 line with the
        /// value formatted to three decimals, then stores the unrounded value in posSumValue.
        /// </summary>
        public override bool writeResult()
        {
            string resultName;
            foreach (lvPosition actPos in lvPosListDirect)
            {
                double actResBez = GetResultByUnit(actPos.unit, actPos.specificWeight, out resultName);
                writeComment(actPos, resultName);
                writeAdditionalComments(actPos);
                string testValue = this.writeFormula91(actPos, fennoNor.garvotorFormat.format(actResBez, 3), Datenart11.Kennzeichen.leer);
                actPos.posSumValue = actResBez;
            }
            return true;
        }

        /// <summary>
        /// Single-position form of writeResult, taking the same steps for actPos only.
        /// </summary>
        public override bool writeResultSimple(lvPosition actPos)
        {
            string resultName;
            double actResBez = GetResultByUnit(actPos.unit, actPos.specificWeight, out resultName);
            this.writeComment(actPos, resultName);
            writeAdditionalComments(actPos);
            string testValue = this.writeFormula91(actPos, fennoNor.garvotorFormat.format(actResBez, 3), Datenart11.Kennzeichen.leer);
            actPos.posSumValue = actResBez;
            return true;
        }
    }



}
