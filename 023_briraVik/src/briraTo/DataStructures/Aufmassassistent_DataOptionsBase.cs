/*
 * Two parallel base classes, one for data options and one for graphic options, carry an
 * availability status and hand out copies of themselves. The status starts as datei_verfuegbar and
 * is serialized as an int under version 1. It switches to datei_gesperrt through Lock, which any
 * code in the assembly can call, while UnLock is reachable only from subclasses.
 * IF_GetReadyOnlyCopy returns a copy produced by caldero.SerializationTool.DeepClone, typed as
 * Object.
 */
using briraTo.Interfaces;
using caldero;
using System;

namespace briraTo.DataStructures
{
    public class Aufmassassistent_DataOptionsBase : SerializationInterface, garvotor_interface_aufmassassistent_ReadOnlyCopy
    {
        private Aufmassassistent_DataObjectStatus objectStatus = Aufmassassistent_DataObjectStatus.datei_verfuegbar;

        public Aufmassassistent_DataOptionsBase()
        {
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // The status is exchanged as its int value and cast back, so renumbering the
                // members of Aufmassassistent_DataObjectStatus would change what stored values
                // mean.
                this.objectStatus = (Aufmassassistent_DataObjectStatus)cb.AddEnum((int)this.objectStatus);
            }
        }

        public Aufmassassistent_DataObjectStatus ObjectStatus
        {
            get => this.objectStatus;
            set => this.objectStatus = value;
        }

        //---------------------------------------------------------------------------------------------------
        #region "ReadOnlyCopy"
        public Object IF_GetReadyOnlyCopy()
        {
            // The copy is returned as Object, so callers have to cast it back to the options type.
            return this.createCopy(this);
        }

        /// <summary>
        /// Internal, so code in the same assembly can lock an instance. Unlocking goes through the
        /// protected UnLock and is left to subclasses.
        /// </summary>
        internal void Lock()
        {
            this.lockDataOptionBySheet();
        }

        protected void lockDataOptionBySheet()
        {
            this.objectStatus = Aufmassassistent_DataObjectStatus.datei_gesperrt;
        }

        protected void UnLock()
        {
            this.unLockDataOptionBySheete();
        }

        protected void unLockDataOptionBySheete()
        {
            this.objectStatus = Aufmassassistent_DataObjectStatus.datei_verfuegbar;
        }

        /// <summary>
        /// Takes the instance as a parameter, but the only caller passes this.
        /// </summary>
        protected Aufmassassistent_DataOptionsBase createCopy(Aufmassassistent_DataOptionsBase dataOptionBySheet)
        {
            return caldero.SerializationTool.DeepClone(dataOptionBySheet);
        }
        #endregion
        //---------------------------------------------------------------------------------------------------
    }

    public class Aufmassassistent_GraphicOptionsBase : SerializationInterface, garvotor_interface_aufmassassistent_ReadOnlyCopy
    {
        private Aufmassassistent_DataObjectStatus objectStatus = Aufmassassistent_DataObjectStatus.datei_verfuegbar;

        public Aufmassassistent_GraphicOptionsBase()
        {
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // Uses the same int round-trip as the data options class.
                this.objectStatus = (Aufmassassistent_DataObjectStatus)cb.AddEnum((int)this.objectStatus);
            }
        }

        public Aufmassassistent_DataObjectStatus ObjectStatus
        {
            get => this.objectStatus;
            set => this.objectStatus = value;
        }

        //---------------------------------------------------------------------------------------------------
        #region "ReadOnlyCopy"
        public Object IF_GetReadyOnlyCopy()
        {
            return this.createCopy(this);
        }

        /// <summary>
        /// Mirrors the data options class: an internal lock and a protected unlock, both of which
        /// only rewrite objectStatus.
        /// </summary>
        internal void Lock()
        {
            this.lockGraphicOptionBySheet();
        }

        protected void lockGraphicOptionBySheet()
        {
            this.objectStatus = Aufmassassistent_DataObjectStatus.datei_gesperrt;
        }

        protected void UnLock()
        {
            this.unLockGraphicOptionBySheet();
        }

        protected void unLockGraphicOptionBySheet()
        {
            this.objectStatus = Aufmassassistent_DataObjectStatus.datei_verfuegbar;
        }

        protected Aufmassassistent_GraphicOptionsBase createCopy(Aufmassassistent_GraphicOptionsBase aufmassassistent_Blatt)
        {
            return caldero.SerializationTool.DeepClone(aufmassassistent_Blatt);
        }
        #endregion
        //---------------------------------------------------------------------------------------------------
    }
}
