namespace LandXML1_2 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Cant")]
    [System.Xml.Serialization.XmlTypeAttribute("Cant", AnonymousType=true)]
    [System.ComponentModel.Description("The \"Cant\" element will typically represent a proposed railway cant / superelevation alignment. It is defined by a sequential series of any combination of the cant stations and speed-only stations. The “name”, “desc” and “state” attributes are typical LandXML “alignment” attributes. The “equilibriumConstant” is a unitless optional double that is used as the equilibrium constant in the cant equilibrium equation (cant = constant * speed * speed / radius). The “appliedCantConstant” is a unitless optional double that is used as the applied cant constant in the cant equilibrium equation (cant = constant * speed * speed / radius). The “gauge” is a required double that is the rail to rail distance. This value is expressed in meters or feet depending upon the units. The “rotationPoint” is an optional string that defines the rotation point. Valid values are “insideRail”, “outsideRail”, “center”, “leftRail” and “rightRail”.")]
    public class Cant {
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<CantStation> _cantStation;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<SpeedStation> _speedStation;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;

        public Cant() {
            this._cantStation = new System.Collections.Generic.List<CantStation>();
            this._speedStation = new System.Collections.Generic.List<SpeedStation>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("CantStation")]
        public System.Collections.Generic.List<CantStation> CantStation {
            get {
                return this._cantStation;
            }
            private set {
                this._cantStation = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CantStationSpecified {
            get {
                return this.CantStation.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SpeedStation")]
        public System.Collections.Generic.List<SpeedStation> SpeedStation {
            get {
                return this._speedStation;
            }
            private set {
                this._speedStation = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool SpeedStationSpecified {
            get {
                return this.SpeedStation.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        

        [System.Xml.Serialization.XmlIgnore()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public StateType? State {
            get {
                if ((this.StateValueSpecified == true)) {
                    return this.StateValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("equilibriumConstant")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double EquilibriumConstantValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EquilibriumConstantValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? EquilibriumConstant {
            get {
                if ((this.EquilibriumConstantValueSpecified == true)) {
                    return this.EquilibriumConstantValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.EquilibriumConstantValue = value.GetValueOrDefault();
                this.EquilibriumConstantValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("appliedCantConstant")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double AppliedCantConstantValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AppliedCantConstantValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? AppliedCantConstant {
            get {
                if ((this.AppliedCantConstantValueSpecified == true)) {
                    return this.AppliedCantConstantValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.AppliedCantConstantValue = value.GetValueOrDefault();
                this.AppliedCantConstantValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("gauge")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double Gauge {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("rotationPoint")]
        public string RotationPoint {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CantStation")]
    [System.Xml.Serialization.XmlTypeAttribute("CantStation", AnonymousType=true)]
    [System.ComponentModel.Description("A cant station. The “station” is a required double that is internal station value. The “equilibriumCant” is an optional double that is the equilibrium cant. This value is expressed in millimeters or inches depending upon the units The “appliedCant” is a required double that is the applied cant. This value is expressed in millimeters or inches depending upon the units. The “deficiencyCant” is an optional double that is the cant deficiency. This value is expressed in millimeters or inches depending upon the units. The “cantExcess” is an optional double that is the cant excess. This value is expressed in millimeters or inches upon the units. The “rateOfChangeOfAppliedCantOverTime” is an optional double that is the rate of change of applied cant as a function of time. This value is in millimeters /seconds or inches/seconds depending upon the units. The “rateOfChangeOfAppliedCantOverLength” is an optional double that is the rate of change of applied cant as a function of length. This value is in millimeters /meters or inches/feet depending upon the units. The “rateOfChangeOfCantDeficiencyOverTime” is an optional double that is the rate of change of cant deficiency as a function of time. This value is in millimeters /seconds or inches/seconds depending upon the units. The “cantGradient” is an optional double that is the cant gradient. This value is unitless. The “speed” is an optional double that is the design speed. This value is in kmph or mph depending upon the units. The “transitionType” is an optional enumerated type. The “curvature” is a required enumerated type. The “adverse” is an optional Boolean that indicates whether the cant is adverse.")]
    public class CantStation {
        
        [System.Xml.Serialization.XmlAttributeAttribute("station")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double Station {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("equilibriumCant")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double EquilibriumCantValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EquilibriumCantValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? EquilibriumCant {
            get {
                if ((this.EquilibriumCantValueSpecified == true)) {
                    return this.EquilibriumCantValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.EquilibriumCantValue = value.GetValueOrDefault();
                this.EquilibriumCantValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("appliedCant")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double AppliedCant {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("cantDeficiency")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double CantDeficiencyValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CantDeficiencyValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? CantDeficiency {
            get {
                if ((this.CantDeficiencyValueSpecified == true)) {
                    return this.CantDeficiencyValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.CantDeficiencyValue = value.GetValueOrDefault();
                this.CantDeficiencyValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("cantExcess")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double CantExcessValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CantExcessValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? CantExcess {
            get {
                if ((this.CantExcessValueSpecified == true)) {
                    return this.CantExcessValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.CantExcessValue = value.GetValueOrDefault();
                this.CantExcessValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("rateOfChangeOfAppliedCantOverTime")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double RateOfChangeOfAppliedCantOverTimeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool RateOfChangeOfAppliedCantOverTimeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? RateOfChangeOfAppliedCantOverTime {
            get {
                if ((this.RateOfChangeOfAppliedCantOverTimeValueSpecified == true)) {
                    return this.RateOfChangeOfAppliedCantOverTimeValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.RateOfChangeOfAppliedCantOverTimeValue = value.GetValueOrDefault();
                this.RateOfChangeOfAppliedCantOverTimeValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("rateOfChangeOfAppliedCantOverLength")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double RateOfChangeOfAppliedCantOverLengthValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool RateOfChangeOfAppliedCantOverLengthValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? RateOfChangeOfAppliedCantOverLength {
            get {
                if ((this.RateOfChangeOfAppliedCantOverLengthValueSpecified == true)) {
                    return this.RateOfChangeOfAppliedCantOverLengthValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.RateOfChangeOfAppliedCantOverLengthValue = value.GetValueOrDefault();
                this.RateOfChangeOfAppliedCantOverLengthValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("rateOfChangeOfCantDeficiencyOverTime")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double RateOfChangeOfCantDeficiencyOverTimeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool RateOfChangeOfCantDeficiencyOverTimeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? RateOfChangeOfCantDeficiencyOverTime {
            get {
                if ((this.RateOfChangeOfCantDeficiencyOverTimeValueSpecified == true)) {
                    return this.RateOfChangeOfCantDeficiencyOverTimeValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.RateOfChangeOfCantDeficiencyOverTimeValue = value.GetValueOrDefault();
                this.RateOfChangeOfCantDeficiencyOverTimeValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("cantGradient")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double CantGradientValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CantGradientValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? CantGradient {
            get {
                if ((this.CantGradientValueSpecified == true)) {
                    return this.CantGradientValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.CantGradientValue = value.GetValueOrDefault();
                this.CantGradientValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("speed")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double SpeedValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SpeedValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? Speed {
            get {
                if ((this.SpeedValueSpecified == true)) {
                    return this.SpeedValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.SpeedValue = value.GetValueOrDefault();
                this.SpeedValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("transitionType")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public SpiralType TransitionTypeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TransitionTypeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public SpiralType? TransitionType {
            get {
                if ((this.TransitionTypeValueSpecified == true)) {
                    return this.TransitionTypeValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.TransitionTypeValue = value.GetValueOrDefault();
                this.TransitionTypeValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("curvature")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public Clockwise Curvature {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("adverse")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AdverseValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AdverseValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool? Adverse {
            get {
                if ((this.AdverseValueSpecified == true)) {
                    return this.AdverseValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.AdverseValue = value.GetValueOrDefault();
                this.AdverseValueSpecified = (value != null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Center")]
    [System.ComponentModel.Description("Represents a 2D or 3D Center Point Defined by either a coordinate text value (\"north east\" or \"north east elev\") or a CgPoint number reference \"pntRef\" attribute.")]
    public class Center : PointType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CgPoint")]
    [System.Xml.Serialization.XmlTypeAttribute("CgPoint")]
    [System.ComponentModel.Description("Represents a COrdinate GeOmetry Point. The Point is identified by the \"name\" attr and the data value will be a sequence of space delimented, two or three double numberic values: (Northing Easting) or (Northing Easting Elevation).")]
    public class CgPoint : PointType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyOrder")]
        public string SurveyOrder {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("pntSurv")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public SurvPntType PntSurvValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PntSurvValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public SurvPntType? PntSurv {
            get {
                if ((this.PntSurvValueSpecified == true)) {
                    return this.PntSurvValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.PntSurvValue = value.GetValueOrDefault();
                this.PntSurvValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("zoneNumber")]
        [System.ComponentModel.DataAnnotations.Range(typeof(byte), "1", "99")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public byte ZoneNumberValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ZoneNumberValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public byte? ZoneNumber {
            get {
                if ((this.ZoneNumberValueSpecified == true)) {
                    return this.ZoneNumberValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.ZoneNumberValue = value.GetValueOrDefault();
                this.ZoneNumberValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyHorizontalOrder")]
        public string SurveyHorizontalOrder {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyVerticalOrder")]
        public string SurveyVerticalOrder {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("localUncertainity")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double LocalUncertainityValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool LocalUncertainityValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? LocalUncertainity {
            get {
                if ((this.LocalUncertainityValueSpecified == true)) {
                    return this.LocalUncertainityValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.LocalUncertainityValue = value.GetValueOrDefault();
                this.LocalUncertainityValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("positionalUncertainity")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double PositionalUncertainityValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PositionalUncertainityValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public double? PositionalUncertainity {
            get {
                if ((this.PositionalUncertainityValueSpecified == true)) {
                    return this.PositionalUncertainityValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.PositionalUncertainityValue = value.GetValueOrDefault();
                this.PositionalUncertainityValueSpecified = (value != null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CgPoints")]
    [System.Xml.Serialization.XmlTypeAttribute("CgPoints", AnonymousType=true)]
    [System.ComponentModel.Description("A collection of COGO points. (Cg = COGO = Cordinate Geometry)")]
    public class CgPoints {
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<CgPoint> _cgPoint;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<CgPoints> _cgPointsProperty;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;

        public CgPoints() {
            this._cgPoint = new System.Collections.Generic.List<CgPoint>();
            this._cgPointsProperty = new System.Collections.Generic.List<CgPoints>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("CgPoint")]
        public System.Collections.Generic.List<CgPoint> CgPoint {
            get {
                return this._cgPoint;
            }
            private set {
                this._cgPoint = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CgPointSpecified {
            get {
                return this.CgPoint.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CgPoints")]
        public System.Collections.Generic.List<CgPoints> CgPointsProperty {
            get {
                return this._cgPointsProperty;
            }
            private set {
                this._cgPointsProperty = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CgPointsPropertySpecified {
            get {
                return this.CgPointsProperty.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        

        [System.Xml.Serialization.XmlIgnore()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public StateType? State {
            get {
                if ((this.StateValueSpecified == true)) {
                    return this.StateValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("code")]
        public string Code {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("zoneNumber")]
        [System.ComponentModel.DataAnnotations.Range(typeof(byte), "1", "99")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public byte ZoneNumberValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ZoneNumberValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public byte? ZoneNumber {
            get {
                if ((this.ZoneNumberValueSpecified == true)) {
                    return this.ZoneNumberValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.ZoneNumberValue = value.GetValueOrDefault();
                this.ZoneNumberValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("DTMAttribute")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public DtmAttributeType DtmAttributeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DtmAttributeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public DtmAttributeType? DtmAttribute {
            get {
                if ((this.DtmAttributeValueSpecified == true)) {
                    return this.DtmAttributeValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DtmAttributeValue = value.GetValueOrDefault();
                this.DtmAttributeValueSpecified = (value != null);
            }
        }
    }
}
