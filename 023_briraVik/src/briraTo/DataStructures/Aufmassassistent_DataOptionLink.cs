/*
 * Links a per-sheet data option, a page and a per-sheet graphic option, plus a further link
 * object, and serializes all four as nullable objects. The lock state is read from the page alone:
 * the link counts as locked when its page is locked and as available when it has no page.
 * lockDataSet locks the page and both options together, but only when the page is available.
 */
using briraTo.Interfaces;
using caldero;

namespace briraTo.DataStructures
{
    public class Aufmassassistent_DataOptionLink : SerializationInterface, garvotor_interface_aufmassassistent_ReadOnlyCopy
    {
        Aufmassassistent_DataOptionBySheet option = null;
        Aufmassassistent_Blatt page = null;
        Aufmassassistent_graphicOptionBySheet graphicOption = null;
        Aufmassassistent_DataOptionLink lockedCopy = null;

        public Aufmassassistent_DataOptionLink()
        {

        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                // Each member may be null; the value AddObjectNullable returns is written back
                // into the field.
                option = cb.AddObjectNullable(this.option);
                page = cb.AddObjectNullable(this.page);
                graphicOption = cb.AddObjectNullable(this.graphicOption);
                lockedCopy = cb.AddObjectNullable(this.lockedCopy);
            }
        }

        internal Aufmassassistent_DataOptionBySheet Option
        {
            get
            {
                return option;
            }
            set
            {
                option = value;
            }
        }
        internal Aufmassassistent_Blatt Page
        {
            get
            {
                return this.page;
            }
            set
            {
                this.page = value;
            }
        }
        internal Aufmassassistent_graphicOptionBySheet GraphicOption
        {
            get
            {
                return this.graphicOption;
            }
            set
            {
                this.graphicOption = value;
            }
        }
        internal bool LockedDataOption
        {
            get
            {
                // Without a page the link is never reported as locked.
                if (this.page != null)
                {
                    return page.ObjectStatus == Aufmassassistent_DataObjectStatus.datei_gesperrt;
                }
                return false;
            }
        }
        public Aufmassassistent_DataObjectStatus ObjectStatus
        {
            get
            {
                if (this.page != null)
                {
                    return this.page.ObjectStatus;
                }
                // A missing page is treated as available.
                return Aufmassassistent_DataObjectStatus.datei_verfuegbar;
            }
        }

        /// <summary>
        /// Returns false when the status is not available and leaves all three objects unchanged.
        /// Otherwise page, option and graphicOption must all be set, since Lock is called on each
        /// of them without a null check.
        /// </summary>
        internal bool lockDataSet()
        {
            if (this.ObjectStatus != Aufmassassistent_DataObjectStatus.datei_verfuegbar)
            {
                return false;
            }

            page.Lock();
            option.Lock();
            graphicOption.Lock();
            return true;
        }

        public object IF_GetReadyOnlyCopy()
        {
            // Clones the whole link, including whichever of the four members are set.
            return SerializationTool.DeepClone(this);
        }
    }
}
