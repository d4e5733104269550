/*
 * Describes a soil building material through nine values kept in typed property objects and one
 * landfill-class enum held as a plain field. The constructor creates every property object with a
 * zero or empty start value, and the public properties only read and write through those objects.
 * DefineSerializationData hands the property objects to the callback and routes the enum through
 * AddEnum, all before the base data. GetAllProperties appends the same values in the same order
 * after the base entries.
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
    /// <summary>
    /// Bodenbaustoff
    /// </summary>
    public class ConstructionSoil : ConstructionMaterialBase, SerializationInterface
    {
        #region Construction / Destruction
        public ConstructionSoil() : base()
        {
            // Integer and double properties start at 0 and text properties at an empty string. The
            // fields are readonly, so the objects created here stay with the material for its
            // whole lifetime.
            _soilClass = new PropertyInteger(TorlaVia.Properties.HboBodenklasse, 0, "", true, true);
            _homogenRegion = new PropertyInteger(TorlaVia.Properties.HboHomogenbereich, 0, "", true, true);
            _lagaAllocation = new PropertyInteger(TorlaVia.Properties.HboLAGAZuordnungswert, 0, "", true, true);
            _soilType = new PropertyString(TorlaVia.Properties.HboBodenart, "", "", true, true);
            _subSoilType = new PropertyString(TorlaVia.Properties.HboNebenbodenart, "", "", true, true);
            _grain = new PropertyString(TorlaVia.Properties.HboKoernung, "", "", true, true);
            _lightning = new PropertyDouble(TorlaVia.Properties.HboAuflockerung, 0, "", true, true);
            _specificWeight = new PropertyDouble(TorlaVia.Properties.HboSpezGewicht, 0, "", true, true);
            _deformationModulus = new PropertyDouble(TorlaVia.Properties.HboVerformungsmodul, 0, "", true, true);
        }
        #endregion Construction / Destruction
        #region Properties

        private readonly PropertyInteger _soilClass;
        [DisplayName("Bodenklasse")]
        [Browsable(true)]
        public int SoilClass
        {
            get
            {
                // The int cast unboxes GetValue(); it throws an InvalidCastException if the stored
                // object is not a boxed int.
                return (int)_soilClass.GetValue();
            }
            set
            {
                _soilClass.SetValue(value);
            }
        }
        private readonly PropertyInteger _homogenRegion;
        [DisplayName("Homogenbereich")]
        [Browsable(true)]
        /// <summary>
        /// Homogenbereich
        /// </summary>
        public int HomogenRegion
        {
            get
            {
                return (int)_homogenRegion.GetValue();
            }
            set
            {
                _homogenRegion.SetValue(value);
            }
        }
        private readonly PropertyInteger _lagaAllocation;
        /// <summary>
        /// LAGA-Zuordnungswert
        /// </summary>
        [DisplayName("LAGA-Zuordnungswert")]
        [Browsable(true)]
        public int LagaAllocatin
        {
            get
            {
                return (int)_lagaAllocation.GetValue();
            }
            set
            {
                _lagaAllocation.SetValue(value);
            }
        }
        /// <summary>
        /// Unlike the other soil values, this is a plain enum field that starts as undefined, so it
        /// has no property object to clone or hand to the callback.
        /// </summary>
        private LagaClasses _lagaLandFillClass = LagaClasses.undefined;
        /// <summary>
        /// LAGA-Deponieklasse
        /// </summary>
        [DisplayName("LAGA-Deponieklasse")]
        [Browsable(true)]
        public LagaClasses LagaLandFillCLass
        {
            get
            {
                return _lagaLandFillClass;
            }
            set
            {
                _lagaLandFillClass = value;
            }
        }
        private readonly PropertyString _soilType;
        /// <summary>
        /// Bodenart
        /// </summary>
        [DisplayName("Bodenart")]
        [Browsable(true)]
        public string SoilType
        {
            get
            {
                return this._soilType.GetValueString();
            }
            set
            {
                this._soilType.SetValue(value);
            }
        }
        private readonly PropertyString _subSoilType;
        /// <summary>
        /// Nebenbodenart
        /// </summary>
        [DisplayName("Nebenbodenart")]
        [Browsable(true)]
        public string SubSoilType
        {
            get
            {
                return this._subSoilType.GetValueString();
            }
            set
            {
                this._subSoilType.SetValue(value);
            }
        }
        private readonly PropertyString _grain;
        /// <summary>
        /// Körnung
        /// </summary>
        [DisplayName("Körnung")]
        [Browsable(true)]
        public string Grain
        {
            get
            {
                // Grain is read by casting GetValue() to string, whereas the other text values use
                // GetValueString(); the cast yields null for a null object and throws for a
                // non-string.
                return (string)_grain.GetValue();
            }
            set
            {
                this._grain.SetValue(value);
            }
        }
        private readonly PropertyDouble _lightning;
        /// <summary>
        /// Auflockerung
        /// </summary>
        [DisplayName("Auflockerung")]
        [Browsable(true)]
        public double Lightening
        {
            get
            {
                return (double)_lightning.GetValue();
            }
            set
            {
                _lightning.SetValue(value);
            }
        }
        private readonly PropertyDouble _specificWeight;
        /// <summary>
        /// Spezifisches Gewicht
        /// </summary>
        [DisplayName("Spez.Gewicht")]
        [Browsable(true)]
        public double SpecificWeight
        {
            get { return (double)_specificWeight.GetValue(); }
            set { _specificWeight.SetValue(value); }
        }
        private readonly PropertyDouble _deformationModulus;
        /// <summary>
        /// Verformungsmodul
        /// </summary>
        [DisplayName(" Verformungsmodul ")]
        [Browsable(true)]
        public double DeformationModulus
        {
            // Uses the same property key as the mineral material's Ev2.
            get { return (double)_deformationModulus.GetValue(); }
            set { _deformationModulus.SetValue(value); }
        }
        #endregion Properties
        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddObject(_soilClass);
            cb.AddObject(_homogenRegion);
            cb.AddObject(_lagaAllocation);
            // The enum travels as an int, and whatever int AddEnum returns is cast back and
            // stored, so even a number with no matching enum member ends up in the field.
            _lagaLandFillClass = (LagaClasses)cb.AddEnum((int)_lagaLandFillClass);
            cb.AddObject(_soilType);
            cb.AddObject(_subSoilType);
            cb.AddObject(_grain);
            cb.AddObject(_lightning);
            cb.AddObject(_specificWeight);
            cb.AddObject(_deformationModulus);
            // Own values go first and base data last, so the order of the calls above fixes where
            // each value sits in the callback's sequence.
            base.DefineSerializationData(cb);
        }

        #endregion Serialization

        public override IEnumerable<(PropertyBase, IReadOnlyList<object>)> GetAllProperties()
        {
            // The property objects contribute their CloneBase() result with no choice list. The
            // landfill class becomes a new text property carrying its description, with every
            // LagaClasses member as a choice, at the same position it holds in serialization.
            return base.GetAllProperties().Append((_soilClass.CloneBase(), null))
                .Append((_homogenRegion.CloneBase(), null))
                .Append((_lagaAllocation.CloneBase(), null))
                .Append((new PropertyString(TorlaVia.Properties.HboLagaDeponieklasse, _lagaLandFillClass.GetDescription(), "", true, true), Enum.GetValues(typeof(LagaClasses)).Cast<object>().AsReadOnly()))
                .Append((_soilType.CloneBase(), null))
                .Append((_subSoilType.CloneBase(), null))
                .Append((_grain.CloneBase(), null))
                .Append((_lightning.CloneBase(), null))
                .Append((_specificWeight.CloneBase(), null))
                .Append((_deformationModulus.CloneBase(), null))
                ;
        }

        public override string ToString()
        {
            // Joins the group text and the name with a single space, as the other material classes
            // do.
            return Gruppe.Text + " " + Name;
        }
    }
}
