/*
 * Defines the options for another kind of position-flag label, plus a transfer class for bulk
 * edits. PosFlagOptionsGM stores seven DisplayOption values and serializes them in a layout that
 * depends on the version. PosFlagOptionsGMTransfer hides those properties with new setters that
 * store the value and raise a matching flag. SetChangedObjectDataTo then copies onto a target
 * PosFlagOptionsGM only the values whose flag is raised. Because the properties are hidden rather
 * than overridden, a flag rises only when the setter is called through a PosFlagOptionsGMTransfer
 * reference.
 */
using System.Windows.Forms;
using caldero;
using lorlaZa;
using System.Drawing;
using fennoNor;
using solsaBex;
using solvino;
using caltaBex;

namespace torvaRel
{
    public class PosFlagOptionsGM : PosFlagOptionsBase, SerializationInterface
    {
        /// <summary>
        /// Fields without an initializer start at the enum's zero value. Second name, position
        /// amount and calculation data start at No.
        /// </summary>
        protected DisplayOption _displayPosFlagName;
        protected DisplayOption _displayPosFlagSecondName = DisplayOption.No;
        protected DisplayOption _displayReferenceLine;
        protected DisplayOption _displayPosFlagSurface;
        protected DisplayOption _displayPosFlagArea;
        protected DisplayOption _displayPosFlagPositionAmount = DisplayOption.No;
        protected DisplayOption _displayPosFlagCalculationData = DisplayOption.No;

        public PosFlagOptionsGM()
        {

        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // Version 2 stores the reference line first and then the same six fields as version 1.
            // Reading version 1 data therefore leaves _displayReferenceLine at its current value.
            if (cb.SerializationVersion == 2)
            {
                this._displayReferenceLine = (DisplayOption)cb.AddEnum((int)_displayReferenceLine);
                this._displayPosFlagName = (DisplayOption)cb.AddEnum((int)_displayPosFlagName);
                this._displayPosFlagSecondName = (DisplayOption)cb.AddEnum((int)_displayPosFlagSecondName);
                this._displayPosFlagSurface = (DisplayOption)cb.AddEnum((int)_displayPosFlagSurface);
                this._displayPosFlagArea = (DisplayOption)cb.AddEnum((int)_displayPosFlagArea);
                this._displayPosFlagPositionAmount = (DisplayOption)cb.AddEnum((int)_displayPosFlagPositionAmount);
                this._displayPosFlagCalculationData = (DisplayOption)cb.AddEnum((int)_displayPosFlagCalculationData);
            }
            // Version 1 layout: the same order as version 2 without the reference line.
            if (cb.SerializationVersion == 1)
            {
                this._displayPosFlagName = (DisplayOption)cb.AddEnum((int)_displayPosFlagName);
                this._displayPosFlagSecondName = (DisplayOption)cb.AddEnum((int)_displayPosFlagSecondName);
                this._displayPosFlagSurface = (DisplayOption)cb.AddEnum((int)_displayPosFlagSurface);
                this._displayPosFlagArea = (DisplayOption)cb.AddEnum((int)_displayPosFlagArea);
                this._displayPosFlagPositionAmount = (DisplayOption)cb.AddEnum((int)_displayPosFlagPositionAmount);
                this._displayPosFlagCalculationData = (DisplayOption)cb.AddEnum((int)_displayPosFlagCalculationData);
            }
            // For any version other than 1 or 2, none of this class's fields are handled, but the
            // base fields still are.
            base.DefineSerializationData(cb);
        }

        public DisplayOption DisplayPosFlagName
        {
            get
            {
                return _displayPosFlagName;
            }
            set
            {
                _displayPosFlagName = value;
            }
        }

        public DisplayOption DisplayPosFlagSecondName
        {
            get
            {
                return _displayPosFlagSecondName;
            }
            set
            {
                _displayPosFlagSecondName = value;
            }
        }

        public DisplayOption DisplayReferenceLine
        {
            get
            {
                return _displayReferenceLine;
            }
            set
            {
                _displayReferenceLine = value;
            }
        }

        public DisplayOption DisplayPosFlagSurface
        {
            get
            {
                return _displayPosFlagSurface;
            }
            set
            {
                _displayPosFlagSurface = value;
            }
        }

        public DisplayOption DisplayPosFlagArea
        {
            get
            {
                return _displayPosFlagArea;
            }
            set
            {
                _displayPosFlagArea = value;
            }
        }

        public DisplayOption DisplayPosFlagPositionAmount
        {
            get
            {
                return _displayPosFlagPositionAmount;
            }
            set
            {
                _displayPosFlagPositionAmount = value;
            }
        }
        public DisplayOption DisplayPosFlagCalculationData
        {
            get
            {
                return _displayPosFlagCalculationData;
            }
            set
            {
                _displayPosFlagCalculationData = value;
            }
        }
    }
    public class PosFlagOptionsGMTransfer : PosFlagOptionsGM, IGlobelDataTransferable
    {
        /// <summary>
        /// Each flag starts false and turns true in its property's setter. None is reset, so one
        /// transfer object can be applied to many targets with the same flags.
        /// </summary>
        private bool isSetDisplayPosFlag = false;
        private bool isSetDisplayReferenceLine = false;
        private bool isSetDisplayPosFlagName = false;
        private bool isSetDisplayPosFlagSecondName = false;
        private bool isSetDisplayPosFlagSurface = false;
        private bool isSetDisplayPosFlagArea = false;
        private bool isSetDisplayPosFlagPositionAmount = false;
        private bool isSetDisplayPosFlagCalculationData = false;

        private bool isSetPosFlagColor = false;

        private bool isSetRotation = false;

        protected DisplayOption displayPosFlag;

        public PosFlagOptionsGMTransfer()
        { }

        public DisplayOption DisplayPosFlag
        {
            get
            {
                return displayPosFlag;
            }
            set
            {
                displayPosFlag = value;
                isSetDisplayPosFlag = true;
            }
        }

        public bool IsSetDisplayPosFlag
        {
            get
            {
                return isSetDisplayPosFlag;
            }
        }

        /// <summary>
        /// The new keyword hides the base property. Code holding this object as PosFlagOptionsGM
        /// calls the base setter, which leaves the flag false, so the value would not be copied.
        /// </summary>
        public new DisplayOption DisplayReferenceLine
        {
            get
            {
                return _displayReferenceLine;
            }
            set
            {
                _displayReferenceLine = value;
                isSetDisplayReferenceLine = true;
            }
        }

        public bool IsSetDisplayReferenceLine
        {
            get
            {
                return isSetDisplayReferenceLine;
            }
        }



        public new DisplayOption DisplayPosFlagName
        {
            get
            {
                return _displayPosFlagName;
            }
            set
            {
                _displayPosFlagName = value;
                isSetDisplayPosFlagName = true;
            }
        }
        public bool IsSetDisplayPosFlagName
        {
            get
            {
                return isSetDisplayPosFlagName;
            }
        }
        public new DisplayOption DisplayPosFlagSecondName
        {
            get
            {
                return _displayPosFlagSecondName;
            }
            set
            {
                _displayPosFlagSecondName = value;
                isSetDisplayPosFlagSecondName = true;
            }
        }
        public bool IsSetDisplayPosFlagSecondName
        {
            get
            {
                return isSetDisplayPosFlagSecondName;
            }
        }
        public new DisplayOption DisplayPosFlagSurface
        {
            get
            {
                return _displayPosFlagSurface;
            }
            set
            {
                _displayPosFlagSurface = value;
                isSetDisplayPosFlagSurface = true;
            }
        }
        /// <summary>
        /// Reports whether the surface option was assigned through this class's setter.
        /// </summary>
        public bool IsSeDisplayPosFlagSurface
        {
            get
            {
                return isSetDisplayPosFlagSurface;
            }
        }
        public new DisplayOption DisplayPosFlagArea
        {
            get
            {
                return _displayPosFlagArea;
            }
            set
            {
                _displayPosFlagArea = value;
                isSetDisplayPosFlagArea = true;
            }
        }
        public bool IsSeDisplayPosFlagArea
        {
            get
            {
                return isSetDisplayPosFlagArea;
            }
        }
        public new DisplayOption DisplayPosFlagPositionAmount
        {
            get
            {
                return _displayPosFlagPositionAmount;
            }
            set
            {
                _displayPosFlagPositionAmount = value;
                isSetDisplayPosFlagPositionAmount = true;
            }
        }
        public bool IsSeDisplayPosFlagPositionAmount
        {
            get
            {
                return isSetDisplayPosFlagPositionAmount;
            }
        }
        public new DisplayOption DisplayPosFlagCalculationData
        {
            get
            {
                return _displayPosFlagCalculationData;
            }
            set
            {
                _displayPosFlagCalculationData = value;
                isSetDisplayPosFlagCalculationData = true;
            }
        }
        public bool IsSeDisplayPosFlagCalculationData
        {
            get
            {
                return isSetDisplayPosFlagCalculationData;
            }
        }




        /// <summary>
        /// Also hides the inherited PosFlagColor, in the same way as the display options, so the
        /// colour is copied only if it was set through this class.
        /// </summary>
        public new Color PosFlagColor
        {
            get
            {
                return posFlagColor;
            }
            set
            {
                posFlagColor = value;
                isSetPosFlagColor = true;
            }
        }
        public bool IsSePosFlagColor
        {
            get
            {
                return isSetPosFlagColor;
            }
        }


        /// <summary>
        /// Writes the inherited rotation field and raises its own flag.
        /// </summary>
        public double PosFlagRotation
        {
            get
            {
                return this.rotation;
            }
            set
            {
                this.rotation = value;
                isSetRotation = true;
            }
        }
        public bool IsSetRotation
        {
            get
            {
                return isSetRotation;
            }
        }


        /// <summary>
        /// The target's properties are assigned through its PosFlagOptionsGM type. So even when the
        /// target is itself a PosFlagOptionsGMTransfer, its base setters run and its own flags stay
        /// unchanged.
        /// </summary>
        public void SetChangedObjectDataTo(IGlobalChangeable changeableObject)
        {
            PosFlagOptionsGM posFlagOptionsGM = changeableObject as PosFlagOptionsGM;
            // A null target, or one that is not a PosFlagOptionsGM, is left as it is.
            if (posFlagOptionsGM == null) { return; }

            // Example: if only DisplayPosFlagArea was assigned, say to No, the target's area
            // becomes No and its other six options keep their values.
            if (isSetDisplayPosFlagName)
            {
                posFlagOptionsGM.DisplayPosFlagName = this.DisplayPosFlagName;
            }
            if (isSetDisplayPosFlagSecondName)
            {
                posFlagOptionsGM.DisplayPosFlagSecondName = this.DisplayPosFlagSecondName;
            }
            if (isSetDisplayPosFlagSurface)
            {
                posFlagOptionsGM.DisplayPosFlagSurface = this.DisplayPosFlagSurface;
            }
            if (isSetDisplayPosFlagArea)
            {
                posFlagOptionsGM.DisplayPosFlagArea = this.DisplayPosFlagArea;
            }
            if (isSetDisplayPosFlagPositionAmount)
            {
                posFlagOptionsGM.DisplayPosFlagPositionAmount = this.DisplayPosFlagPositionAmount;
            }
            if (isSetDisplayPosFlagCalculationData)
            {
                posFlagOptionsGM.DisplayPosFlagCalculationData = this.DisplayPosFlagCalculationData;
            }

            // Handled after the six label options, but each step writes a different field, so the
            // order has no effect on the result.
            if (isSetDisplayReferenceLine)
            {
                posFlagOptionsGM.DisplayReferenceLine = this.DisplayReferenceLine;
            }

            // Colour is handled apart from the display options; no rotation
            // value is passed on here.
            if (isSetPosFlagColor)
            {
                posFlagOptionsGM.PosFlagColor = this.PosFlagColor;
            }
        }
    }
}
