/*
 * Represents one page with a name, a page number and a status that starts as available and can be
 * switched to locked. The three fields are written and read through the serialization callback,
 * and IF_GetReadyOnlyCopy hands out a result of SerializationTool.DeepClone instead of the
 * instance itself.
 */
using briraTo.Interfaces;
using caldero;
using System;


namespace briraTo.DataStructures
{
    public class Aufmassassistent_Blatt : SerializationInterface, garvotor_interface_aufmassassistent_ReadOnlyCopy
    {
        private int pageNumber;
        private String name = String.Empty;
        private Aufmassassistent_DataObjectStatus objectStatus = Aufmassassistent_DataObjectStatus.datei_verfuegbar;

        public Aufmassassistent_Blatt()
        {
        }

        public Aufmassassistent_Blatt(string name, int pageNumber)
        {
            this.Name = name;
            this.pageNumber = pageNumber;
        }

        internal string Name
        {
            get => name; set => name = value;
        }
        internal string NameComplete
        {
            get
            {
                // Joins name and page number without a separator; for example, name "Blatt" with
                // page 3 gives "Blatt3".
                return name + this.pageNumber;
            }
        }

        public Aufmassassistent_DataObjectStatus ObjectStatus
        {
            get => this.objectStatus; set
            {
                this.objectStatus = value;
            }
        }

        public int PageNumber { get => pageNumber; set => pageNumber = value; }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref this.name);
                // The status is passed as its integer value, and the value AddEnum returns is cast
                // back and stored.
                this.objectStatus = (Aufmassassistent_DataObjectStatus)cb.AddEnum((int)objectStatus);
                cb.AddInt(ref this.pageNumber);
            }
        }

        /// <summary>
        /// Only locking can be reached from outside the class; the unlock path is private.
        /// </summary>
        internal void Lock()
        {
            lockPage();
        }

        internal void lockPage()
        {
            this.objectStatus = Aufmassassistent_DataObjectStatus.datei_gesperrt;
        }
        private void UnLock()
        {
            unLockPage();
        }

        private void unLockPage()
        {
            this.objectStatus = Aufmassassistent_DataObjectStatus.datei_verfuegbar;
        }

        private Aufmassassistent_Blatt createCopy(Aufmassassistent_Blatt aufmassassistent_Blatt)
        {
            return SerializationTool.DeepClone(aufmassassistent_Blatt);
        }

        public object IF_GetReadyOnlyCopy()
        {
            return createCopy(this);
        }
    }
}
