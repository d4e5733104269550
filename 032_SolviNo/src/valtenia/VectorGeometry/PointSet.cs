using System;
using System.Collections.Generic;
using System.Linq;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// List of points, e.g. the input of a triangulation or a hull.
    /// </summary>
    [Serializable]
    public class PointSet : List<Point>
    {
        private static readonly Random _random = new Random();

        public PointSet() { }

        public PointSet(IEnumerable<Point> points)
            : base(points)
        {
        }

        /// <summary>
        /// Appends the point and returns its index.
        /// </summary>
        public new int Add(Point point)
        {
            base.Add(point);
            return Count - 1;
        }

        public List<Point> ToList()
        {
            return new List<Point>(this);
        }

        /// <summary>
        /// Mean of the points.
        /// </summary>
        public Point Center
        {
            get
            {
                if (Count == 0)
                {
                    return new Point(0.0, 0.0, 0.0);
                }
                return new Point(this.Average(p => p.X), this.Average(p => p.Y), this.Average(p => p.Z));
            }
        }

        /// <summary>
        /// Set with copies of the points.
        /// </summary>
        public PointSet DeepCopy()
        {
            return new PointSet(this.Select(p => p.DeepCopy()));
        }

        /// <summary>
        /// Puts the points in random order (Fisher-Yates).
        /// </summary>
        public void RandomPermute()
        {
            lock (_random)
            {
                for (int i = Count - 1; i > 0; i--)
                {
                    int j = _random.Next(i + 1);
                    Point hp = this[i];
                    this[i] = this[j];
                    this[j] = hp;
                }
            }
        }

        /// <summary>
        /// Points taken out as doubles of KeptPoint.
        /// </summary>
        public class DeletedPointGroup
        {
            public DeletedPointGroup(Point keptPoint)
            {
                KeptPoint = keptPoint;
                RemovedPointList = new List<Point>();
            }

            public Point KeptPoint { get; private set; }
            public List<Point> RemovedPointList { get; private set; }
        }

        /// <summary>
        /// Removes every point that has the same X and Y as an earlier one (Global.AlmostEquals); the
        /// first stays.
        /// </summary>
        public void RemoveMultiplePoints2d()
        {
            RemoveMultiplePoints(false);
        }

        /// <summary>
        /// Removes every point that has the same X, Y and Z as an earlier one (Global.AlmostEquals);
        /// the first stays.
        /// </summary>
        public void RemoveMultiplePoints3d()
        {
            RemoveMultiplePoints(true);
        }

        /// <summary>
        /// As RemoveMultiplePoints2d, and tells for each kept point which points were taken out.
        /// </summary>
        public List<DeletedPointGroup> RemoveMultiplePoints2dAndReturnDeletedPointGroups()
        {
            return RemoveMultiplePoints(false);
        }

        private List<DeletedPointGroup> RemoveMultiplePoints(bool compareZ)
        {
            List<DeletedPointGroup> groups = new List<DeletedPointGroup>();
            if (Count < 2)
            {
                return groups;
            }
            // Sorted by X, so only neighbours within the tolerance in X need to be compared.
            int[] order = Enumerable.Range(0, Count).OrderBy(i => this[i].X).ToArray();
            bool[] removed = new bool[Count];
            Dictionary<int, DeletedPointGroup> groupOfKept = new Dictionary<int, DeletedPointGroup>();
            for (int a = 0; a < order.Length; a++)
            {
                int i = order[a];
                if (removed[i])
                {
                    continue;
                }
                for (int b = a + 1; b < order.Length; b++)
                {
                    int j = order[b];
                    if (!Global.AlmostEquals(this[i].X, this[j].X) && this[j].X > this[i].X)
                    {
                        break;
                    }
                    if (removed[j] || !Global.AlmostEquals(this[i].Y, this[j].Y) || !Global.AlmostEquals(this[i].X, this[j].X))
                    {
                        continue;
                    }
                    if (compareZ && !Global.AlmostEquals(this[i].Z, this[j].Z))
                    {
                        continue;
                    }
                    int kept = Math.Min(i, j);
                    int taken = Math.Max(i, j);
                    if (removed[kept])
                    {
                        continue;
                    }
                    removed[taken] = true;
                    DeletedPointGroup group;
                    if (!groupOfKept.TryGetValue(kept, out group))
                    {
                        group = new DeletedPointGroup(this[kept]);
                        groupOfKept.Add(kept, group);
                        groups.Add(group);
                    }
                    group.RemovedPointList.Add(this[taken]);
                    if (taken == i)
                    {
                        break;
                    }
                }
            }
            List<Point> remaining = new List<Point>();
            for (int i = 0; i < Count; i++)
            {
                if (!removed[i])
                {
                    remaining.Add(this[i]);
                }
            }
            Clear();
            AddRange(remaining);
            return groups;
        }
    }
}
