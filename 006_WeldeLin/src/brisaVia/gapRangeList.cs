/*
 * Keeps a list of gap ranges that can be appended to, optionally after an overlap test, and
 * deep-copied against another pipe. Copies are built through the virtual CallCreateItself, so a
 * subclass list copies into its own type.
 */
using System.Collections;
using System.Collections.Generic;
using caldero;
using brisaVia;
using talneRa;

namespace brisaVia
{
    /// <summary>
    /// List of gap ranges
    /// </summary>
    public class gapRangeList
    {
        public List<gapRange> rangeList = new List<gapRange>();

        public gapRangeList()
        {

        }

        /// <summary>
        /// Without isTest the range is appended even if it overlaps. The method returns false only
        /// when the test rejects the range.
        /// </summary>
        public bool addRange(SupplyPipe.Station start, SupplyPipe.Station end, multiPitRangeDef multiPit, bool isTest = false)
        {
            if (isTest)
                if (!testOverlapping(start, end)) return false;

            rangeList.Add(new gapRange(start, end, multiPit));

            return true;
        }

        /// <summary>
        /// Only the new endpoints are tested, inclusively, against each stored range. An existing
        /// 10 to 20 rejects a new 15 to 30 but accepts a new 5 to 30.
        /// </summary>
        protected bool testOverlapping(SupplyPipe.Station start, SupplyPipe.Station end)
        {

            string descr;
            foreach (gapRange myRange in this.rangeList)
            {
                bool isInRange = myRange.isInStationRange(start, out descr);
                if (isInRange) return false;
                isInRange = myRange.isInStationRange(end, out descr);
                if (isInRange) return false;
            }

            return true;
        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <returns></returns>
        public virtual gapRangeList CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <param name="parentPipe"></param>
        /// <returns></returns>
        public virtual gapRangeList CreateCopy(SupplyPipe parentPipe)
        {
            // The virtual factory keeps the subclass type of the list. Each element is then copied
            // through its own CreateCopy.
            gapRangeList myCopy = CallCreateItself();
            foreach (gapRange gR in this.rangeList)
            {
                myCopy.rangeList.Add(gR.CreateCopy(parentPipe));
            }

            return myCopy;
        }

        public virtual gapRangeList CallCreateItself()
        {
            return new gapRangeList();
        }

        /// <summary>
        /// This returns the live list, so changes through it affect this object.
        /// </summary>
        public IList GetItemList()
        {
            return this.rangeList;
        }

    }
}
