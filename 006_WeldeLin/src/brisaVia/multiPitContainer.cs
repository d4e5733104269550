/*
 * Holds the multi-pit region definitions of a pipe, sorted by start station, and forwards bulk
 * operations such as clearing buffered quantities, relinking and refreshing block ranges to each
 * region. addRegion rejects a region when one of its endpoints falls inside an existing region.
 * UpdateMultiPitDef fits every region to the current extent of its main pipe, drops regions that
 * lie fully outside it, and recomputes the stations on linked secondary pipes. The container
 * serializes as version 1 with the region list as a generic object list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using caldero;
using MELSANOR;

namespace brisaVia
{
    public class multiPitContainer : SerializationInterface
    {
        /// <summary>
        /// addRegion sorts this list after each insert, so it stays ordered by start station
        /// through multiPitRangeDef.CompareTo.
        /// </summary>
        private List<multiPitRangeDef> regionList = new List<multiPitRangeDef>();

        /// <summary>
        /// initialize data model
        /// </summary>
        public multiPitContainer()
        {
        }

        /// <summary>
        /// Callers can read the regions but cannot add or remove them except through addRegion and
        /// deleteRegion.
        /// </summary>
        public ReadOnlyCollection<multiPitRangeDef> mehrspartenListe
        {
            get
            {
                return regionList.AsReadOnly();
            }
        }

        public void clearBufferQuantitys()
        {
            foreach (multiPitRangeDef range in regionList)
            {
                range.quatityBuffer.clearQuantitys();
            }
        }

        public void SetLinks()
        {
            foreach (multiPitRangeDef rangeDef in regionList)
            {
                rangeDef.SetLinks();
            }
        }

        public void refreshAllBlockRanges()
        {
            foreach (multiPitRangeDef rangeDef in regionList)
            {
                rangeDef.refreshAllBlockRanges();
            }
        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <returns></returns>
        public virtual multiPitContainer CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <param name="parentPipe"></param>
        /// <returns></returns>
        public virtual multiPitContainer CreateCopy(SupplyPipe parentPipe)
        {
            // A plain new container is created here instead of going through a virtual factory.
            multiPitContainer newContainer = new multiPitContainer();

            foreach (multiPitRangeDef region in this.regionList)
            {
                newContainer.regionList.Add(region.CreateCopy(parentPipe));
            }
            return newContainer;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(regionList);
        }

        /// <summary>
        /// On rejection, mssg is the overlap message followed by the label of the conflicting
        /// region.
        /// </summary>
        public bool addRegion(SupplyPipe.Station Start, SupplyPipe.Station End, bool isPercent, out string mssg)
        {
            mssg = "";

            if (!testOverlapping(Start, End, out mssg))
            {
                mssg = multiMessages.NOT_ADDED_OVERLAPPING + mssg;
                return false;
            }

            multiPitRangeDef region = new multiPitRangeDef(Start, End, isPercent);
            regionList.Add(region);

            // Sorting after each add keeps regions ordered by start station, which CompareTo
            // defines.
            regionList.Sort();

            return true;
        }

        /// <summary>
        /// Each check overwrites descr, so on a hit it holds the label of the region that was hit.
        /// When nothing is hit it ends as an empty string.
        /// </summary>
        private bool testOverlapping(SupplyPipe.Station Start, SupplyPipe.Station End, out string descr)
        {
            descr = "";
            foreach (multiPitRangeDef rangeDef in regionList)
            {
                if (rangeDef.Range.isInStationRange(Start, out descr))
                {
                    return false;
                }
                if (rangeDef.Range.isInStationRange(End, out descr))
                {
                    return false;
                }
            }
            return true;
        }

        public bool deleteRegion(multiPitRangeDef delRegion)
        {
            return regionList.Remove(delRegion);
        }

        /// <summary>
        /// With isSecondPipe set, each range is first shifted by the main pipe's StartStation. Each
        /// range is then clamped to the pipe's maximum stations, and ranges outside them are queued
        /// for deletion.
        /// </summary>
        public void UpdateMultiPitDef(bool isSecondPipe)
        {
            List<multiPitRangeDef> toDelete = new List<multiPitRangeDef>();
            foreach (multiPitRangeDef rangeDef in regionList)
            {
                torvaRel.CommonDataBaseStation Begin;
                torvaRel.CommonDataBaseStation End;
                rangeDef.MainPipe.GetMaxStations(out Begin, out End);

                if (isSecondPipe)
                {
                    // If StartStation is 100, a range of 150 to 180 becomes 50 to 80 before the
                    // clamping below.
                    rangeDef.Range.start.StationValue -= rangeDef.MainPipe.StartStation;
                    rangeDef.Range.end.StationValue -= rangeDef.MainPipe.StartStation;
                }

                // If Begin is 0, a range of -10 to -2 is deleted and a range of -5 to 10 becomes 0
                // to 10.
                if (rangeDef.Range.start.StationValue < Begin.StationValue)
                {
                    if (rangeDef.Range.end.StationValue < Begin.StationValue)
                    {
                        toDelete.Add(rangeDef);
                        continue;
                    }
                    else
                        rangeDef.Range.start.StationValue = Begin.StationValue;

                }
                // This mirrors the start check. If End is 50, a range of 60 to 70 is deleted and a
                // range of 40 to 70 becomes 40 to 50.
                if (rangeDef.Range.end.StationValue > End.StationValue)
                {
                    if (rangeDef.Range.start.StationValue > End.StationValue)
                    {
                        toDelete.Add(rangeDef);
                        continue;
                    }
                    else
                        rangeDef.Range.end.StationValue = End.StationValue;

                }

                // After clamping, each link's secondary stations are recomputed from the main-pipe
                // range.
                foreach (pipeLink pL in rangeDef.LinkList)
                {
                    stationRange link = SupplyPipes._Instance.GetCorrespondingStations(rangeDef.MainPipe, pL.SecondaryPipe,
                        rangeDef.Range.start.StationValue, rangeDef.Range.end.StationValue);
                    pL.StartStatSecond.StationValue = link.start.StationValue;
                    pL.EndStatSecond.StationValue = link.end.StationValue;
                }
            }

            // Removal happens after the loop because removing from regionList inside its own
            // foreach would throw InvalidOperationException.
            foreach (multiPitRangeDef rangeDef in toDelete)
            {
                bool yes = regionList.Remove(rangeDef);
            }
        }

        public IList GetItemList()
        {
            return regionList;
        }
    }
}
