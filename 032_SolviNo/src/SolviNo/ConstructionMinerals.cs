/*
 * Models a mineral building material with a building class, a grain size and a deformation modulus
 * Ev2 on top of the material base. The two enums are plain fields. Ev2 lives in a PropertyDouble
 * that backs the public property, and that same object is given to the serializer and cloned for
 * the property list. Serialization handles the own values before the base data, while the property
 * list starts with the base entries and then appends the own values in the same order.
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
    public class ConstructionMinerals : ConstructionMaterialBase, SerializationInterface
    {
        #region Construction / Destruction
        public ConstructionMinerals() : base()
        {
            this._buildingClass = BuildingClasses.unbekannt;
            this._grainSize = GrainSizes.undefined;
            // Ev2 uses the same property key as the soil material's deformation modulus and starts
            // at 0.
            _ev2 = new PropertyDouble(TorlaVia.Properties.HboVerformungsmodul, 0, "", true, true);
        }
        #endregion Construction / Destruction
        #region Properties
        private BuildingClasses _buildingClass;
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
        private GrainSizes _grainSize;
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
        private readonly PropertyDouble _ev2;
        /// <summary>
        ///  Verformungsmodul Ev2 [ MN/m²]
        /// </summary>
        [DisplayName("Verformungsmodul [MN/m²]")]
        [Browsable(true)]

        public double Ev2
        {
            // The getter unboxes the object from GetValue(), so it only succeeds while that object
            // is a boxed double.
            get { return (double)_ev2.GetValue(); }
            set { _ev2.SetValue(value); }
        }
        #endregion Properties
        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            _buildingClass = (BuildingClasses)cb.AddEnum((int)_buildingClass);
            _grainSize = (GrainSizes)cb.AddEnum((int)_grainSize);
            // Unlike the enums, the Ev2 object itself goes to the callback, so nothing is
            // reassigned here.
            cb.AddObject(_ev2);
            base.DefineSerializationData(cb);
        }
        #endregion Serialization
        public override IEnumerable<(PropertyBase, IReadOnlyList<object>)> GetAllProperties()
        {
            // Each enum becomes a new text property holding its current description, with every
            // enum member offered as a choice; Ev2 is appended with a null choice list.
            return base.GetAllProperties().Append((new PropertyString(TorlaVia.Properties.PropertyBuildingClass, this._buildingClass.GetDescription(), "", true, true), Enum.GetValues(typeof(BuildingClasses)).Cast<object>().AsReadOnly()))
                .Append((new PropertyString(TorlaVia.Properties.BaustoffKorngroesse, this._grainSize.GetDescription(), "", true, true), Enum.GetValues(typeof(GrainSizes)).Cast<object>().AsReadOnly()))
                .Append((_ev2.CloneBase(), null));
        }
        public override string ToString()
        {
            return Gruppe.Text + " " + Name;
        }
    }
}
