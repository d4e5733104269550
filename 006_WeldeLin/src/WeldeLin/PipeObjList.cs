/*
 * Keeps the ordered pipe segments of one sewer run and edits that sequence: it copies it, finds
 * points by station, swaps a segment with a neighbour, and inserts branch fittings either by
 * cutting a pipe or next to one. A station is found by adding segment lengths in list order, while
 * position is carried by the 1-based SortIndex. Edits change SortIndex values and then call Sort,
 * relying on PipeObject's own comparison to reorder the list. After an insertion, refreshLastPipes
 * rebuilds the tail so the run still ends at the given 3D total length with a filler pipe and an
 * end pipe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fennoNor;
using solsaBex;
using GeometrieManager;
using lorlaZa;

namespace WeldeLin
{
    public class PipeObjList
    {
        /// <summary>
        /// Backing list; the PipeList property hands out this same instance, so changes made
        /// through it affect every method here.
        /// </summary>
        List<PipeObject> pList = new List<PipeObject>();

        public List<PipeObject> PipeList
        {
            get { return pList; }
            set { pList = value; }
        }

        public PipeObjList()
        {
        }

        /// <summary>
        /// Builds a new list of createCopy results, so adding or removing items in it leaves this
        /// list unchanged.
        /// </summary>
        public List<PipeObject> CreateCopyOfList()
        {
            List<PipeObject> newList = new List<PipeObject>();
            foreach (PipeObject pO in pList)
                newList.Add(pO.createCopy());
            return newList;
        }

        /// <summary>
        /// Returns true as soon as one element is of type Abzweig, and false for an empty list.
        /// </summary>
        public bool HasPipeManagerData()
        {
            foreach (PipeObject pO in pList)
            {
                if (pO.getPipeType() == PipeTypes.Abzweig)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the bottom point at the start of pipe, or 0.1 before its end when isStart is
        /// false, paired with a point 0.1 further along. The start station is the sum of the
        /// lengths before pipe, or the total length if pipe is not in the list. Example: with
        /// lengths 2.0 and 3.0 and pipe the second one, isStart false gives st = 2.0 + 3.0 - 0.1 =
        /// 4.9, and p2 takes its height at 5.0.
        /// </summary>
        public (GeoPoint3D, GeoPoint3D) GetPointPairAtStation(GarvotorHaltung sewer, PipeObject pipe, bool isStart )
        {
            GeoPoint3D p1 = null;
            GeoPoint3D p2 = null;
            double offset = 0.1;
            double st = 0;
            foreach (PipeObject pO in PipeList)
            {
                if (pipe.Equals(pO))
                    break;
                st += pO.Length;
            }
            if (!isStart)
            {
                st += pipe.Length - offset;
            }
            p1 = sewer.GetPipeBottomPointAtStation(st, out double slope);

            GeoPoint pOs = new GeoPoint();
            // The second point's plan position comes from stepping offset along the slope from p1,
            // and its height is read separately at st + offset.
            bool res = GeoTool.Get().CalculatePointVector(p1, offset, slope, ref pOs);

            double b2 = sewer.getPipeBottomAtStation(st + offset);
            p2 = new GeoPoint3D(pOs.X, pOs.Y, b2);

            return (p1, p2);
        }

        /// <summary>
        /// Rejects a move behind when sortIndex equals Count - 1 and a move before when sortIndex
        /// is 2, returning a message; otherwise it swaps the element with its neighbour on that
        /// side.
        /// </summary>
        public bool moveBranch(insertType insType, int sortIndex, out string mssg)
        {
            mssg = "";
            if (insType == insertType.behind)
            {
                if (sortIndex == (pList.Count - 1))
                {
                    mssg = "Position 'nach Ende' nicht möglich!";
                    return false;
                }
            }
            else if (insType == insertType.befor)
            {
                if (sortIndex == 2)
                {
                    mssg = "Position 'nach Anfang' nicht möglich!";
                    return false;
                }
            }

            if (insType == insertType.befor)
            {
                moveBackwards(sortIndex);
            }
            else
            {
                moveForewards(sortIndex);
            }
            return true;
        }

        /// <summary>
        /// Swaps with the preceding element: the one at sortIndex - 1 goes up and the one at
        /// sortIndex goes down. The loop stops at the moved element, so the list must already be in
        /// order for the neighbour to be met first.
        /// </summary>
        void moveBackwards(int sortIndex)
        {
            foreach (PipeObject pO in pList)
            {
                if (pO.SortIndex == sortIndex - 1)
                {
                    pO.SortIndex += 1;
                }
                else if (pO.SortIndex == sortIndex)
                {
                    pO.SortIndex -= 1;
                    break;
                }
            }
            pList.Sort();
        }
        /// <summary>
        /// Mirror of moveBackwards; for example, 3 and 4 trade places, and the break relies on the
        /// lower index being met first.
        /// </summary>
        void moveForewards(int sortIndex)
        {
            foreach (PipeObject pO in pList)
            {
                if (pO.SortIndex == sortIndex)
                {
                    pO.SortIndex += 1;
                }
                else if (pO.SortIndex == sortIndex + 1)
                {
                    pO.SortIndex -= 1;
                    break;
                }
            }
            pList.Sort();
        }

        /// <summary>
        /// Splits the pipe that contains station: that pipe is shortened to end before the branch
        /// and retyped Sonder, the branch goes in after it, then everything is renumbered and the
        /// tail rebuilt.
        /// </summary>
        public bool insertBranchByCut(double station, PipeBranch branch, double normLength, double lengthGS, double totalLngth3D, double diam2, out string mssg)
        {
            branch.station = station;
            mssg = "";
            double st = 0;
            int sortInd = 0;
            double normLth = 0;
            foreach (PipeObject pO in pList)
            {
                st += pO.Length;
                // Stops at the first pipe whose end passes station; sortInd turns its 1-based
                // SortIndex into a list position, and normLth holds that pipe's start station. If
                // no pipe passes station, sortInd stays 0.
                if (st > station)
                {
                    sortInd = pO.SortIndex - 1;
                    break;
                }
                normLth += pO.Length;
            }

            double restLength = normLength - branch.Length;
            // Example: with 5 m pipes, station 7.2, OffsetE 0.3 and diam2 0.4, the second pipe is
            // hit, normLth = 5, and cutLength = 7.2 - 5 - 0.3 - 0.2 = 1.7.
            double cutLength = Math.Round(station - normLth - branch.OffsetE - diam2 / 2.0, 3);

            // The cut piece must lie between 0 and normLength minus the branch length; otherwise
            // nothing is changed and false is returned.
            if (cutLength > restLength)
            {
                mssg = "Abzweig liegt im Bereich der Endrohre oder überzählt um mehr als 1mm!";
                return false;
            }
            if (cutLength < 0)
            {
                mssg = "Abzweig liegt im Bereich der Endrohre oder überzählt um mehr als 1mm!";
                return false;
            }

            pList[sortInd].Length = cutLength;
            pList[sortInd].setPipeType(PipeTypes.Sonder);

            addPipeAtIndex(branch, sortInd + 1);
            // Numbering by list position gives every element a distinct SortIndex, including the
            // cut pipe and the branch, which were both given sortInd + 1.
            reIndexAfterCut();
            refreshLastPipes(totalLngth3D, lengthGS);
            return true;
        }

        /// <summary>
        /// Inserts branch before or behind the pipe containing station without cutting it, raising
        /// the SortIndex of later elements to make room.
        /// </summary>
        public bool insertBranch(double station, PipeBranch branch, double lengthGS, double totalLngth3D, insertType insType, bool isRect, out string mssg)
        {
            mssg = "";

            double st = 0;
            int sortInd = 0;
            double singleLength = 0;
            foreach (PipeObject pO in pList)
            {
                singleLength = pO.Length;
                st += pO.Length;
                // sortInd is the hit pipe's SortIndex, st its end station and singleLength its
                // length; if station lies beyond all pipes, sortInd stays 0 and st is the total.
                if (st > station)
                {
                    sortInd = pO.SortIndex;
                    break;
                }
            }

            if (insType == insertType.befor)
            {
                if (sortInd == 1)
                {
                    mssg = "Position 'vor Anfang' nicht möglich!";
                    return false;
                }
                // The hit pipe and all later ones move up by one, so the branch takes the hit
                // pipe's old index and starts at the hit pipe's start station.
                reIndexFrom(sortInd);
                st -= singleLength;
                branch.setStation(st);

                PipeObject pOb = addPipeAtIndex(branch, sortInd);
            }
            else if (insType == insertType.behind)
            {
                if (sortInd == pList.Count)
                {
                    mssg = "Position 'nach Ende' nicht möglich!";
                    return false;
                }

                // When the hit pipe is second to last, only the last pipe is moved, to Count + 1,
                // and the branch station is set back by its own length from the hit pipe's end.
                if (sortInd == pList.Count - 1)
                {
                    pList[pList.Count - 1].SortIndex = pList.Count + 1;
                    double newStation = st - branch.Length;
                    branch.setStation(newStation);
                }
                else
                {
                    // Example: with five pipes and station in pipe 3, pipes 4 and 5 become 5 and
                    // 6, the branch gets 4, and it starts where pipe 3 ends.
                    reIndexFrom(sortInd + 1);
                    branch.setStation(st);
                }

                PipeObject pO = addPipeAtIndex(branch, sortInd + 1);
            }
            else
                return false;

            // A branch placed before the last two elements triggers a tail rebuild; otherwise its
            // length is taken from the third-from-last element.
            if (branch.SortIndex < pList.Count - 1)
            {
                refreshLastPipes(totalLngth3D, lengthGS);
            }
            else
            {
                pList[pList.Count - 3].Length -= branch.Length;
            }
            return true;
        }

        void reIndexAfterCut()
        {
            int ind = 0;
            foreach (PipeObject pO in pList)
            {
                ind++;
                pO.SortIndex = ind;
            }
        }

        /// <summary>
        /// Finds the first pipe whose end passes totalLngth3D and returns unchanged if none does.
        /// Otherwise it drops the list from position sortInd - 2 onward, meaning that pipe, the one
        /// before it and all later ones, then appends a Sonder filler and a GelenkSpitzende of
        /// lengthGS so the lengths sum to totalLngth3D. Example: an overrun at 6 with total 20,
        /// lengthGS 1 and a remaining sum of 15 gives a filler of 4. An overrun in the first two
        /// pipes removes every element.
        /// </summary>
        void refreshLastPipes(double totalLngth3D, double lengthGS)
        {
            double stat = 0;
            int sortInd = -1;
            foreach (PipeObject pO in pList)
            {
                stat += pO.Length;
                if (stat > totalLngth3D)
                {
                    sortInd = pO.SortIndex;
                    break;
                }
            }
            if (sortInd == -1) return;
            for (int i = pList.Count - 1; i > sortInd - 3; i--)
            {
                pList.RemoveAt(i);
            }
            double sumLen = 0;
            foreach (PipeObject pO in pList)
            {
                sumLen += pO.Length;
            }
            PipeList.Add(new PipeObject(totalLngth3D - sumLen - lengthGS, PipeTypes.Sonder, pList.Count + 1));
            PipeList.Add(new PipeObject(lengthGS, PipeTypes.GelenkSpitzende, pList.Count + 1));
        }

        /// <summary>
        /// The caller must have freed sortInd beforehand, or two elements end up with the same
        /// index.
        /// </summary>
        PipeObject addPipeAtIndex(PipeObject pO, int sortInd)
        {
            pO.SortIndex = sortInd;
            if (pO is PipeBranch)
                ((PipeBranch)pO).IsLocated = true;
            pList.Add(pO);
            pList.Sort();
            return pO;
        }

        /// <summary>
        /// Appends at the end with the next index, without sorting.
        /// </summary>
        public void addPipeWithSortIndex(PipeObject pO)
        {
            pO.SortIndex = pList.Count + 1;
            pList.Add(pO);
        }

        /// <summary>
        /// Frees startIndex for an insertion by raising every element at or above it by one.
        /// </summary>
        void reIndexFrom(int startIndex)
        {
            foreach (PipeObject pObj in pList)
            {
                if (pObj.SortIndex >= startIndex)
                {
                    pObj.SortIndex += 1;
                }
            }
        }

        /// <summary>
        /// Each pipe is drawn from the end position the previous call returned through tempPL.
        /// </summary>
        public void draw2d(graphicDataSourceModule GDS, double pipeWidth, double xOffset)
        {
            double pipeLength = 0;
            double tempPL;
            GDS.GL.AddBorderFillModes(true, true);
            GDS.GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.LightGray);
            foreach (PipeObject pO in pList)
            {
                pO.draw2d(GDS.GL, pipeWidth, pipeLength, xOffset, out tempPL, false);
                pipeLength = tempPL;
            }
        }

        public string getSumLenghthStr(int precision)
        {
            return garvotorFormat.format(getSumLenghth(), precision);
        }

        /// <summary>
        /// With the default 0 this returns the total length; otherwise it sums the first sortIndex
        /// - 1 elements by list position. For example, 3 sums elements 0 and 1, 1 gives 0, and a
        /// value past the end gives the total.
        /// </summary>
        public double getSumLenghth(int sortIndex = 0)
        {
            double len = 0.0;
            int i = 0;
            foreach (PipeObject pO in pList)
            {
                if (sortIndex > 0 && i == sortIndex - 1)
                    break;
                len += pO.Length;
                i++;
            }
            return len;
        }
    }
}
