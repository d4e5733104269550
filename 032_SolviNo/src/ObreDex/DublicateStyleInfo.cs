/*
 * Holds tallies for a style import: one duplicate count and one import count for each of four
 * kinds (point, line, surface and material), plus a list of strings. The class does no counting
 * itself. Every value starts at zero or empty and changes only through the property setters. The
 * code running the import therefore owns the arithmetic and reads the totals back afterwards.
 */
using System.Collections.Generic;

namespace ObreDex {
    public class DublicateStyleInfo {
        /// <summary>
        /// Duplicate counters, one per kind; each pairs with the Import counter of the same kind
        /// below.
        /// </summary>
        private int pointStyleDublicateCount = 0;
        private int lineStyleDublicateCount = 0;
        private int surfaceSystleDublicateCount = 0;
        private int materialDublicateCount = 0;

        private int pointStyleImportCount = 0;
        private int lineStyleImportCount = 0;
        private int surfaceSystleImportCount = 0;
        private int materialImportCount = 0;

        /// <summary>
        /// Starts as an empty list rather than null, but the setter can replace it with any list,
        /// null included, so readers cannot assume it is still this instance.
        /// </summary>
        private List<string> dublicateList = new List<string>();

        public DublicateStyleInfo()
        {
        }

        public List<string> DublicateList
        {
            get { return dublicateList; }
            set { dublicateList = value; }
        }

        public int PointStyleDublicateCount
        {
            get { return pointStyleDublicateCount; }
            set { pointStyleDublicateCount = value; }
        }

        public int LineStyleDublicateCount
        {
            get { return lineStyleDublicateCount; }
            set { lineStyleDublicateCount = value; }
        }

        public int SurfaceSystleDublicateCount
        {
            get { return surfaceSystleDublicateCount; }
            set { surfaceSystleDublicateCount = value; }
        }

        public int MaterialDublicateCount
        {
            get { return materialDublicateCount; }
            set { materialDublicateCount = value; }
        }

        public int PointStyleImportCount
        {
            get { return pointStyleImportCount; }
            set { pointStyleImportCount = value; }
        }

        public int LineStyleImportCount
        {
            get { return lineStyleImportCount; }
            set { lineStyleImportCount = value; }
        }

        public int SurfaceSystleImportCount
        {
            get { return surfaceSystleImportCount; }
            set { surfaceSystleImportCount = value; }
        }

        public int MaterialImportCount
        {
            get { return materialImportCount; }
            set { materialImportCount = value; }
        }
    }
}
