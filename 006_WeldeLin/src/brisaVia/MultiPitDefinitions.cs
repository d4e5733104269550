/*
 * Describes the pieces of a pit calculation along a station axis. A horizon with a thickness gives
 * a lower level: the first triangulation point's height minus that thickness. A calculation range
 * lies between two stations and is tied to a pit, a pit type and a cut flag. A sortable list holds
 * the stations where the calculation changes. Ranges and changes order themselves by station value
 * alone, so sorting a list of either puts it in axis order. A change that carries a multi-pit
 * range can mark a given pit as multi and return that range's pit.
 */
using static brisaVia.SupplyPipe;
using MELSANOR;
using talneRa;
using callator;
using solsaBex;
using sytaTec;
using caldero;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace brisaVia
{
    public class accessPitHorizon
    {
        public double thicknes;
        public TriangulationContainer horizon = new TriangulationContainer();
        public System.Drawing.Color myColor = System.Drawing.Color.Gray;
        public string name = "";

        #region get

        /// <summary>
        /// Needs at least one point in the horizon, and only the first point's Z is used: Z 250.0
        /// with thicknes 1.5 gives 248.5.
        /// </summary>
        public double getLowerLevel()
        {
            return this.horizon.PointList[0].Z - this.thicknes;
        }
        #endregion
    }

    public class calculationRange : IComparable<calculationRange>
    {
        public string name = "";
        public Station startStat = new Station();
        public Station endStat = new Station();
        public GARVOTOR_GRABEN pit;
        public pitType pType;
        public pitStatus pStatus;
        public GeometrieManager.GeoObjectPolyline3D middleAxis = new GeometrieManager.GeoObjectPolyline3D();
        public bool isCutRange = true;
        public multiPitRangeDef myMultiPitRange;
        public List<da11SupplyPit> mengenListe = new List<da11SupplyPit>();

        /// <summary>
        /// Takes the start and end stations from the station range as they are and derives pStatus
        /// from the cut flag, so pStatus and isCutRange agree right after construction.
        /// </summary>
        public calculationRange(string descr, stationRange sR, GARVOTOR_GRABEN extPit, pitType pTypeExt, bool isCut, multiPitRangeDef multiPitRange=null)
        {
            this.name = descr;
            this.startStat = sR.start;
            this.endStat = sR.end;
            this.pit = extPit;
            this.pType = pTypeExt;
            this.isCutRange = isCut;
            this.pStatus = da11SupplyPit.getPitStatus(isCut);
            this.myMultiPitRange = multiPitRange;
        }

        /// <summary>
        /// End minus start station value, rounded to three decimals: 100.0 to 112.34567 gives
        /// 12.346. A range whose end lies before its start yields a negative length.
        /// </summary>
        public double length
        {
            get
            {
                return Math.Round(this.endStat.StationValue - this.startStat.StationValue, 3);
            }
        }

        public override string ToString()
        {
            string str = this.name + ": " + formatTool.formatedStr(this.startStat.DisplayStationValue, 2) + " - " + formatTool.formatedStr(this.endStat.DisplayStationValue, 2);
            if (this.pType == pitType.multi)
            {
                str = str + " (M.)";
            }
            return str;
        }

        /// <summary>
        /// Only the start station counts, so two ranges starting at the same station compare as
        /// equal whatever their ends.
        /// </summary>
        public int CompareTo(calculationRange other)
        {
            int returnVal = 0;
            if (this.startStat.StationValue < other.startStat.StationValue)
            {
                returnVal = -1;
            }
            else if (this.startStat.StationValue > other.startStat.StationValue)
            {
                returnVal = 1;
            }
            return returnVal;
        }
    }

    public class calcChangeContainer
    {
        private List<calculationChanges> changeList = new List<calculationChanges>();

        public calcChangeContainer()
        {
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<calculationChanges> ChangeList
        {
            get
            {
                return changeList.AsReadOnly();
            }
        }

        /// <summary>
        /// Uses the station comparison of calculationChanges, so the changes end up in ascending
        /// station order. Changes at the same station keep no guaranteed order among themselves.
        /// </summary>
        public void sortList()
        {
            changeList.Sort();
        }

        public void addChange(Station stat, changeReason reason)
        {
            calculationChanges newChange = new calculationChanges(stat, reason);
            changeList.Add(newChange);
        }

        public void addChange(Station stat, changeReason reason, multiPitRangeDef multiPit)
        {
            calculationChanges newChange = new calculationChanges(stat, reason);
            newChange.multiPitRange = multiPit;
            changeList.Add(newChange);
        }

        // changes are always multiStart
        public void addChange(Station stat, multiPitRangeDef multiPit)
        {
            changeReason reason = changeReason.multiStart;
            calculationChanges newChange = new calculationChanges(stat, reason);
            newChange.multiPitRange = multiPit;
            changeList.Add(newChange);
        }
    }

    public class calculationChanges : IComparable<calculationChanges>
    {
        public Station station = new Station();
        public changeReason changeReason;
        public multiPitRangeDef multiPitRange;

        public calculationChanges(Station stat, changeReason reason)
        {
            this.station = stat;
            this.changeReason = reason;
        }

        /// <summary>
        /// Hands the pit to the attached multi-pit range, which marks it as multi using the cut
        /// flag, then returns that range's pit. Without an attached range the pit is left untouched
        /// and null comes back.
        /// </summary>
        public GARVOTOR_GRABEN createMultiPit(GARVOTOR_GRABEN pit, bool isCut)
        {
            if (multiPitRange != null)
            {
                multiPitRange.setPitAsMulti(pit, isCut);
                return multiPitRange.Pit;
            }
            return null;
        }
        #region IComparable<calculationChanges> Member

        int IComparable<calculationChanges>.CompareTo(calculationChanges other)
        {
            int returnVal = 0;
            if (station.StationValue < other.station.StationValue)
            {
                returnVal = -1;
            }
            else if (station.StationValue > other.station.StationValue)
            {
                returnVal = 1;
            }
            return returnVal;
        }

        #endregion
    }
}
