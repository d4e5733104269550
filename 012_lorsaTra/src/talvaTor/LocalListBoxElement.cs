/*
 * Builds the display text for list box entries that wrap allocation data. Each entry shows its
 * name, adds the file name in parentheses when it differs, and can append a last-selection marker.
 * The generic subclass holds the wrapped data, rejects null, and formats from its Name and
 * FileName.
 */
using bridaVo;
using System;

namespace talvaTor
{
    abstract class LocalListBoxElement
    {
        /// <summary>
        /// Placeholder text shown for a missing name; names equal to it never get the file name
        /// suffix.
        /// </summary>
        protected static readonly string emptyName = "---";
        /// <summary>
        /// When true, the file name is never appended, only the name and any last-selection marker.
        /// </summary>
        protected bool emptyElement;

        protected bool lastSelected;

        public LocalListBoxElement(bool emptyElement = false)
        {
            this.emptyElement = emptyElement;
        }

        internal static string EmptyName
        {
            get
            {
                return emptyName;
            }
        }

        internal void SetLastSelected()
        {
            lastSelected = true;
        }


        /// <summary>
        /// Concatenating onto string.Empty turns a null file name into an empty string, and a null
        /// name becomes "---". Both then go to the string overload.
        /// </summary>
        protected string ToString(Func<string> GetName, Func<string> GetFileName)
        {
            string representationName = string.Empty;
            string fileName = string.Empty;


            representationName += GetName() ?? emptyName;
            fileName += GetFileName();
            return ToString(representationName, fileName);
        }

        /// <summary>
        /// Example: name "A" and file "B" give "A (B)", and with lastSelected set they give "A (B)
        /// &lt;&lt;Letzte Auswahl&gt;&gt;". Name and file both "A" give just "A". An empty element
        /// named "A" with file "B" also gives just "A".
        /// </summary>
        protected string ToString(string representationName, string fileName)
        {
            if (!emptyElement)
            {
                if (representationName.CompareTo(fileName) != 0)
                {
                    if (representationName != emptyName)
                    {
                        representationName += " (" + fileName + ")";
                    }
                }
            }

            if (lastSelected)
            {
                representationName += " <<Letzte Auswahl>>";
            }

            return representationName;
        }
    }

    abstract class LocalListBoxElement<T> : LocalListBoxElement where T : class, IAllocationData
    {
        private T allocationData;

        public T AllocationData
        {
            get
            {
                return allocationData;
            }
        }

        public LocalListBoxElement(T allocationData, bool emptyAllocationData = false) : base(emptyAllocationData)
        {
            // A null allocationData throws ArgumentNullException at construction, so ToString can
            // read Name and FileName without a null check.
            this.allocationData = allocationData ?? throw new ArgumentNullException("allocationData");
        }

        public override string ToString()
        {
            return ToString(allocationData.Name, allocationData.FileName);
        }
    }
}
