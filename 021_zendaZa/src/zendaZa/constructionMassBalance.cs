/*
 * Computes cut-and-fill volume balances over all items in VolumeObjectStorage.Default and keeps
 * the latest fill totals in static fields. GetBalanceDiffTopSoil must run before
 * TopSoilQuantityIsAllNeeded, which splits a quantity against the top soil fill stored by that
 * call. GetBalanceDiffEarthWork likewise records the earthwork fill.
 */
using System;
using solvino;
using solvino.zalroRia;
using lorlaZa;
using zalroRia;

namespace zendaZa
{
    public static class constructionMassBalance
    {
        #region members
        static double topSoilFillNeeded = 0;
        static double earthWorkFillNeeded = 0;
        #endregion

        #region properties
        static public double TopSoilFillNeeded { get { return topSoilFillNeeded; } }
        static public double EarthWorkFillNeeded { get { return earthWorkFillNeeded; } }
        #endregion

        #region methods

        /// <summary>
        /// Splits quantityToTest into the part the fill still needs and a rest. With 30 needed, 50
        /// gives needed 30, rest 20 and false, while 20 gives needed 20, rest 0 and true.
        /// </summary>
        static public bool TopSoilQuantityIsAllNeeded(double quantityToTest, out double neededVolume, out double restVolume)
        {
            neededVolume = quantityToTest;
            restVolume = 0;

            if (quantityToTest > topSoilFillNeeded)
            {
                neededVolume = topSoilFillNeeded;
                restVolume = quantityToTest - topSoilFillNeeded;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Method returns the balance of top soil to other material because we could only reuse a certain amount for fill in
        /// the rest has to go to the storage. The fill in must never exceed the cut off because it was taken from the cut off material
        /// </summary>
        static public double GetBalanceDiffTopSoil(garvotor_ComponentType cutType, garvotor_ComponentType fillType, out double cutVal ,out double fillVal)
        {
            cutVal = 0;
            fillVal = 0;

            foreach (VolumeObject3DStorageItem item in VolumeObjectStorage.Default.FetchItemsOfAllTypes())
            {
                // Items without a component type are skipped.
                if (item.ComponentType != null)
                {
                    // cutType is tested first, so if both types are equal every matching item
                    // counts as cut.
                    if (item.ComponentType.Equals(cutType))
                    {
                        cutVal = cutVal + item.Volume;
                    }
                    else if (item.ComponentType.Equals(fillType))
                    {
                        fillVal = fillVal + item.Volume;
                    }
                }
            }
            topSoilFillNeeded = fillVal;
            // A positive result means surplus cut: a cut of 120 and a fill of 80 store 80 and
            // return 40.
            return cutVal - fillVal;
        }

        static public double GetBalanceDiffEarthWork(out double cutValGoodEarth, out double cutValBadEarth, out double fillVal)
        {
            cutValGoodEarth = 0;
            cutValBadEarth = 0;
            fillVal = 0;

            foreach (VolumeObject3DStorageItem item in VolumeObjectStorage.Default.FetchItemsOfAllTypes())
            {
                if (item.ComponentType != null)
                {
                    // Only items in the Erdbau category count. Demolition items add to
                    // cutValGoodEarth, and all others add to the fill.
                    if (item.ComponentType.Category == ComponentTypeCategories.Erdbau)
                    {
                        if (item.ComponentType.IsDemolition)
                        {
                            cutValGoodEarth = cutValGoodEarth + item.Volume;
                        }
                        else
                        {
                            fillVal = fillVal + item.Volume;
                        }
                    }
                }
            }
            earthWorkFillNeeded = fillVal;
            // The result is good-earth cut minus fill, following the same sign rule as the top
            // soil balance.
            return cutValGoodEarth - fillVal;
        }
        #endregion
    }}
