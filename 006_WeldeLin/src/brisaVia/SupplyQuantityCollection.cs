/*
 * Groups SupplyQuantity wrappers by their parent pipe and tracks the longest formula text, per
 * pipe group and across the whole collection. AddQuantityObject wraps a supply record, sets its
 * position, pipe flag and plot name, and files it under its pipe's group, creating the group on
 * first use. Records without a parent pipe are not stored. Each SupplyQuantityGroup is a mengenObj
 * that forwards row counting and writing to its quantities in list order.
 */
using callator;
using System;
using System.Collections.Generic;

namespace brisaVia
{
    public class SupplyQuantityCollection
    {
        /// <summary>
        /// Keyed by SupplyPipe instance, so two different pipe objects for the same pipe give two
        /// groups.
        /// </summary>
        public Dictionary<SupplyPipe, SupplyQuantityGroup> mengenDict = new Dictionary<SupplyPipe, SupplyQuantityGroup>();
        public string maxLengthFormula = "";

        public SupplyQuantityCollection()
        {
        }

        /// <summary>
        /// The formula is taken from the record's getSimpleFormula, so it ends with one "_" and is
        /// counted with that character.
        /// </summary>
        public void AddQuantityObject(da11SupplyBase quantity, bool isPipe = false, string plotName = "")
        {
            SupplyQuantity qNew = new SupplyQuantity(quantity);

            qNew.addPosition(quantity.position);
            qNew.isPipe = isPipe;
            qNew.plotName = plotName;
            string formula;
            quantity.getSimpleFormula(out formula);

            SupplyPipe curPipe = quantity.ParentPipe;
            if (curPipe != null)
            {
                if (mengenDict.ContainsKey(curPipe))
                {
                    // Longest by character count; a formula of equal length keeps the earlier one.
                    if (formula.Length > mengenDict[curPipe].maxLengthFormula.Length)
                    {
                        mengenDict[curPipe].maxLengthFormula = formula;
                    }

                    mengenDict[curPipe].quantityList.Add(qNew);
                    // The list is re-sorted after every add with SupplyQuantity.CompareTo, so it
                    // is always in write order.
                    mengenDict[curPipe].quantityList.Sort();
                }
                else
                {
                    SupplyQuantityGroup group = new SupplyQuantityGroup(quantity.ParentPipe);
                    group.maxLengthFormula = formula;
                    group.quantityList.Add(qNew);
                    mengenDict.Add(group.myPipe, group);
                }

                // The collection-wide maximum changes only for quantities that were stored.
                if (formula.Length > maxLengthFormula.Length)
                {
                    maxLengthFormula = formula;
                }
            }
        }

        public void Clear()
        {
            mengenDict.Clear();
            maxLengthFormula = "";
        }
    }

    /// <summary>
    /// Output unit for one pipe; CompareTo orders groups by the pipe's Branch.
    /// </summary>
    public class SupplyQuantityGroup : mengenObj , IComparable<SupplyQuantityGroup>
    {
        public SupplyPipe myPipe = new SupplyPipe();
        public List<SupplyQuantity> quantityList = new List<SupplyQuantity>();
        public string maxLengthFormula = "";

        /// <summary>
        /// The group's link takes cost carrier and location from the pipe; writeFormula copies this
        /// link onto each quantity.
        /// </summary>
        public SupplyQuantityGroup(SupplyPipe pipe)
        {
            cLink = new clsCalculationLink();
            cLink.KtID = pipe.KostentraegerID;
            cLink.GarvotorOrtID = pipe.OrtID;

            myPipe = pipe;
        }

        #region "IComparable"
        public int CompareTo(SupplyQuantityGroup other)
        {
            return this.myPipe.Branch.CompareTo(other.myPipe.Branch);
        }
        #endregion

        /// <summary>
        /// True when at least one quantity has a position; the loop checks every entry.
        /// </summary>
        public override bool hasAnyPosition()
        {
            bool hasAny = false;
            foreach (SupplyQuantity supplyQuantity in quantityList)
            {
                if (supplyQuantity.hasAnyPosition())
                {
                    hasAny = true;
                }
            }
            return hasAny;
        }

        public override int getTotalPrintRows()
        {
            int rows = 0;
            foreach (SupplyQuantity qu in quantityList)
            {
                rows += qu.getTotalPrintRows();
            }
            return rows;
        }

        /// <summary>
        /// Only this method replaces each quantity's link with the group's link, and it does so
        /// before writing; the link stays replaced afterwards. Returns true if any quantity wrote.
        /// </summary>
        public override bool writeFormula()
        {
            bool written = false;
            foreach (SupplyQuantity supplyQuantity in quantityList)
            {
                supplyQuantity.cLink = this.cLink;
                if (supplyQuantity.writeFormula())
                {
                    written = true;
                }
            }

            return written;
        }

        public override bool writeResultSimple(lvPosition actPos)
        {
            bool written = false;
            foreach (SupplyQuantity supplyQuantity in quantityList)
            {
                if (supplyQuantity.writeResultSimple(actPos))
                {
                    written = true;
                }
            }

            return written;
        }


        public override bool writeResult()
        {
            bool written = false;
            foreach (SupplyQuantity supplyQuantity in quantityList)
            {
                if (supplyQuantity.writeResult())
                {
                    written = true;
                }
            }

            return written;
        }

        /// <summary>
        /// SupplyQuantity.writeFormula12 returns false, so this returns false for every group.
        /// </summary>
        public override bool writeFormula12(System.IO.StreamWriter sw)
        {
            bool written = false;
            foreach (SupplyQuantity supplyQuantity in quantityList)
            {
                if (supplyQuantity.writeFormula12(sw))
                {
                    written = true;
                }
            }

            return written;
        }

    }
}
