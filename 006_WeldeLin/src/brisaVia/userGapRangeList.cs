/*
 * Extends gapRangeList with user-defined gap ranges, each built for a parent pipe, and with a pass
 * that makes every range calculate its own quantities. The CallCreateItself override makes the
 * inherited CreateCopy produce a userGapRangeList.
 */
using caldero;
using brisaVia;

namespace brisaVia
{
    /// <summary>
    /// Extended list of gap ranges with user defined ranges
    /// </summary>
    public class userGapRangeList : gapRangeList
    {
        public userGapRangeList() : base()
        {

        }

        /// <summary>
        /// The range is appended whatever DefineProperties returns. Only the optional overlap test
        /// can reject it.
        /// </summary>
        public bool addUserRange(SupplyPipe.Station start, SupplyPipe.Station end, SupplyPipe parentPipe, bool isTest = false)
        {
            if (isTest)
                if (!testOverlapping(start, end)) return false;

            userGapRange uGap = new userGapRange(start, end, parentPipe);
            bool isready = uGap.FormulaManager.DefineProperties();

            rangeList.Add(uGap);

            return true;
        }

        public bool calcOwnQuantitys()
        {
            // The foreach casts each element to userGapRange, so a plain gapRange added through
            // the base addRange would throw InvalidCastException.
            foreach (userGapRange uGap in this.rangeList)
            {
                uGap.CalculateOwnQuantities();
            }
            return true;
        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <returns></returns>
        public override gapRangeList CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <param name="parentPipe"></param>
        /// <returns></returns>
        public override gapRangeList CreateCopy(SupplyPipe parentPipe)
        {
            return base.CreateCopy(parentPipe);
        }

        /// <summary>
        /// This override is what makes base.CreateCopy return a userGapRangeList and not a plain
        /// gapRangeList.
        /// </summary>
        public override gapRangeList CallCreateItself()
        {
            return new userGapRangeList();
        }


    }
}
