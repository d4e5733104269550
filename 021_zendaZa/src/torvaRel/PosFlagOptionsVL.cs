/*
 * Holds the display options for one kind of position-flag label. These are a text size, visibility
 * states for name, outer diameter, material and background, a length-label mode and a free
 * comment, each exposed as a plain get/set property. DefineSerializationData passes every field
 * through the same callback in a fixed order, and the returned or ref-updated value replaces the
 * field. That order therefore defines the stored layout, and the base class's fields follow them.
 */
using System.Windows.Forms;
using caldero;
using lorlaZa;
using fennoNor;

namespace torvaRel
{
    public class PosFlagOptionsVL : PosFlagOptionsBase, SerializationInterface
    {
        /// <summary>
        /// Default text size, kept until a caller or loaded data replaces it.
        /// </summary>
        protected double _textsize = 0.25;
        /// <summary>
        /// The VisibleState fields without an initializer start at the enum's zero value.
        /// </summary>
        protected VisibleState _displayPosFlagName;
        /// <summary>
        /// Unlike the other options, the length label starts at TwoDimensional rather than the
        /// enum's zero value.
        /// </summary>
        protected LengthLabelState _displayPosFlagLength = LengthLabelState.TwoDimensional;
        protected VisibleState _displayPosFlagOuterDiameter;
        protected VisibleState _displayPosFlagMaterial;

        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        protected string _freeComment = string.Empty;
        protected VisibleState _displayPosFlagBackground = VisibleState.Disable;

        public PosFlagOptionsVL()
        {

        }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Only version 1 exists here, and no field depends on SerializationVersion, so all
            // seven fields are handled whatever version the callback reports.
            cb.HandleVersion(1);

            cb.AddDouble(ref this._textsize);
            // Each enum goes through the callback as an int, and the returned int is cast back and
            // stored.
            this._displayPosFlagName = (VisibleState)cb.AddEnum((int)this._displayPosFlagName);
            this._displayPosFlagLength = (LengthLabelState)cb.AddEnum((int)this._displayPosFlagLength);
            this._displayPosFlagOuterDiameter = (VisibleState)cb.AddEnum((int)this._displayPosFlagOuterDiameter);
            this._displayPosFlagMaterial = (VisibleState)cb.AddEnum((int)this._displayPosFlagMaterial);

            // The comment and background come after the four display fields; moving any of these
            // lines shifts every later field in stored data.
            cb.AddString(ref this._freeComment);
            this._displayPosFlagBackground = (VisibleState)cb.AddEnum((int)this._displayPosFlagBackground);

            // The base class fields are handled last, after all of this class's own fields.
            base.DefineSerializationData(cb);
        }

        public double Textsize
        {
            get
            {
                return _textsize;
            }
            set
            {
                // No range check is made; any double, including zero or negative, is stored as
                // given.
                _textsize = value;
            }
        }

        public VisibleState DisplayPosFlagName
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

        public LengthLabelState DisplayPosFlagLength
        {
            get
            {
                return _displayPosFlagLength;
            }
            set
            {
                _displayPosFlagLength = value;
            }
        }

        public VisibleState DisplayPosFlagOuterDiameter
        {
            get
            {
                return _displayPosFlagOuterDiameter;
            }
            set
            {
                _displayPosFlagOuterDiameter = value;
            }
        }
        
        public VisibleState DisplayPosFlagMaterial
        {
            get
            {
                return _displayPosFlagMaterial;
            }
            set
            {
                _displayPosFlagMaterial = value;
            }
        }
        
        public string FreeComment
        {
            get
            {
                return _freeComment;
            }
            set
            {
                _freeComment = value;
            }
        }
        
        public VisibleState DisplayPosFlagBackground
        {
            get
            {
                return _displayPosFlagBackground;
            }
            set
            {
                _displayPosFlagBackground = value;
            }
        }        
    }
}
