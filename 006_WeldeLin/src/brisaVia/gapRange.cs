/*
 * Describes one station interval from a start station to an end station, optionally tied to a
 * multiPitRangeDef. It reads and writes station values through the isl_interface_SplitStationItem
 * members and can copy itself against another pipe. Both ends are inclusive when isInStationRange
 * tests a station. The getters and setters create a missing station on demand. CreateCopy builds
 * the new object through the virtual CallCreateItself, so a subclass gets a copy of its own type.
 */
using talneRa;
using solsaBex;
using caldero;

namespace brisaVia
{
    /// <summary>
    /// represents a rangeDefinition
    /// </summary>
    public class gapRange : isl_interface_SplitStationItem
    {

        /// <summary>
        /// start of range
        /// </summary>
        public SupplyPipe.Station startStat = new SupplyPipe.Station();
        /// <summary>
        /// end of range
        /// </summary>
        public SupplyPipe.Station endStat = new SupplyPipe.Station();


        public multiPitRangeDef multiPitRange;

        public gapRange()
        {

        }

        public gapRange(SupplyPipe.Station start, SupplyPipe.Station end, multiPitRangeDef multiPit)
        {
            this.startStat = start;
            this.endStat = end;
            this.multiPitRange = multiPit;
        }

        public override string ToString()
        {
            return "VL "
                + formatTool.formatedStr(this.startStat.DisplayStationValue, 3)
                + " bis "
                + formatTool.formatedStr(this.endStat.DisplayStationValue, 3);
        }


        /// <summary>
        /// Both bounds are inclusive and compare StationValue, not DisplayStationValue. For a range
        /// of 10 to 20, stations 10 and 20 match and 20.001 does not. descr gets the range label on
        /// a hit and an empty string otherwise.
        /// </summary>
        public bool isInStationRange(SupplyPipe.Station stat, out string descr)
        {
            if (stat.StationValue >= this.startStat.StationValue)
                if (stat.StationValue <= this.endStat.StationValue)
                {
                    descr = this.ToString();
                    return true;
                }
            descr = "";
            return false;
        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <returns></returns>
        public virtual gapRange CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <param name="parentPipe"></param>
        /// <returns></returns>
        public virtual gapRange CreateCopy(SupplyPipe parentPipe)
        {
            // Creating through the virtual factory lets an override return a subclass instance
            // that this method then fills.
            gapRange myCopy = CallCreateItself();

            // The parameterless overload passes null here, so each station's CreateCopy decides
            // what a null parent means.
            myCopy.startStat = (SupplyPipe.Station)this.startStat.CreateCopy(parentPipe);
            myCopy.endStat = (SupplyPipe.Station)this.endStat.CreateCopy(parentPipe);

            return myCopy;
        }

        public virtual gapRange CallCreateItself()
        {
            return new gapRange();
        }

        public object GetKey()
        {
            return null;
        }

        public IStation GetStartStation()
        {
            return this.startStat;
        }

        public IStation GetEndStation()
        {
            return this.endStat;
        }

        public double GetStartStationValue()
        {
            // Creating the station on demand means the getters and setters below never dereference
            // a null field.
            if (this.startStat == null)
                this.startStat = new SupplyPipe.Station();
            return this.startStat.StationValue;
        }

        public void SetStartStationValue(double station)
        {
            if (this.startStat == null)
                this.startStat = new SupplyPipe.Station();
            this.startStat.StationValue = station;
        }

        public double GetEndStationValue()
        {
            if (this.endStat == null)
                this.endStat = new SupplyPipe.Station();
            return this.endStat.StationValue;
        }

        public void SetEndStationValue(double station)
        {
            if (this.endStat == null)
                this.endStat = new SupplyPipe.Station();
            this.endStat.StationValue = station;
        }

        public void UpdateInternalData()
        {
        }
    }
}
