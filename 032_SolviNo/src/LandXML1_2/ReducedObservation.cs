namespace LandXML1_2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ReducedObservation", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ReducedObservation")]
    [System.ComponentModel.DescriptionAttribute("This has been modified to include new fields such as accuracy, date, class a" +
        "nd adoption. I\'ve added in bearing (azimuth is in terms of true north whereas b" +
        "earing is the projection north) - maybe this doesn\'t matter, may need to discuss")]
    public class ReducedObservation {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<PointType> _targetPoint;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<FieldNote> _fieldNote;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<string> _coordGeomRefs;
        
        [System.Xml.Serialization.XmlElementAttribute("TargetPoint")]
        public System.Collections.Generic.List<PointType> TargetPoint {
            get {
                return this._targetPoint;
            }
            private set {
                this._targetPoint = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetPointSpecified {
            get {
                return (this.TargetPoint.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OffsetVals")]
        public OffsetVals OffsetVals {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
        public System.Collections.Generic.List<FieldNote> FieldNote {
            get {
                return this._fieldNote;
            }
            private set {
                this._fieldNote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FieldNoteSpecified {
            get {
                return (this.FieldNote.Count != 0);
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("purpose")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PurposeType PurposeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PurposeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PurposeType? Purpose {
            get {
                if ((this.PurposeValueSpecified == true)) {
                    return this.PurposeValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.PurposeValue = value.GetValueOrDefault();
                this.PurposeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("setupID")]
        public string SetupId {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("targetSetupID")]
        public string TargetSetupId {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("targetSetup2ID")]
        public string TargetSetup2Id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("setID")]
        public string SetId {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("targetHeight")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double TargetHeightValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TargetHeightValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? TargetHeight {
            get {
                if ((this.TargetHeightValueSpecified == true)) {
                    return this.TargetHeightValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.TargetHeightValue = value.GetValueOrDefault();
                this.TargetHeightValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("azimuth")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double AzimuthValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AzimuthValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Azimuth {
            get {
                if ((this.AzimuthValueSpecified == true)) {
                    return this.AzimuthValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.AzimuthValue = value.GetValueOrDefault();
                this.AzimuthValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("horizDistance")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double HorizDistanceValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HorizDistanceValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? HorizDistance {
            get {
                if ((this.HorizDistanceValueSpecified == true)) {
                    return this.HorizDistanceValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.HorizDistanceValue = value.GetValueOrDefault();
                this.HorizDistanceValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("vertDistance")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double VertDistanceValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool VertDistanceValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? VertDistance {
            get {
                if ((this.VertDistanceValueSpecified == true)) {
                    return this.VertDistanceValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.VertDistanceValue = value.GetValueOrDefault();
                this.VertDistanceValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("horizAngle")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double HorizAngleValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HorizAngleValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? HorizAngle {
            get {
                if ((this.HorizAngleValueSpecified == true)) {
                    return this.HorizAngleValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.HorizAngleValue = value.GetValueOrDefault();
                this.HorizAngleValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("slopeDistance")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double SlopeDistanceValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SlopeDistanceValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? SlopeDistance {
            get {
                if ((this.SlopeDistanceValueSpecified == true)) {
                    return this.SlopeDistanceValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.SlopeDistanceValue = value.GetValueOrDefault();
                this.SlopeDistanceValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("zenithAngle")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ZenithAngleValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ZenithAngleValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? ZenithAngle {
            get {
                if ((this.ZenithAngleValueSpecified == true)) {
                    return this.ZenithAngleValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.ZenithAngleValue = value.GetValueOrDefault();
                this.ZenithAngleValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("equipmentUsed")]
        public string EquipmentUsed {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("azimuthAccuracy")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double AzimuthAccuracyValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AzimuthAccuracyValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? AzimuthAccuracy {
            get {
                if ((this.AzimuthAccuracyValueSpecified == true)) {
                    return this.AzimuthAccuracyValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.AzimuthAccuracyValue = value.GetValueOrDefault();
                this.AzimuthAccuracyValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("distanceAccuracy")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double DistanceAccuracyValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DistanceAccuracyValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? DistanceAccuracy {
            get {
                if ((this.DistanceAccuracyValueSpecified == true)) {
                    return this.DistanceAccuracyValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DistanceAccuracyValue = value.GetValueOrDefault();
                this.DistanceAccuracyValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("angleAccuracy")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double AngleAccuracyValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AngleAccuracyValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? AngleAccuracy {
            get {
                if ((this.AngleAccuracyValueSpecified == true)) {
                    return this.AngleAccuracyValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.AngleAccuracyValue = value.GetValueOrDefault();
                this.AngleAccuracyValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("date", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime DateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? Date {
            get {
                if ((this.DateValueSpecified == true)) {
                    return this.DateValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DateValue = value.GetValueOrDefault();
                this.DateValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("distanceType")]
        public string DistanceType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("azimuthType")]
        public string AzimuthType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("angleType")]
        public string AngleType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("adoptedAzimuthSurvey")]
        public string AdoptedAzimuthSurvey {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("adoptedDistanceSurvey")]
        public string AdoptedDistanceSurvey {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("adoptedAngleSurvey")]
        public string AdoptedAngleSurvey {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("distanceAccClass")]
        public string DistanceAccClass {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("azimuthAccClass")]
        public string AzimuthAccClass {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("angleAccClass")]
        public string AngleAccClass {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("azimuthAdoptionFactor")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double AzimuthAdoptionFactorValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AzimuthAdoptionFactorValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? AzimuthAdoptionFactor {
            get {
                if ((this.AzimuthAdoptionFactorValueSpecified == true)) {
                    return this.AzimuthAdoptionFactorValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.AzimuthAdoptionFactorValue = value.GetValueOrDefault();
                this.AzimuthAdoptionFactorValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("distanceAdoptionFactor")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double DistanceAdoptionFactorValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DistanceAdoptionFactorValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? DistanceAdoptionFactor {
            get {
                if ((this.DistanceAdoptionFactorValueSpecified == true)) {
                    return this.DistanceAdoptionFactorValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DistanceAdoptionFactorValue = value.GetValueOrDefault();
                this.DistanceAdoptionFactorValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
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
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                this.StateValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("MSLDistance")]
        public string MslDistance {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("spherDistance")]
        public string SpherDistance {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("coordGeomRefs")]
        public System.Collections.Generic.List<string> CoordGeomRefs {
            get {
                return this._coordGeomRefs;
            }
            private set {
                this._coordGeomRefs = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoordGeomRefsSpecified {
            get {
                return (this.CoordGeomRefs.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alignRef")]
        public string AlignRef {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alignStationName")]
        public string AlignStationName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alignOffset")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double AlignOffsetValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AlignOffsetValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? AlignOffset {
            get {
                if ((this.AlignOffsetValueSpecified == true)) {
                    return this.AlignOffsetValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.AlignOffsetValue = value.GetValueOrDefault();
                this.AlignOffsetValueSpecified = value.HasValue;
            }
        }

        public ReducedObservation()
        {
            this._targetPoint = new System.Collections.Generic.List<PointType>();
            this._fieldNote = new System.Collections.Generic.List<FieldNote>();
            this._feature = new System.Collections.Generic.List<Feature>();
            this._coordGeomRefs = new System.Collections.Generic.List<string>();
        }
    }
}
