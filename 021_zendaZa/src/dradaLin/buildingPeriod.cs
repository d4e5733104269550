/*
 * Keeps building periods with inclusive start and end dates in one shared container, refusing any
 * new period that touches an existing one. On deletion, every project module is asked to drop the
 * links that point to the removed period's Guid. The container and each period serialize through
 * the same callback pattern, and the container stores its list as a generic object list.
 */
using System;
using caldero;

namespace dradaLin
{
    public class buildingPeriodContainer : SerializationInterface
    {


        /// <summary>
        /// Created lazily on the first read of _Instance. The setter can replace it with another
        /// container.
        /// </summary>
        private static buildingPeriodContainer _instance;
        private System.Collections.Generic.List<buildingPeriod> periodList = new System.Collections.Generic.List<buildingPeriod>();

        public buildingPeriodContainer()
        {

        }

        public static buildingPeriodContainer _Instance
        {
            get
            {
                if ((object)_instance == null)
                {
                    _instance = new buildingPeriodContainer();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        } 

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(this.periodList);
        }

        public System.Collections.Generic.List<buildingPeriod> PeriodList
        {
            get
            {
                return periodList;
            }
        }

        /// <summary>
        /// The period is added only when testOverlapping succeeds. Otherwise mssg names the
        /// conflicting period and the list is left unchanged.
        /// </summary>
        public bool addPeriod(DateTime fromDate, DateTime toDate, out string mssg)
        {
            mssg = "";
            if (!testOverlapping(fromDate, toDate, out mssg))
            {              
                return false;
            }

            periodList.Add(new buildingPeriod(fromDate, toDate));
            return true;
        }

        public void delPeriod(buildingPeriod periodToDel)
        {
            var x = periodList.Remove(periodToDel);

            // Every module in the project manager's module list is told to remove the links keyed
            // by this period's myID.
            foreach (var module in caltaBex.projectManagermentInterface._Instance.ModuleList)
            {
                module.PerformDeleteLinkByPeriodID(periodToDel.myID);
            }

        }

        /// <summary>
        /// Three cases count as overlap, and all boundaries are inclusive: the new start lies
        /// inside an existing period, the new end does, or the new period encloses one. Example:
        /// with 1–10 March already stored, 10–20 March is rejected because 10 March is in range.
        /// </summary>
        private bool testOverlapping(DateTime fromDate, DateTime toDate, out string mssg)
        {
            mssg = "";
            foreach (var period in this.periodList)
            {
                if (period.dateIsInRange(fromDate))
                {
                    mssg = "Zeitraum überschneidet sich mit: " + period.ToString() + " ! ";
                    return false;
                }

                if (period.dateIsInRange(toDate) || (fromDate <= period.start && toDate >= period.end))
                {
                    mssg = "Zeitraum überschneidet sich mit: " + period.ToString() + " ! ";
                    return false;
                }
            }
            return true;
        }
    }

    public class ModuleLinkContainer
    {
        public Guid myParentID = Guid.Empty;
    }

    public class buildingPeriod : SerializationInterface
    {
        public string bezeichnung = "";
        public DateTime start;
        public DateTime end;
        public Guid myID;
        public int id;
        public int vonBlatt;
        public int bisBlatt = 500;

        /// <summary>
        /// Leaves myID as Guid.Empty. Only the date constructor or DefineSerializationData assigns
        /// it.
        /// </summary>
        public buildingPeriod()
        {

        }

        public buildingPeriod(DateTime fromDate, DateTime toDate)
        {
            start = fromDate;
            end = toDate;
            myID = Guid.NewGuid();
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Each field takes back the value the callback returns. The order of these calls fixes
            // the stored layout.
            myID = cb.AddGUID(myID);
            id = cb.AddInt(id);
            bezeichnung = cb.AddString(bezeichnung);
            start = cb.AddDateTime(start);
            end = cb.AddDateTime(end);
            vonBlatt = cb.AddInt(vonBlatt);
            bisBlatt = cb.AddInt(bisBlatt);
        }

        public override string ToString()
        {
            return "von " + start.ToShortDateString() + " bis " + end.ToShortDateString();
        }

        public bool dateIsInRange(DateTime dateToTest)
        {
            if (dateToTest >= start)
            {
                if (dateToTest <= end)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts whole days from start to end. Example: 1 March to 10 March gives 9.
        /// </summary>
        public int getDaySpan()
        {
            return (end - start).Days;
        }
    }
}
