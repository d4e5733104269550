/*
 * Filters that mark points in every point cloud of a project by writing a per-point filter index.
 * FilterBase holds the project, a name, a description and a list of sub-filters that link back to
 * their parent; subclasses override PerformFilter to do the work. The project must be assigned
 * through the Project property before PerformFilter runs, because the overrides read its point
 * clouds. The intensity and RGB range filters process clouds one at a time and the boxes of each
 * cloud in parallel. They set a point's index to 1 when it is inside the range and to 0 when it is
 * outside, writing only on change, and flush each cloud once its boxes are done.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using valtenia.VectorGeometry;
using renreTra.MemoryFile;

namespace renreTra.DataStructures.Filter
{
    public class FilterBase
    {
        FilterStates _filterStates;
        protected CloudProject _project;
        /// <summary>
        /// Set only by AddSubFilter on the child, so a filter built alone has no parent.
        /// </summary>
        FilterBase _parentFilter;
        string _name = String.Empty;
        string _description = String.Empty;
        List<FilterBase> _subFilters = new List<FilterBase>();

        public FilterBase()
        {
        }

        /// <summary>
        /// Write-only; FilterManagement.PerformFilter assigns the application's current project
        /// here just before running the filter.
        /// </summary>
        public CloudProject Project 
        {
            set
            {
                _project = value;
            }
        }

        /// <summary>
        /// Adds the filter and points it back to this one as parent. Adding the same filter twice
        /// lists it twice. Adding it to a second parent replaces its parent link but leaves it in
        /// the first parent's list.
        /// </summary>
        public void AddSubFilter(FilterBase subfilter)
        {
            _subFilters.Add(subfilter);
            subfilter._parentFilter = this;
        }

        /// <summary>
        /// The base implementation does nothing, so a plain FilterBase or a sub-filter container
        /// changes no points.
        /// </summary>
        public virtual void PerformFilter()
        {
        }

        /// <summary>
        /// Every member except HasError is a distinct single bit, so members can be combined with
        /// |. HasError is 0, which is the same value as a combination with no bits set.
        /// </summary>
        [Flags]
        enum FilterStates
        {
            HasError                = 0x0000, 
            FilterOnCloudCount      = 0x0001,
            FilterOnBoxCount        = 0x0002,
            FilterOnPrincParts      = 0x0004,
            FilterOnPointIndex      = 0x0008,

            FilterOnLayers          = 0x0010,
            FilterOnIntensity       = 0x0020,
            FilterOnClassification  = 0x0040,
            FilterOnRGB             = 0x0080,

            FilterOnLine            = 0x0100,
            FilterOnCircle          = 0x0200,
            FilterOnPolygon         = 0x0400,
            FilterOnBox             = 0x0800,
            FilterOnIntexction      = 0x1000,
            FilterOnDifference      = 0x2000,
            FilterOnXYZMaxMin       = 0x4000,
        }
    }


    public class Filter_CloudPointBase : FilterBase
    {
        /// <summary>
        /// Stays null until SetSaveFilteredPoints creates it.
        /// </summary>
        FilteredPointsContainer _filteredPoints;
        
        public Filter_CloudPointBase()
        {
        }

        /// <summary>
        /// Repeated calls keep the existing container and its contents instead of replacing it.
        /// </summary>
        public void SetSaveFilteredPoints()
        {
            if (this._filteredPoints == null)
            {
                _filteredPoints = new FilteredPointsContainer();
            }
        }
    }

    public class FilteredPointsContainer
    {
        /// <summary>
        /// Public and starts empty; entries are added from outside this class.
        /// </summary>
        public List<FilteredPointsByCloud> FilteredPointClouds = new List<FilteredPointsByCloud>();

        public FilteredPointsContainer()
        {
        }
    }

    public class FilteredPointsByCloud
    {
        public int PointCloudID;
        public ISinglePointCloud PointCloud;
        /// <summary>
        /// Holds point positions as long values in the cloud's file; starts empty.
        /// </summary>
        public List<long> PointsByFilePosition = new List<long>();

        public FilteredPointsByCloud()
        {
        }
    }

    /// <summary>
    /// Keeps points whose intensity lies within an inclusive integer range.
    /// </summary>
    public class Filter_CloudPoint_IntensityRange : Filter_CloudPointBase
    {
        int _min;
        int _max;
       
        /// <summary>
        /// The bounds are not checked against each other. With min 50 and max 10, no intensity
        /// passes both tests, so every positive filter index is reset to 0.
        /// </summary>
        public Filter_CloudPoint_IntensityRange(int min, int max)
        {
            this._min = min;
            this._max = max;
        }

        public override void PerformFilter()
        {
            // Clouds are handled one after another; only the boxes within one cloud run in
            // parallel.
            foreach (ISinglePointCloud cloud in _project.PointClouds)
            {
                // The header is cast to FileHeader, which throws InvalidCastException for any
                // other header type. Each parallel body creates its own iterator, so no iterator
                // is shared between threads.
                Parallel.ForEach(((FileHeader)cloud.InternalCloudHeader).GetInternalCloudBoxList(),
                                 delegate (ICloudBox cloudbox,
                                           ParallelLoopState loopstate)
                                 {
                                     IteratorCloudPointBase iter = cloudbox.CreateCloudPointIterator();
                                     while (!iter.IsEndOfIteration())
                                     {
                                         // Both bounds are inclusive. With min 10 and max 20,
                                         // intensities 10 and 20 pass, while 9 and 21 fail.
                                         if (iter.Intensity >= _min &&
                                             iter.Intensity <= _max)
                                         {
                                             // Writes only when the value changes, which saves
                                             // file writes. An in-range point that already has a
                                             // positive index, such as 2, keeps that value rather
                                             // than being set to 1.
                                             if (iter.FilterIndex == 0)
                                             {
                                                 iter.FilterIndex = 1;
                                                 iter.WriteFilterIndex();
                                             }
                                         }
                                         else
                                         {
                                             // Any positive index on an out-of-range point is
                                             // cleared, whatever other value it held.
                                             if (iter.FilterIndex > 0)
                                             {
                                                 iter.FilterIndex = 0;
                                                 iter.WriteFilterIndex();
                                             }
                                         }
                                         // Without this step the loop would never reach the end of
                                         // the box.
                                         iter.StepNext();
                                     }
                                 });
                // Parallel.ForEach returns only after every box has finished, so the flush covers
                // all writes made for this cloud.
                cloud.Flush();
            }
        }
    }

    /// <summary>
    /// Keeps points whose red, green or blue channel, or a weighted brightness, lies within an
    /// inclusive range.
    /// </summary>
    public class Filter_CloudPoint_RGBRange : Filter_CloudPointBase
    {
        /// <summary>
        /// R, G and B test a single channel; L tests the weighted sum computed in PerformFilter.
        /// </summary>
        public enum RGBTypeDef 
        { 
            R,
            G,
            B,
            L,
        }

        int _min;
        int _max;
        /// <summary>
        /// The constructor always overwrites this default.
        /// </summary>
        RGBTypeDef _rgbType = RGBTypeDef.L;
       
        public Filter_CloudPoint_RGBRange(int min, int max, RGBTypeDef type)
        {
            this._min = min;
            this._max = max;
            this._rgbType = type;
        }

        public override void PerformFilter()
        {
            foreach (ISinglePointCloud cloud in _project.PointClouds)
            {
                Parallel.ForEach(((FileHeader)cloud.InternalCloudHeader).GetInternalCloudBoxList(),
                                 delegate (ICloudBox cloudbox,
                                           ParallelLoopState loopstate)
                                 {
                                     IteratorCloudPointBase iter = cloudbox.CreateCloudPointIterator();
                                     while (!iter.IsEndOfIteration())
                                     {
                                         bool isInRange = false;
                                         if (_rgbType == RGBTypeDef.L)
                                         {
                                             // The test uses the original colors, not the display
                                             // colors. For example, R 200, G 100 and B 50 give 60
                                             // + 59 + 5.5 = 124.5.
                                             double l = 0.300 * iter.OriginalColorR +
                                                        0.590 * iter.OriginalColorG +
                                                        0.110 * iter.OriginalColorB;
                                             // The double is compared with the integer bounds. The
                                             // 124.5 above fails a range of 100 to 124 but passes
                                             // a range of 100 to 125.
                                             if (l >= _min &&
                                                 l <= _max)
                                             {
                                                 isInRange = true;
                                             }
                                         }
                                         else if (_rgbType == RGBTypeDef.R)
                                         {
                                             // Integer comparison on the byte channel, inclusive
                                             // at both ends.
                                             if (iter.OriginalColorR >= _min &&
                                                 iter.OriginalColorR <= _max)
                                             {
                                                 isInRange = true;
                                             }
                                         }
                                         else if (_rgbType == RGBTypeDef.G)
                                         {
                                             if (iter.OriginalColorG >= _min &&
                                                 iter.OriginalColorG <= _max)
                                             {
                                                 isInRange = true;
                                             }
                                         }
                                         else if (_rgbType == RGBTypeDef.B)
                                         {
                                             if (iter.OriginalColorB >= _min &&
                                                 iter.OriginalColorB <= _max)
                                             {
                                                 isInRange = true;
                                             }
                                         }
                                         else
                                         {
                                             // Reached only by an RGBTypeDef value outside the
                                             // four named ones. The assert fires only in debug
                                             // builds; otherwise such a point falls through as out
                                             // of range and its index is cleared.
                                             System.Diagnostics.Debug.Assert(false);
                                         }

                                         // Uses the same write-on-change rule as the intensity
                                         // filter: 0 becomes 1 inside the range, and any positive
                                         // value becomes 0 outside it.
                                         if (isInRange)
                                         {
                                             if (iter.FilterIndex == 0)
                                             {
                                                 iter.FilterIndex = 1;
                                                 iter.WriteFilterIndex();
                                             }
                                         }
                                         else
                                         {
                                             if (iter.FilterIndex > 0)
                                             {
                                                 iter.FilterIndex = 0;
                                                 iter.WriteFilterIndex();
                                             }
                                         }
                                         // Advances to the next point; the loop depends on this to
                                         // end.
                                         int readbyte = iter.StepNext();
                                     }
                                 });
                // Flushes the filter indices written for this cloud once all its boxes are done.
                cloud.Flush();
            }
        }
    }
}
