/*
 * Keeps a cursor into a caller's list that wraps around at both ends. It can read the neighbours
 * one or two places away without moving. StepNext and StepPrev move the cursor and count the wraps
 * in RoundtripCounter, and Start resets both the cursor and the counter. In FromObjectToObject
 * mode the object the walk started from is stored, and the IsEndOfIteration checks compare against
 * it so that a loop can stop after one full cycle. The list is shared, not copied, so changes made
 * by the caller show up in later reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace telnezo
{
    public class IteratorGenericList<T>
    {
        private List<T> IteratedList;
        private Boolean AllowRoundTrip;

        public enum LogicalIndexDef
        {
            FirstIndex,
            LastIndex
        }

        public enum PerformModeDefinition
        {
            SimpleForward,
            FromObjectToObject
        }
        public PerformModeDefinition PerformMode = PerformModeDefinition.SimpleForward;

        /// <summary>
        /// Starts at 0 unless a constructor sets it. It can lie outside the list if a start index
        /// is given or the list changes later.
        /// </summary>
        private int CurrentIndex;
        /// <summary>
        /// Counts net wraps: StepNext adds one each time it passes the end, and StepPrev subtracts
        /// one each time it passes the start.
        /// </summary>
        private int RoundtripCounter;
        private Object StartObject;

        public IteratorGenericList(List<T> withList, Boolean roundtripallowed = false)
        { 
            IteratedList = withList;
            AllowRoundTrip = roundtripallowed;
        }

        public IteratorGenericList(List<T> withList, int startindex, Boolean roundtripallowed = false)
        {
            IteratedList = withList;
            CurrentIndex = startindex;
            AllowRoundTrip = roundtripallowed;

        }
        /// <summary>
        /// Switches to FromObjectToObject mode and starts at the given object. If that object is
        /// not in the list, or is null, the walk starts at index 0. An object that is not a T makes
        /// the cast throw.
        /// </summary>
        public IteratorGenericList(List<T> withList, Object  startobject)
        {
            IteratedList = withList;
            StartObject = startobject;
            PerformMode = PerformModeDefinition.FromObjectToObject;
            if (startobject != null)
            {
                CurrentIndex = IteratedList.IndexOf((T)StartObject);
                if (CurrentIndex < 0)
                {
                    CurrentIndex = 0;
                }
            }
            else 
            {
                CurrentIndex = 0;
            }
        }
        public IteratorGenericList(List<T> withList, LogicalIndexDef indexdef)
        {
            IteratedList = withList;
            if (indexdef == LogicalIndexDef.FirstIndex)
            {
                CurrentIndex = 0;
            }
            else if (indexdef == LogicalIndexDef.LastIndex)
            {
                // On an empty list this sets the cursor to -1.
                CurrentIndex = IteratedList.Count - 1;
            }
        }

        public int GetRoundtripCounter()
        {
            return RoundtripCounter;
        }

        public int GetCurrentIndex()
        {
            return CurrentIndex;
        }

        public int GetNextIndex ()
        {
            // Wraps past the last element. For example, with Count 4 and the cursor at 3 this
            // gives 0.
            if (CurrentIndex  >= IteratedList.Count-1)
            {
                return 0;

            }
            else
            {
                return CurrentIndex + 1;
            }
           
        }
        /// <summary>
        /// With Count 5, a cursor at 3 gives 0, a cursor at 4 gives 1, and a cursor at 1 gives 3.
        /// </summary>
        public int GetSecondNextIndex()
        {
            if (CurrentIndex == IteratedList.Count - 2)
            {
                return 0;
            }
            else if (CurrentIndex == IteratedList.Count - 1)
            {
                return 1;
            }
            {
            return CurrentIndex + 2;
            }
        }

        public int GetPrevIndex()
        {
            // Wraps before the first element. With Count 4 and the cursor at 0 this gives 3.
            if (CurrentIndex <= 0)
            {
                return IteratedList.Count - 1;

            }
            else
            {
                return CurrentIndex - 1;
            }

        }

        /// <summary>
        /// With Count 5, a cursor at 0 gives 3, a cursor at 1 gives 4, and a cursor at 3 gives 1.
        /// </summary>
        public int GetSecondPrevIndex()
        {
            if (CurrentIndex == 0)
            {
                return IteratedList.Count-2;

            }
            if (CurrentIndex == 1)
            {
                return IteratedList.Count - 1;
            }
            else
            {
                return CurrentIndex - 2;
            }

        }
        /// <summary>
        /// Leaves PerformMode and the start object unchanged, so only the cursor and the wrap count
        /// are reset.
        /// </summary>
        public void Start()
        {
            CurrentIndex = 0;
            RoundtripCounter = 0;
        }

        /// <summary>
        /// With Count 3 and the cursor at 2, the cursor becomes 0 and RoundtripCounter goes up by
        /// one.
        /// </summary>
        public int StepNext()
        {
            CurrentIndex++;
            if (CurrentIndex >= IteratedList.Count)
            {
                CurrentIndex = 0;
                RoundtripCounter++;
            }
            return CurrentIndex;
        }

        /// <summary>
        /// With Count 3 and the cursor at 0, the cursor becomes 2 and RoundtripCounter goes down by
        /// one.
        /// </summary>
        public int StepPrev()
        {
            CurrentIndex--;
            if (CurrentIndex < 0)
            {
                CurrentIndex = IteratedList.Count - 1;
                RoundtripCounter--;
            }
            return CurrentIndex;
        }

        /// <summary>
        /// These getters index the list directly, so on an empty list, or with a cursor out of
        /// range, they throw ArgumentOutOfRangeException.
        /// </summary>
        public T GetCurrentObject ()
        {
            return IteratedList[GetCurrentIndex()];
        }
        public T GetNextObject()
        {
            return IteratedList[GetNextIndex()];
        }

        public T GetSecondNextObject()
        {
            return IteratedList[GetSecondNextIndex()];
        }

        public T GetPrevObject()
        {
            return IteratedList[GetPrevIndex()];
        }

        public T GetSecondPrevObject()
        {
            return IteratedList[GetSecondPrevIndex()];
        }

        /// <summary>
        /// StepNext wraps before returning, so after a step this is false. It is true only when the
        /// cursor was set past the end, for example by a start index.
        /// </summary>
        public Boolean IsEndOfList()
        {
            if (CurrentIndex >= IteratedList.Count)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True once forward wraps outnumber backward ones, such as after the first StepNext that
        /// passes the end.
        /// </summary>
        public Boolean IsSecondAfterEndOfList()
        {
            if (CurrentIndex >= 0 && RoundtripCounter > 0 )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests the element one step ahead. A loop can check this before stepping and stop before
        /// it comes back to the start object. In SimpleForward mode this always gives false.
        /// </summary>
        public Boolean IsEndOfIterationByNextObject()
        {
            if (PerformMode == PerformModeDefinition.FromObjectToObject)
            {
                 // Compares reference types by reference through Object, so an equal but distinct
                 // instance does not end the iteration; value types compare by value.
                 if(StartObject==(Object)GetNextObject() || (typeof(T).IsValueType && Object.Equals(StartObject, GetNextObject())))
                 {
                    return true;
                 }
            }
            return false;
        }
        /// <summary>
        /// Tests the element under the cursor, so it is already true at the start position, before
        /// any step has been made.
        /// </summary>
        public Boolean IsEndOfIterationByCurrentObject()
        {
            if (PerformMode == PerformModeDefinition.FromObjectToObject)
            {
                if (StartObject == (Object)GetCurrentObject() || (typeof(T).IsValueType && Object.Equals(StartObject, GetCurrentObject())))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
