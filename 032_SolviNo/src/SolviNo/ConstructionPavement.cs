/*
 * Describes a pavement material with a building class and a grain size held as plain enum fields.
 * Bitumen content, specific weight, a tar flag, a colour and a binding agent are each kept in a
 * property object created in the constructor. The public properties read and write through those
 * objects, so the same instances are what DefineSerializationData hands to the callback and what
 * GetAllProperties clones. Serialization processes the own values first and then the base, while
 * the property list starts with the base entries and appends the own ones in the serialization
 * order.
 */
using selneVo;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace solvino
{
    public class ConstructionPavement : ConstructionMaterialBase, SerializationInterface
    {
        #region Construction / Destruction
        /// <summary>
        /// No base constructor is named, so the parameterless base constructor runs implicitly
        /// first. Numbers start at 0, texts as empty strings and the tar flag as false.
        /// </summary>
        public ConstructionPavement()
        {
            _bitumenContent = new PropertyDouble(TorlaVia.Properties.BaustoffBitumengehalt, 0, "", true, true);
            _specificWeight = new PropertyDouble(TorlaVia.Properties.BaustoffSpezifischesGewicht, 0, "", true, true);
            _color = new PropertyString(TorlaVia.Properties.Farbe, "", "", true, true);
            _bindingAgent = new PropertyString(TorlaVia.Properties.BaustoffBindemittel, "", "", true, true);
            _isTar = new PropertyBoolean(TorlaVia.Properties.BaustoffTeerhaltig, false, "", true, true);
        }
        #endregion Construction / Destruction
        #region Properties
        /// <summary>
        /// Initialised inline, so the default is already in place before the constructor body runs.
        /// </summary>
        BuildingClasses _buildingClass = BuildingClasses.unbekannt;
        [DisplayName("Bauklasse")]
        [Browsable(true)]
        public BuildingClasses BuildingClass
        {
            get
            {
                return _buildingClass;
            }
            set
            {
                _buildingClass = value;
            }
        }
        GrainSizes _grainSize = GrainSizes.undefined;
        [DisplayName("Korngröße [mm]")]
        [Browsable(true)]
        public GrainSizes GrainSize
        {
            get
            {
                return _grainSize;
            }
            set
            {
                _grainSize = value;
            }
        }
        private readonly PropertyDouble _bitumenContent;
        [DisplayName("Bitumengehalt [%]")]
        [Browsable(true)]
        public double BitumenContent
        {
            get { return (double)_bitumenContent.GetValue(); }
            set { _bitumenContent.SetValue(value); }
        }
        private readonly PropertyDouble _specificWeight;
        [DisplayName("Spez. Gewicht")]
        [Browsable(true)]
        public double SpecificWeight
        {
            get { return (double)_specificWeight.GetValue(); }
            set { _specificWeight.SetValue(value); }
        }
        readonly PropertyBoolean _isTar;
        [DisplayName("Teerhaltig")]
        [Browsable(true)]
        public bool IsTar
        {
            // Unboxes the stored object, which only works while it is a boxed bool.
            get { return (bool)_isTar.GetValue(); }
            set { _isTar.SetValue(value); }
        }
        readonly PropertyString _color;
        [DisplayName("Farbe")]
        [Browsable(true)]
        public string ColorDef
        {
            get
            {
                // Colour and binding agent are read via GetValueString() rather than by casting
                // GetValue().
                return this._color.GetValueString();
            }
            set
            {
                this._color.SetValue(value);
            }
        }
        readonly PropertyString _bindingAgent;
        [DisplayName("Bindemittel")]
        [Browsable(true)]
        public string BindingAgent
        {
            get
            {
                return this._bindingAgent.GetValueString();
            }
            set
            {
                this._bindingAgent.SetValue(value);
            }
        }
        #endregion Properties
        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Enums pass through AddEnum as ints and the returned int replaces the field; the
            // property objects are passed whole instead.
            _buildingClass = (BuildingClasses)cb.AddEnum((int)_buildingClass);
            _grainSize = (GrainSizes)cb.AddEnum((int)_grainSize);
            cb.AddObject(_bitumenContent);
            cb.AddObject(_isTar);
            cb.AddObject(_specificWeight);
            cb.AddObject(_color);
            cb.AddObject(_bindingAgent);

            // Own values come before the base data; adding or moving a call above changes the
            // sequence the callback receives.
            base.DefineSerializationData(cb);
        }

        #endregion Serialization
        public override IEnumerable<(PropertyBase, IReadOnlyList<object>)> GetAllProperties()
        {
            // Each enum entry is a new text property holding the current value's description,
            // paired with all enum members as choices. The other entries pair the CloneBase()
            // result with null, so no choice list is offered for them.
            return base.GetAllProperties().Append((new PropertyString(TorlaVia.Properties.PropertyBuildingClass, this._buildingClass.GetDescription(), "", true, true), Enum.GetValues(typeof(BuildingClasses)).Cast<object>().AsReadOnly()))
                .Append((new PropertyString(TorlaVia.Properties.BaustoffKorngroesse, this._grainSize.GetDescription(), "", true, true), Enum.GetValues(typeof(GrainSizes)).Cast<object>().AsReadOnly()))
                .Append((this._bitumenContent.CloneBase(), null))
                .Append((this._isTar.CloneBase(), null))
                .Append((_specificWeight.CloneBase(), null))
                .Append((_color.CloneBase(), null))
                .Append((_bindingAgent.CloneBase(), null));
        }

        public override string ToString()
        {
            return Gruppe.Text + " " + Name;
        }
    }
}
