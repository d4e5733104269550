namespace LandXML1_2 {
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.SqlTypes;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Intersection", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Intersection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Intersection {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TrafficControl> _trafficControl;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Timing> _timing;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Volume> _volume;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TurnSpeed> _turnSpeed;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TurnRestriction> _turnRestriction;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Curb> _curb;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Corner> _corner;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LandXML1_2.Feature> _feature;

        public Intersection() {
            this._trafficControl = new System.Collections.Generic.List<TrafficControl>();
            this._timing = new System.Collections.Generic.List<Timing>();
            this._volume = new System.Collections.Generic.List<Volume>();
            this._turnSpeed = new System.Collections.Generic.List<TurnSpeed>();
            this._turnRestriction = new System.Collections.Generic.List<TurnRestriction>();
            this._curb = new System.Collections.Generic.List<Curb>();
            this._corner = new System.Collections.Generic.List<Corner>();
            this._feature = new System.Collections.Generic.List<LandXML1_2.Feature>();
        }

        [XmlElement("TrafficControl")]
        public System.Collections.Generic.List<TrafficControl> TrafficControl {
            get { return this._trafficControl; }
            private set { this._trafficControl = value; }
        }
        
        [XmlIgnore]
        public bool TrafficControlSpecified { get { return this.TrafficControl.Count != 0; } }
        
        [XmlElement("Timing")]
        public System.Collections.Generic.List<Timing> Timing {
            get { return this._timing; }
            private set { this._timing = value; }
        }
        
        [XmlIgnore]
        public bool TimingSpecified { get { return this.Timing.Count != 0; } }
        
        [XmlElement("Volume")]
        public System.Collections.Generic.List<Volume> Volume {
            get { return this._volume; }
            private set { this._volume = value; }
        }

        [XmlIgnore]
        public bool VolumeSpecified { get { return this.Volume.Count != 0; } }
        
        [XmlElement("TurnSpeed")]
        public System.Collections.Generic.List<TurnSpeed> TurnSpeed {
            get { return this._turnSpeed; }
            private set { this._turnSpeed = value; }
        }
        
        [XmlIgnore]
        public bool TurnSpeedSpecified { get { return this.TurnSpeed.Count != 0; } }
        
        [XmlElement("TurnRestriction")]
        public System.Collections.Generic.List<TurnRestriction> TurnRestriction {
            get { return this._turnRestriction; }
            private set { this._turnRestriction = value; }
        }
        
        [XmlIgnore]
        public bool TurnRestrictionSpecified { get { return this.TurnRestriction.Count != 0; } }
        
        [XmlElement("Curb")]
        public System.Collections.Generic.List<Curb> Curb {
            get { return this._curb; }
            private set { this._curb = value; }
        }
        
        [XmlIgnore]
        public bool CurbSpecified { get { return this.Curb.Count != 0; } }
        
        [XmlElement("Corner")]
        public System.Collections.Generic.List<Corner> Corner {
            get { return this._corner; }
            private set { this._corner = value; }
        }
        
        [XmlIgnore]
        public bool CornerSpecified { get { return this.Corner.Count != 0; } }
        
        [XmlElement("Feature")]
        public System.Collections.Generic.List<LandXML1_2.Feature> Feature {
            get { return this._feature; }
            private set { this._feature = value; }
        }
        
        [XmlIgnore]
        public bool FeatureSpecified { get { return this.Feature.Count != 0; } }
        
        [XmlAttribute("roadwayRef")]
        public string RoadwayRef { get; set; }
        
        [XmlAttribute("roadwayPI")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double RoadwayPiValue { get; set; }
        
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool RoadwayPiValueSpecified { get; set; }

        [XmlIgnore]
        public double? RoadwayPi {
            get {
                if (this.RoadwayPiValueSpecified) {
                    return new Nullable<double>(this.RoadwayPiValue);
                }
                return null;
            }
            set {
                this.RoadwayPiValue = value.GetValueOrDefault();
                this.RoadwayPiValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("intersectingRoadwayRef")]
        public string IntersectingRoadwayRef { get; set; }
        
        [XmlAttribute("intersectRoadwayPI")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double IntersectRoadwayPiValue { get; set; }
        
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IntersectRoadwayPiValueSpecified { get; set; }

        [XmlIgnore]
        public double? IntersectRoadwayPi {
            get {
                if (this.IntersectRoadwayPiValueSpecified) {
                    return new Nullable<double>(this.IntersectRoadwayPiValue);
                }
                return null;
            }
            set {
                this.IntersectRoadwayPiValue = value.GetValueOrDefault();
                this.IntersectRoadwayPiValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("contructionType")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IntersectionConstructionType ContructionTypeValue { get; set; }
        
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ContructionTypeValueSpecified { get; set; }

        [XmlIgnore]
        public IntersectionConstructionType? ContructionType {
            get {
                if (this.ContructionTypeValueSpecified) {
                    return new Nullable<IntersectionConstructionType>(this.ContructionTypeValue);
                }
                return null;
            }
            set {
                this.ContructionTypeValue = value.GetValueOrDefault();
                this.ContructionTypeValueSpecified = value.HasValue;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Intersections", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Intersections")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Intersections {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Intersection> _intersection;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LandXML1_2.Feature> _feature;

        public Intersections() {
            this._intersection = new System.Collections.Generic.List<Intersection>();
            this._feature = new System.Collections.Generic.List<LandXML1_2.Feature>();
        }

        [XmlElement("Intersection")]
        public System.Collections.Generic.List<Intersection> Intersection {
            get { return this._intersection; }
            private set { this._intersection = value; }
        }
        
        [XmlIgnore]
        public bool IntersectionSpecified { get { return this.Intersection.Count != 0; } }
        
        [XmlElement("Feature")]
        public System.Collections.Generic.List<LandXML1_2.Feature> Feature {
            get { return this._feature; }
            private set { this._feature = value; }
        }
        
        [XmlIgnore]
        public bool FeatureSpecified { get { return this.Feature.Count != 0; } }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Invert", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Invert")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Invert {

        public Invert() {
        }
        
        [XmlAttribute("desc")]
        public string Desc { get; set; }
        
        [XmlAttribute("elev")]
        [Required(AllowEmptyStrings=true)]
        public double Elev { get; set; }
        
        [XmlAttribute("flowDir")]
        [Required(AllowEmptyStrings=true)]
        public InOut FlowDir { get; set; }
        
        [XmlAttribute("refPipe")]
        [Required(AllowEmptyStrings=true)]
        public string RefPipe { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Lanes", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Lanes")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Lanes {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ThruLane> _thruLane;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PassingLane> _passingLane;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TurnLane> _turnLane;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TwoWayLeftTurnLane> _twoWayLeftTurnLane;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ClimbLane> _climbLane;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OffsetLane> _offsetLane;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<WideningLane> _wideningLane;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LandXML1_2.Feature> _feature;

        public Lanes() {
            this._thruLane = new System.Collections.Generic.List<ThruLane>();
            this._passingLane = new System.Collections.Generic.List<PassingLane>();
            this._turnLane = new System.Collections.Generic.List<TurnLane>();
            this._twoWayLeftTurnLane = new System.Collections.Generic.List<TwoWayLeftTurnLane>();
            this._climbLane = new System.Collections.Generic.List<ClimbLane>();
            this._offsetLane = new System.Collections.Generic.List<OffsetLane>();
            this._wideningLane = new System.Collections.Generic.List<WideningLane>();
            this._feature = new System.Collections.Generic.List<LandXML1_2.Feature>();
        }
        
        [XmlElement("ThruLane")]
        public System.Collections.Generic.List<ThruLane> ThruLane {
            get { return this._thruLane; }
            private set { this._thruLane = value; }
        }

        [XmlIgnore]
        public bool ThruLaneSpecified { get { return this.ThruLane.Count != 0; } }
        
        [XmlElement("PassingLane")]
        public System.Collections.Generic.List<PassingLane> PassingLane {
            get { return this._passingLane; }
            private set { this._passingLane = value; }
        }

        [XmlIgnore]
        public bool PassingLaneSpecified { get { return this.PassingLane.Count != 0; } }
        
        [XmlElement("TurnLane")]
        public System.Collections.Generic.List<TurnLane> TurnLane {
            get { return this._turnLane; }
            private set { this._turnLane = value; }
        }

        [XmlIgnore]
        public bool TurnLaneSpecified { get { return this.TurnLane.Count != 0; } }
        
        [XmlElement("TwoWayLeftTurnLane")]
        public System.Collections.Generic.List<TwoWayLeftTurnLane> TwoWayLeftTurnLane {
            get { return this._twoWayLeftTurnLane; }
            private set { this._twoWayLeftTurnLane = value; }
        }

        [XmlIgnore]
        public bool TwoWayLeftTurnLaneSpecified { get { return this.TwoWayLeftTurnLane.Count != 0; } }
        
        [XmlElement("ClimbLane")]
        public System.Collections.Generic.List<ClimbLane> ClimbLane {
            get { return this._climbLane; }
            private set { this._climbLane = value; }
        }

        [XmlIgnore]
        public bool ClimbLaneSpecified { get { return this.ClimbLane.Count != 0; } }
        
        [XmlElement("OffsetLane")]
        public System.Collections.Generic.List<OffsetLane> OffsetLane {
            get { return this._offsetLane; }
            private set { this._offsetLane = value; }
        }

        [XmlIgnore]
        public bool OffsetLaneSpecified { get { return this.OffsetLane.Count != 0; } }
        
        [XmlElement("WideningLane")]
        public System.Collections.Generic.List<WideningLane> WideningLane {
            get { return this._wideningLane; }
            private set { this._wideningLane = value; }
        }

        [XmlIgnore]
        public bool WideningLaneSpecified { get { return this.WideningLane.Count != 0; } }
        
        [XmlElement("Feature")]
        public System.Collections.Generic.List<LandXML1_2.Feature> Feature {
            get { return this._feature; }
            private set { this._feature = value; }
        }

        [XmlIgnore]
        public bool FeatureSpecified { get { return this.Feature.Count != 0; } }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("LaserDetails", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("LaserDetails")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LaserDetails {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FieldNote> _fieldNote;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LandXML1_2.Feature> _feature;

        public LaserDetails() {
            this._fieldNote = new System.Collections.Generic.List<FieldNote>();
            this._feature = new System.Collections.Generic.List<LandXML1_2.Feature>();
        }

        [XmlElement("FieldNote")]
        public System.Collections.Generic.List<FieldNote> FieldNote {
            get { return this._fieldNote; }
            private set { this._fieldNote = value; }
        }

        [XmlIgnore]
        public bool FieldNoteSpecified { get { return this.FieldNote.Count != 0; } }
        
        [XmlElement("Feature")]
        public System.Collections.Generic.List<LandXML1_2.Feature> Feature {
            get { return this._feature; }
            private set { this._feature = value; }
        }
        
        [XmlIgnore]
        public bool FeatureSpecified { get { return this.Feature.Count != 0; } }

        [XmlAttribute("id")]
        [Required(AllowEmptyStrings=true)]
        public string Id { get; set; }
        
        [XmlAttribute("laserVertOffset")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double LaserVertOffsetValue { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool LaserVertOffsetValueSpecified { get; set; }

        [XmlIgnore]
        public double? LaserVertOffset {
            get {
                if (this.LaserVertOffsetValueSpecified) {
                    return new Nullable<double>(this.LaserVertOffsetValue);
                }
                return null;
            }
            set {
                this.LaserVertOffsetValue = value.GetValueOrDefault();
                this.LaserVertOffsetValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("manufacturer")]
        public string Manufacturer { get; set; }
        
        [XmlAttribute("model")]
        public string Model { get; set; }
        
        [XmlAttribute("serialNumber")]
        public string SerialNumber { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("LaserSetup", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("LaserSetup")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LaserSetup {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PointType> _instrumentPoint;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Backsight> _backsight;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TargetSetup> _targetSetup;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<RawObservation> _rawObservation;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FieldNote> _fieldNote;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LandXML1_2.Feature> _feature;

        public LaserSetup() {
            this._instrumentPoint = new System.Collections.Generic.List<PointType>();
            this._backsight = new System.Collections.Generic.List<Backsight>();
            this._targetSetup = new System.Collections.Generic.List<TargetSetup>();
            this._rawObservation = new System.Collections.Generic.List<RawObservation>();
            this._fieldNote = new System.Collections.Generic.List<FieldNote>();
            this._feature = new System.Collections.Generic.List<LandXML1_2.Feature>();
        }
        
        [XmlElement("InstrumentPoint")]
        public System.Collections.Generic.List<PointType> InstrumentPoint {
            get { return this._instrumentPoint; }
            private set { this._instrumentPoint = value; }
        }

        [XmlIgnore]
        public bool InstrumentPointSpecified { get { return this.InstrumentPoint.Count != 0; } }
        
        [XmlElement("Backsight")]
        public System.Collections.Generic.List<Backsight> Backsight {
            get { return this._backsight; }
            private set { this._backsight = value; }
        }

        [XmlIgnore]
        public bool BacksightSpecified { get { return this.Backsight.Count != 0; } }
        
        [XmlElement("TargetSetup")]
        public System.Collections.Generic.List<TargetSetup> TargetSetup {
            get { return this._targetSetup; }
            private set { this._targetSetup = value; }
        }

        [XmlIgnore]
        public bool TargetSetupSpecified { get { return this.TargetSetup.Count != 0; } }
        
        [XmlElement("RawObservation")]
        public System.Collections.Generic.List<RawObservation> RawObservation {
            get { return this._rawObservation; }
            private set { this._rawObservation = value; }
        }
        
        [XmlIgnore]
        public bool RawObservationSpecified { get { return this.RawObservation.Count != 0; } }
        
        [XmlElement("FieldNote")]
        public System.Collections.Generic.List<FieldNote> FieldNote {
            get { return this._fieldNote; }
            private set { this._fieldNote = value; }
        }

        [XmlIgnore]
        public bool FieldNoteSpecified { get { return this.FieldNote.Count != 0; } }
        
        [XmlElement("Feature")]
        public System.Collections.Generic.List<LandXML1_2.Feature> Feature {
            get { return this._feature; }
            private set { this._feature = value; }
        }
        
        [XmlIgnore]
        public bool FeatureSpecified { get { return this.Feature.Count != 0; } }
        
        [XmlAttribute("id")]
        [Required(AllowEmptyStrings=true)]
        public string Id { get; set; }
        
        [XmlAttribute("stationName")]
        [Required(AllowEmptyStrings=true)]
        public string StationName { get; set; }
        
        [XmlAttribute("instrumentHeight")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double InstrumentHeightValue { get; set; }
        
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool InstrumentHeightValueSpecified { get; set; }

        [XmlIgnore]
        public double? InstrumentHeight {
            get {
                if (this.InstrumentHeightValueSpecified) {
                    return new Nullable<double>(this.InstrumentHeightValue);
                }
                return null;
            }
            set {
                this.InstrumentHeightValue = value.GetValueOrDefault();
                this.InstrumentHeightValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("laserDetailsID")]
        public string LaserDetailsId { get; set; }
        
        [XmlAttribute("magDeclination")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double MagDeclinationValue { get; set; }
        
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool MagDeclinationValueSpecified { get; set; }

        [XmlIgnore]
        public double? MagDeclination {
            get {
                if (this.MagDeclinationValueSpecified) {
                    return new Nullable<double>(this.MagDeclinationValue);
                }
                return null;
            }
            set {
                this.MagDeclinationValue = value.GetValueOrDefault();
                this.MagDeclinationValueSpecified = value.HasValue;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Location")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Represents a 2D or 3D Point location for a PlanFeature. Defined by either a coordin" +
        "ate text value (\"north east\" or \"north east elev\") or a CgPoint number reference \"" +
        "pntRef\" attribute.")]
    public class Location : PointType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("LocationAddress", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("LocationAddress")]
    [System.ComponentModel.DescriptionAttribute("This element is used to define the location or positional address of a parcel. Th" +
        "e address record is not designed to be a postal address (ie it has not postcode " +
        "or zipcode etc) The element also needs to be able to handle both primary addres" +
        "ses and aliases if required.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LocationAddress {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ComplexName> _complexName;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<RoadName> _roadName;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<AdministrativeArea> _administrativeArea;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<AddressPoint> _addressPoint;

        public LocationAddress() {
            this._complexName = new System.Collections.Generic.List<ComplexName>();
            this._roadName = new System.Collections.Generic.List<RoadName>();
            this._administrativeArea = new System.Collections.Generic.List<AdministrativeArea>();
            this._addressPoint = new System.Collections.Generic.List<AddressPoint>();
        }
        
        [XmlElement("ComplexName")]
        public System.Collections.Generic.List<ComplexName> ComplexName {
            get { return this._complexName; }
            private set { this._complexName = value; }
        }

        [XmlIgnore]
        public bool ComplexNameSpecified { get { return this.ComplexName.Count != 0; } }
        
        [XmlElement("RoadName")]
        public System.Collections.Generic.List<RoadName> RoadName {
            get { return this._roadName; }
            private set { this._roadName = value; }
        }
        
        [XmlIgnore]
        public bool RoadNameSpecified { get { return this.RoadName.Count != 0; } }
        
        [XmlElement("AdministrativeArea")]
        public System.Collections.Generic.List<AdministrativeArea> AdministrativeArea {
            get { return this._administrativeArea; }
            private set { this._administrativeArea = value; }
        }

        [XmlIgnore]
        public bool AdministrativeAreaSpecified { get { return this.AdministrativeArea.Count != 0; } }
        
        [XmlElement("AddressPoint")]
        public System.Collections.Generic.List<AddressPoint> AddressPoint {
            get { return this._addressPoint; }
            private set { this._addressPoint = value; }
        }

        [XmlIgnore]
        public bool AddressPointSpecified { get { return this.AddressPoint.Count != 0; } }
        
        [XmlAttribute("addressType")]
        public string AddressType { get; set; }
        
        [XmlAttribute("flatType")]
        public string FlatType { get; set; }
        
        [XmlAttribute("flatNumber")]
        public string FlatNumber { get; set; }
        
        [XmlAttribute("floorLevelType")]
        public string FloorLevelType { get; set; }
        
        [XmlAttribute("floorLevelNumber")]
        public string FloorLevelNumber { get; set; }
        
        [XmlAttribute("numberFirst")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int NumberFirstValue { get; set; }

        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool NumberFirstValueSpecified { get; set; }

        [XmlIgnore]
        public int? NumberFirst {
            get {
                if (this.NumberFirstValueSpecified) {
                    return new Nullable<int>(this.NumberFirstValue);
                }
                return null;
            }
            set {
                this.NumberFirstValue = value.GetValueOrDefault();
                this.NumberFirstValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("numberSuffixFirst")]
        public string NumberSuffixFirst { get; set; }
        
        [XmlAttribute("numberLast")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int NumberLastValue { get; set; }

        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool NumberLastValueSpecified { get; set; }

        [XmlIgnore]
        public int? NumberLast {
            get {
                if (this.NumberLastValueSpecified) {
                    return new Nullable<int>(this.NumberLastValue);
                }
                return null;
            }
            set {
                this.NumberLastValue = value.GetValueOrDefault();
                this.NumberLastValueSpecified = value.HasValue;
            }
        }
        
        [XmlAttribute("numberSuffixLast")]
        public string NumberSuffixLast { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("MapPoint")]
    [System.ComponentModel.DescriptionAttribute("Represents a 2D or 3D Point location for general Survey location Defined by either" +
        " a coordinate text value (\"north east\" or \"north east elev\") or a PointType num" +
        "ber reference \"pntRef\" attribute.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MapPoint : PointType {
    }

}
