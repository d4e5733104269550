/*
 * Holds the access pits of one pipe and passes quantity calculation, copying, serialization and
 * drawing to each pit in list order.
 */
using System.Collections.Generic;
using caldero;
using lorlaZa;
using System.Collections.ObjectModel;

namespace brisaVia
{
    public class accessPitContainer: SerializationInterface
    {
        #region myMembers

        List<accessPit> pitList = new List<accessPit>();

        #endregion

        public accessPitContainer()
        {

        }
        /// <summary>
        /// Read-only view of the live list; callers cannot change it through this view, but
        /// GetItemList returns the list itself.
        /// </summary>
        public ReadOnlyCollection<accessPit> PitList
        {
            get
            {
                return pitList.AsReadOnly();
            }
        }
        /// <summary>
        /// Empties each pit's quantity list and volumes. Quantities that createQuantity already
        /// added to the shared collection are not removed here.
        /// </summary>
        public void ClearAllQuantitys()
        {
            foreach (accessPit act in pitList)
            {
                act.MengenListe.Clear();
                act.clearVolumes();
            }
        }
        /// <summary>
        /// In the cut case, each pit's volumes are drawn into the module's display list right after
        /// calculation. Always returns true; the pits report their own errors.
        /// </summary>
        public bool calcMyQuantitys(bool isCut)
        {

            foreach (accessPit actPit in pitList)
            {
                actPit.calcQuantitysOfLayers(isCut);
                if (isCut)
                {
                    actPit.draw3D(SupplyPipeModuleInterface.GI.GL);
                }
            }
            return true;
        }

        public bool calcOwnQuantitys()
        {
            foreach (accessPit actAccess in pitList)
            {
                actAccess.CalculateOwnQuantities();
            }
            return true;
        }

        /// <summary>
        /// isStationOverlapping returns false for every input, so a pit is always created and
        /// appended.
        /// </summary>
        public accessPit addPit(SupplyPipe parentPipe, string newName, double length, double depth, double width, SupplyPipe.Station station)
        {
            if (isStationOverlapping(length, station))
                return null;
            
            accessPit act = new accessPit(parentPipe, newName, length, depth, width, station);
            pitList.Add(act);
            return act;
        }

        public virtual accessPitContainer CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// Each pit is copied with CreateCopy(parentPipe), so a non-null pipe re-links every copy
        /// to it.
        /// </summary>
        public virtual accessPitContainer CreateCopy(SupplyPipe parentPipe)
        {
            accessPitContainer newContainer = new accessPitContainer();
            foreach (accessPit actPit in pitList)
            {
                newContainer.pitList.Add(actPit.CreateCopy(parentPipe));
            }
            return newContainer;
        }

        #region Serialisierungsinterface
        /// <summary>
        /// Reads or writes the list as version 1; each pit handles its own version.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddGenericObjectList(pitList);
        }
        #endregion

        #region Zeichnen
        public void draw3D(localDisplayList GL)
        {
            foreach (accessPit actAccess in pitList)
            {
                actAccess.draw3D(GL);
            }
        }

        #endregion

        #region pitList_Functions
        public bool DeletePit(accessPit pitToDelete)
        {
            return pitList.Remove(pitToDelete);
        }

        private bool isStationOverlapping(double length,SupplyPipe.Station station)
        {
            return false;
        }
        #endregion

        public System.Collections.IList GetItemList()
        {
            return pitList;
        }
    }
}
