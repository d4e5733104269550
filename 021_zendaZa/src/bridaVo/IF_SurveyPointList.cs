/*
 * Two small wrappers keep survey points in a private List that callers read through a read-only
 * view and change only through the add, remove and clear methods. surveyPointList holds concrete
 * surveyPoint objects, while SurveyPoints<T> does the same for any type that meets all three point
 * interfaces.
 */
using solsaBex;
using System.Collections.Generic;

namespace bridaVo
{
    public class surveyPointList
    {
        protected List<surveyPoint> internalPointList = new List<surveyPoint>();
        public surveyPointList()
        {

        }

        public IReadOnlyList<surveyPoint> InternalPointList
        {
            get
            {
                // AsReadOnly wraps the live list rather than copying it, so a view taken earlier
                // still shows later adds and removals.
                return internalPointList.AsReadOnly();
            }
        }
        public void AddPoint(surveyPoint newPoint)
        {
            internalPointList.Add(newPoint);
        }

        public void AddRangePoint(IList<surveyPoint> newPoints)
        {
            internalPointList.AddRange(newPoints);
        }
        public void RemovePoint(surveyPoint item)
        {
            // Removes only the first matching entry, and surveyPoint does not override Equals, so
            // matching is by reference.
            var result = internalPointList.Remove(item);
        }

        public void ClearPoints()
        {
            internalPointList.Clear();
        }
    }

    public class SurveyPoints<T> where T : ISurvey, InterfacePointNamed, isl_interface_commonDataNamedLineVertex
    {
        protected List<T> internalPointList = new List<T>();
        public SurveyPoints()
        {

        }

        public IReadOnlyList<T> InternalPointList
        {
            get
            {
                return internalPointList.AsReadOnly();
            }
        }
        public void AddPoint(T newPoint)
        {
            internalPointList.Add(newPoint);
        }
        public void RemovePoint(T item)
        {
            var result = internalPointList.Remove(item);
        }

        public void ClearPoints()
        {
            internalPointList.Clear();
        }


    }
}
