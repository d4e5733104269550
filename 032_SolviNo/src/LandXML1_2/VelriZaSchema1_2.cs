using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace LandXML1_2
{
    /// <summary>
    /// Represents the unit measurements designation. All listed units are taken from the Imperial System of units.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [Serializable]
    [XmlType("Imperial", AnonymousType = true)]
    [XmlRoot("Imperial")]
    [DesignerCategory("code")]
    public class Imperial
    {
        /// <summary>
        /// Unit of area measure
        /// </summary>
        [XmlAttribute("areaUnit")]
        [Required(AllowEmptyStrings = true)]
        public ImpArea AreaUnit { get; set; }

        /// <summary>
        /// Units used for linear measurements
        /// </summary>
        [XmlAttribute("linearUnit")]
        [Required(AllowEmptyStrings = true)]
        public ImpLinear LinearUnit { get; set; }

        /// <summary>
        /// Unit of volume measure
        /// </summary>
        [XmlAttribute("volumeUnit")]
        [Required(AllowEmptyStrings = true)]
        public ImpVolume VolumeUnit { get; set; }

        /// <summary>
        /// Unit of temperature measure
        /// </summary>
        [XmlAttribute("temperatureUnit")]
        [Required(AllowEmptyStrings = true)]
        public ImpTemperature TemperatureUnit { get; set; }

        /// <summary>
        /// Unit of pressure measure
        /// </summary>
        [XmlAttribute("pressureUnit")]
        [Required(AllowEmptyStrings = true)]
        public ImpPressure PressureUnit { get; set; }

        /// <summary>
        /// Unit of diameter measure
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("diameterUnit")]
        public ImpDiameter DiameterUnitValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool DiameterUnitValueSpecified { get; set; }

        /// <summary>
        /// Unit of diameter measure
        /// </summary>
        [XmlIgnore]
        public ImpDiameter? DiameterUnit
        {
            get
            {
                if (this.DiameterUnitValueSpecified)
                {
                    return this.DiameterUnitValue;
                }
                return null;
            }
            set
            {
                this.DiameterUnitValue = value.GetValueOrDefault();
                this.DiameterUnitValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("widthUnit")]
        public ImpWidth WidthUnitValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool WidthUnitValueSpecified { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public ImpWidth? WidthUnit
        {
            get
            {
                if (this.WidthUnitValueSpecified)
                {
                    return this.WidthUnitValue;
                }
                return null;
            }
            set
            {
                this.WidthUnitValue = value.GetValueOrDefault();
                this.WidthUnitValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("heightUnit")]
        public ImpHeight HeightUnitValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool HeightUnitValueSpecified { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public ImpHeight? HeightUnit
        {
            get
            {
                if (this.HeightUnitValueSpecified)
                {
                    return this.HeightUnitValue;
                }
                return null;
            }
            set
            {
                this.HeightUnitValue = value.GetValueOrDefault();
                this.HeightUnitValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Unit of velocity measure
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("velocityUnit")]
        public ImpVelocity VelocityUnitValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool VelocityUnitValueSpecified { get; set; }

        /// <summary>
        /// Unit of velocity measure
        /// </summary>
        [XmlIgnore]
        public ImpVelocity? VelocityUnit
        {
            get
            {
                if (this.VelocityUnitValueSpecified)
                {
                    return this.VelocityUnitValue;
                }
                return null;
            }
            set
            {
                this.VelocityUnitValue = value.GetValueOrDefault();
                this.VelocityUnitValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Unit of flow measure
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("flowUnit")]
        public ImpFlow FlowUnitValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool FlowUnitValueSpecified { get; set; }

        /// <summary>
        /// Unit of flow measure
        /// </summary>
        [XmlIgnore]
        public ImpFlow? FlowUnit
        {
            get
            {
                if (this.FlowUnitValueSpecified)
                {
                    return this.FlowUnitValue;
                }
                return null;
            }
            set
            {
                this.FlowUnitValue = value.GetValueOrDefault();
                this.FlowUnitValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Unit of angular measure
        /// </summary>
        [XmlAttribute("angularUnit")]
        [DefaultValue(AngularType.Radians)]
        public AngularType AngularUnit { get => _angularUnit; set => _angularUnit = value; }
        [XmlIgnore]
        private AngularType _angularUnit;

        /// <summary>
        /// Unit of direction measure
        /// </summary>
        [XmlAttribute("directionUnit")]
        [DefaultValue(AngularType.Radians)]
        public AngularType DirectionUnit { get => _directionUnit; set => _directionUnit = value; }
        [XmlIgnore]
        private AngularType _directionUnit;

        /// <summary>
        /// A bearing, direction, rotation, station point, horizontal circle, or azimuth measurement in either radians, decimal degrees, or degrees-minutes-seconds.
        /// </summary>
        [XmlAttribute("latLongAngularUnit")]
        [DefaultValue(LatLongAngularType.DecimalDegrees)]
        public LatLongAngularType LatLongAngularUnit { get => _latLongAngularUnit; set => _latLongAngularUnit = value; }
        [XmlIgnore]
        private LatLongAngularType _latLongAngularUnit = LatLongAngularType.DecimalDegrees;

        /// <summary>
        /// Unit of elevation measure
        /// </summary>
        [XmlAttribute("elevationUnit")]
        [DefaultValue(ElevationType.Meter)]
        public ElevationType ElevationUnit { get => _elevationUnit; set => _elevationUnit = value; }
        [XmlIgnore]
        private ElevationType _elevationUnit;
    }

    /// <summary>
    /// Represents the definition of intersected spiral, based on a Coordinate Geometry or Alignment Spiral
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [Serializable]
    [XmlType("InSpiral", AnonymousType = true)]
    [XmlRoot("InSpiral")]
    [DesignerCategory("code")]
    [Description("In Spiral Definition")]
    public class InSpiral
    {
        /// <summary>
        /// A spiral definition based upon the type attribute and number of spiral info constant attributes, that determines a transition curve for coordinate geometry.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Spiral")]
        public Spiral Spiral { get; set; }
    }

    /// <summary>
    /// Contains information about the corrections applied to a Total Station instrument or individual raw observations.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [Serializable]
    [XmlType("InstrumentDetails", AnonymousType = true)]
    [XmlRoot("InstrumentDetails")]
    [DesignerCategory("code")]
    public class InstrumentDetails
    {
        [XmlIgnore]
        private List<FieldNote> _fieldNote;
        [XmlIgnore]
        private List<Feature> _feature;

        public InstrumentDetails()
        {
            this._fieldNote = new List<FieldNote>();
            this._feature = new List<Feature>();
        }

        /// <summary>
        /// Corrections applied to the total station raw observations.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Corrections")]
        public Corrections Corrections { get; set; }

        /// <summary>
        /// Represents field Notes for a given station.
        /// </summary>
        [XmlElement("FieldNote")]
        public List<FieldNote> FieldNote
        {
            get => this._fieldNote;
            private set => this._fieldNote = value;
        }
        /// <remarks/>
        [XmlIgnore]
        public bool FieldNoteSpecified
        {
            get { return this.FieldNote.Count != 0; }
        }
        /// <summary>
        /// Represents Features collected at a given station.
        /// </summary>
        [XmlElement("Feature")]
        public List<Feature> Feature
        {
            get => this._feature;
            private set => this._feature = value;
        }
        /// <remarks/>
        [XmlIgnore]
        public bool FeatureSpecified
        {
            get { return this.Feature.Count != 0; }
        }

        /// <summary>
        /// The unique instrument identifier or reference name. User defined.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [XmlAttribute("id")]
        public string Id { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("edmAccuracyConstant")]
        public double EdmAccuracyConstantValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool EdmAccuracyConstantValueSpecified { get; set; }

        /// <summary>
        /// Not yet defined. Reserved always as zero.            not known how to put this in a table.
        /// </summary>
        [XmlIgnore]
        public double? EdmAccuracyConstant
        {
            get
            {
                if (this.EdmAccuracyConstantValueSpecified)
                {
                    return this.EdmAccuracyConstantValue;
                }
                return null;
            }
            set
            {
                this.EdmAccuracyConstantValue = value.GetValueOrDefault();
                this.EdmAccuracyConstantValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Defined as Parts per million A.K.A. EDM scale factor. Determined by instrument calibration. Applied to the slope distance observation to compute horizontal distance per instrument specifications. Entered as a positive number.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("edmAccuracyppm")]
        public double EdmAccuracyppmValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool EdmAccuracyppmValueSpecified { get; set; }

        /// <summary>
        /// Defined as Parts per million A.K.A. EDM scale factor. Determined by instrument calibration. Applied to the slope distance observation to compute horizontal distance per instrument specifications. Entered as a positive number.
        /// </summary>
        [XmlIgnore]
        public double? EdmAccuracyppm
        {
            get
            {
                if (this.EdmAccuracyppmValueSpecified)
                {
                    return this.EdmAccuracyppmValue;
                }
                return null;
            }
            set
            {
                this.EdmAccuracyppmValue = value.GetValueOrDefault();
                this.EdmAccuracyppmValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The EDM mounting height offset determined by instrument calibration. It is inteneded to be a correction to the top of foundation at the horizontal tilt axis. Stored as a positive number.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("edmVertOffset")]
        public double EdmVertOffsetValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool EdmVertOffsetValueSpecified { get; set; }

        /// <summary>
        /// The EDM mounting height offset determined by instrument calibration.  It is inteneded to be a correction to the top of foundation at the horizontal tilt axis. Stored as a positive number.
        /// </summary>
        [XmlIgnore]
        public double? EdmVertOffset
        {
            get
            {
                if (this.EdmVertOffsetValueSpecified)
                {
                    return this.EdmVertOffsetValue;
                }
                return null;
            }
            set
            {
                this.EdmVertOffsetValue = value.GetValueOrDefault();
                this.EdmVertOffsetValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The vendor specified (or a stated defaut) Horzontal angle rotation precision.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("horizAnglePrecision")]
        public double HorizAnglePrecisionValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool HorizAnglePrecisionValueSpecified { get; set; }

        /// <summary>
        /// The vendor specified (or a stated defaut) Horzontal angle rotation precision.
        /// </summary>
        [XmlIgnore]
        public double? HorizAnglePrecision
        {
            get
            {
                if (this.HorizAnglePrecisionValueSpecified)
                {
                    return this.HorizAnglePrecisionValue;
                }
                return null;
            }
            set
            {
                this.HorizAnglePrecisionValue = value.GetValueOrDefault();
                this.HorizAnglePrecisionValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The instrument manufacturer
        /// </summary>
        [XmlAttribute("manufacturer")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// The instrument model number
        /// </summary>
        [XmlAttribute("model")]
        public string Model { get; set; }

        /// <summary>
        /// The instrument serial number
        /// </summary>
        [XmlAttribute("serialNumber")]
        public string SerialNumber { get; set; }

        /// <summary>
        /// The vendor specified (or a stated defaut) Zenith angle or Vertical angle rotation precision.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("zenithAnglePrecision")]
        public double ZenithAnglePrecisionValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool ZenithAnglePrecisionValueSpecified { get; set; }

        /// <summary>
        /// The vendor specified (or a stated defaut) Zenith angle or Vertical angle rotation precision.
        /// </summary>
        [XmlIgnore]
        public double? ZenithAnglePrecision
        {
            get
            {
                if (this.ZenithAnglePrecisionValueSpecified)
                {
                    return this.ZenithAnglePrecisionValue;
                }
                return null;
            }
            set
            {
                this.ZenithAnglePrecisionValue = value.GetValueOrDefault();
                this.ZenithAnglePrecisionValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The wavelength of the EDM carrier beam in meters.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("carrierWavelength")]
        public double CarrierWavelengthValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool CarrierWavelengthValueSpecified { get; set; }

        /// <summary>
        /// The wavelength of the EDM carrier beam in meters:
        /// </summary>
        [XmlIgnore]
        public double? CarrierWavelength
        {
            get
            {
                if (this.CarrierWavelengthValueSpecified)
                {
                    return this.CarrierWavelengthValue;
                }
                return null;
            }
            set
            {
                this.CarrierWavelengthValue = value.GetValueOrDefault();
                this.CarrierWavelengthValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// The refractive index of the atmosphere at the time of the observations. Based on the air, pressure, and relative humidity at a given environmental condition and the given carrier wavelength of the instrument.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("refractiveIndex")]
        public double RefractiveIndexValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool RefractiveIndexValueSpecified { get; set; }

        /// <summary>
        /// The refractive index of the atmosphere at the time of the observations. Based on the air, pressure, and relative humidity at a given environmental condition and the given carrier wavelength of the instrument.
        /// </summary>
        [XmlIgnore]
        public double? RefractiveIndex
        {
            get
            {
                if (this.RefractiveIndexValueSpecified)
                {
                    return this.RefractiveIndexValue;
                }
                return null;
            }
            set
            {
                this.RefractiveIndexValue = value.GetValueOrDefault();
                this.RefractiveIndexValueSpecified = value.HasValue;
            }
        }
        /// <summary>
        /// Horizontal collimation correction quantity.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("horizCollimation")]
        public double HorizCollimationValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool HorizCollimationValueSpecified { get; set; }

        /// <summary>
        /// Horizontal collimation correction quantity.
        /// </summary>
        [XmlIgnore]
        public double? HorizCollimation
        {
            get
            {
                if (this.HorizCollimationValueSpecified)
                {
                    return this.HorizCollimationValue;
                }
                return null;
            }
            set
            {
                this.HorizCollimationValue = value.GetValueOrDefault();
                this.HorizCollimationValueSpecified = value.HasValue;
            }
        }

        /// <summary>
        /// Vertical collimation correction quantity.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("vertCollimation")]
        public double VertCollimationValue { get; set; }
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool VertCollimationValueSpecified { get; set; }
        /// <summary>
        /// Vertical collimation correction quantity.
        /// </summary>
        [XmlIgnore]
        public double? VertCollimation
        {
            get
            {
                if (this.VertCollimationValueSpecified)
                {
                    return this.VertCollimationValue;
                }
                return null;
            }
            set
            {
                this.VertCollimationValue = value.GetValueOrDefault();
                this.VertCollimationValueSpecified = value.HasValue;
            }

        }

        /// <summary>
        /// Defined as Parts per million A.K.A. EDM scale factor. Determined by instrument calibration. It is intended to be a correction to the horizontal distance. Stored as a positive number.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("stadiaFactor")]
        public double StadiaFactorValue { get; set; }

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlIgnore]
        public bool StadiaFactorValueSpecified { get; set; }

        /// <summary>
        /// Defined as Parts per million A.K.A. EDM scale factor. Determined by instrument calibration. It is intended to be a correction to the horizontal distance. Stored as a positive number.
        /// </summary>
        [XmlIgnore]
        public double? StadiaFactor
        {
            get
            {
                if (this.StadiaFactorValueSpecified)
                {
                    return this.StadiaFactorValue;
                }
                return null;
            }
            set
            {
                this.StadiaFactorValue = value.GetValueOrDefault();
                this.StadiaFactorValueSpecified = value.HasValue;
            }
        }
    }


    /// <summary>
    /// Represents a 2D or 3D Point location for Survey instrument location
    /// Defined by either a coordinate text value ("north east" or "north east elev") or a PointType number reference "pntRef" attribute.
    /// </summary>
    [XmlRoot("InstrumentPoint")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategory("code")]
    [Description("Represents a 2D or 3D Point location for Survey instrument location Defined by either a coordinate text value (\"north east\" or \"north east elev\") or a PointType number reference \"pntRef\" attribute.")]
    [Serializable()]
    public class InstrumentPoint : PointType { }

    /// <summary>
    /// Encapsulates all information about an instrument setup- 
    /// including all actual observations from the instrument, based on the unit cgShotDirection.
    /// Note: Station Points of Occupation can be in the form of coordinate text (north east elev) or a Point Number Reference (pntRef) Attribute. 
    /// If it is a Point Number Reference it must reference a Cgpoint in the CgPoints object. Coordinate text entry values need only 2D to define the X,Y position. 
    /// Z is populated after geometric network adjustments.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1181.0")]
    [Serializable]
    [XmlType("InstrumentSetup", AnonymousType = true)]
    [XmlRoot("InstrumentSetup")]
    [DesignerCategory("code")]
    [Description("The Instrument setup location is defined by either a coordinate text value (\"north east\" or \"north east elev\") or a CgPoint number reference \"pntRef\" attribute.")]
    public class InstrumentSetup
    {
        [XmlIgnore]
        private List<PointType> _instrumentPoint;
        [XmlIgnore]
        private List<Backsight> _backsight;
        [XmlIgnore]
        private List<TargetSetup> _targetSetup;
        [XmlIgnore]
        private List<RawObservation> _rawObservation;
        [XmlIgnore]
        private List<ObservationGroup> _observationGroup;
        [XmlIgnore]
        private List<ControlChecks> _controlChecks;
        [XmlIgnore]
        private List<FieldNote> _fieldNote;
        [XmlIgnore]
        private List<Feature> _feature;

        public InstrumentSetup()
        {
            this._instrumentPoint = new List<PointType>();
            this._backsight = new List<Backsight>();
            this._targetSetup = new List<TargetSetup>();
            this._rawObservation = new List<RawObservation>();
            this._observationGroup = new List<ObservationGroup>();
            this._controlChecks = new List<ControlChecks>();
            this._fieldNote = new List<FieldNote>();
            this._feature = new List<Feature>();
        }

        /// <summary>
        /// Instrument point is computed with the location rotations and scaling specified in the Survey Header and then written to Cgpoints.
        /// </summary>
        [XmlElement("InstrumentPoint")]
        public List<PointType> InstrumentPoint
        {
            get => this._instrumentPoint;
            private set => this._instrumentPoint = value;
        }
        /// <remarks/>
        [XmlIgnore]
        public bool InstrumentPointSpecified
        {
            get { return this.InstrumentPoint.Count != 0; }
        }
        /// <summary>
        /// One or more backsight references for the associated instrument setup. There should be a backsights element for each Cgpoint that is being backsighted. Multiple horizontal angle readings, Zenit angle readings, or slope distance readings are possible on each backsight. 
        /// </summary>
        [XmlElement("Backsight")]
        public List<Backsight> Backsight
        {
            get => this._backsight;
            private set => this._backsight = value;
        }
        /// <remarks/>
        [XmlIgnore]
        public bool BacksightSpecified
        {
            get { return this.Backsight.Count != 0; }
        }
        /// <summary>
        /// Contains information about a measured point where an instrument shot was sighted. It defines the location of a shot taken to a point such as the inverse id point I.D. reference and Prism properties for EDM slope distance measurements to a target. 
        /// </summary>
        [XmlElement("TargetSetup")]
        public List<TargetSetup> TargetSetup
        {
            get => this._targetSetup;
            private set => this._targetSetup = value;
        }
        /// <remarks/>
        [XmlIgnore]
        public bool TargetSetupSpecified
        {
            get { return this.TargetSetup.Count != 0; }
        }
        /// <summary>
        /// Contains an instrument observation. This information is used to do a quality control adjustment of the horizontal network without any least squares a priori assumptions.
        /// </summary>
        [XmlElement("RawObservation")]
        public List<RawObservation> RawObservation
        {
            get => this._rawObservation;
            private set => this._rawObservation = value;
        }
        /// <remarks/>
        [XmlIgnore]
        public bool RawObservationSpecified
        {
            get { return this.RawObservation.Count != 0; }
        }
        /// <summary>
        /// Contains instrument observation information. These observations are used in the geometric network of control monuments and points being surveyed.
        /// </summary>
        [XmlElement("ObservationGroup")]
        public List<ObservationGroup> ObservationGroup
        {
            get => this._observationGroup;
            private set => this._observationGroup = value;
        }
        /// <remarks/>
        [XmlIgnore]
        public bool ObservationGroupSpecified
        {
            get { return this.ObservationGroup.Count != 0; }
        }
        /// <summary>
        /// Empty for now
        /// </summary>
        [XmlElement("ControlChecks")]
        public List<ControlChecks> ControlChecks
        {
            get => this._controlChecks;
            private set => this._controlChecks = value;
        }
        /// <remarks/>
        [XmlIgnore]
        public bool ControlChecksSpecified
        {
            get { return this.ControlChecks.Count != 0; }
        }
        /// <summary>
        /// Represents field Notes for a given station.
        /// </summary>
        [XmlElement("FieldNote")]
        public List<FieldNote> FieldNote
        {
            get => this._fieldNote;
            private set => this._fieldNote = value;
        }
        /// <remarks/>
        [XmlIgnore]
        public bool FieldNoteSpecified
        {
            get { return this.FieldNote.Count != 0; }
        }
        /// <summary>
        /// Represents Features collected at a given station.
        /// </summary>
        [XmlElement("Feature")]
        public List<Feature> Feature
        {
            get => this._feature;
            private set => this._feature = value;
        }
        /// <remarks/>
        [XmlIgnore]
        public bool FeatureSpecified
        {
            get { return this.Feature.Count != 0; }
        }
        /// <summary>
        /// The unique instrument setup identifier or reference name. User defined.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [XmlAttribute("id")]
        public string Id { get; set; }

        /// <summary>
        /// References the instrument details "id" attribute that belongs to this instrument setup.
        /// </summary>
        [XmlAttribute("instrumentDetailsID")]
        public string InstrumentDetailsId { get; set; }

        /// <summary>
        /// A point name attribute to describe the point number that the instrument was set on.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [XmlAttribute("stationName")]
        public string StationName { get; set; }

        /// <summary>
        /// The instrument height above the station point monument survey mark.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [XmlAttribute("instrumentHeight")]
        public double InstrumentHeight { get; set; }

        /// <summary>
        /// The azimuth direction of the horizontal circle at the first horizontal collimation position of the instrument.
        /// </summary>
        [XmlAttribute("orientationAzimuth")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double OrientationAzimuthValue { get; set; }
        /// <remarks/>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool OrientationAzimuthValueSpecified { get; set; }

        /// <summary>
        /// The azimuth direction of the horizontal circle at the first horizontal collimation position of the instrument.
        /// </summary>
        [XmlIgnore]
        public double? OrientationAzimuth
        {
            get
            {
                if (this.OrientationAzimuthValueSpecified)
                {
                    return this.OrientationAzimuthValue;
                }
                return null;
            }
            set
            {
                this.OrientationAzimuthValue = value.GetValueOrDefault();
                this.OrientationAzimuthValueSpecified = value.HasValue;
            }

        }

        /// <summary>
        /// The instrument circle value at the first horizontal collimation position of the instrument, zero if not known.
        /// </summary>
        [XmlAttribute("circleAzimuth")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double CircleAzimuthValue { get; set; }
        /// <remarks/>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CircleAzimuthValueSpecified { get; set; }

        /// <summary>
        /// The instrument circle value at the first horizontal collimation position of the instrument, zero if not known.
        /// </summary>
        [XmlIgnore]
        public double? CircleAzimuth
        {
            get
            {
                if (this.CircleAzimuthValueSpecified)
                {
                    return this.CircleAzimuthValue;
                }
                return null;
            }
            set
            {
                this.CircleAzimuthValue = value.GetValueOrDefault();
                this.CircleAzimuthValueSpecified = value.HasValue;
            }

        }

        [XmlAttribute("status")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ObservationStatusType StatusValue { get; set; }
        /// <remarks/>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StatusValueSpecified { get; set; }

        [XmlIgnore]
        public ObservationStatusType? Status
        {
            get
            {
                if (this.StatusValueSpecified)
                {
                    return this.StatusValue;
                }
                return null;
            }
            set
            {
                this.StatusValue = value.GetValueOrDefault();
                this.StatusValueSpecified = value.HasValue;
            }

        }
    }

}
